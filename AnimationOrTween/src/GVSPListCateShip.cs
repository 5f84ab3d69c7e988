/*
 * Parameter for a ship list: the show and max counts go to SelParamListBase, and the item list is
 * kept by reference. PARAM has no setter, so a new list needs a new instance.
 */
using UnityEngine;
using System.Collections.Generic;

//=========================================================
/*!@class GVSPListCateShip
	@brief アイテムリスト商品リスト情報*/
//=========================================================
public class GVSPListCateShip : SelParamListBase
{
	/*===============================================*/
	//	MEMBER

	// 船情報
	protected List<GVSPItemCateShip> m_arParam;

	/*===============================================*/
	//	INTERFACE
	public GVSPListCateShip( int _show, int _max, List<GVSPItemCateShip> _list ):base( _show, _max )
	{
		m_arParam = _list;
	}

	public List<GVSPItemCateShip>	PARAM { get { return(m_arParam);} }

}
