/*
 * Shows one factory recipe as the icon and name of the item it produces. The item is found from
 * RECIPE_ID through the recipe's RESULT_ID and laid out by a WndSizer.
 */
using UnityEngine;

/// <summary>
/// 工場レシピ選択アイテム
/// </summary>
public class GVSelItemHomebaseFacilityFactoryRecipe : SelItemBase {

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSelItemHomebaseFacilityFactoryRecipe() : base() {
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
		GVSPItemHomebaseFacilityFactoryRecipe param =
			GetParam<GVSPItemHomebaseFacilityFactoryRecipe>();
		if (param == null) {
			return;
		}

		// IDのみ設定
		this.SetParam(param.ID);

		// 設定されているレシピの取得
		S_FIX_HOMEBASE_RECIPE recipe = MgrGVFix.FindDataHomebaseRecipe(param.RECIPE_ID);
		// SetParam has already stored the ID, so a missing recipe or result item leaves a
		// selectable but empty item.
		if (recipe == null) {
			return;
		}

		// レシピから結果を取得する
		S_FIX_ITEM item = MgrGVFix.FindDataItem(recipe.RESULT_ID);
		if (item == null) {
			return;
		}

		// アイテムアイコン
		IWItemSpr icon = new IWItemSpr(item.IMAGE_ID, this);
		icon.PARAM = new GVWPFStill(
			GVWPFStill.E_FRAME.NONE,
			true,
			0);

		// アイテム名
		InfoWndLbl lbl_name = new InfoWndLbl(item.NAME, DefsCol.UI, MgrSystem.FS_W16, this);

		m_Sizer = new WndSizer();

		// The icon sits on the left with the name in a column to its right: the same frame as the
		// material item, without the count row.
		m_Sizer.BeginVertical();
		{
			m_Sizer.BeginHorizontal();
			m_Sizer.Insert(GVWndFStill.CreateFunc, icon);

			m_Sizer.BeginVertical();
			m_Sizer.Insert(WndLbl.CreateFunc, lbl_name);
			m_Sizer.EndVertical();
			m_Sizer.EndHorizontal();
		}
		m_Sizer.EndVertical();

		m_Sizer.Create(8, 8);
	}
}
