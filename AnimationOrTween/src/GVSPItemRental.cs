using UnityEngine;

/// <summary>
/// レンタル艦パラメータ
/// </summary>
public class GVSPItemRental : SelParamItemBase
{
	/// <summary> プレイヤーID </summary>
	protected int m_nPlayerID;
	/// <summary> 艦船名 </summary>
	protected string m_strShipName = string.Empty;
	/// <summary> 艦船種別 </summary>
	protected int m_nShipKind;
	/// <summary> フレンドか </summary>
	protected bool m_bFriend;

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPItemRental( int nID ) : base( nID )
	{
	}
	
	/// <summary>
	/// プロパティ
	/// </summary>
	public int SHIP_KIND
	{
		get{ return m_nShipKind; }
	}
	
	/// <summary>
	/// プロパティ
	/// </summary>
	public string SHIP_NAME
	{
		get{ return m_strShipName; }
	}
	
	/// <summary>
	/// プロパティ
	/// </summary>
	public bool FRIEND
	{
		get{ return m_bFriend; }
	}
	
	/// <summary>
	/// パラメータ格納
	/// </summary>
	/// <param name="rRental">レンタル艦情報</param>
	/// <param name="nIndex">レンタル艦のデータ配列のインデックス</param>
	public void SetInfo( S_UT_RENTAL rRental, int nIndex )
	{
		// nIndex must be valid for all four parallel arrays in the rental data.
		m_nPlayerID  = rRental.PLAYER_ID[nIndex];
		m_strShipName = rRental.SHIP_NAME[nIndex];
		m_nShipKind  = rRental.SHIP_ID[nIndex];
		// Any positive FRIEND value counts as a friend; the flag is only ever set to true, so
		// calling again with a non-friend keeps an earlier true.
		if( rRental.FRIEND[nIndex] > 0 ){
			m_bFriend = true;
		}
	}
}
