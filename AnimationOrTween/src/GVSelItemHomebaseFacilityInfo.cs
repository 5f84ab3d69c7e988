/*
 * Draws one homebase slot entry: a numbered icon, followed by one of three things chosen by the
 * slot's status and type. These are an empty-slot prompt, the homebase's level line, or a
 * facility's name, level and cost. Every level line is created with the window ID ID_LBL_STATUS.
 * UpdateBuildStatus can therefore find, destroy and redraw that line once the build end time has
 * passed the server time, marking the parameter NEED_UPDATE.
 */
using System.Collections.Generic;
using System.Text;

/// <summary>
/// 施設情報選択アイテム
/// </summary>
public class GVSelItemHomebaseFacilityInfo : SelItemBase {
	// 描画定数

	#region 位置 (文字種類->説明->XYに大別)

	private const int X_ORDER = 8 + 3;
	private const int Y_ORDER = 0 + 9;
	private const int W_ORDER = 42;
	private const int H_ORDER = 42;
	private const int X_ORDER_NUM = X_ORDER + 1;
	private const int Y_ORDER_NUM = Y_ORDER - 1;

	/// <summary>
	/// X_TITLE = 11 + 42 + 13 = 66, which places the text 13 to the right of the 42-wide number
	/// icon; X_ORDER_NUM and Y_ORDER_NUM work out to 12 and 8.
	/// </summary>
	private const int X_TITLE = X_ORDER + W_ORDER + 13;
	private const int X_COST = 215;

	private const int Y_LINE_1 = 5;
	private const int Y_LINE_2 = 29;
	private const int Y_LINE_3 = 20;

	#endregion

	#region IDの宣言
	/// <summary>
	/// ステータスラベル
	/// </summary>
	private int ID_LBL_STATUS = MgrWnd.GetNewWindowID();
	#endregion


	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSelItemHomebaseFacilityInfo() : base() {
	}
	/// <summary>
	/// 初期化
	/// </summary>
	public void Start() {
	}
	/// <summary>
	/// 更新
	/// </summary>
	public void Update() {
		base.Update();
	}

	/// <summary>
	/// アイテムの横幅を取得する
	/// </summary>
	/// <returns>横幅</returns>
	public static int CalcWidth() {
		return 316;
	}
	/// <summary>
	/// アイテムの高さを取得する
	/// </summary>
	/// <returns>高さ</returns>
	public static int CalcHeight() {
		return 74;
	}

	/// <summary>
	/// 子要素の作成
	/// </summary>
	protected override void MakeContents() {
		// パラメータ取得
		GVSPItemHomebaseFacilityInfo param = GetParam<GVSPItemHomebaseFacilityInfo>();
		if (!param.ENABLE) {
			// 描画無効
			return;
		}

		#region IconSprite

		// 番号スプライト
		int id = Util.IDXtoID((int)param.ID);
		int texno = 85;
		IWBtnSpr icon = new IWBtnSpr(
			texno,
			X_ORDER,
			Y_ORDER,
			W_ORDER,
			H_ORDER,
			this);
		icon.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;

		// The number label below is parented to the returned sprite window, not to the item.
		WndBase sprite = MgrWnd.CreateSpr(icon);

		// 番号ラベル
		InfoWndLbl id_lbl = new InfoWndLbl(
			id.ToString(),
			DefsCol.UI,
			X_ORDER_NUM,
			Y_ORDER_NUM,
			MgrSystem.FS_W16,
			sprite);
		MgrWnd.CreateLbl(id_lbl);

		#endregion

		// パラメータ設定
		this.SetParam(param);

		#region 設定情報で分岐

		// Both values INVALID means an empty slot, and only the type INVALID means the homebase
		// itself. Any facility type goes to MakeContentsFacility, even when its status is INVALID.
		if (param.FACILITY_STATUS == GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.INVALID &&
		    param.FACILITY_TYPE == E_HOMEBASE_FACILITY_TYPE.INVALID) {
			// 空き情報
			MakeFacilityEmpty(param);
		} else if (param.FACILITY_TYPE == E_HOMEBASE_FACILITY_TYPE.INVALID) {
			// 拠点情報
			MakeContentsHomebase();
		} else {
			// 施設情報
			MakeContentsFacility(param);
		}
		#endregion
	}

	/// <summary>
	/// Freeレイヤーのボタン作成
	/// </summary>
	protected override void MakeLayerChild() {
		// なし
	}
	/// <summary>
	/// Freeレイヤーのボタン作成
	/// </summary>
	protected override void MakeLayerButton() {
		base.MakeLayerButton();
	}
	/// <summary>
	/// 表示ID
	/// </summary>
	/// <returns></returns>
	public int GetIdentify() {
		var param = GetParam<GVSPItemHomebaseFacilityInfo>();
		// Returns the ID cast to int, or 0 when no parameter is set.
		if (param != null) {
			return (int)param.ID;
		}
		return 0;
	}

	/// <summary>
	/// 拠点情報の作成
	/// </summary>
	protected void MakeContentsHomebase() {
		var param = GetParam<GVSPItemHomebaseFacilityInfo>();

		// 拠点名
		string name = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_HOMEBASE);
		InfoWndLbl nameLbl = new InfoWndLbl(name, DefsCol.UI, X_TITLE, Y_LINE_1, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(nameLbl);

		StringBuilder _strBld = new StringBuilder();

		// 拠点LV
		if (param.FACILITY_STATUS == GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.BUILDING) {
			// 整備中
			_strBld.Append(MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_RES_HEAD_006, param.FACILITY_LEVEL + 1));
			_strBld.Append(MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_FIRM_EXTEND_NOW));

			InfoWndLbl levelLbl = new InfoWndLbl(ID_LBL_STATUS, _strBld.ToString(), DefsCol.UI, X_TITLE, Y_LINE_2, MgrSystem.FS_W16, this);
			MgrWnd.CreateLbl(levelLbl);
		} else {
			// Otherwise the level is padded to two digits and followed by a slash and 10, so level
			// 3 gives the level message with 03, then /10.
			string _lv  = string.Format("{0:D2}", param.FACILITY_LEVEL);
			_strBld.Append(MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_RES_HEAD_006, _lv));
			_strBld.Append("/");
			_strBld.Append(10);
			InfoWndLbl levelLbl = new InfoWndLbl(ID_LBL_STATUS, _strBld.ToString(), DefsCol.UI, X_TITLE, Y_LINE_2, MgrSystem.FS_W16, this);
			MgrWnd.CreateLbl(levelLbl);
		}
	}

	/// <summary>
	/// 施設情報の作成
	/// </summary>
	/// <param name="rParam"></param>
	protected void MakeContentsFacility(GVSPItemHomebaseFacilityInfo rParam) {
		// 施設
		switch (rParam.FACILITY_TYPE) {
		// All nine of these types draw through MakeFacility; INVALID or any other value adds
		// nothing beyond the number icon.
		case E_HOMEBASE_FACILITY_TYPE.CASH_BOX:			// 財布の中身
		case E_HOMEBASE_FACILITY_TYPE.MATERIAL_STORAGE:	// 資材置き場
		case E_HOMEBASE_FACILITY_TYPE.PARK:
		case E_HOMEBASE_FACILITY_TYPE.DIRECTOR_ROOM:
		case E_HOMEBASE_FACILITY_TYPE.SUPPLIER_ROOM:
		case E_HOMEBASE_FACILITY_TYPE.FACTORY:
		case E_HOMEBASE_FACILITY_TYPE.RECEPTION_ROOM:
		case E_HOMEBASE_FACILITY_TYPE.PAVILION:
		case E_HOMEBASE_FACILITY_TYPE.DOCK:
			// 施設
			MakeFacility(rParam);
			break;
		case E_HOMEBASE_FACILITY_TYPE.INVALID:
		default:
			break;
		}
	}

	/// <summary>
	/// 空き情報の作成
	/// </summary>
	/// <param name="rParam"></param>
	private void MakeFacilityEmpty(GVSPItemHomebaseFacilityInfo rParam) {
		// 施設情報
		string name = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_BUILD_EQUIP);
		InfoWndLbl nameLbl = new InfoWndLbl(name, DefsCol.UI, X_TITLE, Y_LINE_1, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(nameLbl);
	}

	/// <summary>
	/// 施設の作成
	/// </summary>
	/// <param name="rParam"></param>
	private void MakeFacility(GVSPItemHomebaseFacilityInfo rParam) {
		// The fixed data is matched on type and level together; with no match, only the number
		// icon is shown.
		S_FIX_HOMEBASE_FACILITY facility =
			MgrGVFix.GetArrayHomebaseFacility()
			.GetHomebaseFacilityByTypeAndLv(rParam.FACILITY_TYPE, rParam.FACILITY_LEVEL);
		if (facility == null) {
			return;
		}

		// 施設名
		string name = facility.FACILITY_NAME;
		InfoWndLbl nameLbl = new InfoWndLbl(name, DefsCol.UI, X_TITLE, Y_LINE_1, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(nameLbl);

		StringBuilder _strBld = new StringBuilder();

		// 施設LV
		if (rParam.FACILITY_STATUS == GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.BUILDING) {
			_strBld.Append(MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_RES_HEAD_006, rParam.FACILITY_LEVEL));
			_strBld.Append(MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_FIRM_EXTEND_NOW));

			InfoWndLbl levelLbl = new InfoWndLbl(ID_LBL_STATUS, _strBld.ToString(), DefsCol.UI, X_TITLE, Y_LINE_2, MgrSystem.FS_W16, this);
			MgrWnd.CreateLbl(levelLbl);
		} else {
			string _lv  = string.Format("{0:D2}", rParam.FACILITY_LEVEL);
			_strBld.Append(MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_RES_HEAD_006, _lv));
			_strBld.Append("/");
			_strBld.Append(10);
			InfoWndLbl levelLbl = new InfoWndLbl(ID_LBL_STATUS, _strBld.ToString(), DefsCol.UI, X_TITLE, Y_LINE_2, MgrSystem.FS_W16, this);
			MgrWnd.CreateLbl(levelLbl);
		}

		// The builder is cleared so the same instance can build the cost line, which is drawn on
		// the second line at X_COST.
		_strBld.Remove(0, _strBld.Length);
		_strBld.Append(MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_INFO_COST));
		_strBld.Append(facility.COST);
		InfoWndLbl priceLbl = new InfoWndLbl(_strBld.ToString(), DefsCol.UI, X_COST, Y_LINE_2, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(priceLbl);
	}

	/// <summary>
	/// ステータスの更新
	/// </summary>
	/// <param name="bForce"></param>
	public void UpdateBuildStatus(bool bForce) {
		var param = GetParam<GVSPItemHomebaseFacilityInfo>();

		// A forced call acts only on items already marked NEED_UPDATE, and an unforced one only on
		// BUILDING items. A repeated unforced call therefore flips a finished build once and then
		// leaves it alone.
		if (bForce) {
			if (param.FACILITY_STATUS != GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.NEED_UPDATE) {
				// 強制は、更新対象しか行わない
				return;
			}
		} else {
			if (param.FACILITY_STATUS != GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.BUILDING) {
				return;
			}
		}

		// UPDATE_END_DATE must be a string that DateTime.Parse accepts, or a FormatException is
		// thrown; the parsed end is compared with the player's server time.
		System.DateTime end = System.DateTime.Parse(param.UPDATE_END_DATE);
		// Once the end has passed, the status becomes NEED_UPDATE and the level label is replaced
		// by the level plus the finished message. A later forced call repeats this replacement,
		// since the end stays in the past.
		if (end < MgrGVPlayer.SYSTEM.SERVER_TIME) {
			// 終了情報を設定する
			param.FACILITY_STATUS = GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.NEED_UPDATE;

			// 表示情報を設定する
			MgrWnd.FindDestroy(ID_LBL_STATUS);
			StringBuilder _strBld = new StringBuilder();
			_strBld.Append(MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_RES_HEAD_006, param.FACILITY_LEVEL));
			_strBld.Append(MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_DEVELOP_END));
			InfoWndLbl levelLbl =
				new InfoWndLbl(ID_LBL_STATUS, _strBld.ToString(), DefsCol.UI, X_TITLE, Y_LINE_2, MgrSystem.FS_W16, this);
			MgrWnd.CreateLbl(levelLbl);
		}
	}
}
