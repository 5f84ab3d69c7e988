using UnityEngine;

/// <summary>
///  ギルド関連：ギルド検索結果のセルアイテム
/// </summary>
public class GVSPItemGuildSearch : SelParamItemBase
{
	//変数
	private int m_nGuildID = 0;
	/// <summary>
	/// All guild fields stay at their defaults until SetGuildSearchData succeeds.
	/// </summary>
	private string m_strGuildName = string.Empty;
	/// <summary>
	/// Policy, level and member count are held as bytes, so each fits in 0 to 255.
	/// </summary>
	private byte m_nGuildPolicy = 0;
	private byte m_nGuildLevel = 0;
	private int m_nDonationTotal = 0;
	private byte m_nMemberNum = 0;
	private string m_strLeaderName = string.Empty;
	private string m_strProfile = string.Empty;

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPItemGuildSearch( int _nID )
	: base( _nID ){
	}

	/// <summary>
	/// ギルドIDのゲッター
	/// </summary>
	public int GUILD_ID{
		get{ return m_nGuildID; }
	}

	/// <summary>
	/// ギルド名のゲッター
	/// </summary>
	public string GUILD_NAME{
		get{ return m_strGuildName; }
	}

	/// <summary>
	/// ギルドポリシーのゲッター
	/// </summary>
	public byte GUILD_POLICY{
		get{ return m_nGuildPolicy; }
	}

	/// <summary>
	/// ギルドランクのゲッター
	/// </summary>
	public byte GUILD_LEVEL{
		get{ return m_nGuildLevel; }
	}

	/// <summary>
	/// 総寄付額のゲッター
	/// </summary>
	public int DONATION_TOTAL{
		get{ return m_nDonationTotal; }
	}

	/// <summary>
	/// メンバー数のゲッター
	/// </summary>
	public byte MEMBER_NUM{
		get{ return m_nMemberNum; }
	}

	/// <summary>
	/// ギルドマスター名のゲッター
	/// </summary>
	public string LEADER_NAME{
		get{ return m_strLeaderName; }
	}

	/// <summary>
	/// ギルド紹介文のゲッター
	/// </summary>
	public string PROFILE{
		get{ return m_strProfile; }
	}

	/// <summary>
	/// 受信データのセット
	/// </summary>
	/// <param name="rUTData">受信データ</param>
	/// <param name="nIndex">Index</param>
	public void SetGuildSearchData( S_UT_GUILD_SEARCH rUTData, int nIndex ){
		// Only the ID array length is checked, so every other array in the received data must be
		// at least as long as ID for a given index.
		if( nIndex < 0 || nIndex >= rUTData.ID.Length ){
			// An index out of range leaves every field at its previous value, which is the
			// defaults on a new item.
			return;
		}

		//ギルドID
		m_nGuildID = rUTData.ID[nIndex];

		//ギルド名
		m_strGuildName = rUTData.NAME[nIndex];

		//ギルドポリシー
		m_nGuildPolicy = rUTData.POLICY[nIndex];

		//ギルドランク
		m_nGuildLevel = rUTData.LEVEL[nIndex];

		//総寄付額
		m_nDonationTotal = rUTData.DONATION[nIndex];

		//メンバー数
		m_nMemberNum = rUTData.MEMBER_NUM[nIndex];

		//ギルドマスター名
		m_strLeaderName = rUTData.LEADER[nIndex];

		//ギルド紹介文
		m_strProfile = rUTData.PROFILE[nIndex];
	}
}
