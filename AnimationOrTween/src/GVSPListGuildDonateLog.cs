using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// [GV]パラメータ [GV-GuildDonate(History(Log))]　リスト
/// </summary>
public class GVSPListGuildDonateLog : SelParamListBase
{
	/// <summary>
	/// Fixed at construction; no setter changes the kind afterwards.
	/// </summary>
	GVSPItemGuildDonateLog.E_KIND	m_eKind;	// 種類
	protected List<GVSPItemGuildDonateLog> m_arParam;

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPListGuildDonateLog( GVSPItemGuildDonateLog.E_KIND eKind, int nShow, int nMax, List<GVSPItemGuildDonateLog> arInfo ) : base( nShow, nMax )
	{
		m_eKind  = eKind;
		// The list is stored by reference and is read-only through PARAM, though its contents can
		// still be changed.
		m_arParam = arInfo;
	}
	/// <summary>
	/// 一オブジェクトの情報取得用
	/// </summary>
	public List<GVSPItemGuildDonateLog> PARAM{ get{ return m_arParam; } }

	/// <summary>
	/// 種類取得
	/// </summary>
	public GVSPItemGuildDonateLog.E_KIND KIND { get { return m_eKind; } }
}
