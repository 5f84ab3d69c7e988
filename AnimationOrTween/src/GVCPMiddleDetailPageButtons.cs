/// <summary>
/// Holds a current page and page count for page buttons, fixed at construction and not
/// range-checked.
/// </summary>
public class GVCPMiddleDetailPageButtons {
	public GVCPMiddleDetailPageButtons( int _curpage, int _pagecount ){
		m_nCurPage = _curpage;
		m_nPageCount = _pagecount;
	}
	protected int m_nCurPage;
	protected int m_nPageCount;

	public int	CUR_PAGE{ get{return m_nCurPage;} }
	public int	PAGE_COUNT{ get{return m_nPageCount;} }
}
