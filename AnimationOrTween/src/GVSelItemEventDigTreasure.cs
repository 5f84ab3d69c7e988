/*
 * Builds one cell of a dig-treasure event table, choosing its size and contents from the
 * parameter's KIND. CalcWidth and CalcHeight give the cell size in pixels for each kind.
 * MakeContents reuses them to size an optional tinted background, then hands off to one of four
 * builders. Item cells show a trap icon, a treasure-count button and a handler that forwards
 * presses to this item's ID as command 0. Result cells show the count as text, and header cells
 * show names read from fixed data.
 */
using System;

public class GVSelItemEventDigTreasure : SelItemBase
{
    #region メンバ変数
    /// <summary>
    /// The window ID is drawn once per instance when the field initialises, so each cell's button
    /// has its own ID for RegCommand.
    /// </summary>
    private int ID_BTN_ACTION = MgrWnd.GetNewWindowID();
    #endregion

    #region メンバ関数
    public GVSelItemEventDigTreasure()
    {
    }

    public void Start()
    {
    }

    public void Update()
    {
        base.Update();
    }

    /// <summary>
    /// HEADER_NAME cells are 131 wide; every other kind, including any kind not listed, is 101.
    /// </summary>
    public static int CalcWidth(GVSPItemEventDigTreasure rParam)
    {
        switch (rParam.KIND)
        {
            case GVSPItemEventDigTreasure.E_KIND.HEADER_COLOR: return 101;
            case GVSPItemEventDigTreasure.E_KIND.HEADER_NAME: return 131;
            case GVSPItemEventDigTreasure.E_KIND.ITEM_SUBJECT:
            case GVSPItemEventDigTreasure.E_KIND.ITEM_RESULT: return 101;
        }
        return 101;
    }

    /// <summary>
    /// HEADER_COLOR cells are 28 high; all other kinds, listed or not, are 39.
    /// </summary>
    public static int CalcHeight(GVSPItemEventDigTreasure rParam)
    {
        switch (rParam.KIND)
        {
            case GVSPItemEventDigTreasure.E_KIND.HEADER_COLOR: return 28;
            case GVSPItemEventDigTreasure.E_KIND.HEADER_NAME: return 39;
            case GVSPItemEventDigTreasure.E_KIND.ITEM_SUBJECT:
            case GVSPItemEventDigTreasure.E_KIND.ITEM_RESULT: return 39;
        }
        return 39;
    }

    protected override void MakeContents()
    {
        GVSPItemEventDigTreasure param = GetParam<GVSPItemEventDigTreasure>();

        if (param == null)
        {
            return;
        }

        SetParam(param);

        // The highlight is created before the kind-specific content and spans the whole cell, e.g.
        // 101x28 for a HEADER_COLOR cell.
        if (param.SUBJECT_TARGET == true)
        {
            // 対象区画色図形作成
            InfoWnd rInfo = new InfoWnd(
                MgrWnd.GetNewWindowID(),
                MgrWnd.Inst.ATLAS,
                MgrWnd.PATH_FUDDATION,
                0,
                0,
                CalcWidth(param),
                CalcHeight(param),
                this
            );

            WndBase pb = MgrWnd.CreateWindow<WndColNull>(rInfo);
            pb.SetColor(new UnityEngine.Color(1.0f, 0.55f, 0.5f));
        }

        switch (param.KIND)
        {
            case GVSPItemEventDigTreasure.E_KIND.ITEM_SUBJECT: MakeItem(); break;
            case GVSPItemEventDigTreasure.E_KIND.ITEM_RESULT: MakeResult(); break;
            case GVSPItemEventDigTreasure.E_KIND.HEADER_NAME: MakeHeaderName(); break;
            case GVSPItemEventDigTreasure.E_KIND.HEADER_COLOR: MakeHeaderColor(); break;
        }
    }

    protected override void MakeLayerButton()
    {
    }

    protected void MakeItem()
    {
        GVSPItemEventDigTreasure param = GetParam<GVSPItemEventDigTreasure>();

        if (param == null)
        {
            return;
        }

        // 罠がある場合は表示する
        if (param.TRAP_NUM > 0)
        {
            MgrWnd.CreateSpr(new IWIconSpr(323, 2, 3, this) { CHILD_TYPE = (InfoWnd.E_CHILD_TYPE.SLAVE) });
        }

        // 報酬数
        IWBtnBtn rReward = new IWBtnBtn(ID_BTN_ACTION, 1, 33, 3, 68, 33, this);
        // The button title is the treasure count as plain text, e.g. 3 becomes "3"; the param is
        // also attached to the created button window.
        rReward.TITLE = string.Format("{0}", param.TREASURE_NUM);
        rReward.CHILD_TYPE = (InfoWnd.E_CHILD_TYPE.SLAVE);

        WndBase obj = GVWndIconLblBtn.CreateFunc(rReward);
        obj.SetParam(param);

        // 登録
        RegCommand(ID_BTN_ACTION, FUNC_BTN_ACTION);
    }

    protected void MakeResult()
    {
        GVSPItemEventDigTreasure param = GetParam<GVSPItemEventDigTreasure>();

        if (param == null)
        {
            return;
        }

        string FormatText = param.TREASURE_NUM.ToString();
        MgrWnd.CreateLbl(new InfoWndLblC(FormatText, DefsCol.UI, 0, 0, MgrSystem.FS_W20, this) { CHILD_TYPE = (InfoWnd.E_CHILD_TYPE.SLAVE) });
    }

    protected void MakeHeaderName()
    {
        GVSPItemEventDigTreasure param = GetParam<GVSPItemEventDigTreasure>();

        if (param == null)
        {
            return;
        }

        // Fixed name data is found by both INDEX and EVENT_ID; if no row matches, the header cell
        // is left empty.
        S_FIX_EVENT_DIG_TREASURE rFixTreasure = MgrGVFix.GetArrayEventDigTreasure().FindByEventID(param.INDEX, param.EVENT_ID);

        if (rFixTreasure == null)
        {
            return;
        }

        string name = string.Format("{0}", rFixTreasure.NAME);
        InfoWndLblC info = new InfoWndLblC(name, DefsCol.UI, 0, 0, MgrSystem.FS_W14, this);
        MgrWnd.CreateLbl(info);
    }

    protected void MakeHeaderColor()
    {
        GVSPItemEventDigTreasure param = GetParam<GVSPItemEventDigTreasure>();

        if (param == null)
        {
            return;
        }

        S_FIX_EVENT_DIG_COLOR rFixColor = MgrGVFix.FindDataEventDigColor(param.INDEX);

        if (rFixColor == null)
        {
            return;
        }

        UnityEngine.Color rCol = DefsCol.UI;

        // Colors listed in the player's favourite color array are drawn in blue, others in the
        // default UI color.
        if (MgrGVPlayer.EVENT_DIG.FAV_COLOR_ARRAY.Contains(param.INDEX))
        {
            rCol = DefsCol.UI_BLUE;
        }

        string name = rFixColor.SHORT_NAME;
        InfoWndLblC info = new InfoWndLblC(name, rCol, 0, 0, MgrSystem.FS_W14, this);
        MgrWnd.CreateLbl(info);
    }

    /// <summary>
    /// Only COMMAND-type notifications are forwarded, as command 0 with the received parameter to
    /// this item's ID, and the PostCommand result is returned; any other type returns false.
    /// </summary>
    protected bool FUNC_BTN_ACTION(int nType, System.Object rParam)
    {
        if (nType == (int)E_COMMAND_TYPE.COMMAND)
        {
            return PostCommand(ID, 0, rParam);
        }
        return false;
    }
    #endregion
}
