/*
 * Holds result values for a window as a set of read-write properties. The empty constructor
 * assigns nothing, so the integers stay 0 and the flags false until the caller sets them. The two
 * UID holders start as separate fresh S_INFO_UID objects.
 */
using UnityEngine;

/// <summary>
/// UR指導結果ウィンドウ
/// </summary>
internal class GVWPURScoutResult{
	protected int				m_nOldCardID;
	protected int				m_nNewCardID;
	protected int				m_nOldBonus;
	protected int				m_nNewBonus;
	protected bool				m_bNewSkill;
	protected bool				m_bSkillEvolve;
	protected int				m_nNewLevel;
	protected int				m_nAddExp;
	protected int				m_nURGID;
	protected int				m_nKeyManGID;
	protected int				m_nAwakeCnt;
	protected bool				m_bNew;
	protected S_INFO_UID		m_rUID = new S_INFO_UID();
	/// <summary>
	/// This is kept separate from m_rUID; MATERIAL reads and replaces this one.
	/// </summary>
	protected S_INFO_UID		m_rMaterialUID = new S_INFO_UID();

	/// <summary>
	/// 生成
	/// </summary>
	public GVWPURScoutResult(){
	}

	public S_INFO_UID UID {
		get{ return m_rUID; } set{ m_rUID = value; }
	}

	public S_INFO_UID MATERIAL {
		get{ return m_rMaterialUID; } set{ m_rMaterialUID = value; }
	}

	/// <summary>
	/// OLD_ID and NEW_ID read and write m_nOldCardID and m_nNewCardID; only the names differ, and
	/// no conversion happens.
	/// </summary>
	public int OLD_ID {
		get{ return m_nOldCardID; } set{ m_nOldCardID = value; }
	}

	public int NEW_ID {
		get{ return m_nNewCardID; } set{ m_nNewCardID = value; }
	}

	public int NEW_BONUS {
		get{ return m_nNewBonus; } set{ m_nNewBonus = value; }
	}
	
	public int OLD_BONUS {
		get{ return m_nOldBonus; } set{ m_nOldBonus = value; }
	}

	public bool GET_NEW_SKILL {
		get{ return m_bNewSkill; } set{ m_bNewSkill = value; }
	}
	
	public bool SKILL_EVOLVED {
		get{ return m_bSkillEvolve; } set{ m_bSkillEvolve = value; }
	}
	
	public int NEW_LV {
		get{ return m_nNewLevel; } set{ m_nNewLevel = value; }
	}
	
	public int ADD_EXP {
		get{ return m_nAddExp; } set{ m_nAddExp = value; }
	}

	public int UR_GID {
		get{ return m_nURGID; } set{ m_nURGID = value; }
	}
	
	public int KEYMAN_GID {
		get{ return m_nKeyManGID; } set{ m_nKeyManGID = value; }
	}
	
	public int AWAKE_CNT {
		get{ return m_nAwakeCnt; } set{ m_nAwakeCnt = value; }
	}
	
	/// <summary>
	/// NEW_FLAG is backed by m_bNew, which is separate from m_bNewSkill behind GET_NEW_SKILL.
	/// </summary>
	public bool NEW_FLAG {
		get{ return m_bNew; } set{ m_bNew = value; }
	}
}
