/*
 * Carries the lottery items for a selectable list, plus a flag for showing the up/down bar.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVSPListLottery : SelParamListBase
{
	protected	List<GVSPItemLottery>					m_arParam;		// 配列
	/// <summary>
	/// The flag stays true unless SetSliderBar changes it; SLIDE_BAR reads it.
	/// </summary>
	protected	bool									m_bSlideBar	= true;	// 上下バーを表示するか？

	public GVSPListLottery( int _show, int _max, List<GVSPItemLottery> _list ) : base( _show, _max )
	{
		m_arParam = _list;
	}
	/// <summary>
	/// 一オブジェクトの情報取得用
	/// </summary>
	public List<GVSPItemLottery> PARAM
	{
		get { return m_arParam; }
		set { m_arParam = value; }
	}
	/// <summary>
	/// 上下バーを表示するか？
	/// </summary>
	public bool SLIDE_BAR { get { return m_bSlideBar; } }
	/// <summary>
	/// 上下バーを表示するか？
	/// </summary>
	public void SetSliderBar( bool _set ){ m_bSlideBar = _set; }
}
