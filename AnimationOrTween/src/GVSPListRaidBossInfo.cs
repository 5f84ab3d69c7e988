using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// [GV]パラメータ [GV-ラウドボス戦報]　リスト
/// </summary>
public class GVSPListRaidBossInfo : SelParamListBase
{

	/// <summary>
	/// モード
	/// </summary>
	public enum E_MODE
	{
		TARGET					= 0,							/// <summary> TARGET表示モード </summary>
		LOG						= 1,							/// <summary> LOG表示モード </summary>
	}
	
	/// <summary>
	/// The field initializers are overwritten by the constructor, so the LOG default never
	/// survives.
	/// </summary>
	private List<GVSPItemRaidBossInfo>			m_arData		= null;		// 配列
	private GVSPListRaidBossInfo.E_MODE			m_eMode			= E_MODE.LOG;		// モード
	
	/// <summary>
	/// Both the list and the mode are fixed at construction, and neither has a setter.
	/// </summary>
	public GVSPListRaidBossInfo( int nShow, int nMax, List<GVSPItemRaidBossInfo> arData, E_MODE eMode ) : base( nShow, nMax )
	{
		m_arData = arData;
		m_eMode = eMode;
	}
	
	public List<GVSPItemRaidBossInfo> PARAM
	{
		get { return m_arData; }
	}

	public GVSPListRaidBossInfo.E_MODE MODE
	{
		get { return m_eMode; }
	}
}
