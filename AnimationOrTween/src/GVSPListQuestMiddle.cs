using UnityEngine;
using System.Collections.Generic;

public class GVSPListQuestMiddle : SelParamListBase
{
	/// <summary> パラメータ </summary>
	protected List<GVSPItemQuestMiddle>		m_arParam;
	/// <summary>
	/// Defaults to true, so the display delay applies unless a caller sets DELAY to false.
	/// </summary>
	protected bool							m_bDelay		= true;		// ディレイ

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPListQuestMiddle( int _show, int _max, List<GVSPItemQuestMiddle> _list ) : base( _show, _max )
	{
		m_arParam = _list;
	}
	/// <summary>
	/// 一オブジェクトの情報取得用
	/// </summary>
	public List<GVSPItemQuestMiddle> PARAM
	{
		get { return m_arParam; }
	}
	/// <summary> 表示ディレイ </summary>
	public bool DELAY { get { return m_bDelay; } set{ m_bDelay = value; } }
}
