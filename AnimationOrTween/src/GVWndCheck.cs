/*
 * A check box window made of a check-mark sprite, shown only while checked, and an invisible
 * button layer covering the whole window. Clicks on the layer reach FUNC_LAYER through RegCommand.
 * FUNC_LAYER flips the state when auto-check is on and forwards a COMMAND with this window's ID.
 * Check and the click toggle only set m_bInvalidate, while Rebuild recreates the sprite from the
 * current state.
 */
using UnityEngine;

public class GVWndCheck : WndBase
{
	private int ID_SPR_CHECK = MgrWnd.GetNewWindowID();
	private int ID_LAYER = MgrWnd.GetNewWindowID();
	
	private bool m_bChecked = false;
	private bool m_bAutoChk = true;
	
	public GVWndCheck(){
	}
	
	//-------------------------------------------------------------------------
	public bool IS_CHECK
	{
		get { return m_bChecked; }
	}
	
	public void Start()
	{
		base.Start();
	}
	
	public void Update()
	{
		base.Update();
	}
	
	public void SetAutoChk( bool _bAutoChk )
	{
		m_bAutoChk = _bAutoChk;
	}

	public override void OnCreate()
	{
		MakeCheck();
		MakeLayer();
		
		base.OnCreate();
	}

	public override void Rebuild()
	{
		MakeCheck();
		
		base.Rebuild();
	}
	
	public void Check(bool bCheck)
	{
		if ( m_bChecked != bCheck ) {
			m_bChecked = bCheck;
			m_bInvalidate = true;
		}
	}
		
	public static GVWndCheck CreateFunc(InfoWnd rInfo)
	{
		return MgrWnd.CreateWindow<GVWndCheck>(rInfo);
	}
	
	//-----------------------------------------------------------------
	protected void MakeCheck()
	{
		MgrWnd.FindDestroy(ID_SPR_CHECK);
		
		if ( m_bChecked ) {
			WndSprite winSpr = null;
			
			// Windows taller than 32 use the flexible icon sprite, and smaller ones use the
			// fixed-size icon.
			if ( INIT_SIZE.y > 32.0f ) {
				IWIconSprFlex infoSpr = new IWIconSprFlex(ID_SPR_CHECK, E_SYS_ICON.GEN_CHECK, 0,0, this);
				winSpr = MgrWnd.CreateSpr(infoSpr);
			} else {
				IWIconSpr infoSpr = new IWIconSpr(ID_SPR_CHECK, (int)E_SYS_ICON.GEN_CHECK, 0,0, this);
				winSpr = MgrWnd.CreateSpr(infoSpr);
			}
			
			// Without a GVWPCheck parameter the sprite keeps its natural size. For example, a
			// 24-wide sprite with SCALE 1.5 becomes 36 wide.
			if ( null == m_infoInit.PARAM ) return;
			
			GVWPCheck rParam = GetParam<GVWPCheck>();
			int nW = (int)(winSpr.INIT_INFO.WIDTH * rParam.SCALE);
			int nH = (int)(winSpr.INIT_INFO.HEIGHT * rParam.SCALE);
		
			Vector2 v2 = new Vector2(nW, nH);
			
			winSpr.Resize(v2, rParam.MODE);
		}
	}
	
	protected void MakeLayer()
	{
		// The layer matches the window size and sits two Z steps above this window, so it catches
		// the clicks.
		MgrWnd.CreateBtn(new InfoWnd(ID_LAYER, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, 0, 0, m_infoInit.WIDTH, m_infoInit.HEIGHT, this)
			{	CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL,
				Z = GetZ() + 2
			});
			
		RegCommand(ID_LAYER, new CmdTable(FUNC_LAYER));
	}
	
	//UI Handler------------------------------------------------------------------
	protected bool FUNC_LAYER(int _type, object _param)
	{
		switch ( _type ) {
		case (int)E_COMMAND_TYPE.COMMAND:
			{
				// With auto-check off, the state stays unchanged and only the command is
				// forwarded.
				if ( m_bAutoChk ) {
					m_bChecked = !m_bChecked;
					m_bInvalidate = true;
				}
				PostCommand( ID, (int)E_COMMAND_TYPE.COMMAND, _param );
			}
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Scales the click layer's collider, not this window's own. For example, a 100x40 collider
	/// with ratios 1.5 and 1 becomes 150x40.
	/// </summary>
	public override void ExpandColSize( float fWidthRatio, float fHeightRatio )
	{
		WndBase win = MgrWnd.Find(ID_LAYER);
		if ( null == win ) return;
		
		BoxCollider col = win.GetComponent<BoxCollider>();
		if ( null == col ) return;
		
		Vector3 size = col.size;
		size.x *= fWidthRatio;
		size.y *= fHeightRatio;
		
		col.size = size;
	}
}
