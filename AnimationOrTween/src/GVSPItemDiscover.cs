/*
	発見リストアイテム
*/
public class GVSPItemDiscover : SelParamItemBase
{
	private ushort	m_nReport;								// 釣り報告
	private ushort	m_nFishingCnt;							// 釣った数
	private ushort	m_nTotalLength;							// 全長最大
	private uint	m_nWeight;								// 重量最大
	private ushort	m_nChartID;								// 魚種
	/// <summary>
	/// Defaults to 1, but both constructors overwrite it with the given flag.
	/// </summary>
	private int		m_nFlag = 1;							// 表示フラグ

	// コンストラクタ
	public GVSPItemDiscover( S_INFO_DISCOVER _rData, int nFlag )
	:base( (int)_rData.ID )
	{
		m_nFlag				= nFlag;
		m_nReport			= _rData.REPORT;
		m_nFishingCnt		= _rData.FISHING_CNT;
		m_nTotalLength		= _rData.TOTAL_LENGTH;
		m_nWeight			= _rData.WEIGHT;
		m_nChartID			= _rData.CHART_ID;
	}
	
	// コンストラクタ
	public GVSPItemDiscover( int nFlag ) : base( 0 )
	{
		m_nFlag				= nFlag;
		m_nReport			= 0;					// 釣り報告
		m_nFishingCnt		= 0;					// 釣った数
		m_nTotalLength		= 0;					// 全長最大
		m_nWeight			= 0;					// 重量最大
		m_nChartID			= 0;					// 魚種
	}	
	
	// プロパティ
	public int FLAG					{ get{ return m_nFlag; } }						// フラグ取得
	
	public ushort REPORT			{ get{ return m_nReport; } }						
	public ushort FISHING_CNT		{ get{ return m_nFishingCnt; } }					
	public ushort TOTAL_LENGTH		{ get{ return m_nTotalLength; } }					
	public uint	WEIGHT				{ get{ return m_nWeight; } }						
	public ushort CHART_ID			{ get{ return m_nChartID; } }						
}
