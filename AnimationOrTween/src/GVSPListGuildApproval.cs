using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// [GV]パラメータ [GV-GuildApproval]　リスト
/// </summary>
public class GVSPListGuildApproval : SelParamListBase
{
	/// <summary>
	/// Holds the caller's list by reference, so edits the caller makes later show up in this list.
	/// </summary>
	protected List<GVSPItemGuildApproval> m_arParam;


	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPListGuildApproval( int nShow, int nMax, List<GVSPItemGuildApproval> arInfo ) : base( nShow, nMax )
	{
		m_arParam = arInfo;
	}
	/// <summary>
	/// 一オブジェクトの情報取得用
	/// </summary>
	public List<GVSPItemGuildApproval> PARAM
	{
		// The list is returned as stored, with no copy and no null check.
		get { return m_arParam; }
		set { m_arParam = value; }
	}
}
