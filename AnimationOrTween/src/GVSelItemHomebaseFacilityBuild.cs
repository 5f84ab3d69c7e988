using UnityEngine;

/// <summary>
/// 施設建設選択アイテム
/// </summary>
public class GVSelItemHomebaseFacilityBuild : SelItemBase {

	#region ウィンドウ
	/// <summary>
	/// 確認用
	/// </summary>
	private int ID_CHECK_FRAME = MgrWnd.GetNewWindowID();
	#endregion

	#region 列挙型

	/// <summary>
	/// ステータス
	/// </summary>
	public enum E_FACILITY_STATUS {
		/// <summary>
		/// なし
		/// </summary>
		EMPTY,

		/// <summary>
		/// 建設可能
		/// </summary>
		READY,

		/// <summary>
		/// 建設中
		/// </summary>
		BUILDING
	}
	#endregion


	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSelItemHomebaseFacilityBuild() : base() {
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
		return 352;
	}
	/// <summary>
	/// アイテムの高さを取得する
	/// </summary>
	/// <returns>高さ</returns>
	public static int CalcHeight() {
		return 80;
	}

	/// <summary>
	/// 子要素の作成
	/// </summary>
	protected override void MakeContents() {
		// パラメータ取得
		GVSPItemHomebaseFacilityBuild param = GetParam<GVSPItemHomebaseFacilityBuild>();
		// A disabled entry or one with no facility data draws nothing and never calls SetParam.
		if (!param.ENABLE || param.FACILITY == null) {
			// 無効だったら何もしない
			return;
		}

		// 施設名
		string name = param.FACILITY.FACILITY_NAME;
		InfoWndLbl nameLbl =
			new InfoWndLbl(name, DefsCol.UI, 16, 10, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(nameLbl);

		// 施設LV
		string level_str = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_LEVEL);
		InfoWndLbl level =
			new InfoWndLbl(level_str + param.FACILITY.LEVEL, DefsCol.UI, 140, 10, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(level);

		// コスト
		string cost_str = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_INFO_COST);
		InfoWndLbl price =
			new InfoWndLbl(cost_str + param.FACILITY.COST, DefsCol.UI, 48, 40, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(price);

		// パラメータ設定
		this.SetParam(param);
	}

	/// <summary>
	/// ボタンの作成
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
	/// 表示ID取得
	/// </summary>
	/// <returns></returns>
	public int GetIdentify() {
		var param = GetParam<GVSPItemHomebaseFacilityBuild>();
		if (param != null) {
			return (int)param.ID;
		}
		// Returns 0 when there is no parameter, so callers cannot tell a missing entry from an ID
		// of 0.
		return 0;
	}

	/// <summary>
	/// 施設固定ID取得
	/// </summary>
	/// <returns></returns>
	public int GetFixID() {
		var param = GetParam<GVSPItemHomebaseFacilityBuild>();
		if (param != null && param.FACILITY != null) {
			return param.FACILITY.ID;
		}
		return 0;
	}

	/// <summary>
	/// 確認
	/// </summary>
	/// <param name="rParam"></param>
	/// <returns></returns>
	public override bool Check(object rParam) {
		var param = GetParam<GVSPItemHomebaseFacilityBuild>();

		bool room = false;
		try {
			// rParam is read as text, so a real bool or the strings "True"/"False" work; anything
			// else, or a parse failure, counts as false.
			room = bool.Parse(rParam.ToString());

		} catch {
		}

		// The old highlight frame is removed first, so at most one check frame exists however
		// often Check is called.
		MgrWnd.FindDestroy(ID_CHECK_FRAME);

		if (!param.ENABLE) {
			return false;
		} else {
			// The highlight frame is only drawn when the parsed value is true and the entry is
			// enabled; the return value follows the same rule.
			if (room) {
				// 確認フレーム
				InfoWnd info = new InfoWnd(
					ID_CHECK_FRAME,
					MgrWnd.Inst.ATLAS,
					MgrWnd.PATH_SELECT,
					0,
					0,
					m_infoInit.WIDTH,
					m_infoInit.HEIGHT,
					this);
				MgrWnd.CreateWindow<WndColNull>(info);

			}
		}
		return room;
	}
}
