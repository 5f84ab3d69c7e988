/*
 * Builds a modal popup in one of four layouts, chosen from its parameter. The layouts are a
 * message with a single button, a message with a check box that must be ticked before confirming,
 * two centred message lines, or a plain message with confirm and cancel. Each layout places its
 * parts with the offset fields. All layouts use the same button IDs, so one set of handlers serves
 * every layout. Confirm posts command 16 and cancel posts 17 to this window's ID, passing the
 * button's parameter, and then closes the modal. Ticking the check box toggles whether confirm is
 * enabled.
 */
using System;

public class GVChildCharaBringPopup : ChildBase
{
    /// <summary>
    /// Offsets inside the 480 by 282 popup: LINE1_X 239 is near the centre and is used with centred
    /// text, while LINE2_X and CHK_X lay out the left-aligned check box row.
    /// </summary>
    int LINE1_X = 239;
    int LINE1_Y = 34 ;
    int LINE2_X = 131;
    int LINE2_Y = 145 ;
    int BTN1_X  = 71  ;
    int BTN2_X  = 246 ;
    int BTN_MID_X = 240;
    int BTN_Y   = 200 ;
    int CHK_X   = 88  ;
    int CHK_Y   = 132 ;
    private int ID_BTN_CONFIRM = MgrWnd.GetNewWindowID();
    private int ID_BTN_CANCEL  = MgrWnd.GetNewWindowID();
    private int ID_CHK = MgrWnd.GetNewWindowID();

    public GVChildCharaBringPopup() {}

    public void Start() {
        base.Start();
    }

    public void Update() {
        base.Update();
    }

    public override void OnCreate()
    {
        GVCPCharaBringPopup rParam = GetParam<GVCPCharaBringPopup>();
        // The order decides the layout. A false OK wins over everything, CHECK_BOX comes next, and
        // CHECK_BOX_MSG is only looked at when CHECK_BOX is false. A null CHECK_BOX_MSG is not
        // equal to String.Empty, so it also selects the two-line layout.
        if (!rParam.OK)
        {
            CreateConfirmOnly();
        }
        else if (rParam.CHECK_BOX)
        {
            CreateCheckBoxType();
        }
        else if (rParam.CHECK_BOX_MSG != String.Empty)
        {
            CreateCheckBoxAndMsgType();
        }
        else
        {
            CreateNomalType();
        }
        // All three commands are registered whatever layout was built, even when that layout
        // created no check box or confirm button.
        RegCommand(ID_CHK          , FUNC_CHK          );
        RegCommand(ID_BTN_CONFIRM  , FUNC_BTN_CONFIRM  );
        RegCommand(ID_BTN_CANCEL   , FUNC_BTN_CANCEL   );

        base.OnCreate();
    }

    public static int CalcWidth()
    {
        return( 480 );
    }

    public static int CalcHeight()
    {
        return( 282 );
    }

    protected bool FUNC_BTN_CONFIRM( int _type, object _param)
    {
        if ( _type == (int)E_COMMAND_TYPE.COMMAND ) {
            PostCommand(ID, 16, _param);
            MgrWnd.CloseModal();
            return true;
        }

        return false;
    }

    protected bool FUNC_BTN_CANCEL( int _type, object _param )
    {
        if ( _type == (int)E_COMMAND_TYPE.COMMAND ) {
            PostCommand(ID, 17, _param);
            MgrWnd.CloseModal();
            return true;
        }

        return false;
    }

    protected bool FUNC_CHK( int _type, object _param )
    {
        if ( _type == (int)E_COMMAND_TYPE.COMMAND ) {
            // Keeps the confirm button's enabled state equal to the box's IS_CHECK, so confirm
            // works only while the box is ticked; it returns false, so the event is not reported
            // as handled.
            GVWndComBtn wndBtn = MgrWnd.Find(ID_BTN_CONFIRM) as GVWndComBtn;
            GVWndCheck wndChk = MgrWnd.Find(ID_CHK) as GVWndCheck;
            wndBtn.SetEnable( wndChk.IS_CHECK );
        }
        return false;
    }

    // 「確認のみ」表示
    protected void CreateConfirmOnly()
    {
        GVCPCharaBringPopup rParam = GetParam<GVCPCharaBringPopup>();
        string line1 = rParam.MSG;

        GVWndTextArea.CreateFunc( new InfoWndLbl(
            line1,
            DefsCol.UI,
            LINE1_X,
            LINE1_Y,
            MgrSystem.FS_W16,
            this
            ) {PARAM = new GVWPTextArea(21, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL)
              }
            );

        // The button is centred on BTN_MID_X: with a width of 150 it would start at 240 - 75 =
        // 165.
        int btn_width = MgrGVAtlas.WidthBtn(3);
        btn_width = GVWPComBtnFlex.WidthBtn(E_SYS_BTN.GENERIC_SQU);
        // The only button uses the cancel ID, so pressing it runs FUNC_BTN_CANCEL and posts
        // command 17, even though it shows the confirm message text.
        GVWndComBtn.CreateFunc( new InfoWnd(
            ID_BTN_CANCEL,
            BTN_MID_X - btn_width/2,
            BTN_Y,
            0,
            0,
            this
            ) {PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU,
                                      MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_CONFIRM )
                                      )
              }
            );
    }

    // 「チェックボックスあり」
    protected void CreateCheckBoxType()
    {
        GVCPCharaBringPopup rParam = GetParam<GVCPCharaBringPopup>();
        string line1 = rParam.MSG;
        string line2 = rParam.CHECK_BOX_MSG;

        GVWndTextArea.CreateFunc( new InfoWndLbl(
            line1,
            DefsCol.UI,
            LINE1_X,
            LINE1_Y,
            MgrSystem.FS_W16,
            this
            ) {PARAM = new GVWPTextArea(21, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL)
              }
            );

        // The second line is placed to the right of the check box (box at x 88, text at x 131) and
        // is not centred like the first line.
        GVWndTextArea.CreateFunc( new InfoWndLbl(
            line2,
            DefsCol.UI,
            LINE2_X,
            LINE2_Y,
            MgrSystem.FS_W16,
            this
            ) {PARAM = new GVWPTextArea(16, -20)
              }
            );

        // A 32 by 32 check box at (88, 132); its clicks reach FUNC_CHK.
        InfoWnd info_chk = new InfoWnd(ID_CHK, CHK_X, CHK_Y, 32, 32, this);
        GVWndCheck.CreateFunc(info_chk);

        InfoWnd info = new InfoWnd(
            ID_BTN_CONFIRM,
            BTN1_X,
            BTN_Y,
            0,
            0,
            this
            );

        // UR_SCOUT selects the decision label; otherwise the training label is shown.
        string bring_type = rParam.UR_SCOUT ?
            MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DICISION) :   // "決定する"
            MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_BUTTON_004) // "特訓する"
            ;
        info.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, bring_type);
        GVWndComBtn btn = GVWndComBtn.CreateFunc(info);
        // Starts disabled, so confirm cannot be pressed until FUNC_CHK sees the box ticked.
        btn.SetEnable(false);

        GVWndComBtn.CreateFunc( new InfoWnd(
            ID_BTN_CANCEL,
            BTN2_X,
            BTN_Y,
            0,
            0,
            this
            ) {PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU,
                                      MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_BREAK_OFF )
                                      )
              }
            );
    }

    // 「チェックボックスあり」２行メッセージ
    protected void CreateCheckBoxAndMsgType()
    {
        GVCPCharaBringPopup rParam = GetParam<GVCPCharaBringPopup>();
        string line1 = rParam.MSG;
        string line2 = rParam.CHECK_BOX_MSG;

        GVWndTextArea.CreateFunc( new InfoWndLbl(
            line1,
            DefsCol.UI,
            LINE1_X,
            LINE1_Y,
            MgrSystem.FS_W16,
            this
            ) {PARAM = new GVWPTextArea(21, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL)
              }
            );

        // Unlike the check box layout, both lines here are centred on LINE1_X. No check box is
        // created, so the confirm button starts enabled.
        GVWndTextArea.CreateFunc( new InfoWndLbl(
            line2,
            DefsCol.UI,
            LINE1_X,
            LINE2_Y,
            MgrSystem.FS_W16,
            this
            ) {PARAM = new GVWPTextArea(21, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL)
              }
            );

        InfoWnd info = new InfoWnd(
            ID_BTN_CONFIRM,
            BTN1_X,
            BTN_Y,
            0,
            0,
            this
            );

        string bring_type = rParam.UR_SCOUT ?
            MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DICISION) :   // "決定する"
            MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_BUTTON_004) // "特訓する"
            ;
        info.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, bring_type);
        GVWndComBtn.CreateFunc(info);

        GVWndComBtn.CreateFunc( new InfoWnd(
            ID_BTN_CANCEL,
            BTN2_X,
            BTN_Y,
            0,
            0,
            this
            ) {PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU,
                                      MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_BREAK_OFF )
                                      )
              }
            );
    }

    // 通常
    protected void CreateNomalType()
    {
        GVCPCharaBringPopup rParam = GetParam<GVCPCharaBringPopup>();
        string line1 = rParam.MSG;

        //#79419 チュートリアル時の処理としては暫定処置
        if( TBL_TUTORIAL.IsCharaBringTutorial() ){
            // During the bring tutorial, the caller's message is replaced by the tutorial cost
            // message.
            line1 = MgrGVFix.GetMes( E_SYS_MES.Train_MSG_TUTOTRAIN_COST );
        }

        GVWndTextArea.CreateFunc( new InfoWndLbl(
            line1,
            DefsCol.UI,
            LINE1_X,
            LINE1_Y,
            MgrSystem.FS_W16,
            this
            ) {PARAM = new GVWPTextArea(21, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL)
              }
            );

        // The normal layout always shows the training label, without the UR_SCOUT choice made in
        // the other layouts.
        GVWndComBtn.CreateFunc( new InfoWnd(
            ID_BTN_CONFIRM,
            BTN1_X,
            BTN_Y,
            0,
            0,
            this
            ) {PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU,
                                      MgrGVFix.GetMes( E_SYS_MES.Train_MSG_TRAIN_BUTTON_004 ) // "特訓する"
                                      )
              }
            );

        GVWndComBtn.CreateFunc( new InfoWnd(
            ID_BTN_CANCEL,
            BTN2_X,
            BTN_Y,
            0,
            0,
            this
            ) {PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU,
                                  MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_BREAK_OFF )
                                  )
              }
            );
    }
}
