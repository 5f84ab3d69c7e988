/*
 * Wraps the key map bonus items for a selectable list, with the shown and maximum counts handed to
 * SelParamListBase.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVSPListKeyMapBonus : SelParamListBase
{
	/// <summary> パラメータ </summary>
	private List<GVSPItemKeyMapBonus> m_arData;

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPListKeyMapBonus( int nShow, int nMax, List<GVSPItemKeyMapBonus> arData ) : base( nShow, nMax )
	{
		m_arData = arData;
	}

	/// <summary>
	/// 一オブジェクトの情報取得用
	/// </summary>
	public List<GVSPItemKeyMapBonus> PARAM
	{
		get { return( m_arData ); }
		// The setter swaps in a whole new item list.
		set { m_arData = value; }
	}
}
