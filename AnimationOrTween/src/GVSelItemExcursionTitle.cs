/*
 * Builds one 252x86 excursion title tile that shows the menu texture for its ID and marks itself
 * when selected. MakeContents skips rows with no param or an ID of 0, stores the ID as the item's
 * param and draws the texture at (16,8) with the row's LIST_INDEX. Check parses its argument as a
 * bool and always removes the old frame. For enabled rows it then draws a frame over the whole
 * tile when selected.
 */
using System;

public class GVSelItemExcursionTitle : SelItemBase
{
    #region 定数
    private const int X_ICON = 16;
    private const int Y_ICON = 8;
    #endregion
    #region メンバ変数
    private int ID_CHECK_FRAME = MgrWnd.GetNewWindowID();
    #endregion
    #region メンバ関数
    public GVSelItemExcursionTitle()
    {
    }

    public void Start()
    {
    }

    public void Update()
    {
        base.Update();
    }

    public static int CalcWidth()
    {
        return 252;
    }

    public static int CalcHeight()
    {
        return 86;
    }

    protected override void MakeContents()
    {
        GVSPItemExcursionTitle param = GetParam<GVSPItemExcursionTitle>();

        if (param == null)
        {
            return;
        }

        if (param.ID == 0)
        {
            return;
        }

        SetParam(param.ID);

        // The texture is requested by this tile's ID from the atlas manager's WWW menu textures.
        MgrWnd.CreateSprTxtr(new IWExMenu(param.LIST_INDEX, X_ICON, Y_ICON, this) { PARAM = MgrGVAtlas.Inst.GetWWWTexture(MgrGVAtlas.E_WWW_TEXTURE.MENU, (int)param.ID) });
    }

    public int GetTitleID()
    {
        GVSPItemExcursionTitle param = GetParam<GVSPItemExcursionTitle>();

        return (int)param.ID;
    }

    public override bool Check(object rParam)
    {
        GVSPItemExcursionTitle param = GetParam<GVSPItemExcursionTitle>();

        bool active = false;

        try
        {
            active = System.Boolean.Parse(rParam.ToString());
        }
        catch
        {
        }

        MgrWnd.FindDestroy(ID_CHECK_FRAME);

        if (param.ENABLE == false)
        {
            return false;
        }

        if (active == true)
        {
            InfoWnd rCheckFrame = new InfoWnd(ID_CHECK_FRAME, MgrWnd.Inst.ATLAS, MgrWnd.PATH_SELECT, 0, 0, m_infoInit.WIDTH, m_infoInit.HEIGHT, this);
            MgrWnd.CreateWindow<WndColNull>(rCheckFrame);

            return true;
        }

        return active;
    }
    #endregion
}
