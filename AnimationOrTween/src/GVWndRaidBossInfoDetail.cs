/*
 * Shows a raid boss's detail content inside a fixed-height viewport that a vertical scroll bar
 * moves. OnCreate measures the content height for the given UID, sizes the scroll bar's thumb
 * ratio from it, and creates the content as a sub-UI clipped to the viewport. Wheel, flick and
 * drag input, and the bar's own changes, all end in ApplyScrValue. ApplyScrValue turns the bar's
 * value into a pixel offset and moves the content child by it.
 */
using UnityEngine;


/// <summary>
/// レイドボス情報の情報画面
/// </summary>
public class GVWndRaidBossInfoDetail : WndBase
{
	private const int WIDTH		= 468 + 9;
	private const int HEIGHT	= 375;
	
	/// <summary>
	/// The scroll bar sits 5 pixels to the right of the 477-wide frame.
	/// </summary>
	private const int SCR_X		= 477 + 5;
	
	/// <summary>
	/// ID
	/// </summary>
	private int ID_CHILD		= MgrWnd.GetNewWindowID();
	private int ID_SCROLL		= MgrWnd.GetNewWindowID();
	
	/// <summary>
	/// ビューポートのサイズ。本来の高さ
	/// </summary>
	private int m_nViewHeight;
	
	private int	m_nMove;
	
	public GVWndRaidBossInfoDetail() : base()
	{
	}
	private void Start(){base.Start();}
	private void Update(){base.Update();}
	
	public override void OnCreate()
	{
		S_INFO_UID rUID = GetParam<S_INFO_UID>();
		// This is the full height of the content, kept so that later scroll offsets can be
		// measured against it.
		int nViewHeight = GVChildRaidBossInfoDetail.CalcAllHeight(rUID);
		m_nViewHeight = nViewHeight;
		
		//スクロールさせたい
		m_infoInit.ATTR |= 32;
		
		InfoWnd rScrQues  = new InfoWnd(ID_SCROLL, SCR_X, 0, 18/*幅*/, CalcHeight(), this);
		// This is the visible share of the content, used for the thumb size. For example, 750
		// pixels of content give 375 / 750 = 0.5.
		float fRatioScr = (float)CalcHeight() / (float)nViewHeight;
		rScrQues.PARAM = new ChildParamScrollBarV(fRatioScr);
		MgrWnd.CreateScr(rScrQues);
		
		// The content child is created at full height, while PARAM_SUBUI limits what is drawn to
		// the nBookW by nBookH viewport.
		int nBookW = GVChildRaidBossInfoDetail.CalcWidth();
		int nBookH = GVChildRaidBossInfoDetail.CalcHeight();
		
		//実際に表示してるViewPortからSubUIを計上
		MgrWnd.CreateSubUI <GVChildRaidBossInfoDetail> (new InfoWnd(ID_CHILD, 0, 0, nBookW, nViewHeight, this)
		{
			PARAM = rUID,
			PARAM_SUBUI	= new WndParamSubUI(0, 0, nBookW, nBookH, this, false),
		}, 2);
		
		//フレーム
		InfoWnd rFrame = new InfoWnd(MgrWnd.GetNewWindowID(),
		MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD, 	0, 0, WIDTH, CalcHeight(), this, null);
		// The frame gets a window ID that is not stored, so nothing here can look it up again.
		MgrWnd.CreateWindow <WndBase>(rFrame);
		
		//遷移プロトコル定義
		RegCommand(ID_CHILD, FUNC_CHILD);
		RegCommand(ID_SCROLL, FUNC_SCROLL); 
		
		base.OnCreate();
	}

	/// <summary>
	/// 描画サイズ
	/// </summary>
	public static int CalcWidth() {
		return WIDTH + WndBase.SCR_W;
	}
	public static int CalcHeight() {
		return HEIGHT;
	}

	
	/// <summary>
	/// スクロールのフォーカス
	/// </summary>
	public override void OnWheelScroll(float fDelta)
	{
		//スクロールバー周辺をさわっている
		ChildScrollBar rBar = MgrWnd.Find(ID_SCROLL) as ChildScrollBar;
		WndBase rDummyFootWnd = MgrWnd.Find(ID_CHILD);
		if  (rBar == null || rDummyFootWnd == null)
		{
			return;
		}
		
		// The slider moves first, and the content then follows the bar's new value.
		rBar.AddSliderValue(fDelta);
		ApplyScrValue();
	}
	
	/// <summary>
	/// スクロールの値を適応させる
	/// </summary>
	protected void ApplyScrValue()
	{
		ChildScrollBar rBar = MgrWnd.Find(ID_SCROLL) as ChildScrollBar;
		WndBase rDummyFootWnd = MgrWnd.Find(ID_CHILD);
		if  (rBar == null || rDummyFootWnd == null)
		{
			return;
		}
		
		//スクロール量は下に
		int nScroll = (int)Mathf.Ceil((m_nViewHeight - CalcHeight()) * rBar.VALUE);
		
		// The offset is the hidden height times the bar's value. For example, (750 - 375) * 0.4
		// gives 150. MoveTo is first given the previously applied offset and then the new negative
		// one.
		rDummyFootWnd.MoveTo(new Vector2(0, m_nMove));
		rDummyFootWnd.MoveTo(new Vector2(0, -nScroll));
		
		// The offset is stored so that the next call can pair it with the first MoveTo.
		m_nMove = nScroll;
	}

	/// <summary>
	/// スクロール関連
	/// </summary>
	protected bool FUNC_CHILD(int _type, object _param)
	{
		switch (_type)
		{
		case (int)E_COMMAND_TYPE.FLICK:
			{
				int _pram = (int)_param;
				S_INFO_FLICK rFlick = new S_INFO_FLICK(_pram);
				// The flick distance is divided by the window height to get a slider delta, and
				// its sign is flipped so that content follows the finger.
				float fDelta = ((float)rFlick.Y / INIT_INFO.HEIGHT);
				
				OnWheelScroll(-fDelta);
				return true;
			}
		case (int)E_COMMAND_TYPE.DRAG:
			{
				WndBase rWndBase = MgrWnd.Find((int)_param);
				if  (rWndBase != null)
				{
					// The dragged window is looked up by the ID in _param, and its capture offset
					// is scaled the same way as a flick.
					float fDelta = ((float)rWndBase.CAPTURE_DIFF.y / INIT_INFO.HEIGHT);
					OnWheelScroll(-fDelta);
				}
				return true;
			}
		}

		// Any other command from the content is passed on under this window's own ID, and false is
		// returned.
		PostCommand(this.ID, _type, _param);
		return false;
	}
	protected virtual bool FUNC_SCROLL(int _type, object _param)
	{
		switch(_type)
		{
		case (int)E_COMMAND_TYPE.SCROLL_CHANGE:
			// A change made on the scroll bar itself only needs the content moved; the bar already
			// holds its new value.
			ApplyScrValue();
			break;
		}
		return true;
	}
}
