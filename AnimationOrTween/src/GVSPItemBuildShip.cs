/*
	艦船建造制御適応
*/
public class GVSPItemBuildShip : SelParamItemBase
{
	private S_INFO_SHIP_BLUEPRINT 		m_rBluePrint;
	private int 	m_nPrintID 			= 0;			// 図面ID
	private int		m_nBuildCost		= 0;			// 建造投資
	/// <summary>
	/// The count starts at 1 and the constructor does not set it; AddNum raises it by one per call,
	/// and nothing here lowers it.
	/// </summary>
	private int 	m_nNum 				= 1;			// 数
	private int 	m_nFlag				= 1;			// 表示フラグ


	// コンストラクタ
	public GVSPItemBuildShip( S_INFO_SHIP_BLUEPRINT rPrint, int nPrintID, int nIndex, int nFlag, int nCost = 0 )
		: base( nIndex )
	{
		m_rBluePrint = rPrint;
		m_nPrintID = nPrintID;
		m_nFlag = nFlag;
		m_nBuildCost = nCost;		
	}

	// Get 
	public S_INFO_SHIP_BLUEPRINT BLUEPRINT { get{ return m_rBluePrint;} }
	public int PRINT_ID { get{ return m_nPrintID;} }
	public int FLAG { get{ return m_nFlag;} }
	public int BUILD_COST { get{ return m_nBuildCost;} }
	public int NUM { get{ return m_nNum;} }

	// 加算
	public void AddNum()
	{
		m_nNum++;
	}
}
