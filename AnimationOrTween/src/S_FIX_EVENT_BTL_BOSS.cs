/// <summary>
/// Holds one boss row: a ushort ID and a boss class from columns 1 and 2, and a name from column 1
/// of the localized line.
/// </summary>
public class S_FIX_EVENT_BTL_BOSS : S_FIX_BASE
{
	protected ushort m_nEventID;	//遺跡ベースID
	protected byte m_nBossClass;	//ボスクラス
	protected string m_strMessage = string.Empty;

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public S_FIX_EVENT_BTL_BOSS(string _line, string _line_local)
	{
		if (_line != null)
		{
			string[] strSplit	= _line.Split(',');

			m_nID				= ParseINT(strSplit, 0);
			m_nEventID			= ParseUSHORT(strSplit, 1);
			m_nBossClass		= ParseBYTE(strSplit, 2);
		}

		if (_line_local != null && _line_local != string.Empty)
		{
			string[] strSplit	= _line_local.Split(',');
			CheckLocalizeIndex(m_nID, int.Parse(strSplit[0]));
			
			m_strMessage = strSplit[1];
		}
	}
	
	/// <summary>
	/// Exposes the column-1 value held in m_nEventID. This class has no EVENT_ID property, so
	/// callers read that column here.
	/// </summary>
	public ushort RUIN_BASE_ID	{ get { return m_nEventID; } }
	
	public byte BOSS_CLASS		{ get { return m_nBossClass; } }

	public string NAME			{ get { return m_strMessage; } }
}
