/*
 * Stores one match-history row: whether the player attacked, the opponent's ID, world, rating,
 * level and name, the result, and the date as text. Values are set once by a constructor and read
 * through properties.
 */
using UnityEngine;

public class S_INFO_MATCH_HISTORY
{
	protected ushort m_nTargetRate;
	protected int m_nAttack;		// 공격여부
	protected int m_nTargetID;
	protected int m_nTargetWorldID;
	protected int m_nTargetLv;
	protected int m_nMatchResult;	// 매치결과
	/// <summary>
	/// Name and date start as empty strings, which the parameterless constructor leaves in place.
	/// </summary>
	protected string m_strTargetName = string.Empty;
	protected string m_strMatchDate	 = string.Empty;
	
	public S_INFO_MATCH_HISTORY()
	{
	}
	
	public S_INFO_MATCH_HISTORY(int nAttack, int nTargetID, ushort nTargetRate, int nTargetLV, string strtargetName, string strMatcheDate, int nMatchResult )
	{
		m_nAttack 		= nAttack;
		m_nTargetID 	= nTargetID;
		m_nTargetRate 	= nTargetRate;
		m_nTargetLv 	= nTargetLV;
		m_nMatchResult 	= nMatchResult;
		m_strTargetName = strtargetName;
		m_strMatchDate	= strMatcheDate;
	}
	
	/// <summary>
	/// The shorter constructor leaves the world ID at 0; this one widens the ushort world ID into
	/// the int field.
	/// </summary>
	public S_INFO_MATCH_HISTORY(int nAttack, int nTargetID, ushort nTargetWorldID, ushort nTargetRate, int nTargetLV, string strtargetName, string strMatcheDate, int nMatchResult )
	{
		m_nAttack 		= nAttack;
		m_nTargetID 	= nTargetID;
		m_nTargetWorldID 	= nTargetWorldID;
		m_nTargetRate 	= nTargetRate;
		m_nTargetLv 	= nTargetLV;
		m_nMatchResult 	= nMatchResult;
		m_strTargetName = strtargetName;
		m_strMatchDate	= strMatcheDate;
	}

	// rate
	public ushort TARGET_RATE {
		get { return m_nTargetRate; }
	}

	// attack
	public int ATTACK {
		get { return m_nAttack; }
	}
	
	// user code
	public int TARGET_ID {
		get { return m_nTargetID; }
	}

	// world id
	public int TARGET_WORLD_ID {
		get { return m_nTargetWorldID; }
	}
	
	// user lv
	public int TARGET_LV {
		get { return m_nTargetLv; }
	}

	// match result
	public int MATCH_RESULT {
		get { return m_nMatchResult; }
	}

	// name
	public string TARGET_NAME {
		get { return m_strTargetName; }
	}

	// date
	public string MATCH_DATE {
		get { return m_strMatchDate; }
	}
};
