/*
 * Builds one row of a VIP reward list. MakeContents reads the GVSPItemVipReward param, keeps its
 * ID in m_nSubjectID and draws the level-and-condition title and the reward title. MakeLayerChild
 * reads that stored ID, so it expects MakeContents to have run first. It adds either a status
 * label or a receive button, adds a login detail button for two subjects, and registers both
 * command handlers. Pressing receive opens a yes/no dialog, and its YES sends the receive request.
 * Check draws or removes the selection frame.
 */
using UnityEngine;

/// <summary>
/// Row for one VIP reward level. m_nSubjectID is zero-based, so level text and the sent level use
/// m_nSubjectID+1.
/// </summary>
public class GVSelItemVipReward : SelItemBase
{
    // 定数（レイアウト）
    private const int X_NAME = 10;
    private const int Y_NAME = 10;

    private const int X_ICON = 33;
    private const int Y_ICON = 35;

    /// <summary>
    /// X_BTN places the receive button and also anchors the status labels, which are drawn 25 px to
    /// its right.
    /// </summary>
    private const int X_BTN = 570;
    private const int Y_BTN = 40;

    private const int X_REWARD_NAME = 30;
    /// <summary>
    /// Also used by MakeLayerChild, plus 20, as the Y of the status labels, so moving the reward
    /// title moves them too.
    /// </summary>
    private const int Y_REWARD_NAME = 35;

    /// <summary>
    /// Size shared by the receive button and the detail button.
    /// </summary>
    private const int REWARD_W = 118;
    private const int REWARD_H = 56;

    // メンバ変数
    private int m_nSubjectID;

    //-----------コマンドID--------------
    private int ID_CHECK_FRAME = MgrWnd.GetNewWindowID();
    /// <summary>
    /// Each row takes its own IDs at construction, so the command handlers registered per row do
    /// not collide.
    /// </summary>
    private int ID_BTN_RECV = MgrWnd.GetNewWindowID();
    private int ID_BTN_DETAIL = MgrWnd.GetNewWindowID();
    //----------------------------------

    public GVSelItemVipReward()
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

    public override bool Check(object rParam)
    {
		GVSPItemVipReward rItemData = GetParam<GVSPItemVipReward>();

		bool bFlg = false;

        try
        {
            // The parameter's text is parsed as a bool. Anything that fails to parse counts as
            // false.
            bFlg = bool.Parse(rParam.ToString());
        }
        catch { }

        // The previous highlight is always removed first. A disabled item never shows one and
        // always reports false.
        MgrWnd.FindDestroy( ID_CHECK_FRAME );
		if( rItemData.ENABLE == false )
        {
            return false;
        }

        if (bFlg)
        {
            // The frame covers the row's full initial size. Because it always uses ID_CHECK_FRAME,
            // the FindDestroy above keeps at most one frame per row.
            InfoWnd inWnd = new InfoWnd(ID_CHECK_FRAME, MgrWnd.Inst.ATLAS, MgrWnd.PATH_SELECT, 0, 0, m_infoInit.WIDTH, m_infoInit.HEIGHT, this);
            MgrWnd.CreateWindow<WndColNull>(inWnd);
        }
        return bFlg;
    }

    protected override void MakeContents()
    {
        GVSPItemVipReward rParam = GetParam<GVSPItemVipReward>();
        if (rParam == null) return;

        // These arrays are replaced by the param's own arrays right away, so the 14-length
        // allocation does not limit their size.
        int[] rewTypeArray = new int[14];
        int[] rewIDArray = new int[14];
        int[] rewNumArray = new int[14];

        rewTypeArray.Initialize();
        rewIDArray.Initialize();
        rewNumArray.Initialize();

        rewTypeArray = rParam.REWARD_TYPE;
        rewIDArray = rParam.REWARD_ID;
        rewNumArray = rParam.REWARD_NUM;

        // The row ID and the subject ID are the same value. For example, ID 4 shows level 5 and
        // takes case 5 of the switch below.
        SetParam(rParam.ID);
        m_nSubjectID = (int)rParam.ID;


        // タイトル
        string TEXT = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_REWARD_LEVEL, (m_nSubjectID + 1));
        // Level text and cost condition are joined into a single label at (10, 10).
        TEXT += MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_REWARD_CONDITION, rParam.LEVEL_COST);
        MgrWnd.CreateLbl(new InfoWndLbl(TEXT, DefsCol.UI_BLUE, X_NAME, Y_NAME, MgrSystem.FS_W16, this));


        //報酬アイテム数名
        string strRewardTitle = string.Empty;

        // Levels above 7 and below 2 all fall to the default title.
        switch (m_nSubjectID + 1)
        {
            case 7: //財宝床落ちアイテム大
                strRewardTitle = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_REWARD_ITEMS_7);
                break;
            case 6: //財宝床落ちアイテム中
                strRewardTitle = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_REWARD_ITEMS_6);
                break;
            case 5: //財宝床落ちアイテム小
                strRewardTitle = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_REWARD_ITEMS_5);
                break;
            case 4: //新船アイテム確率上昇LV3
                strRewardTitle = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_REWARD_ITEMS_4);
                break;
            case 3: //新船アイテム確率上昇LV2
                strRewardTitle = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_REWARD_ITEMS_3);
                break;
            case 2: //入組み確率上昇LV2
                strRewardTitle = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_REWARD_ITEMS_2);
                break;
            default: //入組み確率上昇LV1
                strRewardTitle = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_REWARD_ITEMS_1);
                break;
        }

        // Drawn at (30, 35), under the title line.
        MgrWnd.CreateLbl(new InfoWndLbl(strRewardTitle, DefsCol.UI, X_REWARD_NAME, Y_REWARD_NAME, MgrSystem.FS_W16, this));
    }

    protected override void MakeLayerChild()
    {
        GVSPItemVipReward rParam = GetParam<GVSPItemVipReward>();
        if (rParam == null) return;

        // Buttons are parented to the button layer, while the labels here are children of the row
        // itself.
        WndBase rParent = MgrWnd.Find(ID_LAYER_BUTTON);
        // NO_USE shows a done or not-yet label depending on ARCHIVE, RECVED shows an
        // already-received label, and every other state gets the receive button.
        if (rParam.STATE == GVSPItemVipReward.E_STATE.NO_USE)
        {
            string TEXT = null;
            if (rParam.ARCHIVE != 0)
            {
                TEXT = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_GENERAL_MISSION_DONE);
            }
            else
            {
                TEXT = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_GENERAL_MISSION_NOTYET);
            }

            // The label goes at (595, 55), roughly where the receive button would otherwise sit.
            MgrWnd.CreateLbl(new InfoWndLbl(TEXT, DefsCol.UI_BLUE, X_BTN+25, Y_REWARD_NAME+20, MgrSystem.FS_W16, this));
        }

        else if (rParam.STATE == GVSPItemVipReward.E_STATE.RECVED)
        {
            string TEXT = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_ACQUISITION_ALREADY);
            MgrWnd.CreateLbl(new InfoWndLbl(TEXT, DefsCol.UI_BLUE, X_BTN + 25, Y_REWARD_NAME + 20, MgrSystem.FS_W16, this));
        }
        else
        {
            //受け取りボタンの表示
            GVWndIconLblBtn rButton = MgrWnd.CreateWindow<GVWndIconLblBtn>(new IWBtnBtn(ID_BTN_RECV, 1, X_BTN, Y_BTN, REWARD_W, REWARD_H, rParent) { PARAM = 0, TITLE = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_REWARD_BUTTON) });
            // DISABLE disables the button; every other remaining state enables it.
            if (rParam.STATE == GVSPItemVipReward.E_STATE.DISABLE)
            {
                rButton.SetEnable(false, true);
            }
            else
            {
                rButton.SetEnable(true, true);
            }
        }

        //ログイン数報酬詳細ボタンの表示
        if (m_nSubjectID == 1 || m_nSubjectID == 2)
        {
            GVWndIconLblBtn rDetailButton = MgrWnd.CreateWindow<GVWndIconLblBtn>(new IWBtnBtn(ID_BTN_DETAIL, 1, 440, Y_BTN, REWARD_W, REWARD_H, rParent) { PARAM = 0, TITLE = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_BTN_LOGIN_DETAIL) });
            if (m_nSubjectID == 2)
            {
                // Subject 2 gets LOGIN_7_DAYS and subject 1 gets LOGIN. The kind is stored on the
                // button itself rather than on the row.
                rDetailButton.SetParam(GVWndVipRewardDetail.E_KIND.LOGIN_7_DAYS);
            }
            else
            {
                rDetailButton.SetParam(GVWndVipRewardDetail.E_KIND.LOGIN );
            }
            rDetailButton.SetEnable(true, true);
        }


        // コマンド
        RegCommand(ID_BTN_RECV, new CmdTable(this.FUNC_BTN_RECV_REWARD));
        RegCommand(ID_BTN_DETAIL, new CmdTable(this.FUNC_BTN_REWARD_DETAIL));
    }

    //報酬受け取り
    protected bool FUNC_BTN_RECV_REWARD(int _type, object _param)
    {
        if ( _type == (int)E_COMMAND_TYPE.COMMAND)
        {
            string EXTBOX = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_REWARD_EXTBOX_1);
            WndParamYesNo extParam = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, EXTBOX, DefsCol.UI);
            // Only YES has a handler, so the receive request is sent only from
            // FUNC_RECV_REWARD_YES.
            GVWndYesNo.Create(extParam, this.FUNC_RECV_REWARD_YES, null);




            return true; // デフォルト遷移無効
        }
        return false; // デフォルト遷移
    }



    protected void FUNC_RECV_REWARD_YES(object _param)
	{
		S_SEND_VIP_REWARD_RECV_DATA rSend = new S_SEND_VIP_REWARD_RECV_DATA();
		// The server is sent the one-based level, matching the title text.
		rSend.VIP_LEVEL = m_nSubjectID + 1;
		// For example, m_nSubjectID 2 is sent as VIP_LEVEL 3.
		MgrGVProtcol.Send( E_PROTO.VIP_REWARD_RECV, rSend );
	}

    //報酬詳細ボタン
    protected bool FUNC_BTN_REWARD_DETAIL(int _type, object _param)
    {
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            int nWidth = GVWndVipRewardDetail.CalcWidth();
            int nHeight = GVWndVipRewardDetail.CalcHeight();

            // The modal opens at a fixed (70, 128). Its PARAM is the command's _param, passed
            // through unchanged, and the sub-UI area spans 960×600.
            MgrWnd.CreateModal<GVWndVipRewardDetail>(
                new InfoWnd(70,128,
                    nWidth, nHeight, this)
                {
                    PARAM = _param,
                    PARAM_SUBUI = new WndParamSubUI(0, 0, 960, 600)
                }
                );

            return true; // デフォルト遷移無効
        }
        return false; // デフォルト遷移
    }
}
