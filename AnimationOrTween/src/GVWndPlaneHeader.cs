/*
 * Builds a header window with a star icon and a decorated location label, whose text is
 * INIT_INFO.PARAM converted with ToString, so PARAM must be set before OnCreate.
 */
using UnityEngine;

public class GVWndPlaneHeader : WndBase
{
	private int ID_ICON_STAR = MgrWnd.GetNewWindowID();
	private int ID_LBL_LOCATION = MgrWnd.GetNewWindowID();
	
	public GVWndPlaneHeader(){ }
	
	private void Start()	
	{
	}
	
	private void Update(){ base.Update(); }
	
	public override void OnCreate()
	{
		string s = INIT_INFO.PARAM.ToString();
		
		IWIconSpr rIcon = new IWIconSpr(ID_ICON_STAR, 52, 0, 0, this);
        MgrWnd.CreateSpr(rIcon);
		
		// The decorated label gets the SYS and UI colours through GVWPDecoLbl.
		GVWndDecoLbl.CreateFunc(new InfoWndLbl(ID_LBL_LOCATION, s, DefsCol.SYS, 62, 32, MgrSystem.FS_W18, this) { PARAM = new GVWPDecoLbl(DefsCol.SYS, DefsCol.UI)});
		
        base.OnCreate();
	}
	
	public static int CalcWidth()
	{
		return 960;
	}
	
	public static int CalcHeight()
	{
		//1行分
		return 82;
	}
}
