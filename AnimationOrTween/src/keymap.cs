/*
 * Defines fixed-data records for keymaps, keymap bonuses, keymap officers and Saint Germain trips,
 * each parsed from one comma-separated line. Each record has a table class whose CreateData
 * override builds it, and whose lookups read the m_htData dictionary kept by S_FIX_ARRAY_BASE. The
 * bonus table narrows a caller's list of bonus IDs by bonus kind and returns the IDs sorted by
 * value or use point. The officer table searches records by officer ID, and sorts officers by card
 * stats from MgrGVFix or by the player's negotiation state from MgrGVPlayer.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using System.Xml.Serialization;


/// <summary>
/// One keymap row. Columns are read in a fixed order: ID, sea map, completion point, max point,
/// then two required keymap IDs and three required quest IDs, so a full row has 9 columns.
/// </summary>
public class S_FIX_KEYMAP : S_FIX_BASE
{
	protected byte				m_nSeaMapID;			// 해역 ID
	protected int				m_nPtComplete;			// 유니크 키맵 완주 필요 경험치
	protected int				m_nPtMax;				// 최대 경험치
	/// <summary>
	/// The array lengths set how many columns the constructor reads, so resizing either array
	/// shifts every later column.
	/// </summary>
	protected byte[]			m_nRequiredKeyMap = new byte[2];	// 해금하기 위해 필요한 키맵 ID
	protected int[]				m_nRequiredQuest = new int[3];		// 해금하기 위해 필요한 퀘스트 ID
	
	
	/// <summary>
	/// A null line leaves every field at its default, and the local line is not read. The index i
	/// only moves forward, so the field order here must match the column order of the data file.
	/// </summary>
	public S_FIX_KEYMAP( string _line, string _line_local )
	{
		if( _line != null )
		{
			int i = 0;
			string[] split = _line.Split(',');
			m_nID							= ParseINT(split,i++);
			m_nSeaMapID						= ParseBYTE(split,i++);
			m_nPtComplete					= ParseINT(split,i++);
			m_nPtMax						= ParseINT(split,i++);
			
			for( int j=0; j<m_nRequiredKeyMap.Length; j++ )
			{
				m_nRequiredKeyMap[j]		= ParseBYTE(split,i++);
			}
			
			for( int j=0; j<m_nRequiredQuest.Length; j++ )
			{
				m_nRequiredQuest[j]			= ParseINT(split,i++);
			}
		}
	}
	
	public byte					SEAMAP_ID		{ get { return m_nSeaMapID; } }
	public int					POINT_COMPLETE	{ get { return m_nPtComplete; } }
	public int					POINT_MAX		{ get { return m_nPtMax; } }
	public byte[]				NEED_KEYMAP		{ get { return m_nRequiredKeyMap; } }
	public int[]				NEED_QUEST		{ get { return m_nRequiredQuest; } }
}


public class S_FIX_ARRAY_KEYMAP : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_KEYMAP() : base()
	{		
	}
	
	/// <summary>
	/// Returns null both when the ID is absent and when the stored record is not an S_FIX_KEYMAP.
	/// </summary>
	public S_FIX_KEYMAP FindByID( int _id )			{ return m_htData.ContainsKey(_id) ? m_htData[_id] as S_FIX_KEYMAP : null; }
	
	/// <summary>
	/// Called by the base table for each row, so that every stored value is an S_FIX_KEYMAP.
	/// </summary>
	protected override S_FIX_BASE CreateData( string _line, string _line_local )
	{ return new S_FIX_KEYMAP(_line,_line_local); }
	
}




/// <summary>
/// One bonus row. It has 14 data columns: ID, type, value, situation, nation, target, check target,
/// three quest IDs, need point, use point, minutes and rarity. The description comes from a
/// separate localized line.
/// </summary>
public class S_FIX_KEYMAP_BONUS : S_FIX_BASE
{
	protected ushort			m_nBonusType;										// Efficiency=효율, Look=발견, Need=요구
	protected int				m_nValue;											// 적용 수치(퍼센트 아님)
	protected int				m_nBonusSituation;									// 0:항상, 1:오프닝, 2:요격출격, 3:헌팅출격, 4:짭새출격, 5:세력항출격, 6:자원항출격, 7:산호출격, 8:고블린출격, 9:졸개출격, 10:박치기(NPC)출격, 11:지정보스출격, 12:제한보스출격
	protected int				m_nBonusNation;										// 1:동, 2:영, 3:라, 4:신, 5:패
	protected int				m_nBonusTarget;										// 0:전체 카드, 1:자기 배 카드
	protected int				m_nBonusCheckTarget;								// 적용 대상 카드 범주
	protected int[]				m_nRequiredQuest = new int[3];						// 해금하기 위해 필요한 퀘스트 ID
	protected int				m_nNeedPoint;										// 해금하기 위해 필요한 포인트
	protected int				m_nUsePoint;										// 장착하기 위해 필요한 포인트
	protected int				m_nAvailableMinute;									// 사용 가능한 최대 시간(분단위)	
	protected int				m_nBonusRarity;										// 보너스 등급
	protected string			m_strExp = string.Empty;							// 설명


	/// <summary>
	/// Data columns are read in declaration order. In the localized line, column 0 is an index
	/// checked against this record's ID and column 1 is the description.
	/// </summary>
	public S_FIX_KEYMAP_BONUS( string _line, string _line_local )
	{
		if( _line != null )
		{
			int i = 0;
			string[] split = _line.Split(',');
			m_nID							= ParseINT(split,i++);
			m_nBonusType					= ParseUSHORT(split,i++);	
			m_nValue						= ParseINT(split,i++);		
			m_nBonusSituation				= ParseINT(split,i++);		
			m_nBonusNation					= ParseINT(split,i++);		
			m_nBonusTarget					= ParseINT(split,i++);		
			m_nBonusCheckTarget				= ParseINT(split,i++);		

			for( int j=0; j<m_nRequiredQuest.Length; j++ )
			{
				m_nRequiredQuest[j]			= ParseINT(split,i++);
			}
			m_nNeedPoint					= ParseINT(split,i++);		
			m_nUsePoint						= ParseINT(split,i++);		
			m_nAvailableMinute				= ParseINT(split,i++);		
			m_nBonusRarity					= ParseINT(split, i++);		
		}
		// With a null or empty localized line, the description stays empty. Only the text between
		// the first and second comma becomes the description. int.Parse throws if column 0 is not
		// a whole number.
		if (_line_local != null && _line_local != string.Empty) {
			string[] split			= _line_local.Split(',');
			CheckLocalizeIndex(m_nID, int.Parse(split[0]));
			m_strExp			= split[1];
		}
	}
	
	public ushort BONUS_TYPE			{ get { return m_nBonusType; } }
	public int VALUE					{ get { return m_nValue; } }
	public int BONUS_SITUATION			{ get { return m_nBonusSituation; } }
	public int BONUS_NATION				{ get { return m_nBonusNation; } }
	public int BONUS_TARGET				{ get { return m_nBonusTarget; } }
	public int BONUS_CHECK_TARGET		{ get { return m_nBonusCheckTarget; } }
	public int[] NEED_QUEST				{ get { return m_nRequiredQuest; } }
	public int NEED_POINT				{ get { return m_nNeedPoint; } }
	public int USE_POINT				{ get { return m_nUsePoint; } }
	public int AVAILABLE_MINUTE			{ get { return m_nAvailableMinute; } }
	public int BONUS_RARITY				{ get { return m_nBonusRarity; } }
	public string EXP					{ get { return m_strExp; } }
	
	/// <summary>
	///  키이동 보너스 종류 확인
	/// </summary>
	public bool CheckBonusKind( E_KEYMAP_BONUS_KIND eKind )
	{
		// The stored ushort is cast straight to the enum, so the numbers in the type column must
		// match E_KEYMAP_BONUS_KIND values.
		E_KEYMAP_BONUS_KIND eType = (E_KEYMAP_BONUS_KIND)m_nBonusType;
		bool bOK	= false;

		// Kinds not listed below leave bOK false.
		switch( eKind )
		{
		case E_KEYMAP_BONUS_KIND.SUBJECT_INCREASE :
		case E_KEYMAP_BONUS_KIND.VITAL_SAVE :
		case E_KEYMAP_BONUS_KIND.POINT_INCREASE :
			bOK = ( eKind == eType );
			break;

		// A POWER_ALL bonus also satisfies a request for AP, BP or CP. For example, type POWER_ALL
		// with eKind POWER_BP returns true.
		case E_KEYMAP_BONUS_KIND.POWER_AP :
		case E_KEYMAP_BONUS_KIND.POWER_BP :
		case E_KEYMAP_BONUS_KIND.POWER_CP :
			bOK = ( eKind == eType ) || ( eType == E_KEYMAP_BONUS_KIND.POWER_ALL );
			break;

		// In reverse, a request for POWER_ALL is met by any single-stat power bonus. For example,
		// type POWER_AP with eKind POWER_ALL returns true.
		case E_KEYMAP_BONUS_KIND.POWER_ALL :
			bOK = ( eKind == eType ) || ( eType == E_KEYMAP_BONUS_KIND.POWER_AP )
									 || ( eType == E_KEYMAP_BONUS_KIND.POWER_BP )
									 || ( eType == E_KEYMAP_BONUS_KIND.POWER_CP );
			break;
		}

		return bOK;
	}
	
	/// <summary>
	/// 같은 종류 보너스인지 체크
	/// </summary>
	public bool	IsSameBonusKind( E_KEYMAP_BONUS_KIND _eKind )
	{
		// Unlike CheckBonusKind, this only accepts an exact match of the bonus type, so POWER_ALL
		// and POWER_AP never count as the same kind here.
		bool				bRet							= false;

		switch( _eKind )
		{
		case E_KEYMAP_BONUS_KIND.POWER_AP:
		case E_KEYMAP_BONUS_KIND.POWER_BP:
		case E_KEYMAP_BONUS_KIND.POWER_CP:
		case E_KEYMAP_BONUS_KIND.POWER_ALL:
		case E_KEYMAP_BONUS_KIND.SUBJECT_INCREASE:
		case E_KEYMAP_BONUS_KIND.VITAL_SAVE:
		case E_KEYMAP_BONUS_KIND.POINT_INCREASE:
			// 타입이 같다면
			if( (int)_eKind == BONUS_TYPE )
			{
				bRet					= true;
			}
			break;
		// Kinds not listed above are logged and give false.
		default:
			Debug.Log( "Add case ... : " + _eKind );
			break;
		}

		return bRet;
	}
}



/// <summary>
/// Table of bonus rows, with filtering and sorting of a caller-supplied set of bonus IDs.
/// </summary>
public class S_FIX_ARRAY_KEYMAP_BONUS : S_FIX_ARRAY_BASE
{
	public enum E_FILTER
	{
		NONE,
		SUBJECT_INCREASE,
		VITAL_SAVE,
		POINT_INCREASE,
		POWER_UP_AP,
		POWER_UP_BP,
		POWER_UP_CP,
		POWER_UP_ALL,
	}

	public enum E_SORT
	{
		NONE,
		VALUE_DSC,
		VALUE_ASC,
		USE_PT_DSC,
		USE_PT_ASC,
	}


	public S_FIX_ARRAY_KEYMAP_BONUS() : base() {}
	
	public S_FIX_KEYMAP_BONUS FindByID( int _id )	{ return m_htData.ContainsKey(_id) ? m_htData[_id] as S_FIX_KEYMAP_BONUS : null; }

	/// <summary>
	/// Filters first and sorts second. The result holds only IDs that are both in _arList and
	/// present in the table.
	/// </summary>
	public List<int> GetSortedList( List<int> _arList, E_FILTER _eFilter, E_SORT _eSort )
	{
		List<S_FIX_KEYMAP_BONUS> arList = FilteredList(_arList, _eFilter);
		List<int> arListId = SortedList(arList, _eSort);
		return arListId;
	}

	/// <summary>
	/// Walks the table rather than _arList, so each ID appears at most once even if _arList repeats
	/// it. The output order follows the dictionary's enumeration, not the order of _arList.
	/// </summary>
	protected List<S_FIX_KEYMAP_BONUS> FilteredList( List<int> _arList, E_FILTER _eFilter )
	{
		List<S_FIX_KEYMAP_BONUS> arList = new List<S_FIX_KEYMAP_BONUS>();

		foreach (KeyValuePair<int, S_FIX_BASE> pair in m_htData)
		{
			S_FIX_KEYMAP_BONUS rData = pair.Value as S_FIX_KEYMAP_BONUS;
			if (rData == null) {
				continue;
			}
			// List.Contains is a linear scan, so the cost grows with the table size times the
			// length of _arList.
			if( _arList.Contains(rData.ID) == false ) continue;

			switch( _eFilter )
			{
			case E_FILTER.NONE:	
				break;
			case E_FILTER.SUBJECT_INCREASE:
				{
					if (rData.IsSameBonusKind(E_KEYMAP_BONUS_KIND.SUBJECT_INCREASE) == false) continue;
				}
				break;
			case E_FILTER.VITAL_SAVE:
				{
					if (rData.IsSameBonusKind(E_KEYMAP_BONUS_KIND.VITAL_SAVE) == false) continue;
				}
				break;
			case E_FILTER.POINT_INCREASE:
				{
					if (rData.IsSameBonusKind(E_KEYMAP_BONUS_KIND.POINT_INCREASE) == false) continue;
				}
				break;
			case E_FILTER.POWER_UP_AP:
				{
					if (rData.IsSameBonusKind(E_KEYMAP_BONUS_KIND.POWER_AP) == false) continue;
				}
				break;
			case E_FILTER.POWER_UP_BP:
				{
					if (rData.IsSameBonusKind(E_KEYMAP_BONUS_KIND.POWER_BP) == false) continue;
				}
				break;
			case E_FILTER.POWER_UP_CP:
				{
					if (rData.IsSameBonusKind(E_KEYMAP_BONUS_KIND.POWER_CP) == false) continue;
				}
				break;

			case E_FILTER.POWER_UP_ALL:
				{
					if (rData.IsSameBonusKind(E_KEYMAP_BONUS_KIND.POWER_ALL) == false) continue;
				}
				break;
			// An unknown filter is logged, but the record still falls through to Add, so it
			// behaves like NONE.
			default:
				{
					Debug.Log( "Add case ... : " + _eFilter );
				}
				break;
			}

			// Reached only when the switch did not continue, meaning the record passed the filter.
			arList.Add(rData);
		}

		return arList;
	}

	/// <summary>
	/// Sorts a copy, so the caller's list keeps its order. With NONE, or an unknown value that is
	/// only logged, the filtered order is kept.
	/// </summary>
	protected List<int> SortedList( List<S_FIX_KEYMAP_BONUS> _arList, E_SORT _eSort )
	{
		List<S_FIX_KEYMAP_BONUS> arList = new List<S_FIX_KEYMAP_BONUS>(_arList);
		switch( _eSort )
		{
		case E_SORT.NONE:									break;
		case E_SORT.VALUE_DSC:								arList.Sort(CompareValueDsc);						break;
		case E_SORT.VALUE_ASC:								arList.Sort(CompareValueAsc);						break;
		case E_SORT.USE_PT_DSC:								arList.Sort(CompareUsePtDsc);						break;
		case E_SORT.USE_PT_ASC:								arList.Sort(CompareUsePtAsc);						break;
		default:
			{
				Debug.Log( "Add case ... : " + _eSort );
			}
			break;
		}

		// Only the IDs are returned, so callers look the records up again through FindByID.
		List<int> arListId = new List<int>();
		foreach (S_FIX_KEYMAP_BONUS rBonus in arList) {
			arListId.Add(rBonus.ID);
		}

		return arListId;
	}

	/// <summary>
	/// Equal keys fall back to ascending ID, so the order is deterministic. For example, values 30
	/// (ID 5), 30 (ID 2) and 10 (ID 7) sorted descending give IDs 2, 5, 7.
	/// </summary>
	public static int CompareValueDsc(S_FIX_KEYMAP_BONUS rA, S_FIX_KEYMAP_BONUS rB)		{ if( rA.VALUE != rB.VALUE ) {	return rB.VALUE - rA.VALUE; } else return rA.ID - rB.ID; }

	public static int CompareValueAsc(S_FIX_KEYMAP_BONUS rA, S_FIX_KEYMAP_BONUS rB)		{ if( rA.VALUE != rB.VALUE ) {	return rA.VALUE - rB.VALUE; } else return rA.ID - rB.ID; }

	public static int CompareUsePtDsc(S_FIX_KEYMAP_BONUS rA, S_FIX_KEYMAP_BONUS rB)		{ if( rA.USE_POINT != rB.USE_POINT ) {	return rB.USE_POINT - rA.USE_POINT; } else return rA.ID - rB.ID; }

	public static int CompareUsePtAsc(S_FIX_KEYMAP_BONUS rA, S_FIX_KEYMAP_BONUS rB)		{ if( rA.USE_POINT != rB.USE_POINT ) {	return rA.USE_POINT - rB.USE_POINT; } else return rA.ID - rB.ID; }

	protected override S_FIX_BASE CreateData( string _line, string _line_local )
	{ return new S_FIX_KEYMAP_BONUS(_line,_line_local); }
}


/// <summary>
/// One keymap officer row with 21 columns: ID, keymap ID, keyman chara ID, officer ID, need point
/// and need quest, then 15 one-byte platform flags in the declared order.
/// </summary>
public class S_FIX_KEYMAP_OFFICER : S_FIX_BASE
{
	protected byte				m_nKeyMapID;			// KeyMapID
	protected ushort			m_nKeyManID;			// KeyMan Chara ID
	protected ushort			m_nOfficerID;			// Offiecer ID
	protected ushort			m_nNeedPoint;			// 해금을 위한 Point
	protected int				m_nNeedQuest;			// 해금을 위한 선행 퀘스트
	// 출시 플랫폼용 Flag
	protected byte				m_nFlagGC;						// 구글
	protected byte				m_nFlagNICO;					// 니코
	protected byte				m_nFlagMOBA;					// 모바
	protected byte				m_nFlagANDROID;					// 안드로이드
	protected byte				m_nFlagIOS;						// ios
	protected byte				m_nFlagHAN;						// HAN
	protected byte				m_nFlagSC_WEB;					// 중국 대체시장 WEB
	protected byte				m_nFlagSC_ANDROID;				// 중국 대체시장 ANDROID
	protected byte				m_nFlagSC_IOS;					// 중국 대체시장 IOS
	protected byte				m_nFlagTC_WEB;					// 대만 대체시장 WEB
	protected byte				m_nFlagTC_ANDROID;				// 대만 대체시장 ANDROID
	protected byte				m_nFlagTC_IOS;					// 대만 대체시장 IOS
	protected byte				m_nFlagKR_WEB;					// 한국 대체시장 WEB
	protected byte				m_nFlagKR_ANDROID;				// 한국 대체시장 ANDROID
	protected byte				m_nFlagKR_IOS;					// 한국 대체시장 IOS
	
	/// <summary>
	/// As in the other records, fields are parsed strictly in column order, and a null line leaves
	/// everything at its defaults.
	/// </summary>
	public S_FIX_KEYMAP_OFFICER( string _line, string _line_local )
	{
		if( _line != null )
		{
			int i = 0;
			string[] split				= _line.Split(',');

			m_nID						= ParseINT(split,i++);
			m_nKeyMapID					= ParseBYTE(split,i++);
			m_nKeyManID					= ParseUSHORT(split,i++);
			m_nOfficerID				= ParseUSHORT(split,i++);
			m_nNeedPoint				= ParseUSHORT(split,i++);
			m_nNeedQuest				= ParseINT(split,i++);
			m_nFlagGC					= ParseBYTE(split,i++);
			m_nFlagNICO					= ParseBYTE(split,i++);
			m_nFlagMOBA					= ParseBYTE(split,i++);
			m_nFlagANDROID				= ParseBYTE(split,i++);
			m_nFlagIOS					= ParseBYTE(split,i++);
			m_nFlagHAN					= ParseBYTE(split,i++);
			m_nFlagSC_WEB				= ParseBYTE(split,i++);
			m_nFlagSC_ANDROID			= ParseBYTE(split,i++);
			m_nFlagSC_IOS				= ParseBYTE(split,i++);
			m_nFlagTC_WEB				= ParseBYTE(split,i++);
			m_nFlagTC_ANDROID			= ParseBYTE(split,i++);
			m_nFlagTC_IOS				= ParseBYTE(split,i++);
			m_nFlagKR_WEB				= ParseBYTE(split,i++);
			m_nFlagKR_ANDROID			= ParseBYTE(split,i++);
			m_nFlagKR_IOS				= ParseBYTE(split,i++);
		}
	}
	
	public byte					KEYMAP_ID	{ get { return m_nKeyMapID; } }
	public ushort				KEYMAN_ID	{ get { return m_nKeyManID; } }
	public ushort				OFFICER_ID	{ get { return m_nOfficerID; } }
	public ushort				NEED_POINT	{ get { return m_nNeedPoint; } }
	public int					NEED_QUEST	{ get { return m_nNeedQuest; } }
	public byte					FLAG_GC						{ get { return m_nFlagGC; } }
	public byte					FLAG_NICO					{ get { return m_nFlagNICO; } }
	public byte					FLAG_MOBA					{ get { return m_nFlagMOBA; } }
	public byte					FLAG_ANDROID				{ get { return m_nFlagANDROID; } }
	public byte					FLAG_IOS					{ get { return m_nFlagIOS; } }
	public byte					FLAG_HAN					{ get { return m_nFlagHAN; } }
	public byte					FLAG_SC_WEB					{ get { return m_nFlagSC_WEB; } }
	public byte					FLAG_SC_ANDROID				{ get { return m_nFlagSC_ANDROID; } }
	public byte					FLAG_SC_IOS					{ get { return m_nFlagSC_IOS; } }
	public byte					FLAG_TC_WEB					{ get { return m_nFlagTC_WEB; } }
	public byte					FLAG_TC_ANDROID				{ get { return m_nFlagTC_ANDROID; } }
	public byte					FLAG_TC_IOS					{ get { return m_nFlagTC_IOS; } }
	public byte					FLAG_KR_WEB					{ get { return m_nFlagKR_WEB; } }
	public byte					FLAG_KR_ANDROID				{ get { return m_nFlagKR_ANDROID; } }
	public byte					FLAG_KR_IOS					{ get { return m_nFlagKR_IOS; } }
	
	/// <summary>
	/// Returns the FLAG_TC_ANDROID column value.
	/// </summary>
	public byte GetURReleaseFlag()
	{
		byte nFlag = 0;

		nFlag = FLAG_TC_ANDROID;
		return nFlag;
	}
}


/// <summary>
/// Table of officer rows. The lookups search by officer ID by scanning every record, rather than by
/// table key.
/// </summary>
public class S_FIX_ARRAY_KEYMAP_OFFICER : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_KEYMAP_OFFICER() : base() { }

	public S_FIX_KEYMAP_OFFICER FindByID( int _id )	{ return m_htData.ContainsKey(_id) ? m_htData[_id] as S_FIX_KEYMAP_OFFICER : null; }

	/// <summary>
	/// 키맨 장교 ID로 테이블 ID 얻기
	/// </summary>
	public int GetFixDataIDFromOfficerID( uint nOfficerID )
	{
		// Returns the ID of the first record in enumeration order whose officer ID matches, or 0
		// when none matches.
		foreach (KeyValuePair<int, S_FIX_BASE> rPair in m_htData)
		{
			S_FIX_KEYMAP_OFFICER rData = rPair.Value as S_FIX_KEYMAP_OFFICER;

			// The cast keeps only the low 16 bits of the argument, so 65537 matches officer ID 1.
			if( rData.OFFICER_ID == (ushort)nOfficerID ) return rData.ID;
		}
		
		// The three lookups below follow the same scan and return 0 when nothing matches.
		return 0;
	}

	public byte GetKeyMapIDFromOfficerID( uint nOfficerID )
	{
		foreach (KeyValuePair<int, S_FIX_BASE> rPair in m_htData)
		{
			S_FIX_KEYMAP_OFFICER rData = rPair.Value as S_FIX_KEYMAP_OFFICER;
			
			if( rData.OFFICER_ID == (ushort)nOfficerID ) return rData.KEYMAP_ID;
		}
		
		return 0;
	}
	
	
	/// <summary>
	/// UR 장교로 키맨 UID 얻기 - 언데드 타워 UR 장교용
	/// </summary>
	public ushort GetKeyManCharaIDFromUROfficerID( uint nOfficerID )
	{
		foreach (KeyValuePair<int, S_FIX_BASE> rPair in m_htData)
		{
			S_FIX_KEYMAP_OFFICER rData = rPair.Value as S_FIX_KEYMAP_OFFICER;
			
			if( rData.OFFICER_ID == (ushort)nOfficerID ) return rData.KEYMAN_ID;
		}
		
		return 0;
	}

	/// <summary>
	/// 포인트 얻기 -UR 장교용
	/// </summary>
	public ushort GetNeedPoint( uint nOfficerID )
	{
		foreach (KeyValuePair<int, S_FIX_BASE> rPair in m_htData)
		{
			S_FIX_KEYMAP_OFFICER rData = rPair.Value as S_FIX_KEYMAP_OFFICER;
			
			if( rData.OFFICER_ID == (ushort)nOfficerID ) return rData.NEED_POINT;
		}
		
		return 0;
	}

	protected override S_FIX_BASE CreateData( string _line, string _line_local )
	{ return new S_FIX_KEYMAP_OFFICER(_line,_line_local); }


	/// <summary>
	///  UR 장교 리스트 정렬
	/// </summary>
	public void GetSortedUROfficer( S_LIST_CARD.E_SORTING _sorting, ref List<S_FIX_KEYMAP_OFFICER> arList )
	{
		// The caller's list is emptied before it is refilled with every officer record.
		arList.Clear();

		foreach (KeyValuePair<int, S_FIX_BASE> rPair in m_htData)
		{
			S_FIX_KEYMAP_OFFICER rData = rPair.Value as S_FIX_KEYMAP_OFFICER;
			if (rData == null) {
				continue;
			}
			arList.Add(rData);
		}

		// OrderByPow returns a new list, and the ref parameter now points the caller at it. The
		// emptied original list is not refilled.
		arList = OrderByPow(arList, _sorting);
	}

	// ID 오름차순
	public static List<S_FIX_KEYMAP_OFFICER> OrderByID( List<S_FIX_KEYMAP_OFFICER> arList )
	{
		List<S_FIX_KEYMAP_OFFICER> arListNew = new List<S_FIX_KEYMAP_OFFICER>(arList);
		arListNew.Sort(CompareIDAsc);
		return arListNew;
	}

	/// <summary>
	/// Sorts a copy. Any E_SORTING value not listed returns the records in the incoming order.
	/// </summary>
	public static List<S_FIX_KEYMAP_OFFICER> OrderByPow( List<S_FIX_KEYMAP_OFFICER> arList, S_LIST_CARD.E_SORTING eSort )
	{
		List<S_FIX_KEYMAP_OFFICER> arListNew = new List<S_FIX_KEYMAP_OFFICER>(arList);
		switch( eSort )
		{
		case S_LIST_CARD.E_SORTING.AP_ASC:				arListNew.Sort(CompareApAsc);				break;
		case S_LIST_CARD.E_SORTING.BP_ASC:				arListNew.Sort(CompareBpAsc);				break;
		case S_LIST_CARD.E_SORTING.CP_ASC:				arListNew.Sort(CompareCpAsc);				break;
		case S_LIST_CARD.E_SORTING.AP_DES:				arListNew.Sort(CompareApDsc);				break;
		case S_LIST_CARD.E_SORTING.BP_DES:				arListNew.Sort(CompareBpDsc);				break;
		case S_LIST_CARD.E_SORTING.CP_DES:				arListNew.Sort(CompareCpDsc);				break;
		case S_LIST_CARD.E_SORTING.NAME:				arListNew.Sort(CompareNameAsc);				break;
		case S_LIST_CARD.E_SORTING.NEGOTIATIONS:		arListNew.Sort(CompareNegotiationsDsc);		break;
		}

		return arListNew;
	}

	// ID 오름차순
	public static int CompareIDAsc(S_FIX_KEYMAP_OFFICER rA, S_FIX_KEYMAP_OFFICER rB) { return rA.ID - rB.ID; }

	// 공격력 오름차순
	public static int CompareApAsc(S_FIX_KEYMAP_OFFICER rA, S_FIX_KEYMAP_OFFICER rB)
	{
		// Both cards are fetched again for every comparison the sort makes.
		S_FIX_CARD rFixCardA = GetFixCard((uint)rA.OFFICER_ID); 
		S_FIX_CARD rFixCardB = GetFixCard((uint)rB.OFFICER_ID); 
				
		// If either card is missing the comparer reports equal, so officers without card data end
		// up in an arbitrary position among the rest.
		if ( rFixCardA == null || rFixCardB == null )
		{
			return 0;
		}
		
		int nAP1	= rFixCardA.GetMinStats(E_OFFICER_POW_KIND.AP);
		int nAP2	= rFixCardB.GetMinStats(E_OFFICER_POW_KIND.AP);
		
		return nAP1 - nAP2;
	}
	
	// 공격력 내림차순
	public static int CompareApDsc(S_FIX_KEYMAP_OFFICER rA, S_FIX_KEYMAP_OFFICER rB)
	{
		S_FIX_CARD rFixCardA = GetFixCard((uint)rA.OFFICER_ID);
		S_FIX_CARD rFixCardB = GetFixCard((uint)rB.OFFICER_ID);

		if ( rFixCardA == null || rFixCardB == null )
		{
			return 0;
		}
		
		int nAP1	= rFixCardA.GetMinStats(E_OFFICER_POW_KIND.AP);
		int nAP2	= rFixCardB.GetMinStats(E_OFFICER_POW_KIND.AP);
		
		return nAP2 - nAP1;
	}
	
	// 방어력 오름차순
	public static int CompareBpAsc(S_FIX_KEYMAP_OFFICER rA, S_FIX_KEYMAP_OFFICER rB)
	{
		S_FIX_CARD rFixCardA = GetFixCard((uint)rA.OFFICER_ID);
		S_FIX_CARD rFixCardB = GetFixCard((uint)rB.OFFICER_ID);

		if ( rFixCardA == null || rFixCardB == null )
		{
			return 0;
		}
		
		int nBP1	= rFixCardA.GetMinStats(E_OFFICER_POW_KIND.BP);
		int nBP2	= rFixCardB.GetMinStats(E_OFFICER_POW_KIND.BP);
		
		return nBP1 - nBP2;
	}
		
	// 방어력 내림차순
	public static int CompareBpDsc(S_FIX_KEYMAP_OFFICER rA, S_FIX_KEYMAP_OFFICER rB)
	{
		S_FIX_CARD rFixCardA = GetFixCard((uint)rA.OFFICER_ID);
		S_FIX_CARD rFixCardB = GetFixCard((uint)rB.OFFICER_ID);

		if ( rFixCardA == null || rFixCardB == null )
		{
			return 0;
		}
		
		int nBP1	= rFixCardA.GetMinStats(E_OFFICER_POW_KIND.BP);
		int nBP2	= rFixCardB.GetMinStats(E_OFFICER_POW_KIND.BP);
		
		return nBP2 - nBP1;
	}
	
	// HP 오름차순
	public static int CompareCpAsc(S_FIX_KEYMAP_OFFICER rA, S_FIX_KEYMAP_OFFICER rB)
	{
		S_FIX_CARD rFixCardA = GetFixCard((uint)rA.OFFICER_ID);
		S_FIX_CARD rFixCardB = GetFixCard((uint)rB.OFFICER_ID);

		if ( rFixCardA == null || rFixCardB == null )
		{
			return 0;
		}
		
		int nCP1	= rFixCardA.GetMinStats(E_OFFICER_POW_KIND.CP);
		int nCP2	= rFixCardB.GetMinStats(E_OFFICER_POW_KIND.CP);
		
		return nCP1 - nCP2;
	}
	
	//HP 내림차순
	public static int CompareCpDsc(S_FIX_KEYMAP_OFFICER rA, S_FIX_KEYMAP_OFFICER rB)
	{
		S_FIX_CARD rFixCardA = GetFixCard((uint)rA.OFFICER_ID);
		S_FIX_CARD rFixCardB = GetFixCard((uint)rB.OFFICER_ID);

		if ( rFixCardA == null || rFixCardB == null )
		{
			return 0;
		}
		
		int nCP1	= rFixCardA.GetMinStats(E_OFFICER_POW_KIND.CP);
		int nCP2	= rFixCardB.GetMinStats(E_OFFICER_POW_KIND.CP);
		
		return nCP2 - nCP1;
	}
	
	// 이름으로 정렬 오름차순
	public static int CompareNameAsc(S_FIX_KEYMAP_OFFICER rA, S_FIX_KEYMAP_OFFICER rB)
	{
		S_FIX_CARD rFixCardA = GetFixCard((uint)rA.OFFICER_ID);
		S_FIX_CARD rFixCardB = GetFixCard((uint)rB.OFFICER_ID);
		
		if ( rFixCardA == null || rFixCardB == null )
		{
			return 0;
		}
		
		// Compares short names ignoring case under the zh-CHT culture, and a new comparer is built
		// for every comparison.
		System.StringComparer		Comp		= System.StringComparer.Create( new System.Globalization.CultureInfo("zh-CHT"), true );
		string								tstrTransNamea			= rFixCardA.GetShortName();
		string								tstrTransNameb			= rFixCardB.GetShortName();

		return Comp.Compare( tstrTransNamea, tstrTransNameb );

	}

	// 교섭 우선 오름차순
	public static int CompareNegotiationsDsc(S_FIX_KEYMAP_OFFICER rA, S_FIX_KEYMAP_OFFICER rB)
	{
		//교섭여부-성공(참조 교섭 함선 목록에 있는 건) 으로 구분하여 배치
		int								nAEgotiations			= 0;
		// Each officer scores 0 to 2: one point if the player's keymap officer point for it is
		// above zero, one more if it has a keyman UID above zero.
		int								nBEgotiations			= 0;
		
		
		
		//1. 장교 교섭 - A	
		ushort							nKeyManPointA			= MgrGVPlayer.KEYMAP_OFFICER.GetPoint(rA.OFFICER_ID);
		
		if( nKeyManPointA > 0 )
		{
			nAEgotiations++;
		}
		
		//2. 장교 교섭 - B
		ushort							nKeyManPointB			= MgrGVPlayer.KEYMAP_OFFICER.GetPoint(rB.OFFICER_ID);
		
		if( nKeyManPointB > 0 )
		{
			nBEgotiations++;
		}
		
		
		//3. 함내 키맨 교섭 - A
		ulong							ulKeyManUIDA			= MgrGVPlayer.KEYMAP_OFFICER.GetKeyManUID(rA.OFFICER_ID);
		if( ulKeyManUIDA > 0 )
		{
			nAEgotiations++;
		}
		
		//4. 함내 키맨 교섭 - B
		ulong							ulKeyManUIDB			= MgrGVPlayer.KEYMAP_OFFICER.GetKeyManUID(rB.OFFICER_ID);
		if( ulKeyManUIDB > 0 )
		{
			nBEgotiations++;
		}
		
		// Returns B minus A, so higher scores sort first. For example, A with both (2) against B
		// with only a point (1) gives -1, placing A before B. Equal scores have no tie-break.
		return nBEgotiations - nAEgotiations;
	}
	
	
	/// <summary>
	/// Returns the card that MgrGVFix.FindDataCard finds for the officer ID, or null when none is
	/// found.
	/// </summary>
	private static S_FIX_CARD GetFixCard( uint nOfficerID )
	{
		S_FIX_CARD		rFixCard	= MgrGVFix.FindDataCard((int)nOfficerID);
		
		if ( rFixCard == null )
		{
			return null;
		}
		else
		{
			return rFixCard;
		}
	}
}


/// <summary>
/// Trip row with three columns: ID, point base table ID and quest ID.
/// </summary>
public class S_FIX_KEYMAP_SAINTGERMAIN_TRIP : S_FIX_BASE
{
	protected int				m_nPointBaseID;		//!< Point Base Table ID
	protected int				m_nQuestID;			//!< Quest ID

	
	
	/// <summary>
	/// A null line leaves all three fields at their defaults, and the localized line is not used.
	/// </summary>
	public S_FIX_KEYMAP_SAINTGERMAIN_TRIP( string _line, string _line_local )
	{
		if( _line != null )
		{
			int i = 0;
			string[] split			= _line.Split(',');
			m_nID					= ParseINT(split,i++);
			m_nPointBaseID			= ParseINT(split,i++);
			m_nQuestID				= ParseINT(split,i++);
		}
	}
	
	public int					POINT_BASE_ID		{ get { return m_nPointBaseID; } }
	public int					QUEST_ID			{ get { return m_nQuestID; } }
}


/// <summary>
/// Table of trip rows, keyed by row ID.
/// </summary>
public class S_FIX_ARRAY_KEYMAP_SAINTGERMAIN_TRIP : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_KEYMAP_SAINTGERMAIN_TRIP() : base() { }

	public S_FIX_KEYMAP_SAINTGERMAIN_TRIP FindByID( int _id )	{ return m_htData.ContainsKey(_id) ? m_htData[_id] as S_FIX_KEYMAP_SAINTGERMAIN_TRIP : null; }

	protected override S_FIX_BASE CreateData( string _line, string _line_local )
	{ return new S_FIX_KEYMAP_SAINTGERMAIN_TRIP(_line,_line_local); }
}
