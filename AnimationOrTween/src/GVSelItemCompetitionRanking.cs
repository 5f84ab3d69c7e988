/*
 * Builds one row of a competition ranking list, and the bits of the flag in the row's parameter
 * choose between a force-ranking row and a rank-range reward row. The static CalcWidth and
 * CalcHeight give the row size for the same flag. MakeContents hands off to one builder, which
 * reads the parameter and looks up reward master data keyed by the player's current competition
 * reward ID. That builder then creates labels and icons at fixed offsets. Check adds or removes a
 * selection frame window kept under an ID owned by this instance.
 */
using UnityEngine;
public class GVSelItemCompetitionRanking : SelItemBase
{
	// 表示フラグ (リストを作るウィンドウが渡す数)
	public enum E_FLAG_COMPETITION_RANKING
	{
		FORCE_RANKING	= 1,	// 勢力ランキング
		SPECIAL_RANKING	= 2,	// 個人・ブロック報酬
	}

	/// <summary>
	/// Window ID taken once per instance, so Check can find and destroy this item's own selection
	/// frame before making a new one.
	/// </summary>
	private int ID_CHECK_FRAME = MgrWnd.GetNewWindowID();

	public GVSelItemCompetitionRanking()
		: base()
	{
	}

	// Use this for initialization
	public void Start()
	{
	}

	// Update is called once per frame
	public void Update()
	{
		base.Update();
	}

	/// <summary>
	/// Both kinds give the same width. A flag with neither bit set logs an error and falls back to
	/// 100. The FORCE_RANKING bit is tested first, in the same order MakeContents uses.
	/// </summary>
	public static int CalcWidth(int nFlag)
	{
		if( (nFlag & (int)E_FLAG_COMPETITION_RANKING.FORCE_RANKING) > 0 )
		{
			return 858;
		}
		if( (nFlag & (int)E_FLAG_COMPETITION_RANKING.SPECIAL_RANKING) > 0 )
		{
			return 858;
		}
		
		Debug.LogError( "Invalid Flag:" + nFlag );
		return 100;
	}

	/// <summary>
	/// When both bits are set FORCE_RANKING wins, so a flag of 3 gives 84, the height of the layout
	/// MakeContents builds for that flag.
	/// </summary>
	public static int CalcHeight(int nFlag)
	{
		if( (nFlag & (int)E_FLAG_COMPETITION_RANKING.FORCE_RANKING) > 0 )
		{
			return 84;
		}
		if( (nFlag & (int)E_FLAG_COMPETITION_RANKING.SPECIAL_RANKING) > 0 )
		{
			return 40;
		}

		Debug.LogError( "Invalid Flag:" + nFlag );
		return 100;
	}

	protected override void MakeContents()
	{
		GVSPItemCompetitionRanking pdata = GetParam<GVSPItemCompetitionRanking>();
		// Only one builder runs, and with neither bit set the row stays empty.
		if( (pdata.FLAG & (int)E_FLAG_COMPETITION_RANKING.FORCE_RANKING) > 0 )
		{
			this.MakeForceRanking();
		}
		else if( (pdata.FLAG & (int)E_FLAG_COMPETITION_RANKING.SPECIAL_RANKING) > 0 )
		{
			this.MakeRankingRewardList();
		}
		
		SetParam( pdata );
	}

	protected override void MakeLayerChild()
	{

	}

	protected override void MakeLayerButton()
	{
		base.MakeLayerButton();
	}
	

	/// <summary>
	/// Returns the parameter's ID, or 0 when no parameter is set.
	/// </summary>
	public int GetIdentify()
	{
		GVSPItemCompetitionRanking rParam = this.GetParam<GVSPItemCompetitionRanking>();

		if( rParam != null )
		{
			return (int)rParam.ID;
		}
		return 0;
	}

	//=============================================================
	// 勢力
	//=============================================================
	protected void MakeForceRanking()
	{
		GVSPItemCompetitionRanking pdata = GetParam<GVSPItemCompetitionRanking>();

		// The ID is also the rank number shown below, so an ID of 0 draws nothing at all.
		if( pdata.ID == 0 )
		{
			return;
		}

		int X_RANK = 51;
		int X_NAME = 186;
		int X_SCORE = 442;
		int X_REWARD = 465;
		int Y_LABEL = 30;
		int X_NUM = 538;
		int Y_NUM = 30;

		Color color = DefsCol.UI;

		// 順位
		string str = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_RANK, pdata.ID.ToString());
		InfoWndLbl lbl = new InfoWndLbl( str, color, X_RANK, Y_LABEL, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
		MgrWnd.CreateLbl( lbl );
		// 勢力名
		lbl = new InfoWndLbl(pdata.NAME, color, X_NAME, Y_LABEL, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
		MgrWnd.CreateLbl( lbl );
		// 達成数
		string strSCORE = string.Format("{0:#,0}", pdata.DEGREE).ToString();
		lbl = new InfoWndLbl( strSCORE, color, X_SCORE, Y_LABEL, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
		MgrWnd.CreateLbl(lbl);

		// 報酬
		S_FIX_ARRAY_COMPETITION_FORCE_RANKING_REWARD rewardArray = MgrGVFix.GetArrayCompetitionForceRankingReward();
		if( rewardArray == null ) { return; }

		int rewardID = MgrGVPlayer.COMPETITION.REWARD_ID;
		// The tier is found from the player's current reward pattern and the row's RANK. When no
		// tier matches, the row keeps only its rank, name and score labels.
		S_FIX_COMPETITION_FORCE_RANKING_REWARD rewardItem = rewardArray.FindByRank( rewardID, pdata.RANK );

		if( rewardItem == null )
		{
			return;
		}

		// Each reward slot sits 198 pixels right of the previous one. Slot 1 puts its icon at 465
		// + 198 = 663 and its count at 538 + 198 = 736.
		for( int i = 0; i < S_FIX_COMPETITION_FORCE_RANKING_REWARD.NUM_REWARD; ++i )
		{
			int OFFSET = 198;
			int icon_w = 68;
			int icon_h = 68;
			if( rewardItem.REWARD_TYPE[i] == (int)E_REWARD_TYPE.OFFICER )
			{
				S_FIX_CARD tA = MgrGVFix.FindDataCard( rewardItem.REWARD_ID[i] );
				if( tA == null ) { return; }
				
				InfoWnd faceIcon = new InfoWnd(X_REWARD + i * OFFSET, 5, icon_w, icon_h, this);
				faceIcon.PARAM = new GVWPFFace( tA.IMAGE_ID, tA.RANK);
				GVWndFFace.CreateFunc( faceIcon );
			}
			else if( rewardItem.REWARD_TYPE[i] == (int)E_REWARD_TYPE.ITEM )
			{
				int rewardCategory = 0;
				int rewardRank = 0;
				int image_id = 0;
				
				S_FIX_ITEM tA = MgrGVFix.FindDataItem( rewardItem.REWARD_ID[i] );
				if( tA == null ) { continue; }
				
				rewardCategory = tA.CATEGORY;
				rewardRank = tA.POWER;
				image_id = tA.IMAGE_ID;
				
				// 共通素材
				if( rewardCategory == (int)E_ITEM_KIND.SKILL_CARD )
				{
					InfoWnd faceIcon = new InfoWnd(X_REWARD + i * OFFSET, 5, icon_w, icon_h, this);
					faceIcon.PARAM = new GVWPFFace( image_id, rewardRank, 0);
					GVWndFFace.CreateFunc( faceIcon );
				}
				else
				{
					InfoWndSprite faceIcon = UtilPReward.FixToInfo(rewardItem, X_REWARD + i * OFFSET, 5, i, this);
					if (faceIcon == null) { continue; }
					faceIcon.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
					GVWndFStill.CreateFunc(faceIcon);
				}
			}
			else
			{
				InfoWndSprite faceIcon = UtilPReward.FixToInfo( rewardItem, X_REWARD + i * OFFSET, 5, i, this);
				// A slot with no icon is skipped with continue, so its count label is not drawn
				// either.
				if (faceIcon == null) { continue; }
				faceIcon.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
				GVWndFStill.CreateFunc(faceIcon);
			}
			
			// 個数
			string strNUM = MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_MULTI ) + Util.NumToFormatedString( rewardItem.REWARD_NUM[i] );
			InfoWndLbl numLbl = new InfoWndLbl(strNUM, color, X_NUM + i * OFFSET, Y_NUM, MgrSystem.FS_W16, this);
			MgrWnd.CreateLbl(numLbl);
		}

	}

	//=============================================================
	// 個人・ブロック
	//=============================================================
	protected void MakeRankingRewardList()
	{
		GVSPItemCompetitionRanking rData = GetParam<GVSPItemCompetitionRanking>();
		// 惑星の個人ランキング
		int X_RANK = 218;
		int X_REWARD = 258;
		int Y_SCORE = 10;
		
		// With DISP_TOP_REWARD set, the row shows the single top-player reward keyed by the
		// player's top reward ID. Otherwise it shows the force-ranking tier that covers RANK.
		if( rData.DISP_TOP_REWARD )
		{
			S_FIX_ARRAY_COMPETITION_TOP_RANKING_REWARD coRankPlayerReward = MgrGVFix.GetArrayCompetitionTopRankingReward();
			if( coRankPlayerReward == null ) { return; }
			
			int dataID = MgrGVPlayer.COMPETITION.REWARD_ID_TOP_PLAYER;
			S_FIX_COMPETITION_TOP_RANKING_REWARD data = coRankPlayerReward.FindByID( dataID );
			
			if (data == null) { return; }
			if (data.ID != dataID) { return; }
			
			string strRank = MgrGVFix.GetMes( E_SYS_MES.Competition_MSG_COMPETITION_RANKING_TOTALTOP );
			InfoWndLbl rankLbl = new InfoWndLbl(strRank, DefsCol.UI, X_RANK, Y_SCORE, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
			MgrWnd.CreateLbl( rankLbl );
			
			string rewardStr = data.GetRewardStr();
			InfoWndLbl rewardLbl = new InfoWndLbl(rewardStr, DefsCol.UI, X_REWARD, Y_SCORE, MgrSystem.FS_W16, this);
			MgrWnd.CreateLbl( rewardLbl );
		}
		else
		{
			S_FIX_ARRAY_COMPETITION_FORCE_RANKING_REWARD coRankReward = MgrGVFix.GetArrayCompetitionForceRankingReward();
			if( coRankReward == null ) { return; }
			
			int dataID = MgrGVPlayer.COMPETITION.REWARD_ID;
			S_FIX_COMPETITION_FORCE_RANKING_REWARD data = coRankReward.FindByRank( dataID, rData.RANK );
			
			if (data == null) { return; }
			// Checks that the found tier belongs to the player's current pattern before its limits
			// are used.
			if (data.PATTERN_ID != dataID ) { return; }
			
			S_FIX_COMPETITION_FORCE_RANKING_REWARD dataTemp = null;
			
			// Tiers of one pattern are read as consecutive IDs. If the record at ID - 1 shares the
			// PATTERN_ID, it is the previous tier, and its limit plus one starts this tier's
			// range. Without it, the range starts at the first-place message.
			if (data.ID > 1 )
			{
				dataTemp = MgrGVFix.FindDataCompetitionForceRankingReward( data.ID -1 );
				
				if (dataTemp != null && dataTemp.PATTERN_ID != data.PATTERN_ID)
				{
					dataTemp = null;
				}
			}
			
			string rankPast = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_ONE );
			if (dataTemp != null)
			{
				rankPast = (dataTemp.RANKING_LIMIT + 1).ToString();
			}
			
			string rankNow = data.RANKING_LIMIT.ToString();
			
			string strRank = string.Empty;
			// With a previous limit of 3 and this limit of 10, the range message gets 4 and 10.
			// With a previous limit of 3 and this limit of 4, the single-rank message gets 4.
			if (rankPast == rankNow)
			{
				strRank = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_EVENT_GENERAL_RANK, rankPast );
			}
			else
			{
				strRank = MgrGVFix.GetMes( E_SYS_MES.General_MSG_EVENT_GENERAL_RANK, rankPast, rankNow );
			}
			
			InfoWndLbl rankLbl = new InfoWndLbl(strRank, DefsCol.UI, X_RANK, Y_SCORE, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
			MgrWnd.CreateLbl( rankLbl );
			
			string rewardStr = data.GetRewardStr();
			InfoWndLbl rewardLbl = new InfoWndLbl(rewardStr, DefsCol.UI, X_REWARD, Y_SCORE, MgrSystem.FS_W16, this);
			MgrWnd.CreateLbl( rewardLbl );
		}
	}

	public override bool Check(object rParam)
	{
		GVSPItemCompetitionRanking pdata = this.GetParam<GVSPItemCompetitionRanking>();

		bool flg = false;

		// A null or non-boolean rParam throws inside the try and leaves flg false, so no frame is
		// created.
		try
		{
			flg = bool.Parse(rParam.ToString());
		}
		catch
		{
		}

		// 念のために消しておく
		MgrWnd.FindDestroy(this.ID_CHECK_FRAME);

		// The old frame is always removed first. A disabled item or a false flag therefore ends
		// with no frame, and repeated true calls keep only one.
		if (pdata.ENABLE == false)
		{
			return false;
		}

		if (flg)
		{
			//ファンクションに渡す要素
			InfoWnd addWin = new InfoWnd(this.ID_CHECK_FRAME, MgrWnd.Inst.ATLAS, MgrWnd.PATH_SELECT, 0, 0, this.m_infoInit.WIDTH, this.m_infoInit.HEIGHT, this);
			MgrWnd.CreateWindow<WndColNull>(addWin);
		}

		return flg;
	}
}
