/// <summary>
/// 挑戦戦闘確率情報の配列
/// </summary>
public class S_FIX_ARRAY_CHALLENGE_BTLPROB : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_CHALLENGE_BTLPROB()
	{
	}

	/// <summary>
	/// Null comes back for an ID not in the table, or for a row under it that is not
	/// S_FIX_CHALLENGE_BTLPROB.
	/// </summary>
	public S_FIX_CHALLENGE_BTLPROB FindByID(int _id)
	{
		if(!m_htData.ContainsKey(_id))
		{
			return null;
		}

		return m_htData[_id] as S_FIX_CHALLENGE_BTLPROB;
	}

	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_CHALLENGE_BTLPROB(_line, _line_local);
	}
}
