/*
 * Draws a 470×76 list row that shows only the sea map name from its GVSPItemKeyMap parameter, as a
 * single label at (11,29).
 */
using UnityEngine;

public class GVSelItemKeyMap : SelItemBase
{
	// Seeマップ名
	private const int X_LBL_SEAMAP	     = 11;
	private const int Y_LBL_SEAMAP		 = 29;

    /*
        CONSTRUCT
    */
    public GVSelItemKeyMap()
    {
    }

    public void Start()
    {
    }

    public void Update()
    {
        base.Update();
    }

    /*
        CALC WIDTH
    */
	public static int CalcWidth()
    {
		return 470;	
	}
    
    /*
        CALC HEIGHT
    */
    public static int CalcHeight()
    {
        return 76;
    }
    
    protected override void MakeContents()
    {
        GVSPItemKeyMap rParam = GetParam< GVSPItemKeyMap>();
        SetParam( rParam.ID );
        
		InfoWndLbl iLblSea	    = new InfoWndLbl(rParam.NAME, DefsCol.UI,  X_LBL_SEAMAP,   Y_LBL_SEAMAP,	MgrSystem.FS_W16, this);
		
		MgrWnd.CreateLbl(iLblSea);
	}
}
