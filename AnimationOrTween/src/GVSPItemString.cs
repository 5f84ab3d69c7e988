/// <summary>
/// Selection item that carries a row of text cells: a cell count, one string per cell, the int
/// array HBLANK and a layer-button flag. The constructor sets only the ID. Until SetInfo is called,
/// the getters return 0, null and false. SetInfo stores both arrays as given, without copying them.
/// </summary>
public class GVSPItemString : SelParamItemBase 
{
    protected int m_nCellCount = 0;
    protected int[] m_arFlexHBlank = null;
    protected string[] m_arString = null;
    protected bool m_bMakeLayerBtn = false;

    public GVSPItemString(int nID) : base( nID )
    {
    }

    public int CELL_CNT
    {
        get{ return m_nCellCount; }
    }

    public int[] HBLANK
    {
        get{ return m_arFlexHBlank; }
    }

    public string[] STRING_INFO
    {
        get{ return m_arString; }
    }

    public bool MAKELAYER
    {
        get { return m_bMakeLayerBtn; }
    }

    public void SetInfo(int nCellCount, string[] arString, int[] arHBlank, bool bMakeLayerBtn = false)
    {
        m_nCellCount = nCellCount;
        m_arString = arString;
        m_arFlexHBlank = arHBlank;
        m_bMakeLayerBtn = bMakeLayerBtn;
    }
}
