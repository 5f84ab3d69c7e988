/// <summary>
/// Keyed table of S_FIX_GUILD_BOSS_EVENT_INFO rows, looked up by event ID and returning null when
/// the ID is absent.
/// </summary>
public class S_FIX_ARRAY_GUILD_BOSS_EVENT_INFO : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_GUILD_BOSS_EVENT_INFO()
	{
	}

	public S_FIX_GUILD_BOSS_EVENT_INFO FindByID(int _id)
	{
		if(!m_htData.ContainsKey(_id))	return null;

		return m_htData[_id]  as S_FIX_GUILD_BOSS_EVENT_INFO;
	}

	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_GUILD_BOSS_EVENT_INFO(_line, _line_local);
	}
}
