/*
 * Pairs a base-item ID with a premium service parameter object and a display mode. Both are set at
 * construction and afterwards can only be read.
 */
using UnityEngine;

/// <summary>選択パラメータ /// プレミアムサービス詳細 /// </summary>
public class GVSPItemPremiumServiceDetail : SelParamItemBase {
	//_/_/_/_/_/_/_/_/_/_/_/_//

	/// <summary>情報</summary>
    private GVWPPremiumService m_rParam;

    /// <summary>モード</summary>
    private GVSelItemPremiumServiceDetail.E_MODE m_eItemMode;
    //________________________________________
	/// <summary>コンストラクタ</summary>
	/// <param name="nID">プレミアムサービス詳細ID</param>
	public GVSPItemPremiumServiceDetail( int nID ) : base( nID )
	{
	}
    /// <summary>
    /// The ID-only constructor leaves the parameter and mode at their defaults. This one sets both,
    /// and nothing in the class changes them later.
    /// </summary>
    public GVSPItemPremiumServiceDetail(int nID, GVWPPremiumService rParam, GVSelItemPremiumServiceDetail.E_MODE eMode)
        : base(nID)
    {
        m_rParam = rParam;
        m_eItemMode = eMode;
    }


    public GVWPPremiumService PARAM
    {
        get { return m_rParam; }
    }

    public GVSelItemPremiumServiceDetail.E_MODE MODE
    {
        get { return m_eItemMode; }
    }
}
