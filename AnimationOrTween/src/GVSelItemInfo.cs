/*
 * Draws one fixed-size row (486x32) of the info list. MakeContents passes the parameter ID to
 * SetParam, places the date label at (14, 10) in the 14 font and the title at (144, 8) in the 16
 * font, then calls ChangeBack.
 */
using UnityEngine;
/// <summary>
///  インフォセレクトアイテム
/// </summary>
public class GVSelItemInfo : SelItemBase
{
    public GVSelItemInfo()
    {
    }
    
    /// <summary>
    /// Start hides the base method and is empty, so the base Start is not run through this method.
    /// </summary>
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
	/// <summary>
	/// Calcs the width.
	/// </summary>
	/// <returns>The width.</returns>
    public static int CalcWidth()
    {
        return 486;
    }
    
	/// <summary>
	/// Calcs the height.
	/// </summary>
	/// <returns>The height.</returns>
    public static int CalcHeight()
    {
        return 32;
    }
    ////////////////////////////
    // コンテンツ作成補助関数
    ////////////////////////////
	/// <summary>
	/// Makes the contents.
	/// </summary>
    protected override void MakeContents()
    {
        GVSPItemInfo            rParam          = this.GetParam<GVSPItemInfo>();
        SetParam( rParam.ID );
        
        InfoWndLbl rLblDay  = new InfoWndLbl( MgrWnd.GetNewWindowID(), rParam.DATE, DefsCol.UI, 14, 10, MgrSystem.FS_W14, this );
        MgrWnd.CreateLbl( rLblDay );
        
        InfoWndLbl rLblId  = new InfoWndLbl( MgrWnd.GetNewWindowID(), rParam.TITLE, DefsCol.UI, 144, 8, MgrSystem.FS_W16, this );
        MgrWnd.CreateLbl( rLblId );

        ChangeBack();
    }




}
