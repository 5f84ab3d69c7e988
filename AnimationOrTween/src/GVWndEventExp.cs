/*
 * Shows a scrollable child window inside a fixed 383-pixel view, with a vertical scroll bar and a
 * return button. OnCreate creates the child as a sub UI, reads its real scroll height, and
 * registers handlers for the scroll bar, the close button and the child. Wheel input, scroll bar
 * changes, flicks and drags all end in ApplyScrValue, which turns the bar's value into a vertical
 * offset for the child. OnCreate sets m_nChildHeight and m_nViewHeight, which every scroll path
 * uses.
 */
using UnityEngine;

public class GVWndEventExp : WndBase
{
	public enum E_TYPE
	{
		EVENT_MAIN,
		SCOUT,
	}

	public const int MARGIN = 24;
	
	private int ID_CHILD	= MgrWnd.GetNewWindowID();
	private int ID_SCROLL	= MgrWnd.GetNewWindowID();
	private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();

	private int m_nChildHeight;
	private int m_nViewHeight;
	private int m_nMove;

	private E_TYPE m_eType;

	//---------------------------------------------------
	public GVWndEventExp()
	{
	}
	
	//---------------------------------------------------
	public void Start()
	{
		base.Start();
	}
	
	//---------------------------------------------------
	public void Update()
	{
		base.Update();	
	}

	//---------------------------------------------------
	public override void OnCreate()
	{
		m_infoInit.ATTR |= 32;

		int wChild = GVChildEventExp.CalcWidth();
		// The class height only sizes the child here; it is replaced below by the child's own
		// scroll height.
		m_nChildHeight = GVChildEventExp.CalcHeight();
		m_nViewHeight = 383;


		InfoWnd info = new InfoWnd(ID_CHILD, 0, 0, wChild, m_nChildHeight, this);
		// The child receives this window's own parameter unchanged.
		info.PARAM = INIT_INFO.PARAM;
		info.PARAM_SUBUI = new WndParamSubUI(MARGIN, MARGIN, wChild, m_nViewHeight, this, false);

		GVChildEventExp child = MgrWnd.CreateSubUI<GVChildEventExp>(info, 2);
		// 表示領域設定
		m_nChildHeight = child.GetScrollHeight();

		// The 18-pixel bar sits just right of the view, with the same top margin and height.
		MgrWnd.CreateScr(new InfoWnd(ID_SCROLL, MARGIN + wChild, MARGIN, 18, m_nViewHeight, this)
						 {PARAM = new ChildParamScrollBarV(0.25f)});

		int x = GVWndComBtn.ComX(CalcWidth(), (int)E_SYS_BTN.GENERIC_DECO, 0);
		int y = GVWndComBtn.ComY(CalcHeight());
		
		// 閉じるボタン
		InfoWnd infoCl = new InfoWnd(ID_BTN_CLOSE, x, y, 0, 0, this);
		string strClose = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_RETURN);
		infoCl.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_DECO, strClose);
		GVWndComBtn.CreateFunc(infoCl);

		RegCommand(ID_SCROLL, new CmdTable(FUNC_SCROLL));
		RegCommand(ID_BTN_CLOSE, new CmdTable(FUNC_BTN_CLOSE));
		RegCommand(ID_CHILD, new CmdTable(FUNC_FLICK));

		
		base.OnCreate();
	}

	//---------------------------------------------------
	public static int CalcWidth()
	{
		return 923;
	}

	//---------------------------------------------------
	public static int CalcHeight()
	{
		return 431;
	}

	//---------------------------------------------------
	public override void OnWheelScroll(float fDelta)
	{
		ChildScrollBar scr = MgrWnd.Find(ID_SCROLL) as ChildScrollBar;
		WndBase wndChild = MgrWnd.Find(ID_CHILD);
		if (scr == null || wndChild == null) { return; }
		// Wheel, flick and drag all change the bar value first, so the bar holds the single scroll
		// position.
		scr.AddSliderValue(fDelta);
		ApplyScrValue();
	}
	
	//---------------------------------------------------
	protected void ApplyScrValue()
	{
		ChildScrollBar scr = MgrWnd.Find(ID_SCROLL) as ChildScrollBar;
		WndBase wndChild = MgrWnd.Find(ID_CHILD);
		if (scr == null || wndChild == null) { return; }

		// Example: a child height of 800 and a value of 0.5 give ceil((383 - 800) * 0.5) =
		// ceil(-208.5) = -208; a child shorter than the view gives a positive offset.
		int move = (int)Mathf.Ceil((m_nViewHeight - m_nChildHeight) * scr.VALUE);

		// The previous offset is applied negated before the new one, and m_nMove keeps the new one
		// for the next call.
		wndChild.MoveTo(new Vector2(0, -m_nMove));
		wndChild.MoveTo(new Vector2(0, move));
		m_nMove = move;
	}

	//---------------------------------------------------
	protected bool FUNC_BTN_CLOSE(int _type, object _param)
	{
		switch (_type)
		{
		case (int)E_COMMAND_TYPE.COMMAND:
			MgrWnd.CloseModal(true);
			return true;
		}
		return false;
	}

	//---------------------------------------------------
	protected virtual bool FUNC_SCROLL(int _type, object _param)
	{
		switch (_type)
		{
		case (int)E_COMMAND_TYPE.SCROLL_CHANGE:
			ApplyScrValue();
			break;
		
		default:
			break;
		}
		// Every command type is reported as handled, not just SCROLL_CHANGE.
		return true;
	}
	
	//---------------------------------------------------
	protected bool FUNC_FLICK(int _type, object _param)
	{
		switch (_type)
		{
		case (int)E_COMMAND_TYPE.FLICK:
			{
				int n = (int)_param;
				S_INFO_FLICK info = new S_INFO_FLICK(n);

				// ドラッグ量をウインドウの高さ比でスクロール量に変換
				float fY = info.Y / INIT_INFO.HEIGHT;
				OnWheelScroll(-fY);
				
			}
			return true;
		case (int)E_COMMAND_TYPE.DRAG:
			{
				// キャプチャ先を取得してスクロールに転送
				WndBase wnd = MgrWnd.Find((int)_param);
				if (wnd != null)
				{
					Vector2 v2Move = wnd.CAPTURE_DIFF;
					float fAdd = -v2Move.y / INIT_INFO.HEIGHT;
					OnWheelScroll(fAdd);
				}
			}
			return true;
		}
		
		return false;
	}


	
}
