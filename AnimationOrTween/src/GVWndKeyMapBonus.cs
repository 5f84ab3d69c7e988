/*
 * Shows the key map bonus list with a points label, an attached-count label, filter and sort
 * combos and a back button. The E_MODE passed in INIT_INFO.PARAM decides the content: every mode
 * lists the bonuses currently set, and PALACE mode also appends candidates from master data,
 * filtered and sorted by m_eFilter and m_eSort. Attaching or removing a bonus sends
 * KEYMAP_BONUS_CHANGE while holding a window lock. CB_KEYMAP_BONUS_CHANGE releases that lock,
 * reloads bonus data and any cleared quests, and posts a COMMAND with this window's ID. Filter and
 * sort choices only set the invalidation flag, and Rebuild recreates only the list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// キーマップBONUS画面.
/// </summary>
public class GVWndKeyMapBonus : WndBase
{
	/// <summary>
	/// Minimum row count of the list; shorter lists are padded with blank entries up to this count.
	/// </summary>
	private const int SHOW_NUM = 3;

	//  子ウィンドウ
	private const int X_CHILD = 61;
	private const int Y_CHILD = 77;

	//  ページ送りボタン
	private const int X_PAGE = 193;
	private const int Y_PAGE = 360;

	// タイトル
	private const int X_TITLE = 64;
	private const int Y_TITLE = 46;

	//  所持POINT
	private const int X_POINT = 469;
	private const int Y_POINT = 40;
	/// <summary>
	/// The point frame sits 18 pixels left of and 9 pixels above the point label, and is 128+50+64
	/// = 242 wide.
	/// </summary>
	private const int X_FRAME_POINT = X_POINT - 18;
	private const int Y_FRAME_POINT = Y_POINT - 9;
	private const int W_FRAME_POINT = 128 + 50 + 64;
	private const int H_FRAME = 40;

	//  取付数
	private const int X_BONUS_NUM = 54 + 25;
	private const int Y_BONUS_NUM = 365;
	private const int X_FRAME_BONUS_NUM = X_CHILD;
	/// <summary>
	/// The count frame is placed 4 pixels above Y_PAGE and shares the point frame's width.
	/// </summary>
	private const int Y_FRAME_BONUS_NUM = Y_PAGE - 4;
	private const int W_FRAME_BONUS_NUM = W_FRAME_POINT;

	// フィルタボタン
	private const int X_FILTER = X_FRAME_BONUS_NUM;
	private const int Y_FILTER = 33;

	// ソートボタン
	private const int X_SORT = 204;
	private const int Y_SORT = 33;


	/// <summary>
	/// Display mode read from INIT_INFO.PARAM; it keeps its zero default when no parameter is
	/// given.
	/// </summary>
	private GVWndKeyMapSubject.E_MODE m_eMode;
	/// <summary>
	/// Filter and sort for the PALACE candidate list. The combo handlers change them and
	/// MakeListWindow reads them.
	/// </summary>
	private S_FIX_ARRAY_KEYMAP_BONUS.E_FILTER m_eFilter;
	private S_FIX_ARRAY_KEYMAP_BONUS.E_SORT m_eSort;

	/// <summary>
	/// Per-instance window IDs obtained from MgrWnd when the object is constructed.
	/// </summary>
	private int ID_LBL_POINT = MgrWnd.GetNewWindowID();
	private int ID_LBL_BONUS_NUM = MgrWnd.GetNewWindowID();

	private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();
	private int ID_CHILD_LIST = MgrWnd.GetNewWindowID();
	private int ID_CHILD_PAGE_BTNS = MgrWnd.GetNewWindowID();
	private int ID_WND_FILTER = MgrWnd.GetNewWindowID();
	private int ID_WND_SORT = MgrWnd.GetNewWindowID();
	// ---------------------------------------------------------
	/// <summary>
	/// AWAKE.
	/// </summary>
	private void Start()
	{
		//	親クラスのStart関数を実行
		base.Start();
	}

	/// <summary>
	/// UPDATE.
	/// </summary>
	private void Update()
	{
		//	親クラスのUpdate関数を実行
		base.Update();
	}

	/// <summary>
	/// 生成.
	/// </summary>
	public override void OnCreate()
	{
		//	ウィンドウの配置データ受け取り	
		if (INIT_INFO.PARAM != null)
		{
			// PARAM holds the boxed E_MODE from Create, and it is cast through int back to the
			// enum.
			m_eMode = (GVWndKeyMapSubject.E_MODE)((int)INIT_INFO.PARAM);
		}

		// The list is built first, then the fixed parts. The commands and the protocol callback
		// are registered after that, before base.OnCreate.
		MakeListWindow();
		MakeParts();
		

		// 閉じる 戻るボタン
		RegCommand(ID_BTN_CLOSE, FUNC_BTN_CLOSE);

		//	キーマップリスト
		RegCommand(ID_CHILD_LIST, FUNC_CHILD_LIST);

		//	改ページ
		RegCommand(ID_CHILD_PAGE_BTNS, FUNC_CHILD_PAGEBTNS);

		// Registered at creation rather than before each send, so both attach and remove replies
		// arrive at CB_KEYMAP_BONUS_CHANGE.
		MgrGVProtcol.RegCallBack(E_PROTO.KEYMAP_BONUS_CHANGE, CB_KEYMAP_BONUS_CHANGE, null);

		ShowGuideMsg();
		base.OnCreate();
	}

	/// <summary>
	/// 挙動.
	/// </summary>
	public override void Rebuild()
	{
		// Only the list is rebuilt. The point and count labels from MakeParts keep the text they
		// were created with.
		MakeListWindow();
		base.Rebuild();
	}

	/// <summary>
	/// ウィンドウ横幅.
	/// </summary>
	public static int CalcWidth()
	{
		return 766;
	}
	/// <summary>
	/// ウィンドウ縦幅.
	/// </summary>
	public static int CalcHeight()
	{ 
		return 430;
	}

	/// <summary>
	/// [先に生成]してからセットする場合.
	/// </summary>
	/// <param name="nID">任意ID.</param>
	/// <param name="wndParent">親ウィンドウ.</param>
	/// <param name="nX">X座標.</param>
	/// <param name="nY">Y座標.</param>
	/// <param name="eMode">表示モード.</param>
	/// <param name="eAnime">開くアニメ.</param>
	public static GVWndKeyMapBonus Create(int nID, WndBase wndParent, int nX, int nY, GVWndKeyMapSubject.E_MODE eMode = GVWndKeyMapSubject.E_MODE.PALACE, InfoWnd.E_OPEN_ANIME eAnime = InfoWnd.E_OPEN_ANIME.EXPAND)
	{
		int nW = CalcWidth();
		int nH = CalcHeight();
		// Opens as a SLAVE child and passes eMode in PARAM for OnCreate to read back.
		return MgrWnd.CreateWindow<GVWndKeyMapBonus>(new InfoWnd(nID, nX, nY, nW, nH, wndParent) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE, ANIME_TYPE = eAnime, PARAM = eMode});
	}

	protected void MakeListWindow()
	{
		MgrWnd.FindDestroy(ID_CHILD_LIST);

		//   データを作る
		var keymapBonusList = MgrGVPlayer.KEYMAP_BONUS;

		//   データを入れる
		var spList = new List<GVSPItemKeyMapBonus>();

		// True only in MENU mode, and passed unchanged to every entry: set, candidate or blank.
		bool setFlag = (m_eMode == GVWndKeyMapSubject.E_MODE.MENU);
		// 設定中のモノ(BONUS_ID==0以外)
		for (int i = 0; i < keymapBonusList.BONUS_ID.Count; i++)
		{
			// A zero BONUS_ID marks an empty slot. Each set entry carries its slot index i and its
			// END_DATE.
			if (keymapBonusList.BONUS_ID[i] == 0) { continue; }

			var sp = new GVSPItemKeyMapBonus(i, keymapBonusList.BONUS_ID[i], keymapBonusList.END_DATE[i], setFlag);
			spList.Add(sp);
		}
		
		if (m_eMode == GVWndKeyMapSubject.E_MODE.PALACE)
		{
			// 候補リストを取得
			var sortIDArray = MgrGVFix.GetArrayKeyMapBonus().GetSortedList(keymapBonusList.ENABLE_BONUS_ID, m_eFilter, m_eSort);
			// 設定中のモノは除外
			var cntiID = 0;
			foreach (var sortID in sortIDArray)
			{
				// Candidates that are already set are skipped. cntiID counts only the candidates
				// that are added, so their indices start at 0, independent of the set entries.
				if (keymapBonusList.BONUS_ID.Contains(sortID)) { continue; }

				// Candidates have no end date, so DateTime.MinValue is passed.
				var sp = new GVSPItemKeyMapBonus(cntiID, sortID, DateTime.MinValue, setFlag);
				spList.Add(sp);
				cntiID++;
			}
		}

		// 設定可能限界値以内で、足りない部分は空白で埋める。
		for (int i = spList.Count; i < SHOW_NUM; i++)
		{
			var sp = new GVSPItemKeyMapBonus(i, 0, DateTime.MinValue, setFlag);
			spList.Add(sp);
		}

		//  リストを作る
		var spKeyMapList = new GVSPListKeyMapBonus(SHOW_NUM, spList.Count, spList);

		//	リストウィンドウ作成
		int nW = GVChildListKeyMapBonus.CalcWidth();
		int nH = GVChildListKeyMapBonus.CalcHeight(SHOW_NUM);
		MgrWnd.CreateWindow<GVChildListKeyMapBonus>(new InfoWnd(ID_CHILD_LIST, X_CHILD, Y_CHILD, nW, nH, this) { PARAM = spKeyMapList, CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE});
	}

	//	部品生成
	protected void MakeParts()
	{
		// 終了
		int nX = 553;
		int nY = Y_PAGE;
		int nW = 165;
		int nH = 48;
		var strLabel = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_RETURN_HOME); // <Info:0001>戻る
		var infoBtn = new InfoWnd(ID_BTN_CLOSE, nX, nY, 0, 0, this);
		var wPartsBtn = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, strLabel);
		wPartsBtn.SetSize(nW, nH);
		infoBtn.PARAM = wPartsBtn;
		GVWndComBtn.CreateFunc(infoBtn);

		// 所持ポイント
		var strPoint = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_KEYMAP_POINT_02, MgrGVPlayer.KEYMAP_BONUS.HAVE_POINT); // <Quest:0020>P獲得
		var infoPoint = new InfoWndLbl(ID_LBL_POINT, strPoint, DefsCol.UI, X_POINT, Y_POINT, MgrSystem.FS_W16, this);
		WndLbl.CreateFunc(infoPoint);

		//  フレーム
		var infoFrameP = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD, X_FRAME_POINT, Y_FRAME_POINT, W_FRAME_POINT, H_FRAME, this);
		MgrWnd.CreateWindow<WndColNull>(infoFrameP);

		// 取付数
		var strBonusNum = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_KEYMAP_BONUS_03, MgrGVPlayer.KEYMAP_BONUS.GetActiveBonusNum(), MgrGVPlayer.KEYMAP_BONUS.BONUS_MAX); // <Quest:0022>取付数：
		var infoBonusNum = new InfoWndLbl(ID_LBL_BONUS_NUM, strBonusNum, DefsCol.UI, X_BONUS_NUM, Y_BONUS_NUM, MgrSystem.FS_W16, this);
		WndLbl.CreateFunc(infoBonusNum);

		//  フレーム生成
		var infoBonusFrame = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD, X_FRAME_BONUS_NUM, Y_FRAME_BONUS_NUM, W_FRAME_BONUS_NUM, H_FRAME, this);
		MgrWnd.CreateWindow<WndColNull>(infoBonusFrame);

		//	フィルター
		GVWndUtilCombo.CreateKeyMapBonusFilter(ID_WND_FILTER, X_FILTER, Y_FILTER, this);
		//	ソート
		GVWndUtilCombo.CreateKeyMapBonusSort(ID_WND_SORT, X_SORT, Y_SORT, this);
		RegCommand(ID_WND_FILTER, FUNC_BTN_FILTER);
		RegCommand(ID_WND_SORT, FUNC_BTN_SORT);
	}

	protected void ShowGuideMsg()
	{
		// Only PALACE mode shows the footer guide, and FUNC_BTN_CLOSE hides it again in that mode.
		if(m_eMode == GVWndKeyMapSubject.E_MODE.PALACE)
		{
			GVWndFooter.Visible(true);
			// The footer is looked up by its fixed control ID. If it is absent, the footer is
			// still set visible but no guide message is set.
			GVWndFooter clanFooter = MgrWnd.Find((int)E_USER_CTRL.WND_FOOTER) as GVWndFooter;

			if (clanFooter != null)
			{
				var guideMsg = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_KEYMAP_BONUS_GUIDE);
				clanFooter.ChangeGuideMsg(guideMsg);
			}
		}
	}

	protected void HideGuideMsg()
	{
		GVWndFooter.Visible(false);
	}


	/// <summary>
	/// キーマップリストコマンド.
	/// </summary>
	/// <param name="_nType">コマンドタイプ.</param>
	/// <param name="_param">パラメータ.</param>
	protected bool FUNC_CHILD_LIST(int _nType, object _param)
	{		
		// _param holds the bonus ID as text. Both branches take a window lock, which
		// CB_KEYMAP_BONUS_CHANGE releases, and they differ only in ENABLE_FLAG: 0 attaches and 1
		// removes.
		if (_nType == (int)GVSelItemKeyMapBonus.E_COM.BONUS_SET)
		{
			Debug.Log("BONUS SET");
			MgrWnd.LockAdd();
			// 設定送信
			var sendInfo = new S_SEND_KEYMAP_BONUS_CHANGE_DATA();
			sendInfo.BONUS_ID = ushort.Parse(_param.ToString());
			sendInfo.ENABLE_FLAG = 0; // 取付
			MgrGVProtcol.Send(E_PROTO.KEYMAP_BONUS_CHANGE, sendInfo);
			return true;
		}
		else if (_nType == (int)GVSelItemKeyMapBonus.E_COM.BONUS_REMOVE)
		{
			Debug.Log("BONUS REMOVE");
			MgrWnd.LockAdd();

			var sendInfo = new S_SEND_KEYMAP_BONUS_CHANGE_DATA();
			sendInfo.BONUS_ID = ushort.Parse(_param.ToString());
			sendInfo.ENABLE_FLAG = 1; // 取り外す
			MgrGVProtcol.Send(E_PROTO.KEYMAP_BONUS_CHANGE, sendInfo);

			return true;
		}
		return false;
	}

	/// <summary>
	/// 関数[ページ];.
	/// </summary>
	/// <param name="_param">パラメータ.</param>
	protected bool FUNC_CHILD_PAGEBTNS(int _type, object _param)
	{
		if (_type == (int)GVChildPageButtons.E_COM.REFRESH)
		{
			// A page refresh rebuilds the whole list window with the current filter and sort.
			MakeListWindow();
			return true;
		}
		return false;
	}

	/// <summary>
	/// 戻る.
	/// </summary>
	protected bool FUNC_BTN_CLOSE(int _nType, object _param)
	{
		if (_nType == (int)E_COMMAND_TYPE.COMMAND)
		{
			// In both PALACE and MENU mode the handler posts COMMAND with this window's ID and the
			// same parameter; PALACE first hides the footer guide. Other modes do nothing, and
			// every path returns false.
			if( m_eMode == GVWndKeyMapSubject.E_MODE.PALACE )
			{
				HideGuideMsg();
				PostCommand(ID, (int)E_COMMAND_TYPE.COMMAND, _param);
				return false;
			}
			else if (m_eMode == GVWndKeyMapSubject.E_MODE.MENU)
			{
				PostCommand(ID, (int)E_COMMAND_TYPE.COMMAND, _param);
				return false;
			}
		}
		return false;
	}

	/// <summary>
	/// フィルター.
	/// </summary>
	protected bool FUNC_BTN_FILTER(int _type, object _param)
	{
		if (_type == (int)GVWndUtilCombo.ENUM_COMMAND.SEL_FILTER)
		{
			// The combo passes the chosen menu index as text, and it is cast directly to E_FILTER.
			int nRetMenuID = int.Parse(_param.ToString());

			// フィルターリロード
			m_eFilter = (S_FIX_ARRAY_KEYMAP_BONUS.E_FILTER)nRetMenuID;
			m_bInvalidate = true;
			return true;
		}
		return false;
	}

	/// <summary>
	/// ソート.
	/// </summary>
	protected bool FUNC_BTN_SORT(int _type, object _param)
	{
		if (_type == (int)GVWndUtilCombo.ENUM_COMMAND.SEL_FILTER)
		{
			// Same flow as the filter, with the index stored as E_SORT.
			int nRetMenuID = int.Parse(_param.ToString());

			// ソートリロード
			m_eSort = (S_FIX_ARRAY_KEYMAP_BONUS.E_SORT)nRetMenuID;
			m_bInvalidate = true;
			return true;
		}
		return false;
	}

	/// <summary>
	/// キーマップボーナス変更の通知.
	/// </summary>
	/// <param name="_proto">通信プロトコル.</param>
	/// <param name="_obj">パラメータ.</param>
	protected bool CB_KEYMAP_BONUS_CHANGE(E_PROTO _proto, object _obj)
	{
		// ロック解除
		MgrWnd.LockDel();

		// 受信情報を元に再セットアップ
		var rceiveInfo = _obj as S_RECV_KEYMAP_BONUS_CHANGE_DATA;

		// キーマップ情報はマネージャが持つので更新
		MgrGVPlayer.KEYMAP_LIST.SetSubjectMax(rceiveInfo.KEYMAP_QUEST_NUM);	//	キーマップ上限数

		// キーマップ効果値を更新
		MgrGVPlayer.KEYMAP_BONUS.Init(rceiveInfo.GET_KEYMAP_BONUS());

		// クエスト完了があった場合表示する
		if (rceiveInfo.QUEST_CLEAR_ID.Length != 0)
		{
			MgrGVPlayer.QUEST_LIST.Init(rceiveInfo.GET_QUEST(), false);
			MgrGVPlayer.STATUS.SetKeyMapCommandStep((E_KEYMAP_COMMAND_STEP)rceiveInfo.KEYMAP_COMMAND_STEP);
			MgrGVQuest.Inst.SetClearQuestID(rceiveInfo.QUEST_CLEAR_ID);
			MgrGVChat.Inst.CallQuestClearChat();
		}

		// Posts COMMAND with a null parameter and this window's ID, the same command type the back
		// button posts.
		PostCommand(ID, (int)E_COMMAND_TYPE.COMMAND, null);

		return true;
	}
}
