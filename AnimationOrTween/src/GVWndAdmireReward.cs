/*
 * Builds a reward dialog with an evaluation header between two wing icons, a body chosen by the
 * parameter's TYPE, and a confirm button. Create sizes the window from TYPE and opens it as a sub
 * UI. OnCreate then reads the same GVWPAdmireReward back through GetParam to lay out the content.
 * For SINGLE, the body holds a discovery image and name, a divider, a GVChildAdmireReward child
 * and a coin effect placed on the parent. Pressing the button destroys the dialog, then either
 * returns to the tutorial scenario or posts E_COM.CLOSE with the parameter.
 */
using UnityEngine;


public class GVWndAdmireReward : WndBase
{
    /// <summary>
    /// Allocated once per instance when the object is constructed; OnCreate gives it to the confirm
    /// button and maps it to FUNC_BTN_CLOSE.
    /// </summary>
    private int     ID_BTN_CLOSE        = MgrWnd.GetNewWindowID();

    private int     WING_L_X            = 78;
    /// <summary>
    /// Passed to IWIconSprR for the right-hand icon, while WING_L_X goes to IWIconSpr; both icons
    /// share WING_Y with the title label.
    /// </summary>
    private int     WING_R_RX           = 81;
    private int     WING_Y              = 19;

    private int     WING_TITLE_X        = 214;

    //=========================================================
    // フレームワーク
    //=========================================================

    //=========================================================
    // Unity標準イベント
    //---------------------------------------------------------
    // 生成
    public  GVWndAdmireReward() {
    }

    // 生成直後
    void Start () {
    }

    // フレーム毎に呼ばれる
    void Update () {
        base.Update ();
    }

    //=========================================================
    // 標準イベント
    //---------------------------------------------------------
    // 生成
    public override void OnCreate()
    {
        // The header is built before the parameter check, so it still appears when no
        // GVWPAdmireReward is attached.
        MgrWnd.CreateSpr(new IWIconSpr (MgrWnd.GetNewWindowID(), 58, WING_L_X, WING_Y, this));
        MgrWnd.CreateLbl(new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_EVALUATION), DefsCol.UI, WING_TITLE_X, WING_Y, MgrSystem.FS_W26, this));
        MgrWnd.CreateSpr(new IWIconSprR(MgrWnd.GetNewWindowID(), 59, WING_R_RX, WING_Y, this));

        GVWPAdmireReward pAdmireReward = GetParam<GVWPAdmireReward>();
        // Without a parameter the dialog gets no body, no confirm button and no command entry, but
        // base.OnCreate still runs.
        if (pAdmireReward == null)
        {
            base.OnCreate();
            return;
        }

        // 生成
        switch (pAdmireReward.TYPE)
        {
        // A TYPE other than SINGLE or MULTI matches no case and leaves the body empty.
        case GVWPAdmireReward.E_TYPE.SINGLE:
            MakeSingleWindow(pAdmireReward);
            break;
        case GVWPAdmireReward.E_TYPE.MULTI:
            MakeMultiWindow(pAdmireReward);
            break;
        }

        // 決定ボタン
        E_SYS_BTN   eButton = E_SYS_BTN.GENERIC_SQU;
        int px = 165;
        int py = 372;
        // Width comes from GVWPComBtnFlex and height from the atlas, both keyed by the same
        // GENERIC_SQU button kind.
        int nWidth  = GVWPComBtnFlex.WidthBtn(eButton);
        int nHeight = MgrGVAtlas.HeightBtn((int)eButton);
        GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_CLOSE, px, py, nWidth, nHeight, this){
            PARAM = new GVWPComBtnFlex(eButton, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_CONFIRM), GVWPComBtnFlex.E_SIZE.SP)});

        // コマンド登録テーブル
        RegCommand(ID_BTN_CLOSE,        new CmdTable(FUNC_BTN_CLOSE));

        base.OnCreate();
    }

    //=========================================================
    // タグ無しイベント
    //---------------------------------------------------------
    /// <summary>生成</summary>
    /// <param name="nWndID">UI生成ID</param>
    /// <param name="_rParam">データ=GVWPAdmireReward</param>
    public static GVWndAdmireReward Create(int nWndID, GVWPAdmireReward _rParam, WndBase wndParent)
    {
        // サイズ
        int nWidth  = CalcWidth();
        // Only the width is fixed; the height follows TYPE, e.g. SINGLE gives 491 by 430 and MULTI
        // gives 491 by 300.
        int nHeight = CalcHeight(_rParam.TYPE);

        // UI生成
        int     nPX             = 236;
        int     nPY             = 114;
        // The InfoWnd itself sits at 0,0; the position 236,114 and the same size travel in
        // WndParamSubUI.
        GVWndAdmireReward wnd   = MgrWnd.CreateSubUI<GVWndAdmireReward>(new InfoWnd(nWndID, 0, 0, nWidth, nHeight, wndParent){
            PARAM_SUBUI = new WndParamSubUI(nPX, nPY, nWidth, nHeight, null, false),
            PARAM = _rParam}, 2);

        return wnd;
    }

    /// <summary>UI幅計算</summary>
    public static int CalcWidth()
    {
        return 491;
    }

    /// <summary>UI高計算</summary>
    public static int CalcHeight()
    {
        // Returns 400 whatever the type; Create uses the typed overload instead.
        return 400;
    }

    /// <summary>UI高計算</summary>
    public static int CalcHeight(GVWPAdmireReward.E_TYPE _eType)
    {
        if (_eType == GVWPAdmireReward.E_TYPE.SINGLE)
        {
            return 430;
        }
        return 300;
    }

    //=========================================================
    // コマンド
    //---------------------------------------------------------
    /// <summary>閉じる</summary>
    protected bool FUNC_BTN_CLOSE(int _type, object _param)
    {
        // Only a COMMAND is handled and returns true; every other type returns false.
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            // The lock is released and the window destroyed first; the parameter is then read
            // again so it can be posted with CLOSE.
            MgrWnd.LockDel();
            Destroy();

            if (TBL_TUTORIAL.IsPresentationTutorial())
            {
                // チュートリアルに戻る
                MgrGVQuest.MoveToScenario();
            }
            else
            {
                GVWPAdmireReward pAdmireReward = GetParam<GVWPAdmireReward>();
                // Posted under this window's own ID, carrying the GVWPAdmireReward that Create was
                // given.
                PostCommand(ID, (int)E_COM.CLOSE, pAdmireReward);
            }
            return true;
        }
        return false;
    }

    //-------------------------------------------------------------------------
    // メンバ変数
    //-------------------------------------------------------------------------
    public enum E_COM
    {
        INVALID = 22,           // 無効
        CLOSE = 23,             // 閉じる
    }

    //=========================================================
    // 独自メソッド
    //---------------------------------------------------------
    // 生成
    protected void MakeSingleWindow(GVWPAdmireReward _rParam)
    {
        // 発見の伝達書
        S_FIX_DISCOVERY rFixDis = MgrGVFix.FindDataDiscovery(_rParam.DIS_ID);
        // A missing discovery record only drops the image and name; the divider, evaluation child
        // and effect are still created.
        if (rFixDis != null)
        {
            int px = 65;
            int py = 76;
            GVWndFStill.CreateFunc(new IWDiscoverySpr(rFixDis.IMAGE_ID, px, py, this){
                PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0)});

            int lx = 208;
            int ly = 74;
            MgrWnd.CreateLbl(new InfoWndLbl(rFixDis.NAME, DefsCol.UI, lx, ly, MgrSystem.FS_W16, this));
        }

        // Line
        int nLinePX = 75;
        int nLinePY = 217;
        int nLineW  = 340;
        MgrWnd.CreateWindow<GVWndHLine>(new InfoWnd(nLinePX, nLinePY, nLineW, 10, this));

        // 評価子画面
        int nCPX    = 90;
        int nCPY    = 239;
        int nCW     = GVChildAdmireReward.CalcWidth();
        int nCH     = GVChildAdmireReward.CalcHeight();
        // The child receives only the ADMIRE part of the parameter and is sized by its own
        // CalcWidth and CalcHeight.
        MgrWnd.CreateWindow<GVChildAdmireReward>(new InfoWnd(nCPX, nCPY, nCW, nCH, this){
            PARAM = _rParam.ADMIRE});

        // The effect is attached to PARENT rather than to this dialog, and its Z is set one above
        // what PARENT.GetHighestZ returns.
        InfoWnd infoWnd = new InfoWnd(MgrWnd.GetNewWindowID(), 0, 0, 0, 0, PARENT);
        // CONTRIBUTION picks the effect: 8 or less gives COIN, 9 or more gives COIN2.
        if (_rParam.ADMIRE.CONTRIBUTION < 9)
        {
            // 1つ貰えた
            infoWnd.PARAM = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.COIN, 0.00f, 0.0f);
        }
        else
        {
            // 2つ貰えた
            infoWnd.PARAM = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.COIN2, 0.00f, 0.0f);
        }
        infoWnd.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
        infoWnd.Z = PARENT.GetHighestZ () + 1;
        MgrWnd.CreateWindow<GVWnd2DEffect>(infoWnd);
    }

    // 生成
    protected void MakeMultiWindow(GVWPAdmireReward _rParam)
    {
    }
}
