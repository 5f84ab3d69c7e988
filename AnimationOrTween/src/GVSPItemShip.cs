/// <summary>
/// Selection item for a ship. The list ID goes to the base, and the item keeps the ship's UID, a
/// flag value and optional sell price and repair figures, which default to 0 when omitted.
/// AFTER_REAPIR starts false, and only SetRepair turns it on. Nothing sets it back to false, so an
/// instance records a single repair.
/// </summary>
public class GVSPItemShip : SelParamItemBase
{
    private int m_nFlag = 0;
    private S_INFO_UID m_rUID;
    private bool m_bAfterRepair = false;
    private int m_nSellPrice = 0;
    private int m_nRepairCargo = 0;
    private int m_nRepairCruse = 0;
    //------------------------------------------------
    public GVSPItemShip( int nID, S_INFO_UID rUID, int nFlag, int nSellPrice = 0, int nRepairCargo = 0, int nRepairCruse = 0 ) : base(nID)
    {
        m_rUID = rUID;
        m_nFlag = nFlag;
        m_nSellPrice = nSellPrice;
        m_nRepairCargo = nRepairCargo;
        m_nRepairCruse = nRepairCruse;
    }

    public int FLAG
    {
        get{ return m_nFlag; }
    }

    public S_INFO_UID UID
    {
        get{ return m_rUID; }
        set{ m_rUID = value; }
    }

    public bool AFTER_REAPIR
    {
        get { return m_bAfterRepair; }
    }

    public int SELL_PRICE
    {
        get { return m_nSellPrice; }
    }

    public int REPAIR_CARGO
    {
        get { return m_nRepairCargo; }
    }

    public int REPAIR_CRUSE
    {
        get { return m_nRepairCruse; }
    }

    public void SetRepair()
    {
        m_bAfterRepair = true;
    }
}
