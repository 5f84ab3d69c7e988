/// <summary>
/// Shows one guild-approval row in one of three modes (OFFER, REQUEST or INVITE), each with a name
/// label, a level label and its own buttons; a row whose NAME is empty stays blank. MakeContents
/// registers the four button handlers and sets the row param to the entry ID. MakeLayerChild builds
/// labels and buttons for the current mode, with the buttons under the layer-button window. Replace
/// turns an existing row into another entry: it reuses the label windows it finds, destroys and
/// rebuilds the buttons, then stores the new param, ID and mode. The handlers read m_eApproval and
/// the stored param and post numbered commands carrying a guild or player ID to the owner.
/// </summary>
public class GVSelItemGuildApproval : SelItemBase {

    /// <summary>
    /// Per-instance IDs; Replace and the ReplaceParts methods find, reuse or destroy the row's
    /// windows by these IDs.
    /// </summary>
    int ID_BTN_APPROVAL = MgrWnd.GetNewWindowID();
    int ID_BTN_DENY = MgrWnd.GetNewWindowID();

    int ID_BTN_DETAIL = MgrWnd.GetNewWindowID();
    int ID_BTN_CANCEL = MgrWnd.GetNewWindowID();

    int ID_LBL_NAME = MgrWnd.GetNewWindowID();
    int ID_LBL_LEVEL = MgrWnd.GetNewWindowID();

    /// <summary>
    /// Mode of the entry now shown, set by MakeLayerChild and by Replace; the approval and deny
    /// handlers decide what to post from it.
    /// </summary>
    GVSPItemGuildApproval.E_APPROVAL_TYPE m_eApproval;

    const int X_BTN_DETAIL = 346;
    const int X_BTN_A = 464;
    const int X_BTN_D = 582;
    const int Y_BTN = 9;
    const int W_BTN = 98;
    const int H_BTN = 52;

    const int X_NAME = 110;
    const int Y_NAME = 22;

    const int X_LEVEL = 303;

    public GVSelItemGuildApproval() {
    }

    public void Start() {
        base.Start();
    }

    public void Update() {
        base.Update();
    }

    public static int CalcWidth() {
        return 698;// 730*960 / 1003
    }

    public static int CalcHeight() {
        return 70;
    }

    /// <summary>
    /// Builds the new parts from rParam first, then stores rParam as the init param, sets the row
    /// param to its ID and records its mode; a mode outside the three cases destroys every label
    /// and button.
    /// </summary>
    public void Replace(GVSPItemGuildApproval rParam) {

        switch (rParam.APPROVAL) {

            case GVSPItemGuildApproval.E_APPROVAL_TYPE.OFFER:
                ReplacePartsOffer(rParam);
                break;

            case GVSPItemGuildApproval.E_APPROVAL_TYPE.REQUEST:
                ReplacePartsRequest(rParam);
                break;

            case GVSPItemGuildApproval.E_APPROVAL_TYPE.INVITE:
                ReplacePartsInvite(rParam);
                break;

            default:
                MgrWnd.FindDestroy(ID_LBL_NAME);
                MgrWnd.FindDestroy(ID_LBL_LEVEL);
                MgrWnd.FindDestroy(ID_BTN_DETAIL);
                MgrWnd.FindDestroy(ID_BTN_APPROVAL);
                MgrWnd.FindDestroy(ID_BTN_DENY);
                MgrWnd.FindDestroy(ID_BTN_CANCEL);
                break;
        }
        m_infoInit.PARAM = rParam;
        SetParam(rParam.ID);
        m_eApproval = rParam.APPROVAL;
    }

    protected override void MakeContents() {

        GVSPItemGuildApproval param = this.GetParam<GVSPItemGuildApproval>();

        // Registered for a blank row too, so the buttons Replace later makes in it answer.
        RegCommand(ID_BTN_APPROVAL, new CmdTable(FUNC_BTN_APPROVAL));
        RegCommand(ID_BTN_DENY, new CmdTable(FUNC_BTN_DENY));
        RegCommand(ID_BTN_DETAIL, new CmdTable(FUNC_BTN_DETAIL));
        RegCommand(ID_BTN_CANCEL, new CmdTable(FUNC_BTN_CANCEL));

        // An empty NAME marks a blank row: no param ID is set.
        if (param.NAME == string.Empty) {
            return;
        }

        // Only a non-blank row gets its entry ID as the row param.
        SetParam(param.ID);
    }

    /// <summary>
    /// A blank row builds nothing, and an unknown mode only logs an error, leaving the row without
    /// labels or buttons.
    /// </summary>
    protected override void MakeLayerChild() {

        GVSPItemGuildApproval param = this.GetParam<GVSPItemGuildApproval>();
        if (param.NAME == string.Empty) {
            return;
        }
        m_eApproval = param.APPROVAL;
        switch (param.APPROVAL) {

            case GVSPItemGuildApproval.E_APPROVAL_TYPE.OFFER:
                MakePartsOffer();
                break;

            case GVSPItemGuildApproval.E_APPROVAL_TYPE.REQUEST:
                MakePartsRequest();
                break;

            case GVSPItemGuildApproval.E_APPROVAL_TYPE.INVITE:
                MakePartsInvite();
                break;

            default:
				UnityEngine.Debug.LogError("Add case " + param.APPROVAL);
                break;
        }
    }

    protected void MakePartsOffer() {

        GVSPItemGuildApproval param = this.GetParam<GVSPItemGuildApproval>();
        if (param.NAME == string.Empty) {
            return;
        }

        // Without the layer-button window the method returns before creating anything, labels
        // included.
        WndBase parent = MgrWnd.Find(ID_LAYER_BUTTON);
        if (parent == null) {
            return;
        }

        int FONT_SIZE = MgrSystem.FS_W20;
        // Labels are parented to the row itself, while the buttons below go under the layer-button
        // window.
        InfoWndLbl wndLblName = new InfoWndLbl(ID_LBL_NAME, param.NAME, DefsCol.UI, X_NAME, Y_NAME, FONT_SIZE, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
        MgrWnd.CreateLbl(wndLblName);
        InfoWndLbl wndLblLevel = new InfoWndLbl(ID_LBL_LEVEL, param.LEVEL.ToString(), DefsCol.UI, X_LEVEL, Y_NAME, FONT_SIZE, this, MgrWnd.E_INNER_PIVOT.RIGHT);
        MgrWnd.CreateLbl(wndLblLevel);

        // Buttons sit at x 346, 464 and 582, 118 apart; each is 98 wide, which leaves a 20 gap
        // between them.
        IWBtnBtn btnDetail = new IWBtnBtn(ID_BTN_DETAIL, 1, X_BTN_DETAIL, Y_BTN, W_BTN, H_BTN, parent);
        btnDetail.TITLE = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DETAIL);
        GVWndIconLblBtn.CreateFunc(btnDetail);

        IWBtnBtn btnApproval = new IWBtnBtn(ID_BTN_APPROVAL, 1, X_BTN_A, Y_BTN, W_BTN, H_BTN, parent);
        btnApproval.TITLE = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_INVITED_BUTTON_OK);
        GVWndIconLblBtn.CreateFunc(btnApproval);

        IWBtnBtn btnDeny = new IWBtnBtn(ID_BTN_DENY, 1, X_BTN_D, Y_BTN, W_BTN, H_BTN, parent);
        btnDeny.TITLE = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_INVITED_BUTTON_NG);
        GVWndIconLblBtn.CreateFunc(btnDeny);
    }

    /// <summary>
    /// Request rows have approve and deny buttons but no detail button, and the name label gets the
    /// overlord icon when the player is on that list.
    /// </summary>
    protected void MakePartsRequest() {

        GVSPItemGuildApproval param = this.GetParam<GVSPItemGuildApproval>();
        if (param.NAME == string.Empty) {
            return;
        }

        WndBase parent = MgrWnd.Find(ID_LAYER_BUTTON);
        if (parent == null) {
            return;
        }

        int FONT_SIZE = MgrSystem.FS_W20;
        InfoWndLbl wndLblName = new InfoWndLbl(ID_LBL_NAME, param.NAME, DefsCol.UI, X_NAME, Y_NAME, FONT_SIZE, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
        WndBase lblNameWnd = MgrWnd.CreateLbl(wndLblName);
        InfoWndLbl wndLblLevel = new InfoWndLbl(ID_LBL_LEVEL, param.LEVEL.ToString(), DefsCol.UI, X_LEVEL, Y_NAME, FONT_SIZE, this, MgrWnd.E_INNER_PIVOT.RIGHT);
        MgrWnd.CreateLbl(wndLblLevel);

        if (MgrGVPlayer.GUILD_BOSS.IsInOverLordList(param.PLAYER_ID))
        {
            MgrGVPlayer.GUILD_BOSS.SetOverLordIcon(lblNameWnd);
        }

        IWBtnBtn btnApproval = new IWBtnBtn(ID_BTN_APPROVAL, 1, X_BTN_A, Y_BTN, W_BTN, H_BTN, parent);
        btnApproval.TITLE = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_INVITE_BUTTON_OK);
        GVWndIconLblBtn.CreateFunc(btnApproval);

        IWBtnBtn btnDeny = new IWBtnBtn(ID_BTN_DENY, 1, X_BTN_D, Y_BTN, W_BTN, H_BTN, parent);
        btnDeny.TITLE = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_INVITE_BUTTON_NG);
        GVWndIconLblBtn.CreateFunc(btnDeny);
    }

    /// <summary>
    /// Invite rows show only a cancel button, placed where the approve button would be.
    /// </summary>
    protected void MakePartsInvite() {

        GVSPItemGuildApproval param = this.GetParam<GVSPItemGuildApproval>();
        if (param.NAME == string.Empty) {
            return;
        }

        WndBase parent = MgrWnd.Find(ID_LAYER_BUTTON);
        if (parent == null) {
            return;
        }

        int FONT_SIZE = MgrSystem.FS_W20;
        InfoWndLbl wndLblName = new InfoWndLbl(ID_LBL_NAME, param.NAME, DefsCol.UI, X_NAME, Y_NAME, FONT_SIZE, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
        MgrWnd.CreateLbl(wndLblName);
        InfoWndLbl wndLblLevel = new InfoWndLbl(ID_LBL_LEVEL, param.LEVEL.ToString(), DefsCol.UI, X_LEVEL, Y_NAME, FONT_SIZE, this, MgrWnd.E_INNER_PIVOT.RIGHT);
        MgrWnd.CreateLbl(wndLblLevel);

        IWBtnBtn btnCancel = new IWBtnBtn(ID_BTN_CANCEL, 1, X_BTN_A, Y_BTN, W_BTN, H_BTN, parent);
        btnCancel.TITLE = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_INVITE_BUTTON_CANCEL);
        GVWndIconLblBtn.CreateFunc(btnCancel);
    }

    /// <summary>
    /// On type 0, OFFER posts 26 with the guild ID and REQUEST posts 24 with the player ID; INVITE
    /// posts nothing but still returns true, and other types return false.
    /// </summary>
    protected bool FUNC_BTN_APPROVAL(int _type, object _param) {

        if (_type == 0) {
            switch (m_eApproval) {

                case GVSPItemGuildApproval.E_APPROVAL_TYPE.OFFER:
                    GVSPItemGuildApproval p1 = this.GetParam<GVSPItemGuildApproval>();
                    PostCommand(ID, 26, p1.GUILD_ID);
                    break;

                case GVSPItemGuildApproval.E_APPROVAL_TYPE.REQUEST:
                    GVSPItemGuildApproval p2 = this.GetParam<GVSPItemGuildApproval>();
                    PostCommand(ID, 24, p2.PLAYER_ID);
                    break;
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Mirrors the approval handler: OFFER posts 27 with the guild ID and REQUEST posts 25 with the
    /// player ID.
    /// </summary>
    protected bool FUNC_BTN_DENY(int _type, object _param) {

        if (_type == 0) {
            switch (m_eApproval) {

                case GVSPItemGuildApproval.E_APPROVAL_TYPE.OFFER:
                    GVSPItemGuildApproval p1 = this.GetParam<GVSPItemGuildApproval>();
                    PostCommand(ID, 27, p1.GUILD_ID);
                    break;

                case GVSPItemGuildApproval.E_APPROVAL_TYPE.REQUEST:
                    GVSPItemGuildApproval p2 = this.GetParam<GVSPItemGuildApproval>();
                    PostCommand(ID, 25, p2.PLAYER_ID);
                    break;
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Posts 28 with the guild ID whatever the mode; only offer rows create this button.
    /// </summary>
    protected bool FUNC_BTN_DETAIL(int _type, object _param) {

        if (_type == 0) {
            GVSPItemGuildApproval p1 = this.GetParam<GVSPItemGuildApproval>();
            PostCommand(ID, 28, p1.GUILD_ID);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Posts 29 with the player ID; only invite rows create this button.
    /// </summary>
    protected bool FUNC_BTN_CANCEL(int _type, object _param) {

        if (_type == 0) {
            GVSPItemGuildApproval p1 = this.GetParam<GVSPItemGuildApproval>();
            PostCommand(ID, 29, p1.PLAYER_ID);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Buttons are always destroyed because each mode has a different set; labels are kept and
    /// retitled where they exist.
    /// </summary>
    protected void ReplacePartsOffer(GVSPItemGuildApproval rParam) {
        MgrWnd.FindDestroy(ID_BTN_DETAIL);
        MgrWnd.FindDestroy(ID_BTN_APPROVAL);
        MgrWnd.FindDestroy(ID_BTN_DENY);
        MgrWnd.FindDestroy(ID_BTN_CANCEL);

        // A blank entry clears the labels too, leaving an empty row.
        if (rParam.NAME == string.Empty) {

            MgrWnd.FindDestroy(ID_LBL_NAME);
            MgrWnd.FindDestroy(ID_LBL_LEVEL);
            return;
        }
        else {

            // This pivot applies only when the name label has to be created here.
            MgrWnd.E_INNER_PIVOT innerPivot = MgrWnd.E_INNER_PIVOT.LEFT;
            int FONT_SIZE = MgrSystem.FS_W20;

            WndLbl lblName = MgrWnd.Find(ID_LBL_NAME) as WndLbl;
            if (lblName != null) {
                lblName.SetText(rParam.NAME);
                // An overlord icon set earlier for a requesting player is dropped.
                lblName.DestroyChildren();
            }
            else {
                InfoWndLbl wndLblName = new InfoWndLbl(ID_LBL_NAME, rParam.NAME, DefsCol.UI, X_NAME, Y_NAME, FONT_SIZE, this, innerPivot);
                MgrWnd.CreateLbl(wndLblName);
            }

            WndLbl lblLevel = MgrWnd.Find(ID_LBL_LEVEL) as WndLbl;
            if (lblLevel != null) {
                lblLevel.SetText(rParam.LEVEL.ToString());
            }
            else {
                InfoWndLbl wndLblLevel = new InfoWndLbl(ID_LBL_LEVEL, rParam.LEVEL.ToString(), DefsCol.UI, X_LEVEL, Y_NAME, FONT_SIZE, this, MgrWnd.E_INNER_PIVOT.RIGHT);
                MgrWnd.CreateLbl(wndLblLevel);
            }

            // In this rebuild the buttons go under the row itself, and the approve and deny titles
            // use the entry messages rather than the ones MakePartsOffer uses.
            IWBtnBtn btnDetail = new IWBtnBtn(ID_BTN_DETAIL, 1, X_BTN_DETAIL, Y_BTN, W_BTN, H_BTN, this);
            btnDetail.TITLE = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DETAIL);
            GVWndIconLblBtn.CreateFunc(btnDetail);

            IWBtnBtn btnApproval = new IWBtnBtn(ID_BTN_APPROVAL, 1, X_BTN_A, Y_BTN, W_BTN, H_BTN, this);
            btnApproval.TITLE = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_BUTTON_ENTRY);
            GVWndIconLblBtn.CreateFunc(btnApproval);

            IWBtnBtn btnDeny = new IWBtnBtn(ID_BTN_DENY, 1, X_BTN_D, Y_BTN, W_BTN, H_BTN, this);
            btnDeny.TITLE = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_BUTTON_ENTRY_FORBID);
            GVWndIconLblBtn.CreateFunc(btnDeny);
        }
    }

    /// <summary>
    /// Same flow as the offer case, except the overlord icon is rechecked against the new player
    /// ID.
    /// </summary>
    protected void ReplacePartsRequest(GVSPItemGuildApproval rParam) {
        MgrWnd.FindDestroy(ID_BTN_DETAIL);
        MgrWnd.FindDestroy(ID_BTN_APPROVAL);
        MgrWnd.FindDestroy(ID_BTN_DENY);
        MgrWnd.FindDestroy(ID_BTN_CANCEL);

        if (rParam.NAME == string.Empty) {

            MgrWnd.FindDestroy(ID_LBL_NAME);
            MgrWnd.FindDestroy(ID_LBL_LEVEL);
            return;
        }
        else {
            MgrWnd.E_INNER_PIVOT innerPivot = MgrWnd.E_INNER_PIVOT.LEFT;
            int FONT_SIZE = MgrSystem.FS_W20;

            WndLbl lblName = MgrWnd.Find(ID_LBL_NAME) as WndLbl;
            if (lblName != null) {
                lblName.SetText(rParam.NAME);

                // A reused name label drops the overlord icon set earlier for another player, and
                // gets it again when needed.
                lblName.DestroyChildren();
                if (MgrGVPlayer.GUILD_BOSS.IsInOverLordList(rParam.PLAYER_ID))
                {
                    MgrGVPlayer.GUILD_BOSS.SetOverLordIcon(lblName);
                }
            }
            else {
                InfoWndLbl wndLblName = new InfoWndLbl(ID_LBL_NAME, rParam.NAME, DefsCol.UI, X_NAME, Y_NAME, FONT_SIZE, this, innerPivot);
                WndBase lblNameWndBase = MgrWnd.CreateLbl(wndLblName);

                // A freshly created label gets the icon under the same rule as a reused one.
                if (MgrGVPlayer.GUILD_BOSS.IsInOverLordList(rParam.PLAYER_ID))
                {
                    MgrGVPlayer.GUILD_BOSS.SetOverLordIcon(lblNameWndBase);
                }
            }

            WndLbl lblLevel = MgrWnd.Find(ID_LBL_LEVEL) as WndLbl;
            if (lblLevel != null) {
                lblLevel.SetText(rParam.LEVEL.ToString());
            }
            else {
                InfoWndLbl wndLblLevel = new InfoWndLbl(ID_LBL_LEVEL, rParam.LEVEL.ToString(), DefsCol.UI, X_LEVEL, Y_NAME, FONT_SIZE, this, MgrWnd.E_INNER_PIVOT.RIGHT);
                MgrWnd.CreateLbl(wndLblLevel);
            }

            // Request rows get only approve and deny, matching MakePartsRequest's titles.
            IWBtnBtn btnApproval = new IWBtnBtn(ID_BTN_APPROVAL, 1, X_BTN_A, Y_BTN, W_BTN, H_BTN, this);
            btnApproval.TITLE = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_INVITE_BUTTON_OK);
            GVWndIconLblBtn.CreateFunc(btnApproval);

            IWBtnBtn btnDeny = new IWBtnBtn(ID_BTN_DENY, 1, X_BTN_D, Y_BTN, W_BTN, H_BTN, this);
            btnDeny.TITLE = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_INVITE_BUTTON_NG);
            GVWndIconLblBtn.CreateFunc(btnDeny);
        }
    }
    /// <summary>
    /// Same flow as the other two, ending with the cancel button as the only button.
    /// </summary>
    protected void ReplacePartsInvite(GVSPItemGuildApproval rParam) {
        MgrWnd.FindDestroy(ID_BTN_DETAIL);
        MgrWnd.FindDestroy(ID_BTN_APPROVAL);
        MgrWnd.FindDestroy(ID_BTN_DENY);
        MgrWnd.FindDestroy(ID_BTN_CANCEL);

        if (rParam.NAME == string.Empty) {

            MgrWnd.FindDestroy(ID_LBL_NAME);
            MgrWnd.FindDestroy(ID_LBL_LEVEL);
            return;
        }
        else {
            MgrWnd.E_INNER_PIVOT innerPivot = MgrWnd.E_INNER_PIVOT.LEFT;
            int FONT_SIZE = MgrSystem.FS_W20;

            WndLbl lblName = MgrWnd.Find(ID_LBL_NAME) as WndLbl;
            if (lblName != null) {
                lblName.SetText(rParam.NAME);
                // An overlord icon set earlier for a requesting player is dropped.
                lblName.DestroyChildren();
            }
            else {
                InfoWndLbl wndLblName = new InfoWndLbl(ID_LBL_NAME, rParam.NAME, DefsCol.UI, X_NAME, Y_NAME, FONT_SIZE, this, innerPivot);
                MgrWnd.CreateLbl(wndLblName);
            }

            WndLbl lblLevel = MgrWnd.Find(ID_LBL_LEVEL) as WndLbl;
            if (lblLevel != null) {
                lblLevel.SetText(rParam.LEVEL.ToString());
            }
            else {
                InfoWndLbl wndLblLevel = new InfoWndLbl(ID_LBL_LEVEL, rParam.LEVEL.ToString(), DefsCol.UI, X_LEVEL, Y_NAME, FONT_SIZE, this, MgrWnd.E_INNER_PIVOT.RIGHT);
                MgrWnd.CreateLbl(wndLblLevel);
            }

            IWBtnBtn btnCancel = new IWBtnBtn(ID_BTN_CANCEL, 1, X_BTN_A, Y_BTN, W_BTN, H_BTN, this);
            btnCancel.TITLE = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_INVITE_BUTTON_CANCEL);
            GVWndIconLblBtn.CreateFunc(btnCancel);
        }
    }


}
