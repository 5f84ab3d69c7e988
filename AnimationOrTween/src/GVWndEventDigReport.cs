/*
 * Builds a fixed-size dig result window from a GVWPEventDigReport parameter, with value labels, a
 * fever gauge and a confirm button, then plays a queue of follow-up effects one at a time.
 * OnCreate fills the queue in a set order: a skill effect first, then one reward popup per entry
 * of MgrGVPlayer.EVENT_REWARD.DEFEAT_FIX_ARRAY, then a fever effect. DispNextEmit takes one entry
 * per call. Each effect ends in FUNC_CONFIRM_PRODUCT, which sets m_bNeedDelLock and calls
 * DispNextEmit again. This keeps one MgrWnd lock held from the first effect until the queue is
 * empty. The close button posts E_COM.CLOSE through PostCommand.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// 掘削結果ウインドウ.
public class GVWndEventDigReport : WndBase
{
    // コマンド.
		public enum E_COM
    {
        INVALID = 22,
        /// <summary>
        /// Posted by FUNC_BTN_CLOSE when the close button sends a command.
        /// </summary>
        CLOSE = 23,               /**< 閉じる. */
    }

    // フラッシュタイプ.
    public enum E_FLASH
    {
        /// <summary>
        /// Enum order does not set play order; OnCreate enqueues the skill entry, then rewards,
        /// then the fever entry.
        /// </summary>
        EVENT_CLEAR_REWARD,           /**< エベントクリア報酬. */
        EVENT_VICTORY_CHANCE,         /**< ボーナスチャンス発動. */
        // カード入手演出.
        EMIT_REPORT_SKILL,            /**< レポーススキル入手. */
    }

    // =============
    // メンバー変数.
    // =============
    Queue<E_FLASH> m_arFlash = null;
    /// <summary>
    /// Set by FUNC_CONFIRM_PRODUCT so the next DispNextEmit reuses the chain lock still held
    /// instead of adding another.
    /// </summary>
    bool m_bNeedDelLock = false;

    // ウインドウ ID !!.
    int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();
    /// <summary>
    /// Each field takes a fresh ID from MgrWnd.GetNewWindowID when an instance is built, so two
    /// report windows never share child IDs.
    /// </summary>
    int ID_BAR_FEVER = MgrWnd.GetNewWindowID();

    // 演出 ID.
    int ID_WND_REWARD = MgrWnd.GetNewWindowID();
    // フィーバー発動.
    int ID_PRODUCT_V_CHANCE = MgrWnd.GetNewWindowID();
    /// <summary>
    /// Registered in OnCreate with FUNC_WND_PRODUCT_SKILL, so the skill effect's end event comes
    /// back to this window.
    /// </summary>
    int ID_PRODUCT_SKILL_EMIT = MgrWnd.GetNewWindowID();


    // メソッド.
		public GVWndEventDigReport() : base()
    {
    }

	public void Start()
    {
        base.Start();
    }

	public void Update()
    {
        base.Update();
    }

    // 横幅を求める.
		public static int CalcWidth() { return (437); }

    // 縦幅を求める.
		public static int CalcHeight() { return (260); }

    // イベントクリア、フィーバー発動、スキル入手の有無をチェックして、再生処理.
    public override void OnCreate()
    {
        GVWPEventDigReport rParam = GetParam<GVWPEventDigReport>();
        // With no parameter the queue stays null and nothing is drawn; DispNextEmit checks for
        // that null.
        if (rParam == null)
        {
            base.OnCreate();
            return;
        }

        // 再生準備.
        m_arFlash = new Queue<E_FLASH>();

        // スキル入手演出再生.
        if (rParam.SKILL_ID != 0)
        {
            // Enqueued first, so the skill effect plays before any reward popup.
            m_arFlash.Enqueue(E_FLASH.EMIT_REPORT_SKILL);
        }

        // イベントクリア報酬再生.
        int nCount = MgrGVPlayer.EVENT_REWARD.DEFEAT_FIX_ARRAY.Count;
        // One reward popup per entry; with three entries the queue gets three EVENT_CLEAR_REWARD
        // items in a row.
        for (int i = 0; i < nCount; ++i)
        {
            m_arFlash.Enqueue(E_FLASH.EVENT_CLEAR_REWARD);
        }

        // フィーバー発動演出再生.
        if (rParam.FEVER != 0)
        {
            m_arFlash.Enqueue(E_FLASH.EVENT_VICTORY_CHANCE);
        }


        // 演出メソッド紐付
        RegCommand(ID_PRODUCT_V_CHANCE, FUNC_WND_PRODUCT);
        // Only the two effect IDs are bound here. Reward popups report back through the modal
        // callback, and the close button is bound in MakeButtons.
        RegCommand(ID_PRODUCT_SKILL_EMIT, FUNC_WND_PRODUCT_SKILL);

        // ラベル作成.
        MakeLabels();

        // ボタン作成.
        MakeButtons();

        // バー作成.
        MakeBars();

        // 演出再生開始.
        if (m_arFlash.Count > 0)
        {
            // The window is fully built before the first effect starts, so effects draw over
            // finished content.
            DispNextEmit();
        }

        base.OnCreate();
    }

    // ラベル作成.
    protected void MakeLabels()
    {
        GVWPEventDigReport rParam = GetParam<GVWPEventDigReport>();
        if (rParam == null)
        {
            return;
        }

        // 三角アイコン.
        IWIconSpr IconL = new IWIconSpr(58, 20, 19, this);
        IWIconSpr IconR = new IWIconSpr(59, 284, 19, this);

        // タイトル.
        InfoWndLbl IWLblTitle = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_DIG_RESULT), DefsCol.UI, 216, 19, MgrSystem.FS_W24, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);

        // スプライト、ラベル描画.
        MgrWnd.CreateSpr(IconL);
        MgrWnd.CreateSpr(IconR);
        MgrWnd.CreateLbl(IWLblTitle);

        // Name labels sit at this x and value labels at x 56, on rows 30 apart (76, 106, 136,
        // 166).
        int nValueX = 236;

        // 掘削ポイント表示.
        string sName = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_ADVEVENT_POINT_NAME);
        InfoWndLblR IWLblNamePOINT = new InfoWndLblR(sName, DefsCol.UI, nValueX, 76, MgrSystem.FS_W20, this);
        MgrWnd.CreateLbl(IWLblNamePOINT);
        string sDigPoint = Util.NumToFormatedString(rParam.TREASURE);
        InfoWndLblR IWLblValuePOINT = new InfoWndLblR(sDigPoint, DefsCol.UI, 56, 76, MgrSystem.FS_W20, this);
        MgrWnd.CreateLbl(IWLblValuePOINT);

        // 霊格表示.
        string sTergetA = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_EVDSPN_POINT_00);
        InfoWndLblR IWLbTtergetA = new InfoWndLblR(sTergetA, DefsCol.UI, nValueX, 106, MgrSystem.FS_W20, this);
        MgrWnd.CreateLbl(IWLbTtergetA);
        string sAstral = Util.NumToFormatedString(rParam.ASTRAL);
        InfoWndLblR IWLblTergetA = new InfoWndLblR(sAstral, DefsCol.UI, 56, 106, MgrSystem.FS_W20, this);
        MgrWnd.CreateLbl(IWLblTergetA);

        // フィーバーゲージ表示.
        string sVGage = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_COMEVENT_VGAGE);
        // The fever row has no value label; the bar from MakeBars fills that row at y 141.
        InfoWndLblR IWLblVGage = new InfoWndLblR(sVGage, DefsCol.UI, nValueX, 136, MgrSystem.FS_W20, this);
        MgrWnd.CreateLbl(IWLblVGage);

        // 総ポイント表示.
        string sTotalPoint = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_COMEVENT_POINTNAME);
        InfoWndLblR IWLblTotalPoint = new InfoWndLblR(sTotalPoint, DefsCol.UI, nValueX, 166, MgrSystem.FS_W20, this);
        MgrWnd.CreateLbl(IWLblTotalPoint);
        string sTotalPointValue = Util.NumToFormatedString(rParam.TREASURE_TOTAL);
        InfoWndLblR IWLblTotalPointValue = new InfoWndLblR(sTotalPointValue, DefsCol.UI, 56, 166, MgrSystem.FS_W20, this);
        MgrWnd.CreateLbl(IWLblTotalPointValue);

        // ポイントアップ表示.
        int nPointUp = MgrGVPlayer.EVENT_ENHANCE.GetEffectValue(E_EVENT_ENHANCE_CATEGORY.POINT_UP);
        // The bonus line appears only for a positive effect value, in a smaller font and the
        // RATIO_UP colour.
        if (nPointUp > 0)
        {
            int nUpPosY = 199;
            int nFontSizeUp = MgrSystem.FS_W14;

            string sMessageUpNow = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_EXCHANGE_POINTUP_NOW, nPointUp);
            InfoWndLblR IWLblUpNow = new InfoWndLblR(sMessageUpNow, DefsCol.RATIO_UP, nValueX, nUpPosY, nFontSizeUp, this);
            MgrWnd.CreateLbl(IWLblUpNow);
        }
    }

    // ボタン作成.
    protected void MakeButtons()
    {
        // 何重にもボタンが重なるのを防止.
        MgrWnd.FindDestroy(ID_BTN_CLOSE);

        // The window size is passed as 0, 0, and the button size is set on the parameter below as
        // 131 by 38.
        InfoWnd IWBtnClose = new InfoWnd(ID_BTN_CLOSE, 280, 210, 0, 0, this);
        string s = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_CONFIRM);
        GVWPComBtn WPBtnClose = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, s);
        WPBtnClose.SetSize(131, 38);
        IWBtnClose.PARAM = WPBtnClose;
        GVWndComBtn.CreateFunc(IWBtnClose);

        // FUNC_BTN_CLOSE receives this button's events.
        RegCommand(ID_BTN_CLOSE, FUNC_BTN_CLOSE);
    }

    // バー作成.
    protected void MakeBars()
    {
        GVWPEventDigReport rParam = GetParam<GVWPEventDigReport>();
        if (rParam == null)
        {
            return;
        }

        // フィーバー
        InfoWndBar IWBarSkill = new InfoWndBar(ID_BAR_FEVER, 266, 141, 123, 15, 0, rParam.FEVER_BEFORE, 100, this);
        WndBar BarSkill = MgrWnd.CreateBar(IWBarSkill);
        if (BarSkill != null &&
            rParam.FEVER_BEFORE != rParam.FEVER_AFTER)
        {
            // The growth call runs only when the value changed. For example, before 40 and after
            // 70 grow the bar, while 70 and 70 leave it static.
            BarSkill.SetGrowthBar(rParam.FEVER_AFTER);
        }
    }

    // 次の演出再生.
    protected void DispNextEmit()
    {
        // 表示後の削除.
        DeleteCall();

        // サブUI作成中は待つ.
        if (MgrWnd.Inst.NEED_REFRESH_SUBUI)
        {
            // Waits while a sub UI is being built and retries every 0.2 seconds. The lock step
            // comes after this wait, so retries take no extra locks.
            Invoke("DispNextEmit", 0.2f);
            return;
        }

        // １つ前の演出ロック除外
        if (m_bNeedDelLock)
        {
            // The lock taken on the first call is still held, so it is kept rather than added
            // again.
            m_bNeedDelLock = false;
        }
        else
        {
            // 演出ロック
            MgrWnd.LockAdd();
        }

        // 余っていたときは次の演出再生.
        if (m_arFlash != null &&
            m_arFlash.Count > 0)
        {
            // Each case returns at once with the chain lock still held. Only an empty queue
            // reaches LockDel below.
            E_FLASH eDTCALLTYPE = m_arFlash.Dequeue();
            switch (eDTCALLTYPE)
            {
            case E_FLASH.EVENT_CLEAR_REWARD:
                // イベントクリア報酬獲得演出.
                MakeEventRewardWnd();
                // インデックスをずらす.
                MgrGVPlayer.EVENT_REWARD.SetNextIndex();
                // Called once per dequeued reward, so the number of calls matches the count queued
                // in OnCreate.
                return;
            case E_FLASH.EVENT_VICTORY_CHANCE:
                // フィーバー発動演出.
                MakeFeverProduct();
                return;
            case E_FLASH.EMIT_REPORT_SKILL:
                // スキル入手演出.
                MakeEmitReportSkill();
                return;
            default:
                Debug.LogError("Add case ...");
                break;
            }
        }

        // 演出ロック解除
        MgrWnd.LockDel();
    }

    // 削除指示.
    protected void DeleteCall()
    {
        // Runs at the start of every step, so the previous reward popup closes before the next
        // effect opens.
        int[] arWndID = new int[]
        {
            ID_WND_REWARD,
        };

        for (int i = 0; i < arWndID.Length; ++i)
        {
            MgrWnd.FindDestroy(arWndID[i]);
        }
    }

    // イベントクリア報酬獲得演出.
    protected void MakeEventRewardWnd()
    {
        int popX = 166;
        int popY = 76;
        int nWidth = GVWndEventRewardGet.CalcWidth();
        int nHeight = GVWndEventRewardGet.CalcHeight();

        InfoWnd IWEventGetReport = new InfoWnd(ID_WND_REWARD, 0, 0, nWidth, nHeight, this);
        IWEventGetReport.PARAM_SUBUI = new WndParamSubUI(popX, popY, nWidth, nHeight);
        // Either result of the modal goes to FUNC_CONFIRM_PRODUCT, which moves the chain on.
        MgrWnd.CreateModal<GVWndEventRewardGet>(
            IWEventGetReport, FUNC_CONFIRM_PRODUCT);
    }

    // フィーバー発動メッセージ演出.
    protected void MakeFeverProduct()
    {
        GVWPEventDigReport rParam = GetParam<GVWPEventDigReport>();
        if (rParam == null)
        {
            return;
        }

        // 演出ロック
        MgrWnd.LockAdd();

        // 演出メッセージ取得.
        E_SYS_TEXTCG eMESS = E_SYS_TEXTCG.MATCH_ECHONOMY_CHANCE;
        switch (rParam.FEVER)
        {
        case (int)E_EVENT_DIG_FEVER.DOUBLE_CHANCE:
            eMESS = E_SYS_TEXTCG.EVENT_W_CHANCE;
            break;
        case (int)E_EVENT_DIG_FEVER.POINT_CHANCE:
            eMESS = E_SYS_TEXTCG.EVENT_POINT_CHANCE;
            break;
        case (int)E_EVENT_DIG_FEVER.ECONOMY_CHANCE:
            eMESS = E_SYS_TEXTCG.EVENT_ECONOMY_CHANCE;
            break;
        case (int)E_EVENT_DIG_FEVER.COLORFUL_CHANNCE:
            eMESS = E_SYS_TEXTCG.EVENT_COLOR_CHANCE;
            break;
        // An unknown FEVER value logs an error and keeps the initial message type.
        default:
            Debug.LogError("undifined_type:" + rParam.FEVER);
            break;
        }

        // 演出する.
        GVProductTextRainbow.Emit(ID_PRODUCT_V_CHANCE, this, (int)eMESS);
    }

    // 演出窓制御.
    protected bool FUNC_WND_PRODUCT(int _type, object _param)
    {
        GVWPEventDigReport rParam = GetParam<GVWPEventDigReport>();
        if (rParam == null)
        {
            // Reports the event as handled when there is no parameter.
            return true;
        }

        switch (_type)
        {
        case (int)GVProductBase.E_COM.PRODUCT_END:
            MgrWnd.FindDestroy(ID_PRODUCT_V_CHANCE);
            // Releases only the lock taken in MakeFeverProduct; the chain lock stays held for the
            // confirm step.
            MgrWnd.LockDel();

            // メッセージ取得.
            string sText = string.Empty;
            switch (rParam.FEVER)
            {
            case (int)E_EVENT_DIG_FEVER.DOUBLE_CHANCE:
                   sText = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_ADVEVENT_INFO_DOUBLECHANCE);
                break;
            case (int)E_EVENT_DIG_FEVER.POINT_CHANCE:
                sText = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_ADVEVENT_INFO_POINTCHANCE);
                break;
            case (int)E_EVENT_DIG_FEVER.ECONOMY_CHANCE:
                sText = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_ADVEVENT_INFO_ECONOMYCHANCE);
                break;
            case (int)E_EVENT_DIG_FEVER.COLORFUL_CHANNCE:
                sText = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_ADVEVENT_INFO_COLORFULCHANCE);
                break;
            default:
                Debug.LogError("undifined_type:" + rParam.FEVER);
                break;
            }

            WndParamYesNo rParamYesNo = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, sText, DefsCol.UI);
            // Both buttons use the same callback, so either answer continues the chain.
            GVWndYesNo.Create(rParamYesNo, FUNC_CONFIRM_PRODUCT, FUNC_CONFIRM_PRODUCT);
            return (true);
        default:
            break;
        }

        // Events other than PRODUCT_END are left unhandled.
        return (false);
    }

    // スキル入手演出.
    protected void MakeEmitReportSkill()
    {
        GVWPEventDigReport rParam = GetParam<GVWPEventDigReport>();
        if (rParam == null)
        {
            return;
        }

        // 演出ロック
        MgrWnd.LockAdd();

        // Clears any earlier skill effect with the same ID so only one is shown.
        MgrWnd.FindDestroy(ID_PRODUCT_SKILL_EMIT);

        int nWidth = GVProductSkillEmit.CalcWidth();
        int nHeight = GVProductSkillEmit.CalcHeight();
        InfoWnd IWEmitSkillCard = new InfoWnd(ID_PRODUCT_SKILL_EMIT, 0, 0, nWidth, nHeight, this);
        IWEmitSkillCard.PARAM = new GVPPSkillEmit(rParam.SKILL_CARD_UID, rParam.SKILL_ID);
        IWEmitSkillCard.PARAM_SUBUI = new WndParamSubUIC(0, 0, nWidth, nHeight);
        MgrWnd.CreateSubUI<GVProductSkillEmit>(
            IWEmitSkillCard, 2);
    }

    /// <summary>
    /// Handles the skill effect's events. On PRODUCT_END it removes the effect, releases its own
    /// lock and goes straight to the next step with no confirm dialog.
    /// </summary>
    protected bool FUNC_WND_PRODUCT_SKILL(int _type, object _param)
    {
        GVWPEventDigReport rParam = GetParam<GVWPEventDigReport>();
        if (rParam == null)
        {
            return true;
        }

        switch (_type)
        {
        case (int)GVProductBase.E_COM.PRODUCT_END:
            MgrWnd.FindDestroy(ID_PRODUCT_SKILL_EMIT);
            MgrWnd.LockDel();
            // 次の演出へいく.
            FUNC_CONFIRM_PRODUCT(_param);
            return (true);
        default:
            break;
        }

        return (false);
    }
    
	// ボタン系.
	protected bool FUNC_BTN_CLOSE(int nType, object rParam)
    {
        // Only command events post CLOSE; other event types return false.
        if (nType == (int)E_COMMAND_TYPE.COMMAND)
        {
            return PostCommand(ID, (int)E_COM.CLOSE, rParam);
        }
        return (false);
    }

    // 演出確認ボタン押下.
    protected void FUNC_CONFIRM_PRODUCT(object _param)
    {
        // Example chain with one skill and two rewards: the first DispNextEmit adds lock A and the
        // skill adds B. The skill end frees B, and this flag makes the next step reuse A for
        // reward one and then reward two. The final call finds the queue empty and frees A.
        m_bNeedDelLock = true;
        DispNextEmit();
    }
}
