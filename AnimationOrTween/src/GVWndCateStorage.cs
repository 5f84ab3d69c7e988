/*
 * Runs a transfer screen between the player's five trade-goods slots and a nine-slot port storage,
 * where each move is held as a pending difference until the server confirms it. The default lists
 * hold the base contents, and every move edits the parallel reserve lists. MakeMergeListPlayer and
 * MakeMergeListStorage combine the two, and RefleshChild pushes the results to the ship and
 * storage child windows that the player clicks. Clicking a ship slot deposits it through
 * TradeGoodSave; clicking a storage slot either takes pending goods back through TradeGoodGet or
 * captures the slot for disposal, which makes it blink and enables the recycle button. Decide and
 * recycle both send the merged state in one EVENT_CATE_STORAGE_CONFIRM packet, and the registered
 * callback rebuilds the base lists from the reply and empties the reserves.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 交易所パーツ
/// 文件名：【GVWndCateStorage】
/// </summary>
public class GVWndCateStorage : WndBase
{
	/// <summary>全体座標X</summary>
	private const int X_GLOBAL_STORAGE = 51;

	/// <summary>全体座標Y</summary>
	private const int Y_GLOBAL_STORAGE = 114;

	/// <summary>倉庫の数</summary>
	private const int STORAGE_COUNT = 9;

	/// <summary>倉庫の限度数</summary>
	private const int STORAGE_LIMIT = 99;

	/// <summary>正方形サイズ</summary>
	private const int SIZE_STILL = 62;

	/// <summary>持ち物座標X</summary>
	private const int X_HAVE = 46;

	/// <summary>倉庫座標X</summary>
	private const int X_STORAGE = 427;

	/// <summary>持ち物ラベルX</summary>
	private const int X_LBL_HAVE = 46;

	/// <summary>倉庫ラベルX</summary>
	private const int X_LBL_STORAGE = 402;

	/// <summary>説明文X</summary>
	private const int X_EXP_STORAGE = 402;

	/// <summary>拾うボタンX</summary>
	private const int X_BTN_RECYCLE = 705;

	/// <summary>預入れボタン(全部)X</summary>
	private const int X_BTN_INSERT_ALL = 480;

	/// <summary>キャンセルボタンX</summary>
	private const int X_BTN_CANCEL = 658;

	/// <summary>持ち物Y</summary>
	private const int Y_HAVE = 73;

	/// <summary>倉庫Y</summary>
	private const int Y_STORAGE = 160;

	/// <summary>持ち物ラベルY</summary>
	private const int Y_LBL_HAVE = 28;

	/// <summary>倉庫ラベルY</summary>
	private const int Y_LBL_STORAGE = 28;

	/// <summary>説明文Y</summary>
	private const int Y_EXP_STORAGE = 58;

	/// <summary>拾うボタンY</summary>
	private const int Y_BTN_RECYCLE = 93;

	/// <summary>預入れボタン(全部)Y</summary>
	private const int Y_BTN_INSERT_ALL = 393;

	/// <summary>キャンセルボタンY</summary>
	private const int Y_BTN_CANCEL = 393;

	/// <summary>拾うボタン幅</summary>
	private const int W_BTN_RECYCLE = 97;

	/// <summary>拾うボタン高さ</summary>
	private const int H_BTN_RECYCLE = 56;

	/// <summary>ウィンドウID：倉庫</summary>
	private int ID_CHILD_STORAGE = MgrWnd.GetNewWindowID();

	/// <summary>ウィンドウID：自船情報</summary>
	private int ID_CHILD_SHIP = MgrWnd.GetNewWindowID();

	/// <summary>ウィンドウID：預入れボタン(全部)</summary>
	private int ID_BTN_INSERT_ALL = MgrWnd.GetNewWindowID();

	/// <summary>ウィンドウID：拾うボタン</summary>
	private int ID_BTN_RECYCLE = MgrWnd.GetNewWindowID();

	/// <summary>ウィンドウID：キャンセルボタン</summary>
	private int ID_BTN_CANCEL = MgrWnd.GetNewWindowID();

	/// <summary>ウィンドウID：決定ボタン</summary>
	private int ID_BTN_DECIDE = MgrWnd.GetNewWindowID();

	/// <summary>寄港倉庫データ</summary>
	private List<S_INFO_TRADE_HAVE>		m_arDefaultStorage;

	/// <summary>資料室情報データ</summary>
	private List<S_INFO_TRADE_HAVE>		m_arDefaultPlayer;

	/// <summary>キープ寄港倉庫データ</summary>
	private List<S_INFO_TRADE_HAVE>		m_arReserveStorage;

	/// <summary>キープ資料室情報データ</summary>
	private List<S_INFO_TRADE_HAVE>		m_arReservePlayer;

    /// <summary>交易物の積載可能量</summary>
    private List<ushort>                m_arCapacity;

	/// <summary>取ろうキャプチャ中か否か</summary>
	private bool						m_bRecycling;

	/// <summary>取るキャプチャしたもの</summary>
	private S_CAPTURE_TRADE_INFO		m_rCapturedGood = new S_CAPTURE_TRADE_INFO(0, S_CAPTURE_TRADE_INFO.E_MODE.STORAGE, 0);
	
	/// <summary>
	/// コンストラクタ　
	/// </summary>
	public GVWndCateStorage()
	{
	}

	/// <summary>
	/// データ更新
	/// </summary>
	public void Update()
	{
		// Runs the base update first; then, while a storage slot is captured for disposal, asks
		// the storage child to blink that slot again on each update so the highlight persists.
		base.Update();

		if (m_bRecycling)
		{
			// The child is looked up by window ID each time rather than cached, so a missing child
			// simply skips the blink.
			GVChildCateStorage child = MgrWnd.Find(ID_CHILD_STORAGE) as GVChildCateStorage;
			if (child != null)
			{
				child.BlinkStorage(m_rCapturedGood.INDEX);
			}
		}
	}

	/// <summary>
	/// ウィンドウオープン時処理(2回目以降は呼ばれません)　ここで画像などをロード
	/// </summary>
	public override void OnCreate()
	{
		// 各種定義を行う
		m_arDefaultStorage		= new List<S_INFO_TRADE_HAVE>();
		// Default lists hold the last known contents; reserve lists hold pending per-slot
		// differences, positive for units added to that side and negative for units taken from it.
		m_arDefaultPlayer		= new List<S_INFO_TRADE_HAVE>();

		m_arReserveStorage	= new List<S_INFO_TRADE_HAVE>();
		m_arReservePlayer		= new List<S_INFO_TRADE_HAVE>();

		// Storage lists get STORAGE_COUNT entries and player lists five, matching the 9 and 5 used
		// by the send arrays and loops below; reserve slots are addressed by each entry's INDEX,
		// so these counts must cover every INDEX that can appear.
		for (int i = 0; i < STORAGE_COUNT; i++)
		{
			m_arDefaultStorage.Add(new S_INFO_TRADE_HAVE());
			m_arReserveStorage.Add(new S_INFO_TRADE_HAVE());
		}
		
		for (int i = 0; i < 5; i++)
		{
			m_arDefaultPlayer.Add(new S_INFO_TRADE_HAVE());
			m_arReservePlayer.Add(new S_INFO_TRADE_HAVE());
		}

        m_arCapacity = new List<ushort>();
        // Copies up to five capacity values from player data and pads the rest with 0, so
        // m_arCapacity always has five entries; the confirm callback later overwrites them in
        // place by index.
        for (int i = 0; i < 5; i++)
        {
            if (i < MgrGVPlayer.TRADE_MAX_CAPACITY.Count)
            {
                m_arCapacity.Add(MgrGVPlayer.TRADE_MAX_CAPACITY[i]);
            }
            else
            {
                m_arCapacity.Add(0);
            }
        }

		// 倉庫データ設定
		SetDefaultListStorage(MgrGVPlayer.CATE_STORAGE.TRADEGOODS_ARRAY);

		// 資料室データ設定
		SetDefaultListPlayer(MgrGVPlayer.TRADEGOODS_LIST);

		// ----------------------------------------------------------------
		// ラベル作成
		// ----------------------------------------------------------------
		string lblHave		= MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_BOX_TITLE_01);
		// Ship-side title, storage title and storage explanation; the explanation is drawn 5
		// pixels below Y_EXP_STORAGE in the smaller font.
		MgrWnd.CreateLbl(new InfoWndLbl(lblHave, DefsCol.UI, X_LBL_HAVE, Y_LBL_HAVE, MgrSystem.FS_W22, this));
		string lblStorage	= MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_BOX_TITLE_02);
		MgrWnd.CreateLbl(new InfoWndLbl(lblStorage, DefsCol.UI, X_LBL_STORAGE, Y_LBL_STORAGE, MgrSystem.FS_W22, this));
		string expStorage	= MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_BOX_TITLE_02_EXPLAIN);
		MgrWnd.CreateLbl(new InfoWndLbl(expStorage, DefsCol.UI, X_EXP_STORAGE, Y_EXP_STORAGE + 5, MgrSystem.FS_W16, this));

		// ----------------------------------------------------------------
		// 自船情報
		// ----------------------------------------------------------------
		int wShip	= GVChildCateShipInfo.CalcWidth();
		int hShip	= GVChildCateShipInfo.CalcHeight();
		// PARAM takes whatever list m_arDefaultPlayer holds now, which SetDefaultListPlayer has
		// just replaced with a copy; that earlier call found no child window yet, so PARAM is how
		// the child gets its first data.
		MgrWnd.CreateWindow<GVChildCateShipInfo>(new InfoWnd(ID_CHILD_SHIP, X_HAVE, Y_HAVE, wShip, hShip, this){PARAM = m_arDefaultPlayer});

		// ----------------------------------------------------------------
		// 倉庫
		// ----------------------------------------------------------------
		int wStorage	= GVChildCateStorage.CalcWidth();
		int hStorage	= GVChildCateStorage.CalcHeight();
		// Same pattern for the storage child, sized by its own static CalcWidth and CalcHeight and
		// handed the padded nine-entry default list.
		MgrWnd.CreateWindow<GVChildCateStorage>(new InfoWnd(ID_CHILD_STORAGE, X_STORAGE, Y_STORAGE, wStorage, hStorage, this){PARAM = m_arDefaultStorage});
		
		// ----------------------------------------------------------------
		// ボタン
		// ----------------------------------------------------------------
		// 拾うボタン
		IWBtnBtn iwObjRecycle	= new IWBtnBtn(ID_BTN_RECYCLE, 1, X_BTN_RECYCLE, Y_BTN_RECYCLE, W_BTN_RECYCLE, H_BTN_RECYCLE, this);
		// The recycle button starts disabled; UpdateRecycleButton enables it only while
		// m_bRecycling is true, which is set only when a storage slot is captured.
		iwObjRecycle.PARAM		= 0;
		iwObjRecycle.TITLE		= MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_BOX_BUTTON_RECYCLE);
		WndBase wcBtnRecycle	= GVWndIconLblBtn.CreateFunc(iwObjRecycle);
		wcBtnRecycle.SetEnable(false, true);

		// 決定ボタン
		int decideX	= 675;
		int decideY	= 440;
		InfoWnd iwDecide	= new InfoWnd(ID_BTN_DECIDE, decideX, decideY, 0, 0, this);
		GVWPComBtn param	= new GVWPComBtn(E_SYS_BTN.GENERIC_DECO, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_CONFIRM));
		iwDecide.PARAM		= param;
		GVWndComBtn.CreateFunc(iwDecide);

		// 預入れボタン(全部)
		InfoWnd iwObjInsertAll	= new InfoWnd(ID_BTN_INSERT_ALL, X_BTN_INSERT_ALL, Y_BTN_INSERT_ALL, 0, 0, this);
		GVWPComBtn paramInsert	= new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_BOX_BUTTON_GIVE_ALL));
		// Both square buttons get a 178 by 48 size through SetSize on their parameter before the
		// button is created.
		paramInsert.SetSize(178, 48);
		iwObjInsertAll.PARAM	= paramInsert;
		GVWndComBtn.CreateFunc(iwObjInsertAll);

		// キャンセルボタン
		InfoWnd iwObjCancel	= new InfoWnd(ID_BTN_CANCEL, X_BTN_CANCEL, Y_BTN_CANCEL, 0, 0, this);
		GVWPComBtn paramCancel	= new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_CANCEL));
		paramCancel.SetSize(178, 48);
		iwObjCancel.PARAM	= paramCancel;
		GVWndComBtn.CreateFunc(iwObjCancel);
		// Must run after the decide button exists, since UpdateDecideButton finds it by ID and
		// returns quietly if absent; with all reserves empty it leaves the button disabled.
		UpdateDecideButton();

		// ----------------------------------------------------------------
		// 処理系
		// ----------------------------------------------------------------
		RegCommand(ID_CHILD_STORAGE,		this.FUNC_WND_STORAGE);
		// Commands from each child and button ID go to the matching FUNC_ handler; the protocol
		// callback serves both decide and recycle, because both send EVENT_CATE_STORAGE_CONFIRM.
		RegCommand(ID_CHILD_SHIP,			this.FUNC_WND_SHIP);
		RegCommand(ID_BTN_DECIDE,		this.FUNC_BTN_DECIDE);
		RegCommand(ID_BTN_INSERT_ALL,	this.FUNC_BTN_INSERT_ALL);
		RegCommand(ID_BTN_CANCEL,		this.FUNC_BTN_CANCEL);
		RegCommand(ID_BTN_RECYCLE,	this.FUNC_BTN_RECYCLE);
		MgrGVProtcol.RegCallBack(E_PROTO.EVENT_CATE_STORAGE_CONFIRM, CB_EVENT_CATE_STORAGE_CONFIRM_S, null);

		// ----------------------------------------------------------------
		// ガイドのメッセージを変更
		// ----------------------------------------------------------------
		GVWndFooter wcFooter = MgrWnd.Find(16) as GVWndFooter;
		// The footer is looked up by the fixed window ID 16 and its result is used directly, so
		// the footer must already exist when this window is created.
		wcFooter.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_BOX_GUIDE_EXPLAIN));

		// Base OnCreate runs last, after every child, button and command has been registered.
		base.OnCreate();
	}

	/// <summary>
	/// ウィンドウ全体の幅
	/// </summary>
	public static int CalcWidth()
	{
		// Fixed outer size in pixels, independent of the child window sizes; CalcHeight likewise
		// returns a constant.
		return 862;
	}

	/// <summary>
	/// ウィンドウ全体の高さ
	/// </summary>
	public static int CalcHeight()
	{
		return 449;
	}

	/// <summary>
	/// 決定ボタン活性判定
	/// </summary>
	protected void UpdateDecideButton()
	{
		// Enables decide when any reserve slot on either side has a positive NUM. Depositing 6
		// units leaves the storage reserve at +6 and enables it; taking those 6 back returns both
		// reserves to 0 and disables it again.
		GVWndComBtn wcBtnDecide = MgrWnd.Find(ID_BTN_DECIDE) as GVWndComBtn;
		if (wcBtnDecide == null)
		{
			return;
		}

		bool possible	= false;
		for (int i = 0; i < m_arReservePlayer.Count; i++)
		{
			if (m_arReservePlayer[i].NUM > 0)
			{
				possible	= true;
				break;
			}
		}
		// キープ寄港倉庫データ
		for (int i = 0; i < m_arReserveStorage.Count; i++)
		{
			if (m_arReserveStorage[i].NUM > 0)
			{
				possible	= true;
				break;
			}
		}

		if (possible)
		{
			wcBtnDecide.SetEnable(true, true);
		}
		else
		{
			wcBtnDecide.SetEnable(false, true);
		}
	}

	/// <summary>
	/// 拾うボタンの変更
	/// </summary>
	protected void UpdateRecycleButton()
	{
		// The local wcBtnDecide here holds the recycle button found by ID_BTN_RECYCLE; its enabled
		// state simply mirrors m_bRecycling.
		GVWndIconLblBtn wcBtnDecide = MgrWnd.Find(ID_BTN_RECYCLE) as GVWndIconLblBtn;
		if (wcBtnDecide == null)
		{
			return;
		}
		
		if (m_bRecycling)
		{
			wcBtnDecide.SetEnable(true, true);
		}
		else
		{
			wcBtnDecide.SetEnable(false, true);
		}
	}

	/// <summary>
	/// コールバック
	/// </summary>
	/// <param name='_type'>型</param>
	/// <param name='_param'>引数</param>
	/// <returns>成否</returns>
	protected bool FUNC_WND_STORAGE(int _type, object _param)
	{
		// 通知パターンによる処理の分岐
		switch(_type)
		{
		// データ更新
		case (int)GVChildCateStorage.E_COM.REBUILD:
			// A REBUILD notice from the storage child only re-evaluates the decide button.
			UpdateDecideButton();
			return true;

		// デコ操作
		case (int)GVChildCateStorage.E_COM.GET:
		{
			// GET carries the clicked storage slot; a wrong parameter type, a missing child or a
			// null slot returns false with no state change.
			S_CAPTURE_TRADE_INFO captured	= _param as S_CAPTURE_TRADE_INFO;
			if (captured == null)
			{
				return false;
			}

			GVChildCateStorage wcStorage = MgrWnd.Find(ID_CHILD_STORAGE) as GVChildCateStorage;
			if (wcStorage == null)
			{
				return false;
			}

			S_INFO_TRADE_HAVE rInfo	= wcStorage.GetStorageTrade(captured.INDEX);
			if (rInfo == null)
			{
				return false;
			}

			// While a capture is active, clicking the same capture cancels it. Otherwise a slot
			// whose storage reserve is positive, meaning goods deposited this session, is taken
			// back to the ship, and any other slot becomes the new capture. Example: deposit 6
			// units into slot 3, then click slot 3; the reserve is +6, so the units return instead
			// of the slot being captured.
			if (m_bRecycling)
			{
				// 拾うキャプチャ中
				if (m_rCapturedGood == captured)
				{
					m_bRecycling	= false;
					wcStorage.StopBlinkStorage();
					UpdateRecycleButton();
				}
				else
				{
					// Switching to a slot with pending deposits ends the current capture first,
					// then takes those goods back.
					if (m_arReserveStorage[captured.INDEX].NUM > 0)
					{
						m_bRecycling	= false;
						wcStorage.StopBlinkStorage();
						UpdateRecycleButton();

						m_rCapturedGood	= captured;
						return TradeGoodGet(m_rCapturedGood);
					}
					else
					{
						// Blinking is stopped on every slot before the newly captured one starts,
						// so only one storage slot is highlighted at a time.
						m_bRecycling	= true;
						m_rCapturedGood	= captured;
						wcStorage.StopBlinkStorage();
						wcStorage.BlinkStorage(captured.INDEX);
						UpdateRecycleButton();
					}
				}
			}
			else
			{
				// 拾う
				if (m_arReserveStorage[captured.INDEX].NUM > 0)
				{
					m_bRecycling	= false;
					wcStorage.StopBlinkStorage();
					UpdateRecycleButton();

					// 倉庫デコを拾う
					m_rCapturedGood = captured;
					return TradeGoodGet(m_rCapturedGood);
				}
				else
				{
					m_bRecycling	= true;
					m_rCapturedGood	= captured;
					wcStorage.StopBlinkStorage();
					wcStorage.BlinkStorage(captured.INDEX);
					UpdateRecycleButton();
				}
			}
			// Every branch of GET that does not return earlier reports true; RESERVE and unknown
			// types are accepted with no action.
			return true;
		}

		// マウスオーバー
		case (int)GVChildCateStorage.E_COM.RESERVE:
			return true;

		default:
			return true;
		}
	}

	/// <summary>
	/// コールバック
	/// </summary>
	/// <param name='_type'>型</param>
	/// <param name='_param'>引数</param>
	/// <returns>成否</returns>
	protected bool FUNC_WND_SHIP(int _type, object _param)
	{
		switch(_type)
		{
		// データ更新
		case (int)GVChildCateShipInfo.E_COM.REBUILD:
			// A REBUILD notice from the ship child only re-evaluates the decide button.
			UpdateDecideButton();
			return true;

		// 左クリック
		case (int)E_COMMAND_TYPE.COMMAND:
		{
			// A left click on a ship slot deposits that slot; slots whose displayed NUM is 0 or
			// less return false.
			S_CAPTURE_TRADE_INFO captured	= _param as S_CAPTURE_TRADE_INFO;
			if (captured == null)
			{
				return false;
			}

			GVChildCateStorage wcStorage = MgrWnd.Find(ID_CHILD_STORAGE) as GVChildCateStorage;
			GVChildCateShipInfo wcShip = MgrWnd.Find(ID_CHILD_SHIP) as GVChildCateShipInfo;
			if (wcStorage == null)
			{
				return false;
			}
			if (wcShip == null)
			{
				return false;
			}

			S_INFO_TRADE_HAVE rInfo	= wcShip.GetHaveTrade(captured.INDEX);
			if (rInfo.NUM <= 0)
			{
				return false;
			}

			// Any storage capture is ended before the deposit, so a transfer never runs while a
			// slot is still blinking.
			if (m_bRecycling)
			{
				m_bRecycling	= false;
				wcStorage.StopBlinkStorage();
				UpdateRecycleButton();
			}

			// 倉庫デコを預入れ
			m_rCapturedGood = captured;
			// TradeGoodSave receives this capture and records in TARGET_INDEX the last storage
			// slot it wrote to.
			return TradeGoodSave(m_rCapturedGood);
		}

		// 右クリック
		case (int)GVChildCateShipInfo.E_COM.GET:
			// GET and RESERVE from the ship are accepted with no action, while unknown types
			// return false here, unlike the storage handler.
			return true;

		case (int)GVChildCateShipInfo.E_COM.RESERVE:
			return true;
	
		default:
			return false;
		}
	}

	//------------------------------------------------
	// 決定ボタン
	//------------------------------------------------
	protected bool FUNC_BTN_DECIDE(int _type, object _param)
	{
		// Only a click acts; when nothing is pending, the click is consumed with true and no
		// dialog opens, and choosing Yes runs CB_BTN_DECIDE_YES.
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			if (!CheckDecidePossible())
			{
				return true;
			}
			string msg = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_BOX_STATUS_CONFIRM);
			GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, msg, DefsCol.UI), CB_BTN_DECIDE_YES, null, false, true);
			return true;
		}
		return false;
	}

	/// <summary>
	/// 決定ボタンが押下可能か判定
	/// </summary>
	/// <returns><c>true</c>, if decide possible was checked, <c>false</c> otherwise.</returns>
	protected bool CheckDecidePossible()
	{
		// Pending means any reserve entry with a nonzero TRADE_GOODS_ID, not a nonzero NUM, so a
		// take-back that leaves a ship reserve at NUM 0 but keeps its ID still counts. The loop
		// covers indices 0 to 4 of both lists, so storage reserve slots 5 to 8 are not examined
		// here.
		bool possible	= false;
		for (int i = 0; i < 5; i++)
		{
			S_INFO_TRADE_HAVE rInfoStorage	= m_arReserveStorage[i];
			S_INFO_TRADE_HAVE rInfoPlayer	= m_arReservePlayer[i];
			if (rInfoStorage.TRADE_GOODS_ID != 0)
			{
				possible	= true;
				break;
			}
			if (rInfoPlayer.TRADE_GOODS_ID != 0)
			{
				possible	= true;
				break;
			}
		}
		return possible;
	}
	
	/// <summary>
	/// コールバック
	/// </summary>
	/// <param name='_param'>引数</param>
	protected void CB_BTN_DECIDE_YES(object _param)
	{
		// 送信データ設定
		S_SEND_EVENT_CATE_STORAGE_CONFIRM_DATA sendData = new S_SEND_EVENT_CATE_STORAGE_CONFIRM_DATA();
		// 交易物
		sendData.TRADE_ID          = new ushort[5];
		// Arrays sized for five ship slots and nine storage slots; entries not filled from the
		// merged lists stay 0.
		sendData.TRADE_NUM         = new ushort[5];
		sendData.TRADE_SELL        = new int[5];
		sendData.TRADE_PURCHASE    = new int[5];
		// 寄港倉庫
		sendData.CATE_STORAGE_ID       = new ushort[9];
		sendData.CATE_STORAGE_NUM      = new ushort[9];
		sendData.CATE_STORAGE_SELL     = new int[9];
		sendData.CATE_STORAGE_PURCHASE = new int[9];

		// The packet carries the complete resulting contents of both sides, base plus reserve,
		// rather than the differences themselves.
		List<S_INFO_TRADE_HAVE> playerMerge     = MakeMergeListPlayer();
		List<S_INFO_TRADE_HAVE> storageMerge    = MakeMergeListStorage();
		// コンバート
		int count = 0;
		// count maps list position to array index, so array order follows the order of the default
		// lists, not each entry's INDEX.
		foreach (S_INFO_TRADE_HAVE mergeInfo in playerMerge)
		{
			sendData.TRADE_ID[count]            = (ushort)mergeInfo.TRADE_GOODS_ID;
			sendData.TRADE_NUM[count]           = (ushort)mergeInfo.NUM;
			sendData.TRADE_SELL[count]          = (ushort)mergeInfo.SALE;
			sendData.TRADE_PURCHASE[count]      = (ushort)mergeInfo.COST;
			count++;
		}
		count = 0;
		foreach (S_INFO_TRADE_HAVE mergeInfo in storageMerge)
		{
			sendData.CATE_STORAGE_ID[count]            = (ushort)mergeInfo.TRADE_GOODS_ID;
			sendData.CATE_STORAGE_NUM[count]           = (ushort)mergeInfo.NUM;
			sendData.CATE_STORAGE_SELL[count]          = (ushort)mergeInfo.SALE;
			sendData.CATE_STORAGE_PURCHASE[count]      = (ushort)mergeInfo.COST;
			count++;
		}
		
		// 送信
		MgrGVProtcol.Send(E_PROTO.EVENT_CATE_STORAGE_CONFIRM, sendData);
	}

	/// <summary>
	/// プロトコルコールバック
	/// </summary>
	/// <param name="_proto">パケット</param>
	/// <param name="_param">銀河引数情報</param>
	/// <returns>成否</returns>
	protected bool CB_EVENT_CATE_STORAGE_CONFIRM_S(E_PROTO _proto, object _param)
	{
		// Player status and storage are reinitialised from the reply, then the base lists are
		// rebuilt and the reserves reset, making the confirmed server state the new base.
		S_RECV_EVENT_CATE_STORAGE_CONFIRM_DATA revData	= _param as S_RECV_EVENT_CATE_STORAGE_CONFIRM_DATA;

		// 自船更新
		// プレイヤーステータス情報に値をセット
		MgrGVPlayer.STATUS.Init(revData.GET_PLAYER());
		MgrGVPlayer.CATE_STORAGE.InitCateStorage(revData.GET_CATE_STORAGE());
		
		// プレイヤーステータス情報を更新
		GVWndPlayerStatus.NotifyUpdate();

		// 自船交易物
		MgrGVPlayer.TRADEGOODS_LIST.Clear();
		// Rebuilds TRADEGOODS_LIST with exactly five entries whose INDEX equals their position; an
		// ID of 0 gives an all-zero entry whatever else the reply holds, and each entry gets a
		// fresh UID.
		for (int i = 0; i < 5; i++)
		{
			if (revData.TRADE_ID[i] == 0)
			{
				S_INFO_TRADE_HAVE rInfo = new S_INFO_TRADE_HAVE();
				rInfo.Init(S_INFO_TRADE_HAVE.GetNewUID(), i, 0, 0, 0, 0);
				MgrGVPlayer.TRADEGOODS_LIST.Add(rInfo);
			}
			else 
			{
				S_INFO_TRADE_HAVE rInfo = new S_INFO_TRADE_HAVE();
				rInfo.Init(S_INFO_TRADE_HAVE.GetNewUID(), i, revData.TRADE_ID[i], revData.TRADE_NUM[i], revData.TRADE_SELL[i], revData.TRADE_PURCHASE[i]);
				MgrGVPlayer.TRADEGOODS_LIST.Add(rInfo);
			}
		}
		// Replaces m_arDefaultPlayer with a copy and pushes it straight to the ship child.
		SetDefaultListPlayer(MgrGVPlayer.TRADEGOODS_LIST);

		// 倉庫更新
		List<S_INFO_TRADE_HAVE> infoList = new List<S_INFO_TRADE_HAVE>();
		// Storage is rebuilt as nine entries indexed 0 to 8, with an empty entry wherever the
		// reply's ID is 0 or less.
		for (int i = 0; i < 9; i++)
		{
			S_INFO_TRADE_HAVE rInfo = new S_INFO_TRADE_HAVE();
			if (revData.CATE_STORAGE_ID[i] <= 0)
			{
				rInfo.Init(S_INFO_TRADE_HAVE.GetNewUID(), i, 0, 0, 0, 0);
				infoList.Add(rInfo);
			}
			else
			{
				rInfo.Init(S_INFO_TRADE_HAVE.GetNewUID(), i, revData.CATE_STORAGE_ID[i], revData.CATE_STORAGE_NUM[i], revData.CATE_STORAGE_SELL[i], revData.CATE_STORAGE_PURCHASE[i]);
				infoList.Add(rInfo);
			}			
		}
		SetDefaultListStorage(infoList);
		

		// ----------------------
		// キープ初期化
		// ----------------------
		m_arReserveStorage.Clear();
		// Reserves are recreated as fresh empty entries in the same counts as OnCreate, so nothing
		// stays pending after a confirmed reply.
		m_arReservePlayer.Clear();

		for (int i = 0; i < 5; i++)
		{
			m_arReservePlayer.Add(new S_INFO_TRADE_HAVE());
		}
		for (int i = 0; i < 9; i++)
		{
			m_arReserveStorage.Add(new S_INFO_TRADE_HAVE());
		}

        for (int i = 0; i < 5; i++)
        {
            // Capacities come from the reply, with 0 for any of the five positions the reply does
            // not cover.
            if (i >= revData.TRADE_MAX_CAPACITY.Length)
            {
                m_arCapacity[i] = 0;
            }
            else
            {
                m_arCapacity[i] = revData.TRADE_MAX_CAPACITY[i];
            }
        }

        // キャプチャ用初期化
		m_bRecycling = false;
		// Ends any capture and disables the recycle button to match.
		UpdateRecycleButton();

		return true;
	}

	//------------------------------------------------
	// 拾うボタン
	//------------------------------------------------
	protected bool FUNC_BTN_RECYCLE(int _type, object _param)
	{
		// Reads the captured slot from the child that holds it, the ship for HAVE and the storage
		// for STORAGE. The shown value is four fifths of COST per unit in integer arithmetic,
		// times NUM: COST 250 and NUM 3 give SetSale(200) and a message value of 600, while COST 7
		// gives 28 / 5 = 5.
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			S_INFO_TRADE_HAVE rInfo	= new S_INFO_TRADE_HAVE();

			// どの取引商品を選択しているかで取得方法を変える
			if (m_rCapturedGood.MODE == S_CAPTURE_TRADE_INFO.E_MODE.HAVE)
			{
				GVChildCateShipInfo wcShip = MgrWnd.Find(ID_CHILD_SHIP) as GVChildCateShipInfo;
				rInfo	= wcShip.GetHaveTrade(m_rCapturedGood.INDEX); 
			}
			else if (m_rCapturedGood.MODE == S_CAPTURE_TRADE_INFO.E_MODE.STORAGE)
			{
				GVChildCateStorage wcStorage = MgrWnd.Find(ID_CHILD_STORAGE) as GVChildCateStorage;
				rInfo	= wcStorage.GetStorageTrade(m_rCapturedGood.INDEX);
			}

			// ここで表示したい売却値にする
			rInfo.SetSale(rInfo.COST * 4 / 5);
			string msg = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_BOX_RECYCLE_CONFIRM, rInfo.SALE * rInfo.NUM);
			// Choosing Yes runs CB_BTN_RECYCLE_YES, which sends the whole merged state together
			// with the disposal.
			GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, msg, DefsCol.UI), CB_BTN_RECYCLE_YES, null, false, true);
			
			return true;
		}

		return false;
	}
	
	/// <summary>
	/// コールバック
	/// </summary>
	/// <param name='_param'>引数</param>
	protected void CB_BTN_RECYCLE_YES(object _param)
	{
		// 送信データ設定
		S_SEND_EVENT_CATE_STORAGE_CONFIRM_DATA sendData	= new S_SEND_EVENT_CATE_STORAGE_CONFIRM_DATA();
		// 交易物情報
		sendData.TRADE_ID				= new ushort[5];
		// Same packet layout as the decide path: five ship entries and nine storage entries.
		sendData.TRADE_NUM				= new ushort[5];
		sendData.TRADE_SELL				= new int[5];
		sendData.TRADE_PURCHASE			= new int[5];
		// 寄港倉庫情報
		sendData.CATE_STORAGE_ID		= new ushort[9];
		sendData.CATE_STORAGE_NUM		= new ushort[9];
		sendData.CATE_STORAGE_SELL		= new int[9];
		sendData.CATE_STORAGE_PURCHASE	= new int[9];

		// Pending moves are sent together with the disposal: the packet is the merged state with
		// the captured slot emptied, plus the RECYCLE fields naming what was discarded.
		List<S_INFO_TRADE_HAVE> playerMerge		= MakeMergeListPlayer();
		List<S_INFO_TRADE_HAVE> storageMerge	= MakeMergeListStorage();

		// 捨てる交易物情報
		S_INFO_TRADE_HAVE rInfo	= new S_INFO_TRADE_HAVE();

		// どの取引商品を選択しているかで取得方法を変える
		if (m_rCapturedGood.MODE == S_CAPTURE_TRADE_INFO.E_MODE.HAVE)
		{
			GVChildCateShipInfo wcShip = MgrWnd.Find(ID_CHILD_SHIP) as GVChildCateShipInfo;
			// The slot is emptied at rInfo.INDEX in the merged list, which lines up with its list
			// position when default entries carry INDEX equal to position, as the confirm callback
			// builds them.
			rInfo	= wcShip.GetHaveTrade(m_rCapturedGood.INDEX);
			// 自船の交易物の削除情報を作成する
			playerMerge[rInfo.INDEX]	= new S_INFO_TRADE_HAVE();
			playerMerge[rInfo.INDEX].Init(S_INFO_TRADE_HAVE.GetNewUID(), rInfo.INDEX, 0, 0, 0, 0);
		}
		else if (m_rCapturedGood.MODE == S_CAPTURE_TRADE_INFO.E_MODE.STORAGE)
		{
			GVChildCateStorage wcStorage = MgrWnd.Find(ID_CHILD_STORAGE) as GVChildCateStorage;
			rInfo	= wcStorage.GetStorageTrade(m_rCapturedGood.INDEX);
			// 倉庫の削除情報を作成する
			storageMerge[rInfo.INDEX]	= new S_INFO_TRADE_HAVE();
			storageMerge[rInfo.INDEX].Init(S_INFO_TRADE_HAVE.GetNewUID(), rInfo.INDEX, 0, 0, 0, 0);
		}

		// コンバート
		int count = 0;
		foreach (S_INFO_TRADE_HAVE mergeInfo in playerMerge)
		{
			sendData.TRADE_ID[count]				= (ushort)mergeInfo.TRADE_GOODS_ID;
			sendData.TRADE_NUM[count]				= (ushort)mergeInfo.NUM;
			sendData.TRADE_SELL[count]				= (ushort)mergeInfo.SALE;
			sendData.TRADE_PURCHASE[count]			= (ushort)mergeInfo.COST;
			count++;
		}
		count = 0;
		foreach (S_INFO_TRADE_HAVE mergeInfo in storageMerge)
		{
			sendData.CATE_STORAGE_ID[count]			= (ushort)mergeInfo.TRADE_GOODS_ID;
			sendData.CATE_STORAGE_NUM[count]		= (ushort)mergeInfo.NUM;
			sendData.CATE_STORAGE_SELL[count]		= (ushort)mergeInfo.SALE;
			sendData.CATE_STORAGE_PURCHASE[count]	= (ushort)mergeInfo.COST;
			count++;
		}

		// 拾う交易物情報
		sendData.RECYCLE_TRADE_ID	= rInfo.TRADE_GOODS_ID;
		sendData.RECYCLE_TRADE_NUM	= rInfo.NUM;
		sendData.RECYCLE_TRADE_COST	= rInfo.COST;
		
		// 送信
		MgrGVProtcol.Send(E_PROTO.EVENT_CATE_STORAGE_CONFIRM, sendData);
	}
	
	/// <summary>
	/// 拾うボタン
	/// </summary>
	/// <param name="rInfo">取るキャプチャアイテム情報</param>
	protected bool TradeGoodGet(S_CAPTURE_TRADE_INFO rInfo)
	{
		// good is the storage slot. Goods deposited this session go back from that slot to ship
		// slots holding the same goods whose reserve is negative, meaning units an earlier deposit
		// took from them.
		int good	= rInfo.INDEX;		// 寄港倉庫

		GVChildCateStorage wcStorage = MgrWnd.Find(ID_CHILD_STORAGE) as GVChildCateStorage;
		GVChildCateShipInfo wcShip = MgrWnd.Find(ID_CHILD_SHIP) as GVChildCateShipInfo;
		if (wcStorage == null || wcShip == null)
		{
			return false;
		}

		// 選択された倉庫アイテムを取得する
		S_INFO_TRADE_HAVE rStorageInfo	= wcStorage.GetStorageTrade(good);
		if (rStorageInfo == null)
		{
			return false;
		}
		if (rStorageInfo.NUM == 0)
		{
			return false;
		}
		
		// remainCost starts at the displayed NUM of the storage slot and counts down as units
		// return; the loop ends at zero or after the five ship slots.
		int remainCost	= rStorageInfo.NUM;
		for (int i = 0; i < 5; i++)
		{
			if (remainCost == 0)
			{
				break;	// 残りのコストが０になったら終了
			}
			S_INFO_TRADE_HAVE rInfSlot	= m_arReservePlayer[i];
			if (rInfSlot.TRADE_GOODS_ID != rStorageInfo.TRADE_GOODS_ID)
			{
				continue;
			}

			// Units returned to ship slot i are capped by what that slot gave up and by what the
			// storage reserve holds. Example: ship reserve -6 and storage reserve +10 give
			// Clamp(6, 0, 10) = 6; a ship reserve of 0 or more gives 0 and nothing moves.
			int iReturnNum	= Mathf.Clamp((0 - rInfSlot.NUM), 0, m_arReserveStorage[good].NUM);	// 0-rInfSlot.NUM < 持ち込み量分
			if (iReturnNum > 0)
			{
				// すべての値は先にフィールドの倉庫から持ってくるようになっているから掛け算で出して違いはない
				int iTotalCost		= rStorageInfo.COST * iReturnNum;
				int iTotalSell		= rStorageInfo.SALE * iReturnNum;
				int iAverageCost	= 0;
				int iAverageSale	= 0;
				// Prices are averaged by units only when the new total is positive. Returning all
				// 6 units to a -6 reserve makes the total 0, so both averages stay 0 and the slot
				// keeps its goods ID with NUM 0.
				if (m_arReservePlayer[i].NUM + iReturnNum > 0)
				{
					iAverageCost	= (m_arReservePlayer[i].COST * m_arReservePlayer[i].NUM + iTotalCost) / (m_arReservePlayer[i].NUM + iReturnNum);
					iAverageSale	= (m_arReservePlayer[i].SALE * m_arReservePlayer[i].NUM + iTotalSell) / (m_arReservePlayer[i].NUM + iReturnNum);
				}
				
				//和
				m_arReservePlayer[i].Init(S_INFO_TRADE_HAVE.GetNewUID(), rInfSlot.INDEX, rStorageInfo.TRADE_GOODS_ID, m_arReservePlayer[i].NUM + iReturnNum, iAverageSale, iAverageCost);

				// 倉庫情報更新
				if (m_arReserveStorage[good].NUM == iReturnNum)
				{
					// When the storage reserve is used up exactly, it is cleared to ID 0 so the
					// merge shows the base contents again; otherwise its NUM drops and its own
					// SALE and COST are kept.
					m_arReserveStorage[good].Init(S_INFO_TRADE_HAVE.GetNewUID(), rStorageInfo.INDEX, 0, 0, 0, 0);
				}
				else
				{
					m_arReserveStorage[good].Init(S_INFO_TRADE_HAVE.GetNewUID(), rStorageInfo.INDEX, rStorageInfo.TRADE_GOODS_ID, m_arReserveStorage[good].NUM - iReturnNum, 
													m_arReserveStorage[good].SALE, m_arReserveStorage[good].COST);
				}

				// remainCost falls by the units just returned, so later ship slots only take what
				// is still outstanding.
				remainCost	-= iReturnNum;
			}
		}
		// The refresh pushes the merged views and ends any capture; true is returned even if no
		// unit moved.
		RefleshChild();
		return true;
	}
	
	/// <summary>
	/// 預入れボタン
	/// </summary>
	/// <param name="rInfo">取るキャプチャアイテム情報</param>
	protected bool TradeGoodSave(S_CAPTURE_TRADE_INFO rInfo)
	{
		// good is the ship slot. Its whole displayed stack is deposited: storage slots already
		// holding the same goods are topped up in slot order, and the rest goes to the first empty
		// slot. Storage slots are read from the storage child, so the displayed merged state
		// decides what fits.
		int good	= rInfo.INDEX;		// 自船

		GVChildCateStorage wcStorage = MgrWnd.Find(ID_CHILD_STORAGE) as GVChildCateStorage;
		GVChildCateShipInfo wcShip	= MgrWnd.Find(ID_CHILD_SHIP) as GVChildCateShipInfo;
		if (wcStorage == null || wcShip == null)
		{
			return false;
		}

		// 選択された自船アイテムを取得する
		S_INFO_TRADE_HAVE rBoxInfo	= wcShip.GetHaveTrade(good);
		if (rBoxInfo == null)
		{
			return false;
		}
		if (rBoxInfo.NUM == 0)
		{
			return false;
		}
		
		int remainCost	= rBoxInfo.NUM;
		// Records the first slot with ID 0 among those visited; because the loop breaks once
		// remainCost reaches zero, only slots before that point can be recorded.
		int emptySlot	= 0;
		bool isEmptyMark = false;
		for (int i = 0; i < 9; i++)
		{
			if (remainCost == 0)
			{
				break;	// 残りのコストが０になったら終了
			}
			S_INFO_TRADE_HAVE rInfSlot	= wcStorage.GetStorageTrade(i);
			if ((rInfSlot.TRADE_GOODS_ID == 0) && (!isEmptyMark))
			{
				isEmptyMark	= true;
				emptySlot	= i;
			}
			// Same-goods slots not at exactly STORAGE_LIMIT take up to STORAGE_LIMIT minus
			// GetTotalWeight units. Example: a ship stack of 30 and a storage slot at weight 90
			// give 9 units in and 21 remaining, with TARGET_INDEX set to this slot.
			if ((rInfSlot.TRADE_GOODS_ID == rBoxInfo.TRADE_GOODS_ID) && (rInfSlot.NUM != STORAGE_LIMIT))
			{
				rInfo.TARGET_INDEX = i;
				int tmp	= rInfSlot.GetTotalWeight();
				int iRemainStock	= STORAGE_LIMIT - tmp;
				int num	= iRemainStock;
				// Caps the count at the remaining units; a slot at or above 99 weight yields 0 and
				// is left unchanged.
				int countNum = Mathf.Clamp(num, 0, remainCost);	// 求めた数は残りストック数の中に収まる
				if (countNum > 0)
				{		
					// すべての値は先に自船から持ってくるようになっているから掛け算で出して違いはない	
					int iTotalCost		= rBoxInfo.COST * countNum;
					int iTotalSell		= rBoxInfo.SALE * countNum;
					int iAverageCost	= 0;
					int iAverageSale	= 0;
					// Storage reserve prices are averaged by units. Example: a reserve of 4 units
					// at COST 100 plus 6 units at COST 50 gives (400 + 300) / 10 = 70; a fresh
					// reserve at NUM 0 simply takes the ship price.
					if (m_arReserveStorage[i].NUM + countNum > 0)
					{
						iAverageCost	= (m_arReserveStorage[i].COST * m_arReserveStorage[i].NUM + iTotalCost) / (m_arReserveStorage[i].NUM + countNum);
						iAverageSale	= (m_arReserveStorage[i].SALE * m_arReserveStorage[i].NUM + iTotalSell) / (m_arReserveStorage[i].NUM + countNum);
					}
					
					// 倉庫情報更新
					m_arReserveStorage[i].Init(S_INFO_TRADE_HAVE.GetNewUID(), rInfSlot.INDEX, rBoxInfo.TRADE_GOODS_ID, m_arReserveStorage[i].NUM + countNum, iAverageSale, iAverageCost);

					// 自船情報更新
					if(m_arReservePlayer[good].NUM == countNum)
					{
						// The ship reserve goes negative by the units moved, 0 − 9 = −9 in the
						// example; it is cleared only when its NUM equals countNum exactly.
						m_arReservePlayer[good].Init(S_INFO_TRADE_HAVE.GetNewUID(), rBoxInfo.INDEX, 0, 0, 0, 0);
					}
					else
					{
						m_arReservePlayer[good].Init(S_INFO_TRADE_HAVE.GetNewUID(), rBoxInfo.INDEX, rBoxInfo.TRADE_GOODS_ID, m_arReservePlayer[good].NUM - countNum, 
													m_arReservePlayer[good].SALE, m_arReservePlayer[good].COST);
					}
				}
				remainCost	-= countNum;
			}

			// At the last slot, with units left and an empty slot seen, the full remainder goes
			// into that slot in one step. In the example the remaining 21 land there and
			// TARGET_INDEX points to it; if no empty slot was seen, the rest stays on the ship.
			if ((i == 8) && (remainCost > 0) && (isEmptyMark))
			{
				// 倉庫枠が残っていた場合
				rInfo.TARGET_INDEX = emptySlot;
				int countNum = Mathf.Clamp(remainCost, 0, remainCost);	// 求めた数は残りストック数の中に収まる
				if (countNum > 0)
				{		
					// すべての値は先に自船から持ってくるようになっているから掛け算で出して違いはない	
					int iTotalCost		= rBoxInfo.COST * countNum;
					int iTotalSell		= rBoxInfo.SALE * countNum;
					int iAverageCost	= 0;
					int iAverageSale	= 0;
					if (m_arReserveStorage[i].NUM + countNum > 0)
					{
						iAverageCost	= (m_arReserveStorage[emptySlot].COST * m_arReserveStorage[emptySlot].NUM + iTotalCost) / (m_arReserveStorage[emptySlot].NUM + countNum);
						iAverageSale	= (m_arReserveStorage[emptySlot].SALE * m_arReserveStorage[emptySlot].NUM + iTotalSell) / (m_arReserveStorage[emptySlot].NUM + countNum);
					}
					
					// 倉庫情報更新
					m_arReserveStorage[emptySlot].Init(S_INFO_TRADE_HAVE.GetNewUID(), rInfSlot.INDEX, rBoxInfo.TRADE_GOODS_ID, m_arReserveStorage[emptySlot].NUM + countNum, iAverageSale, iAverageCost);

					// 自船情報更新
					if(m_arReservePlayer[good].NUM == countNum)
					{
						m_arReservePlayer[good].Init(S_INFO_TRADE_HAVE.GetNewUID(), rBoxInfo.INDEX, 0, 0, 0, 0);
					}
					else
					{
						m_arReservePlayer[good].Init(S_INFO_TRADE_HAVE.GetNewUID(), rBoxInfo.INDEX, rBoxInfo.TRADE_GOODS_ID, m_arReservePlayer[good].NUM - countNum, 
													m_arReservePlayer[good].SALE, m_arReservePlayer[good].COST);
					}
				}
			}
		}
		// Pushes the updated merged views to both children and ends any capture, as TradeGoodGet
		// does.
		RefleshChild();
		return true;
	}
	
	//------------------------------------------------
	// キャンセルボタン
	//------------------------------------------------
	protected bool FUNC_BTN_CANCEL(int _type, object _param)
	{
		// Recreates both reserves empty in five and nine entries, refreshes the children to show
		// the base contents and disables decide outright; no packet is sent.
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			m_arReserveStorage.Clear();
			m_arReservePlayer.Clear();

			for (int i = 0; i < 5; i++)
			{
				m_arReservePlayer.Add(new S_INFO_TRADE_HAVE());
			}
			for (int i = 0; i < 9; i++)
			{
				m_arReserveStorage.Add(new S_INFO_TRADE_HAVE());
			}

			RefleshChild();
			DisableDecideButton();
			return true;
		}
		return false;
	}

	//------------------------------------------------
	// 預入れボタン(全部)
	//------------------------------------------------
	protected bool FUNC_BTN_INSERT_ALL(int _type, object _param)
	{
		// Insert-all is ignored during a capture, and returns false before the command type is
		// even checked.
		if (m_bRecycling)
		{
			return false;
		}
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			GVChildCateShipInfo wcShip		= MgrWnd.Find(ID_CHILD_SHIP) as GVChildCateShipInfo;

			// 所持情報量分繰り返す
			for (int i = 0; i < 5; i++)
			{
				// For each ship slot up to the number of TRADE_MAX_CAPACITY entries, TradeGoodSave
				// is tried nine times with j given to SetCaptureTradeInfo. Once a stack has moved,
				// later attempts see displayed NUM 0 and return false. The loop refreshes after
				// each attempt because early returns in TradeGoodSave skip its own refresh, and
				// the next attempt reads the children's data.
				for (int j = 0; j < 9; j++)
				{
					if (i >= MgrGVPlayer.TRADE_MAX_CAPACITY.Count)
					{
						break;
					}
					S_INFO_TRADE_HAVE rInfo	=  wcShip.GetHaveTrade(i);
					if (rInfo == null)
					{
						continue;
					}

					// 自船から倉庫へキャプチャを移動させる
					S_CAPTURE_TRADE_INFO getCaptured = new S_CAPTURE_TRADE_INFO(MgrWnd.GetNewWindowID(), S_CAPTURE_TRADE_INFO.E_MODE.HAVE, i);
					getCaptured.SetCaptureTradeInfo(wcShip.GetHaveTrade(i).TRADE_GOODS_ID, j);
					TradeGoodSave(getCaptured);
					RefleshChild();
				}
			}
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// 決定ボタンの活性を抹殺する
	/// </summary>
	protected void DisableDecideButton()
	{
		// Disables decide regardless of the reserves, unlike UpdateDecideButton.
		WndBase wcBtnDecide	= MgrWnd.Find(ID_BTN_DECIDE);
		if (wcBtnDecide == null)
		{
			return;
		}
		wcBtnDecide.SetEnable(false, true);
	}
	
    /// <summary>
    /// 倉庫データのセット
    /// </summary>
    /// <param name="rList">リスト</param>
    public void SetDefaultListStorage(List<S_INFO_TRADE_HAVE> rList)
    {
        // Takes a copy of the given list and pads it to nine entries, each padded entry getting
        // its position as INDEX; a longer list is kept whole. Clear runs on the previous list
        // object before the field is replaced.
        m_arDefaultStorage.Clear();
        m_arDefaultStorage = new List<S_INFO_TRADE_HAVE>(rList);
        for (int i = m_arDefaultStorage.Count; i < 9; i++)
        {
            S_INFO_TRADE_HAVE iDef = new S_INFO_TRADE_HAVE();
            iDef.SetIndex(i);
            m_arDefaultStorage.Add(iDef);
        }

        // Pushes to the child only when it exists; during OnCreate it does not yet, and the child
        // gets the list through PARAM instead.
        GVChildCateStorage wcList = MgrWnd.Find(ID_CHILD_STORAGE) as GVChildCateStorage;
        if (wcList != null)
        {
            wcList.SetStorageDataList(m_arDefaultStorage);
        }
    }


	/// <summary>
	/// 資料室データのセット
	/// </summary>
	/// <param name="_list">リスト</param>
	public void SetDefaultListPlayer(S_LIST_TRADEGOODS _list)
	{
		// Copies TRADEGOODS_ARRAY with no padding; MakeMergeListPlayer looks up m_arReservePlayer
		// by each entry's INDEX, so every INDEX here must lie within 0 to 4.
		m_arDefaultPlayer.Clear();
		m_arDefaultPlayer		                       = new List<S_INFO_TRADE_HAVE>(_list.TRADEGOODS_ARRAY);

		GVChildCateShipInfo wcList = MgrWnd.Find(ID_CHILD_SHIP) as GVChildCateShipInfo;
		if (wcList != null)
		{
			wcList.SetTradeGoodsList(m_arDefaultPlayer);
		}
	}

	/// <summary>
	/// 倉庫数
	/// </summary>
	/// <returns>The storage.</returns>
	public static int GetStorageCount()
	{
		// Exposes the nine-slot count as a static value; the methods above also use the literal 9.
		return STORAGE_COUNT;
	}

	/// <summary>
	/// 倉庫１つあたりの容量取得
	/// </summary>
	/// <returns>The storage limit.</returns>
	public static int GetStorageLimit()
	{
		return STORAGE_LIMIT;
	}

	/// <summary>
	/// Coroutine that waits 0.5 seconds of scaled game time, then rebuilds the child views.
	/// </summary>
	private IEnumerator CoDelayedRefresh()
	{
		yield return new WaitForSeconds(0.5f);
		RefleshChild();
	}

	/// <summary>
	/// 子画面の更新
	/// </summary>
	protected void RefleshChild()
	{
		// Both children receive newly built merged lists on each call, after which the decide
		// button is re-evaluated.
		List<S_INFO_TRADE_HAVE> mergeStorageList	= null;
		GVChildCateStorage wcList = MgrWnd.Find(ID_CHILD_STORAGE) as GVChildCateStorage;
		if (wcList != null)
		{
			mergeStorageList	= MakeMergeListStorage();
			wcList.SetStorageDataList(mergeStorageList);
		}


		List<S_INFO_TRADE_HAVE> mergePlayerList	= null;
		GVChildCateShipInfo wcPlayerList = MgrWnd.Find(ID_CHILD_SHIP) as GVChildCateShipInfo;
		if (wcPlayerList != null)
		{
			mergePlayerList							= MakeMergeListPlayer();
			wcPlayerList.SetTradeGoodsList(mergePlayerList);
		}

		UpdateDecideButton();

		// Ending the capture here means every transfer, cancel and insert-all drops any pending
		// disposal selection and stops the blinking on both children.
		if (m_bRecycling)
		{
			m_bRecycling	= false;
			wcList.StopBlinkStorage();
			wcPlayerList.StopBlinkShip();
			UpdateRecycleButton();
		}
	}

	/// <summary>
	/// 差分をマージしたものを倉庫用に返す
	/// </summary>
	/// <returns>The merge list storage.</returns>
	protected List<S_INFO_TRADE_HAVE> MakeMergeListStorage()
	{
		// Rebuilds the storage view as base contents plus the pending difference, slot by slot,
		// using each base entry's INDEX to find its reserve slot. The base list is padded to nine
		// entries, so every index 0–8 exists in the nine-slot reserve list. NUM is summed; SALE and
		// COST are averaged by units when units are added, and otherwise the base values are kept.
		// For example, a base of 10 units with COST 50 plus a reserve of -4 units with
		// COST 0 gives 6 units with COST 50.
		List<S_INFO_TRADE_HAVE> mergeList	= new List<S_INFO_TRADE_HAVE>();;
		foreach (S_INFO_TRADE_HAVE rInfo in m_arDefaultStorage)
		{
			S_INFO_TRADE_HAVE rTemp	= new S_INFO_TRADE_HAVE();
			// 差分がある場合は
			if (m_arReserveStorage[rInfo.INDEX].TRADE_GOODS_ID != 0)
			{
				// A sum of exactly zero empties the slot but keeps the base entry's UID and INDEX.
				if (rInfo.NUM + m_arReserveStorage[rInfo.INDEX].NUM == 0)
				{
					rTemp.Init(rInfo.UID, rInfo.INDEX, 0, 0, 0, 0);
				}
				else
				{
					S_INFO_TRADE_HAVE rRes	= m_arReserveStorage[rInfo.INDEX];
					int iMergeSale	= rInfo.SALE;
					int iMergeCost	= rInfo.COST;
					if (rRes.NUM > 0 && rRes.NUM + rInfo.NUM > 0)
					{
						iMergeSale	= (rRes.SALE * rRes.NUM + rInfo.SALE * rInfo.NUM) / (rRes.NUM + rInfo.NUM);
						iMergeCost	= (rRes.COST * rRes.NUM + rInfo.COST * rInfo.NUM) / (rRes.NUM + rInfo.NUM);
					}
					rTemp.Init(rInfo.UID, rInfo.INDEX, rRes.TRADE_GOODS_ID, 
								rRes.NUM + rInfo.NUM, iMergeSale, iMergeCost);
				}
			}
			else
			{
				rTemp.Init(rInfo.UID, rInfo.INDEX, rInfo.TRADE_GOODS_ID, rInfo.NUM, rInfo.SALE, rInfo.COST);
			}
			mergeList.Add(rTemp);
		}
		
		return mergeList;
	}


	/// <summary>
	/// 差分をマージしたものを資料室用に返す
	/// </summary>
	/// <returns>The merge list player.</returns>
	protected List<S_INFO_TRADE_HAVE> MakeMergeListPlayer()
	{
		// Uses the same lookup by INDEX and zero-sum clearing as the storage merge, but SALE and
		// COST of base and reserve are added rather than averaged. Example: a base of 20 units at
		// COST 100 with a reserve of -9 at COST 0 gives 11 units at COST 100, while a reserve
		// carrying its own COST adds to it.
		List<S_INFO_TRADE_HAVE> mergeList	= new List<S_INFO_TRADE_HAVE>();
		foreach (S_INFO_TRADE_HAVE rInfo in m_arDefaultPlayer)
		{
			S_INFO_TRADE_HAVE rTemp	= new S_INFO_TRADE_HAVE();
			// 差分がある場合は
			if (m_arReservePlayer[rInfo.INDEX].TRADE_GOODS_ID != 0)
			{
				// Depositing the whole stack leaves base plus reserve at 0, so the ship slot shows
				// as empty with its base UID and INDEX kept.
				if (rInfo.NUM + m_arReservePlayer[rInfo.INDEX].NUM == 0)
				{
					rTemp.Init(rInfo.UID, rInfo.INDEX, 0, 0, 0, 0);
				}
				else
				{
					rTemp.Init(rInfo.UID, rInfo.INDEX, m_arReservePlayer[rInfo.INDEX].TRADE_GOODS_ID, 
								m_arReservePlayer[rInfo.INDEX].NUM + rInfo.NUM, m_arReservePlayer[rInfo.INDEX].SALE + rInfo.SALE, m_arReservePlayer[rInfo.INDEX].COST + rInfo.COST);
				}
			}
			else
			{
				rTemp.Init(rInfo.UID, rInfo.INDEX, rInfo.TRADE_GOODS_ID, rInfo.NUM, rInfo.SALE, rInfo.COST);
			}
			mergeList.Add(rTemp);
		}
			
		return mergeList;
	}

	/// <summary>
	/// 全体X取得
	/// </summary>
	/// <returns>全体X</returns>
	public static int GetGlobalX()
	{
		// Returns the fixed global X of the storage screen; GetGlobalY does the same for Y.
		return X_GLOBAL_STORAGE;
	}

	/// <summary>
	/// 全体Y取得
	/// </summary>
	/// <returns>全体Y</returns>
	public static int GetGlobalY()
	{
		return Y_GLOBAL_STORAGE;
	}
}
