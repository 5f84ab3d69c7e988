using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// [GV]パラメータ [GV-GridTreasureResult]
/// </summary>
public class GVSPGridTreasureResult : SelParamGridBase
{
	/// <summary>
	/// The list holds real rewards first, followed by null-reward padding cells.
	/// </summary>
	protected List<GVSPItemTreasureResult>			m_arParam;		// 配列
	/// <summary>
	/// Defaults to true; MakeList also sets it explicitly.
	/// </summary>
	protected bool									m_bSlideBar	= true;	// 上下バーを表示するか？


	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPGridTreasureResult( int _col, int _colmax, int _row, int _rowmax, List<GVSPItemTreasureResult> _list ) : base( _col, _colmax, _row, _rowmax )
	{
		m_arParam = _list;
	}
	/// <summary>
	/// 一オブジェクトの情報取得用
	/// </summary>
	public List<GVSPItemTreasureResult> PARAM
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
