/*
 * Draws one nation row (390x30) of the bond list. MakeContents looks up the nation by NATION_ID
 * and builds a nation icon, a name label, a bar filled from BAR_CUR and BAR_MAX, and a percent
 * label. It lays them out with a WndSizer: the icon in one column, and next to it a horizontal
 * line of name, flexible blank, bar and right-aligned rate.
 */
using UnityEngine;
/// <summary>
/// 絆セレクトアイテム.
/// </summary>
public class GVSelItemIntimacy : SelItemBase
{
    const int           BAR_WIDTH               = 129;
    const int           BAR_HEIGHT              = 26;

    public GVSelItemIntimacy()
    {
    }
    
    public new void Start()
    {
    }
    
    public new void Update()
    {
        base.Update();
    }

    ////////////////////////////
    // 汎用関数
    ////////////////////////////
    public static int CalcWidth()
    {
        return 390;
    }
    
    public static int CalcHeight()
    {
        return 30;
    }
    ////////////////////////////
    // コンテンツ作成補助関数
    ////////////////////////////
    protected override void MakeContents()
    {
        GVSPItemIntimacy            rParam          = this.GetParam<GVSPItemIntimacy>();

        S_FIX_NATION            rNation             = MgrGVFix.FindDataNation( rParam.NATION_ID );
        // If the nation is unknown, nothing is built and ChangeBack is skipped.
        if ( rNation == null )      { return; }
        
        int                 X_ICON                  = 0;
        int                 Y_ICON                  = 0;
        int                 W_ICON                  = 34;
        int                 H_ICON                  = 34;

        int                 W_BAR                   = BAR_WIDTH;
        int                 H_BAR                   = BAR_HEIGHT;

        int                 W_LBL_RATE              = 372;

        int                 nID_ICON                = S_FIX_NATION.GetIconID( rParam.NATION_ID );
        IWIconSpr           rIconBG                 = new IWIconSpr( nID_ICON, X_ICON, Y_ICON, W_ICON, H_ICON, this );
        
        // The bar is 129x26 and is drawn from BAR_CUR out of BAR_MAX.
        InfoWndBar         rBarBg   = new InfoWndBar( MgrWnd.GetNewWindowID(), W_BAR, H_BAR, 0, rParam.BAR_CUR, rParam.BAR_MAX, this );
        
        InfoWndLbl                  rLblName            = new InfoWndLbl( rNation.NAME, DefsCol.UI, MgrSystem.FS_W14, this );
        // The percent label prints BAR_CUR directly with a "%" suffix, for example 45 becomes
        // "45%". It is not computed from BAR_MAX.
        InfoWndLbl                  rLblRate            = new InfoWndLbl( MgrWnd.GetNewWindowID(), rParam.BAR_CUR + "%", DefsCol.UI, MgrSystem.FS_W14, this );

        /////////////////////////////
        m_Sizer = new WndSizer();
        m_Sizer.BeginHorizontal();
        m_Sizer.BeginVertical();
        m_Sizer.InsertVBlank( -1 );
        m_Sizer.Insert( WndSprite.CreateFunc, rIconBG );
        m_Sizer.EndVertical();
        m_Sizer.BeginVertical();
        // A 5-unit blank above the text row, next to the icon column.
        m_Sizer.InsertVBlank( 5);
        m_Sizer.BeginHorizontal();
        m_Sizer.Insert( WndLbl.CreateFunc, rLblName );
        m_Sizer.InsertFlexHBlank( 183 );
        m_Sizer.Insert(  WndBar.CreateFunc, rBarBg);
        // The rate label is right-aligned within a width of 372.
        m_Sizer.InsertFlexR( WndLbl.CreateFunc, rLblRate , W_LBL_RATE );
        m_Sizer.EndHorizontal();
        m_Sizer.EndVertical();
        m_Sizer.EndHorizontal();
        // The sizer's windows are created at (13, 0).
        m_Sizer.Create( 13, 0 );
        /////////////////////////////

        ChangeBack();
    }
}
