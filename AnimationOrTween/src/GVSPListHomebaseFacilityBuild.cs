using UnityEngine;
using System.Collections.Generic;



/// <summary>
/// [GV]パラメータ [拠点施設購入リスト]
/// </summary>
public class GVSPListHomebaseFacilityBuild : SelParamListBase
{
	/// <summary>
	/// The list can be swapped through the PARAM setter after construction.
	/// </summary>
	protected	List<GVSPItemHomebaseFacilityBuild>		m_arParam;		// 配列
	/// <summary>
	/// Defaults to showing the bar, so callers only need SetSliderBar(false) to hide it.
	/// </summary>
	protected	bool									m_bSlideBar	= true;	// 上下バーを表示するか？

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPListHomebaseFacilityBuild( int _show, int _max, List<GVSPItemHomebaseFacilityBuild> _list ) : base( _show, _max )
	{
		m_arParam = _list;
	}
	/// <summary>
	/// 一オブジェクトの情報取得用
	/// </summary>
	public List<GVSPItemHomebaseFacilityBuild> PARAM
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
