/*
 * Builds the box-lottery child panel in one of two modes, picked by the window param's MODE: LOT
 * mode shows point labels, a lottery-type combo box and single/multi draw buttons; RESULT mode
 * shows the drawn items with auto-scroll and a confirm button. OnCreate reads the lottery type
 * from MgrGVPlayer.BOX_LOT, builds the item list, then the mode's parts. Button and combo
 * callbacks post commands to ID rather than acting themselves. The draw count is stored in
 * m_nLotCnt by CalcMaxCount, which caps it by the player's points, by 10 per draw, and by a
 * 200-item present box. UpdateEnableLotExec reads that count to enable or hide the buttons.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVChildBoxLot : ChildBase
{
    private const int LIST_X = 49;
    private const int LIST_Y = 127;

    private const int LBL_EXPLAIN_X = 49;
    private const int LBL_EXPLAIN_Y = 19;

    private const int LBL_BOX_ERR_X = 50;
    private const int LBL_BOX_ERR_Y = 92;

    private const int LBL_LOT_PT_RX = 38;
    private const int LBL_LOT_PT_RY = 19;

    private const int LBL_NECESARY_PT_RX = 60;
    private const int LBL_NECESARY_PT_RY = 48;

    private const int LBL_LOT_TOTAL_PT_RX = 32;
    private const int LBL_LOT_TOTAL_PT_RY = 92;

    private const int COMBO_X = 52;
    private const int COMBO_Y = 44;
    private const int COMBO_W = 162;
    private const int COMBO_H = 42;

    private const int CONFIRM_X = 182;
    private const int CONFIRM_Y = 374;

    private const int LBL_BOX_NO_NOT_EXEC_X = 49;
    private const int LBL_BOX_NO_NOT_EXEC_Y = 71;

    private const int LIST_NOT_EXEC_X = 49;
    private const int LIST_NOT_EXEC_Y =  91;

    private const int  WIDTH_COUNT = 13;

    // Member.

    // Window ID.
    int ID_WND_LIST						        = MgrWnd.GetNewWindowID();
    int ID_WND_COUNT_COMBO						= MgrWnd.GetNewWindowID();
    int ID_LBL_EXPLAIN				            = MgrWnd.GetNewWindowID();
    int ID_LBL_LOT_POINT				        = MgrWnd.GetNewWindowID();
    int ID_LBL_NECESARY_POINT					= MgrWnd.GetNewWindowID();
    int ID_LBL_LOT_TOTAL_POINT					= MgrWnd.GetNewWindowID();
    int ID_LBL_PB_MAX_ERR                       = MgrWnd.GetNewWindowID();

    int ID_BTN_LOT_EXEC							= MgrWnd.GetNewWindowID();
    int ID_BTN_LOT_EXEC_10						= MgrWnd.GetNewWindowID();

    int ID_BTN_RESULT_CONFIRM					= MgrWnd.GetNewWindowID();

    /// <summary>
    /// The current lottery type. The combo box index is this value minus one, and
    /// FUNC_COMBO_LOT_COUNT adds the one back.
    /// </summary>
    private E_LOTTERY_BOX_LOT m_eType = E_LOTTERY_BOX_LOT.NORMAL;

    /// <summary>
    /// Number of list rows shown at once. It sets the list height and the threshold for auto-scroll
    /// in MakeList.
    /// </summary>
    static private int m_nShowCnt = 3;
    static public int SHOW_CNT { get { return m_nShowCnt; } }

    /// <summary>
    /// The draw count from the last CalcMaxCount call. IsEnableLotExec and the multi-button hiding
    /// both read it.
    /// </summary>
    private int m_nLotCnt = 1;

#region system

    public void Start()
    {
        base.Start();
    }

    public void Update()
    {
        base.Update();
    }

    /// <summary>
    /// Reads the type before MakeList and MakeParts, because MakePartsLot uses m_eType for the cost
    /// label and the combo's initial index.
    /// </summary>
    public override void OnCreate()
    {
        GVWPBoxLot param = GetParam<GVWPBoxLot>();
        m_eType = (E_LOTTERY_BOX_LOT)MgrGVPlayer.BOX_LOT.BOX_TYPE;


        MakeList();

        // 抽選結果ボタンを作成＋押された時のコールバック登録.
        MakeParts(param.MODE);
    
        base.OnCreate();
    }

#endregion

    /// <summary>
    /// Destroys the mode parts so they can be built again. The list window is left in place, and
    /// MakeList reuses it when one is found.
    /// </summary>
    public void DestroyParts()
    {
        Debug.Log("Rebuild:");
        MgrWnd.FindDestroy(ID_WND_COUNT_COMBO);
        MgrWnd.FindDestroy(ID_LBL_EXPLAIN);
        MgrWnd.FindDestroy(ID_LBL_LOT_POINT);
        MgrWnd.FindDestroy(ID_LBL_NECESARY_POINT);
        MgrWnd.FindDestroy(ID_LBL_PB_MAX_ERR);
        MgrWnd.FindDestroy(ID_BTN_LOT_EXEC);
        MgrWnd.FindDestroy(ID_BTN_LOT_EXEC_10);
        MgrWnd.FindDestroy(ID_BTN_RESULT_CONFIRM);
    }

    /// <summary>
    /// Fixed panel size. MakePartsLot also passes it to GVWndComBtn to place the draw buttons.
    /// </summary>
    public static int CalcWidth()
    {
        return 527;
    }

    public static int CalcHeight()
    {
        return 432;
    }

    /// <summary>
    /// Creates the list window only when none exists yet. An existing list is not refreshed with
    /// the new LIST.
    /// </summary>
    protected void MakeList()
    {
        GVWPBoxLot param = GetParam<GVWPBoxLot>();

        List<GVSPItemBoxLot> aList = param.LIST;
        GVSPListBoxLot listParam = new GVSPListBoxLot(SHOW_CNT, aList.Count, aList);

        GVChildListBoxLot child = MgrWnd.Find(ID_WND_LIST) as GVChildListBoxLot;
        if (child == null)
        {
            int x = LIST_X;
            int y = LIST_Y;

            //実行フェイズでは下にずらす
            if (param.MODE != GVWndBoxLot.E_MODE.LOT)
            {
                x = LIST_X;
                y = LIST_NOT_EXEC_Y;
            }
            
            int w = GVChildListBoxLot.CalcWidth();
            int h = GVChildListBoxLot.CalcHeight(SHOW_CNT);
            InfoWnd info = new InfoWnd(ID_WND_LIST, x, y, w, h, this);
            info.PARAM = listParam;
            child = MgrWnd.CreateWindow<GVChildListBoxLot >(info);

            //結果の場合オート・スクロール
            if(param.MODE == GVWndBoxLot.E_MODE.RESULT)
            {
                float fStartPercent = 0;
                float fTimePercent = 0;

                //抽選数が子の一枚分多ければ
                if(param.LIST.Count > SHOW_CNT)
                {
                    
                    //抽選数に対して-1を適正にして三個まで減らす
                    fStartPercent = 0.6f - (param.LIST.Count - (SHOW_CNT + 1)) * 0.06f;
                    fTimePercent = 0.5f - (param.LIST.Count - (SHOW_CNT + 1)) / 18f;
                }
                

                child.SetAutoScroll(fStartPercent, fTimePercent);
            }
        }
    }

    /// <summary>
    /// An unknown mode only logs an error, and no buttons or labels are created.
    /// </summary>
    protected void MakeParts(GVWndBoxLot.E_MODE eMode)
    {
        switch (eMode)
        {
            case GVWndBoxLot.E_MODE.LOT: MakePartsLot(); break;
            case GVWndBoxLot.E_MODE.RESULT: MakePartsResult(); break;
            default: Debug.LogError("Add case : " + eMode); break;
        }
    }

    protected void MakePartsLot()
    {
        // 説明文.
        {
            string ms = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_ASLOT_TYPECHOICE);
            InfoWndLbl info = new InfoWndLbl(ID_LBL_EXPLAIN, ms, DefsCol.UI, LBL_EXPLAIN_X, LBL_EXPLAIN_Y, MgrSystem.FS_W16, this);
            MgrWnd.CreateLbl(info);
        }

        // KISEKI所持数.
        {
            int kisekiPoint = MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent().EVENT_LOT_POINT;
            string ms = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_ASLOT_CURRENT_ASP , kisekiPoint);
            InfoWndLblR info = new InfoWndLblR(ID_LBL_LOT_POINT, ms, DefsCol.UI, LBL_LOT_PT_RX, LBL_LOT_PT_RY, MgrSystem.FS_W16, this);
            MgrWnd.CreateLbl(info);
        }

        // 回数の数だけのポイント.
        {
            // Falls back to a cost of 1000 when no manage row exists for the current type.
            int needKiseki = 1000;
            S_FIX_EVENT_BOX_ASTRAL_MANAGE data = MgrGVFix.FindDataEventBoxAstralManage((int)m_eType);
            if (data != null)
            {
                needKiseki = data.NECESARY_POINT;
            }
            string ms = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_ASLOT_COST, needKiseki);
            InfoWndLblR info = new InfoWndLblR(ID_LBL_NECESARY_POINT, ms, DefsCol.UI, LBL_NECESARY_PT_RX, LBL_NECESARY_PT_RY, MgrSystem.FS_W16, this);
            MgrWnd.CreateLbl(info);
        }

        //　合計数ポイントまでの報酬に必要な回数.
        {
            int nPoint = MgrGVPlayer.BOX_LOT.BOX_TOTAL_ASTRAL_POINT;

            // Shows the limit message by default. It switches to a "next reward" message at the
            // first bonus entry, in list order, whose TOTAL_POINT is above the current total. For
            // example, with a total of 350 and entries 100, 500, 1000, it shows 150.
            string ms = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_ASLOT_REWORDLIMIT);

            int eventId = MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent().EVENT_ID;
            List<S_FIX_EVENT_BOX_TOTAL_BONUS_DATA> bonusList = MgrGVFix.GetArrayEventBoxTotalBonus().GetBoxTotalBonusList(eventId);

            if (bonusList != null)
            {
                foreach (S_FIX_EVENT_BOX_TOTAL_BONUS_DATA item in bonusList)
                {
                    if (item == null)
                    {
                        continue;
                    }
                    if (nPoint < item.TOTAL_POINT)
                    {
                        ms = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_ASLOT_NEXTREWORD, item.TOTAL_POINT - nPoint);
                        break;
                    }
                }
            }
            InfoWndLblR info = new InfoWndLblR(ID_LBL_LOT_TOTAL_POINT, ms, DefsCol.UI, LBL_LOT_TOTAL_PT_RX, LBL_LOT_TOTAL_PT_RY, MgrSystem.FS_W16, this);
            MgrWnd.CreateLbl(info);
        }

        // 抽き回数.
        {
            // Turns the type into the zero-based combo index. For example, type 2 becomes index 1,
            // and type 0 stays 0.
            int iVal = (int)m_eType;
            if(iVal > 0)
            {
                iVal--;
            }
            GVWndUtilCombo.CreateAstralLotComboBox(ID_WND_COUNT_COMBO, COMBO_X, COMBO_Y, this, iVal);
        }

        // 抽選ボタン.
        {
            // The multi-draw button sits 190 pixels left of the single-draw button.
            int wGap = 190;
            
            int x = GVWndComBtn.ComX(CalcWidth(), 7, 0);
            int y = GVWndComBtn.ComY(CalcHeight());

            //MAX回数を算出し全抽選ボタン作成
            {
                // Sets m_nLotCnt here, so the button text and the later enable check use the same
                // count.
                m_nLotCnt = CalcMaxCount();
                string ms = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_WPONDSPN_CKT_BTNMULTI, m_nLotCnt);
                InfoWnd param = new InfoWnd(ID_BTN_LOT_EXEC_10, x - wGap, y, 0, 0, this);
                param.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_DECO, ms);
                GVWndComBtn.CreateFunc(param);
            }

            //１回抽選ボタン作成
            {
                string ms = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_WPONDSPN_CKT_BTNSINGLE);
                InfoWnd param = new InfoWnd(ID_BTN_LOT_EXEC, x, y, 0, 0, this);
                param.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_DECO, ms);
                GVWndComBtn.CreateFunc(param);
            }
        }

        // Commands are registered after the buttons and combo exist.
        RegCommand(ID_BTN_LOT_EXEC, FUNC_BTN_LOT_EXEC);
        RegCommand(ID_BTN_LOT_EXEC_10, FUNC_BTN_LOT_EXEC_10);
        RegCommand(ID_WND_COUNT_COMBO, FUNC_COMBO_LOT_COUNT);

        // ボタンの有効・無効検査.
        UpdateEnableLotExec();
    }

    protected void MakePartsResult()
    {
        // 説明文.
        {
            string ms = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_ASLOT_DISPLAY_RESULT);
            InfoWndLbl info = new InfoWndLbl(ID_LBL_EXPLAIN, ms, DefsCol.UI, LBL_EXPLAIN_X, LBL_EXPLAIN_Y, MgrSystem.FS_W16, this);
            MgrWnd.CreateLbl(info);
        }

        // 結果確認ボタン.
        {
            GVWPComBtn param = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_CONFIRM));
            // Centres the confirm button on CONFIRM_X. For example, a 140-wide button gets x = 182
            // - 70 = 112.
            GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_RESULT_CONFIRM, CONFIRM_X - param.WIDTH / 2, CONFIRM_Y, 0, 0, this) { PARAM = param } );
        }

        RegCommand(ID_BTN_RESULT_CONFIRM, FUNC_RESULT_CONFIRM);
    }

    /// <summary>
    /// Integer division of held points by cost, capped at 10, then capped so the present count
    /// stays at or below 200. For example, 3500 points at cost 1000 gives 3. With 198 presents
    /// already held, it becomes 2. With 200 or more held, the result is 0 or negative. It reads
    /// data.NECESARY_POINT with no null check.
    /// </summary>
    protected int CalcMaxCount()
    {
        S_FIX_EVENT_BOX_ASTRAL_MANAGE data = MgrGVFix.FindDataEventBoxAstralManage((int)m_eType);
        int nLotPoint = MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent().EVENT_LOT_POINT;

        int nLotCnt = nLotPoint / data.NECESARY_POINT;

        //最大１０
        if(nLotCnt > 10)
        {
            nLotCnt = 10;
        }

        //最大２００を超えないように
        int nMaxCnt = 200;
        int nNowCnt = MgrGVPlayer.STATUS.PRESENT_NUM;

        if(nNowCnt + nLotCnt > nMaxCnt)
        {
            nLotCnt = nMaxCnt - nNowCnt;
        }

        return nLotCnt;
    }

    // プレゼントボックスのラストアイテムが空かどうか.
    protected bool IsPresentBoxEmpty()
    {
        //現時点のBowLotデータにはPresenntBoxの上限データが無いすので
        //自プレイヤーステータスで保持しているアイテム数で仮参照する
        if(MgrGVPlayer.STATUS.PRESENT_NUM >= 200)
        {
            return false;
        }

        return true;
    }

    // 抽選を実行できるかどうか.
    protected bool IsEnableLotExec()
    {
        //所持ポイント、ボタンの回数から実行できる最大数を計算する
        int nMaxCount = CalcMaxCount();

        //実行できない場合無効にする
        if (nMaxCount <= 0)
        {
            return false;
        }
        
        int nMaxCnt = 200;

        int nLotCnt = m_nLotCnt;
        
        int nNowCnt = MgrGVPlayer.STATUS.PRESENT_NUM;

        //抽選\の結果今の受取りBox数を超えたら無効にする
        if(nNowCnt + nLotCnt > nMaxCnt)
        {
            //ゲーム内に表示が無いので無効のみ
            return false;
        }

        return true;
    }

    /// <summary>
    /// bErr is true when the box has room. In that case the red full-box error label is hidden and
    /// the total-point label is shown; otherwise the reverse. The error label is created once and
    /// reused on later calls.
    /// </summary>
    protected void UpdateEnableLotExec()
    {
        // プレゼントボックス満タンエラーの処理.
        bool bErr = IsPresentBoxEmpty();
        {
            string ms = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_ASLOT_ERROR_PBOX_FULL);
            WndLbl newLabel = MgrWnd.Find<WndLbl>(ID_LBL_PB_MAX_ERR);
            if (newLabel == null)
            {
                InfoWndLbl info = new InfoWndLbl(ID_LBL_PB_MAX_ERR, ms, DefsCol.UI_RED, LBL_BOX_ERR_X, LBL_BOX_ERR_Y, MgrSystem.FS_W16, this);
                newLabel = MgrWnd.CreateLbl(info);
            }
            WndLbl lotPtLabel = MgrWnd.Find<WndLbl>(ID_LBL_LOT_TOTAL_POINT);
            if (bErr == true)
            {
                newLabel.Hide();
                lotPtLabel.Show();
            }
            else
            {
                newLabel.Show();
                lotPtLabel.Hide();
            }
        }

        // 10.
        {
            GVWndComBtn btn = MgrWnd.Find<GVWndComBtn>(ID_BTN_LOT_EXEC_10);
            if (btn != null)
            {
                bool bAble = IsEnableLotExec();
                btn.SetEnable(bAble, true);

                // The multi-draw button is hidden when one or fewer draws are possible. Nothing
                // here shows it again.
                if (m_nLotCnt <= 1)
                {
                    btn.Hide();
                }
            }
        }

        // 1.
        {
            GVWndComBtn btn = MgrWnd.Find<GVWndComBtn>(ID_BTN_LOT_EXEC);
            if (btn != null)
            {
                bool bAble = IsEnableLotExec();
                btn.SetEnable(bAble, true);
            }
        }
    }

#region コールバック.

    // 抽選ボタン押下.
    protected bool FUNC_BTN_LOT_EXEC(int _type, object _param)
    {
        switch (_type)
        {
            case (int)E_COMMAND_TYPE.COMMAND:
                {
                    // Posts LOT_EXEC with a count of 1. Other callback types return false.
                    PostCommand(ID, (int)GVWndBoxLot.E_COM.LOT_EXEC, 1);
                    return true;
                }
        }

        return false;
    }

    // 10回抽選ボタン押下.
    protected bool FUNC_BTN_LOT_EXEC_10(int _type, object _param)
    {
        // Recomputes the count on every callback, before the type check, so the posted count
        // reflects current points and present box size.
        m_nLotCnt = CalcMaxCount();
        switch (_type)
        {
            case (int)E_COMMAND_TYPE.COMMAND:
                {
                    PostCommand(ID, (int)GVWndBoxLot.E_COM.LOT_EXEC, m_nLotCnt);
                    return true;
                }
        }

        return false;
    }

    // 抽選回数コンボボックス操作時.
    protected bool FUNC_COMBO_LOT_COUNT( int _type, object _param )
    {
        switch (_type)
        {
            case (int)E_COMMAND_TYPE.COMBO_CHANGE:
            {
                // The combo passes its index as text. int.Parse throws if it is not an integer.
                // The +1 undoes the shift made in MakePartsLot. Storing the type in BOX_LOT lets
                // the next OnCreate pick it up.
                m_eType = (E_LOTTERY_BOX_LOT)(int.Parse(_param.ToString()) + 1);
                MgrGVPlayer.BOX_LOT.BOX_TYPE = (int)m_eType;

                PostCommand(ID, (int)GVWndBoxLot.E_COM.RESULT_CONFIRM, _param);
                return true;
            }
        }

        return false;
    }

    // 結果確認ボタン押下.
    protected bool FUNC_RESULT_CONFIRM(int _type, object _param)
    {
        switch (_type)
        {
            case (int)E_COMMAND_TYPE.COMMAND:
                {
                    // Forwards the button's _param unchanged with RESULT_CONFIRM.
                    PostCommand(ID, (int)GVWndBoxLot.E_COM.RESULT_CONFIRM, _param);
                    return true;
                }
        }

        return false;
    }

#endregion


}
