/*
 * Builds a campaign window for one campaign group: a list of the group's active campaigns, a
 * detail pane for the selected one, up to two jump buttons and a close button. The selected
 * campaign ID, m_nSelID, is the shared state: OnCreate starts it at the group's first entry, a
 * list selection replaces it, and MakeDetail rebuilds the detail pane and jump buttons from it.
 * Most jump buttons forward their kind upward as BANNER_BTN_JUMP. The reward-detail kind hides
 * this window and opens a reward or login-bonus window under ID_WND_ITEM, either directly or after
 * a jewel-consume server reply, and FUNC_WND_ITEM shows the window again when that child reports
 * back.
 */
using UnityEngine;
using System.Collections.Generic;

///////////////////////////////////////////////////////////////////////////////////////////////////
// キャンペーンウィンドウ

public class GVWndToolCampaign : WndBase
{
	// 定数.
	
	private const int	ROW_NUM		= 6;			// リストの行数.
	private const int	X_WND_REWARD= 26;			// 報酬ウィンドウのX座標.
	private const int	Y_WND_REWARD= 114;			// 報酬ウィンドウのY座標.
	/// <summary>
	/// Shared starting position of both jump buttons; when two are made, MkJumpBtnSet moves the
	/// second one to the left of the first.
	/// </summary>
	private const int	X_BTN_JUMP	= 706;
	private const int	Y_BTN_JUMP	= 382;
	/// <summary>
	/// Close button position; CalcHeight also returns Y_CLOSE, so the window height is 430.
	/// </summary>
	private const int	X_CLOSE		= 728;
	private const int	Y_CLOSE		= 430;
	
	// 内部変数.

	private int			m_nSelID = 0;				// 選択中のキャンペーンID.
	/// <summary>
	/// Read from the creation parameter; MakeList shows only this group's active campaigns, and
	/// OnCreate takes the group's first ID as the initial selection.
	/// </summary>
	private int			m_nCampaignGroupID = 0;		// キャンペーングループID.

	// 子WindowのID.
	private int			ID_WND_ITEM			= MgrWnd.GetNewWindowID();
	/// <summary>
	/// Each instance draws fresh IDs from MgrWnd when its field initializers run; ID_WND_ITEM names
	/// whichever reward or login-bonus window is open, and FUNC_WND_ITEM is registered for it.
	/// </summary>
	private int			ID_CHILD_LIST		= MgrWnd.GetNewWindowID();
	private int			ID_CHILD_DETAIL		= MgrWnd.GetNewWindowID();
	private int			ID_BTN_CLOSE		= MgrWnd.GetNewWindowID();
	private int			ID_BTN_JUMP_1		= MgrWnd.GetNewWindowID();
	private int			ID_BTN_JUMP_2		= MgrWnd.GetNewWindowID();

	/// <summary>
	/// Values start at 22, so CLOSE is 23, DETAIL 24 and BANNER_BTN_JUMP 25. The reward window's
	/// E_COM also starts at 22, so its CLOSE_JEWEL (23) and CLOSE (24) carry the same numbers as
	/// this CLOSE and DETAIL, which FUNC_WND_ITEM tests.
	/// </summary>
	public enum E_COM
	{
		INVALID 			= 22,
		CLOSE ,				// 閉じる.
		DETAIL,				// 詳細開く.
		BANNER_BTN_JUMP,
	};

	void	Start ()
	{
	}

	void	Update ()
	{
		base.Update();
	}
	
	public override void OnCreate()
	{
		// initialInfo.PARAM 経由から　CampaignGroupID取得
		m_nCampaignGroupID = System.Convert.ToInt32(INIT_INFO.PARAM);

		// 選択中のキャンペーンを先頭に.
		m_nSelID = MgrGVPlayer.CAMPAIGN_LIST.FindFirstIDSameGroup(m_nCampaignGroupID);
		S_INFO_CAMPAIGN activeCampaignData = MgrGVPlayer.CAMPAIGN_LIST.FindDataByID(m_nSelID);

		//ボタンID
		//	・リスト
		//	・クローズボタン
		//	・右下詳細(ite)ウィンドウ
		//	・BannerJump
		MakeList();

		// MakeDetail also destroys and rebuilds the two jump buttons for m_nSelID, so a rebuild
		// after a new selection refreshes them too.
		MakeDetail();
		
		MkJumpBtnSet(activeCampaignData);

		// 閉じる.
		int		nBtnX	= X_CLOSE;
		int		nBtnY	= Y_CLOSE;
		GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_CLOSE, nBtnX, nBtnY, 0, 0,this)
		{
			PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DB_CLOSE)),
		});
		RegCommand(ID_BTN_CLOSE, FUNC_BTN_CLOSE);

		// FUNC_CHILD_LIST handles list selections; FUNC_WND_ITEM handles commands from the reward
		// or login-bonus window opened under ID_WND_ITEM.
		RegCommand(ID_CHILD_LIST, FUNC_CHILD_LIST);
		RegCommand(ID_WND_ITEM,   FUNC_WND_ITEM);
		
		// The reply to the request sent in FUNC_BTN_REWARD_DETAIL for type-35 campaigns arrives in
		// CB_JEWEL_CONSUME_NUM_GET_S, which opens the reward window with that data.
		MgrGVProtcol.RegCallBack(E_PROTO.JEWEL_CONSUME_NUM_GET, CB_JEWEL_CONSUME_NUM_GET_S, null);
		
		base.OnCreate();
	}

	/// <summary>
	/// Recreates only the detail pane and jump buttons; the list child is left as it is.
	/// FUNC_CHILD_LIST sets m_bInvalidate after changing m_nSelID instead of calling MakeDetail
	/// itself.
	/// </summary>
	public override void Rebuild()
	{
		MakeDetail();
		base.Rebuild();
	}

	///////////
	//リストインフォ

	public static int CalcWidth()
	{
		return 891;
	}

	public static int CalcHeight()
	{
		return Y_CLOSE;
	}
	//////////////////////

	private void MkJumpBtnSet(S_INFO_CAMPAIGN Info)
	{
		// Both buttons are first created at X_BTN_JUMP, Y_BTN_JUMP; a jump kind that no case
		// matches yields null and no button.
		GVWndComBtn btn1 = MkJumpBtn(ID_BTN_JUMP_1, Info.JUMP_1);
		GVWndComBtn btn2 = MkJumpBtn(ID_BTN_JUMP_2, Info.JUMP_2);

		// Only when both exist is the second shifted to sit flush left of the first at the same
		// height. For example, if the first's top-left x is 706 and the second is 150 wide, the
		// second moves to x 556; a single button stays at the shared spot.
		if(btn1 != null && btn2 != null)
		{
			Vector3 SetPos = btn1.GetTopLeft();
			btn2.SetPos(new Vector2(SetPos.x - btn2.GetSize().x, SetPos.y));
		}

	}

	private GVWndComBtn MkJumpBtn(int 	nID, E_EVENT_BANNER_JUMP eJump)
	{
		// Nullable so that a jump kind matched by no case can be told apart from a real message;
		// .Value below runs only after this check.
		E_SYS_MES?		eSysMes		= null;
		WndBase.CmdTable CmdFunc	= null;

		// Each kind gets a label message and a handler. All except REWARD_DETAIL go through
		// FuncBtnSub, while REWARD_DETAIL is handled inside this window.
		switch(eJump)
		{
		case E_EVENT_BANNER_JUMP.BRING:
			eSysMes = E_SYS_MES.Others_MSG_CAMPAIGN_06;//詳しく
			CmdFunc = FUNC_BTN_BRING;
			break;
		case E_EVENT_BANNER_JUMP.SHOP_JEWEL:
			eSysMes = E_SYS_MES.General_MSG_GENERAL_COMMAND_TO_SHOP;//ショップへ
			CmdFunc = FUNC_BTN_SHOP_JEWEL;
			break;
		case E_EVENT_BANNER_JUMP.SHOP_ITEM:
			eSysMes = E_SYS_MES.General_MSG_GENERAL_COMMAND_TO_SHOP;//ショップへ
			CmdFunc = FUNC_BTN_SHOP_ITEM;
			break;
		case E_EVENT_BANNER_JUMP.SHOP_OTHERS:
			eSysMes = E_SYS_MES.General_MSG_GENERAL_COMMAND_TO_SHOP;//ショップへ
			CmdFunc = FUNC_BTN_SHOP_OTHERS;
			break;
		case E_EVENT_BANNER_JUMP.SCOUT_PREMIUM:
			eSysMes = E_SYS_MES.Others_MSG_CAMPAIGN_07;
			CmdFunc = FUNC_BTN_SCOUT_PREMIUM;
			break;
		case E_EVENT_BANNER_JUMP.SCOUT_TICKET:
			eSysMes = E_SYS_MES.Others_MSG_CAMPAIGN_07;
			CmdFunc = FUNC_BTN_SCOUT_TICKET;
			break;
		case E_EVENT_BANNER_JUMP.SCOUT_NP:
			eSysMes = E_SYS_MES.Others_MSG_CAMPAIGN_07;
			CmdFunc = FUNC_BTN_SCOUT_NP;
			break;
		case E_EVENT_BANNER_JUMP.SCOUT_FLEET_PREMIUM:
			eSysMes = E_SYS_MES.Others_MSG_CAMPAIGN_07;
			CmdFunc = FUNC_BTN_SCOUT_FLEET_PREMIUM;
			break;
		case E_EVENT_BANNER_JUMP.SCOUT_FLEET_TICKET:
			eSysMes = E_SYS_MES.Others_MSG_CAMPAIGN_07;
			CmdFunc = FUNC_BTN_SCOUT_FLEET_TICKET;
			break;
		case E_EVENT_BANNER_JUMP.SCOUT_FLEET_MATERIAL:
			eSysMes = E_SYS_MES.Others_MSG_CAMPAIGN_07;
			CmdFunc = FUNC_BTN_SCOUT_FLEET_MATERIAL;
			break;
		case E_EVENT_BANNER_JUMP.POINT_MALL:
			eSysMes = E_SYS_MES.Others_MSG_CAMPAIGN_08;
			CmdFunc = FUNC_BTN_POINT_MALL;
			break;
		case E_EVENT_BANNER_JUMP.REWARD_DETAIL:
			eSysMes = E_SYS_MES.Others_MSG_CAMPAIGN_02;
			CmdFunc = FUNC_BTN_REWARD_DETAIL;
			break;
		case E_EVENT_BANNER_JUMP.SALVAGE_POINT_MALL:
			eSysMes = E_SYS_MES.Others_MSG_CAMPAIGN_08;
			CmdFunc = FUNC_BTN_SALVAGE_POINT_MALL;
			break;

		default:
			break;
		}

		// Unmatched kinds return null before anything is created or registered.
		if(eSysMes == null)	{return null;}
		if(CmdFunc == null)	{return null;}

		GVWndComBtn	ComBtn = GVWndComBtn.CreateFunc(new InfoWnd(nID, X_BTN_JUMP, Y_BTN_JUMP, 0, 0, this)
		{
			PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(eSysMes.Value))
		});

		// The command is registered only for a button that was created, under the same ID it was
		// created with.
		if(ComBtn == null){return null;}
		RegCommand(nID, CmdFunc);

		return ComBtn;
	}

	private bool FuncBtnSub(int _type, E_EVENT_BANNER_JUMP eJumpProc)
	{
		// Only a COMMAND-type notification is acted on. It posts BANNER_BTN_JUMP (25) under this
		// window's ID with the jump kind as parameter, leaving the jump itself to whoever handles
		// that command; other types return false as unhandled.
		if (_type == (int)E_COMMAND_TYPE.COMMAND) 
		{
			PostCommand(ID, (int)GVWndToolCampaign.E_COM.BANNER_BTN_JUMP, eJumpProc);
			return true;
		}

		return false;
	}

	/// <summary>
	/// Each handler below binds one jump kind to FuncBtnSub, and its _param is ignored.
	/// </summary>
	protected bool FUNC_BTN_BRING(int _type, object _param)
	{
		return FuncBtnSub(_type, E_EVENT_BANNER_JUMP.BRING);
	}

	protected bool FUNC_BTN_SHOP_JEWEL(int _type, object _param)
	{
		return FuncBtnSub(_type, E_EVENT_BANNER_JUMP.SHOP_JEWEL);
	}

	protected bool FUNC_BTN_SHOP_ITEM(int _type, object _param)
	{
		return FuncBtnSub(_type, E_EVENT_BANNER_JUMP.SHOP_ITEM);
	}

	protected bool FUNC_BTN_SHOP_OTHERS(int _type, object _param)
	{
		return FuncBtnSub(_type, E_EVENT_BANNER_JUMP.SHOP_OTHERS);
	}

	protected bool FUNC_BTN_SCOUT_PREMIUM(int _type, object _param)
	{
		return FuncBtnSub(_type, E_EVENT_BANNER_JUMP.SCOUT_PREMIUM);
	}

	protected bool FUNC_BTN_SCOUT_TICKET(int _type, object _param)
	{
		return FuncBtnSub(_type, E_EVENT_BANNER_JUMP.SCOUT_TICKET);
	}

	protected bool FUNC_BTN_SCOUT_NP(int _type, object _param)
	{
		return FuncBtnSub(_type, E_EVENT_BANNER_JUMP.SCOUT_NP);
	}

	protected bool FUNC_BTN_SCOUT_FLEET_PREMIUM(int _type, object _param)
	{
		return FuncBtnSub(_type, E_EVENT_BANNER_JUMP.SCOUT_FLEET_PREMIUM);
	}

	protected bool FUNC_BTN_SCOUT_FLEET_TICKET(int _type, object _param)
	{
		return FuncBtnSub(_type, E_EVENT_BANNER_JUMP.SCOUT_FLEET_TICKET);
	}
	
	protected bool FUNC_BTN_SCOUT_FLEET_MATERIAL(int _type, object _param)
	{
		return FuncBtnSub(_type, E_EVENT_BANNER_JUMP.SCOUT_FLEET_MATERIAL);
	}

	protected bool FUNC_BTN_POINT_MALL(int _type, object _param)
	{
		return FuncBtnSub(_type, E_EVENT_BANNER_JUMP.POINT_MALL);
	}

	protected bool FUNC_BTN_SALVAGE_POINT_MALL(int _type, object _param)
	{
		return FuncBtnSub(_type, E_EVENT_BANNER_JUMP.SALVAGE_POINT_MALL);
	}

	// リストの作成.
	protected void	MakeList()
	{
		// いったんリスト消去.
		MgrWnd.FindDestroy(ID_CHILD_LIST);

		// リストデータ作成　同グループでActiveなののみ.
		List<GVSPItemCampaign>	aLData	= MgrGVPlayer.CAMPAIGN_LIST.GetSameGroupNoticeActiveList(m_nCampaignGroupID);

		// 空きがある場合はそこを埋める.
		for (int i = aLData.Count; i < ROW_NUM; i++) 
		{
			// Filler rows keep the list at ROW_NUM lines: with 2 active campaigns, rows numbered 3
			// to 6 are added disabled, while 6 or more get no filler.
			GVSPItemCampaign	pData	= new GVSPItemCampaign(i + 1);
			pData.SetEnable(false);
			aLData.Add(pData);
		}

		// リスト作成.
		int		width	= GVChildListCampaign.CalcWidth();
		int		height	= GVChildListCampaign.CalcHeight(ROW_NUM);
		// Placed at (60, 22). The visible row count is ROW_NUM, while the item count passed is the
		// padded list size, which can be larger.
		MgrWnd.CreateWindow<GVChildListCampaign>(new InfoWnd(ID_CHILD_LIST, 60, 22, width, height, this)
		{
			PARAM = new GVSPListCampaign(ROW_NUM, aLData.Count, aLData)
		});
	}

	// 詳細の作成.
	protected void MakeDetail()
	{
		S_INFO_CAMPAIGN activeCampaignData	= MgrGVPlayer.CAMPAIGN_LIST.FindDataByID(m_nSelID);

		// 詳細.
		//ウィンドウのIDと、選択しているItemを渡して
		MgrWnd.FindDestroy(ID_CHILD_DETAIL);
		int		nW	= GVChildToolCampaign.CalcWidth();
		int		nH	= GVChildToolCampaign.CalcHeight();
		// The detail child at (468, 22) gets only the selected campaign ID as its parameter.
		MgrWnd.CreateWindow<GVChildToolCampaign>(new InfoWnd(ID_CHILD_DETAIL, 468, 22, nW, nH, this)
		{
			PARAM = m_nSelID
		});

		// Both jump IDs are destroyed first, because every selection reuses the same two IDs and
		// the previous campaign's buttons would otherwise stay.
		MgrWnd.FindDestroy(ID_BTN_JUMP_1);
		MgrWnd.FindDestroy(ID_BTN_JUMP_2);
		MkJumpBtnSet(activeCampaignData);
	}

	// リストアイテムをクリックしたときのアイテム画面か詳細を開く.
	protected void	OpenItem(int nID)
	{
		// Any open reward window is destroyed before a new one is made under the same ID.
		MgrWnd.FindDestroy(ID_WND_ITEM);
		int width	= GVWndToolCampaignReward.CalcWidth();
		int height	= GVWndToolCampaignReward.CalcHeight();
		// PARAM is the campaign ID as an int, which the reward window reads back through
		// PARAM.ToString and int.Parse; the sub-UI area is taller than the window by
		// GVWndComBtn.SpanSubY(7).
		MgrWnd.CreateSubUI<GVWndToolCampaignReward>(new InfoWnd(ID_WND_ITEM, 0, 0, width, height, this)
		{
			PARAM = nID,
			ANIME_TYPE	= InfoWnd.E_OPEN_ANIME.EXPAND,
			PARAM_SUBUI	= new WndParamSubUI(X_WND_REWARD, Y_WND_REWARD, width, height + GVWndComBtn.SpanSubY(7), null, false),
		}, 2);

	}

	//*********************************************************
	// 子ウィンドウからの通知.

	// リストからの通知.
	protected bool FUNC_CHILD_LIST(int _type, object _param)
	{
		switch (_type) 
		{
		case (int)E_COMMAND_TYPE.LIST_SELECT:	//!< キャンペーン選択開始
			{
				// The parameter is converted through its string form, so an int or a numeric
				// string both work. An ID that is not found leaves m_nSelID unchanged, but the
				// selection is still reported as handled.
				int	nID = int.Parse(_param.ToString());
				S_INFO_CAMPAIGN activeCampaignData = MgrGVPlayer.CAMPAIGN_LIST.FindDataByID(nID);
				if (activeCampaignData != null) 
				{
					m_nSelID		= nID;
					m_bInvalidate	= true;
				}
				return (true);
			}
		}
		return (false);
	}
	protected bool FUNC_BTN_REWARD_DETAIL(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND) 
		{
			S_INFO_CAMPAIGN activeCampaignData = MgrGVPlayer.CAMPAIGN_LIST.FindDataByID(m_nSelID);
			// A missing campaign, or one with no rewards, consumes the command without doing
			// anything, and the window stays visible.
			if(activeCampaignData == null) {return (true);}
			if (activeCampaignData.IsExistReward() == false) {return (true);}



			// Hidden before any branch opens a child; FUNC_WND_ITEM calls Show when that child
			// reports 23 or 24.
			Hide(); // 隠す.

			// Type 35 opens nothing yet: it sends a jewel-consume request for the selected ID, and
			// the reward window appears only in CB_JEWEL_CONSUME_NUM_GET_S.
			if (activeCampaignData.TYPE == 35)
			{
				S_SEND_JEWEL_CONSUME_NUM_GET_DATA Data = new S_SEND_JEWEL_CONSUME_NUM_GET_DATA();
				Data.EVENT_ID =  m_nSelID;
				Data.EVENT_TYPE = 35;
				MgrGVProtcol.Send(E_PROTO.JEWEL_CONSUME_NUM_GET, Data);

				return (true);
			}
			else if (activeCampaignData.TYPE == 34)
			{
				E_SYS_LOGIN_BONUS	LbType	= E_SYS_LOGIN_BONUS.BEGINNER;
				// The login-bonus window gets the campaign's first target and the total login day
				// count minus one, so TARGET_ARRAY must hold at least one entry here.
				GVWPLoginBonus		param	= new GVWPLoginBonus(activeCampaignData.TARGET_ARRAY[0], MgrGVPlayer.STATUS.TOTAL_LOGIN_DAY - 1, LbType, false);
				int		width			= GVWndLoginBonus.CalcWidth(LbType);
				int		height			= GVWndLoginBonus.CalcHeight(LbType);
				// Created as a SLAVE child under ID_WND_ITEM, the ID that FUNC_WND_ITEM is
				// registered for.
				MgrWnd.CreateWindow<GVWndLoginBonus>
					(new InfoWndC(ID_WND_ITEM, 0, 0, width, height, this)
						{
							CHILD_TYPE	= InfoWnd.E_CHILD_TYPE.SLAVE,
							ANIME_TYPE	= InfoWnd.E_OPEN_ANIME.EXPAND,
							PARAM		= param,
						});
				return (true);
			}
			//リストアイテム押されたときのItem開く
			OpenItem(m_nSelID);

			return (true);
		}
		return (false);
	}


	protected bool FUNC_BTN_CLOSE(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND) 
		{
			// Posts CLOSE (23) upward with parameter 0; nothing is destroyed here.
			PostCommand(ID, (int)E_COM.CLOSE, 0 ); // 閉じる要求を行う.
			return (true);
		}
		return (false);
	}

	protected bool FUNC_WND_ITEM(int _type, object _param)
	{
		// Command 23 (also the reward window's CLOSE_JEWEL) destroys the child, shows this window
		// and rebuilds the list. Command 24 (also the reward window's CLOSE) does the same without
		// rebuilding the list.
		if (_type == (int)E_COM.CLOSE) 
		{
			MgrWnd.FindDestroy(ID_WND_ITEM);
			Show();
			//リスト再更新
			MakeList();
			return (true);
		}
		else if (_type == (int)E_COM.DETAIL) 
		{
			MgrWnd.FindDestroy(ID_WND_ITEM);
			Show();
			return (true);
		}
		return (false);
	}


	protected bool CB_JEWEL_CONSUME_NUM_GET_S(E_PROTO _proto, object _param)
	{
		// The cast result is passed on as the reward window's PARAM, and that data is what sends
		// the window into its jewel-consume branch.
		S_RECV_JEWEL_CONSUME_NUM_GET_DATA Data = _param as S_RECV_JEWEL_CONSUME_NUM_GET_DATA;

		MgrWnd.FindDestroy(ID_WND_ITEM);
		int width	= GVWndToolCampaignReward.CalcWidth();
		int height	= GVWndToolCampaignReward.CalcHeight();
		// Apart from PARAM this matches OpenItem: same ID, position, animation and sub-UI size.
		MgrWnd.CreateSubUI<GVWndToolCampaignReward>(new InfoWnd(ID_WND_ITEM, 0, 0, width, height, this)
		{
			PARAM = Data,
			ANIME_TYPE	= InfoWnd.E_OPEN_ANIME.EXPAND,
			PARAM_SUBUI	= new WndParamSubUI(X_WND_REWARD, Y_WND_REWARD, width, height+GVWndComBtn.SpanSubY(7), null,false),
		}, 2);



		return (true);
	}
}
