using UnityEngine;

/// <summary>
/// レイドボス情報アイテム用のパラメータ
/// </summary>
public class GVSPItemRaidBossInfo : SelParamItemBase
{
	public enum E_MODE
	{
		TARGET,
		LOG,
	}

	/// <summary> レイドボスのユニークID </summary>
	protected S_INFO_UID	m_rRaidBossID;

	/// <summary> マスター定義のレイドボスID </summary>
	protected ushort		m_nFixID;
	
	/// <summary> レーダーボスのレベル </summary>
	protected ushort		m_nBossLv;

	/// <summary> レーダーボスのHP </summary>
	protected int			m_nBossHP;

	/// <summary> レーダーボスのHP MAX </summary>
	protected int			m_nBossHPMax;

	/// <summary> 出現終了期限日 </summary>
	protected string		m_strEndDate = string.Empty;
	
	/// <summary> 発見したプレイヤー名 </summary>
	protected string		m_strFindPlayerName = string.Empty;

	// 表示
	protected E_MODE		m_eMode = E_MODE.LOG;
	
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPItemRaidBossInfo( int _nIndex, S_INFO_UID rBossID, E_MODE eMode ) : base( _nIndex )
	{
		// Boss details stay zero or empty until SetBossData and SetEndDate are called.
		m_rRaidBossID = rBossID;
		m_eMode = eMode;
	}

	// プロパティ
	public S_INFO_UID	RAID_BOSS_ID{ get{ return m_rRaidBossID; } }
	/// <summary>
	/// Level and fix ID are ushort, limited to 0 to 65535.
	/// </summary>
	public ushort		FIX_ID{ get{ return m_nFixID; } }
	public ushort		BOSS_LV{ get{ return m_nBossLv; } }
	public int			BOSS_HP{ get{ return m_nBossHP; } }
	public int			BOSS_HP_MAX{ get{ return m_nBossHPMax; } }
	public string		END_DATE{ get{ return m_strEndDate; } }
	public string		FIND_PLAYER_NAME{ get{ return m_strFindPlayerName; } }
	public E_MODE		MODE{ get{ return m_eMode; } }

	/// <summary>
	/// ボス情報を設定する
	/// </summary>
	/// <param name="nFixID">マスター定義のレイドボスID</param>
	/// <param name="nBossLv">ボスのレベル</param>
	/// <param name="nBossHP">ボスのHP</param>
	/// <param name="nBossHPMax">ボスのHP MAX</param>
	/// <param name="strFindPlayer">発見したプレイヤー名</param>
	public void SetBossData( ushort nFixID, ushort nBossLv, int nBossHP, int nBossHPMax, string strFindPlayer )
	{
		m_nFixID			= nFixID;
		m_nBossLv			= nBossLv;
		m_nBossHP			= nBossHP;
		m_nBossHPMax		= nBossHPMax;
		m_strFindPlayerName	= strFindPlayer;
	}

	/// <summary>
	/// 期限日をセットする
	/// </summary>
	/// <param name="strEndDate">出現終了期限日</param>
	public void SetEndDate( string strEndDate )
	{
		m_strEndDate = strEndDate;
	}
}
