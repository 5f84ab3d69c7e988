/*
 * Stores a premium service record for one list item, with the ID kept by the base item;
 * PREMIUM_SERVICE returns the record as given.
 */
using UnityEngine;

/// <summary>選択パラメータ /// プレミアムサービス /// </summary>
public class GVSPItemPremiumService : SelParamItemBase {
	//_/_/_/_/_/_/_/_/_/_/_/_//

	/// <summary>情報</summary>
    private S_INFO_PREMIUM_SERVICE m_rData;

	//________________________________________
	/// <summary>コンストラクタ</summary>
	/// <param name="nID">プレミアムサービスID</param>
	public GVSPItemPremiumService( int nID ) : base( nID )
	{
	}
    /// <summary>
    /// The ID-only constructor leaves the record at its default value.
    /// </summary>
    public GVSPItemPremiumService( int nID, S_INFO_PREMIUM_SERVICE rData ) : base(nID)
    {
        m_rData = rData;
    }

    public S_INFO_PREMIUM_SERVICE PREMIUM_SERVICE
    {
        get { return m_rData; }
    }
}
