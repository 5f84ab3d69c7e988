/// <summary>
/// Pairs a chart ID with its result bytes; the constructor's array replaces the four-byte default.
/// </summary>
public class GVCPChartMission
{
	protected int m_nChartID;
	protected byte[] m_arResult = new byte[4];
	public GVCPChartMission( int nChartID, byte[] arAchieved )
	{
		m_arResult = arAchieved;
		m_nChartID = nChartID;
	}
	
	public int CHART_ID	  { get { return m_nChartID; } }
	public byte[] TARGET_RESULT  { get { return m_arResult; } }
}
