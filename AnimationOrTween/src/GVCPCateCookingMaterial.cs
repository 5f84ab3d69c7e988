/*
 * Holds one material ID and its count, set once in the constructor and exposed only through
 * getter-only properties.
 */
using UnityEngine;

public class GVCPCateCookingMaterial
{
	private int m_nMaterialID;
	private int m_nMaterialNum;

	public GVCPCateCookingMaterial( int nTradeGoodID, int nNum )
	{
		// The trade-good ID passed in is stored as the material ID.
		m_nMaterialID	= nTradeGoodID;
		m_nMaterialNum	= nNum;
	}

	/// <summary>
	/// 素材ID
	/// </summary>
	public int MAT_ID
	{
		get
		{
			return m_nMaterialID;
		}
	}

	/// <summary>
	/// 素材数
	/// </summary>
	public int MAT_NUM
	{
		get
		{
			return m_nMaterialNum;
		}
	}
}
