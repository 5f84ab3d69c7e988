/// <summary>
/// Holds one briefing row: an event ID and a bonus date from the main line, and a message from the
/// localized line. The briefing table filters these rows by event and date.
/// </summary>
public class S_FIX_EVENT_BRIEFING : S_FIX_BASE
{

	protected ushort m_nEventID;	//イベントID
	protected byte m_nBonusDate;	//ボーナス期間
	protected string m_strMessage	= string.Empty;

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public S_FIX_EVENT_BRIEFING(string _line, string _line_local)
	{
		if (_line != null)
		{
			string[] strSplit	= _line.Split(',');
			
			m_nID				= ParseINT(strSplit, 0);
			m_nEventID			= ParseUSHORT(strSplit, 1);
			m_nBonusDate		= ParseBYTE(strSplit, 2);
		}
		
		if (_line_local != null && _line_local != string.Empty)
		{
			string[] strSplit	= _line_local.Split(',');
			CheckLocalizeIndex(m_nID, int.Parse(strSplit[0]));
			
			// Exposed as MSG, and stays empty when no localized line is given.
			m_strMessage = strSplit[1];
		}
	}

	public ushort EVENT_ID		{ get { return m_nEventID; } }
	
	public byte BONUS_DATE		{ get { return m_nBonusDate; } }

	public string MSG			{ get { return m_strMessage; } }

}
