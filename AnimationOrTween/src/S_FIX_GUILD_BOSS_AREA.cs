/// <summary>
/// One guild boss area: an ID, GUILD_BOSS_AREA_SEAMAP_NUM sea map IDs from columns 1 to 20, and an
/// area name taken from column 1 of the localized line.
/// </summary>
public class S_FIX_GUILD_BOSS_AREA : S_FIX_BASE
{
	public const int GUILD_BOSS_AREA_SEAMAP_NUM = 20;

	protected int[]		m_arSeaMapID = new int[GUILD_BOSS_AREA_SEAMAP_NUM];
	protected string	m_nstrAreaName = string.Empty;

	public S_FIX_GUILD_BOSS_AREA(string _line, string _line_local)
	{
		if(_line != null)
		{
			string[] tempsLine = _line.Split(SPLIT_CHAR);
			
			m_nID = ParseINT(tempsLine, 0);

			// Slot i comes from column i+1 because column 0 holds the ID.
			for(int i = 0; i < GUILD_BOSS_AREA_SEAMAP_NUM; ++i)
				m_arSeaMapID[i]		= ParseINT(tempsLine, i+1);
		}

		if(_line_local != null && _line_local != string.Empty)
		{
			string[] tempsLocalLine	= _line_local.Split(SPLIT_CHAR);
			CheckLocalizeIndex(m_nID, int.Parse(tempsLocalLine[0]));
			m_nstrAreaName = tempsLocalLine[1];
		}
	}

	public int[] SEAMAP_ID					{ get{ return m_arSeaMapID; } }
	public string AREA_NAME					{ get{ return m_nstrAreaName; } }
}
