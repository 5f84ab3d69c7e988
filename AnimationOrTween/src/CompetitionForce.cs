/*
 * Builds the competition-event screens: an info window with event term or result text, column
 * headers and a five-row force list, plus a separate explanation window whose scrollable child
 * follows a vertical scrollbar. The info window passes its rows to GVChildListCompetitionForce,
 * which creates a GVSelListCompetitionForce sub-UI, which creates one GVSelItemCompetitionForce
 * per entry. Pressing a row's button opens a Yes/No dialog, and Yes posts a JOIN command carrying
 * the force ID. The info window has FUNC_CHILD_LIST registered for its list ID to receive that
 * command, and FUNC_CHILD_LIST sends a COMPETITION_JOIN request. The reply callback overwrites the
 * player's competition models, shows a report, and on dismissal refreshes the parent view's tabs
 * and sets the invalidate flag; the info window's Rebuild then recreates the list from the models.
 */
using System.Collections.Generic;
using UnityEngine;

//----------------------------------------
// 勢力リストUI
//----------------------------------------
public class GVChildListCompetitionForce : ChildListBase
{
/*****************************************************************************/
	// 初期化
	public GVChildListCompetitionForce()
	{
	}

	// スタート
	public override void Start()
	{
		base.Start ();
	}

	// 毎フレーム処理
	public override void Update()
	{
		base.Update ();
	}

	// エントリー作成
	protected override void MakeSelectList()
	{
		// リスト用パラメーター取得
		GVSPListCompetitionForce PARAM = GetParam <GVSPListCompetitionForce>();
		// Without list parameters no sub-UI is created, so Refresh will later find nothing and
		// return.
		if (PARAM == null)
			return;

		// サイズ取得
		int w = CalcItemWidth();
		// The content height covers every item (m_nItemNum), but the sub-UI viewport below covers
		// only m_nItemShow rows. With 10 items and 5 shown, the content is 520 high and the
		// viewport is 260.
		int h = CalcItemHeight() * m_nItemNum;

		// 本体作成
		InfoWnd info = new InfoWnd(ID_LIST, 0, 0, w, h, this);
		info.PARAM = PARAM;
		info.PARAM_SUBUI = new WndParamSubUI(0, 0, w, CalcItemHeight() * m_nItemShow, this);
		MgrWnd.CreateSubUI<GVSelListCompetitionForce>(info, 2);
	}

	//----------------------------------------
	// 再描画
	public void Refresh(List<GVSPItemCompetitionForce> arList)
	{
		// インスタンス取得
		GVSelListCompetitionForce LIST = MgrWnd.Find(ID_LIST) as GVSelListCompetitionForce;
		// If the sub-UI was never created, the new data is dropped and nothing is redrawn.
		if (LIST == null)
			return;

		// 再描画
		LIST.Refresh(arList);
	}

	// アイテム幅計算
	protected override int CalcItemWidth()
	{
		return GVSelItemCompetitionForce.CalcWidth();
	}

	// アイテム高さ計算
	protected override int CalcItemHeight()
	{
		return GVSelItemCompetitionForce.CalcHeight();
	}

//*****************************************************************************

	// サイズ計算
	public static int CalcWidth()
	{
		// The outer width adds MHX and two more pixels to the fixed 858 item width.
		return GVSelItemCompetitionForce.CalcWidth() + MHX + 2;
	}
	// 高さ計算
	public static int CalcHeight(int _show)
	{
		// With the five rows the info window uses, this gives 52 * 5 = 260.
		return GVSelItemCompetitionForce.CalcHeight() * _show;
	}
}

//----------------------------------------
// 勢力情報
//----------------------------------------
public class GVSelItemCompetitionForce : SelItemBase
{
	/// <summary>
	/// Command values are posted to the parent through PostCommand; numbering starts at 22, so JOIN
	/// is 23.
	/// </summary>
	public enum E_COM
	{
		INVALID = 22,
		JOIN,

	};

	/// <summary>
	/// Offsets are relative to the row; the button and the force-status label sit at the right end
	/// of the 858-wide row.
	/// </summary>
	private const int	BTN_X		= 721;
	private const int	BTN_Y		= 3;
	private const int	BTN_W		= 128;
	private const int	BTN_H		= 49;
	private const int	FORCE_X		= 752;
	private const int	FORCE_Y		= 15;
	private const int	RANK_X		= 13;
	private const int	RANK_Y		= 15;
	private const int	TITLE_X		= 181;
	private const int	PEOPLE_X	= 415;
	private const int	POINT_X		= 693;
	/// <summary>
	/// Each row instance takes its own window ID, so every row's join button and its command
	/// registration are separate.
	/// </summary>
	private readonly int ID_BTN_JOIN = MgrWnd.GetNewWindowID();

/*****************************************************************************/
	// 初期化
	public GVSelItemCompetitionForce()
	{
	}

	// スタート
	public void Start()
	{
		base.Start ();
	}

	// 毎フレーム処理
	public void Update()
	{
		base.Update ();
	}

	//----------------------------------------
	// サイズ計算
	public static int CalcWidth()
	{
		// Fixed row size used by the item, the select list and the child list alike, so changing
		// it resizes all of them.
		return 858;
	}
	// 高さ計算
	public static int CalcHeight()
	{
		return 52;
	}

	//----------------------------------------
	// コンテンツ表示
	protected override void MakeContents()
	{
		// パラメーター取得
		GVSPItemCompetitionForce PARAM = GetParam<GVSPItemCompetitionForce>();
		if (PARAM == null)
			return;

		// 初期値の場合は表示なし
		if (PARAM.MODE == E_COMPETITION_JOIN_TYPE.INVALID)
			return;

		// 順位テキスト
		string strRank = "--";
		// A rank of 0 is shown as "--"; any other rank is formatted through the profile message.
		if (PARAM.RANK != 0)
			strRank = MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_PRIFILE_24, PARAM.RANK );
		InfoWndLbl lblRank = new InfoWndLbl(strRank, DefsCol.UI, RANK_X, RANK_Y, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(lblRank);

		// 勢力テキスト
		string strTitle = string.Empty;
		// If the force ID has no fixed data, the title label is created with an empty string.
		S_FIX_COMPETITION_FORCE fixData = MgrGVFix.FindDataCompetitionForce(PARAM.FORCE_ID);
		if(fixData != null)
			strTitle = fixData.FORCE_NAME;
		InfoWndLbl lblTitle = new InfoWndLbl(strTitle, DefsCol.UI, TITLE_X, FORCE_Y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
		MgrWnd.CreateLbl(lblTitle);

		// 参加人数テキスト
		string strPeople = MgrGVFix.GetMes( E_SYS_MES.Competition_MSG_COMPETITION_HEADCOUNT, string.Format("{0:#,0}",PARAM.JOINED_NUM).ToString() );
		InfoWndLbl lblPeople = new InfoWndLbl(strPeople, DefsCol.UI, PEOPLE_X, FORCE_Y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
		MgrWnd.CreateLbl(lblPeople);

		// ポイントテキスト
		string strPoint = string.Format("{0:#,0}",PARAM.TOTAL_POINT).ToString() + MgrGVFix.GetMes( E_SYS_MES.Competition_MSG_COMPETITION_POINT );
		InfoWndLbl lblPoint = new InfoWndLbl(strPoint, DefsCol.UI, POINT_X, FORCE_Y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
		MgrWnd.CreateLbl(lblPoint);
	}

	//----------------------------------------
	// 絶対に前面に潜らない要素作成
	protected override void MakeLayerChild()
	{
		// パラメーター取得
		GVSPItemCompetitionForce PARAM = GetParam<GVSPItemCompetitionForce>();
		// Same guards as MakeContents, so blank rows get neither a label nor a button.
		if (PARAM == null)
			return;

		// 初期値の場合は表示なし
		if (PARAM.MODE == E_COMPETITION_JOIN_TYPE.INVALID)
			return;

		// 定義レイヤー取得
		WndBase layerButton = MgrWnd.Find(ID_LAYER_BUTTON);
		// Buttons are parented to the definition layer; without it the row shows no status at all.
		if (layerButton == null)
			return;

		// イベント状態取得
		E_EVENT_STATE eEventState = MgrGVPlayer.COMPETITION.GetState();

		// ステート他にも合わせて判定
		if (eEventState == E_EVENT_STATE.INVALID)
			return;

		// 予告中
		if(eEventState == E_EVENT_STATE.NOTICE)
		{
			// 参加しなかったと過去形で表示
			string str = MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_FREE);
			InfoWndLbl lbl = new InfoWndLbl(str, DefsCol.UI, FORCE_X, FORCE_Y, MgrSystem.FS_W16, this);
			MgrWnd.CreateLbl(lbl);
			return;
		}
		
		// 現在の配属の場合は文字で表示
		if(PARAM.FORCE_ID == MgrGVPlayer.COMPETITION_PLAYER.FORCE)
		{
			// 文言
			InfoWndLbl lbl = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_JOIN_NOW),DefsCol.UI_BLUE, FORCE_X, FORCE_Y, MgrSystem.FS_W16, this);
			MgrWnd.CreateLbl(lbl);
		}
		else
		{
			// 選択中は配属か異動かで表示変更
			string strMsg = (PARAM.MODE == E_COMPETITION_JOIN_TYPE.CHANGE ?
				MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_DO_TRANSFER) :
				MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_DO_JOIN)
			);

			// ボタン作成
			GVWndIconLblBtn btn = MgrWnd.CreateWindow<GVWndIconLblBtn>(new IWBtnBtn(ID_BTN_JOIN, (int)E_SYS_BTN.GENERIC_BLOCK,
			                                                                   BTN_X, BTN_Y, BTN_W, BTN_H, layerButton)
			{ PARAM = (int)0, TITLE = strMsg }
			);

			// 終了後は押せない
			if (btn != null && eEventState == E_EVENT_STATE.END)
				btn.SetEnable(false, true);
			
			// コマンド登録
			RegCommand(ID_BTN_JOIN, new CmdTable(FUNC_BTN_JOIN));
		}
	}

	//----------------------------------------
	// 確認ダイアログ表示
	protected void CreateConfirmDialog(string strMsg)
	{
		// メッセージ
		WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMsg, DefsCol.UI);
		// Both dialog answers call the empty FUNC_FORCE_SELECT_NO, so this dialog only shows a
		// message.
		GVWndYesNo.Create(param, FUNC_FORCE_SELECT_NO, FUNC_FORCE_SELECT_NO, false);
	}
	
	//----------------------------------------
	// 参加ボタン押下
	protected bool FUNC_BTN_JOIN(int _type, object _param)
	{
		// Only COMMAND events are handled and return true; any other type returns false. A missing
		// parameter still returns true.
		if(_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// パラメーター取得
			GVSPItemCompetitionForce PARAM = GetParam<GVSPItemCompetitionForce>();
			if (PARAM == null)
				return true;

			// 異動の場合は追加で判定
			if (PARAM.MODE == E_COMPETITION_JOIN_TYPE.CHANGE) {
				// 残り時間が24時間未満であれば
				System.DateTime serverTime = MgrGVPlayer.SYSTEM.SERVER_TIME;	// 現在時刻
				System.DateTime endTime = MgrGVPlayer.COMPETITION.END;			// 終了日時
				System.TimeSpan diffTime = endTime - serverTime;				// 計算時間
				// True when less than one whole day remains, and also when the end is already
				// past, because both fields are then negative. With 23h59m left Days is 0 and the
				// transfer is refused; with 1 day 2 hours left Days is 1 and it passes.
				if (diffTime.Days < 1 && diffTime.Hours < 24)					// 24時間を切っていれば
				{
					CreateConfirmDialog( MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_TRANSFER_NG_1) );
					return true;
				}

				// 異動は再転属禁止から48時間経過する必要あり
				System.DateTime joinTime = MgrGVPlayer.COMPETITION_PLAYER.FORCE_UPDATE_TIME;	// 異動可能日時(配属、再配属から48時間) 
				// The earliest allowed transfer is 48 hours after the last assignment; an update
				// at 10:00 on day 1 allows a transfer from 10:00 on day 3.
				joinTime = joinTime.AddHours(48); // 異動可能日時(配属、再配属から48時間) 

				if (serverTime < joinTime)										// 異動可能時刻前
				{
					// Each refusal shows a message-only dialog and returns before the Yes/No
					// confirmation is built.
					CreateConfirmDialog( MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_TRANSFER_NG_2) );
					return true;
				}

			}

			// 勢力名取得
			string strName = string.Empty;
			S_FIX_COMPETITION_FORCE fixData = MgrGVFix.FindDataCompetitionForce(PARAM.FORCE_ID);
			if(fixData != null)
				strName = fixData.FORCE_NAME;

			// 配属は配属メッセージ、異動ならば異動メッセージ
			string strMsg = MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_JOIN_YN, strName );
			// The join message is built first, then replaced when the row is in transfer mode.
			if (PARAM.MODE == E_COMPETITION_JOIN_TYPE.CHANGE)
			   strMsg = MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_TRANSFER_YN, strName );

			// メッセージ
			WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, strMsg, DefsCol.UI);
			// Only Yes leads to a request, through FUNC_FORCE_SELECT_YES.
			GVWndYesNo.Create(param, FUNC_FORCE_SELECT_YES, FUNC_FORCE_SELECT_NO, false);
			return true;
		}
		return false;
	}

	//----------------------------------------
	// 配属選択リクエスト
	protected void FUNC_FORCE_SELECT_YES(object _param)
	{
		// パラメーター取得
		GVSPItemCompetitionForce PARAM = GetParam<GVSPItemCompetitionForce>();
		if (PARAM == null)
			return;

		// 配属リクエスト
		PostCommand(ID, (int)E_COM.JOIN, PARAM.FORCE_ID);
		return;
	}

	//----------------------------------------
	// 配属選択キャンセル
	protected void FUNC_FORCE_SELECT_NO(object _param)
	{
		// Cancel, and the close of message-only dialogs, need no action.
		return;
	}
}

//----------------------------------------
// 勢力リスト
//----------------------------------------
public class GVSelListCompetitionForce : SelListBase
{
/*****************************************************************************/
	// 初期化
	public GVSelListCompetitionForce()
	{
	}
	
	// スタート
	public void Start()
	{
		base.Start ();
	}
	
	// 毎フレーム処理
	public void Update()
	{
		base.Update ();
	}

	//----------------------------------------
	// 作り直し
	public override void Rebuild()
	{
		// アイテム全削除
		for(int i=m_arChild.Count-1;i>=0;i--)
		{
			// Walks backwards so the loop stays valid if Destroy removes the entry from m_arChild.
			// The rows are then rebuilt before the base Rebuild runs.
			m_arChild[i].Destroy();
		}
		// エントリー作成
		MakeSelectItem();
		// 親関数
		base.Rebuild();
	}

	//----------------------------------------
	// 再描画
	public void Refresh(List<GVSPItemCompetitionForce> arList)
	{
		// パラメータ取得
		GVSPListCompetitionForce PARAM = GetParam<GVSPListCompetitionForce>();
		if(PARAM == null)
			return;

		// 再描画データ入れ替え
		PARAM.PARAM = arList;
		m_bInvalidate = true;
	}

	//----------------------------------------
	// 勢力リスト作成
	protected override void MakeSelectItem()
	{
		// パラメータ取得
		GVSPListCompetitionForce PARAM = GetParam<GVSPListCompetitionForce>();
		if (PARAM == null)
			return;
		
		// アイテム作成
		for(int i=0; i<m_nItemNum; ++i)
		{
			// データがなければ作らない
			if( PARAM.PARAM.Count <= i )
				continue;

			// 作成
			int y = CalcItemHeight() * i;
			int w = CalcItemWidth();
			int h = CalcItemHeight();
			// Row windows reuse the preallocated IDs in m_arChildID, so a rebuilt row takes the
			// same ID as the row it replaces.
			InfoWnd info = new InfoWnd(m_arChildID[i], 0, y, w, h, this);
			GVSPItemCompetitionForce param = PARAM.PARAM[i];
			param.SetShift(i);
			info.PARAM = param;
			MgrWnd.CreateWindow<GVSelItemCompetitionForce>(info);
		}
	}

	// アイテム幅計算
	protected override int CalcItemWidth()
	{
		return GVSelItemCompetitionForce.CalcWidth();
	}
	// アイテム高さ計算
	protected override int CalcItemHeight()
	{
		return GVSelItemCompetitionForce.CalcHeight();
	}
}


//----------------------------------------
// 経験値取得方法の説明ウィンドウ
//----------------------------------------
public class GVWndCompetitionExp : WndBase 
{
	/// <summary>
	/// The child sits 24 pixels in from the top-left corner, and its viewport is 383 high.
	/// </summary>
	private const int CHILD_X = 24;
	private const int CHILD_Y = 24;
	private const int VIEW_H = 383;

	private readonly int ID_CHILD = MgrWnd.GetNewWindowID();
	private readonly int ID_SCROLL = MgrWnd.GetNewWindowID();
	
	private int m_nChildHeight	= 0;
	
	/// <summary>
	/// Holds the offset applied last time so ApplyScrValue can reverse it before applying a new
	/// one.
	/// </summary>
	private int m_nMove			= 0;		// 子を移動させた値(x=0固定なので整数のみ)
/*****************************************************************************/
	// 初期化
	public GVWndCompetitionExp()
	{
	}
	
	// スタート
	public void Start()
	{
		base.Start();
	}
	
	// 毎フレーム処理
	public void Update()
	{
		base.Update();
	}

	//----------------------------------------
	// ウインドウ作成
	public override void OnCreate()
	{
		// コモンヘッダのみ表示する
		m_infoInit.ATTR |= 32;

		// 経験値取得方法の説明
		int w = GVChildEventExp.CalcWidth();
		int h = GVChildEventExp.CalcHeight();
		InfoWnd childInfo = new InfoWnd(ID_CHILD, 0, 0, w, h, this);
		childInfo.PARAM_SUBUI = new WndParamSubUI(CHILD_X, CHILD_Y, w, VIEW_H, this);
		GVChildCompetitionExp child = MgrWnd.CreateSubUI<GVChildCompetitionExp>(childInfo, 2);
		
		// Content height is read after the child exists; it sets both the thumb ratio and the
		// scroll range.
		m_nChildHeight = child.GetScrollHeight();
		
		// スクロール
		InfoWnd scrInfo = new InfoWnd(ID_SCROLL, CHILD_X + w, CHILD_Y, 18, VIEW_H, this);
		// The thumb ratio is the visible fraction: 383 / 766 gives 0.5. Content that fits keeps
		// 1.0.
		float fPer = 1.0f;
		if(m_nChildHeight > VIEW_H)
			fPer = (float)383 / m_nChildHeight;
		scrInfo.PARAM = new ChildParamScrollBarV(fPer);
		MgrWnd.CreateScr(scrInfo);

		// コマンド登録
		RegCommand(ID_SCROLL, new CmdTable(FUNC_SCROLL));
		// Flicks and drags on the child scroll the view through FUNC_FLICK.
		RegCommand(ID_CHILD, new CmdTable(FUNC_FLICK));

		base.OnCreate();
	}

	//----------------------------------------
	// サイズ計算
	public static int CalcWidth()
	{
		return 923;
	}
	// 高さ計算
	public static int CalcHeight()
	{
		return 431;
	}
	
	//----------------------------------------
	// マウススクロール
	public override void OnWheelScroll(float fDelta)
	{
		// スクロールバー
		ChildScrollBar pScr = MgrWnd.Find(ID_SCROLL) as ChildScrollBar;
		WndBase pChild = MgrWnd.Find(ID_CHILD) as WndBase;
		if(pScr == null || pChild == null)
			return;
		
		// 子を移動
		pScr.AddSliderValue(fDelta);
		ApplyScrValue();
	}
	//----------------------------------------
	// スクロールバーに操作
	protected void ApplyScrValue()
	{
		// スクロールバー
		ChildScrollBar pScr = MgrWnd.Find(ID_SCROLL) as ChildScrollBar;
		WndBase pChild = MgrWnd.Find(ID_CHILD) as WndBase;
		if(pScr == null || pChild == null)
			return;
		
		// 子を移動
		int nMove = (int)Mathf.Ceil((VIEW_H - m_nChildHeight) * pScr.VALUE);
		// Reverses the stored offset and applies the new one, then stores it, so repeated calls do
		// not add up.
		pChild.MoveTo(new Vector2(0, -m_nMove));
		pChild.MoveTo(new Vector2(0, nMove));
		m_nMove = nMove;
	}

	//----------------------------------------
	// スクロールコマンド
	protected virtual bool FUNC_SCROLL(int _type, object _param)
	{
		// スクロールバー操作
		if(_type == (int)E_COMMAND_TYPE.SCROLL_CHANGE)
		{
			// Dragging the scrollbar itself moves the child to match.
			ApplyScrValue();
			return true;
		}
		return false;
	}

	//----------------------------------------
	// イベントフリック
	protected bool FUNC_FLICK(int _type, object _param)
	{
		switch(_type)
		{
		// スクロール
		case (int)E_COMMAND_TYPE.FLICK:
		{
			int targetID = (int)_param;
			S_INFO_FLICK info = new S_INFO_FLICK(targetID);

			// The flick distance is scaled by the window height and negated before use as a wheel
			// delta; 43 pixels on a 431-high window gives -0.1.
			float dif = info.Y / INIT_INFO.HEIGHT;
			OnWheelScroll(-dif);
			return true;
		}
		// ドラッグ
		case (int)E_COMMAND_TYPE.DRAG:
		{
			int targetID = (int)_param;
			WndBase cptr = MgrWnd.Find(targetID);
			if (cptr != null)
			{
				// Drags use the same scaling with the captured pointer difference. The event
				// counts as handled even if the target window is gone.
				float dif = cptr.CAPTURE_DIFF.y / INIT_INFO.HEIGHT;
				OnWheelScroll(-dif);
			}
			return true;
		}
		}
		return false;
	}
}

//----------------------------------------
// 参加する勢力表示画面
//----------------------------------------
public class GVWndCompetitionForceInfo : WndBase 
{
	public enum E_COM
	{
		INVALID = 22,
		CLOSE,

	};
	
	/// <summary>
	/// The list always shows five rows; MakeForceList pads with blank entries up to this count.
	/// </summary>
	private const int LIST_SHOW_CNT	= 5;
	private const int FRAME_X		= 41;
	private const int FRAME_Y		= 26;
	private const int FRAME_W		= 858;
	private const int FRAME_H		= 97;
	private const int LIST_X		= 41;
	private const int LIST_Y		= 164;
	private const int LIST_EXP_X_1	= 57;
	private const int LIST_EXP_X_2	= 182;
	private const int LIST_EXP_X_3	= 366;
	private const int LIST_EXP_X_4	= 573;
	private const int LIST_EXP_X_5	= 784;
	private const int LIST_EXP_Y	= 139;
	private readonly int ID_CHILD_LIST = MgrWnd.GetNewWindowID();

/*****************************************************************************/
	// 初期化
	public GVWndCompetitionForceInfo()
	{
	}

	// スタート
	public void Start()
	{
		base.Start ();
	}

	// 毎フレーム処理
	public void Update()
	{
		base.Update ();
	}

	//----------------------------------------
	// サイズ計算
	public static int CalcWidth()
	{
		return 951;
	}
	// 高さ計算
	public static int CalcHeight()
	{
		return 460;
	}

	//----------------------------------------
	// 本体表示
	public override void OnCreate()
	{
		// Builds the frame and event text, then the column headers, then the list.
		MakeCompetitionExp();
		MakeListExplain();
		MakeForceList();

		//フッターへのガイドメッセージ設定
		GVWndFooter footer = (MgrWnd.Find(16)) as GVWndFooter;
		if(footer != null) {
			footer.ChangeGuideMsg( MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_GUIDE_FORCEINFORMATION) );
		}

		// 通信コマンド登録
		RegCommand(ID_CHILD_LIST, new CmdTable(FUNC_CHILD_LIST));
		// The reply to a join request arrives in CB_COMPETITION_JOIN_S.
		MgrGVProtcol.RegCallBack(E_PROTO.COMPETITION_JOIN, CB_COMPETITION_JOIN_S);

		base.OnCreate();
	}

	//----------------------------------------
	// リビルド
	public override void Rebuild()
	{
		// Only the list is recreated; the frame, event text and headers from OnCreate stay.
		MakeForceList();
		
		base.Rebuild();
	}

	//----------------------------------------
	// イベント説明
	protected void MakeCompetitionExp()
	{
		// フレーム
		InfoWnd info = new InfoWnd(MgrWnd.GetNewWindowID(), 0, 0, this);
		info.ATLAS = MgrWnd.Inst.ATLAS;
		info.SPRITE = MgrWnd.Inst.PATH_FRAME_CHILD;
		info.X = FRAME_X;
		info.Y = FRAME_Y;
		info.WIDTH = FRAME_W;
		info.HEIGHT = FRAME_H;
		// The frame is drawn in every event state, even when the state check below returns early.
		MgrWnd.CreateWindow<WndBase>(info);

		// イベントが開催前ならば説明文表示
		E_EVENT_STATE eEventState = MgrGVPlayer.COMPETITION.GetState();

		// ステート他にも合わせて判定
		if (eEventState == E_EVENT_STATE.INVALID)
			return;

		// サイズ別にフォント変更
		int inote = MgrSystem.FS_W16;
		int ifont = MgrSystem.FS_W14;

		// 予告中
		if(eEventState == E_EVENT_STATE.NOTICE)
		{
			// 見出しメッセージ
			string strTitle = MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_TERM);
			InfoWndLblC hTitle = new InfoWndLblC(strTitle, DefsCol.UI, 0, -186, inote, this);
			MgrWnd.CreateLbl(hTitle);

			// 日時
			string YmdHm = "yyyy/MM/dd HH:mm";
			string str = MgrGVPlayer.COMPETITION.BEGIN.ToString(YmdHm) + "～" + MgrGVPlayer.COMPETITION.END.ToString(YmdHm);
			InfoWndLblC lbl = new InfoWndLblC(str, DefsCol.UI, 0, -154, ifont, this);
			MgrWnd.CreateLbl(lbl);
		}
		// イベント中であれば
		else if(eEventState == E_EVENT_STATE.START)
		{
			// 見出しメッセージ
			string strTitle = MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_TERM);
			InfoWndLblC hTitle = new InfoWndLblC(strTitle, DefsCol.UI, 0, -186, inote, this);
			MgrWnd.CreateLbl(hTitle);

			// 日時
			string YmdHm = "yyyy/MM/dd HH:mm";
			string str = MgrGVPlayer.COMPETITION.BEGIN.ToString(YmdHm) + "～" + MgrGVPlayer.COMPETITION.END.ToString(YmdHm);
			InfoWndLblC lbl = new InfoWndLblC(str, DefsCol.UI, 0, -154, ifont, this);
			MgrWnd.CreateLbl(lbl);

			// 0時間0分であれば1分表示
			System.TimeSpan TIME_DIFF = MgrGVPlayer.COMPETITION.END - MgrGVPlayer.SYSTEM.SERVER_TIME;
			int hour, min;
			// TotalMinutes is split into whole hours and leftover minutes, truncated: 125.5
			// minutes gives 2 hours 5 minutes.
			hour = (int)(TIME_DIFF.TotalMinutes / 60);	// 残り時間
			min  = (int)(TIME_DIFF.TotalMinutes % 60);	// 残り分
			// Under one minute left would read 0h 0m, so at least 1 minute is shown.
			if(hour == 0 && min == 0) {
				min = 1;
			}

			// 残り時間メッセージ
			string str0 = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_TOP_1, hour.ToString(), min.ToString() );
			InfoWndLblC lbl0 = new InfoWndLblC(str0, DefsCol.UI, 0, -125, ifont, this);
			lbl0.PARAM = new GVWPDecoLbl(DefsCol.SYS, Color.black);
			MgrWnd.CreateLbl(lbl0);
		}
		// 終了後であれば結果見出し
		else if(eEventState == E_EVENT_STATE.END)
		{
			// When this flag is 1 a counting-in-progress heading replaces the result text.
			if(MgrGVPlayer.COMPETITION_RANKING.RANKING_BTN_CLOSED == 1)
			{
				// ランク登録終了前であれば見出し変更
				string strTitle = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_RANKRESULT_COUNTNOW);
				InfoWndLblC hTitle = new InfoWndLblC(strTitle, DefsCol.UI, 0, -156, inote, this);
				hTitle.PARAM = new GVWPDecoLbl(DefsCol.SYS, Color.black);
				MgrWnd.CreateLbl(hTitle);
			}
			else
			{
				uint   uiSelfRank = MgrGVPlayer.COMPETITION_RANKING.SELF_RANKING;
				ulong  ulPoint = MgrGVPlayer.COMPETITION_PLAYER.POINT;
				// True when the player's own force is the winning force.
				bool   icheck = MgrGVPlayer.COMPETITION.IsVictoryForcePlayer(MgrGVPlayer.COMPETITION_PLAYER.FORCE);

				string YmdHm = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_YMDHMS);

				string strForce = string.Empty;
				S_FIX_COMPETITION_FORCE fixData = MgrGVFix.FindDataCompetitionForce(MgrGVPlayer.COMPETITION.VICTORY_FORCE_ID);
				if (fixData != null)
					strForce = fixData.FORCE_NAME;

				// 報酬が出たか判定
				if (MgrGVPlayer.COMPETITION.IsShowReward(uiSelfRank, ulPoint))
				{
					if (icheck)		// 所属勢力が勝利勢力
					{				// ●第01使徒軍の勝利。\nおめでとう！\nランキング報酬を受け取ろう！\n　2012/03/03　18:00まで
						string strLine1 = MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_FINISHMESSAGE_2, strForce) + "\n";
						string strLine2 = MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_FINISHMESSAGE_3) + "\n";
						string strLine3 = MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_REWARD_TERM_1, MgrGVPlayer.COMPETITION.FINAL.ToString(YmdHm));
						string str = strLine1 + strLine2 + strLine3;
						InfoWndLblC lbl = new InfoWndLblC(str, DefsCol.UI, 0, -156, ifont, this);
						MgrWnd.CreateLbl(lbl);
					}
					else		// 勝利していなければ
					{			// 第00使徒軍は敗北。\nランキング報酬を受け取ろう！\n　2012/03/03　18:00まで
						string strLine1 = MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_FINISHMESSAGE_1) + "\n";
						string strLine2 = MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_FINISHMESSAGE_3) + "\n";
						string strLine3 = MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_REWARD_TERM_2, MgrGVPlayer.COMPETITION.FINAL.ToString(YmdHm));
						string str = strLine1 + strLine2 + strLine3;
						InfoWndLblC lbl = new InfoWndLblC(str, DefsCol.UI, 0, -156, ifont, this);
						MgrWnd.CreateLbl(lbl);
					}
				}
				else 
				{
					if (icheck)
					{
						if (ulPoint > 0)		// ランク外だが、ポイントを獲得していた
						{					
							string strLine1 = MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_FINISHMESSAGE_2, strForce) + "\n";
							string strLine2 = MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_REWARD_TERM_3, MgrGVPlayer.COMPETITION.FINAL.ToString(YmdHm));
							string str = strLine1 + strLine2;
							InfoWndLblC lbl = new InfoWndLblC(str, DefsCol.UI, 0, -156, ifont, this);
							MgrWnd.CreateLbl(lbl);
						}
						else 
						{
							// ランク外 かつ　0ポイント　＝　活動しなかった。
							string str = MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_FINISHMESSAGE_1);
							// One-line results use the larger heading font instead of the body
							// font.
							InfoWndLblC lbl = new InfoWndLblC(str, DefsCol.UI, 0, -156, inote, this);
							MgrWnd.CreateLbl(lbl);

						}
					}
					else 
					{
						// 勝利勢力ではなく報酬もなし
						string str = MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_FINISHMESSAGE_1);
						InfoWndLblC lbl = new InfoWndLblC(str, DefsCol.UI, 0, -156, inote, this);
						MgrWnd.CreateLbl(lbl);

					}
				}
			}
		}
	}

	//----------------------------------------
	// リスト説明
	protected void MakeListExplain()
	{
		// 順位
		InfoWndLbl lbl0 = new InfoWndLbl(MgrGVFix.GetMes( E_SYS_MES.Event_MSG_EVENT_GENERAL_ORDER ), DefsCol.UI, LIST_EXP_X_1, LIST_EXP_Y, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(lbl0);
		// 勢力名
		InfoWndLbl lbl1 = new InfoWndLbl(MgrGVFix.GetMes( E_SYS_MES.Competition_MSG_COMPETITION_FORCENAME_TITLE ), DefsCol.UI, LIST_EXP_X_2, LIST_EXP_Y, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(lbl1);
		// 参加人数
		InfoWndLbl lbl2 = new InfoWndLbl(MgrGVFix.GetMes( E_SYS_MES.Competition_MSG_COMPETITION_HEADCOUNT_TITLE ), DefsCol.UI, LIST_EXP_X_3, LIST_EXP_Y, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(lbl2);
		// ポイント
		InfoWndLbl lbl3 = new InfoWndLbl(MgrGVFix.GetMes( E_SYS_MES.Competition_MSG_COMPETITION_POINT ), DefsCol.UI, LIST_EXP_X_4, LIST_EXP_Y, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(lbl3);
		// 戦況ランク
		InfoWndLbl lbl4 = new InfoWndLbl(MgrGVFix.GetMes( E_SYS_MES.Competition_MSG_COMPETITION_SITUATION_TITLE ), DefsCol.UI, LIST_EXP_X_5, LIST_EXP_Y, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(lbl4);
	}

	//----------------------------------------
	// 勢力一覧
	protected void MakeForceList()
	{
		// リスト作成
		MgrWnd.FindDestroy(ID_CHILD_LIST);

		// 配属ならば選択
		E_COMPETITION_JOIN_TYPE type = E_COMPETITION_JOIN_TYPE.SELECT;
		// Players already in a force see transfer rows; others see join rows. This mode drives
		// both the button text and the transfer time checks.
		if (MgrGVPlayer.COMPETITION_PLAYER.IsJoinedCompetition())
			type = E_COMPETITION_JOIN_TYPE.CHANGE;

		List<GVSPItemCompetitionForce> arList = new List<GVSPItemCompetitionForce>();
		int readCnt = 0;
		// Entries with ID 0 or less are skipped. Shorter parallel arrays fall back to 0 for that
		// slot, and i stays the original slot index.
		for(int i = 0;i<MgrGVPlayer.COMPETITION_FORCE.FORCE_ID.Length;i++)
		{
			int idForce = MgrGVPlayer.COMPETITION_FORCE.FORCE_ID[i];
			GVSPItemCompetitionForce Param = null;
			if (idForce > 0)
			{
				uint max = (MgrGVPlayer.COMPETITION_FORCE.JOINED_NUM.Length > i ? MgrGVPlayer.COMPETITION_FORCE.JOINED_NUM[i] : 0);
				ulong point = (MgrGVPlayer.COMPETITION_FORCE.TOTAL_POINT.Length > i ? MgrGVPlayer.COMPETITION_FORCE.TOTAL_POINT[i] : 0);
				int rank = (MgrGVPlayer.COMPETITION_FORCE.RANK.Length > i ? MgrGVPlayer.COMPETITION_FORCE.RANK[i] : 0);
				Param = new GVSPItemCompetitionForce(i, idForce, max, point, rank, type);
				readCnt++;
				arList.Add(Param);
			}
		}
		
		// Pads to five rows with INVALID entries: three forces give two blank rows. With five or
		// more forces no padding is added.
		for(int i=readCnt; i<LIST_SHOW_CNT; i++ )
		{
			GVSPItemCompetitionForce Param = null;
			Param = new GVSPItemCompetitionForce(i, 0, 0, 0, 0, E_COMPETITION_JOIN_TYPE.INVALID);
			arList.Add(Param);
		}

		// サイズ
		int w = GVChildListCompetitionForce.CalcWidth();
		int h = GVChildListCompetitionForce.CalcHeight(LIST_SHOW_CNT);

		// 本体
		MgrWnd.CreateWindow<GVChildListCompetitionForce>(
			new InfoWnd(ID_CHILD_LIST, LIST_X, LIST_Y, w, h, this)
			{ PARAM = new GVSPListCompetitionForce(LIST_SHOW_CNT, arList.Count, arList) }
		);
	}

	//----------------------------------------
	// リストからの通知
	protected bool FUNC_CHILD_LIST(int _type, object _param)
	{
		// 配属リクエスト
		if(_type == (int)GVSelItemCompetitionForce.E_COM.JOIN)
		{
			// 勢力IDで判定
			int idForce = (int)_param;
			// A force ID of 0 is treated as handled and nothing is sent.
			if(idForce == 0)		// 念のため
				return true;

			// リクエスト
			S_SEND_COMPETITION_JOIN_DATA sdata = new S_SEND_COMPETITION_JOIN_DATA();
			// The force ID goes into the request as a single byte.
			sdata.SELECT_FORCE = (byte)idForce;
			MgrGVProtcol.Send(E_PROTO.COMPETITION_JOIN, sdata);
			return true;
		}
		return false;
	}

	// 通信コールバック
	protected bool CB_COMPETITION_JOIN_S(E_PROTO _proto, object _param)
	{
		// 受信データ取得
		S_RECV_COMPETITION_JOIN_DATA recvHandler = _param as S_RECV_COMPETITION_JOIN_DATA;
		if(recvHandler == null)
			return false;

		// The previous force is saved before the models are overwritten, because the report
		// depends on it.
		int iOldForce = MgrGVPlayer.COMPETITION_PLAYER.FORCE;

		// モデルの情報を上書きして最新にする
		MgrGVPlayer.COMPETITION.Init(recvHandler.GET_COMPETITION());
		MgrGVPlayer.COMPETITION_PLAYER.Init(recvHandler.GET_COMPETITION_PLAYER());
		MgrGVPlayer.COMPETITION_FORCE.Init(recvHandler.GET_COMPETITION_FORCE());

		// 配属した勢力
		string strForceName = string.Empty;
		S_FIX_COMPETITION_FORCE fixData = MgrGVFix.FindDataCompetitionForce(MgrGVPlayer.COMPETITION_PLAYER.FORCE);
		if (fixData != null)
			strForceName = fixData.FORCE_NAME;

		// 異動メッセージ判定
		string strReport = string.Empty;
		// A previous force of 0 means the player had no assignment, so this is reported as a join
		// rather than a transfer.
		if (iOldForce == 0)
		{
			// ○配属したよ！
			strReport = MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_JOIN_REPORT, strForceName);
		}
		else
		{
			// ○異動したよ！
			strReport = MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_TRANSFER_REPORT, strForceName);
		}

		// お知らせ表示
		WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strReport, DefsCol.UI);
		// Either answer runs FUNC_FORCE_SELECT, so the screen refreshes however the report is
		// closed.
		GVWndYesNo.Create(param, FUNC_FORCE_SELECT, FUNC_FORCE_SELECT, false);

		return true;
	}

	//----------------------------------------
	// 配属選択成功
	protected void FUNC_FORCE_SELECT(object _param)
	{
		// 選択に合わせてエンブレムの情報を変更する
		GVWndCompetitionView parent = MgrGVApp.GetView() as GVWndCompetitionView;
		if (parent != null)
		{
			parent.UpdateTabBtns();
		}

		// Marks the window for redraw so the list can show the updated force data and button
		// states.
		m_bInvalidate = true;
	}
}
