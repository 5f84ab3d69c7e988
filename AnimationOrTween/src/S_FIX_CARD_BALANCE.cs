/// <summary>
/// One row of the card balance table (カードバランス).
/// No caller reads a column of it, so only the ID is taken from the line.
/// </summary>
public class S_FIX_CARD_BALANCE : S_FIX_BASE
{
	public S_FIX_CARD_BALANCE(string _line, string _line_local)
	{
		if(_line != null)
		{
			string[] tokens = _line.Split(","[0]);

			m_nID		= ParseINT(tokens, 0);
		}
	}
}
