/// <summary>
/// Selection item for a view entry. The index goes to the base, and a transit value and the view
/// type are fixed at construction. The title and the explanation start empty. They can be filled
/// only through SetText, which replaces both at once.
/// </summary>
public class GVSPItemViewContents : SelParamItemBase
{
    private int m_nTransit;
    private string m_strTitle = string.Empty;
    private string m_strExplain = string.Empty;
    private GVWndViewBase.E_VIEW_TYPE m_eViewType;

    public GVSPItemViewContents(int _nIndex, int _nTransit, GVWndViewBase.E_VIEW_TYPE _eViewType) : base(_nIndex)
    {
        m_nTransit = _nTransit;
        m_eViewType = _eViewType;
    }

    //------------------------------------------------
    public int TRANSIT
    {
        get { return m_nTransit; }
    }

    public string TITLE
    {
        get { return m_strTitle; }
    }

    public string EXPLAIN
    {
        get { return m_strExplain; }
    }

    public GVWndViewBase.E_VIEW_TYPE VIEW_TYPE
    {
        get { return m_eViewType; }
    }

    public void SetText(string _strTitle, string _strExplain)
    {
        m_strTitle = _strTitle;
        m_strExplain = _strExplain;
    }
}
