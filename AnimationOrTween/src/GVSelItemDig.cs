/*
 * Builds one row of a dig result list from its parameter's reward type and ID. Discovery rewards
 * show the discovery's icon, name, kind and rarity score, and INVALID draws nothing. Every other
 * type shows the reward icon, name, count and an optional bonus label. Both layouts go through a
 * WndSizer that places an icon, a flexible gap and a column of labels. ChangeBack runs after every
 * type, including INVALID.
 */
using UnityEngine;

/*! @brief 試掘品選択肢
 */
public class GVSelItemDig : SelItemBase
{
	const int CHK_BOX_SIZE = 24;
	const int ICON_SIZE = 64;
	const int ICON_SIZE_S = 64;
	const int NAME_POS_X = 34;
	const int NAME_POS_Y = 0;
	const int EXPLAIN_POS_X = NAME_POS_X + 50;
	const int EXPLAIN_POS_Y = NAME_POS_Y + 30;
	const int ICON_POS_X = 10;
	const int ICON_POS_Y = NAME_POS_Y + 40;
	const int NUM_POS_BTM_X = 0;
	const int NUM_POS_BTM_Y = 0;
	
	public GVSelItemDig() : base()

	{
	}
	
	public void Start()
	{
		base.Start();
	}
	
	// Update is called once per frame
	public void Update()
	{
		base.Update();
	}

	public static int CalcWidth()
	{
		return 375;
	}

	public static int CalcHeight()
	{
		return 91;
	}

	protected override void MakeContents()
	{
		GVSPItemDig rData = GetParam<GVSPItemDig>();
		// IDセット済み(詳細で利用)
		SetParam( (object)rData.ID );
		// The type picks the layout. INVALID leaves the row empty, but ChangeBack still runs.
		switch( rData.TYPE )
		{
		case E_REWARD_TYPE.DISCOVERY:
			this.MakeDiscoverContents( rData );
			break;
		case E_REWARD_TYPE.INVALID:
			break;
		default:
			this.MakeOtherContents( rData );
			break;
		}
		
		ChangeBack( );
	}

	protected void MakeOtherContents(GVSPItemDig _rData)
	{
		InfoWndSprite icon = DefsReward.GetRewardIcon( (int)_rData.TYPE, (int)_rData.ID, this);
		icon.PARAM = new GVWPFStill( GVWPFStill.E_FRAME.NONE, true, 0); // フレームなしにする
		
		// 名前
		string strName = DefsReward.GetRewardName( (int)_rData.TYPE, (int)_rData.ID, false);
		InfoWndLbl label = new InfoWndLbl(strName, DefsCol.UI, MgrSystem.FS_W16, this);

		// 数
		string strNum = string.Format("{0}", _rData.NUM);
		string strCross = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_CROSS, 3.ToString());

		InfoWndLbl numText = new InfoWndLbl(strNum, DefsCol.UI, MgrSystem.FS_W16, this);

		// 確率増加
		string ratioStr = string.Empty;
		// The skill bonus text exists only for an effect above 1. For example, an effect of 2
		// gives the cross message with 2.
		if (_rData.SKILL_EFFECT > 1)
		{
			ratioStr = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_CROSS, _rData.SKILL_EFFECT);
		}
		InfoWndLbl rshText = null;
		
		// 発掘ではパーセンテージが0で表示されてしまうためとりあえず外す
		if(_rData.GOLD_RASH == true && _rData.TYPE != E_REWARD_TYPE.DISCOVERY){
			rshText = new InfoWndLbl(MgrWnd.GetNewWindowID(), strCross + ratioStr, DefsCol.Get(E_COL.RATIO_UP), MgrSystem.FS_W16, this);
		}else if(ratioStr != string.Empty){
			rshText = new InfoWndLbl(MgrWnd.GetNewWindowID(), ratioStr, DefsCol.Get(E_COL.RATIO_UP), MgrSystem.FS_W16, this);
		}
		
		// 構築
		m_Sizer = new WndSizer();
		m_Sizer.BeginHorizontal();
		// 絵
		m_Sizer.Insert(GVWndFStill.CreateFunc, icon);
		// The gap's length is NAME_POS_X + 44 = 78. The whole layout is created at (10, 10), since
		// both arguments are ICON_POS_X.
		m_Sizer.InsertFlexHBlank(NAME_POS_X + 44);
		m_Sizer.BeginVertical();
		{
			// 名前
			m_Sizer.Insert(WndLbl.CreateFunc, label);
			m_Sizer.BeginHorizontal();
			// 数
			m_Sizer.Insert(WndLbl.CreateFunc, numText);
			// This matches the conditions that set rshText above for the types routed here, so the
			// bonus label exists whenever it is inserted. It sits 20 pixels right of the count.
			if (_rData.GOLD_RASH == true || _rData.SKILL_EFFECT > 1)
			{
				m_Sizer.InsertHBlank(20);
				m_Sizer.Insert(WndLbl.CreateFunc, rshText);
			}

			m_Sizer.EndHorizontal();
		}

		m_Sizer.EndVertical();
		m_Sizer.EndHorizontal();
		m_Sizer.Create( ICON_POS_X, ICON_POS_X );
	}
	
	protected void MakeDiscoverContents(GVSPItemDig _rData)
	{
		S_FIX_DISCOVERY pData = MgrGVFix.FindDataDiscovery( (int)_rData.ID );
		
		// A discovery ID with no master record leaves the row empty.
		if( pData == null )
		{
			return;
		}
		
		string str = pData.NAME;
		string kindStr = pData.GetKindString((E_DIG_DISCOV_KIND)pData.KIND_ID);
		int imageID = pData.IMAGE_ID;
		
		IWDiscoverySpr icon = new IWDiscoverySpr(imageID, 0, 0, ICON_SIZE, ICON_SIZE, this);
		icon.PARAM = new GVWPFStill( GVWPFStill.E_FRAME.NONE, true, 0); // フレームなしにする

		InfoWndLbl label = new InfoWndLbl(str, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl kindLabel = new InfoWndLbl(string.Format("【{0}】", kindStr), DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl rareLabel = new InfoWndLbl(string.Format("{0} {1}",
		                                                    MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DISCOVERY_VALUE),
		                                                    pData.RARITY),
		                                      DefsCol.UI, MgrSystem.FS_W16, this);
		m_Sizer = new WndSizer();
		m_Sizer.BeginHorizontal();
		// 絵
		m_Sizer.Insert(GVWndFStill.CreateFunc, icon);
		m_Sizer.InsertFlexHBlank(NAME_POS_X + 44);
		m_Sizer.BeginVertical();
		{
			// 名前
			m_Sizer.Insert(WndLbl.CreateFunc, label);
			m_Sizer.Insert(WndLbl.CreateFunc, kindLabel);
			// 発掘スコア
			m_Sizer.Insert(WndLbl.CreateFunc, rareLabel);
		}
		m_Sizer.EndVertical();
		m_Sizer.EndHorizontal();
		m_Sizer.Create( ICON_POS_X, ICON_POS_X );
	}
}
