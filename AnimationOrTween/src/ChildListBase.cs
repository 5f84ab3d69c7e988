/*
 * Builds a vertical scrolling list from a SelListBase sub-UI and one ChildScrollBar, both found
 * through MgrWnd by this instance's IDs. In Update, flicking the list moves the slider; slider
 * commands move the list; and list drag commands become wheel steps. SetAutoScroll runs a timed
 * scroll toward ratio 1. Selection and other list commands are reposted to the owner under this
 * window's ID.
 */
using UnityEngine;

public class ChildListBase : ChildBase
{
    public static int SCROLL_WIDTH = 28;
    protected static float INPUT_RATIO_MIN = 0.1f;

    /// <summary>
    /// These are per-instance IDs drawn at construction, so separate lists get separate children.
    /// </summary>
    protected int ID_SCROLL = MgrWnd.GetNewWindowID();
    protected int ID_LIST = MgrWnd.GetNewWindowID();

    protected int m_nItemShow;   //  한 페이지당 보여줄 Item의 갯수
    protected int m_nItemNum;    // 전체 Item 갯수

    protected int m_nSelIndex;

    protected bool m_bAutoScroll;
    protected float m_fWaitTime;
    protected float m_fMoveRatio;
    protected float m_fNowRatio;
    protected float m_fScrollRatio = 1.0f;

	public ChildListBase()
	{
	}

    public int COUNT
    {
        get { return m_nItemNum; }
    }

    public int SEL_INDEX
    {
        get { return m_nSelIndex; }
    }

    public override void Start()
    {
    }

    public override void Update()
    {
        base.Update();
        ChildScrollBar vScr = MgrWnd.Find(ID_SCROLL) as ChildScrollBar;
        ChildFlickable flick = MgrWnd.Find(ID_LIST) as ChildFlickable;
        // Nothing happens, not even the auto-scroll timer, unless both the list and the bar exist.
        if (flick != null && vScr != null)
        {
            if (m_bAutoScroll)
            {
                // The wait is consumed first at m_fMoveRatio times the frame time. The overshoot
                // and every later step then advance m_fNowRatio until it passes 1 and the run
                // stops.
                m_fWaitTime -= m_fMoveRatio * MgrSystem.DeltaTime();
                float result = 0.0f;
                if (m_fWaitTime < 0)
                {
                    result = m_fWaitTime * (-1.0f);
                    m_fWaitTime = 0.0f;
                }
                m_fNowRatio += result;
				if (m_fNowRatio > 1.0f)
                {
					m_fNowRatio = 1.0f;
                    m_bAutoScroll = false;
                    vScr.AUTO_SCROLL = false;
                }

                flick.ClearVelocity();
                flick.SetOffsetByRatioY(m_fNowRatio);
                vScr.SetAutoSliderValue(m_fNowRatio);
            }
            else if (flick.IsMoving())
            {
                vScr.SetSliderValue(flick.GetOffsetRatioY());
            }
        }
    }

    public override void OnCreate()
    {
        SelParamListBase stParam = GetParam<SelParamListBase>();

        m_nItemNum = stParam.MAX_ITEM;
        m_nItemShow = stParam.SHOW_ITEM;

        // The list comes first, then the bar, then the wheel ratio, which reads the counts set
        // just above.
        MakeSelectList();
        MakeScroll();
        CalcScrollRatio();

        m_htCommand.Add(ID_SCROLL, new CmdTable(FUNC_BT_SCROLL));
        m_htCommand.Add(ID_LIST, new CmdTable(FUNC_BT_LIST));

        m_infoInit.ATTR |= 32;

        base.OnCreate();
    }

    public virtual SelItemBase GetItem(int nIndex)
    {
        SelListBase list = MgrWnd.Find(ID_LIST) as SelListBase;
        // Returns null when the list window is not found.
        if (list == null)
            return null;

        return list.GetItem(nIndex);
    }

    public float GetScroll()
    {
        ChildFlickable flick = MgrWnd.Find(ID_LIST) as ChildFlickable;
        // Returns the 0..1 vertical ratio, not the raw offset.
        return flick.GetOffsetRatioY();
    }
	
	public void SetScroll(float fValue)
	{
        ChildScrollBar vScr = MgrWnd.Find(ID_SCROLL) as ChildScrollBar;
		ChildFlickable flick = MgrWnd.Find(ID_LIST) as ChildFlickable;
		if (flick != null && vScr != null)
		{
			// Both are set from the same fValue, and SetOffsetByRatioY applies it to the list
			// without clamping.
			vScr.SetSliderValue(fValue);
			flick.SetOffsetByRatioY(fValue);
		}	
	}

    public override void OnWheelScroll(float fDelta)
    {
        ChildScrollBar vScr = MgrWnd.Find(ID_SCROLL) as ChildScrollBar;
        ChildFlickable flick = MgrWnd.Find(ID_LIST) as ChildFlickable;
        if (flick != null && vScr != null)
        {
            // The delta is scaled by m_fScrollRatio, then the list follows the slider's resulting
            // value.
            fDelta *= m_fScrollRatio;
            vScr.AddSliderValue(fDelta);
            flick.SetOffsetByRatioY(vScr.VALUE);
        }
    }

    public void SetAutoScroll(float fWaitTime, float fMoveRatio)
    {
        // m_fNowRatio is kept from the last run, so a new scroll starts where the previous one
        // ended.
        m_bAutoScroll = true;
        m_fWaitTime = fWaitTime;
        m_fMoveRatio = fMoveRatio;
        ChildScrollBar vScr = MgrWnd.Find(ID_SCROLL) as ChildScrollBar;
        if (vScr != null)
            vScr.AUTO_SCROLL = true;
    }

    protected virtual void MakeSelectList()
    {
        SelParamListBase stParam = GetParam<SelParamListBase>();
        int nX = WndBase.MX;
        int nY = WndBase.MY;

        int nWidth = CalcItemWidth();
        // The content height covers all items, while the viewport shows m_nItemShow of them; the
        // difference is what CalcMoveHeight returns.
        int nHeight = CalcItemHeight() * m_nItemNum;    // fixed to scrollable

        MgrWnd.CreateSubUI<SelListBase>(new InfoWnd(ID_LIST, 0, 0, nWidth, nHeight, this)
        {
            PARAM = stParam,
            PARAM_SUBUI = new WndParamSubUI(nX, nY, nWidth, CalcItemHeight() * m_nItemShow)
        }, 2);
    }

    protected virtual void MakeScroll()
    {
        // The bar starts SCR_W - 4 in from the right edge of this window, so its last 4 units
        // extend past that edge.
        int nX = m_infoInit.WIDTH - WndBase.SCR_W + 4;
        int nY = 0;
        int nWidth = WndBase.SCR_W;
        int nHeight = CalcItemHeight() * m_nItemShow;
        // The handle length is the visible share clamped to 1, so 8 shown of 5 items still gives a
        // full handle, and 5 of 20 gives 0.25.
        float fHandleLength = Mathf.Clamp01((float)m_nItemShow / (float)m_nItemNum);

        ChildParamScrollBarV param = new ChildParamScrollBarV(fHandleLength);

        ChildScrollBar vScr = MgrWnd.CreateScr(new InfoWnd(ID_SCROLL, nX, nY, nWidth, nHeight, this)
        {
            PARAM = param,
        });
    }

	#region 사이즈 관련 계산
	
	// 아이템 한개의 가로크기
	protected virtual int CalcItemWidth()
	{
		return SelItemBase.CalcWidth();
	}
	// 아이템 한개의 세로크기
	protected virtual int CalcItemHeight()
	{
		return SelItemBase.CalcHeight();
	}

	// 리스트에서 화면에 보여지는 부분의 세로 길이
	protected virtual int CalcListShowHeight()
	{
		return CalcItemHeight() * m_nItemShow;
	}
	// 리스트에서 전체 Item의 총 세로 길이
	protected virtual int CalcListMaxHeight()
	{
		return CalcItemHeight() * m_nItemNum;
	}
	// 스크롤 이동가능한 범위
	protected virtual float CalcMoveHeight()
	{
		return CalcListMaxHeight() - CalcListShowHeight();
	}
	
	#endregion

    protected virtual void CalcScrollRatio()
    {
        m_fScrollRatio = 1.0f;
        // For 200 items with 5 shown, v is 20 and each wheel delta is scaled by 0.25. For 40
        // items, v is 4, which is not above 5, so the ratio stays 1.
        int v = Mathf.Abs(Mathf.FloorToInt((float)m_nItemNum * INPUT_RATIO_MIN));
        if (v > m_nItemShow)
        {
            m_fScrollRatio = (float)m_nItemShow / (float)v;
        }
    }

    protected bool FUNC_BT_LIST(int _type, object _param)
    {
        switch (_type)
        {
            case 10:
                PostCommand(ID, 10, _param);
                return true;

            case 7:
                {
                    int nFlickParam = (int)_param;
                    S_INFO_FLICK stInfo = new S_INFO_FLICK(nFlickParam);
                    // Type 7 is unpacked into S_INFO_FLICK, and its Y over the window height is
                    // applied as a negated wheel step; type 5 does the same with the named
                    // window's CAPTURE_DIFF.y.
                    float fValue = stInfo.Y / INIT_INFO.HEIGHT;
                    OnWheelScroll(-fValue);
                }
                return true;

            case 5:
                {
                    WndBase wnd = MgrWnd.Find((int)_param);
                    if (wnd != null)
                    {
                        float fDist = wnd.CAPTURE_DIFF.y / INIT_INFO.HEIGHT;
                        OnWheelScroll(-fDist);
                    }
                }
                return true;
        }

        // Type 10 and any unhandled type are reposted under this list's ID.
        PostCommand(ID, _type, _param);
        return true;
    }

    protected virtual bool FUNC_BT_SCROLL(int _type, object _param)
    {
        switch (_type)
        {
            case 9:
                {
                    ChildScrollBar vScr = MgrWnd.Find(ID_SCROLL) as ChildScrollBar;
                    ChildFlickable flick = MgrWnd.Find(ID_LIST) as ChildFlickable;
                    // Type 9 stops the flick and moves the list to the slider's ratio; type 8 only
                    // stops the flick.
                    flick.ClearVelocity();
                    flick.SetOffsetByRatioY(vScr.VALUE);
                }
                break;

            case 8:
                {
                    ChildFlickable flick = MgrWnd.Find(ID_LIST) as ChildFlickable;
                    flick.ClearVelocity();
                }
                break;
        }

        return true;

    }

}
