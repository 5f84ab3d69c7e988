/// <summary>
/// One row of the challenge battle danger table (挑戦戦闘危険度).
/// No caller reads a column of it, so only the ID is taken from the line.
/// </summary>
public class S_FIX_CHALLENGE_BTLDANGER : S_FIX_BASE
{
	public S_FIX_CHALLENGE_BTLDANGER(string _line, string _line_local)
	{
		if(_line != null)
		{
			string[] tokens = _line.Split(","[0]);

			m_nID		= ParseINT(tokens, 0);
		}
	}
}
