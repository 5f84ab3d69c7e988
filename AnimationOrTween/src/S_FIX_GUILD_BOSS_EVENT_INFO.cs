/// <summary>
/// One guild boss event row: the event ID and seven boss IDs from columns 0 to 7, plus two
/// explanation strings from the localized line. GetRoundBossID maps a round number to one of the
/// seven boss IDs, clamping rounds that are out of range.
/// </summary>
public class S_FIX_GUILD_BOSS_EVENT_INFO : S_FIX_BASE
{
    protected int	m_nBoss1;
	protected int	m_nBoss2;
	protected int	m_nBoss3;
	protected int	m_nBoss4;
	protected int	m_nBoss5;
	protected int	m_nBoss6;
	protected int	m_nBoss7;
    protected string m_strExplain01 = string.Empty;
    protected string m_strExplain02 = string.Empty;


    public S_FIX_GUILD_BOSS_EVENT_INFO(string _line, string _line_local)
    {
        if (_line != null)
        {
            string[] line = _line.Split(SPLIT_CHAR); _line = null;
            m_nID       = ParseINT(line, 0);
            m_nBoss1    = ParseINT(line, 1);
			m_nBoss2    = ParseINT(line, 2);
			m_nBoss3    = ParseINT(line, 3);
			m_nBoss4    = ParseINT(line, 4);
			m_nBoss5    = ParseINT(line, 5);
			m_nBoss6    = ParseINT(line, 6);
			m_nBoss7    = ParseINT(line, 7);

        }

        if (_line_local != null && _line_local != string.Empty)
		{
            // The localized line needs an index column and two text columns; with fewer columns,
            // indexing throws.
            string[]            line    = _line_local.Split(SPLIT_CHAR); _line_local = null;

			CheckLocalizeIndex(m_nID, int.Parse(line[0]));

            m_strExplain01			= line[1];
            m_strExplain02          = line[2];
		}
    }

    public int BOSS1                  { get{ return m_nBoss1; } }
	public int BOSS2                  { get{ return m_nBoss2; } }
	public int BOSS3                  { get{ return m_nBoss3; } }
	public int BOSS4                  { get{ return m_nBoss4; } }
	public int BOSS5                  { get{ return m_nBoss5; } }
	public int BOSS6                  { get{ return m_nBoss6; } }
	public int BOSS7                  { get{ return m_nBoss7; } }
    public string EXPLAIN01             { get{ return m_strExplain01; } }
    public string EXPLAIN02             { get{ return m_strExplain02; } }

	/// <summary>
	/// Rounds 0 and 1 both give BOSS1, rounds 2 to 7 give their matching boss, and any other value,
	/// such as 9 or -1, falls to BOSS7.
	/// </summary>
	public int GetRoundBossID(int nRound)
	{
		switch (nRound)
		{
		case 0:
		case 1:
			return m_nBoss1;
		case 2:
			return m_nBoss2;
		case 3:
			return m_nBoss3;
		case 4:
			return m_nBoss4;
		case 5:
			return m_nBoss5;
		case 6:
			return m_nBoss6;
		case 7:
			return m_nBoss7;
		default:
			return m_nBoss7;
		} 
	}
}
