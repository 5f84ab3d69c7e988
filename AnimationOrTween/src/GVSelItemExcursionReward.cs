/*
 * Builds one 730x116 row of an excursion reward list and handles claiming its reward. MakeContents
 * finds the row's reward in the excursion-ready data by REWARD_ID. It reads the title ID and the
 * reward type, ID and count from parallel arrays at that index, caching the IDs in fields. It
 * draws the section label, a reward icon and the reward name; MakeLayerChild adds a receive button
 * or an already-received label. A press asks for confirmation, and a yes sends an EXCURSION_RECV
 * message built from the cached fields.
 */
using System;

public class GVSelItemExcursionReward : SelItemBase
{
    #region 定数
    private const int X_NAME = 10;
    private const int Y_NAME = 10;
    private const int X_ICON = 33;
    private const int Y_ICON = 35;
    private const int X_BTN = 570;
    private const int Y_BTN = 40;
    private const int X_REWARD_NAME = 110;
    private const int Y_REWARD_NAME = 35;
    private const int REWARD_W = 118;
    private const int REWARD_H = 56;
    private const int ICON_SIZE = 70;
    #endregion
    #region メンバ変数
    /// <summary>
    /// ID of the selection frame; Check destroys and recreates the frame by this ID.
    /// </summary>
    private int ID_CHECK_FRAME = MgrWnd.GetNewWindowID();
    private int ID_BTN_RECV = MgrWnd.GetNewWindowID();
    /// <summary>
    /// m_nTitleID, m_nSubjectID and m_nClearNum are set in MakeContents only once the reward is
    /// found in the ready data, and FUNC_RECV_REWARD_YES reads them to build the receive message.
    /// </summary>
    private int m_nTitleID;
    private int m_nSubjectID;
    private int m_nRewardID;
    private byte m_nClearNum;
    #endregion
    #region メンバ関数
    public GVSelItemExcursionReward()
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
        return 730;
    }

    public static int CalcHeight()
    {
        return 116;
    }

    public int GetTitleID()
    {
        GVSPItemExcursionReward param = GetParam<GVSPItemExcursionReward>();

        return (int)param.ID;
    }

    /// <summary>
    /// rParam's text is parsed as a bool, so "True" or "true" selects; any other text, or a null
    /// rParam, lands in the empty catch and counts as not selected.
    /// </summary>
    public override bool Check(object rParam)
    {
        GVSPItemExcursionReward param = GetParam<GVSPItemExcursionReward>();

        bool active = false;

        try
        {
            active = System.Boolean.Parse(rParam.ToString());
        }
        catch
        {
        }

        // The previous frame is removed first, so repeated calls never stack frames, and an
        // unselected or disabled row ends with none.
        MgrWnd.FindDestroy(ID_CHECK_FRAME);

        if (param.ENABLE == false)
        {
            return false;
        }

        if (active == true)
        {
            // The selection frame covers the whole row, using the width and height the item was
            // created with.
            InfoWnd rCheckFrame = new InfoWnd(ID_CHECK_FRAME, MgrWnd.Inst.ATLAS, MgrWnd.PATH_SELECT, 0, 0, m_infoInit.WIDTH, m_infoInit.HEIGHT, this);
            MgrWnd.CreateWindow<WndColNull>(rCheckFrame);
        }

        return active;
    }

    protected override void MakeContents()
    {
        GVSPItemExcursionReward param = GetParam<GVSPItemExcursionReward>();

        if (param == null)
        {
            return;
        }

        // The reward ID is cached before the lookups, so FUNC_BTN_RECV_REWARD can repeat the same
        // search later.
        m_nRewardID = param.REWARD_ID;

        S_RECV_EXCURSION_READY_DATA rExcursionReady = MgrGVRecv.GetExcursionReady();

        if (rExcursionReady == null)
        {
            return;
        }

        // Index into the ready data's parallel arrays; if this reward ID is not listed, the row
        // gets no contents.
        int selIdx = System.Array.IndexOf(rExcursionReady.EXCURSION_SUBJECT_REWARD_ID, (ushort)m_nRewardID);

        if (selIdx < 0)
        {
            return;
        }

        SetParam(param.ID);

        m_nSubjectID = (int)param.ID;
        m_nTitleID = rExcursionReady.EXCURSION_REWARD_TITLE_ID[selIdx];
        m_nClearNum = param.CLEARNUM;

        int nRewardType = rExcursionReady.EXCURSION_REWARD_REWARD_TYPE[selIdx];
        int nRewardId = rExcursionReady.EXCURSION_REWARD_REWARD_ID[selIdx];
        int nRewardNum = rExcursionReady.EXCURSION_REWARD_REWARD_NUM[selIdx];

        // 区画番号と区画名
        string name = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_LINKNUMBER, param.INDEX);
        // The label is the section-number message for INDEX with SUBJECT_NAME appended.
        name += param.SUBJECT_NAME;

        MgrWnd.CreateLbl(new InfoWndLbl(name, DefsCol.UI, X_NAME, Y_NAME, MgrSystem.FS_W16, this));

        // 顔Icon
        switch ((E_REWARD_TYPE)nRewardType)
        {
            // Officers show their card face and rank; if the card is not found the method returns,
            // so the reward name label is not made either.
            case E_REWARD_TYPE.OFFICER:
                {
                    S_FIX_CARD card = MgrGVFix.FindDataCard(nRewardId);

                    if (card == null)
                    {
                        return;
                    }

                    MgrWnd.CreateWindow<GVWndFFace>(new InfoWnd(X_ICON, Y_ICON, ICON_SIZE, ICON_SIZE, this) { PARAM = new GVWPFFace(card.IMAGE_ID, card.RANK, 0, 0, true, false) });
                }
                break;
            case E_REWARD_TYPE.ITEM:
                {
                    S_FIX_ITEM item = MgrGVFix.FindDataItem(nRewardId);

                    if (item == null)
                    {
                        return;
                    }

                    // Skill-card items use the face widget with the item's image and POWER; every
                    // other item kind jumps to the default sprite icon.
                    if (item.CATEGORY == (int)E_ITEM_KIND.SKILL_CARD)
                    {
                        // リソース以外はアイテムの画像IDで正しく表示できないので考慮していない。
                        GVWndFFace.CreateFunc(new InfoWnd(X_ICON, Y_ICON, ICON_SIZE, ICON_SIZE, this) { PARAM = new GVWPFFace(item.IMAGE_ID, item.POWER, 0, 0, true, false) });
                    }
                    else
                    {
                        goto default;
                    }
                }
                break;
            default:
                {
                    // The default icon comes from DefsReward for the reward type and ID, is moved
                    // to (X_ICON, Y_ICON) and is shown without a frame.
                    InfoWndSprite rInfo = DefsReward.GetRewardIcon(nRewardType, nRewardId, this);
                    rInfo.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true);
                    rInfo.X = X_ICON;
                    rInfo.Y = Y_ICON;

                    GVWndFStill.CreateFunc(rInfo);
                }
                break;
        }

        // 報酬名称
        string rewardName = DefsReward.GetRewardNameWithNum(nRewardType, nRewardId, nRewardNum, false);
        InfoWndLbl rewardLbl = new InfoWndLbl(rewardName, DefsCol.UI, X_REWARD_NAME, Y_REWARD_NAME, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(rewardLbl);
    }
    #endregion
    #region 階層生成
    protected override void MakeLayerChild()
    {
        GVSPItemExcursionReward param = GetParam<GVSPItemExcursionReward>();

        if (param == null)
        {
            return;
        }

        // Button-layer root; the receive button is parented to it, while the already-received
        // label is parented to the row itself.
        WndBase rRoot = MgrWnd.Find(ID_LAYER_BUTTON);

        // 常設生成
        if (param.STATE == GVSPItemExcursionReward.E_STATE.RECVED)
        {
            // ラベルで代用
            string name = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_ACQUISITION_ALREADY);
            // Received rows show a blue already-acquired label at the button position instead of a
            // button.
            MgrWnd.CreateLbl(new InfoWndLbl(name, DefsCol.UI_BLUE, X_BTN, Y_BTN, MgrSystem.FS_W16, this));
        }
        else
        {
            // 報酬
            GVWndIconLblBtn btn = MgrWnd.CreateWindow<GVWndIconLblBtn>(new IWBtnBtn(ID_BTN_RECV, 1, X_BTN, Y_BTN, REWARD_W, REWARD_H, rRoot) { PARAM = 0, TITLE = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_REWARD_BUTTON) });

            // A DISABLE state (clear count not reached) keeps the button visible but disabled.
            if (param.STATE == GVSPItemExcursionReward.E_STATE.DISABLE)
            {
                btn.SetEnable(false);
            }
            else
            {
                btn.SetEnable(true);
            }
        }

        // 登録
        RegCommand(ID_BTN_RECV, FUNC_BTN_RECV_REWARD);
    }
    #endregion
    #region 独自コマンド
    /// <summary>
    /// Looks the reward up again from the cached m_nRewardID rather than from the press parameter.
    /// If the ready data or the reward is missing, the press still counts as handled and no dialog
    /// opens.
    /// </summary>
    protected bool FUNC_BTN_RECV_REWARD(int _type, object _param)
    {
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            S_RECV_EXCURSION_READY_DATA rExcursionReady = MgrGVRecv.GetExcursionReady();

            if (rExcursionReady == null)
            {
                return true;
            }

            int selIdx = System.Array.IndexOf(rExcursionReady.EXCURSION_SUBJECT_REWARD_ID, (ushort)m_nRewardID);

            if (selIdx < 0)
            {
                return true;
            }

            {
                int rewardType = rExcursionReady.EXCURSION_REWARD_REWARD_TYPE[selIdx];
                int rewardId = rExcursionReady.EXCURSION_REWARD_REWARD_ID[selIdx];
                int rewardNum = rExcursionReady.EXCURSION_REWARD_REWARD_NUM[selIdx];

                string name = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_LINKTEXTBOX_1, DefsReward.GetRewardNameWithNum(rewardType, rewardId, rewardNum, false));
                WndParamYesNo rParam = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, name, DefsCol.UI);

                // Only a yes answer gets a callback, FUNC_RECV_REWARD_YES; null is passed for the
                // other one.
                GVWndYesNo.Create(rParam, FUNC_RECV_REWARD_YES, null);
            }

            return true;
        }
        return false;
    }

    protected void FUNC_RECV_REWARD_YES(object _param)
    {
        S_SEND_EXCURSION_RECV_DATA data = new S_SEND_EXCURSION_RECV_DATA();
        // The title ID is sent as a byte, the subject ID is the row param's ID, and CLEAR_NUM is
        // the cached clear count.
        data.TITLE_ID = (byte)m_nTitleID;
        data.SUBJECT_ID = m_nSubjectID;
        data.CLEAR_NUM = m_nClearNum;

        MgrGVProtcol.Send(E_PROTO.EXCURSION_RECV, data);
    }
    #endregion
}
