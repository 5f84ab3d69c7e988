/*
 * Holds one treasure map record copied from a column-wise server structure, in which each field is
 * a separate array and nIndex selects the row. The lookup and counting methods are instance
 * methods, but they read only the global list MgrGVPlayer.TREASURE_MAP_LIST.TREASURE_MAP and skip
 * null entries, not this instance. OrderBy and OrderByID sort a copy of a list with the static
 * comparers. Each comparer except CompareIDAsc falls back to ID order on ties.
 */
using System;
using System.Collections.Generic;

/// <summary> 宝の地図用住民登録情報クラス </summary>
public class S_INFO_TREASURE_MAP
{
	private ushort m_nTreasureMapID;
	private ushort m_nChartID;
	private byte m_nGrade;
	private byte m_nTreasureKind;
	private ushort m_nTreasureID1;
	private ushort m_nTreasureID2;
	private ushort m_nTreasureID3;
	private ushort m_nTreasureID4;
	private ushort m_nTreasureID5;
	private byte m_nFakeFlag;
	private byte m_nStatus;
	private string m_strFindDate;
	private ushort m_nPointID;
	private byte m_nSalvageProgress;
	private byte m_nLatestFlag;
	private byte m_nObtainReasonID;
	private int m_nQuestID;

	// UnixTime取得用の起点
	private static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, 0);

	/// <summary>宝の地図番号</summary>
	public ushort TREASURE_MAP_ID { get { return m_nTreasureMapID; } }
	/// <summary>海図番号</summary>
	public ushort TREASURE_MAP_CHART_ID { get { return m_nChartID; } }
	/// <summary>難易度</summary>
	public byte TREASURE_MAP_GRADE { get { return m_nGrade; } }
	/// <summary>宝の種類</summary>
	public byte TREASURE_MAP_TREASURE_KIND { get { return m_nTreasureKind; } }
	/// <summary>宝モノ1</summary>
	public ushort TREASURE_MAP_TREASURE_ID1 { get { return m_nTreasureID1; } }
	/// <summary>宝モノ2</summary>
	public ushort TREASURE_MAP_TREASURE_ID2 { get { return m_nTreasureID2; } }
	/// <summary>宝モノ3</summary>
	public ushort TREASURE_MAP_TREASURE_ID3 { get { return m_nTreasureID3; } }
	/// <summary>宝モノ4</summary>
	public ushort TREASURE_MAP_TREASURE_ID4 { get { return m_nTreasureID4; } }
	/// <summary>宝モノ5</summary>
	public ushort TREASURE_MAP_TREASURE_ID5 { get { return m_nTreasureID5; } }
	/// <summary>偽装フラグ</summary>
	public byte TREASURE_MAP_FAKE_FLAG { get { return m_nFakeFlag; } }
	/// <summary>ステータス</summary>
	public byte TREASURE_MAP_STATUS { get { return m_nStatus; } }
	/// <summary>発見日時</summary>
	public string TREASURE_MAP_FIND_DATE { get { return m_strFindDate; } }
	/// <summary>ポイント番号</summary>
	public ushort TREASURE_MAP_POINT_ID { get { return m_nPointID; } }
	/// <summary>サルベージ進行度</summary>
	public byte TREASURE_MAP_SALVAGE_PROGRESS { get { return m_nSalvageProgress; } }
	/// <summary>最新フラグ</summary>
	public byte TREASURE_MAP_LATEST_FLAG { get { return m_nLatestFlag; } }
	/// <summary>入手理由ID</summary>
	public byte TREASURE_MAP_OBTAIN_REASON_ID { get { return m_nObtainReasonID; } }
	/// <summary>クエストＩＤ</summary>
	public int QUEST_ID { get { return m_nQuestID; } }

	/// <summary>情報初期化</summary>
	public void Init(S_UT_TREASURE_MAP rInfo, int nIndex)
	{
		// A null record, or an index at or past the ID array's length, leaves every field
		// unchanged. The other arrays are read at the same index, so each must be at least as long
		// as ID, and a negative index throws.
		if (rInfo == null) return;
		if (nIndex >= rInfo.ID.Length) return;
		m_nTreasureMapID = rInfo.ID[nIndex];
		m_nChartID = rInfo.CHART_ID[nIndex];
		m_nGrade = rInfo.GRADE[nIndex];
		m_nTreasureKind = rInfo.TREASURE_KIND[nIndex];
		m_nTreasureID1 = rInfo.TREASURE_ID1[nIndex];
		m_nTreasureID2 = rInfo.TREASURE_ID2[nIndex];
		m_nTreasureID3 = rInfo.TREASURE_ID3[nIndex];
		m_nTreasureID4 = rInfo.TREASURE_ID4[nIndex];
		m_nTreasureID5 = rInfo.TREASURE_ID5[nIndex];
		m_nFakeFlag = rInfo.FAKE_FLAG[nIndex];
		m_nStatus = rInfo.STATUS[nIndex];
		m_strFindDate = rInfo.FIND_DATE[nIndex];
		m_nPointID = rInfo.POINT_ID[nIndex];
		m_nSalvageProgress = rInfo.SALVAGE_PROGRESS[nIndex];
		m_nLatestFlag = rInfo.LATEST_FLAG[nIndex];
		m_nObtainReasonID = rInfo.OBTAIN_REASON_ID[nIndex];
		m_nQuestID = rInfo.QUEST_ID[nIndex];
	}

	//CLASS: タレア番号から取得
	public S_INFO_TREASURE_MAP GetTreausreMapDetail( int nTreasureMapID )
	{
		// Returns the first entry with the given ID, or null when none matches.
		foreach( S_INFO_TREASURE_MAP TREASUREMAP_INFO in MgrGVPlayer.TREASURE_MAP_LIST.TREASURE_MAP ){
			if( TREASUREMAP_INFO == null )
			{
				continue;
			}
			if( TREASUREMAP_INFO.TREASURE_MAP_ID == nTreasureMapID )
			{
				return TREASUREMAP_INFO;
			}
		}
		return null;
	}

	//CLASS: タレア番号から海図番号を取得
	public int GetTreausreMapChartID( int nTreasureMapID )
	{
		// Returns 0 when no entry matches.
		foreach( S_INFO_TREASURE_MAP TREASUREMAP_INFO in MgrGVPlayer.TREASURE_MAP_LIST.TREASURE_MAP ){
			if( TREASUREMAP_INFO == null )
			{
				continue;
			}
			if( TREASUREMAP_INFO.TREASURE_MAP_ID == nTreasureMapID )
			{
				return TREASUREMAP_INFO.TREASURE_MAP_CHART_ID;
			}
		}
		return 0;
	}

	//CLASS: 通常の宝の地図数
	public int GetNormalTreausreMapNum()
	{
		int nNum = 0;
		foreach( S_INFO_TREASURE_MAP TREASUREMAP_INFO in MgrGVPlayer.TREASURE_MAP_LIST.TREASURE_MAP ){
			if( TREASUREMAP_INFO == null )
			{
				continue;
			}
			// Entries with treasure kind 7 are left out here and are the only ones counted by
			// GetFamousShipTreausreMapNum, so the two counts together equal
			// GetTreausreMapNum(true).
			if( TREASUREMAP_INFO.TREASURE_MAP_TREASURE_KIND == 7 )
			{
				continue;
			}
			nNum++;
		}
		return nNum;
	}

	//CLASS: 豪華船の宝の地図数
	public int GetFamousShipTreausreMapNum()
	{
		int nNum = 0;
		foreach( S_INFO_TREASURE_MAP TREASUREMAP_INFO in MgrGVPlayer.TREASURE_MAP_LIST.TREASURE_MAP ){
			if( TREASUREMAP_INFO == null )
			{
				continue;
			}
			if( TREASUREMAP_INFO.TREASURE_MAP_TREASURE_KIND != 7 )
			{
				continue;
			}
			nNum++;
		}
		return nNum;
	}

	//CLASS: 宝の地図数
	public int GetTreausreMapNum( bool bCntTmp )
	{
		int nNum = 0;
		foreach( S_INFO_TREASURE_MAP TREASUREMAP_INFO in MgrGVPlayer.TREASURE_MAP_LIST.TREASURE_MAP ){
			if( TREASUREMAP_INFO == null )
			{
				continue;
			}
			// With bCntTmp false, entries whose ID is 255 are not counted; with true, every
			// non-null entry is counted.
			if( !bCntTmp && TREASUREMAP_INFO.TREASURE_MAP_ID == 255 )
			{
				continue;
			}
			nNum++;
		}
		return nNum;
	}

	/// <summary>
	/// Sorts a copy, so the list passed in keeps its order.
	/// </summary>
	public static List<S_INFO_TREASURE_MAP> OrderByID( List<S_INFO_TREASURE_MAP> arList )
	{
		// ソートしたので入れ替え
		var arOut = new List<S_INFO_TREASURE_MAP>(arList);

		arOut.Sort( CompareIDAsc );

		return arOut;
	}

	public static List<S_INFO_TREASURE_MAP> OrderBy( List<S_INFO_TREASURE_MAP> arList, S_LIST_TREASURE_MAP.E_SORTING eSort )
	{
		// ソートしたので入れ替え
		var arOut = new List<S_INFO_TREASURE_MAP>(arList);

		switch ( eSort ) {
		case S_LIST_TREASURE_MAP.E_SORTING.ID:
			arOut.Sort( CompareIDAsc );
			break;
		case S_LIST_TREASURE_MAP.E_SORTING.NEW:
			arOut.Sort( CompareFindDateDesc );
			break;
		case S_LIST_TREASURE_MAP.E_SORTING.DIFFICULTY:
			arOut.Sort( CompareDifficultyAsc );
			break;
		}

		return arOut;
	}

	public static Int32 CompareIDAsc( S_INFO_TREASURE_MAP rA, S_INFO_TREASURE_MAP rB )
	{
		// Both IDs are ushort and are widened to int before subtracting, so the result cannot
		// overflow: IDs 3 and 10 give -7, which puts 3 first.
		return rA.TREASURE_MAP_ID - rB.TREASURE_MAP_ID;
	}

	/// <summary>日時を64bitUnixTimeに変換。</summary>
	public static long GetUnixTime(DateTime dateTime)
	{
		// Returns whole seconds since the epoch, with the fraction dropped by the cast. The
		// DateTime's Kind is not checked, so no time-zone conversion happens.
		return (long)(dateTime - UnixEpoch).TotalSeconds;
	}

	public static Int32 CompareFindDateDesc(S_INFO_TREASURE_MAP rA, S_INFO_TREASURE_MAP rB)
	{
		// Both dates are parsed on every comparison, so a null or unparsable find date throws
		// during the sort. The later date comes first: if A was found 10 seconds after B,
		// GetUnixTime(B) - GetUnixTime(A) is -10 and A sorts ahead.
		DateTime dtA = DateTime.Parse( rA.TREASURE_MAP_FIND_DATE );
		DateTime dtB = DateTime.Parse( rB.TREASURE_MAP_FIND_DATE );
		if ( dtA != dtB )
		{
			return (Int32)(GetUnixTime(dtB) - GetUnixTime(dtA));
		}
		else
		{
			return (Int32)(rA.TREASURE_MAP_ID - rB.TREASURE_MAP_ID);
		}
	}

	public static Int32 CompareDifficultyAsc( S_INFO_TREASURE_MAP rA, S_INFO_TREASURE_MAP rB )
	{
		int nA = rA.TREASURE_MAP_GRADE;
		int nB = rB.TREASURE_MAP_GRADE;

		// Lower grade comes first, and equal grades fall back to ascending ID.
		if( nA != nB ) {
			return nA - nB;
		} else {
			return rA.TREASURE_MAP_ID - rB.TREASURE_MAP_ID;
		}
	}

}
