/*
 * Shows the result for one card named by the GVWPURScoutResult parameter. OnCreate finds the card
 * by UID, then its card data, then its officer data. If any of these is missing, it only calls the
 * base OnCreate. Otherwise it builds a name label, a GVWndOfficer card view, a BRING-kind stats
 * child filled with the new level and added experience, and, when NEW_FLAG is set, a looping
 * alpha-tweened NEW sprite. The confirm button posts E_COM.CLOSE to this window.
 */
using UnityEngine;

/// <summary>
/// WI_008_11Shウルトラレア逆スカウト結果
/// </summary>
public class GVWndCharaURScoutResult : WndBase
{
    // 名前ポジション
    private const int NAME_X = 50;
    private const int NAME_Y = 28;

    // カード表示ポジション
    private const int CARD_X = 50;
    private const int CARD_Y = 54;

    // ステータス表示ポジション
    private const int CHILD_X = 318;
    private const int CHILD_Y = 54;

    // ボタンポジション
    private const int BTN_X = 542;
    private const int BTN_Y = 404;


    // ウィンドウID
    private int ID_WND_OFFICER  = MgrWnd.GetNewWindowID();
    private int ID_BTN_CLOSE     = MgrWnd.GetNewWindowID();
    private int ID_SPR_NEW       = MgrWnd.GetNewWindowID();

    //--------------------------------------------------
    // Start
    //--------------------------------------------------
    public void Start()
    {
        base.Start();
    }

    //--------------------------------------------------
    // Update
    //--------------------------------------------------
    public void Update()
    {
        base.Update();
    }

    //--------------------------------------------------
    // OnCreate
    //--------------------------------------------------
    public override void OnCreate()
    {
        // パラメータの取得
        GVWPURScoutResult param = GetParam<GVWPURScoutResult>();

        // ユニットの取得
        S_INFO_CARD Card = MgrGVPlayer.CARD_LIST.FindAll(param.UID);
        // Each failed lookup still calls base.OnCreate before returning, so creation completes,
        // only without any of the contents below.
        if( Card == null ) { base.OnCreate(); return; }

        // 基礎データの取得
        S_FIX_CARD Fix_Card = MgrGVFix.FindDataCard(Card.ID);
        if( Fix_Card == null ) { base.OnCreate(); return; }

        S_FIX_OFFICER D_Fix = MgrGVFix.FindDataOfficer(Fix_Card.OFFICER_ID);
        if( D_Fix == null ) { base.OnCreate(); return; }

        // 名前
        InfoWnd name = new InfoWndLbl(D_Fix.NAME_FULL, DefsCol.UI, NAME_X, NAME_Y,MgrSystem.FS_W20, this);
        MgrWnd.CreateLbl(name);

        // カード表示
        InfoWnd info = new InfoWnd(ID_WND_OFFICER, CARD_X, CARD_Y, 260, 345, this);
        GVWPOfficer wParam;
        wParam = new GVWPOfficer(GVWPOfficer.E_FRAME.ON, GVWPOfficer.E_EFFECT.ON);
        // The card view gets the card's UID, the level from the result parameter and the card ID.
        wParam.SetCommissionInfo(Card.UID,param.NEW_LV,Card.ID);
        info.PARAM = wParam;

        GVWndOfficer wnd = MgrWnd.CreateWindow<GVWndOfficer>(info);

        // ステータス表示
        int kind = (int)E_FLAG_PARAM_OD.BRING;

        // The stats child uses a fresh window ID and takes its size from GVChildOfficerStats for
        // the BRING kind.
        InfoWnd sWnd = new InfoWnd(MgrWnd.GetNewWindowID(), CHILD_X, CHILD_Y, GVChildOfficerStats.CalcWidth((E_FLAG_PARAM_OD)kind), GVChildOfficerStats.CalcHeight((E_FLAG_PARAM_OD)kind), this);
        GVCPOfficerDetail sParam = new GVCPOfficerDetail(kind);

        // 上昇値
        sParam.SetBringData(param.UID, 1, param.NEW_LV,0, param.ADD_EXP,Card.ID);

        // NEW表示付加
        if( param.NEW_FLAG==true )
        {
            // The NEW sprite sits 3 to the left of and 19 above the card's corner. It is created
            // as a SLAVE child.
            IWTextCGSpr newSpr = new IWTextCGSpr(ID_SPR_NEW, CARD_X-3, CARD_Y-19, 340, this);
            newSpr.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
            WndBase sprNew = MgrWnd.CreateSpr(newSpr);
            // The sprite's alpha loops with SIN_RETURN_LOOP, using 0.2f and 1.0f as its
            // parameters.
            sprNew.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, 0.2f, 1.0f);
        }

        // The stats parameter is fully set before the window that reads it is created.
        sWnd.PARAM = sParam;

        // ビルド
        MgrWnd.CreateWindow<GVChildOfficerStats>(sWnd);

        // COMPLETEボタン
        GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_CLOSE, BTN_X, BTN_Y, 0, 0, this) { PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_CONFIRM)) });
        // The close command is registered after the button with the same ID exists.
        RegCommand(ID_BTN_CLOSE, new CmdTable(FUNC_BTN_CLOSE));

        base.OnCreate();
    }

    //--------------------------------------------------
    // ボタン
    //--------------------------------------------------
    protected bool FUNC_BTN_CLOSE(int _type, object _param)
    {
        if (_type == 0)
        {
            // Instead of closing directly, the button posts E_COM.CLOSE to this window's own ID,
            // and the value is passed along with _param. Only _type 0 is handled.
            PostCommand(ID, (int)E_COM.CLOSE, _param);
            return true;
        }
        return false;
    }


    //--------------------------------------------------
    // MakeWnd用幅計算
    //--------------------------------------------------
    public static int CalcWidth()
    {
        // The window size is fixed at 731 by 460.
        return 731;
    }
    
    //--------------------------------------------------
    // MakeWnd用高さ計算
    //--------------------------------------------------
    public static int CalcHeight()
    {
        return 460;
    }


    /// <summary>
    /// ウインドウコマンド
    /// </summary>
    public enum E_COM {
        /// <summary>
        /// INVALID is 22, so CLOSE is 23.
        /// </summary>
        INVALID = 22,
        CLOSE,
    }
}
