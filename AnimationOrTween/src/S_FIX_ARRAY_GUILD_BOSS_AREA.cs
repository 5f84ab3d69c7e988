/// <summary>
/// Keyed table of S_FIX_GUILD_BOSS_AREA rows, with ID lookup and a reverse search from a sea map ID
/// to the area that lists it.
/// </summary>
public class S_FIX_ARRAY_GUILD_BOSS_AREA : S_FIX_ARRAY_BASE
{
    public S_FIX_ARRAY_GUILD_BOSS_AREA()
	{
	}

	public S_FIX_GUILD_BOSS_AREA FindByID(int _id)
	{
		if(!m_htData.ContainsKey(_id))	return null;

        return m_htData[_id]  as S_FIX_GUILD_BOSS_AREA;
	}

    /// <summary>
    /// Scans the area table from MgrGVFix.GetArrayGuildBossArea, not this instance's m_htData, and
    /// returns the first area whose SEAMAP_ID slots contain the sea map; 0 means no match.
    /// </summary>
    public int GetAreaIDBySeaMapID(int nSeaMapID)
    {
        foreach (S_FIX_GUILD_BOSS_AREA rFixAreaTable in MgrGVFix.GetArrayGuildBossArea())
        {
            foreach(int nBossSeaID in rFixAreaTable.SEAMAP_ID)
            {
                if (nBossSeaID == nSeaMapID)
                    return rFixAreaTable.ID;
            }
        }

        return 0;
    }

	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
        return new S_FIX_GUILD_BOSS_AREA(_line, _line_local);
	}
}
