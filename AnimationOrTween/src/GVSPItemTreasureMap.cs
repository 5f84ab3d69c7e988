/// <summary>
/// Selection item for one treasure map, filled field by field from S_INFO_TREASURE_MAP: grade,
/// chart, point, treasure kind, status, five treasure IDs, salvage progress, latest flag, find
/// date, obtain reason and quest ID. The two info constructors differ only in display mode. The
/// one-argument version keeps the TREASURE_MAP default, and the other takes an E_MODE. Both set
/// MAP_KIND to NORMAL, so STORY is reached only through the setter. The (nID, bSpace) constructor
/// sets just the base ID and IS_SPACE, leaving every map field at zero or empty. All values stay
/// settable.
/// </summary>
public class GVSPItemTreasureMap : SelParamItemBase
{
    public enum E_MODE
    {
        SALVAGE = 0,
        TREASURE_MAP,
        ORGANIZE,
    }

    public enum E_TREASURE_MAP_KIND
    {
        NORMAL = 0,
        STORY,
    }

    private int m_nID = 0;
    private int m_nGrade = 0;
    private int m_nSeaMapID = 0;
    private int m_nTreasurePointID = 0;
    private int m_nTreasureKind = 0;
    private int m_nStatus = 0;
    private int m_nTreasureID1 = 0;
    private int m_nTreasureID2 = 0;
    private int m_nTreasureID3 = 0;
    private int m_nTreasureID4 = 0;
    private int m_nTreasureID5 = 0;
    private int m_nSalvageProgress = 0;
    private byte m_nLatestFlag;
    
    protected E_TREASURE_MAP_KIND m_eMapKind = E_TREASURE_MAP_KIND.NORMAL;

    private string m_strFindDate = string.Empty;
    private bool m_bSpace = false;
    private byte m_nObtainReasonID = 0;
    private E_MODE m_eDispMode = E_MODE.TREASURE_MAP;

    private int m_nQuestID = 0;

    public GVSPItemTreasureMap( int nID, bool bSpace ) : base( nID )
    {
        m_bSpace = bSpace;
    }

    public GVSPItemTreasureMap(S_INFO_TREASURE_MAP rInfo) : base((int)rInfo.TREASURE_MAP_ID)
    {
        m_nID = rInfo.TREASURE_MAP_ID;
        m_nGrade = rInfo.TREASURE_MAP_GRADE;
        m_nSeaMapID = rInfo.TREASURE_MAP_CHART_ID;
        m_eMapKind = E_TREASURE_MAP_KIND.NORMAL;
        m_nTreasurePointID = rInfo.TREASURE_MAP_POINT_ID;
        m_nTreasureKind = rInfo.TREASURE_MAP_TREASURE_KIND;
        m_nStatus = rInfo.TREASURE_MAP_STATUS;
        m_nTreasureID1 = rInfo.TREASURE_MAP_TREASURE_ID1;
        m_nTreasureID2 = rInfo.TREASURE_MAP_TREASURE_ID2;
        m_nTreasureID3 = rInfo.TREASURE_MAP_TREASURE_ID3;
        m_nTreasureID4 = rInfo.TREASURE_MAP_TREASURE_ID4;
        m_nTreasureID5 = rInfo.TREASURE_MAP_TREASURE_ID5;
        m_nSalvageProgress = rInfo.TREASURE_MAP_SALVAGE_PROGRESS;
        m_nLatestFlag = rInfo.TREASURE_MAP_LATEST_FLAG;
        m_strFindDate = rInfo.TREASURE_MAP_FIND_DATE;
        m_nObtainReasonID = rInfo.TREASURE_MAP_OBTAIN_REASON_ID;
        m_nQuestID = rInfo.QUEST_ID;
    }

    public GVSPItemTreasureMap(S_INFO_TREASURE_MAP rInfo, E_MODE eMode) : base((int)rInfo.TREASURE_MAP_ID)
    {
        m_nID = rInfo.TREASURE_MAP_ID;
        m_nGrade = rInfo.TREASURE_MAP_GRADE;
        m_nSeaMapID = rInfo.TREASURE_MAP_CHART_ID;
        m_eMapKind = E_TREASURE_MAP_KIND.NORMAL;
        m_nTreasurePointID = rInfo.TREASURE_MAP_POINT_ID;
        m_nTreasureKind = rInfo.TREASURE_MAP_TREASURE_KIND;
        m_nStatus = rInfo.TREASURE_MAP_STATUS;
        m_nTreasureID1 = rInfo.TREASURE_MAP_TREASURE_ID1;
        m_nTreasureID2 = rInfo.TREASURE_MAP_TREASURE_ID2;
        m_nTreasureID3 = rInfo.TREASURE_MAP_TREASURE_ID3;
        m_nTreasureID4 = rInfo.TREASURE_MAP_TREASURE_ID4;
        m_nTreasureID5 = rInfo.TREASURE_MAP_TREASURE_ID5;
        m_nSalvageProgress = rInfo.TREASURE_MAP_SALVAGE_PROGRESS;
        m_nLatestFlag = rInfo.TREASURE_MAP_LATEST_FLAG;
        m_strFindDate = rInfo.TREASURE_MAP_FIND_DATE;
        m_nObtainReasonID = rInfo.TREASURE_MAP_OBTAIN_REASON_ID;
        m_nQuestID = rInfo.QUEST_ID;
        m_eDispMode = eMode;
    }

    //------------------------------------------------
    public int ID
    {
        get { return m_nID; }
        set { m_nID = value; }
    }

    public int GRADE 
    {
        get { return m_nGrade; }
        set { m_nGrade = value; }
    }
    public int SEA_MAP_ID
    {
        get { return m_nSeaMapID; }
        set { m_nSeaMapID = value; }
    }
    public int TREASURE_POINT_ID
    {
        get { return m_nTreasurePointID; }
        set { m_nTreasurePointID = value; }
    }
    public int TREASURE_KIND
    {
        get { return m_nTreasureKind; }
        set { m_nTreasureKind = value; }
    }
    public int STATUS
    {
        get { return m_nStatus; }
        set { m_nStatus = value; }
    }
    public int TREASURE_ID1
    {
        get { return m_nTreasureID1; }
        set { m_nTreasureID1 = value; }
    }
    public int TREASURE_ID2
    {
        get { return m_nTreasureID2; }
        set { m_nTreasureID2 = value; }
    }
    public int TREASURE_ID3
    {
        get { return m_nTreasureID3; }
        set { m_nTreasureID3 = value; }
    }
    public int TREASURE_ID4
    {
        get { return m_nTreasureID4; }
        set { m_nTreasureID4 = value; }
    }
    public int TREASURE_ID5
    {
        get { return m_nTreasureID5; }
        set { m_nTreasureID5 = value; }
    }
    public int TREASURE_MAP_SALVAGE_PROGRESS
    {
        get { return m_nSalvageProgress; }
        set { m_nSalvageProgress = value; }
    }
    public byte LATEST_FLAG
    {
        get { return m_nLatestFlag; }
        set { m_nLatestFlag = value; }
    }
    public E_MODE DISP_MODE
    {
        get { return m_eDispMode; }
        set { m_eDispMode = value; }
    }

    public bool IS_SPACE
    {
        get { return m_bSpace; }
        set { m_bSpace = value; }
    }

    public string TREASURE_MAP_FIND_DATE
    {
        get { return m_strFindDate; }
        set { m_strFindDate = value; }
    }

    public byte TREASURE_MAP_OBTAIN_REASON_ID
    {
        get { return m_nObtainReasonID; }
        set { m_nObtainReasonID = value; }
    }

    public E_TREASURE_MAP_KIND MAP_KIND
    {
        get { return m_eMapKind; }
        set { m_eMapKind = value; }
    }

    public int QUEST_ID
    {
        get { return m_nQuestID; }
        set { m_nQuestID = value; }
    }
}
