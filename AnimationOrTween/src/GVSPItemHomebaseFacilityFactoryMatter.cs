/*
 * Carries a recipe ID, an order ID and the mode the recipe-select window was opened from, for one
 * raw-material detail cell. The constructor sets all three, and they are read only through
 * getters.
 */
using UnityEngine;

/// <summary>
/// ホム拠点設備：工場「原材料の詳細」のセルアイテム
/// </summary>
public class GVSPItemHomebaseFacilityFactoryMatter : SelParamItemBase
{
	//変数
	private int m_nRecipeID = 0;
	private int m_nOrderID = 0;
	/// <summary>
	/// Starts at enum value 0, but the only constructor always overwrites it with the caller's
	/// mode.
	/// </summary>
	private GVWndHomebaseFacilityFactoryRecipeSelect.E_MODE_FROM m_eMode = 0;

	//関数
	public GVSPItemHomebaseFacilityFactoryMatter( int nIndex, int nRecipeID, int nOrderID, GVWndHomebaseFacilityFactoryRecipeSelect.E_MODE_FROM eMode ) 
	: base( nIndex ){
		m_nRecipeID = nRecipeID;
		m_nOrderID = nOrderID;
		m_eMode = eMode;
	}

	public int RECIPE_ID{
		get{ return m_nRecipeID; }
	}

	public int ORDER_ID{
		get{ return m_nOrderID; }
	}
	
	public GVWndHomebaseFacilityFactoryRecipeSelect.E_MODE_FROM MAKEFROM{
		get{ return m_eMode; }
	}
}
