/// <summary>
/// One officer group: the cards of the officer at each awake step (GetCardID(AWAKE)), the
/// story quests of the group (an album entry keeps a 1-based index into them) and the officer's
/// comment. Columns in order: ID, NUM_CARD card IDs, NUM_QUEST quest IDs; the comment comes from
/// the localized line.
/// </summary>
public class S_FIX_CARD_GROUP : S_FIX_BASE
{
	// 覚醒段階 0 から 2（S_FIX_CARD.GetAwakeStep）
	public const int	NUM_CARD	= 3;
	public const int	NUM_QUEST	= 3;

	protected int[]		m_nCardID		= new int[NUM_CARD];
	protected int[]		m_nQuestID		= new int[NUM_QUEST];
	protected string	m_strOfficerComment	= string.Empty;

	public S_FIX_CARD_GROUP(string _line, string _line_local)
	{
		if(_line != null)
		{
			string[] tokens = _line.Split(","[0]);
			int i = 0;

			m_nID			= ParseINT(tokens, i++);
			for(int j = 0; j < NUM_CARD; ++j)
			{
				m_nCardID[j]	= ParseINT(tokens, i++);
			}
			for(int j = 0; j < NUM_QUEST; ++j)
			{
				m_nQuestID[j]	= ParseINT(tokens, i++);
			}
		}

		if(_line_local != null && _line_local != string.Empty)
		{
			string[] tokens_local = _line_local.Split(","[0]);

			CheckLocalizeIndex(m_nID, int.Parse(tokens_local[0]));
			m_strOfficerComment	= tokens_local[1];
		}
	}

	public string OFFICER_COMMENT	{ get{ return m_strOfficerComment; } }

	/// <summary>
	/// The card of the given awake step; 0 outside the group's steps.
	/// </summary>
	public int GetCardID(int _nAwake)
	{
		if(_nAwake < 0 || _nAwake >= NUM_CARD)
		{
			return 0;
		}
		return m_nCardID[_nAwake];
	}

	/// <summary>
	/// The quest at a 1-based index of the group's story; 0 (no quest) outside it.
	/// </summary>
	public int GetQuestID(int _nIndex)
	{
		if(_nIndex < 1 || _nIndex > NUM_QUEST)
		{
			return 0;
		}
		return m_nQuestID[_nIndex - 1];
	}
}
