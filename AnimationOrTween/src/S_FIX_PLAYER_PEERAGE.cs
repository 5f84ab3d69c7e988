/*
 * Holds one player rank record: the required contribution, a start and end choice ID for each of
 * five kingdoms, and a name from an optional localized line. GetQuestStID and GetQuestEdID take
 * kingdom IDs 1 to 5.
 */
#region USING
using System;
using UnityEngine;
#endregion

/// <summary>
/// S_FIX_PLAYER_PEERAGE
/// </summary>
public class S_FIX_PLAYER_PEERAGE : S_FIX_BASE
{
	#region Member Variables	
	/// <summary>必要貢献値</summary>
	protected int			m_nContribution;
	/// <summary>爵位名</summary>
	protected string		m_strName = string.Empty;
	/// <summary>開始選択肢ID</summary>
	protected int[]			m_arQuestStartID = new int[5];
	/// <summary>終了選択肢ID</summary>
	protected int[]			m_arQuestEndID = new int[5];
	#endregion

	#region Member Functions
	/// <summary>Constructor.</summary>
    public S_FIX_PLAYER_PEERAGE(string _line, string _line_local)
	{
		if(_line != null)
		{
			string[] _tokens = _line.Split(',');
			int _idx = 0;
			m_nID = ParseINT(_tokens, _idx++);
			m_nContribution = ParseINT(_tokens, _idx++);
			// Start and end IDs alternate after the first two tokens. Kingdom index i takes tokens
			// 2+2i and 3+2i, so kingdom 3 (index 2) reads tokens 6 and 7.
			for(int i=0; i<5; ++i)
			{
				m_arQuestStartID[i] = ParseINT(_tokens, _idx++);
				m_arQuestEndID[i] = ParseINT(_tokens, _idx++);
			}
		}

		// Runs after the main line so that CheckLocalizeIndex can compare token 0 with the already
		// parsed m_nID.
		if(_line_local != null && _line_local != string.Empty)
		{	// ローカライズテキスト
			string[] _tokens = _line_local.Split(',');
			CheckLocalizeIndex(m_nID, int.Parse(_tokens[0]));
			m_strName = _tokens[1];
		}
	}
	#endregion
	#region Properties 
	/// <summary>貢献値</summary>
	public int CONTRIBUTION{ get{ return m_nContribution; } }
	/// <summary>爵位名</summary>
	public string NAME{ get{ return m_strName; } }
	/// <summary>選択肢ID(開始)</summary>
	public int GetQuestStID(int nKingdomID)
	{ 
		// Kingdom IDs outside 1 to 5 return 0 instead of indexing the array, which maps ID 1 to
		// slot 0.
		if (nKingdomID <= 0 || nKingdomID > 5) return 0; 
		return m_arQuestStartID[nKingdomID-1]; 
	}
	/// <summary>選択肢ID(終了)</summary>
	public int GetQuestEdID(int nKingdomID)
	{ 
		if (nKingdomID <= 0 || nKingdomID > 5) return 0; 
		return m_arQuestEndID[nKingdomID-1];	
	}
	#endregion
}
