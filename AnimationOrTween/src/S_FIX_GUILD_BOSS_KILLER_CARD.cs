/// <summary>
/// One killer card row for an event and boss: KILLER_CARD_NUM officer IDs, each paired with a bonus
/// value. IsKillerCard and GetKillerCardRatio both require the boss to match and the officer ID to
/// be non-zero. They then search the slots in order, and the first matching slot decides the
/// result.
/// </summary>
public class S_FIX_GUILD_BOSS_KILLER_CARD : S_FIX_BASE
{
    public const int KILLER_CARD_NUM = 15;
	
    protected ushort m_nEventID;
    protected ushort m_nBossID;
    protected int[] m_arKillerOfficerID = new int[KILLER_CARD_NUM];
    protected int[] m_arBonusVal = new int[KILLER_CARD_NUM];
	
    public S_FIX_GUILD_BOSS_KILLER_CARD(string _line, string _line_local)
    {
		if(_line != null)
		{
			string[] line = _line.Split(SPLIT_CHAR);
			m_nID = ParseINT(line, 0);
            m_nEventID = ParseUSHORT(line, 1);
            m_nBossID = ParseUSHORT(line, 2);
            int i = 0;
            // Pairs start at column 3, so slot i reads its officer from column 3 + 2i and its
            // bonus from column 4 + 2i; slot 14 ends at column 32.
            int nID = 3;

            for(; i < KILLER_CARD_NUM; i++)
            {
                m_arKillerOfficerID[i] = ParseINT(line, nID++);
                m_arBonusVal[i] = ParseINT(line, nID++);
            }
		}
    }

    public ushort EVENT_ID                { get{ return m_nEventID; } }
    public ushort BOSS_ID                 { get{ return m_nBossID; } }
    public int[] KILLER_CARDS           { get{ return m_arKillerOfficerID; } }
    public int[] BONUS_VALUE            { get{ return m_arBonusVal; } }

    public bool IsKillerCard(ushort _nBossID, int _nOfficerID)
    {
        if (m_nBossID != _nBossID)
        {
            return false;
        }

		if(_nOfficerID == 0)
			return false;

        for(int i = 0; i < KILLER_CARD_NUM; i++)
        {
            if(m_arKillerOfficerID[i] == _nOfficerID)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Returns 100 for a different boss, for officer 0 or for an officer not listed; otherwise it
    /// returns the paired bonus value.
    /// </summary>
    public int GetKillerCardRatio(ushort _nBossID, int _nOfficerID)
    {
        if (m_nBossID != _nBossID)
        {
            return 100;
        }

		if(_nOfficerID == 0)
			return 100;

        for(int i = 0; i < KILLER_CARD_NUM; i++)
        {
            if(m_arKillerOfficerID[i] == _nOfficerID)
            {
                return m_arBonusVal[i];
            }
        }

        return 100;
    }
}
