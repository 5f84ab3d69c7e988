using UnityEngine;

/// <summary>選択パラメータ /// ポイントモール /// </summary>
public class GVSPItemPointMall : SelParamItemBase {
	//_/_/_/_/_/_/_/_/_/_/_/_//

	/// <summary>情報</summary>
	private S_INFO_POINT_MALL m_rInfo;

	//________________________________________
	/// <summary>コンストラクタ</summary>
	/// <param name="nIndex">ポイントモールインデックス</param>
	/// <param name="rInfo">情報</param>
	public GVSPItemPointMall( int nIndex, S_INFO_POINT_MALL rInfo ) : base( nIndex )
	{
		// The index passed to the base doubles as the row ID; the info reference is kept as given
		// and exposed read-only.
		m_rInfo = rInfo;
	}
	
	//________________________________________
	/// <summary>プロパティ( 情報 )</summary>
	public S_INFO_POINT_MALL POINT_MALL
	{
		get{ return m_rInfo; }
	}
}
