/// <summary>
/// Carries a target ID, an area ID and raw sea map bytes; the array is kept by reference, not
/// copied.
/// </summary>
public class GVCPChangeChart
{
	protected int		m_nTargetID;
	protected int		m_nAreaID;
	protected byte[]	m_arSeaMap;
		
	public GVCPChangeChart( int nTargetID, int nAreaID, byte[] arSeaMap )
	{
		m_nTargetID = nTargetID;
		m_nAreaID	= nAreaID;
		m_arSeaMap	= arSeaMap;
	}

	public int   TARGET_ID {	get { return m_nTargetID; }	}
	public int   AREA_ID	{ get { return m_nAreaID; } }
	public byte[] SEAMAP	{ get { return m_arSeaMap; } }
}
