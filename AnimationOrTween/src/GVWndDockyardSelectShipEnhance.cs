/*
 * Builds a dockyard window that either raises one enhancement parameter of the selected ship or
 * clears its enhancements, depending on the window mode in its creation params. OnCreate reads the
 * ship UID, currency mode and window mode, then builds either the enhance UI (ship info, category
 * grid, silver/jewel check boxes, cost) or the reset UI. In enhance mode, picking a category or a
 * currency sets m_bInvalidate. Rebuild then recomputes the list, the cost, the count and the three
 * unable flags, and enables the confirm button only when all three flags are false. Confirming
 * opens a yes/no dialog whose callback locks windows and sends a protocol request. The server
 * response reloads player status and the ship list and fetches the ship again; enhance then plays
 * an effect whose finishing command unlocks and shows the result, while reset unlocks at once.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/** キッキングの強化 */
public class GVWndDockyardSelectShipEnhance : WndBase
{
	/// <summary>
	/// Selects which builder OnCreate runs and which alert MakeShipBaseInfo shows; INVALID matches
	/// no case in either switch, so no parts are built and the alert text stays empty.
	/// </summary>
	public enum E_WND_MODE
	{
		INVALID = 0,
		ENHANCE,
		RESET,
	}

	/// <summary>
	/// Each ID is drawn from MgrWnd when an instance is constructed, so two open windows of this
	/// class get distinct IDs; the IDs key both RegCommand handlers and MgrWnd.Find lookups.
	/// </summary>
	protected int ID_WND_KIND_LIST = MgrWnd.GetNewWindowID();
	protected int ID_BTN_CONFIRM = MgrWnd.GetNewWindowID();
	protected int ID_BTN_BACK = MgrWnd.GetNewWindowID();

	protected int ID_ICON_COST_SILVER = MgrWnd.GetNewWindowID();
	protected int ID_ICON_COST_JEWEL = MgrWnd.GetNewWindowID();
	protected int ID_CHECK_COST_SILVER = MgrWnd.GetNewWindowID();
	protected int ID_CHECK_COST_JEWEL = MgrWnd.GetNewWindowID();

	protected int ID_SHIP_TYPE_ICON = MgrWnd.GetNewWindowID();
	protected int ID_SHIP_NAME_LBL = MgrWnd.GetNewWindowID();
	protected int ID_SHIP_NAME = MgrWnd.GetNewWindowID();
	protected int ID_SHIP_TYPE_NAME_LBL = MgrWnd.GetNewWindowID();
	protected int ID_SHIP_TYPE_NAME = MgrWnd.GetNewWindowID();
	protected int ID_SHIP_FEATURE_LBL = MgrWnd.GetNewWindowID();
	protected int ID_SHIP_FEATURE = MgrWnd.GetNewWindowID();
	protected int ID_ENHANCE_CNT_LBL = MgrWnd.GetNewWindowID();
	protected int ID_ENHANCE_CNT = MgrWnd.GetNewWindowID();
	protected int ID_COST_ICON = MgrWnd.GetNewWindowID();
	protected int ID_COST_LABEL = MgrWnd.GetNewWindowID();
	protected int ID_COST = MgrWnd.GetNewWindowID();

	protected int ID_CAUTION_LBL = MgrWnd.GetNewWindowID();
	protected int ID_CAUTION2_LBL = MgrWnd.GetNewWindowID();
	protected int ID_WND_PRODUCT = MgrWnd.GetNewWindowID();


	/// <summary>
	/// Fixed window size, reported by the static CalcWidth and CalcHeight.
	/// </summary>
	const int WIDTH = 751;
	const int HEIGHT = 430;

	/// <summary>
	/// Font size shared by every label this window creates.
	/// </summary>
	protected int FONT_SIZE = MgrSystem.FS_W16;

	/// <summary>
	/// Instance field initializers may call only static members, which is why CalcHeight is static;
	/// the button row is derived from the fixed height.
	/// </summary>
	protected int Y_BTN = GVWndComBtnFlex.ComY(CalcHeight());

    //---------------------
	// 部品の数。
    const int KIND_COL = 2;
	/// <summary>
	/// KIND_ROW is used as the number of grid items per row and KIND_COL as the other grid
	/// argument, in the order MakeEnhanceList and MakeResetList pass them.
	/// </summary>
	const int KIND_ROW = 5;

	//---------------------
    // パレット

    // 三面図
    const int X_MODEL = 672;

    // 艦船情報
	const int X_SHIP_INFO = 307;
	const int Y_SHIP_INFO = 17;

    // ボタン
	const int X_BTN = 663;

	const int X_KIND_LIST = 39;
	const int Y_KIND_LIST = 107;

	const int X_ICON = 321;
	const int Y_ICON = 16;

	const int X_STATS = 41;

	const int X_INFO = 101;

	const int Y_SHIP_NAME = 19;

	const int Y_SHIP_KIND = 43;

	const int Y_FEATURE = 67;

	const int X_CNT_LBL = 533;
	const int X_CNT = 700;
	const int Y_CNT = 84;

	// コスト
	const int X_COST_ICON = 550;
	const int Y_COST_ICON = 348;
	const int ICON_SIZE_GOLD = 30;
	const int ICON_SIZE_JEWEL = 30;

	const int X_COST_LBL = 465;
	const int X_COST = 700;
	const int Y_COST = 353;

	const int X_WARN = 41;
	const int Y_WARN = 353;

	const int X_CAUTION = 700;
	const int Y_CAUTION = 383;

	const int X_COST_CHOICE = 426;
	const int Y_COST_CHOICE = 307;

	const int X_COST_CHOICE_SILVER = 516;
	const int Y_COST_CHOICE_SILVER = 299;

	const int X_COST_CHOICE_JEWEL = 596;
	const int Y_COST_CHOICE_JEWEL = 299;

	const int X_COST_CHECK = 2;
	const int Y_COST_CHECK = 2;

	const int W_COST_CHECK = 32;
	const int H_COST_CHECK = 32;

	const int X_COST_CHOICE_ICON = 34;
	const int Y_COST_CHOICE_ICON = 3;

	const int W_COST_CHOICE_ICON = 30;
	const int H_COST_CHOICE_ICON = 30;

	const float SCALE_CHECK_BOX = 1.0f;

    /// <summary>
    /// Set from the player's ship list by InitEnhanceInfo or InitResetInfo, and replaced after each
    /// server response; every cost, count and list step reads it.
    /// </summary>
    S_INFO_SHIP m_rShipInfo;
	/// <summary>
	/// Replaced in OnCreate by the UID from the creation params; it is also the UID sent to the
	/// server.
	/// </summary>
	S_INFO_UID m_rSelectedUID = new S_INFO_UID( 0 );
    E_SHIP_ENHANCE_MODE m_eMode;
	/// <summary>
	/// Category highlighted on first display and used for cost, confirm text and the send;
	/// FUNC_WND_KIND_LIST changes it.
	/// </summary>
	E_SHIP_SHIP_ENHANCE_KIND m_eKind = E_SHIP_SHIP_ENHANCE_KIND.SHIP_LIFE;
	E_WND_MODE m_eWndMode;

	/// <summary>
	/// These three flags block confirmation. Param is set by MakeEnhanceList, cost by UpdateCost or
	/// UpdateResetCost, and count by UpdateEnhanceCount; UpdateConfirmState disables the button if
	/// any one is true.
	/// </summary>
	bool m_bUnableParam = false;
	bool m_bUnableCost = false;
	bool m_bUnableCount = false;

	/// <summary>
	/// Set by the two currency handlers and consumed once in Rebuild, so the cost icon and check
	/// boxes are swapped after the cost has been recomputed for the new mode.
	/// </summary>
	bool m_bInvalidateModeChange = false;

	#region 基底呼出

	/// <summary>
	/// Start and Update only forward to the base class.
	/// </summary>
	void Start()
	{
        base.Start();
    }

    void Update()
	{
        base.Update();
    }

    public override void OnCreate()
	{
		// 改装パラメータで、情報を取得する
        GVWPDockyardSelectShipEnhance rParam = GetParam<GVWPDockyardSelectShipEnhance>();
		if (rParam == null)
		{
			base.OnCreate();			// 強制エラー
		}

		// Copies the creation params into fields before any builder runs, since the builders read
		// the UID and currency mode.
		m_rSelectedUID = rParam.UID;
		m_eMode = rParam.MODE;
		m_eWndMode = rParam.WND_MODE;

		// Builds parts and registers handlers before base.OnCreate is called.
		switch( m_eWndMode )
		{
		case E_WND_MODE.ENHANCE:
			WndModeEnhance();
			break;

		case E_WND_MODE.RESET:
			WndModeReset();
			break;
		}

        base.OnCreate();
    }

    /// <summary>
    /// Reset mode adds nothing here, so its list and cost stay as first built.
    /// </summary>
    public override void Rebuild()
    {
		// 強化
		if( m_eWndMode == E_WND_MODE.ENHANCE )
		{
			// 改装種別リストと強化値
			MakeEnhanceList();

			// コスト
			UpdateCost();

			// 強化回数
			UpdateEnhanceCount();

			// UPしない理由
			UpdateUnableCaution();

			// 決定ボタン
			UpdateConfirmState();


			// Cleared before ChangeMode runs, so a later Rebuild without a new currency click does
			// not recreate the icon again.
			if( m_bInvalidateModeChange == true )
			{
				m_bInvalidateModeChange = false;
				ChangeMode();
			}
		}

        // The enhance steps run in a fixed order. MakeEnhanceList sets m_bUnableParam, UpdateCost
        // sets m_bUnableCost and UpdateEnhanceCount sets m_bUnableCount; UpdateUnableCaution and
        // UpdateConfirmState read those flags, so they must stay after them.
        base.Rebuild();
    }

	#endregion


	#region Size計算

	/// <summary>
	/// Static so field initializers and outside callers can size the window before an instance
	/// exists.
	/// </summary>
	static public int CalcWidth()
	{
		return WIDTH;
	}

    static public int CalcHeight()
	{
		return HEIGHT;
	}

    #endregion

    #region 強化

	/** Windmode : Enhance */
	protected void WndModeEnhance()
	{
		// 一次的にはラベル作るだけ
		{
			// Both cautions start hidden. UpdateCost shows ID_CAUTION_LBL when funds fall short,
			// and UpdateUnableCaution shows ID_CAUTION2_LBL when the selected parameter's base
			// value has reached 999.
			InfoWndLbl rInfo = new InfoWndLbl( ID_CAUTION_LBL, MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_ALERT_02 ), DefsCol.UI_RED, X_CAUTION, Y_CAUTION, FONT_SIZE, this, MgrWnd.E_INNER_PIVOT.RIGHT );
			WndLbl rLbl = MgrWnd.CreateLbl( rInfo );
			rLbl.Hide();

			rInfo = new InfoWndLbl( ID_CAUTION2_LBL, MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_ALERT_03 ), DefsCol.UI_RED, X_WARN, Y_CAUTION, FONT_SIZE, this );
			rLbl = MgrWnd.CreateLbl( rInfo );
			rLbl.Hide();
		}

		// Builds all parts before the handlers below are registered.
		InitEnhanceInfo();

        // Grid clicks, the two buttons, the effect window and both currency check boxes each route
        // to their own handler.
        RegCommand( ID_WND_KIND_LIST, FUNC_WND_KIND_LIST );
        RegCommand( ID_BTN_CONFIRM, FUNC_BTN_CONFIRM );
        RegCommand( ID_BTN_BACK, FUNC_BTN_BACK );
		RegCommand( ID_WND_PRODUCT, FUNC_WND_PRODUCT );
        RegCommand( ID_CHECK_COST_JEWEL, FUNC_BTN_MODE_CHANGE_JEWEL );
        RegCommand( ID_CHECK_COST_SILVER, FUNC_BTN_MODE_CHANGE_SILVER );
        // The ENHANCE_SHIP reply from the server is delivered to CB_ENHANCE_SHIP_S.
        MgrGVProtcol.RegCallBack( E_PROTO.ENHANCE_SHIP, CB_ENHANCE_SHIP_S );

		// The footer is looked up by window ID 16 and cast with as; ChangeGuideMsg is called on
		// the result without a null check.
		GVWndFooter rFooter = MgrWnd.Find( 16 ) as GVWndFooter;
		rFooter.ChangeGuideMsg( MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_GUIDE_REINFORCEMENT ) );
	}


	/** Ship情報を取得して、強化の初期化 */
	protected void InitEnhanceInfo()
	{
		// Searches every ship the player holds; if the UID is not found, m_rShipInfo is left unset
		// and no enhance parts are built.
		S_INFO_SHIP rInfo = MgrGVPlayer.SHIP_LIST.GetShipByUIDFromAll( m_rSelectedUID );
		if (rInfo == null)
		{
			return;
		}
		// The order below matters: MakeUIParts creates the ID_COST label that UpdateCost writes
		// to, and UpdateConfirmState reads the flags that the steps before it set.
		m_rShipInfo = rInfo;

        // 船の基礎情報
		MakeShipBaseInfo();

		//  キッキング登録と強化値
		MakeEnhanceList();

		// 強化選択ボタン等
		MakeUIParts();

		// 残コストの初期化
		UpdateCost();

		// 制限された理由
		UpdateUnableCaution();

		// コスト足りなかった場合は決定ボタン押せないように
		UpdateConfirmState();
	}


	/** 船情報( タイプ、耐久力等 )生成 */
    protected void MakeShipBaseInfo()
	{
		// 船タイプ
		S_FIX_SHIP_BASE rShip = MgrGVFix.FindDataShipBase( m_rShipInfo.KIND_ID );

		// rShip is the fixed master data for this ship's KIND_ID and supplies the attribute icon,
		// type name, feature text and the max count shown in the first count label.
		IWIconSpr rInfo = new IWIconSprFlex( ID_SHIP_TYPE_ICON, (E_SYS_ICON)rShip.GetAttrIcon(), X_ICON, Y_ICON, this );
		WndSprite.CreateFunc( rInfo );

		InfoWndLbl rLblInfo = new InfoWndLbl( ID_SHIP_NAME_LBL, MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP ), DefsCol.UI, FONT_SIZE, this );

		InfoWndLbl rInfoShip = new InfoWndLbl( ID_SHIP_NAME, m_rShipInfo.NAME, DefsCol.UI, FONT_SIZE, this );

		InfoWndLbl rInfoType = new InfoWndLbl( ID_SHIP_TYPE_NAME_LBL, MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_KIND ), DefsCol.UI, FONT_SIZE, this );

		InfoWndLbl rInfoTypeVal = new InfoWndLbl( ID_SHIP_TYPE_NAME, rShip.NAME, DefsCol.UI, FONT_SIZE, this );

		InfoWndLbl rInfoFeatureLbl = new InfoWndLbl( ID_SHIP_FEATURE_LBL, MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_FEATURE ), DefsCol.UI, FONT_SIZE, this );

		InfoWndLbl rInfoFeature = new InfoWndLbl( ID_SHIP_FEATURE, rShip.GetFeature(), DefsCol.UI, FONT_SIZE, this );

		InfoWndLbl rEnhance = new InfoWndLbl( ID_ENHANCE_CNT_LBL, MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_REINFORCEMENT_COUNT ), DefsCol.UI, FONT_SIZE, this );
		// Shows ENHANCE_NUM over the master MAX_ENHANCE_NUM through the fraction message;
		// UpdateEnhanceCount later rewrites the text using the ship's own MAX_ENHANCE_NUM.
		InfoWndLbl rEnhanceVal = new InfoWndLbl( ID_ENHANCE_CNT, MgrGVFix.GetMes( E_SYS_MES.General_MSG_FRACTION, m_rShipInfo.ENHANCE_NUM.ToString(), rShip.MAX_ENHANCE_NUM.ToString() ), DefsCol.UI, FONT_SIZE, this, MgrWnd.E_INNER_PIVOT.RIGHT );

		// 警告
		string strMsg = string.Empty;
		// The alert text depends on the window mode, so the same layout serves both enhance and
		// reset.
		switch( m_eWndMode )
		{
		case E_WND_MODE.ENHANCE:
			strMsg = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_ALERT_01 );
			break;

		case E_WND_MODE.RESET:
			strMsg = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_ALERT_04 );
			break;
		}

		// Created without an ID, so this alert cannot be found or changed later.
		InfoWndLbl rAlert = new InfoWndLbl( strMsg, DefsCol.UI, FONT_SIZE, this );

		// 描画の開始
		m_Sizer = new WndSizer();

		// Each row is a horizontal run of flexible blanks and labels, stacked vertically with
		// flexible vertical gaps; the labels are created only when m_Sizer.Create runs.
		m_Sizer.BeginVertical();
		{
			m_Sizer.InsertFlexVBlank( Y_SHIP_NAME );

			m_Sizer.BeginHorizontal();
			m_Sizer.InsertFlexHBlank( X_STATS );
			m_Sizer.Insert( WndLbl.CreateFunc, rLblInfo );
			m_Sizer.InsertFlexHBlank( X_INFO );
			m_Sizer.Insert( WndLbl.CreateFunc, rInfoShip );
			m_Sizer.EndHorizontal();

			m_Sizer.InsertFlexVBlank( Y_SHIP_KIND );

			m_Sizer.BeginHorizontal();
			m_Sizer.InsertFlexHBlank( X_STATS );
			m_Sizer.Insert( WndLbl.CreateFunc, rInfoType );
			m_Sizer.InsertFlexHBlank( X_INFO );
			m_Sizer.Insert( WndLbl.CreateFunc, rInfoTypeVal );
			m_Sizer.EndHorizontal();

			m_Sizer.InsertFlexVBlank( Y_FEATURE );

			m_Sizer.BeginHorizontal();
			m_Sizer.InsertFlexHBlank( X_STATS );
			m_Sizer.Insert( WndLbl.CreateFunc, rInfoFeatureLbl );
			m_Sizer.InsertFlexHBlank( X_INFO );
			m_Sizer.Insert( WndLbl.CreateFunc, rInfoFeature );
			m_Sizer.EndHorizontal();

			m_Sizer.InsertFlexVBlank( Y_CNT );

			m_Sizer.BeginHorizontal();
			m_Sizer.InsertFlexHBlank( X_CNT_LBL );
			m_Sizer.Insert( WndLbl.CreateFunc, rEnhance );
			m_Sizer.InsertFlexHBlank( X_CNT );
			m_Sizer.Insert( WndLbl.CreateFunc, rEnhanceVal );
			m_Sizer.EndHorizontal();

			m_Sizer.InsertFlexVBlank( Y_WARN );

			m_Sizer.BeginHorizontal();
			m_Sizer.InsertFlexHBlank( X_STATS );
			m_Sizer.Insert( WndLbl.CreateFunc, rAlert );
			m_Sizer.EndHorizontal();
		}
		m_Sizer.EndVertical();

		// Realises every label queued above; before this call none of these IDs can be found.
		m_Sizer.Create( 0,0 );
	}


	// 強化系統の一覧
	protected void MakeEnhanceList()
	{
		// 初期化
		m_bUnableParam = false;

		// リスト作成
		List<GVSPItemDockyardEnhanceCategory> rList = new List<GVSPItemDockyardEnhanceCategory>();
		{
			// Walks the enum in declaration order and skips INVALID, so each other value becomes
			// one grid item in that order.
			foreach( E_SHIP_SHIP_ENHANCE_KIND eKind in Enum.GetValues( typeof(E_SHIP_SHIP_ENHANCE_KIND) ) )
			{
				if( eKind == E_SHIP_SHIP_ENHANCE_KIND.INVALID )
				{
					continue;
				}

				// nEbVal is the displayed base value, nValue the value after one more enhancement,
				// and nEnhanceVal the amount already enhanced.
				int nEbVal = 0;
				// The preview depends on currency, so switching silver or jewel changes each
				// item's next value.
				int nValue = m_rShipInfo.GetNextEnhanceVal( eKind, m_eMode == E_SHIP_ENHANCE_MODE.JEWEL );
				int nEnhanceVal = 0;
				// Maps each kind to its base and enhanced fields; a kind with no case logs an
				// error and keeps both values at 0.
				switch( eKind )
				{
				case E_SHIP_SHIP_ENHANCE_KIND.SHIP_LIFE:
					nEbVal = m_rShipInfo.EB_DURABILITY;
					nEnhanceVal = m_rShipInfo.ENHANCE_DURABILITY;
					break;

				case E_SHIP_SHIP_ENHANCE_KIND.CRUISING:
					nEbVal = m_rShipInfo.EB_CRUISE;
					nEnhanceVal = m_rShipInfo.ENHANCE_CRUISE;
					break;

				case E_SHIP_SHIP_ENHANCE_KIND.CARGO:
					nEbVal = m_rShipInfo.EB_CARGO;
					nEnhanceVal = m_rShipInfo.ENHANCE_CARGO;
					break;

				case E_SHIP_SHIP_ENHANCE_KIND.CREW_NUM:
					nEbVal = m_rShipInfo.EB_CREW;
					nEnhanceVal = m_rShipInfo.ENHANCE_CREW;
					break;

				case E_SHIP_SHIP_ENHANCE_KIND.ATTACK:
					nEbVal = m_rShipInfo.EB_ATTACK;
					nEnhanceVal = m_rShipInfo.ENHANCE_ATTACK;
					break;

				case E_SHIP_SHIP_ENHANCE_KIND.ARMOR:
					nEbVal = m_rShipInfo.EB_DEFENCE;
					nEnhanceVal = m_rShipInfo.ENHANCE_DEFENCE;
					break;

				case E_SHIP_SHIP_ENHANCE_KIND.DEFENCE_SHORT_RANGE:
					nEbVal = m_rShipInfo.ENHANCE_DEF_S;
					nEnhanceVal = m_rShipInfo.ENHANCE_DEF_S;
					break;

				case E_SHIP_SHIP_ENHANCE_KIND.DEFENCE_MIDDLE_RANGE:
					nEbVal = m_rShipInfo.ENHANCE_DEF_M;
					nEnhanceVal = m_rShipInfo.ENHANCE_DEF_M;
					break;

				case E_SHIP_SHIP_ENHANCE_KIND.DEFENCE_LONG_RANGE:
					nEbVal = m_rShipInfo.ENHANCE_DEF_L;
					nEnhanceVal = m_rShipInfo.ENHANCE_DEF_L;
					break;

				default:
					Debug.LogError( "Add case ... : " + eKind );
					break;
				}

				// Example: base 950 plus a next value of 60 gives 1010, which Mathf.Min below
				// shows as 999; the last item argument is true once the kind has any enhancement.
				nValue += nEbVal;	// 基礎値を足して

				// UP可能かチェック
				GVSPItemDockyardEnhanceCategory rParam = new GVSPItemDockyardEnhanceCategory( ( int )eKind, nEbVal, Mathf.Min( nValue, 999 ), nEnhanceVal > 0 );

				// 強化種別が選択肢にあれば
				if( eKind == m_eKind )
				{
					rParam.SELECTED = true;
					// Only the selected kind decides m_bUnableParam. A base of 999 or more
					// disables confirm and shows the second caution; 998 does not.
					m_bUnableParam = nEbVal >= 999;
				}

				rList.Add( rParam );
			}
		}

		// 登録済みの強化種別パネルがない場合は、リストを生成
		GVChildGridDockyardEnhanceCategory rChild = MgrWnd.Find<GVChildGridDockyardEnhanceCategory>( ID_WND_KIND_LIST );
		// The first call creates the grid as a SLAVE child of this window; later Rebuild calls
		// find it and only refresh its items.
		if( rChild == null )
		{
			const int nMaxCol = KIND_ROW;	// なぜか逆( W , H)

			int nW = nMaxCol;
			// Example: nine items give CeilToInt(9 / 5.0) = 2 rows; the float division keeps a
			// partial row from being dropped.
			int nH = Mathf.CeilToInt( rList.Count / (float)KIND_ROW );

			GVSPGridDockyardEnhanceCategory rParam = new GVSPGridDockyardEnhanceCategory( KIND_COL, nH, KIND_ROW, nW, rList );

			int nCreateW = GVChildGridDockyardEnhanceCategory.CalcWidth( KIND_COL, KIND_ROW, nW );
			int nCreateH = GVChildGridDockyardEnhanceCategory.CalcHeight( KIND_ROW, KIND_COL, nH );

			// The grid's pixel size comes from the item count, so adding enum values grows the
			// grid.
			InfoWnd rInfo = new InfoWnd( ID_WND_KIND_LIST, X_KIND_LIST, Y_KIND_LIST, nCreateW, nCreateH, this );
			rInfo.PARAM = rParam;
			rInfo.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;

			MgrWnd.CreateWindow<GVChildGridDockyardEnhanceCategory>( rInfo );
		}
		else
		{
			rChild.Refresh( rList );
		}
	}


	/** UIパーツ @memo ここで詳細表示系の部品生成 */
	protected void MakeUIParts()
	{
		// 決定ボタン
		string strLabel = MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_DICISION );
		// Confirm sits at X_BTN, and back sits one button width to its left on the same row.
		GVWndComBtn.CreateFunc( new InfoWnd( ID_BTN_CONFIRM, X_BTN, Y_BTN, 0, 0, this ){ PARAM = new GVWPComBtnFlex( E_SYS_BTN.GENERIC_DECO, strLabel, GVWPComBtnFlex.E_SIZE.SP ) } );

		// 戻るボタン
		string strLabelB = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_REMODEL_RETURN );
		GVWndComBtn.CreateFunc( new InfoWnd( ID_BTN_BACK, X_BTN - GVWPComBtnFlex.WidthBtn( E_SYS_BTN.GENERIC_DECO ), Y_BTN, 0, 0, this ){ PARAM = new GVWPComBtnFlex( E_SYS_BTN.GENERIC_DECO, strLabelB, GVWPComBtnFlex.E_SIZE.SP ) } );

		// コスト選択ラベル
		string strCostChoiceLabel = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_SWITCH_COST );
		// Uses a fresh throwaway ID that is kept in no field, so this label is never looked up
		// again.
		InfoWndLbl rCostLabel = new InfoWndLbl( MgrWnd.GetNewWindowID(), strCostChoiceLabel, DefsCol.UI, X_COST_CHOICE, Y_COST_CHOICE, FONT_SIZE, this );
		WndLbl.CreateFunc( rCostLabel );

		// コスト選択 : 銀
		bool bModeJewel = m_eMode == E_SHIP_ENHANCE_MODE.JEWEL;

		InfoWnd rCheckBoxInfo = new InfoWnd( ID_CHECK_COST_SILVER, X_COST_CHOICE_SILVER + X_COST_CHECK, Y_COST_CHOICE_SILVER + Y_COST_CHECK, W_COST_CHECK, H_COST_CHECK, this );
		rCheckBoxInfo.PARAM = new GVWPCheck( SCALE_CHECK_BOX, E_RESIZE_MODE.TOPLEFT );
		GVWndCheck rCheckBox = GVWndCheck.CreateFunc( rCheckBoxInfo );
		// Exactly one of the two boxes starts checked, matching m_eMode; silver is checked
		// whenever the mode is not jewel.
		rCheckBox.Check( !bModeJewel );
		rCheckBox.ExpandColSize( X_COST_CHECK, Y_COST_CHECK );

		// Silver uses sprite 48 and jewel uses 47; the cost icon below and ChangeMode reuse the
		// same pairing.
		IWIconSpr rIconInfo = new IWIconSpr( ID_ICON_COST_SILVER, 48, X_COST_CHOICE_SILVER + X_COST_CHOICE_ICON, Y_COST_CHOICE_SILVER + Y_COST_CHOICE_ICON, ICON_SIZE_GOLD, ICON_SIZE_GOLD, this );
		WndSprite.CreateFunc( rIconInfo );

		// コスト選択 : 宝石
		rCheckBoxInfo = new InfoWnd( ID_CHECK_COST_JEWEL, X_COST_CHOICE_JEWEL + X_COST_CHECK, Y_COST_CHOICE_JEWEL + Y_COST_CHECK, W_COST_CHECK, H_COST_CHECK, this );
		rCheckBoxInfo.PARAM = new GVWPCheck( SCALE_CHECK_BOX, E_RESIZE_MODE.TOPLEFT );
		rCheckBox = GVWndCheck.CreateFunc( rCheckBoxInfo );
		rCheckBox.Check( bModeJewel );
		rCheckBox.ExpandColSize( X_COST_CHECK, Y_COST_CHECK );

		rIconInfo = new IWIconSpr( ID_ICON_COST_JEWEL, 47, X_COST_CHOICE_JEWEL + X_COST_CHOICE_ICON, Y_COST_CHOICE_JEWEL + Y_COST_CHOICE_ICON, ICON_SIZE_JEWEL, ICON_SIZE_JEWEL, this );
		WndSprite.CreateFunc( rIconInfo );

		// コストラベル
		int nLabelIcon = 0;
		int nLabelSize = 0;
		// A mode other than silver or jewel leaves icon 0 with size 0.
		switch( m_eMode )
		{
		case E_SHIP_ENHANCE_MODE.SILVER:
			nLabelIcon = 48;
			nLabelSize = ICON_SIZE_GOLD;
			break;

		case E_SHIP_ENHANCE_MODE.JEWEL:
			nLabelIcon = 47;
			nLabelSize = ICON_SIZE_JEWEL;
			break;
		}

		IWIconSpr rInfo = new IWIconSpr( ID_COST_ICON, nLabelIcon, X_COST_ICON, Y_COST_ICON, nLabelSize, nLabelSize, this );
		WndSprite.CreateFunc( rInfo );

		// コストラベル
		string strCostLabel = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_COST );
		InfoWndLbl rCost = new InfoWndLbl( ID_COST_LABEL, strCostLabel, DefsCol.UI, X_COST_LBL, Y_COST, FONT_SIZE, this );
		WndLbl.CreateFunc( rCost );

		// Starts at "0", right-pivoted so the digits end at X_COST; UpdateCost writes the real
		// figure.
		InfoWndLbl rCostVal = new InfoWndLbl( ID_COST, "0", DefsCol.UI, X_COST, Y_COST, FONT_SIZE, this, MgrWnd.E_INNER_PIVOT.RIGHT );
		WndLbl.CreateFunc( rCostVal );
	}


	protected void UpdateEnhanceCount()
	{
		// Reset first, so a missing count label leaves counting unblocked.
		m_bUnableCount = false;
		WndLbl rCntVal = MgrWnd.Find<WndLbl>( ID_ENHANCE_CNT );
		if( rCntVal == null )
		{
			return;
		}

		string str = MgrGVFix.GetMes( E_SYS_MES.General_MSG_FRACTION, m_rShipInfo.ENHANCE_NUM.ToString(), m_rShipInfo.MAX_ENHANCE_NUM.ToString() );
		rCntVal.SetText( str );

		// Example: 5 of 5 sets the flag and disables confirm; 4 of 5 does not.
		m_bUnableCount = m_rShipInfo.ENHANCE_NUM >= m_rShipInfo.MAX_ENHANCE_NUM;
	}

	/// <summary>
	/// 改装に必要なコSト
	/// </summary>
	protected void UpdateCost()
	{
		// Cleared first; each exit below sets the final value.
		m_bUnableCost = false;

		// コストを表示
		int nCost = m_rShipInfo.GetEnhanceCost( m_eKind, m_eMode == E_SHIP_ENHANCE_MODE.JEWEL );
		// A negative cost returns before the label and caution are touched, so both keep whatever
		// the last call showed.
		if( nCost < 0 )
		{
			// UPできない倍率なので（強化の必要あり）、強化不可
			m_bUnableCost = true;
			return;
		}

		// 所持数取得
		int nTotal = 0;
		// Silver compares against SILVER and jewel against JEWEL_TOTAL; any other mode is blocked
		// at once.
		switch( m_eMode )
		{
		case E_SHIP_ENHANCE_MODE.SILVER:
			nTotal = MgrGVPlayer.STATUS.SILVER;
			break;

		case E_SHIP_ENHANCE_MODE.JEWEL:
			nTotal = MgrGVPlayer.STATUS.JEWEL_TOTAL;
			break;

		default:
			m_bUnableCost = true;
			return;
		}

		bool bEnough = false;
		// An equal amount is enough. Example: cost 500 with 500 held shows the normal colour,
		// while 499 held shows red and the caution.
		if( nTotal >= nCost )
		{
			bEnough = true;
		}

		// 必要コストを表示
		WndLbl rCostVal = MgrWnd.Find<WndLbl>( ID_COST );
		if( rCostVal != null )
		{
			rCostVal.SetText( nCost.ToString() );

			Color rColor = bEnough ? DefsCol.UI : DefsCol.UI_RED;
			rCostVal.SetColor( rColor, true );
		}

		// Set even when the label is missing, so the button state does not depend on the label
		// existing.
		m_bUnableCost = !bEnough;

		WndLbl rCautionLbl = MgrWnd.Find<WndLbl>( ID_CAUTION_LBL );
		if( rCautionLbl != null )
		{
			if( bEnough )
			{
				rCautionLbl.Hide();
			}
			else
			{
				rCautionLbl.Show();
			}
		}
	}


	// UPしない理由
	protected void UpdateUnableCaution()
	{
		// Reads m_bUnableParam, so it must run after MakeEnhanceList; in reset mode this label is
		// never created and the lookup finds nothing.
		WndLbl rLbl = MgrWnd.Find<WndLbl>( ID_CAUTION2_LBL );
		if( rLbl != null )
		{
			if( m_bUnableParam )
			{
				rLbl.Show();
			}
			else
			{
				rLbl.Hide();
			}
		}
	}


	// 決定ボタンの有効無効
	protected void UpdateConfirmState()
	{
		// 上限だったらPUしない
		if( m_bUnableCount )
		{
			// The three checks may run in any order; each one disables the button, and it is
			// enabled only when all three flags are false.
			SetConfirmState( false );
			return;
		}

		// 改装パラメータが999を超えてたらUPしない
		if( m_bUnableParam )
		{
			SetConfirmState( false );
			return;
		}

		// 選択した通過で改装できない
		if( m_bUnableCost )
		{
			SetConfirmState( false );
			return;
		}

		// 個々まで来たら、ボタンを押下可能に
		SetConfirmState( true );
	}


	/// <summary>
	/// Does nothing if the confirm button has not been created.
	/// </summary>
	protected void SetConfirmState( bool bEnable )
	{
		GVWndComBtn rBtn = MgrWnd.Find<GVWndComBtn>( ID_BTN_CONFIRM );
		if( rBtn == null )
		{
			return;
		}

		rBtn.SetEnable( bEnable ); 
	}


	#region 強化呼び出しコマンド登録

	// 改装対象
	protected bool FUNC_WND_KIND_LIST( int nType, object rParam )
	{
		// Command type 11 from the grid carries the chosen kind; other types are ignored but still
		// reported as handled.
		if( nType == 11 )
		{
			// The parameter's text is parsed as an integer and cast to the enum; int.Parse throws
			// if the text is not numeric.
			m_eKind = (E_SHIP_SHIP_ENHANCE_KIND)( int.Parse( rParam.ToString() ) );
			// Requests a rebuild so the list highlight, cost and button state follow the new kind.
			m_bInvalidate = true;
		}

		return true;
	}

	/** Confilmボタン */
	protected bool FUNC_BTN_CONFIRM( int nType, object rParam )
	{
		// Only command type 0 opens the dialog; every other type returns early as handled.
		if( nType != 0 )
		{
			return true;
		}
	
		// 改装の確認画面
		int nEnhanceCost = m_rShipInfo.GetEnhanceCost( m_eKind, m_eMode == E_SHIP_ENHANCE_MODE.JEWEL );
		// The cost is read again here rather than taken from the label, and the message shows it
		// with the kind's name; an unknown mode returns without a dialog.
		string strMsg = string.Empty;
		switch( m_eMode )
		{
		case E_SHIP_ENHANCE_MODE.SILVER:
			strMsg = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_REINFORCEMENT_SILVER_YN, nEnhanceCost, S_INFO_SHIP.GetKindName( m_eKind ) );
			break;

		case E_SHIP_ENHANCE_MODE.JEWEL:
			strMsg = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_REINFORCEMENT_JEWEL_YN, nEnhanceCost, S_INFO_SHIP.GetKindName( m_eKind ) );
			break;

		default:
			return true;
		}

		WndParamYesNo rYesNo = new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, strMsg, DefsCol.UI );
		// CB_CONFIRM_ENHANCE is the callback given to the dialog.
		GVWndYesNo.Create( rYesNo, CB_CONFIRM_ENHANCE );

		return true;
	}

	/** 戻るボタン */
	protected bool FUNC_BTN_BACK( int nType, object rParam )
	{
		// Command type 0 posts command 2 to this window's own ID, passing the parameter through.
		if( nType == 0 )
		{
			// 一つ戻る
			PostCommand( ID, 2, rParam );
		}

		return true;
	}

	#endregion


	#region 改装の確定

	/** 改装の確定 */
	protected void CB_CONFIRM_ENHANCE( object rParam )
	{
		// The matching LockDel is in FUNC_WND_PRODUCT after the effect ends, not in the response
		// handler, so input stays locked until the effect finishes.
		MgrWnd.LockAdd();

		S_SEND_ENHANCE_SHIP_DATA rSend = new S_SEND_ENHANCE_SHIP_DATA();
		rSend.SHIP_UID = m_rSelectedUID.ID;
		// Kind and currency mode are sent as single bytes cast from their enums, so their values
		// must fit in a byte.
		rSend.KIND = (byte)m_eKind;
		rSend.ENHANCE_TYPE = ( byte )m_eMode;

		// The reply arrives at CB_ENHANCE_SHIP_S, registered in WndModeEnhance.
		MgrGVProtcol.Send( E_PROTO.ENHANCE_SHIP, rSend );
	}


	/** 改装確定 - サーバーからの応答 */
	protected bool CB_ENHANCE_SHIP_S( E_PROTO eProto, System.Object rParam )
	{
		S_RECV_ENHANCE_SHIP_DATA rRecv = rParam as S_RECV_ENHANCE_SHIP_DATA;

		// A server present count above the local count raises the present flag; this must be
		// compared before STATUS.Init overwrites the local count.
		if( MgrGVPlayer.STATUS.PRESENT_NUM < rRecv.PLAYER_NOTICE_PRESENT_NUM )
		{
			// Pb.BAB029 プレゼント追加通知
			MgrGVQuest.Inst.InPBFlagOn();
		}

		// Player status is replaced from the reply and the status display is told to update.
		MgrGVPlayer.STATUS.Init( rRecv.GET_PLAYER() );
		GVWndPlayerStatus.NotifyUpdate();

		MgrGVPlayer.SHIP_LIST.Init( rRecv.GET_SHIP() );

		// Fetched again from the reloaded list so the result dialog and the next rebuild read the
		// server's values.
		m_rShipInfo = MgrGVPlayer.SHIP_LIST.GetShipByUIDFromAll( m_rSelectedUID );

		// The rebuild refreshes list, cost and count while the effect plays; the effect window is
		// emitted under ID_WND_PRODUCT, so its commands reach FUNC_WND_PRODUCT.
		m_bInvalidate = true;

		// 演出エミット
		GVProductShipEnhance.Emit( ID_WND_PRODUCT, this );

		return true;
	}

	protected bool FUNC_WND_PRODUCT( int nCommand, object rParam )
	{
		// Command 23 from the effect destroys it, releases the lock taken in CB_CONFIRM_ENHANCE,
		// and only then shows the result; other commands return false.
		if( nCommand == 23 )
		{
			MgrWnd.FindDestroy( ID_WND_PRODUCT );

			// ロック解除
			MgrWnd.LockDel();

			// 結果ダイアログ
			DispResultDialog();
			return true;
		}

		return false;
	}

	/** 付与結果表示、終了後は自動受け取りメッセージ発生 */
	protected void DispResultDialog()
	{
		bool bWndClose = false;

		// The result text names the kind and the new count over the ship's max.
		string str = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_REINFORCEMENT_RESULT, S_INFO_SHIP.GetKindName( m_eKind ), m_rShipInfo.ENHANCE_NUM.ToString(), m_rShipInfo.MAX_ENHANCE_NUM.ToString() );
		if( m_rShipInfo.ENHANCE_NUM == m_rShipInfo.MAX_ENHANCE_NUM )
		{
			str += "\n" + MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_EXPLANATION_MAX );
			// Example: ENHANCE_NUM 10 of 10 appends the max explanation and passes true as the
			// dialog's last argument; 9 of 10 passes false.
			bWndClose = true;
		}

		// 改装結果メッセージ -> OK 改装済 : 詳細画面へ戻る、 改装可能 : 改装可能なパラメータ選択に戻る
		GVWndYesNo.Create( new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, str, DefsCol.UI ), CB_CONFIRM_RESULT, null, bWndClose );
	}

	/** 付与結果表示呼びだし */
	protected void CB_CONFIRM_RESULT( object rParam )
	{
		// Uses the same equality as DispResultDialog, so command 2 is posted only when the ship
		// has reached its max count.
		if( m_rShipInfo.ENHANCE_NUM == m_rShipInfo.MAX_ENHANCE_NUM )
		{
			// 詳細画面へ
			PostCommand( ID, 2, rParam );
		}
	}

	#endregion


	#region モード変更

	/// <summary>
	/// 宝石/コイン強化の切り替え
	/// </summary>
	/// <param name="nType">種別</param>
	/// <param name="rParam">パラメータ</param>
	/// <returns>処理した場合True</returns>
	protected bool FUNC_BTN_MODE_CHANGE_JEWEL( int nType, object rParam )
	{
		// Clicking the already checked jewel box puts its check back, so one box always stays
		// checked and nothing is rebuilt.
		if( nType == 0 )
		{
			// 宝石強化 -> 呼出不許可
			if( m_eMode == E_SHIP_ENHANCE_MODE.JEWEL )
			{
				GVWndCheck rCheckBox = MgrWnd.Find<GVWndCheck>( ID_CHECK_COST_JEWEL );
				if( rCheckBox != null )
				{
					rCheckBox.Check( true );
				}
				return true;
			}

			// Switching sets both flags, so Rebuild recomputes cost in the new currency and then
			// runs ChangeMode.
			m_eMode = E_SHIP_ENHANCE_MODE.JEWEL;
			m_bInvalidate = true;

			m_bInvalidateModeChange = true;

			return true;
		}

		return false;
	}


	/// <summary>
	/// コイン/金貨強化の切り替え
	/// </summary>
	/// <param name="nType">種別</param>
	/// <param name="rParam">パラメータ</param>
	/// <returns>処理した場合True</returns>
	protected bool FUNC_BTN_MODE_CHANGE_SILVER( int nType, object rParam )
	{
		// Mirrors the jewel handler for silver, including putting the check back on the already
		// selected box.
		if( nType == 0 )
		{
			// 金貨強化 -> 呼出不許可
			if( m_eMode == E_SHIP_ENHANCE_MODE.SILVER )
			{
				GVWndCheck rCheckBox = MgrWnd.Find<GVWndCheck>( ID_CHECK_COST_SILVER );
				if( rCheckBox != null )
				{
					rCheckBox.Check( true );
				}
				return true;
			}

			// Same two flags as the jewel case, so cost and icon follow the switch.
			m_eMode = E_SHIP_ENHANCE_MODE.SILVER;
			m_bInvalidate = true;

			m_bInvalidateModeChange = true;

			return true;
		}

		return false;
	}


	/** モードの変更 - InvalidateTimingに呼出される */
	protected void ChangeMode()
	{
		// コストアイコンを強制的に置き換える
		MgrWnd.FindDestroy( ID_COST_ICON );

		// The old cost icon is destroyed before this, since a new sprite is created under the same
		// fixed ID with the mode's sprite and size.
		int nLabelIcon = 0;
		int nLabelSize = 0;
		switch( m_eMode )
		{
		case E_SHIP_ENHANCE_MODE.SILVER:
			nLabelIcon = 48;
			nLabelSize = ICON_SIZE_GOLD;
			break;

		case E_SHIP_ENHANCE_MODE.JEWEL:
			nLabelIcon = 47;
			nLabelSize = ICON_SIZE_JEWEL;
			break;
		}

		IWIconSpr rInfo = new IWIconSpr( ID_COST_ICON, nLabelIcon, X_COST_ICON, Y_COST_ICON, nLabelSize, nLabelSize, this );
		WndSprite.CreateFunc( rInfo );

		bool bModeJewel = m_eMode == E_SHIP_ENHANCE_MODE.JEWEL;

		// Both boxes are set from the mode, leaving exactly one checked after the switch.
		GVWndCheck rCheckBox = MgrWnd.Find<GVWndCheck>( ID_CHECK_COST_SILVER );
		if( rCheckBox != null )
		{
			rCheckBox.Check( !bModeJewel );
		}

		rCheckBox = MgrWnd.Find<GVWndCheck>( ID_CHECK_COST_JEWEL );
		if( rCheckBox != null )
		{
			rCheckBox.Check( bModeJewel );
		}
	}

	#endregion

	#endregion

    #region Reset

	// Windowmode : Reset
	protected void WndModeReset()
	{
		// 一次的にはラベル作るだけ
		{
			// Reset creates only the funds caution; the parameter caution is not created in this
			// mode.
			InfoWndLbl rInfo = new InfoWndLbl( ID_CAUTION_LBL, MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_ALERT_02 ), DefsCol.UI_RED, X_CAUTION, Y_CAUTION, FONT_SIZE, this, MgrWnd.E_INNER_PIVOT.RIGHT );
			WndLbl rLbl = MgrWnd.CreateLbl( rInfo );
			rLbl.Hide();
		}

		// Builds all parts before the handlers are registered.
		InitResetInfo();

		// Only confirm and back are registered, so grid clicks and currency choices have no
		// handlers in reset mode.
		RegCommand( ID_BTN_CONFIRM, FUNC_BTN_CONFIRM_RESET );
        RegCommand( ID_BTN_BACK, FUNC_BTN_BACK );

		// The RESET_ENHANCE_SHIP reply is delivered to CB_RESET_ENHANCE_SHIP_S.
		MgrGVProtcol.RegCallBack( E_PROTO.RESET_ENHANCE_SHIP, CB_RESET_ENHANCE_SHIP_S );
	}


	/** Ship情報を取得して、強化の初期化 */
	protected void InitResetInfo()
	{
		// If the ship is not found, nothing below is built.
		S_INFO_SHIP rInfo = MgrGVPlayer.SHIP_LIST.GetShipByUIDFromAll( m_rSelectedUID );
		if( rInfo == null )
		{
			return;
		}
		m_rShipInfo = rInfo;

        // 船の基礎情報
		MakeShipBaseInfo();

		//  キッキング登録と強化値
		MakeResetList();

		// Reset用の、UI作成
			// 決定ボタン
		string strLabel = MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_DICISION );
		// Reset builds its two buttons directly, at the same places MakeUIParts uses.
		GVWndComBtn.CreateFunc( new InfoWnd( ID_BTN_CONFIRM, X_BTN, Y_BTN, 0, 0, this ){ PARAM = new GVWPComBtnFlex( E_SYS_BTN.GENERIC_DECO, strLabel, GVWPComBtnFlex.E_SIZE.SP ) } );

		// 戻るボタン
		string strLabelB = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_REMODEL_RETURN );
		GVWndComBtn.CreateFunc( new InfoWnd( ID_BTN_BACK, X_BTN - GVWPComBtnFlex.WidthBtn( E_SYS_BTN.GENERIC_DECO ), Y_BTN, 0, 0, this ){ PARAM = new GVWPComBtnFlex( E_SYS_BTN.GENERIC_DECO, strLabelB, GVWPComBtnFlex.E_SIZE.SP ) } );



		// コストラベル
		int nLabelIcon = 47;
		// Reset always charges jewels, so the jewel sprite 47 is fixed here.
		int nLabelSize = ICON_SIZE_JEWEL;

		IWIconSpr rIconInfo = new IWIconSpr( ID_COST_ICON, nLabelIcon, X_COST_ICON, Y_COST_ICON, nLabelSize, nLabelSize, this );
		WndSprite.CreateFunc( rIconInfo );

		// コストラベル
		string strCostLabel = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_COST );
		InfoWndLbl rCost = new InfoWndLbl( ID_COST_LABEL, strCostLabel, DefsCol.UI, X_COST_LBL, Y_COST, FONT_SIZE, this );
		WndLbl.CreateFunc( rCost );

		// Starts at "30", matching the fixed reset cost that UpdateResetCost writes again.
		InfoWndLbl rCostVal = new InfoWndLbl( ID_COST, "30", DefsCol.UI, X_COST, Y_COST, FONT_SIZE, this, MgrWnd.E_INNER_PIVOT.RIGHT );
		WndLbl.CreateFunc( rCostVal );


		// リセット用のコスト
		UpdateResetCost();

		// コスト足りなかった場合は決定ボタン押せないように
		UpdateConfirmState();
	}


	/** Reset用リスト */
	protected void MakeResetList()
	{
		// 初期化
		m_bUnableParam = false;

		// リスト作成
		List<GVSPItemDockyardEnhanceCategory> rList = new List<GVSPItemDockyardEnhanceCategory>();
		{
			foreach( E_SHIP_SHIP_ENHANCE_KIND eKind in Enum.GetValues( typeof(E_SHIP_SHIP_ENHANCE_KIND) ) )
			{
				if( eKind == E_SHIP_SHIP_ENHANCE_KIND.INVALID )
				{
					continue;
				}

				int nEbVal = 0;
				// Set after the switch to base minus enhanced. Example: base 120 with 20 enhanced
				// previews 100, the value after clearing, capped at 999.
				int nValue = 0;
				int nEnhanceVal = 0;
				switch( eKind )
				{
				case E_SHIP_SHIP_ENHANCE_KIND.SHIP_LIFE:
					nEbVal = m_rShipInfo.EB_DURABILITY;
					nEnhanceVal = m_rShipInfo.ENHANCE_DURABILITY;
					break;

				case E_SHIP_SHIP_ENHANCE_KIND.CRUISING:
					nEbVal = m_rShipInfo.EB_CRUISE;
					nEnhanceVal = m_rShipInfo.ENHANCE_CRUISE;
					break;

				case E_SHIP_SHIP_ENHANCE_KIND.CARGO:
					nEbVal = m_rShipInfo.EB_CARGO;
					nEnhanceVal = m_rShipInfo.ENHANCE_CARGO;
					break;

				case E_SHIP_SHIP_ENHANCE_KIND.CREW_NUM:
					nEbVal = m_rShipInfo.EB_CREW;
					nEnhanceVal = m_rShipInfo.ENHANCE_CREW;
					break;

				case E_SHIP_SHIP_ENHANCE_KIND.ATTACK:
					nEbVal = m_rShipInfo.EB_ATTACK;
					nEnhanceVal = m_rShipInfo.ENHANCE_ATTACK;
					break;

				case E_SHIP_SHIP_ENHANCE_KIND.ARMOR:
					nEbVal = m_rShipInfo.EB_DEFENCE;
					nEnhanceVal = m_rShipInfo.ENHANCE_DEFENCE;
					break;

				case E_SHIP_SHIP_ENHANCE_KIND.DEFENCE_SHORT_RANGE:
					nEbVal = m_rShipInfo.ENHANCE_DEF_S;
					nEnhanceVal = m_rShipInfo.ENHANCE_DEF_S;
					break;

				case E_SHIP_SHIP_ENHANCE_KIND.DEFENCE_MIDDLE_RANGE:
					nEbVal = m_rShipInfo.ENHANCE_DEF_M;
					nEnhanceVal = m_rShipInfo.ENHANCE_DEF_M;
					break;

				case E_SHIP_SHIP_ENHANCE_KIND.DEFENCE_LONG_RANGE:
					nEbVal = m_rShipInfo.ENHANCE_DEF_L;
					nEnhanceVal = m_rShipInfo.ENHANCE_DEF_L;
					break;

				default:
					Debug.LogError( "Add case ... : " + eKind );
					break;
				}

				// リセット時の最大まで
				nValue = ( nEbVal - nEnhanceVal );

				// UP可能かチェック
				GVSPItemDockyardEnhanceCategory rParam = new GVSPItemDockyardEnhanceCategory( ( int )eKind, nEbVal, Mathf.Min( nValue, 999 ), nEnhanceVal > 0 );

				// Each item is marked for reset mode before it is added.
				rParam.SetWndMode( E_WND_MODE.RESET );

				rList.Add( rParam );
			}
		}

		// 登録済みの強化種別パネルがない場合は、リストを生成
		GVChildGridDockyardEnhanceCategory rChild = MgrWnd.Find<GVChildGridDockyardEnhanceCategory>( ID_WND_KIND_LIST );
		// Created only when absent; no refresh branch exists, since reset mode never rebuilds the
		// list.
		if( rChild == null )
		{
			const int nMaxCol = KIND_ROW;	// なぜか逆( W , H)

			int nW = nMaxCol;
			// Same row count as the enhance grid, for example CeilToInt(9 / 5.0) = 2.
			int nH = Mathf.CeilToInt( rList.Count / (float)KIND_ROW );

			GVSPGridDockyardEnhanceCategory rParam = new GVSPGridDockyardEnhanceCategory( KIND_COL, nH, KIND_ROW, nW, rList );

			int nCreateW = GVChildGridDockyardEnhanceCategory.CalcWidth( KIND_COL, KIND_ROW, nW );
			int nCreateH = GVChildGridDockyardEnhanceCategory.CalcHeight( KIND_ROW, KIND_COL, nH );

			InfoWnd rInfo = new InfoWnd( ID_WND_KIND_LIST, X_KIND_LIST, Y_KIND_LIST, nCreateW, nCreateH, this );
			rInfo.PARAM = rParam;
			rInfo.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;

			MgrWnd.CreateWindow<GVChildGridDockyardEnhanceCategory>( rInfo );
		}
	}


	/** リセット用のコストのチェック */
	protected void UpdateResetCost()
	{
		// In reset mode the param and count flags stay false, so this flag alone decides the
		// confirm button.
		m_bUnableCost = false;

		// コストを表示
		int nCost = 30;
		if( nCost < 0 )
		{
			// コストが取得できない場合は不可
			m_bUnableCost = true;
			return;
		}

		// The fixed cost of 30 is compared against JEWEL_TOTAL. Example: 30 held is enough, while
		// 29 turns the cost red and shows the caution.
		int nTotal = MgrGVPlayer.STATUS.JEWEL_TOTAL;

		bool bEnough = false;
		if( nTotal >= nCost )
		{
			bEnough = true;
		}

		// 必要コストを表示
		WndLbl rCostVal = MgrWnd.Find<WndLbl>( ID_COST );
		if( rCostVal != null )
		{
			rCostVal.SetText( nCost.ToString() );

			Color rColor = bEnough ? DefsCol.UI : DefsCol.UI_RED;
			rCostVal.SetColor( rColor, true );
		}

		m_bUnableCost = !bEnough;

		WndLbl rCautionLbl = MgrWnd.Find<WndLbl>( ID_CAUTION_LBL );
		if( rCautionLbl != null )
		{
			if( bEnough )
			{
				rCautionLbl.Hide();
			}
			else
			{
				rCautionLbl.Show();
			}
		}
	}

	/** リセットボタン呼出 */
	protected bool FUNC_BTN_CONFIRM_RESET( int nType, object rParam )
	{
		// Command type 0 asks for confirmation, showing the same fixed cost of 30.
		if( nType == 0 )
		{
			// リセットの確認画面
			int nCost = 30;
			string strMsg = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_CLEAR_REINFORCEMET_YN, nCost );

			WndParamYesNo rYesNo = new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, strMsg, DefsCol.UI );
			// CB_CONFIRM_RESET is the callback given to the dialog.
			GVWndYesNo.Create( rYesNo, CB_CONFIRM_RESET );
		}

		return true;
	}


	/** リセットの確定 */
	protected void CB_CONFIRM_RESET( object rParam )
	{
		// Unlike enhance, the lock is released at the start of the response handler because no
		// effect follows.
		MgrWnd.LockAdd();

		S_SEND_RESET_ENHANCE_SHIP_DATA rSend = new S_SEND_RESET_ENHANCE_SHIP_DATA();
		rSend.SHIP_UID = m_rSelectedUID.ID;

		// Only the ship UID is sent.
		MgrGVProtcol.Send( E_PROTO.RESET_ENHANCE_SHIP, rSend );
	}

	// リセットの結果受け取り
	protected bool CB_RESET_ENHANCE_SHIP_S( E_PROTO eProto, System.Object rParam )
	{
		// Releases the lock taken in CB_CONFIRM_RESET.
		MgrWnd.LockDel();

		S_RECV_RESET_ENHANCE_SHIP_DATA rRecv = rParam as S_RECV_RESET_ENHANCE_SHIP_DATA;

		// Compared before STATUS.Init replaces the local count; reset opens the present window
		// directly instead of setting a quest flag.
		if( MgrGVPlayer.STATUS.PRESENT_NUM < rRecv.PLAYER_NOTICE_PRESENT_NUM )
		{
			// Pb.BAB029 プレゼント追加通知
			GVWndPresentAdd.Create( false );
		}

		// Status and ship list are replaced from the reply, and the ship is fetched again for any
		// later reads.
		MgrGVPlayer.STATUS.Init( rRecv.GET_PLAYER() );
		GVWndPlayerStatus.NotifyUpdate();

		MgrGVPlayer.SHIP_LIST.Init( rRecv.GET_SHIP() );

		m_rShipInfo = MgrGVPlayer.SHIP_LIST.GetShipByUIDFromAll( m_rSelectedUID );

		DispResetResultDialog();

		return true;
	}


	/** リセット結果OKと通知呼び出しコールバック */
	protected void DispResetResultDialog()
	{
		string strMesg = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_CLEAR_REINFORCEMENT_RESULT );

		// Passes true as the last dialog argument, and the callback CB_CONFIRM_RESET_RESULT always
		// posts command 1 to this window's ID, whatever the count.
		GVWndYesNo.Create( new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMesg, DefsCol.UI ), CB_CONFIRM_RESET_RESULT, null, true );
	}


	/** 付与結果表示後の動作 */
	protected void CB_CONFIRM_RESET_RESULT( object rParam )
	{
		// リセットを行った場合、必ず船の詳細画面へ戻す
		PostCommand( ID, 1, rParam );
	}

    #endregion
}
