/// <summary>
/// Holds one recipe hint. Only the ID is read from the main line, and INFO comes from column 1 of
/// the localized line, staying empty if no localized line is given.
/// </summary>
public class S_FIX_EVENT_CATE_RECIPE_HINT : S_FIX_BASE
{
	protected string m_strInfo = string.Empty;

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public S_FIX_EVENT_CATE_RECIPE_HINT(string _line, string _line_local)
	{
		
		if (_line != null)
		{
			string[] strSplit = _line.Split(',');
			m_nID = ParseINT(strSplit, 0);
		}
		
		if (_line_local != null && _line_local != string.Empty)
		{
			string[] strSplit = _line_local.Split(',');
			CheckLocalizeIndex(m_nID, int.Parse(strSplit[0]));
			
			m_strInfo = strSplit[1];
		}
	}
	
	public string INFO { get { return m_strInfo; } }
}
