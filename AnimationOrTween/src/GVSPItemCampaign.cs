/*
	キャンペーンアイテム
*/
public class GVSPItemCampaign : SelParamItemBase 
{
	private S_INFO_CAMPAIGN m_rInfo;

	// コンストラクタ
	public GVSPItemCampaign( int nID ) : base( nID )
	{
	}

	// プロパティ
	public	S_INFO_CAMPAIGN INFO { get{ return m_rInfo; } }


	// データセット
	public void SetInfo( S_INFO_CAMPAIGN rInfo )
	{
		// rInfo.ID is read before rInfo is stored, so the argument must not be null; after this,
		// IsActive reports true.
		nz = (ulong)rInfo.ID;
		m_rInfo = rInfo;
	}

	// アクティブの有無
	public bool IsActive()
	{
		return m_rInfo != null;
	}
}
