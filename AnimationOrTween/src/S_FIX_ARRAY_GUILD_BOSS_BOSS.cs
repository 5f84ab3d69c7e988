/// <summary>
/// Keyed table of S_FIX_GUILD_BOSS_BOSS rows; FindByID gives null for an unknown ID.
/// </summary>
public class S_FIX_ARRAY_GUILD_BOSS_BOSS : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_GUILD_BOSS_BOSS()
	{
	}

	public S_FIX_GUILD_BOSS_BOSS FindByID(int _id)
	{
		if(!m_htData.ContainsKey(_id))	return null;

		return m_htData[_id]  as S_FIX_GUILD_BOSS_BOSS;
	}

	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_GUILD_BOSS_BOSS(_line, _line_local);
	}
}
