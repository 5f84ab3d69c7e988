/*
 * Shows one required material of a factory recipe. The slot at ORDER_ID in the recipe's parallel
 * category, ID and count arrays gives an icon, a name and an owned/required count, which a
 * WndSizer arranges. When the list was opened from facility detail, the owned count turns red if
 * the player cannot pay the required amount.
 */
using UnityEngine;

/// <summary>
/// 工場素材選択アイテム
/// </summary>
public class GVSelItemHomebaseFacilityFactoryMatter : SelItemBase {

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSelItemHomebaseFacilityFactoryMatter() : base() {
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
		return 260;
	}
	/// <summary>
	/// アイテムの高さを取得する
	/// </summary>
	/// <returns>高さ</returns>
	public static int CalcHeight() {
		return 91;
	}

	/// <summary>
	/// 子要素の作成
	/// </summary>
	protected override void MakeContents() {
		// パラメータ取得
		GVSPItemHomebaseFacilityFactoryMatter param =
			GetParam<GVSPItemHomebaseFacilityFactoryMatter>();
		if (param == null) {
			return;
		}

		// IDのみ設定
		this.SetParam(param.ID);

		// 設定されているレシピの取得
		S_FIX_HOMEBASE_RECIPE recipe = MgrGVFix.FindDataHomebaseRecipe(param.RECIPE_ID);
		// SetParam has already stored the ID, so a missing recipe leaves the item with an ID but
		// no content.
		if (recipe == null) {
			return;
		}

		// 素材と必要数の取得
		int type = recipe.NECESSARY_MATERIAL_CATEGORY_ARRAY[param.ORDER_ID];
		int item_id = recipe.NECESSARY_MATERIAL_ID_ARRAY[param.ORDER_ID];
		int item_num = recipe.NECESSARY_MATERIAL_NUM_ARRAY[param.ORDER_ID];

		// 資材がない場合は表示しない
		if (type == 0 || item_num == 0) {
			return;
		}

		// 報酬アイコン取得
		InfoWndSprite icon = DefsReward.GetRewardIcon(type, item_id, this);
		icon.PARAM = new GVWPFStill(
			GVWPFStill.E_FRAME.NONE,
			true,
			0);
		icon.WIDTH = 48;
		icon.HEIGHT = 48;

		int fontSize = MgrSystem.FS_W16;
		fontSize = MgrSystem.FS_W12;

		// 報酬アイテム名
		string name = DefsReward.GetRewardName(type, item_id, false);
		InfoWndLbl lbl_name = new InfoWndLbl(name, DefsCol.UI, fontSize, this);

		// 区切り
		string txt_spl = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SLASH);
		InfoWndLbl lbl_spl = new InfoWndLbl(txt_spl, DefsCol.UI, fontSize, this);

		// 所持報酬数
		// 必要数より少ない場合、赤色表示
		Color col_num = DefsCol.UI;
		// Red is only possible in the facility detail mode; from any other mode the owned count
		// keeps the UI colour.
		if (param.MAKEFROM == GVWndHomebaseFacilityFactoryRecipeSelect.E_MODE_FROM.FACILITY_DETAIL) {
			if (!MgrGVPlayer.HOMEBASE.CheckPayCost((E_REWARD_TYPE)type, item_id, item_num)) {
				col_num = DefsCol.UI_RED;
			}
		}

		// Both counts use {0:D3}, which pads to three digits: 7 shows as 007, and values of 1000
		// or more print in full.
		int pay_num = MgrGVPlayer.HOMEBASE.GetPayCostNum((E_REWARD_TYPE)type, item_id);
		InfoWndLbl lbl_my =
			new InfoWndLbl(string.Format("{0:D3}", pay_num), col_num, fontSize, this);

		InfoWndLbl lbl_num =
			new InfoWndLbl(string.Format("{0:D3}", item_num), DefsCol.UI, fontSize, this);

		m_Sizer = new WndSizer();

		// The layout puts the icon on the left. To its right, the name sits above a row of owned
		// count, slash and required count. Create(8, 8) then builds it.
		m_Sizer.BeginVertical();
		{
			m_Sizer.BeginHorizontal();
			m_Sizer.Insert(GVWndFStill.CreateFunc, icon);

			m_Sizer.BeginVertical();
			m_Sizer.Insert(WndLbl.CreateFunc, lbl_name);
			m_Sizer.BeginHorizontal();
			m_Sizer.Insert(WndLbl.CreateFunc, lbl_my);
			m_Sizer.Insert(WndLbl.CreateFunc, lbl_spl);
			m_Sizer.Insert(WndLbl.CreateFunc, lbl_num);
			m_Sizer.EndHorizontal();
			m_Sizer.EndVertical();
			m_Sizer.EndHorizontal();
		}
		m_Sizer.EndVertical();

		m_Sizer.Create(8, 8);
	}
}
