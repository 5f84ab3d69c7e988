/// <summary>
/// Selection item that pairs a list index, passed to the base, with a read-only item ID.
/// </summary>
public class GVSPItemSeasonCPPurchaseDetail : SelParamItemBase
{
    private int m_nItemID = 0;

    public GVSPItemSeasonCPPurchaseDetail(int nIndex, int nItemID) : base(nIndex)
    {
        m_nItemID = nItemID;
    }

    public int ITEM_ID
    {
        get { return m_nItemID; }
    }
}
