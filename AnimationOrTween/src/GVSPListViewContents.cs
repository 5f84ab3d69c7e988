using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// ビュー表示コンテンツリスト
/// </summary>
public class GVSPListViewContents : SelParamListBase
{
	/// <summary>
	/// Set at construction and changeable later through SetViewType, unlike the list.
	/// </summary>
	private GVWndViewBase.E_VIEW_TYPE				m_eViewType;		// ビューのタイプ
	/// <summary>
	/// The null initializer is always overwritten by the constructor.
	/// </summary>
	private List<GVSPItemViewContents>				m_arData	= null;	// 配列

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPListViewContents( int nShow, int nMax, List<GVSPItemViewContents> arData, GVWndViewBase.E_VIEW_TYPE eViewType ) : base( nShow, nMax )
	{
		m_arData	= arData;
		m_eViewType	= eViewType;
	}

	/// <summary>
	/// ビュータイプの取得
	/// </summary>
	public GVWndViewBase.E_VIEW_TYPE VIEW_TYPE{ get { return m_eViewType; } }

	/// <summary>
	/// パラメータ取得
	/// </summary>
	public List<GVSPItemViewContents> PARAM { get { return m_arData; } }
	/// <summary>
	/// ビューのタイプを後から変更したい時用
	/// </summary>
	public void SetViewType( GVWndViewBase.E_VIEW_TYPE _eViewType )
	{
		m_eViewType	= _eViewType;
	}
}
