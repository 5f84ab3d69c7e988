/*
 * A labeled button window built from a GVWndComBtn parameter. OnCreate sizes itself, creates an
 * inner WndBtn and a label on top of it. It wires hover callbacks so the label color changes, and
 * registers FUNC_BTN. FUNC_BTN re-posts hover and click commands with this window's ID and
 * m_objParam. SetColor tints only the label, while SetBackColor tints the button. The static
 * helpers compute right-aligned button positions from atlas sizes.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVWndComBtn : WndBase
{
	private int ID_BTN = MgrWnd.GetNewWindowID();
	protected int ID_LBL = MgrWnd.GetNewWindowID();
	
	protected const int OFFSET_X = -2;
	protected const int OFFSET_Y = -1;
	
	protected List<int> ID_LIST_LBL;
	
	public GVWndComBtn(){
	}
	
	public void Start()
	{
		base.Start();
	}
	
	public void Update()
	{
		base.Update();
	}

	public override void OnCreate()
	{
		GVWPComBtn rParam = GetParam<GVWPComBtn>();
		
		int nW = (int)MgrGVAtlas.WidthBtn((int)rParam.BTN_ID);
		int nH = (int)MgrGVAtlas.HeightBtn((int)rParam.BTN_ID);
		
		Vector2 vSize;
		// A zero width or height falls back to 1.25 times the atlas size. For example, an 80-wide
		// button becomes 100.
		vSize.x = rParam.WIDTH != 0 ? rParam.WIDTH : (int)(nW*1.25);
		vSize.y = rParam.HEIGHT != 0 ? rParam.HEIGHT : (int)(nH*1.25);
		
		Resize(vSize, E_RESIZE_MODE.TOPLEFT);
		
		WndBtn winBtn = MgrWnd.CreateBtn(
			new IWBtnBtn(ID_BTN, (int)rParam.BTN_ID, 0,0, (int)vSize.x, (int)vSize.y, this));
		
		// Hovering switches the label to FONT_DISABLE, and leaving or pressing restores
		// FONT_COLOR.
		winBtn.m_rFuncOver = OnFuncON;
		winBtn.m_rFuncOverOut = OnFuncOFF;
		winBtn.m_rFuncPress = OnFuncOFF;
		
		RegCommand( ID_BTN, new CmdTable(FUNC_BTN) );
		
		// The final label offset is (-2,1) for GENERIC_CIR, (-2,2) for GENERIC_TAB, (-4,-1) for
		// GENERIC_SQU and (-2,-1) otherwise.
		int nOffX = OFFSET_X, nOffY = OFFSET_Y;
		switch ( rParam.BTN_ID )
		{
		case E_SYS_BTN.GENERIC_CIR:
			nOffY += 2;
			break;
		case E_SYS_BTN.GENERIC_TAB:
			nOffY += 3;
			break;
		case E_SYS_BTN.GENERIC_SQU:
			nOffX -= 2;
			break;
		}
		
		MgrWnd.CreateLbl(
			new InfoWndLblC(ID_LBL, rParam.TITLE, rParam.FONT_COLOR, nOffX, nOffY, rParam.FONT_SIZE, winBtn)
				{	CHILD_TYPE =  InfoWnd.E_CHILD_TYPE.SLAVE});
		
		base.OnCreate();
	}
	
	public void SetNormal()
	{
		OnFuncOFF();
		WndBtn winBtn = MgrWnd.Find(ID_BTN) as WndBtn;
		if ( null != winBtn ) {
			winBtn.SetEnable(true, false);
			winBtn.ChangeSprite(winBtn.INIT_INFO.ATLAS, winBtn.INIT_INFO.SPRITE);
		}
	}
	
	public void SetSelected()
	{
		OnFuncON();
		WndBtn winBtn = MgrWnd.Find(ID_BTN) as WndBtn;
		
		// The selected look needs a second atlas. Without one, only the label color changes.
		if ( null != winBtn  && null != winBtn.INIT_INFO.ATLAS2 ) {
			winBtn.SetEnable(false, false);
			winBtn.ChangeSprite(winBtn.INIT_INFO.ATLAS2, winBtn.INIT_INFO.SPRITE2);
		}
	}
	
	public override void SetEnable(bool bEnable, bool bChangeColor = true)
	{
		GVWPComBtn rParam = GetParam<GVWPComBtn>();
		
		if ( bChangeColor ) {
			// When disabled, the color is divided by 2 across all four components, alpha included.
			Color com = bEnable ? rParam.FONT_COLOR : rParam.FONT_COLOR / 2.0f;
			SetColor(com, false);
		}

		MgrWnd.Find( ID_BTN ).SetEnable(bEnable, bChangeColor);
	}
	
	/// <summary>
	/// Deactivates the object, resets the button sprite and sets the label color from the button's
	/// enabled state. Then it hides each child.
	/// </summary>
	public override void Hide()
	{
		gameObject.SetActive( false );
		
		WndBtn winBtn = MgrWnd.Find(ID_BTN) as WndBtn;
		if ( null != winBtn ) {
			GVWPComBtn rParam = GetParam<GVWPComBtn>();
			bool bEnable = winBtn.isEnabled;
			
			Color com = bEnable ? rParam.FONT_COLOR : rParam.FONT_COLOR / 2.0f;
			SetColor(com, false);
			
			winBtn.ChangeSprite(winBtn.INIT_INFO.ATLAS, winBtn.INIT_INFO.SPRITE);
		}
		
		foreach (WndBase rWinChild in m_arChild) {
			rWinChild.Hide();
		}
	}
	
	public void SetBackColor(Color rCol, bool bRecursive = true)
	{
		WndBase smallWin = MgrWnd.Find( ID_BTN );
		if ( null != smallWin ) {
			smallWin.SetColor( rCol, bRecursive );
		}
	}

	/// <summary>
	/// Ignores bRecursive and colors only the label, so the button background changes only through
	/// SetBackColor.
	/// </summary>
	public override void SetColor(Color _col, bool bRecursive = true)
	{
		WndBase winLbl = MgrWnd.Find(ID_LBL);
		if ( null != winLbl ) {
			winLbl.SetColor(_col, false);
		}
	}
	
	public override void ExpandColSize( float fWidthRatio, float fHeightRatio )
	{
		WndBase win = MgrWnd.Find(ID_BTN);
		if ( null != win ) {
			win.ExpandColSize(fWidthRatio, fHeightRatio);
		}
	}
	
	//------------------------------------------------------------------------
	public void OnFuncON()
	{
		GVWPComBtn rParam = GetParam<GVWPComBtn>();
		SetColor(rParam.FONT_DISABLE, false);
	}
	
	public void OnFuncOFF()
	{
		GVWPComBtn rParam = GetParam<GVWPComBtn>();
		SetColor(rParam.FONT_COLOR, false);
	}
	
	public WndBase GetWndButton()
	{
		return MgrWnd.Find(ID_BTN);
	}
	
	public static GVWndComBtn CreateFunc(InfoWnd rInfo)
	{
		return MgrWnd.CreateWindow<GVWndComBtn>(rInfo);
	}
	
	/// <summary>
	/// Returns the x position of the nIndex-th button counted from the right edge. With nWidth 400
	/// and an 80-wide button, the button is 100 wide and the span is 104, so index 1 gives 196.
	/// </summary>
	public static int ComX(int nWidth, int nBtnID, int nIndex = 0)
	{
		int nBtnWidth = (int)(MgrGVAtlas.WidthBtn(nBtnID)*1.25);
		return nWidth - nBtnWidth - SpanX(nBtnID) * nIndex;
	}
	
	public static int ComY(int nHeight)
	{
		return nHeight - 4;
	}
	
	/// <summary>
	/// The spacing between buttons is the raw atlas width plus 24. The 1.25 scale used by ComX is
	/// not applied here.
	/// </summary>
	public static int SpanX(int nBtnID)
	{
		int nBtnWidth = MgrGVAtlas.WidthBtn(nBtnID);
		return nBtnWidth + 24;
	}
	
	public static int SpanSubY(int nBtnID)
	{
		int nBtnHeight = MgrGVAtlas.HeightBtn(nBtnID);
		return nBtnHeight - 4;
	}
	
	//UI Handler///////////////////////////////////////////////////////////////
	protected bool FUNC_BTN(int _type, object _param)
	{
		// Every command type returns true, including types not listed.
		switch ( _type )
		{
		case (int)E_COMMAND_TYPE.OVER_ON:
			PostCommand( ID, (int)E_COMMAND_TYPE.OVER_ON, m_objParam);
			return true;
		case (int)E_COMMAND_TYPE.OVER_OFF:
			PostCommand( ID, (int)E_COMMAND_TYPE.OVER_OFF, m_objParam);
			return true;
		case (int)E_COMMAND_TYPE.COMMAND:
			PostCommand( ID, (int)E_COMMAND_TYPE.COMMAND, m_objParam);
			return true;
		}
		return true;
	}
}
