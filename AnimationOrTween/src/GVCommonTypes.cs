/*
 * Plain holder classes that carry values between windows: an awakening result, the input, result
 * and forecast for a battle algorithm, a box lottery list, and the mode of the item-use window.
 * The awakening result is filled through read-write properties. The other classes take their
 * values in a constructor and expose them through get-only properties. None of the classes
 * contains logic.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Class for Awakening Result
/// </summary>
class GVWPAwakeResult
{
	/// <summary>
	/// The old and new card ids and bonuses are separate fields, so a caller can set and read the
	/// before and after values independently.
	/// </summary>
	protected int m_nOldCardID;		// (Before)
	protected int m_nNewCardID;		// (New)
	protected int m_nOldBonus;
	protected int m_nNewBonus;
	
	/// <summary>
	/// These are two independent flags that both default to false, so a result that never sets them
	/// reports no new skill and no evolved skill.
	/// </summary>
	protected bool m_bNewSkill;
	protected bool m_bSkillEvolve;

	protected GVWndCharaAwakeResult.E_MODE m_eMode;

	/// <summary>
	/// Both ids start as new instances, so UID and MATERIAL never return null unless a caller
	/// assigns null through the setter.
	/// </summary>
	protected S_INFO_UID m_rUID = new S_INFO_UID();
	protected S_INFO_UID m_rMaterialUID = new S_INFO_UID();

	public S_INFO_UID	UID		{ get { return m_rUID; } set { m_rUID = value; } }
	public S_INFO_UID	MATERIAL{ get { return m_rMaterialUID; } set { m_rMaterialUID = value; } }
	
	public int OLD_ID { get { return m_nOldCardID; } set { m_nOldCardID = value; } }
	public int NEW_ID { get { return m_nNewCardID; } set { m_nNewCardID = value; } }

	public int NEW_BONUS { get { return m_nNewBonus; } set {m_nNewBonus = value;} }
	public int OLD_BONUS { get { return m_nOldBonus; } set {m_nOldBonus = value;} }

	public GVWndCharaAwakeResult.E_MODE MODE { get { return m_eMode; } set { m_eMode = value; } }

	public bool GET_NEW_SKILL { get { return m_bNewSkill; } set { m_bNewSkill = value; } }
	public bool SKILL_EVOLVED { get { return m_bSkillEvolve; } set {m_bSkillEvolve = value; } }
}
//!---------------------------------------------
//! Battle
//!---------------------------------------------
// Parameter
public class GVWPBtlAlgo
{
	S_BTL_SHIP	m_rAlly;
	S_BTL_SHIP	m_rEnemy;
	
	/// <summary>
	/// The constructor stores both arguments as given, and there are no setters, so ALLY and ENEMY
	/// stay fixed for the life of the object.
	/// </summary>
	public GVWPBtlAlgo( S_BTL_SHIP rAlly, S_BTL_SHIP rEnemy)
	{
		m_rAlly = rAlly;
		m_rEnemy = rEnemy;
	}
	
	public S_BTL_SHIP	ALLY{ get { return m_rAlly; } }
	public S_BTL_SHIP	ENEMY{ get { return m_rEnemy; } }
}
// Result
public class GVWPBtlAlgoResult
{
	E_BATTLE_ATTR m_eAllyAlgo;
	E_BATTLE_ATTR m_eEnemyAlgo;
	
	public GVWPBtlAlgoResult( E_BATTLE_ATTR eAlly, E_BATTLE_ATTR eEnemy)
	{
		m_eAllyAlgo = eAlly;
		m_eEnemyAlgo = eEnemy;
	}
	
	public E_BATTLE_ATTR ALLY { get { return m_eAllyAlgo; } }
	public E_BATTLE_ATTR ENEMY { get { return m_eEnemyAlgo; } }
}

// Parameter
public class GVWPBtlAlgoForecast
{
	S_BTL_SHIP	m_rAlly;
	S_BTL_SHIP	m_rEnemy;
	/// <summary>
	/// The MIDDLE initializer never survives, because the only constructor always overwrites this
	/// field with eAlgoEnemy.
	/// </summary>
	E_BATTLE_ATTR	m_eAlgoEnemy = E_BATTLE_ATTR.MIDDLE;
	S_INFO_SKILL m_rSkill;

	public GVWPBtlAlgoForecast(S_BTL_SHIP rAlly, S_BTL_SHIP rEnemy, E_BATTLE_ATTR eAlgoEnemy, S_INFO_SKILL rSkill)
	{
		m_rAlly = rAlly;
		m_rEnemy = rEnemy;
		m_eAlgoEnemy = eAlgoEnemy;
		m_rSkill = rSkill;
	}
  	
	public S_BTL_SHIP	ALLY{ get { return m_rAlly; } }
	public S_BTL_SHIP	ENEMY{ get { return m_rEnemy; } }
	public E_BATTLE_ATTR	ALGO_ENEMY{ get { return m_eAlgoEnemy; } }
	public S_INFO_SKILL SKILL { get { return m_rSkill; } }
}
//!-------------------
//! END--Battle
//!-------------------



/// <summary>
/// Using Box for Box Lottery Result Window
/// </summary>
public class GVWPBoxLot
{
	private GVWndBoxLot.E_MODE m_eMode;
	/// <summary>
	/// The list is kept as passed, not copied, so changes the caller makes to that list later are
	/// visible through LIST.
	/// </summary>
	private System.Collections.Generic.List<GVSPItemBoxLot> m_arList;

	public GVWPBoxLot(GVWndBoxLot.E_MODE eMode, System.Collections.Generic.List<GVSPItemBoxLot> arList)
	{
		m_eMode = eMode;
		m_arList = arList;
	}

	public GVWndBoxLot.E_MODE MODE { get { return m_eMode; } }
	public System.Collections.Generic.List<GVSPItemBoxLot> LIST { get { return m_arList; } }
}


/// <summary>
/// Class for Parameters in Item Use Window
/// </summary>
public class GVWPBoxView
{
	public enum E_MODE
	{
		/// <summary>
		/// ENHANCE is pinned to 0, which makes BOX_LOT equal to 1.
		/// </summary>
		ENHANCE = 0,			//! Enhance slave
		BOX_LOT,				//! Lottery Box
	}

	/// <summary>
	/// The BOX_LOT default is always replaced, because the only constructor assigns _eMode.
	/// </summary>
	private E_MODE m_eMode = E_MODE.BOX_LOT;

	public GVWPBoxView(E_MODE _eMode)
	{
		m_eMode = _eMode;
	}

	public E_MODE MODE { get { return m_eMode; } }
}
