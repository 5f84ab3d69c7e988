/*
 * Runs a debug overlay: OnCreate places an FPS bar and two labels, and each frame while the window
 * is active, Update finds them again by ID and refreshes them from MgrSystem.Inst. The three IDs
 * are taken from MgrWnd when the instance is constructed, so OnCreate and Update use the same
 * ones.
 */
using UnityEngine;

/// <summary>
/// Window system observe.
/// システムを監視するUI
/// </summary>
public class WndSysObserve : WndBase
{
    int ID_LABEL_WIDGET = MgrWnd.GetNewWindowID();
    int ID_LABEL_FPS = MgrWnd.GetNewWindowID();

    int m_nBarFPSID = MgrWnd.GetNewWindowID();

	public WndSysObserve()
	{
    }

    // Use this for initialization
    public void Start()
    {
    }

    // Update is called once per frame
    public void Update()
	{
		base.Update();

		// An inactive overlay skips all lookups and text updates.
		if(!IsActive())
			return;

        WndLbl wndFPS = MgrWnd.Find(ID_LABEL_FPS) as WndLbl;
        if (wndFPS != null)
            wndFPS.SetText(GetFPSStr());

        WndBar barFPS = MgrWnd.Find(m_nBarFPSID) as WndBar;
        if (barFPS != null)
            barFPS.SetValue((int)(MgrSystem.Inst.FPS * 10));
	
        WndLbl wndWidget = MgrWnd.Find(ID_LABEL_WIDGET) as WndLbl;

        if (wndWidget != null)
        {
            string strText = GetWidgetStr();
            wndWidget.SetText(strText);
        }

    }

    public override void OnCreate()
    {
        const int MARGIN = 5;

        int nOffsetX = MARGIN;
        int nOffsetY = MARGIN;

        WndBase bar = MgrWnd.CreateBar(new InfoWndBarRB(m_nBarFPSID, nOffsetX, nOffsetY, 100, 16, 0, 0, 600, this));
        // Layout: the bar sits at (5, 5), the FPS label goes directly below it, and the widget
        // label sits to the right of the FPS label with a 20 pixel gap.
        nOffsetY += bar.INIT_INFO.HEIGHT;

        WndBase wndFPS = MgrWnd.CreateLbl(new InfoWndLblRB(ID_LABEL_FPS, GetFPSStr(), Color.white, nOffsetX, nOffsetY, MgrSystem.FS_W12, this));
        nOffsetX += wndFPS.INIT_INFO.WIDTH + 20;

        WndBase wndWidget = MgrWnd.CreateLbl(new InfoWndLblRB(ID_LABEL_WIDGET, GetWidgetStr(), Color.white, nOffsetX, nOffsetY, MgrSystem.FS_W12, this));
        
        base.OnCreate();
    }

    protected string GetCacheStr()
    {
        return "CACHE:" + MgrSystem.Inst.GetUsedCache();
    }

    protected string GetWidgetStr()
    {
        // {0,3} right-aligns the count in three characters, so 7 becomes "WND:  7".
        return "WND:" + string.Format("{0,3}", MgrSystem.Inst.NUM_WIDGET.ToString());
    }

    protected string GetFPSStr()
    {
        return "FPS:" + MgrSystem.Inst.GetFrameRate();        
    }

    /// <summary>
    /// Calls to this method are compiled only when DEBUG_CAMERA_SEA is defined.
    /// </summary>
    [System.Diagnostics.Conditional("DEBUG_CAMERA_SEA")]
    void DebugCameraSeaSetText(WndLbl wndWidget, WndLbl wndFPS, WndBar barFPS)
    {
        CameraSea gvCamera = MgrGVCamera.Inst.GetCurrentCamera() as CameraSea;
        if(null == gvCamera)
            return;

        if(wndWidget != null)
        {
            wndFPS.SetPos(new Vector2(0.0f, 5.0f));
            wndWidget.SetText(string.Empty);
        }

        int nCurrentDepthUpper;
        int nCurrentDepthUnder;
        float fDepth = gvCamera.GetPosSub_Y(out nCurrentDepthUpper, out nCurrentDepthUnder);
        if (wndFPS != null)
        {
            wndFPS.SetPos(new Vector2(0.0f, 5.0f));
            wndFPS.SetText(fDepth.ToString());
        }
        if (barFPS != null)
        {
            barFPS.SetPos(new Vector2(-60.0f, 12.0f));
            // The cast applies before % and *, so a depth of 250.4 gives 250 % 100 * 6 = 300.
            barFPS.SetValue((int)fDepth % 100 * 6);
        }
    }
}
