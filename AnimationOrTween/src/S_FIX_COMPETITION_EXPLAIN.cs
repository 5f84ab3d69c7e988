/// <summary>
/// Explanation text of a competition. The main line holds the ID and how many faction names the
/// text takes ({1} to {5}, after the area in {0}); the text comes from the localized line.
/// </summary>
public class S_FIX_COMPETITION_EXPLAIN : S_FIX_BASE
{
	private byte	m_nForceNum;
	private string	m_strMsg	= string.Empty;

	public S_FIX_COMPETITION_EXPLAIN(string _line, string _line_local)
	{
		if(_line != null)
		{
			string[] tokens = _line.Split(","[0]);

			m_nID		= ParseINT(tokens, 0);
			m_nForceNum	= ParseBYTE(tokens, 1);
		}

		if(_line_local != null && _line_local != string.Empty)
		{
			string[] tokens_local = _line_local.Split(","[0]);

			CheckLocalizeIndex(m_nID, int.Parse(tokens_local[0]));
			m_strMsg	= tokens_local[1];
		}
	}

	public byte FORCE_NUM		{ get{ return m_nForceNum; } }
	public string MSG			{ get{ return m_strMsg; } }
}
