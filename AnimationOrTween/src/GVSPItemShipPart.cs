/// <summary>
/// Selection item that stands for either a ship part or a ship blueprint. The part constructors
/// take the UID as a raw ulong, as S_INFO_UID.ID, or from index nIndex of every S_UT_SHIP_PARTS
/// array, pass it to the base and leave TYPE as SHIP_PART. The two blueprint constructors set TYPE
/// to BLUEPRINT and pass the blueprint fix ID to the base instead; the first also copies the UID,
/// and the second takes a grid mode. NUM starts at 1 and AddNum raises it, so two calls give 3.
/// SLOT, EMPTY, BLINK and SHIP_MATERIAL_PART come only through setters.
/// </summary>
public class GVSPItemShipPart : SelParamItemBase
{
    public enum CONTENT_TYPE
    {
        SHIP_PART,
        SHIP_MATERIAL_PART,
        BLUEPRINT,  
    }

    private ulong m_nUID = 0;
    private int m_nFixID = 0;
    private int m_nState = 0;
    private int m_nNum = 1;
    private GVChildGridShipPart.E_MODE m_eMode = 0;
    private int m_nSlot = 0;
    private CONTENT_TYPE m_eType = CONTENT_TYPE.SHIP_PART;
    private int m_nBlueprintID = 0;
    private bool m_bEmpty = false;
    private bool m_bBlink = false;
    private int m_nUpgradeBonus = 0;
    private int m_nUpgradeCount = 0;

    //------------------------------------------------

    public GVSPItemShipPart() : base(0)
    {
    }

    public GVSPItemShipPart(ulong nUID, int nFixID, int nState, int nUpgradeBonus, int nUpgradeCount) : base( nUID )
    {
        m_nUID = nUID;
        m_nFixID = nFixID;
        m_nState = nState;
        m_nUpgradeBonus = nUpgradeBonus;
        m_nUpgradeCount = nUpgradeCount;
    }
    public GVSPItemShipPart(S_INFO_UID rUID, int nFixID, int nState, int nUpgradeBonus, int nUpgradeCount) : base( rUID.ID )
    {
        m_nUID = rUID.ID;
        m_nFixID = nFixID;
        m_nState = nState;
        m_nUpgradeBonus = nUpgradeBonus;
        m_nUpgradeCount = nUpgradeCount;
    }
    public GVSPItemShipPart(S_UT_SHIP_PARTS rUtParts, int nIndex) : base( rUtParts.UID[nIndex] )
    {
        m_nUID = rUtParts.UID[nIndex];
        m_nFixID = rUtParts.ID[nIndex];
        m_nState = rUtParts.STATE[nIndex];
        m_nUpgradeBonus = rUtParts.UPGRADE_BONUS[nIndex];
        m_nUpgradeCount = rUtParts.UPGRADE_COUNT[nIndex];
    }
    public GVSPItemShipPart(S_INFO_SHIP_BLUEPRINT rBluePrint) : base( rBluePrint.FIX_ID )
    {
        m_nUID = rBluePrint.UID.ID;
        m_nBlueprintID = rBluePrint.FIX_ID;
        m_eType = CONTENT_TYPE.BLUEPRINT;
    }

    public GVSPItemShipPart(int nBPFixID, GVChildGridShipPart.E_MODE eMode) : base( nBPFixID )
    {
        m_nBlueprintID = nBPFixID;
        m_eType = CONTENT_TYPE.BLUEPRINT;
        m_eMode = eMode;
    }

    public ulong UID
    {
        get{ return m_nUID; }
        set{ m_nUID = value; }
    }

    public int FIX_ID
    {
        get{ return m_nFixID; }
        set{ m_nFixID = value; }
    }

    public int STATE
    {
        get{ return m_nState; }
    }

    public int NUM
    {
        get{ return m_nNum; }
    }

    public GVChildGridShipPart.E_MODE MODE
    {
        get{ return m_eMode; }
        set{ m_eMode = value; }
    }

    public int SLOT
    {
        get{ return m_nSlot; }
        set{ m_nSlot = value; }
    }

    public CONTENT_TYPE TYPE
    {
        get{ return m_eType; }
        set{ m_eType = value; }
    }

    public int BLUEPRINT
    {
        get{ return m_nBlueprintID; }
    }

    public bool EMPTY
    {
        get { return m_bEmpty; }
        set { m_bEmpty = value;}
    }

    public bool BLINK
    {
        get { return m_bBlink; }
        set { m_bBlink = value; }
    }

    public int UPGRADE_BONUS
    {
        get { return m_nUpgradeBonus; }
    }

    public int UPGRADE_COUNT
    {
        get { return m_nUpgradeCount; }
    }

    public void AddNum()
    {
        ++m_nNum;
    }
}
