/// <summary>
/// Builds one 730x116 row of an event enhancement list for a group whose step data comes from fixed
/// tables. In DETAIL mode the row describes the current STEP. In ENHANCE mode it describes the next
/// step, capped at MAX_STEP, and MakeLayerChild adds an enhance button and a detail button on the
/// button layer. MakeTitleText creates the title label under ID_LBL_TITLE, and MakeLayerChild looks
/// that label up; without it the detail button is skipped. Button presses become EXEC_ENHANCE or
/// DETAIL commands posted to this item's ID.
/// </summary>
public class GVSelItemEventEnhance : SelItemBase
{
    #region 定数
    /// <summary>
    /// Position and size of the enhance button, relative to the button-layer root it is created
    /// under.
    /// </summary>
    private const int X_BTN = 580;
    private const int Y_BTN = 50;
    private const int REWARD_W = 118;
    private const int REWARD_H = 56;

    private const int WIDTH = 730;
    private const int HEIGHT = 116;

    private const int X_TITLE = 10;
    private const int Y_TITLE = 10;
    private const int X_TEXT = 31;
    private const int Y_TEXT = 37;

    /// <summary>
    /// Passed as the first argument of GVWPTextArea for the description text area in both modes.
    /// </summary>
    private const int TEXT_LEN = 25;

    /// <summary>
    /// Flexible vertical gap between the description and the needed-points line in DETAIL mode;
    /// ENHANCE mode uses 40 instead.
    /// </summary>
    private const int NEED_PT_BLANK = 50;
    #endregion

    #region 列挙型
    /// <summary>
    /// Commands start at 22, after the codes WndBase itself sends (0-21), so they cannot clash.
    /// </summary>
    public enum E_COM
    {
        INVALID = 22,

        EXEC_ENHANCE,
        DETAIL
    }
    #endregion

    #region メンバー変数
    /// <summary>
    /// Each ID is drawn once per instance at field initialisation; ID_LBL_TITLE lets MakeLayerChild
    /// find the title label made by MakeTitleText.
    /// </summary>
    private int ID_BTN_ENHANCE = MgrWnd.GetNewWindowID();
    private int ID_BTN_DETAIL = MgrWnd.GetNewWindowID();
    private int ID_LBL_TITLE = MgrWnd.GetNewWindowID();
    #endregion

    #region メンバ関数
    public GVSelItemEventEnhance()
    {
    }

    private void Start()
    {
        base.Start();
    }

    private void Update()
    {
        base.Update();
    }

    public override void OnCreate()
    {
        base.OnCreate();
    }

    public static int CalcWidth()
    {
        return WIDTH;
    }

    public static int CalcHeight()
    {
        return HEIGHT;
    }

    /// <summary>
    /// Rows with no param or a GROUP_ID of 0 draw nothing; a MODE other than DETAIL or ENHANCE only
    /// logs an error.
    /// </summary>
    protected override void MakeContents()
    {
        GVSPItemEventEnhance param = GetParam<GVSPItemEventEnhance>();

        if (param == null)
        {
            return;
        }

        if (param.GROUP_ID == 0)
        {
            return;
        }

        switch (param.MODE)
        {
            case GVSPItemEventEnhance.E_MODE.DETAIL: MakeContentsDetail(); break;
            case GVSPItemEventEnhance.E_MODE.ENHANCE: MakeContentsEnhance(); break;
            default:
                {
                    UnityEngine.Debug.LogError("Add case : " + param.MODE);
                }
                break;
        }
    }

    protected void MakeContentsDetail()
    {
        GVSPItemEventEnhance param = GetParam<GVSPItemEventEnhance>();

        if (param == null)
        {
            return;
        }

        if (param.GROUP_ID == 0)
        {
            return;
        }

        // Detail mode reads the data for the step already reached, not the next one.
        S_FIX_EVENT_ENHANCE_GROUP_DATA rGroupData = MgrGVFix.GetArrayEventEnhanceGroupData().GetGroupDataWithStep(param.GROUP_ID, param.STEP);

        if (rGroupData == null)
        {
            return;
        }

        SetParam(param);

        // The title goes at (X_TITLE, Y_TITLE), while the description block below is laid out
        // separately from (X_TEXT, Y_TEXT).
        MakeTitleText(param.GROUP_ID, param.STEP);

        // 内容
        string text = rGroupData.TEXT;
        // The needed-points message is filled in from this step row's NEED_POINT.
        string need = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_EXCHANGE_ASTRAL_NEED, rGroupData.NEED_POINT);

        InfoWndLbl rText = new InfoWndLbl(text, DefsCol.UI, MgrSystem.FS_W16, this);
        rText.PARAM = new GVWPTextArea(TEXT_LEN, -20);

        InfoWndLbl rNeed = new InfoWndLbl(need, DefsCol.UI, MgrSystem.FS_W16, this);
        {
            // A new sizer stacks the description text area, a flexible blank of NEED_PT_BLANK and
            // the needed-points label, then places the stack at (X_TEXT, Y_TEXT).
            m_Sizer = new WndSizer();

            m_Sizer.BeginVertical();
            m_Sizer.Insert(new MgrWnd.CreateFunc(GVWndTextArea.CreateFunc), rText);
            m_Sizer.InsertFlexVBlank(NEED_PT_BLANK);
            m_Sizer.Insert(new MgrWnd.CreateFunc(WndLbl.CreateFunc), rNeed);
            m_Sizer.EndVertical();

            m_Sizer.Create(X_TEXT, Y_TEXT);
        }
    }

    protected void MakeContentsEnhance()
    {
        GVSPItemEventEnhance param = GetParam<GVSPItemEventEnhance>();

        if (param == null)
        {
            return;
        }

        if (param.GROUP_ID == 0)
        {
            return;
        }

        // Targets the step the next enhancement would reach: STEP 2 of MAX_STEP 5 gives 3, while
        // STEP 5 of 5 stays at 5.
        int stepNext = (param.STEP == param.MAX_STEP) ? param.MAX_STEP : (param.STEP + 1);

        S_FIX_EVENT_ENHANCE_GROUP_DATA rGroupData = MgrGVFix.GetArrayEventEnhanceGroupData().GetGroupDataWithStep(param.GROUP_ID, stepNext);

        if (rGroupData == null)
        {
            return;
        }

        SetParam(param);

        MakeTitleText(param.GROUP_ID, stepNext);

        // 内容
        string text = rGroupData.TEXT;
        string need = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_EXCHANGE_ASTRAL_NEED, rGroupData.NEED_POINT);

        InfoWndLbl rText = new InfoWndLbl(text, DefsCol.UI, MgrSystem.FS_W16, this);
        rText.PARAM = new GVWPTextArea(TEXT_LEN, -20);

        InfoWndLbl rNeed = new InfoWndLbl(need, DefsCol.UI, MgrSystem.FS_W16, this);
        {
            m_Sizer = new WndSizer();

            m_Sizer.BeginVertical();
            m_Sizer.Insert(new MgrWnd.CreateFunc(GVWndTextArea.CreateFunc), rText);
            // The flexible gap here is 40, against NEED_PT_BLANK (50) in detail mode.
            m_Sizer.InsertFlexVBlank(40);
            m_Sizer.Insert(new MgrWnd.CreateFunc(WndLbl.CreateFunc), rNeed);
            m_Sizer.EndVertical();

            m_Sizer.Create(X_TEXT, Y_TEXT);
        }
    }

    protected void MakeTitleText(int nGroupID, int nStep)
    {
        GVSPItemEventEnhance param = GetParam<GVSPItemEventEnhance>();

        if (param == null)
        {
            return;
        }

        // The group row is fetched for nStep, which is the next step in enhance mode, but the step
        // counter appended below always uses param.STEP and param.MAX_STEP.
        S_FIX_EVENT_ENHANCE_GROUP_DATA rGroup = MgrGVFix.GetArrayEventEnhanceGroupData().GetGroupDataWithStep(nGroupID, nStep);

        if (rGroup == null)
        {
            return;
        }

        string name = string.Empty;
        E_EVENT_ENHANCE_CATEGORY rCat = (E_EVENT_ENHANCE_CATEGORY)rGroup.ENHANCE_CATEGORY_ID;

        switch (rCat)
        {
            case E_EVENT_ENHANCE_CATEGORY.TRADE_ITEM:
                {
                    // Trade items are titled by their reward name, with the count added only when
                    // REWARD_NUM is above 1; every other category uses the row's TITLE.
                    name = (rGroup.REWARD_NUM > 1) ? DefsReward.GetRewardNameWithNum(rGroup.REEWARD_TYPE, rGroup.REWARD_ID, rGroup.REWARD_NUM) : DefsReward.GetRewardName(rGroup.REEWARD_TYPE, rGroup.REWARD_ID);
                }
                break;
            default:
                {
                    name = rGroup.TITLE;
                }
                break;
        }

        name += "    ";  // ステップとのスペース空ける

        // At the last step of a row flagged unlimited, the counter is replaced by the limitless
        // message; otherwise the fraction message is filled with STEP and MAX_STEP, e.g. 3 and 5.
        if (param.STEP == param.MAX_STEP && rGroup.UNLIMITED_FLAG == true)
        {
            name += MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_EXCHANGE_LIMITLESS);
        }
        else
        {
            name += MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRACTION, param.STEP, param.MAX_STEP);
        }

        InfoWndLbl info = new InfoWndLbl(ID_LBL_TITLE, name, DefsCol.UI_BLUE, X_TITLE, Y_TITLE, MgrSystem.FS_W16, this);
        WndLbl.CreateFunc(info);

        // 受取済みマーク
        if (param.IS_GET == true)
        {
            // Received rows get a completion mark whose 102x52 rectangle starts 20 to the left of
            // the title origin.
            IWIconSprR iwGetMark = new IWIconSprR((int)E_SYS_ICON.QUEST_COMPLETE, X_TITLE, Y_TITLE, this);
            {
                iwGetMark.SetRect(iwGetMark.X - 20, iwGetMark.Y, 102, 52);
                iwGetMark.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
            }
            MgrWnd.CreateSpr(iwGetMark);
        }
    }
    #endregion

    #region 階層生成
    protected override void MakeLayerButton()
    {
        base.MakeLayerButton();
    }

    /// <summary>
    /// Only ENHANCE mode adds buttons here. It uses the same next-step row as MakeContentsEnhance
    /// and needs the button-layer root found by ID_LAYER_BUTTON; if either is missing, nothing is
    /// added.
    /// </summary>
    protected override void MakeLayerChild()
    {
        GVSPItemEventEnhance param = GetParam<GVSPItemEventEnhance>();

        if (param == null)
        {
            return;
        }

        if (param.GROUP_ID == 0)
        {
            return;
        }

        int step = (param.STEP == param.MAX_STEP) ? param.MAX_STEP : (param.STEP + 1);

        S_FIX_EVENT_ENHANCE_GROUP_DATA rGroup = MgrGVFix.GetArrayEventEnhanceGroupData().GetGroupDataWithStep(param.GROUP_ID, step);

        if (rGroup == null)
        {
            return;
        }

        WndBase rRoot = MgrWnd.Find(ID_LAYER_BUTTON);

        if (rRoot == null)
        {
            return;
        }

        // 内容による
        if (param.MODE == GVSPItemEventEnhance.E_MODE.ENHANCE)
        {
            E_EVENT_ENHANCE_CATEGORY category = (E_EVENT_ENHANCE_CATEGORY)rGroup.ENHANCE_CATEGORY_ID;

            // The button label depends on the category: trade items get the receive message, all
            // others the strengthen message.
            string text = (E_EVENT_ENHANCE_CATEGORY.TRADE_ITEM == category) ? MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_EXCHANGE_GET) : MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_EXCHANGE_DO_STRENGTHEN);

            // 報酬
            IWBtnBtn iwEnhance = new IWBtnBtn(ID_BTN_ENHANCE, 1, X_BTN, Y_BTN, REWARD_W, REWARD_H, rRoot);
            iwEnhance.PARAM = 0;
            iwEnhance.TITLE = text;

            GVWndIconLblBtn btn = MgrWnd.CreateWindow<GVWndIconLblBtn>(iwEnhance);
            btn.SetParam(param);
            // The button is created even when IsEnableExec fails, but it is then disabled.
            btn.SetEnable(IsEnableExec());

            // 登録
            RegCommand(ID_BTN_ENHANCE, FUNC_BTN_ENHANCE);

            // 詳細表示ボタン
            WndBase rTitle = MgrWnd.Find(ID_LBL_TITLE);

            // If the title label was not created, for example because its group lookup failed, the
            // detail button is not made; the enhance button and its command stay registered.
            if (rTitle == null)
            {
                return;
            }

            // The detail button starts with width 0 at x 462; its size is set through the
            // GVWPComBtn parameter below, with the reward button height.
            InfoWnd rDetail = new InfoWnd(ID_BTN_DETAIL, 462, Y_BTN, 0, REWARD_H, rRoot);
            GVWPComBtn btnDetail = new GVWPComBtn(E_SYS_BTN.STATUS, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DETAIL));
            btnDetail.SetFontColor(DefsCol.BTNB);
            btnDetail.SetSize(btnDetail.WIDTH, REWARD_H);
            rDetail.PARAM = btnDetail;

            GVWndComBtn.CreateFunc(rDetail);

            // 登録
            RegCommand(ID_BTN_DETAIL, FUNC_BTN_DETAIL);
        }
    }
    #endregion

    #region ロジック
    /// <summary>
    /// このアイテムが実行可能かどうか
    /// </summary>
    protected bool IsEnableExec()
    {
        // Returns true only when every check passes: a group is set, GetFirstIndexEvent finds an
        // event, the next step's row exists, EVENT_LOT_POINT covers NEED_POINT, the row is not a
        // finished limited one, and the dig-event rule below does not apply.
        GVSPItemEventEnhance param = GetParam<GVSPItemEventEnhance>();

        if (param == null)
        {
            return false;
        }

        if (param.GROUP_ID == 0)
        {
            return false;
        }

        S_INFO_EVENT rEvent = MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent();

        if (rEvent == null)
        {
            return false;
        }

        int stepNext = (param.STEP == param.MAX_STEP) ? param.MAX_STEP : (param.STEP + 1);

        S_FIX_EVENT_ENHANCE_GROUP_DATA rGroupData = MgrGVFix.GetArrayEventEnhanceGroupData().GetGroupDataWithStep(param.GROUP_ID, stepNext);

        if (rGroupData == null)
        {
            return false;
        }

        // Insufficient points block execution: NEED_POINT 300 against EVENT_LOT_POINT 250 returns
        // false, while equal values pass.
        if (rGroupData.NEED_POINT > rEvent.EVENT_LOT_POINT)
        {
            return false;
        }

        // A limited row at MAX_STEP is complete; an unlimited one stays executable at its last
        // step.
        if (rGroupData.UNLIMITED_FLAG == false && param.STEP == param.MAX_STEP)
        {
            return false;
        }

        // [EVENT_DIG]次トレジャーの場合は、発見済みタイプの項目は強化を出来ない
        if (rEvent.IsDigEvent() == true && rEvent.IsNextRound() == true && rGroupData.ENHANCE_CATEGORY_ID == (int)E_EVENT_ENHANCE_CATEGORY.CHANGE_SUBJECT)
        {
            return false;
        }

        return true;
    }
    #endregion

    #region 独自コマンド
    protected bool FUNC_BTN_ENHANCE(int _type, object _param)
    {
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            // Forwards the button's parameter with EXEC_ENHANCE; the PostCommand result is ignored
            // and true is returned.
            PostCommand(ID, (int)E_COM.EXEC_ENHANCE, _param);
            return true;
        }
        return false;
    }

    protected bool FUNC_BTN_DETAIL(int _type, object _param)
    {
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            GVSPItemEventEnhance param = GetParam<GVSPItemEventEnhance>();
            if (param == null)
            {
                return false;
            }

            // The detail command carries the GROUP_ID rather than the button parameter; a missing
            // param returns false instead.
            PostCommand(ID, (int)E_COM.DETAIL, param.GROUP_ID);
            return true;
        }
        return false;
    }
    #endregion
}
