/*
 * Describes one campaign built from row nIndex of a table that stores each field as a column
 * array, then answers time-window and membership questions about it. The constructor copies the
 * scalar columns directly and parses five dates. It also uses reflection to gather up to eight
 * target IDs and up to eight rewards from numbered columns. The window checks compare server time
 * against the dates notice, begin, end and final using strict comparisons, so a time exactly on a
 * boundary counts as outside. The static helpers return sorted copies of campaign lists for banner
 * display.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

/// <summary>
/// キャンペーン情報
/// </summary>
public class S_INFO_CAMPAIGN
{
	/// <summary>
	/// コンストラクタ
	/// </summary>
	/// <param name="rUtCampaign">海図キャンペーン情報</param>
	/// <param name="nIndex">インデックス</param>
	public S_INFO_CAMPAIGN( S_UT_TOOLCAMPAIGN rUtCampaign, int nIndex )
	{
		SetCampaignInfo( rUtCampaign, nIndex );
	}


	/// <summary>	キャンペーンID /// </summary>
	public int				ID		{ get{ return m_nID; } }
	/// <summary>	キャンペーン種類/// </summary>
	public int				TYPE	{ get{ return m_nType; } }
	/// <summary>	スペシャルイメージID/// </summary>
	public int				SPECIAL_ID	{ get{ return m_nSpecialImageID; } }
	/// <summary>	スペシャル情報表示/// </summary>
	public int				SPECIAL_NOTICE	{ get{ return m_nSpecialNotice; } }
	/// <summary>	キャンペーンタイトル /// </summary>
	public string			TITLE	{ get{ return m_strTitle; } }
	/// <summary>	キャンペーンの説明 /// </summary>
	public string			EXPLAIN	{ get{ return m_strExplain; } }
	/// <summary>	キャンペーンの告知開始日 /// </summary>
	public DateTime			NOTICE	{ get{ return m_dtNotice; } }
	/// <summary>	キャンペーンの開始日 /// </summary>
	public DateTime			BEGIN	{ get{ return m_dtBegin; } }
	/// <summary>	キャンペーンの終了日時 /// </summary>
	public DateTime			END		{ get{ return m_dtEnd; } }
	/// <summary>	キャンペーンの最終終了日 /// </summary>
	public DateTime			FINAL	{ get{ return m_dtFinal; } }
	/// <summary>	キャンペーン情報更新日時 /// </summary>
	public DateTime			UPDATE	{ get{ return m_dtUpdate; } }
	/// <summary>	キャンペーン対象ID /// </summary>
	public List<int>		TARGET_ARRAY	{ get{ return m_arTargetID; } }
	/// <summary>	報酬 /// </summary>
	public List<S_INFO_REWARD>	REWARD_ARRAY	{ get{ return m_arReward; } }
	/// <summary>	グループID /// </summary>
	public int				GROUP_ID		{ get{ return m_nGroupID; } }
	/// <summary>	優先順位 /// </summary>
	public int				PRIORITY		{ get{ return m_nPriority; } }
	/// <summary>	商品専用優先順位 /// </summary>
	public int				ITEM_PRIORITY	{ get{ return m_nItemPriority; } }
	/// <summary>	ジャンプ先（直接） /// </summary>
	public E_EVENT_BANNER_JUMP	JUMP_DIRECT	{ get{ return m_eJumpDirect; } }
	/// <summary>	ジャンプ先1 /// </summary>
	public E_EVENT_BANNER_JUMP	JUMP_1	{ get{ return m_eJump1; } }
	/// <summary>	ジャンプ先2 /// </summary>
	public E_EVENT_BANNER_JUMP	JUMP_2	{ get{ return m_eJump2; } }

	/// <summary>
	/// 告知期間中か
	/// </summary>
	/// <returns>告知期間中ならtrue</returns>
	public bool IsNoticeActive()
	{
		//何かしらのタイプは告知期間のないキャンペーン
		switch( m_nType )
		{
		// Types 31, 32, 33 and 19 never report this window. IsNotice, IsEnd and
		// IsBetweenBeginAndFinal repeat the same exclusion list, so changing it means changing all
		// four.
		case 31:
		case 32:
		case 33:
		case 19://ガチャBOXは告知型がなく特殊なので除外
		{
			return false;
		}
		}

		//告知開始から最終終了まで
		DateTime	rNow = MgrGVPlayer.SYSTEM.SERVER_TIME;
		// Spans from notice start to final end, covering the pre-start notice, the running period
		// and the period after end.
		if ( rNow > m_dtNotice && rNow < m_dtFinal )
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// 告知中か
	/// </summary>
	/// <returns>告知中ならtrue</returns>
	public bool IsNotice()
	{
		//何かしらのタイプは告知期間のないキャンペーン
		switch( m_nType )
		{
		case 31:
		case 32:
		case 33:
		case 19://ガチャBOXは告知型がなく特殊なので除外
		{
			return false;
		}
		}

		//告知開始から表示開始まで
		DateTime	rNow = MgrGVPlayer.SYSTEM.SERVER_TIME;
		// Stops at begin, so once the campaign starts this turns false while IsNoticeActive stays
		// true.
		if ( rNow > m_dtNotice && rNow < m_dtBegin )
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// 終了告知中か
	/// </summary>
	/// <returns>終了告知中ならtrue</returns>
	public bool IsEnd()
	{
		//何かしらのタイプは告知期間のないキャンペーン
		switch( m_nType )
		{
		case 31:
		case 32:
		case 33:
		case 19://ガチャBOXは告知型がなく特殊なので除外
		{
			return false;
		}
		}

		//期間終了から告知バナー終了まで
		DateTime	rNow = MgrGVPlayer.SYSTEM.SERVER_TIME;
		// Covers only the stretch after the campaign proper has ended and before final.
		if ( rNow > m_dtEnd && rNow < m_dtFinal )
		{
			return true;
		}
		return false;
	}
	/// <summary>	
	/// バナー表示判定
	/// </summary>
	/// <returns>表示期間中ならtrue</returns>
	public bool IsBetweenBeginAndFinal()
	{
		//何かしらのタイプは告知期間のないキャンペーン
		switch( m_nType )
		{
		case 31:
		case 32:
		case 33:
		case 19://ガチャBOXは告知型がなく特殊なので除外
		{
			return false;
		}
		}

		//表示開始から終了まで
		DateTime	rNow = MgrGVPlayer.SYSTEM.SERVER_TIME;
		// Unlike IsNoticeActive, the period before begin is excluded.
		if ( rNow > m_dtBegin && rNow < m_dtFinal )
		{
			return true;
		}
		return false;
	}
	/// <summary>	
	/// ラダーPVPの告知中か
	/// </summary>
	/// <returns>ラダーPVP告知中ならtrue</returns>
	public bool IsLadderPVPNoticeActive()
	{
		//ラダーPVPでない場合は常にfalse;
		if( m_nType != 33 )
		{
			return false;
		}
		// Type 33 is excluded from the general window checks and uses these three methods instead,
		// which split time into notice to begin, begin to end, and end to final. Because the
		// comparisons are strict, a time exactly at begin or end falls in none of them.
		DateTime	rNow = MgrGVPlayer.SYSTEM.SERVER_TIME;
		
		//告知開始から開始まで
		if( rNow > m_dtNotice && rNow < m_dtBegin )
		{
			return true;
		}

		return false;
	}
	/// <summary>	
	/// ラダーPVPの戦闘時間中か
	/// </summary>
	/// <returns>ラダーPVP戦闘時間中ならtrue</returns>
	public bool IsLadderPVPBattleActive()
	{
		//ラダーPVPでない場合は常にfalse;
		if( m_nType != 33 )
		{
			return false;
		}
		DateTime	rNow = MgrGVPlayer.SYSTEM.SERVER_TIME;
		
		//開始から終了まで
		if( rNow > m_dtBegin && rNow < m_dtEnd )
		{
			return true;
		}

		return false;
	}
	/// <summary>	
	/// ラダーPVPの報酬配布中か
	/// </summary>
	/// <returns>ラダーPVP報酬配布中ならtrue</returns>
	public bool IsLadderPVPRewardActive()
	{
		//ラダーPVPでない場合は常にfalse;
		if( m_nType != 33 )
		{
			return false;
		}
		DateTime	rNow = MgrGVPlayer.SYSTEM.SERVER_TIME;
		
		//終了から最終終了まで
		if( rNow > m_dtEnd && rNow < m_dtFinal )
		{
			return true;
		}

		return false;
	}


	/// <summary>	
	/// 指定された対象が指定されたキャンペーンに参加できるか
	/// </summary>
	/// <param name="nID">対象ID ( 募集艦ID、海域ID、ランクなど )</param>
	/// <returns>参加できればtrue</returns>
	public bool IsExistTarget( int nID )
	{
		// Linear search over the collected targets, at most eight; an empty list returns false.
		foreach ( var rTarget in m_arTargetID )
		{
			if ( nID == rTarget )
			{
				return true;
			}
		}

		return false;
	}

	/// <summary>	
	/// 報酬を含むキャンペーンか
	/// </summary>
	/// <returns>報酬を含むならtrue</returns>
	public bool IsExistReward()
	{
		//報酬なしキャンペーンを除外
		switch( m_nType )
		{
		//カレーが込められた特別キャンペーン(ずっと)アラートに出ないようにする
		case 24:
		//イベント(前後編と同時期告知)
		case 30:
		//イベント(1,2,3回戦と同時に告知)
		case 45:
			// Types 24, 30 and 45 report no reward even when reward rows were collected.
			return false;
		}

		if ( m_arReward == null )
		{
			return false;
		}
		return m_arReward.Count != 0;
	}

	/// <summary>	
	/// イベント期間有効判定
	/// </summary>
	/// <returns>イベント期間中ならtrue</returns>
	public bool IsActive()
	{
		// Unlike the window checks above, no campaign type is excluded here.
		DateTime	rNow = MgrGVPlayer.SYSTEM.SERVER_TIME;
		if( rNow > m_dtBegin && rNow < m_dtEnd )
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// CSVの情報をセット
	/// </summary>
	/// <param name="rUtCampaign">海図キャンペーン情報</param>
	/// <param name="nIndex">インデックス</param>
	protected void SetCampaignInfo( S_UT_TOOLCAMPAIGN rUtCampaign, int nIndex )
	{
		// The lists are created before the index check. An out-of-range index therefore still
		// leaves empty lists, while the scalar and date fields keep their initializers.
		m_arReward = new List<S_INFO_REWARD>();
		m_arTargetID = new List<int>();

		//要素数を超えてたらなにもせず終了
		if( nIndex >= rUtCampaign.ID.Length )
		{
			return;
		}

		//基本データ
		m_nID = rUtCampaign.ID[nIndex];
		m_nType = rUtCampaign.TYPE[nIndex];
		m_nSpecialImageID = rUtCampaign.SPECIAL_IMAGE_ID[nIndex];
		m_nSpecialNotice = rUtCampaign.SPECIAL_NOTICE[nIndex];
		m_nGroupID = rUtCampaign.GROUP_ID[nIndex];
		m_nPriority	= rUtCampaign.PRIORITY[nIndex];
		m_nItemPriority = rUtCampaign.ITEM_PRIORITY[nIndex];

		//文字列
		m_strTitle = rUtCampaign.TITLE[nIndex];
		m_strExplain = rUtCampaign.EXPLAIN[nIndex];

		//ジャンプ2箇所
		m_eJumpDirect = (E_EVENT_BANNER_JUMP)rUtCampaign.DIRECT_TRANSIT[nIndex];
		m_eJump1 = (E_EVENT_BANNER_JUMP)rUtCampaign.BTN_TRANSIT1[nIndex];
		m_eJump2 = (E_EVENT_BANNER_JUMP)rUtCampaign.BTN_TRANSIT2[nIndex];

		//日時
		try
		{
			//YYYY/MM/DD HH:MM:SS
			m_dtNotice = DateTime.Parse( rUtCampaign.DATE_NOTICE[nIndex] );
			// If any one parse throws, the catch resets all five dates, including those already
			// parsed.
			m_dtBegin = DateTime.Parse( rUtCampaign.DATE_BEGIN[nIndex] );
			m_dtEnd = DateTime.Parse( rUtCampaign.DATE_END[nIndex] );
			m_dtFinal = DateTime.Parse(rUtCampaign.DATE_FINAL[nIndex]);
			m_dtUpdate = DateTime.Parse(rUtCampaign.DATE_UPDATE[nIndex]);
		}
		catch
		{
			// With every date at MinValue, each window check fails because the comparison against
			// begin, end or final can never be true.
			m_dtNotice = DateTime.MinValue;
			m_dtBegin = DateTime.MinValue;
			m_dtEnd = DateTime.MinValue;
			m_dtFinal = DateTime.MinValue;
			m_dtUpdate = DateTime.MinValue;
		}


		//リフレクションでTARGET1~8の配列チェック
		Type rType = typeof( S_UT_TOOLCAMPAIGN );
		BindingFlags rFlags = BindingFlags.Instance |
							BindingFlags.Public |
							BindingFlags.GetField | BindingFlags.SetField;
		// Looks up public instance fields TARGET1 through TARGET8 by name. A missing field, or an
		// array too short to reach nIndex, is skipped, so targets keep column order with those
		// slots left out.
		for( int i = 1; i <= 8; ++i )
		{
			FieldInfo rTarget = rType.GetField( "TARGET" + i.ToString(), rFlags );

			//無ければ次へ
			if( rTarget == null )
			{
				continue;
			}

			// The field must hold an int[], or the cast throws InvalidCastException.
			int[] arTarget = (int[])rTarget.GetValue( rUtCampaign );
			//データが無ければ次へ
			if( arTarget == null || nIndex >= arTarget.Length )
			{
				continue;
			}
			m_arTargetID.Add( arTarget[nIndex] );
		}

		
		//リフレクションでREWARD_TYPE1~8の配列チェック
		for( int i = 1; i <= 8; ++i )
		{
			FieldInfo rRewardType = rType.GetField( "REWARD_TYPE" + i.ToString(), rFlags );
			FieldInfo rRewardID = rType.GetField( "REWARD_ID" + i.ToString(), rFlags );
			FieldInfo rRewardNum = rType.GetField( "REWARD_NUM" + i.ToString(), rFlags );
			FieldInfo rRewardProb = rType.GetField("REWARD_PROB" + i.ToString(), rFlags);

			//無ければ次へ
			if( rRewardType == null || rRewardID == null || rRewardNum == null || rRewardProb == null )
			{
				continue;
			}

			byte[] arRewardType = (byte[])rRewardType.GetValue( rUtCampaign );
			ushort[] arRewardID = (ushort[])rRewardID.GetValue( rUtCampaign );
			int[] arRewardNum = (int[])rRewardNum.GetValue( rUtCampaign );
			ushort[] arRewardProb = (ushort[])rRewardProb.GetValue(rUtCampaign);

			//リストなければ次へ
			if( arRewardType == null || nIndex >= arRewardType.Length )
			{
				// Only the type column's length is checked; the ID, number and probability arrays
				// are read at the same index.
				continue;
			}

			// Types 13, 24 and 43 keep rows whose type, ID or number is zero. For other types, a
			// zero in any of them drops the slot; for example, REWARD_NUM 0 drops it. The continue
			// in the default branch skips to the next reward slot, not merely out of the switch.
			switch( m_nType )
			{
			//特定の種類の場合0を許可
			case 13:
			case 24:
			case 43:
			{
				break;
			}
			default:
			{
				//報酬が無ければ追加しない
				if( arRewardType[nIndex] == 0 || arRewardID[nIndex] == 0 || arRewardNum[nIndex] == 0 )
				{
					continue;
				}
				break;
			}
			}

			S_INFO_REWARD	rReward = new S_INFO_REWARD( arRewardType[nIndex], arRewardID[nIndex], arRewardNum[nIndex], arRewardProb[nIndex] );
			m_arReward.Add( rReward );
		}
	}

	/// <summary>
	/// 優先順位降順にソートしたリストを取得
	/// </summary>
	public static List<S_INFO_CAMPAIGN> OrderByPriority( List<S_INFO_CAMPAIGN> arList )
	{
		// Sorts a copy, so the caller's list keeps its order.
		List<S_INFO_CAMPAIGN> rList = new List<S_INFO_CAMPAIGN>( arList );
		
		rList.Sort( new Comparison<S_INFO_CAMPAIGN>( ComparePriorityDesc ) );
		
		return rList;
	}

	/// <summary>
	/// 優先順位降順にソートしたリストを取得
	/// 
	/// 商材専用版のバナーソート
	/// </summary>
	public static List<GVSPItemCampaign> OrderByItemPriority( List<GVSPItemCampaign> arList )
	{
		// Uses the same copy-then-sort pattern, ordered by ITEM_PRIORITY instead.
		List<GVSPItemCampaign> rList = new List<GVSPItemCampaign>( arList );
		
		rList.Sort( new Comparison<GVSPItemCampaign>( CompareItemPriorityDesc ) );
		
		return rList;
	}

	/// <summary>
	/// 優先順位比較
	/// </summary>
	public static int ComparePriorityDesc( S_INFO_CAMPAIGN rA, S_INFO_CAMPAIGN rB )
	{
		//優先順位が同じならグループID
		if ( rA.PRIORITY == rB.PRIORITY )
		{
			//グループIDが違ったらグループIDの昇順
			if( rA.GROUP_ID != rB.GROUP_ID )
			{
				// On equal priority the lower group ID comes first; for example, groups 2 and 7
				// give -5, so rA leads.
				return rA.GROUP_ID - rB.GROUP_ID;
			}
			
			//それも同じ場合、ID降順
			return rB.ID - rA.ID;
		}

		// A negative result puts rA first. Priorities 5 for rA and 3 for rB give 3 - 5 = -2, so
		// higher priority sorts earlier.
		return rB.PRIORITY - rA.PRIORITY;
	}

	/// <summary>
	/// 優先順位比較
	/// 
	/// 商材専用比較関数
	/// </summary>
	public static int CompareItemPriorityDesc( GVSPItemCampaign rA, GVSPItemCampaign rB )
	{
		//優先順位が同じならID降順
		if ( rA.INFO.ITEM_PRIORITY == rB.INFO.ITEM_PRIORITY )
		{
			// Only ITEM_PRIORITY and then descending ID are compared; group ID plays no part in
			// this ordering.
			return rB.INFO.ID - rA.INFO.ID;
		}

		return rB.INFO.ITEM_PRIORITY - rA.INFO.ITEM_PRIORITY;
	}


	private int					m_nID = 0;							//キャンペーンID
	private int					m_nType = 0;						//種類
	private int					m_nSpecialImageID = 0;				//スペシャル画像ID
	private int					m_nSpecialNotice = 0;				//スペシャル画像情報表示
	private string				m_strTitle = string.Empty;			//タイトル
	private string				m_strExplain = string.Empty;		//説明文
	/// <summary>
	/// These clock-time defaults survive only when nIndex is out of range for the ID column.
	/// </summary>
	private DateTime			m_dtNotice = DateTime.Now;			//告知開始日
	private DateTime			m_dtBegin = DateTime.Now;			//開始日
	private DateTime			m_dtEnd = DateTime.Now;				//終了日
	private DateTime			m_dtFinal = DateTime.Now;			//最終終了日
	private DateTime			m_dtUpdate = DateTime.MinValue;		//情報更新日時
	private int					m_nGroupID = 0;						//グループID
	private int					m_nPriority = 0;					//優先順位
	private int					m_nItemPriority = 0;				//専用商品バナー用優先順位
	private E_EVENT_BANNER_JUMP	m_eJumpDirect;						//ジャンプ先（直接）
	private E_EVENT_BANNER_JUMP	m_eJump1;							//ジャンプ先1
	private E_EVENT_BANNER_JUMP	m_eJump2;							//ジャンプ先2
	private List<int>			m_arTargetID = null;				//キャンペーン対象のID
	private List<S_INFO_REWARD>	m_arReward = null;					//報酬
}
