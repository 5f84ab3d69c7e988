/*
 * Shows a fixed 923 by 431 modal that scrolls a GVChildRegulation sub UI beside a vertical scroll
 * bar, with a decide button under it. OnCreate builds the child, the bar and the button, and maps
 * each one's commands to a FUNC_ handler. Wheel, flick and drag input all go through
 * OnWheelScroll, which moves the slider and then calls ApplyScrValue to offset the child. Changes
 * made on the bar itself reach ApplyScrValue through FUNC_SCROLL. m_nChildHeight, m_nViewHeight
 * and m_nMove are the state these paths share.
 */
using UnityEngine;

// --------------------------------------------------
// 画面実装規定
// --------------------------------------------------
public class GVWndRegulation : WndBase
{
	// 各ウィンドウのID
	private int ID_CHILD = MgrWnd.GetNewWindowID(); 
	private int ID_SCROLL = MgrWnd.GetNewWindowID(); 
	private int ID_BTN_DECIDE = MgrWnd.GetNewWindowID();

	// 余白
	public const int MARGIN = 24;

	//! 概要の高さ.
	private int m_nChildHeight;
	//! 可視領域の高さ.
	private int m_nViewHeight;
	//! スクロールが移動した値 
	private int m_nMove;

	public void Start()
	{
		base.Start();
	}

	public void Update()
	{
		base.Update();
	}
	
	// ---------------------------------------------
	//! ウィンドウの高さと横のサイズを計算する.
	public static int CalcWidth()
	{
		return 923;
	}
	public static int CalcHeight()
	{
		return 431;
	}

	// WndBase ------------------------------------
	// インスタンス化された直後に呼ばれる関数(まだオブジェクト生成されていない)
	public override void OnCreate()
	{
		// 自分のプレイヤー情報を渡す
		S_RECV_LOGIN_DATA rData = GetParam<S_RECV_LOGIN_DATA>();

		// SubUI呼ぶにスクロールバーを組み合わせるから
		m_infoInit.ATTR |= 32;

		// 子ウィンドウの生成
		int nChildWidth = GVChildRegulation.CalcWidth();
		// This first height only sizes the InfoWnd used to create the child. Once the child
		// exists, it is replaced by the height the child reports.
		m_nChildHeight = GVChildRegulation.CalcHeight();
		// 可視領域は固定値（フッター）
		m_nViewHeight = 383;
		
		InfoWnd infoCHILD = new InfoWnd(ID_CHILD, 0, 0, nChildWidth, m_nChildHeight, this);
		infoCHILD.PARAM = rData;
		// The sub UI shows an area nChildWidth by m_nViewHeight at (MARGIN, MARGIN) onto a child
		// that sits at 0,0 and is m_nChildHeight tall.
		infoCHILD.PARAM_SUBUI = new WndParamSubUI(MARGIN, MARGIN, nChildWidth, m_nViewHeight, this, false);

		// サブUI(概要)を呼んだ高さをもらうために一回作る.
		GVChildRegulation child = MgrWnd.CreateSubUI<GVChildRegulation>(infoCHILD, 2);
		// ApplyScrValue computes its travel from this value, so it must be set before any scroll
		// event arrives.
		m_nChildHeight = child.GetScrollHeight();

		// スクロールバー
		ChildParamScrollBarV scrollParam = new ChildParamScrollBarV(0.25f);
		
		// The bar sits just right of the visible area, 18 wide and exactly as tall as it.
		InfoWnd infoSCROLL = new InfoWnd (ID_SCROLL, MARGIN+nChildWidth, MARGIN, 18, m_nViewHeight, this);
		infoSCROLL.PARAM = scrollParam;

		MgrWnd.CreateScr(infoSCROLL);

		// ボタンの生成
		int nBtnX = GVWndComBtn.ComX(CalcWidth(), 7, 0);
		int nBtnY = GVWndComBtn.ComY(CalcHeight());
		InfoWnd infoBTN_DECIDE = new InfoWnd(ID_BTN_DECIDE, nBtnX, nBtnY, 0, 0, this);
		string strBtn = MgrGVFix.GetMes (E_SYS_MES.Info_MSG_INFO_DICISION);
		infoBTN_DECIDE.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_DECO, strBtn);

		// The button starts disabled. FUNC_CHILD later sets it from the bool the child sends with
		// a COMMAND.
		GVWndComBtn pBtnDecide = GVWndComBtn.CreateFunc(infoBTN_DECIDE);

		// 一回強制的に押せない状態
		pBtnDecide.SetEnable(false, true);

		RegCommand(ID_CHILD, new WndBase.CmdTable(FUNC_CHILD));
		RegCommand(ID_SCROLL, new WndBase.CmdTable(FUNC_SCROLL));
		RegCommand(ID_BTN_DECIDE, new WndBase.CmdTable(FUNC_BTN_DECIDE));
		
		base.OnCreate();
	}

	// --------------------------------------------------
	/*! マウスホイールイベントを推奨するメソッド. 
	　必要がため独自で実装する. 
	 @param fDelta : ホイールする量 
	　@return なし.
	 */
 	public override void OnWheelScroll(float fDelta)
	{
		ChildScrollBar pScroll = MgrWnd.Find(ID_SCROLL) as ChildScrollBar;

		WndBase pWndChild = MgrWnd.Find(ID_CHILD);
		
		// Without both windows there is nothing to scroll, so the slider is left unchanged.
		if(pScroll == null || pWndChild == null) {
			return;
		}
		
		// スクロールバー
		pScroll.AddSliderValue(fDelta);

		// 行う
		ApplyScrValue();
	}
	
	// --------------------------------------------------
	/*! 移動ベース.
	 @param なし.
	 @return なし.
	 */
	protected void ApplyScrValue()
	{
		ChildScrollBar pScroll = 		MgrWnd.Find (ID_SCROLL) as ChildScrollBar;
		WndBase 		pWndChild 	= 	MgrWnd.Find (ID_CHILD);

		if(pScroll == null || pWndChild == null) {
			return;
		}	
		// Travel is view height minus child height, which is negative when the child is taller,
		// scaled by the slider value. For example, view 383, child 800 and value 0.5 give
		// ceil(-208.5) = -208, since Ceil rounds negatives toward zero.
		int nMove = (int)Mathf.Ceil( (m_nViewHeight-m_nChildHeight)*pScroll.VALUE);
		// The previous offset is passed negated before the new one. m_nMove then stores the new
		// offset so the next call can do the same.
		pWndChild.MoveTo(new Vector2(0,-m_nMove));
		pWndChild.MoveTo(new Vector2(0,nMove));

		m_nMove = nMove;
	}
	
	// --------------------------------------------------
	//! 子windowからのリターンを受ける中継関数.
	protected bool FUNC_CHILD(int _type, object _param)
	{
		switch(_type) {
		case (int)E_COMMAND_TYPE.COMMAND:
			GVWndComBtn pBtnDecide = MgrWnd.Find(ID_BTN_DECIDE) as GVWndComBtn;
			if(pBtnDecide != null) {
				pBtnDecide.SetEnable((bool)_param, true);
			}
			return true;
		// Type 7 carries an ID for S_INFO_FLICK. Its Y is divided by the window height, negated,
		// and scrolled through the same path as the wheel.
		case 7:
			int nID = (int)_param;
			S_INFO_FLICK fInfo = new S_INFO_FLICK(nID);
			
			float fDelta = fInfo.Y/INIT_INFO.HEIGHT;
			OnWheelScroll(-fDelta);
			return true;
		// Type 5 carries a window ID whose CAPTURE_DIFF.y is scaled and negated the same way.
		// Nothing happens if that window is not found.
		case 5:
			WndBase pBase = MgrWnd.Find((int)_param);
			
			if(pBase != null) {
				float fDiff = pBase.CAPTURE_DIFF.y/INIT_INFO.HEIGHT;
				OnWheelScroll(-fDiff);
			}
			return true;
		default:
			// Other commands are forwarded under this window's own ID and reported as unhandled.
			PostCommand(ID, _type, _param);
			return false;	
		}
	}
		
	protected bool FUNC_BTN_DECIDE(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND) {
			// The modal is closed first, and only then is command 23 posted under this window's ID
			// with the button's parameter.
			MgrWnd.CloseModal(true);			
			PostCommand(ID, 23, _param);			
			return true;
		}
		return false;
	}
	
	// --------------------------------------------------
	//! スクロールバー関連のメッセージを処理する.
	protected virtual bool FUNC_SCROLL(int _type, object _param)
	{
		switch(_type)
		{
		case (int)E_COMMAND_TYPE.SCROLL_CHANGE:
			ApplyScrValue();
			break;
		}
		// Every type is reported handled, so bar commands other than SCROLL_CHANGE are consumed
		// without action.
		return true;
	}

	protected void CB_SYNC_ALL_S()
	{
		MgrScene.SetNext((int)E_SYS_SCENE.PORT);
	}
}
