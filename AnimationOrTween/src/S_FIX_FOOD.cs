/// <summary>
/// One food row: the ID from the data line's first column and a label from the localized line,
/// whose first column is an index checked against the ID.
/// </summary>
public class S_FIX_FOOD : S_FIX_BASE
{
	protected string m_strLabel = string.Empty;

	public S_FIX_FOOD(string _line, string _line_local)
	{
		if(_line != null)
		{
			string[] tempsLine = _line.Split(SPLIT_CHAR);
			m_nID = ParseINT(tempsLine, 0);
		}

		if(_line_local != null && _line_local != string.Empty)
		{
			string[] tempsLine	= _line_local.Split(SPLIT_CHAR);
			// int.Parse throws on a non-numeric index, and the localized line needs at least two
			// columns.
			CheckLocalizeIndex(m_nID, int.Parse(tempsLine[0]));
			m_strLabel = tempsLine[1];
		}
	}

	public string LABEL							{ get{ return m_strLabel; } }
}
