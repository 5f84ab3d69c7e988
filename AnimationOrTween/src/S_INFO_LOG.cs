/*
 * Describes one logbook entry: where a sailing event happened on the sea map, its kind, what was
 * found and how many, and its read state. The full constructor turns the packet's raw numbers into
 * kind and state enums and begin and end points. After that, the entry changes only through
 * Readed, SetParam and SetFoodInfo. IsLastLog consults the player's logbook to see whether a
 * following entry exists.
 */
using UnityEngine;

public class S_INFO_LOG
{
	protected int                m_nIndex;
	protected E_LOGBOOK_KIND     m_eKind;
	protected byte               m_nSeaMapStartID;	// 발견지역
	protected byte               m_nSeaMapEndID;
	protected ushort             m_nTargetID;		// 발견물
	protected int                m_nTargetNum;		// 발견물 수량
	protected byte               m_nBattleReportID;	// 전투기록 여부
	protected E_LOGBOOK_STATE    m_eState = E_LOGBOOK_STATE.UNREAD;
	protected byte				 m_nDay; // 발견때 시간 등의 기록
	protected byte				 m_nFood;// 발견때 식량
	protected byte				 m_nParam;
	protected Vector2            m_vBegin = Vector2.zero;
	protected Vector2            m_vEnd = Vector2.zero;
	protected int                m_nSkillID;
	protected int				 m_nSkillOrder;
	
	public S_INFO_LOG()
	{
	}

	/// <summary>
	/// Kind and read state are cast straight from bytes, so a byte that names no enum member is
	/// still kept.
	/// </summary>
	public S_INFO_LOG( int nIndex, byte nSeaMapStartID, byte nSeaMapEndID,
	 					 ushort nBeginX, ushort nBeginY, ushort nEndX, ushort nEndY,
						 byte nKind, ushort nTargetID, ushort nTargetNum, byte nBattleID, byte nRead,
						 byte nDay, byte nFood, int nSkillID , int nSkillOrder)
	{
		m_nIndex     		 = nIndex;
		m_nSeaMapStartID     = nSeaMapStartID;
		m_nSeaMapEndID       = nSeaMapEndID;
		m_vBegin             = new Vector2( (float)nBeginX, (float)nBeginY );
		m_vEnd               = new Vector2( (float)nEndX, (float)nEndY );
		
		// Keeps the begin and end points distinct: when they match, the end is moved 0.01 along y.
		if( m_vBegin == m_vEnd ) m_vEnd.y += 0.01f;
		
		m_eKind              = (E_LOGBOOK_KIND)nKind;
		m_nTargetID          = nTargetID;
		m_nTargetNum         = nTargetNum;
		m_nBattleReportID    = nBattleID;
		m_eState             = (E_LOGBOOK_STATE)nRead;
		m_nDay				 = nDay;
		m_nFood				 = nFood;
		m_nParam			 = 0;
		m_nSkillID		     = nSkillID;
		m_nSkillOrder 			 = nSkillOrder;
	}

	// Index
	public int				  INDEX				{ get { return m_nIndex;             } }

	// Type
	public E_LOGBOOK_KIND     TYPE				{ get { return m_eKind;              } }

	// state
	public E_LOGBOOK_STATE    STATE				{ get { return m_eState;             } }

	// seamap set
	public byte               SEAMAP_START_ID	{ get { return m_nSeaMapStartID;     } }
	public byte               SEAMAP_END_ID		{ get { return m_nSeaMapEndID;       } }

	// point
	public Vector2            BEGIN				{ get { return m_vBegin;             } }
	public Vector2            END				{ get { return m_vEnd;               } }

	// find targetid
	public ushort             TARGET_ID			{ get { return m_nTargetID;          } }
	public int                TARGET_NUM		{ get { return m_nTargetNum;         } }

	// battle report
	public byte               BATTLE_REPORT_ID	{ get { return m_nBattleReportID;    } }
	
	public byte               DAY				{ get { return m_nDay;    } }
	public byte               FOOD				{ get { return m_nFood;    } }
	public byte               PARAM				{ get { return m_nParam;    } } 
	public int                SKILL_ID			{ get { return m_nSkillID;    } } 
	public int                SKILL_ORDER		{ get { return m_nSkillOrder;    } } 

	/// <summary>
	/// Entries of kind INVALID are skipped by the logbook's unread and battle searches.
	/// </summary>
	public bool IsValid()
	{
		return (m_eKind != E_LOGBOOK_KIND.INVALID);	
	}
	
	public bool IsUnread()
	{
		return( m_eState == E_LOGBOOK_STATE.UNREAD );
	}
	
	public bool IsBattle()
	{
		return (m_eKind == E_LOGBOOK_KIND.BATTLE_ENCOUNTER 		  ||
				m_eKind == E_LOGBOOK_KIND.BATTLE_ENCOUNTER_INEVITABLE ||
				m_eKind == E_LOGBOOK_KIND.BATTLE_CHALLENGE 	      ||
				m_eKind == E_LOGBOOK_KIND.BATTLE_QUEST 			  ||
				m_eKind == E_LOGBOOK_KIND.BATTLE_TARGET 		  ||
				m_eKind == E_LOGBOOK_KIND.BATTLE_EVENT 		      ||
				m_eKind == E_LOGBOOK_KIND.BATTLE_EVENT_BOSS 	  ||
				m_eKind == E_LOGBOOK_KIND.MATCH_EVENT	 	      ||
				m_eKind == E_LOGBOOK_KIND.MATCH_EVENT_BOSS);
	}

	/// <summary>
	/// Index 19 always counts as last. Otherwise the entry is last when the logbook has no entry
	/// with the next index, or when that entry has a sea map start ID of 0. Example: for index 5, a
	/// missing entry 6 or one with start ID 0 gives true.
	/// </summary>
	public bool IsLastLog()
	{
		if( m_nIndex == 19 ) return true;
		S_INFO_LOG rInfo = MgrGVPlayer.LOG.FindLog( m_nIndex+1 );
			
		if( rInfo == null ) return true;

		if( rInfo.m_nSeaMapStartID == 0 ) return true;
		
		return false;
	
	}

	public void Readed()
	{
		m_eState = E_LOGBOOK_STATE.READ;
	}
	
	public void SetParam( byte _nParam ) { m_nParam = _nParam; }
	
	/// <summary>
	/// Turns the entry into a food-gain record. The amount gained goes to TARGET_NUM, and the
	/// current food goes to FOOD cast to a byte, so only its low eight bits are kept.
	/// </summary>
	public void SetFoodInfo( int nGetFood, int nCurFood ) {
		m_eKind      = E_LOGBOOK_KIND.GET_FOOD;
		m_nTargetNum = nGetFood;
		m_nFood      = (byte)nCurFood;
	}

	
}
