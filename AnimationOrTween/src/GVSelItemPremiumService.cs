/*
 * Builds one 632 by 91 row for a premium service: item icon, name, description and expiry time,
 * plus a detail button. MakeContents resolves the service ID to its fix record, then to the item
 * that supplies the icon and text, and stores the ID in m_nPremiumServiceID. MakeLayerChild places
 * the detail button in the button layer, and FUNC_BTN_DETAIL posts the stored ID as E_COM.SELECT
 * when the button is pressed.
 */
using System;
using UnityEngine;

public class GVSelItemPremiumService : SelItemBase
{
    /// <summary>
    /// コマンド列挙
    /// </summary>
    public enum E_COM : int
    {
        /// <summary>
        /// Commands start at 22, after the codes WndBase itself sends (0-21), so they cannot clash.
        /// </summary>
        INVALID = 22,
        /// <summary>
        /// Value 23; FUNC_BTN_DETAIL posts it with the premium service ID as its argument.
        /// </summary>
        SELECT,                 //選択中に押した
    }

    //==================================================
    // 定数
    private const int X_NAME = 90;
    private const int Y_NAME = 9;
    private const int ENDTIME_X = 90;
    private const int ENDTIME_Y = 51;
    private const int EXPLAIN_X = 90;
    private const int EXPLAIN_Y = 31;
    private const int X_BTN = 504;
    private const int Y_BTN = 29;
    private const int W_BTN = 118;
    private const int H_BTN = 56;
    private const int ICON_X = 11;
    private const int ICON_Y = 10;
    private const int ICON_S = 62;


    //==================================================
    // 変数
    private int m_nPremiumServiceID = 0;
    /// <summary>
    /// Each instance gets a fresh window ID, so each row's detail button registers its own command.
    /// </summary>
    private int ID_BTN_DETAIL = MgrWnd.GetNewWindowID();


    //==================================================
    // 関数

    /// <summary>
    /// 初期化
    /// </summary>
    public void Start()
    {
    }

    /// <summary>
    /// 更新
    /// </summary>
    public void Update()
    {
        base.Update();
    }

    /// <summary>
    /// 横幅計算
    /// </summary>
    /// <returns>横幅</returns>
    public static int CalcWidth()
    {
        return 632;
    }

    /// <summary>
    /// 縦幅計算
    /// </summary>
    /// <returns>縦幅</returns>
    public static int CalcHeight()
    {
        return 91;
    }

    protected override void MakeContents()
    {
        GVSPItemPremiumService param = GetParam<GVSPItemPremiumService>();
        if (param == null) return;
        if (param.PREMIUM_SERVICE == null) return;

        S_FIX_PREMIUM_SERVICE cPremiumService = MgrGVFix.FindDataPremiumService(param.PREMIUM_SERVICE.PREMIUM_SERVICE_ID);
        if (cPremiumService == null) return;

        S_FIX_ITEM cItem = MgrGVFix.FindDataItem(cPremiumService.ITEM_ID);
        if (cItem == null) return;

        // Set only after both lookups succeed. If either record is missing, the row draws nothing
        // and the field keeps its earlier value, which is 0 on a new row.
        m_nPremiumServiceID = param.PREMIUM_SERVICE.PREMIUM_SERVICE_ID;

        InfoWnd cInfo = new IWItemSpr(cItem.IMAGE_ID, ICON_X, ICON_Y, ICON_S, ICON_S, this);
        cInfo.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
        GVWndFStill.CreateFunc(cInfo);

        // 名前
        string strName = cItem.NAME;
        MgrWnd.CreateLbl(new InfoWndLbl(strName, DefsCol.UI, X_NAME, Y_NAME, MgrSystem.FS_W16, this));

        // 説明
        string strExplain = cItem.COMMENT;
        InfoWndLbl cInfoExplain = new InfoWndLbl(strExplain, DefsCol.UI, EXPLAIN_X, EXPLAIN_Y, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(cInfoExplain);
        
        // 有効期限
        string strEndTime = MgrGVFix.GetMes(E_SYS_MES.Shop_MSG_PREMIUMSERVICE_EXPIRATION_DATE) + MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COLON);
        // END_TIME is a string parsed by DateTime.Parse using the current culture, which throws on
        // text it cannot read. Only year through minute reach the message, so seconds are dropped.
        DateTime cDtTm = DateTime.Parse(param.PREMIUM_SERVICE.END_TIME);
        strEndTime += MgrGVFix.GetMes(E_SYS_MES.Shop_MSG_PREMIUMSERVICE_COUNT_YMDHM, cDtTm.Year, cDtTm.Month, cDtTm.Day, cDtTm.Hour, cDtTm.Minute);
        InfoWndLbl cInfoLimit = new InfoWndLbl(strEndTime, DefsCol.UI, ENDTIME_X, ENDTIME_Y, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(cInfoLimit);
    }

    protected override void MakeLayerChild()
    {
        GVSPItemPremiumService param = GetParam<GVSPItemPremiumService>();
        if (param == null) return;
        if (param.PREMIUM_SERVICE == null) return;
    
        // The button is made whenever the service parameter exists, even if MakeContents stopped
        // at a missing fix record; a press then posts whatever m_nPremiumServiceID holds.
        WndBase cLayerBtn = MgrWnd.Find(ID_LAYER_BUTTON);

        //詳細ボタン
        MgrWnd.CreateWindow<GVWndIconLblBtn>(new IWBtnBtn(ID_BTN_DETAIL, 1, X_BTN, Y_BTN, W_BTN, H_BTN, cLayerBtn) { PARAM = 0, TITLE = MgrGVFix.GetMes(E_SYS_MES.Shop_MSG_PREMIUMSERVICE_BTN_SERVICE_DETAILS) });
        RegCommand(ID_BTN_DETAIL, new CmdTable(FUNC_BTN_DETAIL));
    }

    /// <summary>
    /// 詳細ボタン処理
    /// </summary>
    /// <param name="_type">タイプ</param>
    /// <param name="_param">パラメータ</param>
    /// <returns>処理したかどうか</returns>
    protected bool FUNC_BTN_DETAIL(int _type, object _param)
    {
        if (_type == 0)
        {
            // Posts under ID rather than m_nID, returning true for the press (type 0) and false
            // for any other type.
            PostCommand((int)ID, (int)E_COM.SELECT, m_nPremiumServiceID);
            return true;
        }
        return false;
    }
}
