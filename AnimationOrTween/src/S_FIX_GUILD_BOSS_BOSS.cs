/// <summary>
/// One guild boss row: officer, nationality, level, ship, BP, area and difficulty, read from
/// columns 1 to 7 after the ID, plus a fleet name from the localized line. The derived stats look
/// up the boss ship through MgrGVFix.FindDataGuildBossShip and return 0 when that ship is missing.
/// Attack and defence each gain BP / 100, while HP comes from the ship's durability alone.
/// </summary>
public class S_FIX_GUILD_BOSS_BOSS : S_FIX_BASE
{
	protected int	m_nOfficerID;
	protected int	m_nNationalityID;
	protected int	m_nLevel;
	protected int	m_nShipID;
	protected int	m_nBP;
	protected int	m_nAreaID;
	protected int	m_nDifficult;
	protected string	m_strBossFleetName = string.Empty;

    public S_FIX_GUILD_BOSS_BOSS(string _line, string _line_local)
    {
        if (_line != null)
        {
			int					nCol		= 0;
            string[] line = _line.Split(SPLIT_CHAR); _line = null;
            m_nID = ParseINT(line, nCol++);
            m_nOfficerID = ParseINT(line, nCol++);
            m_nNationalityID = ParseINT(line, nCol++);
            m_nLevel = ParseINT(line, nCol++);
            m_nShipID = ParseINT(line, nCol++);
            m_nBP = ParseINT(line, nCol++);
            m_nAreaID = ParseINT(line, nCol++);
            m_nDifficult = ParseINT(line, nCol++);

        }

        if (_line_local != null && _line_local != string.Empty)
		{
			string[]			line	= _line_local.Split(SPLIT_CHAR); _line_local = null;

			CheckLocalizeIndex(m_nID, int.Parse(line[0]));

			m_strBossFleetName			= line[1];
		}
    }

	public int OFFICER_ID						{ get{ return m_nOfficerID; } }
	public int NATIONALITY_ID					{ get{ return m_nNationalityID; } }
	public int LEVEL							{ get{ return m_nLevel; } }
	public int SHIP_ID							{ get{ return m_nShipID; } }
	public int BP								{ get{ return m_nBP; } }
	public int AREA_ID							{ get{ return m_nAreaID; } }
	public int DIFFICULT						{ get{ return m_nDifficult; } }
	public string BOSS_FLEET_NAME				{ get{ return m_strBossFleetName; } }

	/// <summary>
	/// Adds the BP bonus to both ship attack and defence and multiplies their sum by 10. With BP
	/// 250, attack 30 and defence 20 the bonus is 2, so the result is (32 + 22) * 10 = 540.
	/// </summary>
	public int GetTotalBattlePowwer()
	{
		int nAddBP = BP / 100;

		S_FIX_GUILD_BOSS_SHIP rFixBossShip = MgrGVFix.FindDataGuildBossShip(SHIP_ID);

		if (rFixBossShip == null)
			return 0;

		int nTotalAtk = rFixBossShip.ATTACK + nAddBP;
		int nTotalDef = rFixBossShip.DEFENSE + nAddBP;

		int nTotalHP = ( nTotalAtk + nTotalDef ) * 10;

		return nTotalHP;
	}

	public int GetTotalAtk()
	{
		// Integer division drops the remainder, so a BP below 100 adds nothing.
		int nAddBP = BP / 100;

		S_FIX_GUILD_BOSS_SHIP rFixBossShip = MgrGVFix.FindDataGuildBossShip(SHIP_ID);

		if (rFixBossShip == null)
			return 0;

		int nTotalAtk = rFixBossShip.ATTACK + nAddBP;

		return nTotalAtk;
	}

	public int GetTotalDef()
	{
		int nAddBP = BP / 100;

		S_FIX_GUILD_BOSS_SHIP rFixBossShip = MgrGVFix.FindDataGuildBossShip(SHIP_ID);

		if (rFixBossShip == null)
			return 0;

		int nTotalDef = rFixBossShip.DEFENSE + nAddBP;

		return nTotalDef;
	}

	
	public int GetTotalHP()
	{
		S_FIX_GUILD_BOSS_SHIP rFixBossShip = MgrGVFix.FindDataGuildBossShip(SHIP_ID);

		if (rFixBossShip == null)
			return 0;

		// BP has no effect on HP.
		int nTotalHP = rFixBossShip.MAX_DURABILITY;

		return nTotalHP;
	}
}
