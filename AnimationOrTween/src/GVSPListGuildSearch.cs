using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// [GV]パラメータ [GV-GuildSearch]　リスト
/// </summary>
public class GVSPListGuildSearch : SelParamListBase
{
	/// <summary>
	/// Stored by reference from the constructor and never replaced, since PARAM has no setter.
	/// </summary>
	protected List<GVSPItemGuildSearch> m_arParam;


	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPListGuildSearch( int nShow, int nMax, List<GVSPItemGuildSearch> arInfo ) : base( nShow, nMax )
	{
		m_arParam = arInfo;
	}
	/// <summary>
	/// 一オブジェクトの情報取得用
	/// </summary>
	public List<GVSPItemGuildSearch> PARAM { get { return m_arParam; } }
}
