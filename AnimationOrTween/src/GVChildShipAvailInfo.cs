/// <summary>
/// 大型船解放
/// </summary>
public class GVChildShipAvailInfo : ChildBase
{
    //=========================================================================================
    public enum E_COM
    {
        /// <summary>
        /// CLOSE follows INVALID and so has the value 23. It is the command posted when the
        /// confirmation closes.
        /// </summary>
        INVALID = 22,
        CLOSE,          //!< 決定
    }

    #region 関数
    //=====================================================================
    /// <summary>
    /// 起動処理
    /// </summary>
    //=====================================================================
    private void Start()
    {
        base.Start();
    }

    //=====================================================================
    /// <summary>
    /// 更新
    /// </summary>
    //=====================================================================
    private void Update()
    {
        base.Update();
    }

    //=====================================================================
    /// <summary>
    /// 生成完了時に呼ばれる（最初のみ）
    /// </summary>
    //=====================================================================
    public override void OnCreate()
    {
        // MakeParts opens its confirmation dialog during creation, before base.OnCreate runs.
        MakeParts();
        base.OnCreate();
    }

    //=====================================================================
    /// <summary>
    /// 幅計算
    /// </summary>
    //=====================================================================
    public static int CalcWidth()
    {
        return 100;
    }

    //=====================================================================
    /// <summary>
    /// 高さ計算
    /// </summary>
    //=====================================================================
    public static int CalcHeight()
    {
        return 100;
    }

    /// <summary>
    /// Creates the window as a slave child at 0,0 with the fixed 100x100 size and stores _rParam,
    /// which MakeParts reads back as its parameter.
    /// </summary>
    public static GVChildShipAvailInfo Create(int _nWindowID, GVCPShipAvailInfo _rParam, WndBase _rParent = null)
    {
        GVChildShipAvailInfo rChildShipInfo = MgrWnd.CreateWindow<GVChildShipAvailInfo>(
            new InfoWndC(_nWindowID, 0, 0, GVChildShipAvailInfo.CalcWidth(), GVChildShipAvailInfo.CalcHeight(), _rParent) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE, PARAM = _rParam });

        return rChildShipInfo;
    }

    protected void MakeParts()
    {
        GVCPShipAvailInfo rParam = this.GetParam<GVCPShipAvailInfo>();
        S_FIX_SHIP_BASE pcDB = MgrGVFix.FindDataShipBase(rParam.SHIP_BASE_ID);
        // An unknown ship base ID builds nothing: no dialog opens and CLOSE is never posted.
        if (pcDB == null)
        {
            return;
        }

        string message = string.Empty;
        // The ship kind picks the bonus message: AP and CP each have their own text, and any other
        // kind logs an error and returns without showing a dialog.
        switch (pcDB.GetKind())
        {
            case E_OFFICER_POW_KIND.AP:
                message = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_BUILD_BIGSHIP_ADV_BOUNUS);
                break;

            case E_OFFICER_POW_KIND.CP:
                message = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_BUILD_BIGSHIP_TRADE_BOUNUS);
                break;

            default:
                UnityEngine.Debug.LogError("Add case this kind.");
                return;
        }

        WndParamYesNo rParam2 = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, message, DefsCol.UI);
        // Shows a single-button confirmation; CB_CONFIRM runs when the player dismisses it.
        GVWndYesNo.Create(rParam2, CB_CONFIRM, null, false, true);
    }

    #endregion

    #region コールバック
    //=====================================================================
    /// <summary>
    /// 確認
    /// </summary>
    //=====================================================================
    protected void CB_CONFIRM(object _param)
    {
        // Dismissing the dialog posts CLOSE to this window's own ID, forwarding the dialog's
        // parameter unchanged.
        PostCommand(ID, (int)E_COM.CLOSE, _param);
    }
    #endregion
}
