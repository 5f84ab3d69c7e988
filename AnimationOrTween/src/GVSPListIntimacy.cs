using UnityEngine;
using System.Collections.Generic;


/// <summary>
///  [GV]パラメータ [GV-Officer(Intimacy)]　リスト
/// </summary>
public class GVSPListIntimacy : SelParamListBase
{
	/// <summary>
	/// Stored by reference and read-only afterwards, because PARAM exposes only a getter.
	/// </summary>
	protected List<GVSPItemIntimacy> m_arParam;
	
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPListIntimacy( int nShow, int nMax, List<GVSPItemIntimacy> arInfo ) : base( nShow, nMax )
	{
		m_arParam = arInfo;
	}
	/// <summary>
	/// 一オブジェクトの情報取得用
	/// </summary>
	public List<GVSPItemIntimacy> PARAM
	{
		get { return m_arParam; }
	}
}
