/// <summary>
/// Keyed table of S_FIX_GUILD_BOSS_AREA_EFFECT rows, with ID lookup and a filter that collects
/// every row for one event and boss.
/// </summary>
public class S_FIX_ARRAY_GUILD_BOSS_AREA_EFFECT : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_GUILD_BOSS_AREA_EFFECT()
	{
	}

	public S_FIX_GUILD_BOSS_AREA_EFFECT FindByID(int _id)
	{
		if(!m_htData.ContainsKey(_id))	return null;

		return m_htData[_id]  as S_FIX_GUILD_BOSS_AREA_EFFECT;
	}

	public void GetAreaEffectArray(int nEventID, int nBossID, ref System.Collections.Generic.List<S_FIX_GUILD_BOSS_AREA_EFFECT> arList)
	{
		// The caller's list is emptied first, so it holds only this call's matches; an empty
		// result means no row matched.
		arList.Clear();

		var em = m_htData.GetEnumerator();
		while (em.MoveNext())
		{
			S_FIX_GUILD_BOSS_AREA_EFFECT rFix = em.Current.Value as S_FIX_GUILD_BOSS_AREA_EFFECT;
			// Skips entries that are not area-effect rows.
			if (rFix == null)
				continue;
			if ((nEventID == rFix.EVENT_ID) && (nBossID == rFix.BOSS_ID))
			{
				arList.Add(rFix);
			}
		}
	}

	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_GUILD_BOSS_AREA_EFFECT(_line, _line_local);
	}

}
