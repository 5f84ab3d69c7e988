/// <summary>
/// One cell of a chart's route grid (GVChildChart builds one per 1/0.3 chart pixels).
/// </summary>
public class ChartNode
{
	protected int	m_nX;
	protected int	m_nY;
	protected bool	m_bObstacle;

	public ChartNode( int _nX, int _nY, bool _bObstacle )
	{
		m_nX		= _nX;
		m_nY		= _nY;
		m_bObstacle	= _bObstacle;
	}

	public int X				{ get { return m_nX; } }
	public int Y				{ get { return m_nY; } }
	public bool IS_OBSTACLE		{ get { return m_bObstacle; } }		// 航行できないマス
}
