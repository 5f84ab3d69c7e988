/// <summary>
/// Parses one comma-separated master line into a daily-stamp reward row: an ID, a stamp count,
/// three reward slots held as parallel int arrays of type, ID and count, and fifteen byte flags,
/// all in fixed column order. The localized line is ignored; with a null line the arrays, created
/// at declaration, hold three zeros each.
/// </summary>
public class S_FIX_DAILY_STAMP_REWARD : S_FIX_BASE
{    
    /// <summary>
    /// Fixes both the array lengths and the loop count, so the column layout depends on it.
    /// </summary>
    private const byte REWARD_NUM = 3;
    
    // スタンプ達成数
    protected byte m_nStampCount;

    // 配信フラグ
    protected byte m_nFlagGC;
    protected byte m_nFlagNICO;
    protected byte m_nFlagMOBA;
    protected byte m_nFlagANDROID;
    protected byte m_nFlagIOS;
	protected byte m_nFlagHAN;
	protected byte m_nFlagSC_WEB;
	protected byte m_nFlagSC_ANDROID;
	protected byte m_nFlagSC_IOS;
	protected byte m_nFlagTC_WEB;
	protected byte m_nFlagTC_ANDROID;
	protected byte m_nFlagTC_IOS;
	protected byte m_nFlagKR_WEB;
	protected byte m_nFlagKR_ANDROID;
	protected byte m_nFlagKR_IOS;

    // 報酬
    protected int[] m_arItemType = new int[REWARD_NUM];
    /// <summary>
    /// Index j in this array and in m_arItemNum describes the same slot as m_arItemType[j].
    /// </summary>
    protected int[] m_arItemID = new int[REWARD_NUM];
    protected int[] m_arItemNum = new int[REWARD_NUM];

	// ===========================================================
	// Constructors
	// ===========================================================

    public S_FIX_DAILY_STAMP_REWARD(string _line, string _line_local)
	{

		if(_line != null)
		{
			string[] tokens = _line.Split(","[0]);

			// Column cursor: ID 0, stamp count 1, reward slots 2 to 10, flags 11 to 25, 26 columns
			// in all.
			int i = 0;
			m_nID = ParseINT(tokens, i++);
            // Stored as a byte, so the count is held within 0 to 255.
            m_nStampCount = ParseBYTE(tokens, i++);

            // Slot j reads type, ID and count from columns 2+3j, 3+3j and 4+3j; slot 2 uses 8, 9
            // and 10.
            for (int j = 0; j < REWARD_NUM; ++j)
            {
                m_arItemType[j] = ParseINT(tokens, i++);
                m_arItemID[j] = ParseINT(tokens, i++);
                m_arItemNum[j] = ParseINT(tokens, i++);
            }

            // 配信フラグ 
            m_nFlagGC = ParseBYTE(tokens, i++);
            // Each flag takes the next column, so reordering these lines would shift every later
            // flag.
            m_nFlagNICO = ParseBYTE(tokens, i++);
            m_nFlagMOBA = ParseBYTE(tokens, i++); 
            m_nFlagANDROID = ParseBYTE(tokens, i++);
            m_nFlagIOS = ParseBYTE(tokens, i++);
			m_nFlagHAN = ParseBYTE(tokens, i++);
			m_nFlagSC_WEB = ParseBYTE(tokens, i++);
			m_nFlagSC_ANDROID = ParseBYTE(tokens, i++);
			m_nFlagSC_IOS = ParseBYTE(tokens, i++);
			m_nFlagTC_WEB = ParseBYTE(tokens, i++);
			m_nFlagTC_ANDROID = ParseBYTE(tokens, i++);
			m_nFlagTC_IOS = ParseBYTE(tokens, i++);
			m_nFlagKR_WEB = ParseBYTE(tokens, i++);
			m_nFlagKR_ANDROID = ParseBYTE(tokens, i++);
			m_nFlagKR_IOS = ParseBYTE(tokens, i++);
        }
	}
	
    // ===========================================================
    // Getter / Setter
    // ===========================================================
    public byte STAMP_COUNT       { get { return m_nStampCount; } }
    /// <summary>
    /// Returns the stored array itself, so writing into it changes this row.
    /// </summary>
    public int[] ITEM_TYPE_ARRAY  { get { return m_arItemType; } }
    public int[] ITEM_ID_ARRAY    { get { return m_arItemID; } }
    public int[] ITEM_NUM_ARRAY   { get { return m_arItemNum; } }
	// 配信フラグ
    public byte FLAG_GC             { get { return m_nFlagGC; } }
    public byte FLAG_NICO           { get { return m_nFlagNICO; } }
    public byte FLAG_MOBA           { get { return m_nFlagMOBA; } }
    public byte FLAG_ANDROID        { get { return m_nFlagANDROID; } }
    public byte FLAG_IOS            { get { return m_nFlagIOS; } }
	public byte FLAG_HAN			{ get { return m_nFlagHAN; } }
	public byte FLAG_SC_WEB			{ get { return m_nFlagSC_WEB; } }
	public byte FLAG_SC_ANDROID		{ get { return m_nFlagSC_ANDROID; } }
	public byte FLAG_SC_IOS			{ get { return m_nFlagSC_IOS; } }
	public byte FLAG_TC_WEB			{ get { return m_nFlagTC_WEB; } }
	public byte FLAG_TC_ANDROID		{ get { return m_nFlagTC_ANDROID; } }
	public byte FLAG_TC_IOS			{ get { return m_nFlagTC_IOS; } }
	public byte FLAG_KR_WEB			{ get { return m_nFlagKR_WEB; } }
	public byte FLAG_KR_ANDROID		{ get { return m_nFlagKR_ANDROID; } }
	public byte FLAG_KR_IOS			{ get { return m_nFlagKR_IOS; } }
}
