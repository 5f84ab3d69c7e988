using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// <para> [구조체] 리스트 전투 리포트</para> 작성일 2013.07.26
/// </summary>
public class S_LIST_BATTLEREPORT
{
	private List<S_INFO_BATTLE_REPORT> m_arBattleReport;

	/// <summary>
	/// <para> Ctor </para> 
	/// </summary>
	public S_LIST_BATTLEREPORT()
	{
		m_arBattleReport = new List<S_INFO_BATTLE_REPORT>();
	}

	/// <summary>
	/// <para> 리스트 리턴 </para> 
	/// </summary>
	public List<S_INFO_BATTLE_REPORT> BATTLEREPORT_ARRAY
	{
		get { return m_arBattleReport; }
	}
	
	/// <summary>
	/// <para> 리스트 초기화 </para> 
	/// </summary>
	public void Init( S_INFO_BATTLE_REPORT rReport )
	{
		// Holds at most one report: each Init drops the previous entries.
		m_arBattleReport.Clear();
		m_arBattleReport.Add( rReport );
	}
}
