/*
 * Builds a scrollable grid from a SelGridBase sub-UI plus optional horizontal and vertical
 * ChildScrollBar children, all looked up through MgrWnd by IDs held in this instance. In Update,
 * flick motion of the grid moves the sliders; slider commands in FUNC_SCROLL move the grid offset;
 * and list drag commands become vertical wheel steps. SetAutoScroll runs a timed vertical scroll
 * that overrides these paths and ignores user input until it finishes. A bar is created only for
 * an axis whose shown count differs from its maximum.
 */
using UnityEngine;

public class ChildGridBase : ChildBase
{
    public static int SCROLL_V_WIDTH = 28;
    public static int SCROLL_H_HEIGHT = 28;
    protected static float INPUT_RATIO_MIN = 0.1f;

    /// <summary>
    /// Each instance draws fresh window IDs when it is constructed, so several grids do not share
    /// children.
    /// </summary>
    protected int ID_H_SCROLL = MgrWnd.GetNewWindowID();
    protected int ID_V_SCROLL = MgrWnd.GetNewWindowID();
    protected int ID_LIST = MgrWnd.GetNewWindowID();
    
    protected int m_nColShow;   // 한 열당 보여줄 수 있는 Item의 갯수
    protected int m_nColMax;    // 한 열에 들어가는 Item의 최대 갯수

    protected int m_nRowShow;
    protected int m_nRowMax;

    protected bool m_bAutoScroll;
    protected float m_fWaitTime;
    protected float m_fMoveRatio;
    protected float m_fNowRatio;
    protected float m_fScrollRatioV = 1.0f;
    protected float m_fScrollRatioH = 1.0f;

	public ChildGridBase()
	{
	}

    public override void Start()
    {
    }

    public override void Update()
    {
        base.Update();
        ChildFlickable flick = MgrWnd.Find(ID_LIST) as ChildFlickable;
        ChildScrollBar vScr = MgrWnd.Find(ID_V_SCROLL) as ChildScrollBar;
        ChildScrollBar hScr = MgrWnd.Find(ID_H_SCROLL) as ChildScrollBar;
        if (m_bAutoScroll)
        {
            // Auto scroll first burns down m_fWaitTime at m_fMoveRatio times the frame time. The
            // overshoot below zero goes into the ratio and the wait stays 0, so after that each
            // frame adds m_fMoveRatio * dt. With wait 1, rate 0.5 and dt 0.1, it waits 20 frames
            // and then advances 0.05 a frame.
            m_fWaitTime -= m_fMoveRatio * MgrSystem.DeltaTime();
            float result = 0.0f;
            if (m_fWaitTime < 0)
            {
                result = m_fWaitTime * (-1.0f);
                m_fWaitTime = 0.0f;
            }
            // m_fNowRatio is never reset by SetAutoScroll, so a new run continues from the last
            // ratio.
            m_fNowRatio += result;
            if (m_fNowRatio > 1.0f)
            {
                m_fNowRatio = 1.0f;
                m_bAutoScroll = false;
                if (vScr != null)
                    vScr.AUTO_SCROLL = false;
            }

            // Velocity is cleared every frame so a flick cannot fight the scripted position.
            flick.ClearVelocity();
            flick.SetOffsetByRatioY(m_fNowRatio);
            if (vScr != null)
            {
                vScr.SetAutoSliderValue(m_fNowRatio);
            }
        }

        else if (flick != null && flick.IsMoving())
        {
            // While the grid is flicked or dragged, the sliders follow its offset ratios.
            if (hScr != null)
                hScr.SetSliderValue(flick.GetOffsetRatioX());
            if (vScr != null)
                vScr.SetSliderValue(flick.GetOffsetRatioY());
        }

    }

    public override void OnCreate()
    {
        SelParamGridBase stParam = GetParam<SelParamGridBase>();

        m_nColShow = stParam.COL_SHOW;
        m_nColMax = stParam.COL_MAX;
        m_nRowShow = stParam.ROW_SHOW;
        m_nRowMax = stParam.ROW_MAX;
        
        // The list is built first because both scroll builders look it up to reset its offset or
        // to seed the slider.
        MakeGridList();
        MakeHScroll();
        MakeVScroll();
        CalcScrollRatio();

        m_htCommand.Add(ID_LIST, new CmdTable(FUNC_BT_LIST));
        m_htCommand.Add(ID_H_SCROLL, new CmdTable(FUNC_SCROLL));
        m_htCommand.Add(ID_V_SCROLL, new CmdTable(FUNC_SCROLL));

        m_infoInit.ATTR |= 32;

        base.OnCreate();
    }

    public void Check(object rParam)
    {
        SelGridBase list = MgrWnd.Find(ID_LIST) as SelGridBase;
        if (list != null)
            list.Check(rParam);
    }

    public float GetVScrollValue()
    {
        ChildFlickable flick = MgrWnd.Find(ID_LIST) as ChildFlickable;
        if (flick == null)
            return 0.0f;

        // This is the raw offset from the flickable, not a 0..1 ratio.
        return flick.GetOffsetY();
    }

    public float GetHScrollValue()
    {
        ChildFlickable flick = MgrWnd.Find(ID_LIST) as ChildFlickable;
        if (flick == null)
            return 0.0f;

        return flick.GetOffsetX();
    }
	public void SetHScrollPos(float fScrollPos)
	{
		ChildFlickable flick = MgrWnd.Find(ID_LIST) as ChildFlickable;
		ChildScrollBar hScr = MgrWnd.Find(ID_H_SCROLL) as ChildScrollBar;
		if (flick == null || hScr == null)
			return;
		
		// SetOffsetX clamps the offset, and the slider then reads it back as a ratio so the two
		// agree.
		flick.SetOffsetX(fScrollPos);
		hScr.SetSliderValue(flick.GetOffsetRatioX());
	}
	public void SetVScrollPos(float fScrollPos)
	{
		ChildFlickable flick = MgrWnd.Find(ID_LIST) as ChildFlickable;
		ChildScrollBar vScr = MgrWnd.Find(ID_V_SCROLL) as ChildScrollBar;
		if (flick == null || vScr == null)
			return;
		
		flick.SetOffsetY(fScrollPos);
		vScr.SetSliderValue(flick.GetOffsetRatioY());
	}

    public void SetAutoScroll(float fWaitTime, float fMoveRatio)
    {
        m_bAutoScroll = true;
        m_fWaitTime = fWaitTime;
        m_fMoveRatio = fMoveRatio;
        ChildScrollBar vScr = MgrWnd.Find(ID_V_SCROLL) as ChildScrollBar;
        if (vScr != null)
            vScr.AUTO_SCROLL = true;

    }


    protected virtual void MakeGridList()
    {
        SelParamGridBase stParam = GetParam<SelParamGridBase>();

        int nX = WndBase.MX;
        int nY = WndBase.MY;

        // The content size covers every item, while the viewport passed as PARAM_SUBUI uses the
        // shown counts; the difference is the scroll distance.
        int nWidth = CalcItemWidth() * m_nColMax;   // fixed to scrollable
        int nHeight = CalcItemHeight() * m_nRowMax;  // fixed to scrollable

        MgrWnd.CreateSubUI<SelGridBase>(new InfoWnd(ID_LIST, 0, 0, nWidth, nHeight, this)
        {
            PARAM = stParam,
            PARAM_SUBUI = new WndParamSubUI(nX, nY, CalcGridShowWidth(), CalcGridShowHeight())
        }, 2);
    }

    protected virtual void MakeHScroll()
    {
        // Any earlier bar is destroyed first, so this method can be called again to rebuild the
        // bar.
        MgrWnd.FindDestroy(ID_H_SCROLL);
        ChildFlickable flick = MgrWnd.Find(ID_LIST) as ChildFlickable;

        // When every column fits, there is nothing to scroll: no bar is made and the offset
        // returns to the start.
        if (m_nColShow == m_nColMax)
        {
            if (flick != null)
                flick.SetOffsetByRatioX(0.0f);
            return;
        }

        int nX = 0;
        int nY = CalcGridShowHeight();
        int nWidth = CalcGridShowWidth();
        int nHeight = WndBase.SCR_W;
        // The handle length is the visible share; 4 of 10 columns gives 0.4.
        float  fHandleLength = (float)m_nColShow / (float)m_nColMax;

        ChildParamScrollBarH param = new ChildParamScrollBarH(fHandleLength);

        ChildScrollBar hScr = MgrWnd.CreateScr(new InfoWnd(ID_H_SCROLL, nX, nY, nWidth, nHeight, this)
        {
            PARAM = param,
        });

        if (flick != null)
        {
            float value = flick.GetOffsetRatioX();
            // A zero-width limit makes the ratio 0/0, so NaN is kept from the slider.
            if (!float.IsNaN(value))
                hScr.SetSliderValue(value);
        }
    }

    protected virtual void MakeVScroll()
    {
        MgrWnd.FindDestroy(ID_V_SCROLL);
        ChildFlickable flick = MgrWnd.Find(ID_LIST) as ChildFlickable;

        if (m_nRowShow == m_nRowMax)
        {
            if (flick != null)
                flick.SetOffsetByRatioY(0.0f);
            return;
        }

        // The vertical bar sits just right of the visible grid, 4 units clear of it.
        int nX = CalcGridShowWidth() + 4;
        int nY = 0;
        int nWidth = WndBase.SCR_W;
        int nHeight = CalcGridShowHeight();
        float fHandleLength = (float)m_nRowShow / (float)m_nRowMax;

        ChildParamScrollBarV param = new ChildParamScrollBarV(fHandleLength);
        ChildScrollBar vScr = MgrWnd.CreateScr(new InfoWnd(ID_V_SCROLL, nX, nY, nWidth, nHeight, this)
        {
            PARAM = param,
        });
        
        if (flick != null)
        {
            float value = flick.GetOffsetRatioY();
            if (!float.IsNaN(value))
                vScr.SetSliderValue(value);
        }
    }

    protected virtual int CalcItemWidth()
    {
        return SelItemBase.CalcWidth();
    }
    protected virtual int CalcItemHeight()
    {
        return SelItemBase.CalcHeight();
    }
    #region grid size
    protected virtual int CalcGridShowWidth()
    {
        return CalcItemWidth() * m_nColShow;
    }
    protected virtual int CalcGridMaxWidth()
    {
        return CalcItemWidth() * m_nColMax;
    }
    protected virtual int CalcGridShowHeight()
    {
        return CalcItemHeight() * m_nRowShow;
    }
    protected virtual int CalcGridMaxHeight()
    {
        return CalcItemHeight() * m_nRowMax;
    }
    #endregion
    #region scroll distance
    protected virtual float CalcMoveWidth()
    {
        // With an item width of 100, 10 columns and 4 shown, the grid can move 600.
        return CalcGridMaxWidth() - CalcGridShowWidth();
    }
    protected virtual float CalcMoveHeight()
    {
        return CalcGridMaxHeight() - CalcGridShowHeight();
    }
    #endregion

    public override void OnWheelScroll(float fDelta)
    {
        // Input is ignored during auto scroll. Only the vertical bar is driven here, scaled by
        // m_fScrollRatioV.
        if (m_bAutoScroll)
            return;

        ChildScrollBar vScr = MgrWnd.Find(ID_V_SCROLL) as ChildScrollBar;
        ChildFlickable flick = MgrWnd.Find(ID_LIST) as ChildFlickable;
        if (flick != null && vScr != null)
        {
            fDelta *= m_fScrollRatioV;
            vScr.AddSliderValue(fDelta);
            // The grid follows whatever value the slider holds after AddSliderValue.
            flick.SetOffsetByRatioY(vScr.VALUE);
        }
    }

    protected virtual bool FUNC_BT_LIST(int _type, object _param)
    {
        // Every list command is swallowed while auto scroll runs, including ones that would
        // otherwise be forwarded.
        if (m_bAutoScroll)
            return true;

        switch (_type)
        {
            case 11:
                PostCommand(ID, 11, _param);
                return true;

            case 7:
                {
                    // Type 7 carries packed S_INFO_FLICK data. Its Y divided by the window height
                    // becomes a negated wheel step, so a drag moves the slider by that fraction of
                    // the height.
                    int nFlickParam = (int)_param;
                    S_INFO_FLICK stInfo = new S_INFO_FLICK(nFlickParam);
                    float fValue = stInfo.Y / INIT_INFO.HEIGHT;
                    OnWheelScroll(-fValue);
                }
                return true;

            case 5:
                {
                    // Type 5 names a window by ID and uses its CAPTURE_DIFF.y in the same way.
                    WndBase wnd = MgrWnd.Find((int)_param);
                    if (wnd != null)
                    {
                        float fDist = wnd.CAPTURE_DIFF.y / INIT_INFO.HEIGHT;
                        OnWheelScroll(-fDist);
                    }
                }
                return true;
        }

        // Any other type is reposted under this grid's own ID.
        PostCommand(ID, _type, _param);
        return true;
    }

    protected virtual bool FUNC_SCROLL(int _type, object _param)
    {
        if (m_bAutoScroll)
            return true;

        switch (_type)
        {
            case 9:
                {
                    ChildScrollBar vScr = MgrWnd.Find(ID_V_SCROLL) as ChildScrollBar;
                    ChildScrollBar hScr = MgrWnd.Find(ID_H_SCROLL) as ChildScrollBar;
                    ChildFlickable flick = MgrWnd.Find(ID_LIST) as ChildFlickable;
                    // A missing bar counts as ratio 0 on its axis.
                    float fValueH = (hScr != null) ? hScr.VALUE : 0;
                    float fValueV = (vScr != null) ? vScr.VALUE : 0;
                    flick.ClearVelocity();
                    flick.SetOffsetByRatio(new Vector2(fValueH, fValueV));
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

    protected void CalcScrollRatio()
    {
        m_fScrollRatioV = 1.0f;
        m_fScrollRatioH = 1.0f;
        // v is a tenth of the maximum, rounded down; when it exceeds the shown count, the step
        // shrinks to show/v. For 100 rows with 4 shown, v is 10 and the ratio is 0.4; for 30 rows,
        // v is 3 and the ratio stays 1.
        int v = Mathf.Abs(Mathf.FloorToInt((float)m_nRowMax * INPUT_RATIO_MIN));
        if (v > m_nRowShow)
        {
            m_fScrollRatioV = (float)m_nRowShow / (float)v;
        }

        v = Mathf.Abs(Mathf.FloorToInt((float)m_nColMax * INPUT_RATIO_MIN));
        if (v > m_nColShow)
        {
            m_fScrollRatioH = (float)m_nColShow / (float)v;
        }
    }
}
