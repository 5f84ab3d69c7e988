/*
 * Maps a scenario name ID to its localized label. The main line supplies only the ID in column 0,
 * and the label is the second field of the localized line, or empty when that line is null or
 * empty.
 */
using System;

/* scenario name
 */
public class S_FIX_SCENARIONAME : S_FIX_BASE
{
	protected		string		m_strLabel			= string.Empty;

	/**
	 * constructor
	 */

	public S_FIX_SCENARIONAME(string _line, string _line_local)
	{
		if (_line != null)
		{
			string[] tmpString = _line.Split(',');

			m_nID = ParseINT(tmpString, 0);
		}

		if (_line_local != null && _line_local != string.Empty)
		{
			string[] tmpString = _line_local.Split(',');
			// int.Parse throws if the first localized field is not an integer.
			this.CheckLocalizeIndex(m_nID, int.Parse(tmpString[0]));
			m_strLabel = tmpString[1];

		}
	}

	public string LABEL
	{
		get { return m_strLabel; }
	}
}

public class S_FIX_ARRAY_SCENARIONAME : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_SCENARIONAME() { }

	public S_FIX_SCENARIONAME FindByID(int _id)
	{
		if (m_htData.ContainsKey(_id) == true)
		{
			return m_htData[_id] as S_FIX_SCENARIONAME;
		}

		return null;
	}

	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_SCENARIONAME(_line, _line_local);
	}
}
