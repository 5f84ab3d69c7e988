/*
 * Builds one row of the key-map bonus list and lets the player start or stop that bonus.
 * MakeContents compares END_DATE with the server time to decide whether the bonus is running and
 * stores the result in m_bBonusActive. It then draws the on/off icon, the description, and either
 * the expiry time or the points needed. MakeLayerChild reads the same flag and fixed data to add a
 * stop or settings button, which is withheld when the bonus cannot be afforded or the active limit
 * is reached. Pressing the button asks for confirmation, and Yes posts BONUS_REMOVE or BONUS_SET
 * with FIX_ID to this row's ID.
 */
using UnityEngine;

public class GVSelItemKeyMapBonus : SelItemBase
{
    #region 定数
    private const int X_ICON = 22;
    private const int Y_ICON = 26;

    private const int X_EXP = 76;
    private const int Y_EXP = 15;

    private const int X_DATE = 76;
    private const int Y_DATE = 62;

    private const int X_BTN = 494;
    private const int Y_BTN = 9;

    private const int X_USE_PT = 492;
    private const int Y_USE_PT = 62;

    private const int WIDTH = 730;
    private const int HEIGHT = 116;

    private const int REWARD_W = 128;
    private const int REWARD_H = 49;
    #endregion

    #region ID
    /// <summary>
    /// Command codes that FUNC_BTN_YES posts to this row's own ID, with the bonus FIX_ID as the
    /// parameter.
    /// </summary>
    public enum E_COM : int
    {
        INVALID         = 22,
        BONUS_SET       = 23,
        BONUS_REMOVE    = 24,
    }

    /// <summary>
    /// Per-instance window ID for the action button; its command handler is registered under the
    /// same ID.
    /// </summary>
    private int ID_BTN_SET = MgrWnd.GetNewWindowID();
    #endregion

    #region メンバ変数
    /// <summary>
    /// Set to true only in MakeContents, when END_DATE is later than the server time. It chooses
    /// both the button label and which command a Yes posts.
    /// </summary>
    bool m_bBonusActive;
    /// <summary>
    /// Fixed bonus data for FIX_ID, looked up in MakeContents and read again by MakeLayerChild for
    /// the point cost.
    /// </summary>
    private S_FIX_KEYMAP_BONUS m_rFixBonus;
    #endregion

    #region MY_METHOD
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public GVSelItemKeyMapBonus()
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
    #endregion

    #region STATIC_FUNCTION
    public static int CalcWidth()
    {
        return 632;
    }

    public static int CalcHeight()
    {
        return 91;
    }
    #endregion

    #region LAYOUT_FUNCTION
    protected override void MakeContents()
    {
        GVSPItemKeyMapBonus rParam = GetParam<GVSPItemKeyMapBonus>();
        if (rParam == null) return;
        // A FIX_ID of 0 draws nothing and leaves the bonus inactive and m_rFixBonus unset.
        if (rParam.FIX_ID == 0)    return;

        SetParam(rParam.FIX_ID);

        // 発動中
        E_SYS_ICON iconID = E_SYS_ICON.KEYMAP_BONUS_OFF;
        // The bonus counts as running only while END_DATE is strictly later than the server time;
        // when the two are equal it shows as off.
        if (rParam.END_DATE > MgrGVPlayer.SYSTEM.SERVER_TIME)
        {
            m_bBonusActive = true;
            iconID = E_SYS_ICON.KEYMAP_BONUS_ON;
        }

        IWIconSpr icon = new IWIconSpr((int)iconID, X_ICON, Y_ICON, this);
        MgrWnd.CreateSpr(icon);

        // 固定データ取得
        m_rFixBonus = MgrGVFix.FindDataKeyMapBonus(rParam.FIX_ID);
        // Without fixed data only the icon is drawn.
        if (m_rFixBonus == null) return;

        // 説明
        string bonusExp = m_rFixBonus.EXP;
        // The description text area uses GVWPTextArea(20) at (76,15).
        GVWndTextArea.CreateFunc(new InfoWndLbl(	bonusExp,										DefsCol.UI,		X_EXP,	Y_EXP,	MgrSystem.FS_W16, this)
                                                    {
                                                        PARAM = new GVWPTextArea(20)
                                                    });
        
        // 有効期限
        if (m_bBonusActive)
        {
            // Expiry label: the caption and a colon, followed by END_DATE's year, month, day, hour
            // and minute passed to the YMDHM message.
            string period = MgrGVFix.GetMes(E_SYS_MES.Shop_MSG_PREMIUMSERVICE_EXPIRATION_DATE) + MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COLON);

            period += MgrGVFix.GetMes(
                E_SYS_MES.Shop_MSG_PREMIUMSERVICE_COUNT_YMDHM,
                rParam.END_DATE.Year,
                rParam.END_DATE.Month,
                rParam.END_DATE.Day,
                rParam.END_DATE.Hour,
                rParam.END_DATE.Minute);
             
            InfoWndLbl lbl = new InfoWndLbl(period, DefsCol.UI, X_DATE, Y_DATE, MgrSystem.FS_W16, this);
            WndLbl.CreateFunc(lbl);
        }
        else
        {
            // An inactive bonus shows its point cost instead, at (492,62) under the button column.
            string need = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_KEYMAP_POINT_03, m_rFixBonus.USE_POINT);

            InfoWndLbl lbl = new InfoWndLbl(need, DefsCol.UI, X_USE_PT, Y_USE_PT, MgrSystem.FS_W16, this);
            WndLbl.CreateFunc(lbl);
        }
	}

    protected override void MakeLayerButton()
    {
        base.MakeLayerButton();
    }

    protected override void MakeLayerChild()
    {   
        GVSPItemKeyMapBonus rParam = GetParam<GVSPItemKeyMapBonus>();
        if (rParam == null) return;
        if (rParam.FIX_ID == 0)    return;

        WndBase buttonWnd = MgrWnd.Find(ID_LAYER_BUTTON);

        // The button is parented to the layer button window, so no button is made when that window
        // is missing.
        if (buttonWnd == null) return;

        // メニュー画面は有効化待機中
        if (rParam.IS_MENU) return;

        // ボタン
        string iLbl = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_SETTINGS);

        // An active bonus gets the stop label with no further checks. An inactive one needs a free
        // slot and enough points: with BONUS_MAX 3 and 3 bonuses active there is no button, and
        // with USE_POINT 100 and HAVE_POINT 80 there is no button. At HAVE_POINT 100 the button
        // appears.
        if (m_bBonusActive)
        {
            iLbl = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_KEYMAP_BONUS_04);    // 「停止」
        }
        else
        {
            if (MgrGVPlayer.KEYMAP_BONUS.GetActiveBonusNum() >= MgrGVPlayer.KEYMAP_BONUS.BONUS_MAX) return;
            // Uses the fixed data found by MakeContents; a missing entry leaves
            // m_rFixBonus null here, and then no button is made.
            if (m_rFixBonus == null || m_rFixBonus.USE_POINT > MgrGVPlayer.KEYMAP_BONUS.HAVE_POINT) return;
        }

        IWBtnBtn btnDecide = new IWBtnBtn(ID_BTN_SET, 1, X_BTN, Y_BTN, REWARD_W, REWARD_H, buttonWnd);
        {
            btnDecide.PARAM     = 0;
            btnDecide.TITLE     = iLbl;
        }

        // The created button also receives the row parameter through SetParam.
        GVWndIconLblBtn btn = MgrWnd.CreateWindow<GVWndIconLblBtn>(btnDecide);
        btn.SetParam(rParam);

        // Presses on ID_BTN_SET are routed to FUNC_BTN_SET.
        RegCommand(ID_BTN_SET, new CmdTable(FUNC_BTN_SET));
    }
    #endregion

    /// <summary>
    /// Handles only type 0: it opens a yes/no dialog asking to stop or to activate, depending on
    /// m_bBonusActive, and returns true. Other types return false.
    /// </summary>
    protected bool FUNC_BTN_SET(int _type, object _param)
    {
        if (_type == 0)
        {
            string iMes = string.Empty;

            if (m_bBonusActive)
            {
                iMes = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_KEYMAP_BONUS_06);    // 「ボーナスを停止しますか？」
            }
            else
            {
                iMes = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_KEYMAP_BONUS_05);    // 「ボーナス発動しますか？」
            }

            WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, iMes, DefsCol.UI);
            GVWndYesNo.Create(param, FUNC_BTN_YES);
            
            return true;
        }

        return false;
    }

    /// <summary>
    /// Confirmation handler: posts BONUS_REMOVE for a running bonus and BONUS_SET otherwise, both
    /// with FIX_ID, and does nothing when GetParam returns null.
    /// </summary>
    protected void FUNC_BTN_YES(object _param)
    {
        GVSPItemKeyMapBonus rParam = GetParam<GVSPItemKeyMapBonus>();
        if (rParam == null) return;

        if (m_bBonusActive)
        {
			PostCommand(ID, (int)E_COM.BONUS_REMOVE, rParam.FIX_ID);
        }
        else
        {
			PostCommand(ID, (int)E_COM.BONUS_SET, rParam.FIX_ID);
        }
	}
}
