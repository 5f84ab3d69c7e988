/*
 * Builds one row of the level-reward list. The parameter carries parallel arrays, and the row's ID
 * selects RECV_LEVEL[ID] for the required level and the reward pair at indexes ID*2 and ID*2+1;
 * for example, ID 3 uses level slot 3 and rewards 6 and 7. MakeContents draws the level, both
 * reward names and their icons, with the second reward shifted right by 250 px. By STATE,
 * MakeLayerChild then shows a received label, a done or not-yet label, or a receive button. Yes on
 * that button sends LEVEL_REWARD_RECV with this row's required level, and Check draws or removes a
 * selection frame.
 */
using UnityEngine;

public class GVSelItemLevelReward : SelItemBase 
{
    #region 定数
    private const int X_NAME = 8;
    private const int Y_NAME = 8;

    private const int X_BTN = 600;
    private const int Y_BTN = 60;

    private const int X_REWARD_NAME = 80;
    private const int Y_REWARD_NAME = 60;

    private const int REWARD_W = 94;
    private const int REWARD_H = 29;

    private const int ICON_SIZE = 64;
    private const int OFFICER_ICON_SIZE = 70;

    #endregion

    #region ID
    /// <summary>
    /// 選択肢用ID
    /// </summary>
    private int ID_CHECK_FRAME = MgrWnd.GetNewWindowID();
    /// <summary>
    /// Receive button ID; MakeLayerChild also registers the button's handler under it.
    /// </summary>
    private int ID_BTN_RECV = MgrWnd.GetNewWindowID();
    private int ID_BTN_DETAIL = MgrWnd.GetNewWindowID();
    #endregion

    #region メンバ変数
    /// <summary>
    /// The row ID as an int, set in MakeContents and later used to index RECV_LEVEL in
    /// MakeLayerChild and in the send handler, so both depend on MakeContents having run first.
    /// </summary>
    private int m_nSubjectID;
    #endregion

    #region 
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public GVSelItemLevelReward()
    {

    }
    #endregion

    #region MY_METHOD
    public void Start()
    {
    }

    public void Update()
    {
        base.Update();

    }
    #endregion

    #region STATIC_FUNCTION
    /// <summary>
    /// 横のサイズを計算する
    /// </summary>
    /// <returns> サイズ </returns>
    public static int CalcWidth()
    {
        // Fixed row size of 730×116 px.
        return 730;
    }

    /// <summary>
    /// 縦のサイズを計算する
    /// </summary>
    /// <returns> サイズ </returns>
    public static int CalcHeight()
    {
        return 116;
    }

    /// <summary>
    /// Reads the selection as a bool from the argument's string. A null argument or text that is
    /// not true/false, such as "1", leaves it false. The old frame is always removed first. A
    /// disabled row returns false and gets no frame; otherwise a true selection draws a frame over
    /// the whole row and returns true.
    /// </summary>
    public override bool Check(object rParam)
    {
        GVSPItemLevelReward param = GetParam<GVSPItemLevelReward>();
        bool check = false;

        try
        {
            // object -> chack ("true" or "false")
            check = bool.Parse(rParam.ToString());
        }
        catch{}

        MgrWnd.FindDestroy(ID_CHECK_FRAME);

        // コストが否なら出ません
        if ( !param.ENABLE ) return false;

        if (check)
        {
            InfoWnd iChkFrame = new InfoWnd(ID_CHECK_FRAME, MgrWnd.Inst.ATLAS, MgrWnd.PATH_SELECT, 0, 0,
                                            m_infoInit.WIDTH, m_infoInit.HEIGHT, this);

            MgrWnd.CreateWindow<WndColNull>(iChkFrame);
        }
  
        return check;
    }
    #endregion

    #region LAYOUT_FUNCTION
    protected override void MakeContents()
    {
        GVSPItemLevelReward rParam = GetParam<GVSPItemLevelReward>();
        if (rParam == null) return;

        SetParam(rParam.ID);

        m_nSubjectID = (int)rParam.ID;

        // Horizontal shift in pixels for the second reward's name and icon.
        int offset = 250;

        // 到達レベル
        string levelString = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_LEVEL_REACH_LEVEL, rParam.RECV_LEVEL[m_nSubjectID]);
        MgrWnd.CreateLbl(new InfoWndLbl(levelString  , DefsCol.UI_BLUE, X_NAME     , Y_NAME, MgrSystem.FS_W16, this));

        // 報酬アイテム名
        string rewardNameString = DefsReward.GetRewardNameWithNum(rParam.REWARD_TYPE[m_nSubjectID * 2], rParam.REWARD_ID[m_nSubjectID * 2], rParam.REWARD_NUM[m_nSubjectID * 2], false);
        // The first reward's name, including its count, is taken from index ID*2.
        MgrWnd.CreateLbl(new InfoWndLbl(rewardNameString, DefsCol.UI     , X_REWARD_NAME, Y_REWARD_NAME, MgrSystem.FS_W16, this));

        // 提督
        switch ((E_REWARD_TYPE)rParam.REWARD_TYPE[m_nSubjectID*2])
        {
            // Icon rules: officers use the card's face at 70 px, and skill-card items use a face
            // built from the item's image and POWER. Every other type, ordinary items included,
            // falls through to DefsReward's 64 px still. All icons sit at y 35. A missing card or
            // item returns here, which skips the second reward entirely.
            case E_REWARD_TYPE.OFFICER:
                S_FIX_CARD rData = MgrGVFix.FindDataCard(rParam.REWARD_ID[m_nSubjectID*2]);
                if (rData == null) return;

                InfoWnd iInfo = new InfoWnd(0, 0, OFFICER_ICON_SIZE, OFFICER_ICON_SIZE, this);
                iInfo.SetRect(0, 0, OFFICER_ICON_SIZE, OFFICER_ICON_SIZE);
                iInfo.PARAM = new GVWPFFace(rData.IMAGE_ID, rData.RANK, 0, 0, true, false, E_BATTLE_SIDE.INVALID);
                iInfo.Y = 35;
                GVWndFFace.CreateFunc(iInfo);
                break;
            case E_REWARD_TYPE.ITEM:
                S_FIX_ITEM item = MgrGVFix.FindDataItem(rParam.REWARD_ID[m_nSubjectID*2]);

                if ( item == null ) return;

                if (item.CATEGORY == (int)E_ITEM_KIND.SKILL_CARD)
                {
                    InfoWnd iInfo4 = new InfoWnd(0, 0, OFFICER_ICON_SIZE, OFFICER_ICON_SIZE, this);
                    iInfo4.SetRect(0, 0, OFFICER_ICON_SIZE, OFFICER_ICON_SIZE);
                    iInfo4.PARAM = new GVWPFFace(item.IMAGE_ID, item.POWER, 0, 0, true, false, E_BATTLE_SIDE.INVALID);
                    iInfo4.Y = 35;
                    GVWndFFace.CreateFunc(iInfo4);
                    
                    break;
                }
                
                // Items that are not skill cards jump to the default still icon.
                goto default;

            default:
                InfoWndSprite iInfo2 = DefsReward.GetRewardIcon(rParam.REWARD_TYPE[m_nSubjectID * 2], rParam.REWARD_ID[m_nSubjectID * 2], this);
                iInfo2.SetRect(0, 0, ICON_SIZE, ICON_SIZE);
                iInfo2.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true);
                iInfo2.X = 0;
                iInfo2.Y = 35;
                GVWndFStill.CreateFunc(iInfo2);
                break;
        }

        // The second reward, at index ID*2+1, always gets its name label; its icon below is
        // skipped when the type is INVALID.
        string rewardNameString2 = DefsReward.GetRewardNameWithNum(rParam.REWARD_TYPE[m_nSubjectID * 2 + 1], rParam.REWARD_ID[m_nSubjectID * 2 + 1], rParam.REWARD_NUM[m_nSubjectID * 2 + 1], false);
        MgrWnd.CreateLbl(new InfoWndLbl(rewardNameString2, DefsCol.UI, X_REWARD_NAME + offset, Y_REWARD_NAME, MgrSystem.FS_W16, this));

        // 報酬2が無効でなければアイコンを表示する
        if (rParam.REWARD_TYPE[m_nSubjectID * 2 + 1] != (int)E_REWARD_TYPE.INVALID)
        {
            // Same icon rules as the first reward, shifted right by offset; the skill-card case
            // returns rather than breaking, and nothing follows the switch in either case.
            switch ((E_REWARD_TYPE)rParam.REWARD_TYPE[m_nSubjectID * 2 + 1])
            {
                case E_REWARD_TYPE.OFFICER:
                    S_FIX_CARD rData = MgrGVFix.FindDataCard(rParam.REWARD_ID[m_nSubjectID * 2 + 1]);
                    if (rData == null) return;

                    InfoWnd iInfo2 = new InfoWnd(offset, 0, OFFICER_ICON_SIZE, OFFICER_ICON_SIZE, this);
                    iInfo2.SetRect(offset, 0, OFFICER_ICON_SIZE, OFFICER_ICON_SIZE);
                    iInfo2.PARAM = new GVWPFFace(rData.IMAGE_ID, rData.RANK, 0, 0, true, false, E_BATTLE_SIDE.INVALID);
                    iInfo2.Y = 35;
                    GVWndFFace.CreateFunc(iInfo2);
                    break;
                case E_REWARD_TYPE.ITEM:
                    S_FIX_ITEM item = MgrGVFix.FindDataItem(rParam.REWARD_ID[m_nSubjectID * 2 + 1]);

                    if ( item == null ) return;

                    if (item.CATEGORY == (int)E_ITEM_KIND.SKILL_CARD)
                    {
                        InfoWnd iInfo3 = new InfoWnd(offset, 0, OFFICER_ICON_SIZE, OFFICER_ICON_SIZE, this);
                        iInfo3.SetRect(offset, 0, OFFICER_ICON_SIZE, OFFICER_ICON_SIZE);
                        iInfo3.PARAM = new GVWPFFace(item.IMAGE_ID, item.POWER, 0, 0, true, false, E_BATTLE_SIDE.INVALID);
                        iInfo3.Y = 35;
                        GVWndFFace.CreateFunc(iInfo3);

                        return;
                    }
                    
                    goto default;

                default:
                    InfoWndSprite iInfo = DefsReward.GetRewardIcon(rParam.REWARD_TYPE[m_nSubjectID * 2 + 1], rParam.REWARD_ID[m_nSubjectID * 2 + 1], this);
                    iInfo.SetRect(offset, 0, ICON_SIZE, ICON_SIZE);
                    iInfo.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true);
                    iInfo.X = offset;
                    iInfo.Y = 35;
                    GVWndFStill.CreateFunc(iInfo);
                    break;
            }
        }
    }
    /// <summary>
    /// STATE picks the right-hand control. RECVED shows the acquired label. NO_USE shows done when
    /// PLAYER_LEVEL has reached RECV_LEVEL (level 10 against 10 counts as done) and not-yet
    /// otherwise. Any other state gets an enabled receive button parented to the layer button
    /// window.
    /// </summary>
    protected override void MakeLayerChild()
    {   
        GVSPItemLevelReward rParam = GetParam<GVSPItemLevelReward>();
        if (rParam == null) return;

        WndBase buttonWnd = MgrWnd.Find(ID_LAYER_BUTTON);

        // 受け取り済みだった時
        if (rParam.STATE == GVSPItemLevelReward.E_STATE.RECVED)
        {
            string recvedString = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_ACQUISITION_ALREADY);
            MgrWnd.CreateLbl(new InfoWndLbl(recvedString, DefsCol.UI_BLUE,  X_BTN + 18, Y_BTN ,MgrSystem.FS_W16, this));
        }
        // 受け取れないだった時
        else if (rParam.STATE == GVSPItemLevelReward.E_STATE.NO_USE)
        {
            string mesIndex = null;
            if(rParam.PLAYER_LEVEL >= rParam.RECV_LEVEL[m_nSubjectID])
            {
                mesIndex = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_GENERAL_MISSION_DONE);
            }
            else
            {
                mesIndex = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_GENERAL_MISSION_NOTYET);
            }
            MgrWnd.CreateLbl(new InfoWndLbl(mesIndex, DefsCol.UI_BLUE,  X_BTN, Y_BTN ,MgrSystem.FS_W16, this));
        }
        else
        {
            GVWndIconLblBtn btn = MgrWnd.CreateWindow<GVWndIconLblBtn>(
                new IWBtnBtn(ID_BTN_RECV, 1, X_BTN - 6,Y_BTN -8, REWARD_W, REWARD_H, buttonWnd)
                {
                    PARAM = 0,
                    TITLE = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_REWARD_BUTTON)
                });

            if (rParam.STATE == GVSPItemLevelReward.E_STATE.RECVED || rParam.STATE == GVSPItemLevelReward.E_STATE.NO_USE)
            {
                btn.SetEnable(false, true);
            }
            else
            {
                btn.SetEnable(true, true);
            }
        }
		
        // The handler is registered in every state, including those where no button is created.
        RegCommand(ID_BTN_RECV, new CmdTable(FUNC_BTN_RECV_REWARD));
    }

    /// <summary>
    /// ボタンが押された時
    /// </summary>
    protected bool FUNC_BTN_RECV_REWARD( int _type, object _param )
    {
        // Type 0 opens the receive confirmation dialog and returns true; other types return false.
        if( _type == 0 )
        {
            string iMes = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_REWARD_EXTBOX_1);

            WndParamYesNo param = new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, iMes, DefsCol.UI );
            GVWndYesNo.Create( param, FUNC_RECV_REWARD_YES);

            return true;
        }

        return false;
    }

    /// <summary>
    /// Sends the receive request for this row, using the level read from RECV_LEVEL at the row ID
    /// that MakeContents recorded.
    /// </summary>
    protected void FUNC_RECV_REWARD_YES(object _param)
    {
        GVSPItemLevelReward rParam = GetParam<GVSPItemLevelReward>();

        S_SEND_LEVEL_REWARD_RECV_DATA iData = new S_SEND_LEVEL_REWARD_RECV_DATA();
        {
            iData.RECV_LEVEL = rParam.RECV_LEVEL[m_nSubjectID];

            Debug.Log(iData.RECV_LEVEL);
        }

        MgrGVProtcol.Send(E_PROTO.LEVEL_REWARD_RECV, iData);
    }
    #endregion
}
