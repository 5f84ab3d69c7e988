using UnityEngine;

/// <summary>
/// マッチング関連：対人戦対戦相手選択セルアイテム
/// </summary>
public class GVSPItemMatch : SelParamItemBase
{
	//変数
	private int m_nPlayerID = 0;
	private string m_strPlayerName = string.Empty;
	private int m_nPlayerLv = 0;
	private ushort m_nShipKind= 0;
	private string m_strShipName = string.Empty;
	/// <summary>
	/// Nothing in this class sets the friend flag, so it stays false.
	/// </summary>
	private bool m_bFriend = false;

	
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPItemMatch( int nID )
	: base( nID ){
	}

	/// <summary>
	/// プレイヤーID取得
	/// </summary>
	public int PLAYER_ID{
        get { return m_nPlayerID; }
	}

	/// <summary>
	/// プレイヤー名取得
	/// </summary>
    public string PLAYER_NAME{
        get { return m_strPlayerName; }
	}

	/// <summary>
	/// プレイヤーのレベル
	/// </summary>
    public int PLAYER_LV{
        get { return m_nPlayerLv; }
	}

	/// <summary>
	/// 戦艦の種類
	/// </summary>
    public ushort SHIP_KIND{
        get { return m_nShipKind; }
	}

	/// <summary>
	/// 戦艦の名前
	/// </summary>
	public string SHIP_NAME{
		get { return m_strShipName; }
	}

	/// <summary>
	/// フレンドリストにいるかどうか
	/// </summary>
	/// <returns>true:フレンド Falts:フレンドではない</returns>
	public bool FRIEND{
		get { return m_bFriend; }
	}

	/// <summary>
	/// プレイヤー情報登録
	/// </summary>
    public void SetPlayerInfo( int nID, string strName, int nLv ){
        // This overload leaves the ship kind and ship name unchanged.
        m_nPlayerID = nID;
        m_strPlayerName = strName;
        m_nPlayerLv = nLv;
	}

	/// <summary>
	/// プレイヤー情報登録：受信データから取得
	/// </summary>
	/// <param name="rUtMatch">受信データ</param>
	/// <param name="nIndex">リストID</param>
	public void SetPlayerInfo( S_UT_MATCH_TARGET rUtMatch, int nIndex ){
		// Only the PLAYER_ID length is checked, so the name, level and ship arrays must be at
		// least as long.
		if( nIndex < 0 || nIndex >= rUtMatch.PLAYER_ID.Length ){
			return;
		}

        m_nPlayerID = rUtMatch.PLAYER_ID[ nIndex ];
        m_strPlayerName = rUtMatch.PLAYER_NAME[ nIndex ];
        m_nPlayerLv = rUtMatch.PLAYER_LV[ nIndex ];
        // Only the first ship's kind and name are taken from the received data.
        m_nShipKind = rUtMatch.SHIP1_KIND[ nIndex ];
		m_strShipName = rUtMatch.SHIP1_NAME[nIndex];
	}
}
