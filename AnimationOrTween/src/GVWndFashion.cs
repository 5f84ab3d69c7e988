/*
 * Builds a two-section window with a fashion header marked by an up icon and a disrepute header
 * marked by a down icon. Below them sits a scrollable child list with a vertical scroll bar and a
 * return button. Wheel, flick and drag input all adjust the scroll bar's value through
 * OnWheelScroll. ApplyScrValue converts that value into a vertical offset for the child list, and
 * m_nMove keeps the last offset between calls.
 */
using UnityEngine;

public class GVWndFashion : WndBase
{

    private const int X_FASHION_TABLE = 34;
    private const int Y_FASHION_TABLE = 57;
    private const int X_DISREPUTE_TABLE = 450;

    private int ID_SCROLL = MgrWnd.GetNewWindowID();

    private int W_FASHION_TABLE = 820;
    private int H_FASHION_TABLE = 364;

    /// <summary>
    /// The list offset applied by the previous ApplyScrValue call.
    /// </summary>
    int m_nMove = 0;

    int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();
    int ID_CHILD = MgrWnd.GetNewWindowID();
    public enum E_COM :int
    {
        INVALID = 22,
        CLOSE,
    }
    public void Start()
    {
        base.Start();
    }

    public void Update()
    {
        base.Update();
    }

    // OnCreate
    public override void OnCreate()
    {
        int nX1 = 95;
        int nY1 = 23;
        int nX2 = 74;
        int nOff = 224;
        // The first pair of wing sprites sits at x 74 and 298, and the second pair at 494 and 718.
        // The headings are at x 198 and 608, and the arrows at 258 and 690.
        int nX3 = nX2 + 224 * 1;
        int nX4 = 718;
        int nY2 = 23;
        int nX5 = 198;
        int nX6 = nX5 + 410;
        int nX7 = 258;
        int nX8 = nX7 + 432;

        IWIconSpr iwSpr1 = new IWIconSpr((int)E_SYS_ICON.GEN_WING_L, nX2, nY2, nX1, nY1, this);
        IWIconSpr iwSpr2 = new IWIconSpr((int)E_SYS_ICON.GEN_WING_R, nX3, nY2, nX1, nY1, this);
		IWIconSpr iwSpr3 = new IWIconSpr((int)E_SYS_ICON.GEN_UP,nX7,nY2,this);
        InfoWndLbl iwLbl1 = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_TOPIC_NAME_FASHION), DefsCol.UI, nX5, nY2 -2, MgrSystem.FS_W20, this);

        MgrWnd.CreateSpr(iwSpr1);
        MgrWnd.CreateSpr(iwSpr2);
        MgrWnd.CreateLbl(iwLbl1);
        WndSprite wSprite1 = MgrWnd.CreateSpr(iwSpr3);
        wSprite1.SetColor(DefsCol.RATIO_UP, true);

        iwSpr1 = new IWIconSpr((int)E_SYS_ICON.GEN_WING_L, nX4 - nOff, nY2, nX1, nY1, this);
        iwSpr2 = new IWIconSpr((int)E_SYS_ICON.GEN_WING_R, nX4, nY2, nX1, nY1, this);
        iwLbl1 = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_TOPIC_NAME_DISREPUTE), DefsCol.UI, nX6, nY2 -2, MgrSystem.FS_W20, this);
        iwSpr3 = new IWIconSpr((int)E_SYS_ICON.GEN_DOWN, nX8, nY2, this);

       
        MgrWnd.CreateSpr(iwSpr1);
        MgrWnd.CreateSpr(iwSpr2);
        MgrWnd.CreateLbl(iwLbl1);
        WndSprite wSprite2 = MgrWnd.CreateSpr(iwSpr3);
		wSprite2.SetColor(DefsCol.RATIO_DOWN, true);

        // The list is a sub-UI clipped to the 820 × 364 table area at (34, 57), and its commands
        // are routed to FUNC_FLICK.
        MgrWnd.CreateSubUI<GVChildFashionList>(new InfoWnd(ID_CHILD, 0, 0, GVChildFashionList.CalcWidth(), GVChildFashionList.CalcHeight(), this)
            {
                PARAM_SUBUI = new WndParamSubUI(X_FASHION_TABLE, Y_FASHION_TABLE, W_FASHION_TABLE, H_FASHION_TABLE, this, false)
            },
            2);
        //ドラッグ用
        this.m_infoInit.ATTR |= 32;

		// The 18-pixel scroll bar sits immediately right of the list. Its 0.25 parameter is passed
		// through to ChildParamScrollBarV.
		MgrWnd.CreateScr(new InfoWnd(ID_SCROLL, X_FASHION_TABLE+GVChildFashionList.CalcWidth(), Y_FASHION_TABLE, 18, H_FASHION_TABLE, this) { PARAM = new ChildParamScrollBarV(0.25f) });

        // The return button is placed 1.2 button widths left of x 960 and 50 pixels above the
        // window top.
        int nPosX = (int)(960.0f - GVWPComBtnFlex.WidthBtn(E_SYS_BTN.GENERIC_CIR) * 1.2f);
        int nPosY =  -52 + 2;
        string strMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_RETURN);
        GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_CLOSE, nPosX, nPosY, 0, 0, this) { PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_CIR, strMes) });

        RegCommand(ID_BTN_CLOSE, new CmdTable(FUNC_BTN_CLOSE));
		RegCommand(ID_SCROLL, new CmdTable(FUNC_SCROLL));
		RegCommand(ID_CHILD, new CmdTable(FUNC_FLICK));

        base.OnCreate();
    }

    public static int CalcWidth()
    {
        return 911;
    }

    public static int CalcHeight()
    {
        return GVWndFashion.X_DISREPUTE_TABLE;
    }
    public override void OnWheelScroll(float fDelta) {
        ChildScrollBar chScrollbar = MgrWnd.Find(ID_SCROLL) as ChildScrollBar;
        WndBase wndScrView = MgrWnd.Find(ID_CHILD);
        if (chScrollbar == null || wndScrView == null)
        {
            return;
        }

        // Wheel input, and the flick and drag handlers that call this method, change the slider
        // value first, then reposition the list.
        chScrollbar.AddSliderValue(fDelta);
        ApplyScrValue();
    }

    protected bool FUNC_BTN_CLOSE(int _type, object _param)
    {
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            PostCommand(ID, (int)E_COM.CLOSE, null);
            return true;
        }
        return false;
    }
    protected void ApplyScrValue()
    {
        ChildScrollBar chScrollbar = MgrWnd.Find(ID_SCROLL) as ChildScrollBar;
        WndBase wndScrView = MgrWnd.Find(ID_CHILD);
        if (chScrollbar == null || wndScrView == null)
        {
            return;
        }

        // The offset is ceil((364 - list height) × slider value), which is negative when the list
        // is taller than the view. For example, a list 764 high at value 0.5 gives -200.
        int nMove = (int)Mathf.Ceil((H_FASHION_TABLE - GVChildFashionList.CalcHeight()) * chScrollbar.VALUE);
        // The old offset is passed negated before the new one, and m_nMove then records the new
        // offset for the next call.
        wndScrView.MoveTo(new Vector2(0, -m_nMove));
        wndScrView.MoveTo(new Vector2(0, nMove));
        m_nMove = nMove;
    }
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
        // Every command from the scroll bar counts as handled, but only SCROLL_CHANGE moves the
        // list.
        return true;
    }
    protected bool FUNC_FLICK(int _type, object _param)
    {
        switch (_type)
        {
            case (int)E_COMMAND_TYPE.FLICK:
                int nID = (int)_param;
                S_INFO_FLICK sFlick = new S_INFO_FLICK(nID);
                // Movement is turned into a fraction of the window height and negated before
                // reaching the slider. For example, a 45-pixel drag on this 450-high window gives
                // -0.1.
                float fMove = sFlick.Y / INIT_INFO.HEIGHT;
                OnWheelScroll(-fMove);
                return true;
            case (int)E_COMMAND_TYPE.DRAG:
                WndBase wndCap = MgrWnd.Find((int)_param);
                if (wndCap != null)
                {
                    float fMove1 = wndCap.CAPTURE_DIFF.y / INIT_INFO.HEIGHT;
                    OnWheelScroll(-fMove1);
                }
                return true;
            default:
                break;
        }
        return false;
    }
}
