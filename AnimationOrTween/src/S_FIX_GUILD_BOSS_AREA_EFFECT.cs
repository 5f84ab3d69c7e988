/// <summary>
/// One guild boss area-effect row, plus the text formatting for it. The constructor reads the ID,
/// event ID, boss ID and minimum rank, then EFEECT_NUM triples of type, area and value, for 13
/// columns in all. GetString and GetOneString turn the effect types of a passed row into message
/// text. Each one resolves the current event through MgrGVPlayer, maps the row's BOSS_ID through
/// the event's GetRoundBossID to a boss, and takes that boss's area name. It then hands the name to
/// MgrGVFix.GetMes, together with the effect value where one is used.
/// </summary>
public class S_FIX_GUILD_BOSS_AREA_EFFECT : S_FIX_BASE
{
	public const int EFEECT_NUM = 3;

	protected int m_nEventID;
	protected ushort m_nBossID;
	protected int m_nRankMin;
	protected int[] m_nEffectType = new int[EFEECT_NUM];
	protected int[] m_nEffectArea = new int[EFEECT_NUM];
	protected int[] m_nEffectValue = new int[EFEECT_NUM];
	
	public S_FIX_GUILD_BOSS_AREA_EFFECT(string _line, string _line_local)
	{
		if(_line != null)
		{
			int					nCol	= 0;

			string[]			line	= _line.Split(SPLIT_CHAR);

			m_nID = ParseINT(line, nCol++);
			m_nEventID = ParseINT(line, nCol++);
			m_nBossID = ParseUSHORT(line, nCol++);
			// Parsed as an unsigned short, so the minimum rank stays within 0 to 65535 even though
			// the field is an int.
			m_nRankMin = ParseUSHORT(line, nCol++);

			for(int i = 0; i < EFEECT_NUM; ++i)
			{
				m_nEffectType[i]		= ParseINT(line, nCol++);
				m_nEffectArea[i]		= ParseINT(line, nCol++);
				m_nEffectValue[i]		= ParseINT(line, nCol++);
			}
		}
	}

	public int EVENT_ID					{ get{ return m_nEventID; } }
	public ushort BOSS_ID				{ get{ return m_nBossID; } }
	public int RANK_MIN					{ get{ return m_nRankMin; } }
	public int[] EFFECT_TYPE			{ get{ return m_nEffectType; } }
	public int[] EFFECT_AREA			{ get{ return m_nEffectArea; } }
	public int[] EFFECT_VALUE			{ get{ return m_nEffectValue; } }

	/// <summary>
	/// Formats the passed row, not this instance. Effects are read in slot order and the loop stops
	/// at the first type 0, so slots after an empty one are never shown; each line after the first
	/// is preceded by a newline.
	/// </summary>
	public string GetString(S_FIX_GUILD_BOSS_AREA_EFFECT rFix)
	{
		string sString = string.Empty;

		for (int i = 0; i < EFEECT_NUM; ++i)
		{
			if (rFix.EFFECT_TYPE[i] == 0)
				break;

			if (i != 0)
				sString += "\n";

			// The event, boss and area lookups are dereferenced without checks, so all three rows
			// must exist; BOSS_ID is passed here as a round number.
			int nCurEventID = MgrGVPlayer.GUILD_BOSS.EVENT_ID;
			S_FIX_GUILD_BOSS_EVENT_INFO rFixEvent = MgrGVFix.FindDataGuildBossEventInfo(nCurEventID);
			int nBossID = rFixEvent.GetRoundBossID(rFix.BOSS_ID);
			S_FIX_GUILD_BOSS_BOSS rFixboss = MgrGVFix.FindDataGuildBossBoss(nBossID);
			S_FIX_GUILD_BOSS_AREA rFixArea = MgrGVFix.FindDataGuildBossArea(rFixboss.AREA_ID);

			string sArea = rFixArea.AREA_NAME;

			// Type 3 takes only the area name; types 1, 2 and 4 to 8 also take the effect value.
			// Any other type adds no text, though the separating newline has already been
			// appended.
			switch (rFix.EFFECT_TYPE[i])
			{
			case 1:
				sString += MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_EFFECT_01, sArea, rFix.EFFECT_VALUE[i]);
				break;
			case 2:
				sString += MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_EFFECT_02, sArea, rFix.EFFECT_VALUE[i]);
				break;
			case 3:
				sString += MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_EFFECT_03, sArea);
				break;
			case 4:
				sString += MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_EFFECT_04, sArea, rFix.EFFECT_VALUE[i]);
				break;
			case 5:
				sString += MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_EFFECT_05, sArea, rFix.EFFECT_VALUE[i]);
				break;
			case 6:
				sString += MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_EFFECT_06, sArea, rFix.EFFECT_VALUE[i]);
				break;
			case 7:
				sString += MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_EFFECT_07, sArea, rFix.EFFECT_VALUE[i]);
				break;
			case 8:
				sString += MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_EFFECT_08, sArea, rFix.EFFECT_VALUE[i]);
				break;
			}
		}

		return sString;
	}


	/// <summary>
	/// nNum is one-based: 1 reads slot 0, and values outside 1 to EFEECT_NUM index past the arrays.
	/// An empty slot yields an empty string before any lookup runs.
	/// </summary>
	public string GetOneString(S_FIX_GUILD_BOSS_AREA_EFFECT rFix, int nNum)
	{
		string sString = string.Empty;

		if (rFix.EFFECT_TYPE[nNum - 1] == 0)
			return sString;

		int nCurEventID = MgrGVPlayer.GUILD_BOSS.GUILD_BOSS_EVENTID;
		S_FIX_GUILD_BOSS_EVENT_INFO rFixEvent = MgrGVFix.FindDataGuildBossEventInfo(nCurEventID);
		int nBossID = rFixEvent.GetRoundBossID(rFix.BOSS_ID);
		S_FIX_GUILD_BOSS_BOSS rFixboss = MgrGVFix.FindDataGuildBossBoss(nBossID);
		S_FIX_GUILD_BOSS_AREA rFixArea = MgrGVFix.FindDataGuildBossArea(rFixboss.AREA_ID);

		string sArea = rFixArea.AREA_NAME;

		switch (rFix.EFFECT_TYPE[nNum - 1])
		{
		case 1:
			sString += MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_EFFECT_01, sArea, rFix.EFFECT_VALUE[nNum - 1]);
			break;
		case 2:
			sString += MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_EFFECT_02, sArea, rFix.EFFECT_VALUE[nNum - 1]);
			break;
		case 3:
			sString += MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_EFFECT_03, sArea);
			break;
		case 4:
			sString += MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_EFFECT_04, sArea, rFix.EFFECT_VALUE[nNum - 1]);
			break;
		case 5:
			sString += MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_EFFECT_05, sArea, rFix.EFFECT_VALUE[nNum - 1]);
			break;
		case 6:
			sString += MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_EFFECT_06, sArea, rFix.EFFECT_VALUE[nNum - 1]);
			break;
		case 7:
			sString += MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_EFFECT_07, sArea, rFix.EFFECT_VALUE[nNum - 1]);
			break;
		case 8:
			sString += MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_EFFECT_08, sArea, rFix.EFFECT_VALUE[nNum - 1]);
			break;
		}

		return sString;
	}
}
