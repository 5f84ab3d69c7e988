/// <summary>
/// One faction of a competition. Only the ID comes from the main line; the faction name comes
/// from the localized line.
/// </summary>
public class S_FIX_COMPETITION_FORCE : S_FIX_BASE
{
	private string	m_strForceName	= string.Empty;

	public S_FIX_COMPETITION_FORCE(string _line, string _line_local)
	{
		if(_line != null)
		{
			string[] tokens = _line.Split(","[0]);

			m_nID		= ParseINT(tokens, 0);
		}

		if(_line_local != null && _line_local != string.Empty)
		{
			string[] tokens_local = _line_local.Split(","[0]);

			CheckLocalizeIndex(m_nID, int.Parse(tokens_local[0]));
			m_strForceName	= tokens_local[1];
		}
	}

	public string FORCE_NAME	{ get{ return m_strForceName; } }
}
