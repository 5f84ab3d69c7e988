/*
 * Draws TITLE as outlined text. Eight copies in the BACK color are each shifted one pixel toward a
 * neighbour from vPos, and one copy in the FRONT color sits at the origin. OnCreate makes all nine
 * labels and keeps their IDs. SetEnable recolors them later and needs OnCreate to have run, since
 * ID_LIST_LBL is null until then.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVWndMildDecoLbl : WndBase
{
    protected const int OFFSET_X = 0;
    protected const int OFFSET_Y = 0;
    protected List<int> ID_LIST_LBL;

    protected int ID_LBL = MgrWnd.GetNewWindowID();
    
    public GVWndMildDecoLbl()
    {
    }    
    
    /// <summary>
    /// Lists the eight one-pixel neighbour offsets and leaves out (0,0), which the front label
    /// uses.
    /// </summary>
    protected static readonly Vector2[] vPos = new Vector2[]
    {
        new Vector2(-1, -1),
        new Vector2(0, -1),
        new Vector2(1, -1),
        new Vector2(-1, 0),
        new Vector2(1, 0),
        new Vector2(-1, 1),
        new Vector2(0, 1),
        new Vector2(1, 1),
    };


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
        GVWPDecoLbl param = GetParam<GVWPDecoLbl>();

        ID_LIST_LBL = new List<int>();
        for (int ii=0; ii<vPos.Length; ii++)
        {
            int newID = MgrWnd.GetNewWindowID();
            ID_LIST_LBL.Add(newID);

            // The font size is taken from SIZE.y, cast to int.
            InfoWndLblC indLbl = new InfoWndLblC( newID, m_infoInit.TITLE, param.BACK, 0 + (int)vPos[ii].x, 0 + (int)vPos[ii].y, (int)m_infoInit.SIZE.y, this );
            MgrWnd.CreateLbl( indLbl );
        }

        MgrWnd.CreateLbl( 
			new InfoWndLblC( ID_LBL, m_infoInit.TITLE, param.FRONT, 0, 0, (int)m_infoInit.SIZE.y, this) 
			{ CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE }
		);

        SetColTransparent( false );
        base.OnCreate();
    }
    
    public override void SetEnable(bool bEnable, bool bChangeColor = true)
    {
        GVWPDecoLbl param = GetParam<GVWPDecoLbl>();
        
        // When disabled, both layers switch to their _D colors.
        Color colFront = bEnable ? param.FRONT : param.FRONT_D;
        Color colBack = bEnable ? param.BACK : param.BACK_D;
        
        // Labels that can no longer be found are skipped, so the rest still get recolored.
        foreach (int id in ID_LIST_LBL)
        {
            WndBase window = MgrWnd.Find(id);
            if (window == null)
            {
                continue;
            }
            window.SetColor( colBack, true );
        }

        WndBase windowFront = MgrWnd.Find(ID_LBL);
        if( windowFront != null )
			windowFront.SetColor( colFront, true );
    }
    
    public static GVWndMildDecoLbl CreateFunc(InfoWnd rInfo)
    {
        return MgrWnd.CreateWindow<GVWndMildDecoLbl>(rInfo);
    }
}
