/*
 * Shows claim status for a set of subjects: an icon and title from the window parameter, a subject
 * list built from the ready-subject data, a return button and a guide label. MakeContents rebuilds
 * the list from scratch, either from the parameter's excursion data or from a server reply, and
 * also refreshes the footer guide text. Replies to EXCURSION_RECV refresh player status and the
 * list, then show a notice. On the failure path this happens only for result 24, and CLOSE is
 * posted in every failure case.
 */
using UnityEngine;

public class GVWndExcursionReward : WndBase
{
    /// <summary>
    /// CLOSE follows INVALID with value 23 and is posted to this window rather than closing it
    /// directly.
    /// </summary>
    public enum E_COM { INVALID = 22, CLOSE, }

    private const int X_LIST = 34, Y_LIST = 85;
    private const int ICON_X = 110, ICON_Y = 8;
    private const int TITLE_X = 111, TITLE_Y = 51;
    private const int EXP_X = 34, EXP_Y1 = 335, EXP_Y2 = 360;

    /// <summary>
    /// Row count of the subject list; shorter lists are padded with blank rows.
    /// </summary>
    private const int NUM_SUBJECT = 2;

    private int ID_CHILD_SUBJECT_LIST = MgrWnd.GetNewWindowID();
    private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();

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
        var param = GetParam<GVWPExcursionReward>();
        // Without a parameter only the base creation runs, with no contents, button or callbacks.
        if (param == null)
        {
            base.OnCreate();
            return;
        }

        int titleId = param.TITLE_ID;
        var iwicon = new IWExIcon(1, ICON_X, ICON_Y, this);
        iwicon.PARAM = MgrGVAtlas.Inst.GetWWWTexture(MgrGVAtlas.E_WWW_TEXTURE.ICON, titleId);
        MgrWnd.CreateSprTxtr(iwicon);

        string titleName = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_LINKPREVIEW, param.TITLE_NAME);
        var iwTitle = new InfoWndLbl(titleName, DefsCol.UI, TITLE_X, TITLE_Y, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(iwTitle);

        MakeContents();

        // The close button sits at x 740 (826 - 86) and y -49, above the window's origin.
        var iwCls = new InfoWnd(ID_BTN_CLOSE, CalcWidth() - 86, -49, 0, 0, this);
        var param_cls = new GVWPComBtn(E_SYS_BTN.GENERIC_CIR, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_RETURN_HOME));
        param_cls.SetSize(142, 50);
        iwCls.PARAM = param_cls;
        GVWndComBtn.CreateFunc(iwCls);
        
        var mes = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_LINKNOTICE_1);
        var iwExp = new InfoWndLbl(mes, DefsCol.UI, EXP_X, EXP_Y1, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(iwExp);

        RegCommand(ID_BTN_CLOSE, new CmdTable(FUNC_BTN_CLOSE));

        MgrGVProtcol.RegCallBack( E_PROTO.EXCURSION_RECV, CB_RECV_REWARD_S, CB_RECV_REWARD_F );

        base.OnCreate();
    }

    public override void Rebuild()
    {
        // The subject list is redrawn before the base rebuild.
        MakeContents();
        base.Rebuild();
    }

    public static int CalcWidth()
    {
        return 826;
    }

    public static int CalcHeight()
    {
        return 430;
    }

    public void MakeContents(S_UT_EXCURSION rParam = null)
    {
        // The old list is destroyed first so the same child ID can be created again; after the
        // early returns below, the window is left with no list.
        MgrWnd.FindDestroy(ID_CHILD_SUBJECT_LIST);

        GVWPExcursionReward param = GetParam<GVWPExcursionReward>();
        if (param == null) return;

        S_UT_EXCURSION excursion = null;
        // A server reply passed in takes precedence over the parameter's stored excursion.
        if (rParam != null) { excursion = rParam; }
        else { excursion = param.EXCURSION; }

        // Rows are numbered from 1 in ready order.
        int cnt = 1;
        var listSubject = new System.Collections.Generic.List<GVSPItemExcursionReward>();

        var excursionReady = MgrGVRecv.GetExcursionReady();
        if (excursionReady == null) return;

        for (int i = 0; i < excursionReady.EXCURSION_ID.Length; ++i)
        {
            var state = GVSPItemExcursionReward.E_STATE.DISABLE;
            // Each ready subject is matched by subject ID against the player's excursion data; an
            // unmatched subject stays DISABLE with target, archive and receipt 0.
            int sbjIdx = System.Array.IndexOf(excursion.SUBJECT_ID, (int)excursionReady.EXCURSION_SUBJECT_SBJ_ID[i]);
            int target = 0;
            int archive = 0;
            int receipt = 0;

            if (sbjIdx != -1)
            {
                target = excursion.TARGET[sbjIdx];
                archive = excursion.ARCHIVE[sbjIdx];
                receipt = excursion.RECEIPT[sbjIdx];
                if (receipt > 0)
                    state = GVSPItemExcursionReward.E_STATE.RECVED;
                // ENABLE wins over RECVED. A subject is claimable when its target is reached and
                // archive is above receipt. For example, target 5, archive 5, receipt 1 gives
                // ENABLE.
                if (archive > 0 && archive >= target && archive > receipt)
                    state = GVSPItemExcursionReward.E_STATE.ENABLE;
            }

            var sbj = new GVSPItemExcursionReward((int)excursionReady.EXCURSION_ID[i], excursionReady.EXCURSION_SUBJECT_NAME[i],
			 (int)excursionReady.EXCURSION_SUBJECT_REWARD_ID[i], cnt++, state, (byte)archive);
            listSubject.Add(sbj);
        }

        UpdateGuideMsg();

        // One ready subject gets one blank row, filling NUM_SUBJECT 2.
        for (int i = listSubject.Count; i < NUM_SUBJECT; i++)
        {
            var item = new GVSPItemExcursionReward(0);
            item.SetEnable(false);
            listSubject.Add(item);
        }

        MgrWnd.CreateWindow<GVChildListExcursionReward>(
            new InfoWnd(ID_CHILD_SUBJECT_LIST, X_LIST, Y_LIST, GVChildListExcursionReward.CalcWidth(),
            GVChildListExcursionReward.CalcHeight(NUM_SUBJECT), this) { PARAM = new GVSPListExcursionReward(NUM_SUBJECT, listSubject.Count, listSubject) });
    }

    protected void UpdateGuideMsg()
    {
        // The footer is looked up by a fixed window ID, and its guide text is replaced each time
        // the contents are built.
        var window = MgrWnd.Find(16) as GVWndFooter;
        string mes = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_MENU_GUIDEMSG_LINKREWARD);
        window.ChangeGuideMsg(mes);
    }
    
    protected bool FUNC_BTN_CLOSE(int _type, object _param)
    {
        if (_type == 0)
        {
            PostCommand(ID, (int)E_COM.CLOSE, _param);
            return true;
        }

        return false;
    }
    
    protected bool CB_RECV_REWARD_S(E_PROTO _proto, object _param)
    {
        S_RECV_EXCURSION_RECV_DATA data = _param as S_RECV_EXCURSION_RECV_DATA;
        // Player status is refreshed from the reply before the list, and the status display is
        // told to update.
        MgrGVPlayer.STATUS.Init( data.GET_PLAYER() );
		GVWndPlayerStatus.NotifyUpdate();

        MakeContents(data.GET_EXCURSION());

        string mes = MgrGVFix.GetMes(E_SYS_MES.Presentbox_MSG_PBOX_SENDMES_ONLY);
        GVWndYesNo.Create(
            new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, mes, DefsCol.UI), FUNC_IDLE, null, false, true);

		return true;
    }

    protected bool CB_RECV_REWARD_F(E_PROTO _proto, object _param)
    {
        S_RECV_EXCURSION_RECV_DATA data = _param as S_RECV_EXCURSION_RECV_DATA;
        // Only result 24 refreshes status and list and shows a notice; every failure then posts
        // CLOSE.
        if (data.PROTO_RESULT == 24)
        {
            MgrGVPlayer.STATUS.Init( data.GET_PLAYER() );
			GVWndPlayerStatus.NotifyUpdate();

            MakeContents(data.GET_EXCURSION());

            string mes = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_LINKTEXTBOX_3);
            GVWndYesNo.Create(
                new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, mes, DefsCol.UI), FUNC_IDLE, null, false, true);
        }
        PostCommand(ID, (int) E_COM.CLOSE, _param);
        return true;
    }

    /// <summary>
    /// Empty callback for notice dialogs that need no follow-up.
    /// </summary>
    protected void FUNC_IDLE(object _param)
    {
    }
}
