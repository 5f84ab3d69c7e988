/// <summary>
/// 船舶が作成するUIのパラメータ
/// </summary>
public class GVCPHomebaseFacilityBuildDetail
{
	/// <summary>
	/// Public, so it can change apart from the read-only property.
	/// </summary>
	public int	m_nFixID ;	// 施設固定ID 

	public GVCPHomebaseFacilityBuildDetail( int nFixID )
	{
		m_nFixID = nFixID ;
	}

	/// <summary>
	/// 施設固定ID を取る 
	/// </summary>
	public int FACILITY_FIX_ID
	{
		get
		{
			return m_nFixID ;
		}
	}
}
