/*
 * Holds a kind (STORAGE or HAVE), a ship-active flag and an untyped parameter, all fixed at
 * construction and read back through getter-only properties.
 */
using UnityEngine;

public class GVCPCateTradeGoods
{
	public enum E_KIND
	{
		STORAGE,
		HAVE
	}

	private E_KIND			m_eKIND;
	private bool			m_bShipActive;
	/// <summary>
	/// Stored as object, so a reader must cast it back to whatever type was passed in.
	/// </summary>
	private object			m_rParam;

	public GVCPCateTradeGoods( E_KIND eKind, bool bActive, object rParam )
	{
		m_eKIND			= eKind;
		m_bShipActive	= bActive;
		m_rParam		= rParam;
	}

	/// <summary>
	/// 種類
	/// </summary>
	public E_KIND KIND
	{
		get
		{
			return m_eKIND;
		}
	}

	/// <summary>
	/// 使用可能か
	/// </summary>
	public bool SHIP_ACTIVE
	{
		get
		{
			return m_bShipActive;
		}
	}

	/// <summary>
	/// 固有情報
	/// </summary>
	public object PARAM
	{
		get
		{
			return m_rParam;
		}
	}
}
