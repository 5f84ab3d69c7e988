using UnityEngine;

/// <summary>
/// PVP履歴リストのパラメータ
/// </summary>
public class GVSPItemPVPHistory : SelParamItemBase
{
	/// <summary> 対戦履歴情報 </summary>
	protected S_INFO_MATCH_HISTORY m_rMatchHistory;
	/// <summary> 表示タイプ </summary>
	protected GVCPPVPHistoryList.E_PVP_TYPE m_eType;

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPItemPVPHistory() : base( 0 )
	{
	}
	
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPItemPVPHistory( S_INFO_MATCH_HISTORY rMatchHistory ) : base( 0 )
	{
		// The stored history is exposed read-only; the parameterless constructor leaves it null,
		// so MATCH_HISTORY may be null.
		m_rMatchHistory = rMatchHistory;
	}
	
	/// <summary>
	/// プロパティ
	/// </summary>
	public S_INFO_MATCH_HISTORY MATCH_HISTORY
	{
		get{ return m_rMatchHistory; }
	}
	
	/// <summary>
	/// プロパティ
	/// </summary>
	public GVCPPVPHistoryList.E_PVP_TYPE TYPE
	{
		get{ return m_eType; }
	}
	
	/// <summary>
	/// PVPの対戦タイプ設定
	/// </summary>
	/// <param name="_type">タイプ</param>
	public void SetPVPType( GVCPPVPHistoryList.E_PVP_TYPE _type )
	{
		// Until this is called TYPE holds the enum's zero value.
		m_eType = _type;
	}
}
