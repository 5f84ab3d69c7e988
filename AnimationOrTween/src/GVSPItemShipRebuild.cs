/// <summary>
/// Selection item that passes a list ID to the base and keeps a ship's UID, which can be replaced
/// through UID.
/// </summary>
public class GVSPItemShipRebuild : SelParamItemBase
{
    private S_INFO_UID m_rUID;
    //------------------------------------------------
    public GVSPItemShipRebuild( int nID, S_INFO_UID rUID ) : base(nID)
    {
        m_rUID = rUID;
    }

    public S_INFO_UID UID
    {
        get { return m_rUID; }
        set { m_rUID = value; }
    }
}
