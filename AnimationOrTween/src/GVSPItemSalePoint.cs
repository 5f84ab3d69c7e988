/// <summary>
/// Holds one sale-point row for a selection list: a point name, a sea map name and an availability
/// flag for each of them. The parameterless constructor leaves both names empty and both flags
/// true, and the four-argument constructor sets all four values. Every instance passes 0 to the
/// base, so the base key does not tell rows apart. All four values stay settable after
/// construction.
/// </summary>
public class GVSPItemSalePoint : SelParamItemBase
{
    protected string m_strPointName = string.Empty;
    protected string m_strSeamapName = string.Empty;
    protected bool m_bPointAvailable = true;
    protected bool m_bSeamapAvailable = true;

    //------------------------------------------------
    public GVSPItemSalePoint() : base(0)
    {   }
    public GVSPItemSalePoint( string _point_name, string _seamap_name, bool _point_available, bool _seamap_available ) : base(0)
    {
        m_strPointName = _point_name;
        m_strSeamapName = _seamap_name;
        m_bPointAvailable = _point_available;
        m_bSeamapAvailable = _seamap_available;
    }

    public string POINT_NAME
    {
        get { return m_strPointName; }
        set { m_strPointName = value; }
    }
    
    public string SEAMAP_NAME
    {
        get { return m_strSeamapName; }
        set { m_strSeamapName = value; }
    }

    public bool POINT_AVAILABLE
    {
        get { return m_bPointAvailable; }
        set { m_bPointAvailable = value; }
    }

    public bool SEAMAP_AVAILABLE
    {
        get { return m_bSeamapAvailable; }
        set { m_bSeamapAvailable = value; }
    }
}
