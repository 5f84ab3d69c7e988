/*
 * Shows the player's stamina (the WATER status fields) as an icon, a value label and a bar, in a
 * header layout or a second layout chosen by INIT_INFO.PARAM. OnCreate picks the builder. Both
 * builders copy values from MgrGVPlayer.STATUS and start a repeating SwapFlipRecovery toggle every
 * 2 seconds. Each Update refreshes those values through UpdateValue, then rewrites the labels and
 * bar and shows or hides the extra sprite on the button. Parts are looked up by per-instance
 * window IDs, so Update skips any part the chosen layout did not create.
 */
using UnityEngine;

public class GVChildVital : ChildBase
{
    /// <summary>
    /// HEADER is 0 and DEPT is 1; OnCreate casts an int PARAM to this type.
    /// </summary>
    public enum E_TYPE : int
    { HEADER = 0, DEPT };

    private const int X_ICON = 0;             //!< アイコンX.
    private const int X_VAL = 130;            //!< 数値X.
    private const int X_BTNVAL = 206;            //!< 数値ボタンX.
    private const int X_BAR = 56;             //!< バーX.
    private const int X_RECOVER_LBL = 140;    //!< 体力回復まで.

    private const int Y_ICON  = 1;            //!< アイコンY.
    private const int Y_VAL = 0;              //!< 数値Y.
    private const int Y_BTNVAL = -5;              //!< 数値ボタンY.
    private const int Y_BAR = 16;             //!< バーY.

    private const int W_BAR = 153;            //!< バー幅.
    private const int H_BAR = 15;             //!< バー高さ.

    private int m_nVital;                       //!< 体力.
    private int m_nVitalMax;                    //!< 体力マックス.
    private int m_nVitalTimeToRecover;			//!< 体力回復時間.
    /// <summary>
    /// Flipped every 2 seconds by SwapFlipRecovery to alternate the recovery label's text.
    /// </summary>
    private bool m_bFlipRecovery;               //!< 回復時間表示.

    private E_TYPE m_eType;                     //!< 形式.

    // ウインドーID.
    private int ID_LBL_LEFT        = MgrWnd.GetNewWindowID();
    private int ID_LBL_VITAL       = MgrWnd.GetNewWindowID();
    private int ID_BAR_VITAL       = MgrWnd.GetNewWindowID();
    private int ID_BTN_VITAL       = MgrWnd.GetNewWindowID();
    private int ID_LBL_RECOVERY_TIME = MgrWnd.GetNewWindowID();  //!< 体力回復時間.
    private int ID_BTN_EX = MgrWnd.GetNewWindowID();

	/// <summary>
	/// m_dtUpdated holds the status update time plus the recovery time; the second field caches it
	/// for IsNeedUpdateRecoveryTime.
	/// </summary>
	System.DateTime m_dtUpdated = System.DateTime.Today;
	System.DateTime m_dtUpdatedForRecoveryTime = System.DateTime.Today;

    string m_strRecovery = MgrGVFix.GetMes(E_SYS_MES.General_MSG_RECOVER_SCHEDULE);

    public GVChildVital()
    {
    }

    public void Start()
    {
        base.Start();
    }

    /// <summary>
    /// Runs every frame and re-reads the player status first, so the labels and bar below always
    /// show current values; the countdown label is set to empty when stamina is full.
    /// </summary>
    public void Update()
    {
        base.Update();

        // --- データの変わり次第随時反映 ---
        // 数値.
        UpdateValue();

        // 回復までの時間.
        WndLbl rWndLbl = MgrWnd.Find(ID_LBL_LEFT) as WndLbl;
        if (rWndLbl != null)
        {
            string strTime = (IsNeedLeftTime()) ? GetLeftTime() : string.Empty;
            rWndLbl.SetText(strTime);
        }

        // スタミナ数値
        WndLbl rWndLblVital = MgrWnd.Find(ID_LBL_VITAL) as WndLbl;
        if (rWndLblVital != null)
        {
            string strTime = GetVitalLabel();
            rWndLblVital.SetText(strTime);
        }

        // バー.
        WndBar rBar = MgrWnd.Find(ID_BAR_VITAL) as WndBar;
        if (rBar != null)
        {
            rBar.SetValue(GetVital());
        }

		// The extra sprite on the button is shown only while the beginner free recovery is
		// available and stamina is below its maximum.
		if (MgrGVPlayer.STATUS.CanUsedFreeVitalRecoverByBeginner()
			&& GVWndPlayerStatus.GetPlayerStatusCurVital() != MgrGVPlayer.STATUS.WATER_MAX)
		{
			WndSprite rw_btn = MgrWnd.Find(ID_BTN_EX) as WndSprite;
			if (rw_btn != null)
				rw_btn.Show();
		}
		else
		{
			WndSprite rw_btn = MgrWnd.Find(ID_BTN_EX) as WndSprite;
			if (rw_btn != null)
				rw_btn.Hide();
		}
    }

    /// <summary>
    /// With a null PARAM, m_eType keeps its default value 0, HEADER.
    /// </summary>
    public override void OnCreate()
    {
        // パラメータ設定.
        object rParam = INIT_INFO.PARAM;
        if (rParam != null)
            m_eType = (E_TYPE)(int)rParam;

        // パーツ作成.
        switch (m_eType)
        {
            case E_TYPE.HEADER: MakeForHeader(); break;
            case E_TYPE.DEPT: MakeForDept(); break;
        }

        base.OnCreate();
    }

    public void MakeForHeader()
    {
        // 回復時間のため.

            // 回復時間のトグル.
            base.InvokeRepeating("SwapFlipRecovery", 2.0f, 2.0f);

        // 初期化.
		m_nVital = MgrGVPlayer.STATUS.WATER;
        m_nVitalMax = MgrGVPlayer.STATUS.WATER_MAX;
		m_nVitalTimeToRecover = MgrGVPlayer.STATUS.WATER_RECOVER_TIME;
        m_dtUpdated = MgrGVPlayer.STATUS.WATER_UPDATE.AddSeconds(MgrGVPlayer.STATUS.WATER_RECOVER_TIME);

        // アイコン.
        int nW = 57;
        int nH = 22;
        IWIconSpr rIconSpr = new IWIconSpr(46, X_ICON, Y_ICON, nW, nH, this);
        MgrWnd.CreateSpr(rIconSpr);

        // 数値.
        int nFont = MgrSystem.FS_W12;
        MgrWnd.CreateLbl(new InfoWndLbl(ID_LBL_VITAL, GetVitalLabel(), DefsCol.HEADER, X_VAL, Y_VAL, nFont, this, MgrWnd.E_INNER_PIVOT.RIGHT));

        // 次回復まで後.
        if (IsNeedRecoveryTime())
        {
            MgrWnd.CreateLbl(new InfoWndLbl(ID_LBL_RECOVERY_TIME, GetRecoveryTime(), DefsCol.HEADER, X_RECOVER_LBL, Y_VAL, nFont, this));
        }

        // バー.
        MgrWnd.CreateBar(new InfoWndBar(ID_BAR_VITAL, X_BAR, Y_BAR, W_BAR, H_BAR, 0, m_nVital, m_nVitalMax, this));

        // ボタン.
        if (TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.STATUS_VITAL_RECOVER))
        {

            IWBtnBtn iBtn = new IWBtnBtn(ID_BTN_VITAL, 129, X_BTNVAL, Y_BTNVAL, this);
            iBtn.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;

            WndBase rBtn = MgrWnd.CreateBtn(iBtn);
			float w = 64f;
			float h = 56f;
			float offsetX = (w - rBtn.INIT_INFO.WIDTH) / 2;
			float offsetY = -(h - rBtn.INIT_INFO.HEIGHT) / 2;
			rBtn.SetColInfo(new Vector3(offsetX, offsetY, 0), new Vector3(w, h, 0));

			int nSuppX = -14;
			int nSuppY = 0;

			// The sprite starts hidden and Update shows or hides it every frame.
			WndBase rw_Supp = WndSprite.CreateFunc(new IWIconSprR(ID_BTN_EX, 151, nSuppX, nSuppY, rBtn));
			rw_Supp.Hide();

            RegCommand(ID_BTN_VITAL, FUNC_BTN_VITAL);
        }
    } // MakeForHeader

    public void MakeForDept()
    {
        // 体力回復のトグル.
        base.InvokeRepeating("SwapFlipRecovery", 2.0f, 2.0f);

        // 初期化.
		m_nVital = MgrGVPlayer.STATUS.WATER;
        m_nVitalMax = MgrGVPlayer.STATUS.WATER_MAX;
		m_nVitalTimeToRecover = MgrGVPlayer.STATUS.WATER_RECOVER_TIME;
        m_dtUpdated = MgrGVPlayer.STATUS.WATER_UPDATE.AddSeconds(MgrGVPlayer.STATUS.WATER_RECOVER_TIME);

        // タイトル.
        MgrWnd.CreateLbl(new InfoWndLbl(MgrWnd.GetNewWindowID(), MgrGVFix.GetMes(E_SYS_MES.General_MSG_RECOVER_ITEM_STAMINA), DefsCol.UI, 0, 0, MgrSystem.FS_W14, this));

        // 数値.
        int nFont = MgrSystem.FS_W12;
        MgrWnd.CreateLbl(new InfoWndLbl(ID_LBL_VITAL, GetVitalLabel(), DefsCol.UI, 148, 0, nFont, this, MgrWnd.E_INNER_PIVOT.RIGHT));

        // 回復時間.
        if (IsNeedRecoveryTime())
            MgrWnd.CreateLbl(new InfoWndLbl(ID_LBL_RECOVERY_TIME, GetRecoveryTime(), DefsCol.UI, 154, 0, nFont, this));

        // バー.
        MgrWnd.CreateBar(new InfoWndBar(ID_BAR_VITAL, 68, 22, W_BAR, H_BAR, 0, m_nVital, m_nVitalMax, this));
    }

    /// <summary>
    /// UpdateVital runs first so that the copied fields reflect the current time.
    /// </summary>
    public void UpdateValue()
    {

        MgrGVPlayer.STATUS.UpdateVital();

		m_nVital = MgrGVPlayer.STATUS.WATER;
        m_nVitalMax = MgrGVPlayer.STATUS.WATER_MAX;
		m_nVitalTimeToRecover = MgrGVPlayer.STATUS.WATER_RECOVER_TIME;
        m_dtUpdated = MgrGVPlayer.STATUS.WATER_UPDATE.AddSeconds(MgrGVPlayer.STATUS.WATER_RECOVER_TIME);
    }

    // 取得.
    public int GetVital()
    {
        return m_nVital;
    }

    // 回復時刻文字.
    public string GetRecoveryTime()
    {
		System.TimeSpan ts = new System.TimeSpan(0, 0, m_nVitalTimeToRecover);
		System.DateTime dtNow = System.DateTime.Now;
		dtNow += ts;

		return string.Format("{0}:{1:00}", dtNow.Hour, dtNow.Minute);
    }

    // ### 静的関数 ---------------------------------------------------------------

    // 横幅取得.
    public static int CalcWidth()
    {
        return 222;
    }

    // 高さ取得.
    public static int CalcHeight()
    {
        return 20;
    }

    // #ボタン使用状態設定.
    public void SetEnableVitalBtn(bool bEnable)
    {
        WndBase rBtn = MgrWnd.Find(ID_BTN_VITAL);
        if (rBtn != null)
            rBtn.SetEnable(bEnable);
    }

    // #残り全量回復しちゃうまでのタイマー出していいのか？
    protected bool IsNeedLeftTime()
    {
        return (GetVital() < m_nVitalMax);
    }

    // #残り後何分.
    protected string GetLeftTime()
    {
        // #１個回復するのにかかる時間分.
		System.TimeSpan sub = new System.TimeSpan(0, 0, 180);
        System.TimeSpan subNow = System.DateTime.Now - m_dtUpdated;

        long oneTermTicks = sub.Ticks;
        long subNowTicks = subNow.Ticks;
        subNowTicks = subNowTicks % oneTermTicks;

        System.TimeSpan left = new System.TimeSpan(oneTermTicks - subNowTicks);

        return string.Format("{0} {1}:{2:00}", MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_REST), left.Minutes, left.Seconds);
    }

    // #体力満タンなら回復時間出さなくていいじゃん.
    protected bool IsNeedRecoveryTime()
    {
		// Compares the status maximum with the cached vital value, so it is false only when
		// stamina is exactly full.
		return (MgrGVPlayer.STATUS.WATER_MAX == GetVital() ? false : true);
    }

    // 更新しなくてはならない情報か？
    protected bool IsNeedUpdateRecoveryTime()
    {
        if (m_dtUpdated == m_dtUpdatedForRecoveryTime)
        {
            // 更新不要.
            return false;
        }
        else
        {
            // 更新が要る.
            m_dtUpdatedForRecoveryTime = m_dtUpdated;
            return true;
        }
    }

    // 数値ラベル取得.
    protected string GetVitalLabel()
    {
        // Pads both numbers to width 3, e.g. 5 and 100 give "  5/100".
        string strRet = string.Format("{0,3}/{1,3}", GetVital(), m_nVitalMax);
        return strRet;
    }

    // #回復時間文字列切り替え.
    protected void SwapFlipRecovery()
    {
        m_bFlipRecovery = !m_bFlipRecovery;

        // #体力回復まで　それとも体力回復は何時から　を切り替える.
        WndLbl rLbl = MgrWnd.Find(ID_LBL_RECOVERY_TIME) as WndLbl;
        if (rLbl == null)
            return;

        if (IsNeedRecoveryTime())
        {
            if (m_bFlipRecovery)
            {
                rLbl.SetText(m_strRecovery);
            }
            else
            {
                rLbl.SetText(GetRecoveryTime());
            }
        }
        else
        {
            rLbl.SetText(string.Empty);
        }
    }

    // コマンド.
    protected bool FUNC_BTN_VITAL(int _type, object _param)
    {
        if (_type != 0)
            return false;

        GVChargeVital.Create(null, null, this);

        return true;
    }

} // class GVChildVital
