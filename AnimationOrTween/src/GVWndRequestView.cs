/*
 * Hosts the request, palace and bar screens under one background, with a tab per screen. OnCreate
 * takes the starting screen from the player cache and resets the cache to REQUEST. It then builds
 * the view and footers, registers tab handlers and server callbacks (a tutorial set or a normal
 * set), and opens that screen. Pressing a tab only sends a ready request. The matching callback
 * stores the response and calls ChangeTransit, which records the new screen, slide direction and
 * background need, then sets m_bInvalidate. Rebuild then removes the open child windows and
 * reopens for m_eTransit.
 */
using UnityEngine;

/// <summary>
/// 依頼書のレイアウトルートウィンドウ
/// </summary>
public class GVWndRequestView : GVWndViewBase
{
	/// <summary>
	/// Command types the bar child window sends to FUNC_CHILD_BAR_COM under ID_WND_BAR.
	/// </summary>
	public enum E_BAR_COM
	{
		CHANGE_TO_BAR,
		CHANGE_TO_KEYMAP,
	}
	public enum E_PALACE_COM
	{
		CHANGE_TO_PALACE,
		CHANGE_TO_KEYMAP,
	}

	/// <summary>
	/// ChangeTransit uses the numeric order for slide direction. For example, REQUEST (0) to BAR
	/// (2) slides RIGHT, and BAR to PALACE (1) slides LEFT.
	/// </summary>
	public enum E_TRANSIT
	{
		REQUEST,
		PALACE,
		BAR,
	}

	/// <summary>
	/// These IDs are per instance. Tab handlers and child windows are registered and found by them.
	/// </summary>
	private int ID_BTN_REQUEST = MgrWnd.GetNewWindowID();
	private int ID_BTN_PALACE = MgrWnd.GetNewWindowID();
	private int ID_BTN_BAR = MgrWnd.GetNewWindowID();
	private int ID_WND_PALACE = MgrWnd.GetNewWindowID();
	private int ID_WND_BAR = MgrWnd.GetNewWindowID();

	// 切り替え中のウィンドウ
	private E_TRANSIT m_eTransit;
	// 背景の演出用画像
	private WndBase m_wndBGView;
	// 背景演出用フラグ
	private bool m_bChangeBGFlag = false;

	public GVWndRequestView()
	{
	}

	/// <summary>
	/// 遷移タイプ取得
	/// </summary>
	public E_TRANSIT TRANSIT
	{
		get { return m_eTransit; }
	}

	/// <summary>
	/// 開始
	/// </summary>
	public void Start()
	{
		base.Start();
	}

	/// <summary>
	/// 更新
	/// </summary>
	public void Update()
	{
		base.Update();
	}

	/// <summary>
	/// ウィンドウ作成
	/// </summary>
	public override void OnCreate()
	{
		//遷移先記録
		m_eTransit = MgrGVPlayer.CACHE.REQUEST_TRANSIT;

		// リクエストビューに
		MgrGVPlayer.CACHE.REQUEST_TRANSIT = GVWndRequestView.E_TRANSIT.REQUEST;

		// The background view fills the base dialog size from the origin.
		int nWidth = 0;
		int nHeight = 0;
		int nDialogW = GVWndViewBase.CalcWidth();
		int nDialogH = GVWndViewBase.CalcHeight();
		m_wndBGView = MakeView(E_VIEW_TYPE.REQUEST, new Rect(nWidth, nHeight, nDialogW, nDialogH));

		MakeFooter();

		// フッタを下に表示させたいので、最初に作る
		MakeCommonFooter();

		// In tutorial mode the request and palace tabs get tutorial handlers and the child window
		// commands are not registered. The bar tab always uses FUNC_BTN_BAR.
		if(TBL_TUTORIAL.IsRequestTutorial())
		{
			RegCommand(ID_BTN_REQUEST, FUNC_BTN_REQUEST_TUTORIAL);
			RegCommand(ID_BTN_PALACE, FUNC_BTN_PALACE_TUTORIAL);
		}
		else
		{
			RegCommand(ID_BTN_REQUEST, FUNC_BTN_REQUEST);
			RegCommand(ID_BTN_PALACE, FUNC_BTN_PALACE);
			RegCommand(ID_WND_PALACE, FUNC_CHILD_COM);
			RegCommand(ID_WND_BAR, FUNC_CHILD_BAR_COM);
		}
		RegCommand(ID_BTN_BAR, FUNC_BTN_BAR);


		// Server callbacks follow the same split. Outside tutorial mode, BAR_READY and
		// PALACE_READY get callbacks and REQUEST_READY is handled by CB_REQUEST_READY_S.
		if(TBL_TUTORIAL.IsRequestTutorial())
		{
			MgrGVProtcol.RegCallBack(E_PROTO.REQUEST_READY_TUTORIAL, CB_REQUEST_READY_TUTORIAL_S);
		}
		else
		{
			MgrGVProtcol.RegCallBack(E_PROTO.REQUEST_READY, CB_REQUEST_READY_S);
			MgrGVProtcol.RegCallBack(E_PROTO.PALACE_READY, CB_PALACE_READY_S);
			MgrGVProtcol.RegCallBack(E_PROTO.BAR_READY, CB_BAR_READY_S);
		}

		// 背景切り替え(宮殿へ依頼書から)。
		if( m_eTransit == E_TRANSIT.PALACE)
			m_wndBGView = ChangeBackgroundImage( m_wndBGView, GetChangeBGStillID( m_eTransit));

		//遷移先の表示
		OpenTransit(m_eTransit);

		// When started on the palace, the background is switched above before OpenTransit runs,
		// because m_bChangeBGFlag is still false at that point.
		base.OnCreate();
	}

	/// <summary>
	/// 再構築
	/// </summary>
	public override void Rebuild()
	{
		base.Rebuild();

		// Every child that may be open is removed (the quest list with its hide animation, palace,
		// bar) before the footers and the current screen are rebuilt.
		MgrWnd.FindDestroyWithAnime( (int)E_USER_CTRL.WND_QUEST_LIST, GetHideAnime());
		MgrWnd.FindDestroy(ID_WND_PALACE);
		MgrWnd.FindDestroy(ID_WND_BAR);

		// フッタを下に表示させたいので、最初に作る
		MakeFooter();
		MakeCommonFooter();

		OpenTransit(m_eTransit);
	}

	/// <summary>
	/// ウィンドウサイズ算出
	/// </summary>
	public static int CalcWidth()
	{
		// The window has a fixed size of 960 by 600.
		return 960;
	}

	/// <summary>
	/// ウィンドウサイズ算出
	/// </summary>
	public static int CalcHeight()
	{
		return 600;
	}

	/// <summary>
	/// チャットの値受け取り
	/// </summary>
	public void FUNC_CHAT_CALLBACK(E_CHAT_TYPE _chat, int _menu_id)
	{
        // Chat input goes only to the child of the current screen. If that child is not found or
        // is another type, nothing happens.
        switch (m_eTransit)
        {
            case E_TRANSIT.REQUEST:
                GVWndQuestList _wndQuestList = MgrWnd.Find((int)E_USER_CTRL.WND_QUEST_LIST) as GVWndQuestList;
                if (_wndQuestList != null)
                {
                    _wndQuestList.FUNC_CHAT_CALLBACK(_chat, _menu_id);
                }
                break;

            case E_TRANSIT.PALACE:
                GVChildPalace _wndPalace = MgrWnd.Find(ID_WND_PALACE) as GVChildPalace;
                if (_wndPalace != null)
                {
                    _wndPalace.FUNC_CHAT_CALLBACK(_chat, _menu_id);
                }
                break;

            case E_TRANSIT.BAR:
                GVChildBar _wndBar = MgrWnd.Find(ID_WND_BAR) as GVChildBar;
                if (_wndBar != null)
                {
                    _wndBar.FUNC_CHAT_CALLBACK(_chat, _menu_id);
                }
                break;
        }
	}


	/// <summary>
	/// フッターを構築
	/// </summary>
	protected void MakeFooter()
	{
		//カテゴリタブのWndID
		int[] anWndID = new int[]
		{
			ID_BTN_REQUEST,
			ID_BTN_PALACE,
			ID_BTN_BAR
		};
		//カテゴリタブのボタン状態定義
		E_TRANSIT[] arTransitST = new E_TRANSIT[]
		{
			E_TRANSIT.REQUEST,
			E_TRANSIT.PALACE,
			E_TRANSIT.BAR
		};

		// 島イスラムかどうか = 娼館かどうか
		string strTabBar = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_BAR);
		// At an Islam point the bar tab shows the rest area label. If the point is not found, the
		// bar label stays.
		S_FIX_POINT fpPoint = MgrGVFix.FindDataPoint(MgrGVPlayer.FLEET.POINT_ID);
		if (fpPoint != null && fpPoint.IsIslam())
		{
			strTabBar = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_REST_AREA);
		}

		//カテゴリタブのスプ定義
		string[] anSprIDName = new string[]
		{
			MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_QUEST),
			MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_PALACE),
			strTabBar
		};

		//タブを生成
		for( int i = 0; i < anWndID.Length; i++)
		{
			// anWndID, anSprIDName and arTransitST are parallel, all indexed by i.
			GVWndComBtn tab = CreateTab(anWndID, anSprIDName, i);
			//カテゴリタブの状態切り替え
			ChangeTabState(tab, arTransitST, i);
		}
	}

	/// <summary>
	/// カテゴリタブの状態切り替え
	/// </summary>
	protected void ChangeTabState(GVWndComBtn wndBtn, E_TRANSIT[] arTransit, int nIndex)
	{
		// The current screen is checked first, so it shows as selected even though IsEnableBtn
		// returns false for it.
		if( m_eTransit == arTransit[nIndex])
		{
			wndBtn.SetSelected();
		}
		else if( IsEnableBtn( arTransit[nIndex]) == false)
		{
			wndBtn.SetEnable(false, true);
		}
		else
		{
			wndBtn.SetNormal();
		}
	}

	/// <summary>
	/// チュートリアルのボタンマーカー
	/// </summary>
	/// <param name="eCom"></param>
	/// <param name="rParent"></param>
	protected void CreateMarker(TBL_TUTORIAL.E_COM_TBL eCom, WndBase rParent)
	{
		// Makes an icon sprite under rParent and blinks it green with a sine pattern.
		WndBase wnd = MgrWnd.CreateSpr(new IWIconSpr(MgrWnd.GetNewWindowID(), 3, 140, 0, rParent));
		wnd.BlinkWindow(E_BLINK_TYPE.SIN, 0.5f, float.PositiveInfinity, DefsCol.Get(E_COL.GREEN));
	}

	/// <summary>
	/// ２Ｄが切り替わるか
	/// </summary>
	protected bool IsNeedChangeBGImage(E_TRANSIT nextTransit)
	{
		// True only when moving between the palace and the request or bar screen. For example, BAR
		// to PALACE gives true and BAR to REQUEST gives false.
		bool bChange = false;

		if( nextTransit == E_TRANSIT.PALACE)
		{
			if( m_eTransit == E_TRANSIT.BAR || m_eTransit == E_TRANSIT.REQUEST)
				bChange = true;
		}
		else if( nextTransit == E_TRANSIT.BAR || nextTransit == E_TRANSIT.REQUEST)
		{
			if( m_eTransit == E_TRANSIT.PALACE)
				bChange = true;
		}

		return bChange;
	}

	/// <summary>
	/// 背景２Ｄ切り替え用の静止２Ｄ
	/// </summary>
	protected int GetChangeBGStillID(E_TRANSIT eTransit)
	{
		// Request and bar share the bar still. Any other value returns 0.
		switch(eTransit)
		{
		case E_TRANSIT.REQUEST:
		case E_TRANSIT.BAR:
			{
				return GetBarStillID();
			}
		case E_TRANSIT.PALACE:
			{
				return GetPalaceStillID();
			}
		}

		return 0;
	}

	/// <summary>
	/// 遷移変更
	/// </summary>
	protected void ChangeTransit(E_TRANSIT eTransit)
	{
		// 押下中なら注文を受け付けない
		if(IsTabLock())
		{
			// A press is ignored while tabs are locked, and so is a press for the screen already
			// shown.
			return;
		}

		// 既にボタンが押された後なので、ストップ
		if(m_eTransit == eTransit)
		{
			// From here the tabs are locked. The slide direction, background flag and new screen
			// are recorded, and the invalidate flag is set so the change is drawn.
			return;
		}

		// 現在の画面
		LockTab();

		// 依頼書以外の時でアニメがかわる？
		// 宮殿、バー、依頼書を数値として使用しているので、
		// いらん大きさになっていたら前に、小さかったら後に。
		m_eNext = (int)eTransit > (int)m_eTransit ? E_NEXT.RIGHT : E_NEXT.LEFT;

		// 背景切り替え？
		m_bChangeBGFlag = IsNeedChangeBGImage(eTransit);

		//もどる様に覚えておく
		m_eTransit = eTransit;

		// 描画フラグON
		m_bInvalidate = true;
	}

	/// <summary>
	/// 遷移先表示
	/// </summary>
	protected void OpenTransit(E_TRANSIT eTransit)
	{
		switch (eTransit)
		{
			case E_TRANSIT.REQUEST:
				OpenRequest();
				break;
			case E_TRANSIT.PALACE:
				// The palace opens the key-map version if a report subject exists. Otherwise, when
				// UR_SCOUT_MODE is 1, it clears that flag and opens the key-map version once. In
				// all other cases it opens the normal palace.
				if (MgrGVPlayer.KEYMAP_LIST.IsExistReportSbj())
				{
					OpenPalaceKeyMap();
				}
				else if (MgrGVPlayer.KEYMAP_OFFICER.UR_SCOUT_MODE == 1)
				{
					MgrGVPlayer.KEYMAP_OFFICER.SetURScoutFlag(0);
					OpenPalaceKeyMap();
				}else{
					OpenPalace();
				}
				break;
			case E_TRANSIT.BAR:
				// The bar uses the key-map version only when request-ready data exists with
				// TRIP_REPORT_FLAG 1.
				if(MgrGVRecv.GetRequestReady() != null && MgrGVRecv.GetRequestReady().TRIP_REPORT_FLAG == 1 &&
				   MgrGVPlayer.KEYMAP_LIST.IsExistReportSbj())
				{
					OpenBarKeyMap();
				}
				else if(MgrGVRecv.GetRequestReady() != null && MgrGVRecv.GetRequestReady().TRIP_REPORT_FLAG == 1 &&
				   MgrGVPlayer.KEYMAP_OFFICER.UR_SCOUT_MODE == 1)
				{
					MgrGVPlayer.KEYMAP_OFFICER.SetURScoutFlag(0);
					OpenBarKeyMap();
				}
				else
				{
					OpenBar();
				}
				break;
		}

		// 背景の２Ｄを切り替える必要あり?
		if( m_bChangeBGFlag)
		{
			// The background is changed after the child opens, and the flag is reset so the change
			// happens once per ChangeTransit.
			m_wndBGView = ChangeBackgroundImage( m_wndBGView, GetChangeBGStillID( m_eTransit));
			m_bChangeBGFlag = false;
		}
	}

	/// <summary>
	/// 依頼
	/// </summary>
	protected void OpenRequest()
	{
		//データ取得
		S_RECV_REQUEST_READY_DATA data = MgrGVRecv.GetRequestReady();

		//エラー処理
		if (data == null)
		{
			// Without request-ready data no quest list is created.
			Debug.LogError("No Recv Data.");
			return;
		}

		//デイリースタンプ情報取得
		MgrGVPlayer.QUEST_LIST.SetDailyStamp(data.DAILY_STAMP, data.STAMP_FIX_ID);

		//依頼書ウィンドウ作成
		/// ここのWndIdが固定で17となっている・・・。
		GVWndQuestList.Create(data, this, GetShowAnime());
	}

	/// <summary>
	/// 宮殿
	/// </summary>
	protected void OpenPalace()
	{
		MgrWnd.FindDestroy(ID_WND_PALACE);

		// Any existing window with this ID is destroyed first, so reopening never leaves two.
		InfoWnd winInfo = new InfoWnd(ID_WND_PALACE, GVChildPalace.CalcWidth(), GVChildPalace.CalcHeight(), this);
		MgrWnd.CreateWindow<GVChildPalace>(winInfo);
	}

	/// <summary>
	/// 宮殿のやりなおしコマンド
	/// </summary>
	protected void OpenPalaceKeyMap()
	{
		MgrWnd.FindDestroy(ID_WND_PALACE);

		InfoWnd winInfo = new InfoWnd(ID_WND_PALACE, GVChildPalaceKeyMap.CalcWidth(), GVChildPalaceKeyMap.CalcHeight(), this);
		// The recorded scene back tells the key-map window it came from the palace.
		MgrGVPlayer.KEYMAP_OFFICER.SetSceneBack( S_INFO_KEYMAP_OFFICER.E_REQUEST_SCENE.PALACE);
		MgrWnd.CreateWindow<GVChildPalaceKeyMap>(winInfo);
	}

	/// <summary>
	/// 酒場
	/// </summary>
	protected void OpenBar()
	{
		MgrWnd.FindDestroy(ID_WND_BAR);

		InfoWnd winInfo = new InfoWnd(ID_WND_BAR, GVChildBar.CalcWidth(), GVChildBar.CalcHeight(), this);
		MgrWnd.CreateWindow<GVChildBar>(winInfo);
	}

	/// <summary>
	/// 酒場のやりなおしコマンド
	/// </summary>
	protected void OpenBarKeyMap()
	{
		MgrWnd.FindDestroy(ID_WND_BAR);

		// Uses the palace key-map window and size, but under the bar ID and with scene back BAR.
		InfoWnd winInfo = new InfoWnd(ID_WND_BAR, GVChildPalaceKeyMap.CalcWidth(), GVChildPalaceKeyMap.CalcHeight(), this);
		MgrGVPlayer.KEYMAP_OFFICER.SetSceneBack( S_INFO_KEYMAP_OFFICER.E_REQUEST_SCENE.BAR);
		MgrWnd.CreateWindow<GVChildPalaceKeyMap>(winInfo);
	}

	/// <summary>
	/// ボタンが使用可能かチェック
	/// </summary>
	protected bool IsEnableBtn(E_TRANSIT eTransit)
	{
		switch (eTransit)
		{
			//依頼へ
			case E_TRANSIT.REQUEST:
				// Each case returns false for the screen already shown.
				return (m_eTransit == E_TRANSIT.REQUEST) ? false : true;
			//宮殿へ
			case E_TRANSIT.PALACE:
				//チュートリアル中のアンロック判定
				if (!TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.PALACE))
				{
					return false;
				}

				//この依頼書から飛べる宮殿があるか
				S_FIX_POINT fpPoint = MgrGVFix.FindDataPoint(MgrGVPlayer.FLEET.POINT_ID);
				if (fpPoint == null)
				{
					return false;
				}
				S_FIX_NATION fnNation = MgrGVFix.GetArrayNation().FindByPointBaseID(fpPoint.POINT_BASE_ID);
				// The palace is available only when the fleet's point maps to a nation with an ID
				// of 5 or less. A nation ID of 6, for example, disables the tab.
				if (fnNation == null || fnNation.ID > 5)
				{
					return false;
				}

				//宮殿に行っているか
				return (m_eTransit == E_TRANSIT.PALACE) ? false : true;
			//酒場へ
			case E_TRANSIT.BAR:
				//チュートリアル中のアンロック判定
				if (!TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.BAR))
				{
					return false;
				}

				//酒場に行っているか
				return (m_eTransit == E_TRANSIT.BAR) ? false : true;
			default:
				break;
		}
		
		return false;
	}

	/// <summary>
	/// 依頼ボタン押下
	/// </summary>
	protected bool FUNC_BTN_REQUEST(int _type, object _param)
	{
		// Only type 0 acts. While tabs are locked the press is consumed without sending, and other
		// types return false.
		if (_type == 0)
		{
			if (IsTabLock())
			{
				return true;
			}

			S_SEND_REQUEST_READY_DATA sdd = new S_SEND_REQUEST_READY_DATA();
			// TYPE 1 asks for the request screen. The palace tutorial sends TYPE 2 on the tutorial
			// protocol, and the callbacks map 1 to REQUEST and 2 to PALACE.
			sdd.TYPE = 1;
			MgrGVProtcol.Send(E_PROTO.REQUEST_READY, sdd);

			return true;
		}
		return false;
	}


	/// <summary>
	/// 依頼ボタン押下
	/// </summary>
	protected bool FUNC_BTN_REQUEST_TUTORIAL(int _type, object _param)
	{
		if (_type == 0)
		{
			if (IsTabLock())
			{
				return true;
			}

			//チュートリアル
			S_SEND_REQUEST_READY_TUTORIAL_DATA sdd = new S_SEND_REQUEST_READY_TUTORIAL_DATA();
			sdd.TYPE = 1;
			MgrGVProtcol.Send(E_PROTO.REQUEST_READY_TUTORIAL, sdd);

			return true;
		}
		return false;
	}

	/// <summary>
	/// 宮殿ボタン押下
	/// </summary>
	protected bool FUNC_BTN_PALACE(int _type, object _param)
	{
		if (_type == 0)
		{
			if (IsTabLock())
			{
				return true;
			}

			// The palace request carries no fields. The screen changes only when CB_PALACE_READY_S
			// receives the reply.
			MgrGVProtcol.Send(E_PROTO.PALACE_READY, new JSONPack());

			return true;
		}
		return false;
	}

	/// <summary>
	/// 宮殿のチュートリアル
	/// </summary>
	protected bool FUNC_BTN_PALACE_TUTORIAL(int _type, object _param)
	{
		if (_type == 0)
		{
			if (IsTabLock())
			{
				return true;
			}

			//チュートリアル
			S_SEND_REQUEST_READY_TUTORIAL_DATA sdd = new S_SEND_REQUEST_READY_TUTORIAL_DATA();
			sdd.TYPE = 2;
			MgrGVProtcol.Send(E_PROTO.REQUEST_READY_TUTORIAL, sdd);

			return true;
		}
		return false;
	}


	/// <summary>
	/// 酒場ボタン押下
	/// </summary>
	protected bool FUNC_BTN_BAR(int _type, object _param)
	{
		if (_type == 0)
		{
			if (IsTabLock())
			{
				return true;
			}

			MgrGVProtcol.Send(E_PROTO.BAR_READY, new JSONPack());

			return true;
		}
		return false;
	}



	/// <summary>
	/// 宮殿
	/// </summary>
	protected bool CB_PALACE_READY_S(E_PROTO _proto, object _param)
	{
		// Loads the kingdom, key map, officer and campaign data before ChangeTransit, so the
		// rebuilt palace sees it.
		S_RECV_PALACE_READY_DATA data = _param as S_RECV_PALACE_READY_DATA;

		// 画像ダウンロードリクエストを行う
		MgrGVPlayer.ALBUM_LIST.InitDiscover(data.GET_ALBUM_DISCOVER());
		// 王国拠点情報格納
		MgrGVPlayer.KINGDOM.Init(data.GET_PL_KINGDOM());
		// 王国構造テーブルをセット
		MgrGVPlayer.KINGDOM_RELATION.Init(data.GET_KINGDOM_RELATION());
        //体力の同期
        MgrGVPlayer.STATUS.SetVital(data.GET_SYNC_WATER());
		//王国行動変更コスト
		MgrGVPlayer.KINGDOM.SetChangeCost(data.CHANGE_COST);
        MgrGVPlayer.KEYMAP_LIST.Init(data.GET_KEYMAP(), false);
        MgrGVPlayer.KEYMAP_BONUS.Init(data.GET_KEYMAP_BONUS());
        MgrGVPlayer.STATUS.SetKeyMapCommandStep((E_KEYMAP_COMMAND_STEP)data.KEYMAP_COMMAND_STEP);
        MgrGVPlayer.KEYMAP_OFFICER.Init(data.GET_KEYMAP_OFFICER());
		MgrGVPlayer.CAMPAIGN_LIST.Init(data.GET_TOOLCAMPAIGN());
		//ここで遷移（画面遷移はrecvが届いてからにする）
		ChangeTransit(E_TRANSIT.PALACE);
		return true;
	}

	/// <summary>
	/// 酒場
	/// </summary>
	protected bool CB_BAR_READY_S(E_PROTO _proto, object _param)
	{
		// The raw response is stored before any of it is read.
		S_RECV_BAR_READY_DATA data = _param as S_RECV_BAR_READY_DATA;

		//酒場のレスポンスを保存
		MgrGVRecv.SetData(E_PROTO.BAR_READY, _param);

		//プレイヤー情報格納
		MgrGVPlayer.STATUS.Init(data.GET_PLAYER());
		//ステータス表示切替通知
		GVWndPlayerStatus.NotifyUpdate();

		//アイドル情報格納
		MgrGVPlayer.IDLE.Init(data.GET_IDLE());
		// 禍避けスキルは1セットのみ
		MgrGVPlayer.IDLE.AVOID_SKILL_OFFICER_UID = data.SKILL_OFFICER_UID;
		MgrGVPlayer.IDLE.AVOID_SKILL_ID = data.SKILL_ID;

		//アイテムリスト
		MgrGVPlayer.ITEM_LIST.Init(data.ITEM_ID, data.ITEM_NUM);
		//船員
		MgrGVPlayer.FLEET.SetCrewNum(data.CREW_NUM);
		MgrGVPlayer.FLEET.SetCrewQuality(data.CREW_QUALITY);
		//見つかったものをリスト化
		MgrGVPlayer.QUOTATION_LIST.Init(data.GET_QUOTATION());
		//高解像度版の画像をダウンロードファイルリストに追加する
		MgrGVPlayer.ALBUM_LIST.InitDiscover(data.GET_ALBUM_DISCOVER());
		//キーマン情報
		MgrGVPlayer.STATUS.SetKeymanFlagAndBonusProb(data.KEYMAN_FLAG, data.KEYMAN_BONUS_PROB);

		// トリップレポートで戻ってきていて(前回の依頼クリアで帰港した場合は値無し)更新する必要がある場合
		if(MgrGVRecv.GetRequestReady() != null && MgrGVRecv.GetRequestReady().TRIP_REPORT_FLAG == 1)
		{
			MgrGVPlayer.KEYMAP_LIST.Init(data.GET_KEYMAP(), false);
			MgrGVPlayer.KEYMAP_BONUS.Init(data.GET_KEYMAP_BONUS());
			MgrGVPlayer.STATUS.SetKeyMapCommandStep((E_KEYMAP_COMMAND_STEP)data.KEYMAP_COMMAND_STEP);
			MgrGVPlayer.KEYMAP_OFFICER.Init(data.GET_KEYMAP_OFFICER());
		}
		//キャンペーン
		MgrGVPlayer.CAMPAIGN_LIST.Init(data.GET_TOOLCAMPAIGN());
		MgrGVPlayer.SEA_SEARCH.Init(data.GET_SEA_SEARCH());


		//ここで遷移（画面遷移はrecvが届いてからにする）
		ChangeTransit(E_TRANSIT.BAR);
		return true;
	}

	/// <summary>
	/// 依頼
	/// </summary>
	protected bool CB_REQUEST_READY_S(E_PROTO _proto, object _param)
	{
		//受信データ
		S_RECV_REQUEST_READY_DATA data = _param as S_RECV_REQUEST_READY_DATA;

		//memory
		MgrGVRecv.SetData(E_PROTO.REQUEST_READY, data);

		//依頼対象と遷移
		switch (data.TYPE)
		{
			case 1:
				ChangeTransit(E_TRANSIT.REQUEST);
				break;
			case 2:
				ChangeTransit(E_TRANSIT.PALACE);
				break;
		}
		return true;
	}

	/// <summary>
	/// 依頼
	/// </summary>
	protected bool CB_REQUEST_READY_TUTORIAL_S(E_PROTO _proto, object _param)
	{
		//受信データ
		S_RECV_REQUEST_READY_TUTORIAL_DATA data = _param as S_RECV_REQUEST_READY_TUTORIAL_DATA;

		// The tutorial reply is copied into regular request-ready data so that OpenRequest can
		// read it through GetRequestReady. Only these five fields are carried over.
		S_RECV_REQUEST_READY_DATA sdata = new S_RECV_REQUEST_READY_DATA();
		sdata.TYPE = data.TYPE;
		sdata.ID = data.ID;
		sdata.QUEST_ID = data.QUEST_ID;
		sdata.QUEST_PROC = data.QUEST_PROC;
		sdata.QUEST_RESULT = data.QUEST_RESULT;
		//memory
		MgrGVRecv.SetData(E_PROTO.REQUEST_READY, sdata);

		//依頼対象と遷移
		switch (data.TYPE)
		{
			case 1:
				ChangeTransit(E_TRANSIT.REQUEST);
				break;
			case 2:
				ChangeTransit(E_TRANSIT.PALACE);
				break;
		}
		return true;
	}

	protected bool FUNC_CHILD_COM(int _type, object _param)
	{
		// Switches the palace child between its normal and key-map versions. Any other type
		// returns false.
		if(_type == (int)E_PALACE_COM.CHANGE_TO_KEYMAP)
		{
			OpenPalaceKeyMap();
			return true;
		}
		else if(_type == (int)E_PALACE_COM.CHANGE_TO_PALACE)
		{
			OpenPalace();
			return true;
		}
		return false;
	}
	protected bool FUNC_CHILD_BAR_COM(int _type, object _param)
	{
		if(_type == (int)E_BAR_COM.CHANGE_TO_KEYMAP)
		{
			OpenBarKeyMap();
			return true;
		}
		else if(_type == (int)E_BAR_COM.CHANGE_TO_BAR)
		{
			OpenBar();
			return true;
		}
		return false;
	}
}
