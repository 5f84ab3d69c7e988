/*
 * A small bar window that can draw one colored overlay segment as a child window on top of its
 * gauge. AddBar and SetGrowthBar both look up the "Foreground" sprite for the overlay height. Both
 * remove any earlier overlay with the shared ID_ADD_BAR first, so each call replaces the previous
 * one.
 */
using UnityEngine;

public class GVWndBarSmall : WndBar
{
	private void Start() {
	}
	
	private void Update() {
		base.Update();
	}
	
	public override void OnCreate()
    {
        base.OnCreate();
    }

    public static GVWndBarSmall CreateFunc(InfoWnd _info)
    {
        return MgrWnd.CreateWindow<GVWndBarSmall>(_info);
    }
    
    /// <summary>
    /// Applies the tint only if the window manager returned a window.
    /// </summary>
    public static GVWndBarSmall CreateFunc(InfoWnd _info, Color rCol)
    {
        GVWndBarSmall win = MgrWnd.CreateWindow<GVWndBarSmall>(_info);
        if ( null != win ) {
            win.SetColor(rCol);
        }
        return win;
    }
    
    public void AddBar(int nVal, Color _col)
    {
	    m_uiSpriteFore = MgrWnd.FindInObject(gameObject, "Foreground")
		    .GetComponent<UISlicedSprite>();
	    
	    if ( null == m_uiSpriteFore ) {
		    return;
	    }
        
        MgrWnd.FindDestroy(ID_ADD_BAR);
        
        // Division binds before the subtraction, so the offset is 1 pixel, not m_nMax-1: with
        // WIDTH 200, m_nNow 30 and m_nMax 100, nStart is 59, and nVal 50 gives nEnd 100.
        int nStart = this.m_infoInit.WIDTH * m_nNow / this.m_nMax-1;
        int nEnd = this.m_infoInit.WIDTH * nVal / this.m_nMax;
    
	    InfoWnd info = new InfoWnd(ID_ADD_BAR, MgrWnd.Inst.ATLAS, MgrWnd.PATH_GAUGE2F,
			nStart, 0, nEnd, (int)(m_uiSpriteFore.transform.localScale.y),
		    this);
	    
	    WndBase barAdd
		    = MgrWnd.CreateWindow<WndBase>(info);
	    
	    barAdd.SetColor(_col);
    }
    
    public void SetGrowthBar(int nVal, Color _col)
    {
	    m_uiSpriteFore = MgrWnd.FindInObject(gameObject, "Foreground")
		    .GetComponent<UISlicedSprite>();
	    
	    if ( null == m_uiSpriteFore ) {
		    return;
	    }
        
        MgrWnd.FindDestroy(ID_ADD_BAR);
        
        int nStart = this.m_infoInit.WIDTH * m_nNow / this.m_nMax - 2;
        // The overlay spans from the current value to nVal, padded 2 pixels each way: with WIDTH
        // 200, m_nNow 30, m_nMax 100 and nVal 50, nStart is 58 and nWidth is 42.
        int nWidth = this.m_infoInit.WIDTH * (nVal - m_nNow) / this.m_nMax + 2;
    
	    InfoWnd info = new InfoWnd(ID_ADD_BAR, MgrWnd.Inst.ATLAS, MgrWnd.PATH_GAUGE2F,
			nStart, 0, nWidth, (int)(m_uiSpriteFore.transform.localScale.y),
		    this);
	    
	    WndBase barGrowth
		    = MgrWnd.CreateWindow<WndBase>(info);
	    
	    barGrowth.SetColor(_col);
    }
}
