using UnityEngine;

/// <summary>
///  ギルド関連：ギルドメンバーリストのセルアイテム
/// </summary>
public class GVSPItemGuildMemberList : SelParamItemBase
{
	//変数
	protected string m_strName = string.Empty;					// 名前
	/// <summary>
	/// One field serves two readings, contribution or summon level, and which one applies follows
	/// the display mode.
	/// </summary>
	protected int m_nValue = 0;									// 貢献度/召集Lv
	protected GVCPGuildMemberList.E_MODE m_eMode = 0;			// 表示モード

	/// <summary>
	/// The leader and sub-leader flags start false and change only through their setters, never
	/// through the constructors.
	/// </summary>
	protected bool m_bLeader = false;							// ギルドマスターフラグ
	protected bool m_bSubLeader = false;						// サブマスターフラグ

	/// <summary>
	/// The player ID stays 0 until SetPlayerID is called, because neither constructor takes it.
	/// </summary>
	protected int m_nPlayerID = 0;								// プレイヤーID


	//関数
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPItemGuildMemberList()
	: base( 0 )
	{
		
	}

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPItemGuildMemberList( int nID, string strName, int nValue, GVCPGuildMemberList.E_MODE eMode )
	: base( nID )
	{
		// Name, value and mode are set only by this constructor; the parameterless one leaves them
		// at their defaults.
		m_strName = strName;
		m_nValue = nValue;
		m_eMode = eMode;
	}

	/// <summary>
	/// 名前取得
	/// </summary>
	public string NAME{
		get{ return m_strName; }
	}

	/// <summary>
	/// 貢献度/召集Lv取得
	/// </summary>
	public int VALUE{
		get{ return m_nValue; }
	}

	/// <summary>
	/// モード取得
	/// </summary>
	public GVCPGuildMemberList.E_MODE MODE{
		get{ return m_eMode; }
	}

	/// <summary>
	/// ギルドマスターフラグのゲッター
	/// </summary>
	public bool LEADER{
		get{ return m_bLeader; }
	}

	/// <summary>
	/// サブマスターフラグのゲッター
	/// </summary>
	public bool IS_SUBLEADER{
		get{ return m_bSubLeader; }
	}

	/// <summary>
	/// プレイヤーIDのゲッター
	/// </summary>
	public int PLAYERID{
		get{ return m_nPlayerID; }
	}

	/// <summary>
	/// ギルドマスターフラグのセッター
	/// </summary>
	public void SetLeaderFlag( bool bLeader ){
		m_bLeader = bLeader;
	}

	/// <summary>
	/// サブマスターフラグのセッター
	/// </summary>
	public void SetSubLeaderFlag( bool bSubLeader ){
		m_bSubLeader = bSubLeader;
	}

	/// <summary>
	/// プレイヤーIDのセッター
	/// </summary>
	public void SetPlayerID( int nPlayerID  ){
		m_nPlayerID = nPlayerID;
	}

}
