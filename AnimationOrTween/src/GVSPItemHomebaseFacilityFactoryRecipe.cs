/*
 * Stores a recipe ID and the recipe-select mode for one factory recipe cell. The constructor fills
 * both, and nothing in the class changes them afterwards.
 */
using UnityEngine;

/// <summary>
/// ホム拠点設備：工場「節開発リスト」のセルアイテム
/// </summary>
public class GVSPItemHomebaseFacilityFactoryRecipe : SelParamItemBase
{
	//変数
	private int m_nRecipeID = 0;
	private GVWndHomebaseFacilityFactoryRecipeSelect.E_MODE_FROM m_eMakeFrom = 0;


	//関数
	public GVSPItemHomebaseFacilityFactoryRecipe( int nIndex, int nRecipeID, GVWndHomebaseFacilityFactoryRecipeSelect.E_MODE_FROM eMode ) : 
	 		base( nIndex ){
		m_nRecipeID = nRecipeID;
		m_eMakeFrom = eMode;
	}

	public int RECIPE_ID{
		get{ return m_nRecipeID; }
	}

	public GVWndHomebaseFacilityFactoryRecipeSelect.E_MODE_FROM MAKEFROM{
		get{ return m_eMakeFrom; }
	}
	
}
