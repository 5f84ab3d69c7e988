/*
 * Text version of the combo: the closed item shows the PARAM entry at SEL_INDEX, and the open list
 * is placed just below the combo in global coordinates. Item size comes from the parameter's
 * ITEM_WIDTH and ITEM_HEIGHT when they are nonzero, otherwise from SelItemBase.
 */
using UnityEngine;

public class ChildComboText : ChildComboBase
{
	/////////////////////////////////////////////////////////////
	// Unityイベントここから
	//
	// Use this for initialization
	void	Start()
	{
	}
	
	// Update is called once per frame
	void	Update()
	{
		//---------------------------
		//親クラス呼び出し
		//---------------------------
		base.Update();
	}
	//
	// Unityイベントここまで
	/////////////////////////////////////////////////////////////
	

	/// <summary>
	/// アイテム窓生成
	/// </summary>
	protected override	void	MakeSelectItem()
	{
		//パラメーター取得
		SelParamListText	param		= GetParam<SelParamListText>();

		//生成先座標
		int		nItem_x		= 0;
		int		nItem_y		= 0;
		int		nItem_W		= CalcItemWidth();
		// SEL_INDEX must be a valid index into param.PARAM; RefreshIndex in the base class is what
		// changes it.
		int		nItem_H		= CalcItemHeight();


		//ウィンドウ生成
		MgrWnd.CreateWindow<SelItemText>( new InfoWnd( ID_ITEM, nItem_x, nItem_y, nItem_W, nItem_H, this ){ PARAM = param.PARAM[param.SEL_INDEX] } );
	}
	/// <summary>
	/// セレクトリスト生成
	/// </summary>
	protected override void MakeSelectList()
	{
		//パラメーター取得
		SelParamListText	param		= GetParam<SelParamListText>();

		//生成先座標
		int		nList_x		= (int)GetTopLeftGlobal().x;
		// Example: a top-left of (100, 50) with item height 24 puts the list viewport at (100,
		// 74), directly under the closed item.
		int		nList_y		= (int)GetTopLeftGlobal().y + CalcItemHeight();
		int		nList_W		= CalcItemWidth();
		// Unlike the base class, the viewport here is as tall as the whole list, so all MAX_ITEM
		// rows are visible at once.
		int		nList_H		= CalcItemHeight()*m_nItemNum;


		//ウィンドウ生成
		MgrWnd.CreateSubUI<SelListText>( new InfoWnd( ID_LIST, 0, 0, nList_W, nList_H, this ){ PARAM = param, PARAM_SUBUI = new WndParamSubUI( nList_x, nList_y, nList_W, nList_H ) }, WndParamSubUI.DEPTH_FRONT );

	}
	/// <summary>
	/// アイテム幅取得
	/// 1.ITEM_WIDTHの指定があったらそれを優先
	/// 2.もしなかったら、１つ前のクラスの値が流用され「0」が入るので、自前で取得する
	/// </summary>
	/// <returns></returns>
	protected	override	int		CalcItemWidth()
	{
		SelParamListText	param		= GetParam<SelParamListText>();
		if( param.ITEM_WIDTH != 0 )
				return param.ITEM_WIDTH;
		return	SelItemBase.CalcWidth();
	}

	/// <summary>
	/// アイテム高さ取得
	/// 1.ITEM_HEIGHTの指定があったらそれを優先
	/// 2.もしなかったら、１つ前のクラスの値が流用され「0」が入るので、自前で取得する
	/// </summary>
	/// <returns></returns>
	protected	override	int		CalcItemHeight()
	{
		SelParamListText	param		= GetParam<SelParamListText>();
		if( param.ITEM_HEIGHT != 0 )
				return param.ITEM_HEIGHT;
		return	SelItemBase.CalcHeight();
	}
}
