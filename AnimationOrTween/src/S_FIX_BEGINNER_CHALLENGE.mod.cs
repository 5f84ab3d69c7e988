/*
 * Maps each beginner challenge row to two reward item triples of type, ID and count, read from
 * data columns 1 to 6 after the ID in column 0. A name and a description come from localized
 * columns 1 and 2. The array class builds rows through CreateData and returns them by ID, or null
 * when the ID is absent.
 */
using UnityEngine;

public class S_FIX_BEGINNER_CHALLENGE : S_FIX_BASE
{
	protected	int		m_nItem1_Type;
	protected	int		m_nItem1_ID;
	protected	int		m_nItem1_Num;
	
	protected	int		m_nItem2_Type;
	protected	int		m_nItem2_ID;
	protected	int		m_nItem2_Num;
	
	protected	string	m_strChallengeName	= string.Empty;
	protected	string	m_strChallengeInfo	= string.Empty;

	public S_FIX_BEGINNER_CHALLENGE(string _line, string _line_local)
	{
		if (_line != null)
		{
			string[]	arLine = _line.Split(',');
			
			// Blank or missing columns give zero, so a row without a second item reads as type, ID
			// and count 0.
			m_nID		= ParseINT(arLine,	0);
			
			m_nItem1_Type	= ParseINT(arLine,	1);
			m_nItem1_ID		= ParseINT(arLine,	2);
			m_nItem1_Num	= ParseINT(arLine,	3);
			
			m_nItem2_Type	= ParseINT(arLine,	4);
			m_nItem2_ID		= ParseINT(arLine,	5);
			m_nItem2_Num	= ParseINT(arLine,	6);
		}
		
		if (_line_local != null && _line_local != string.Empty)
		{
			string[]	arLineLocal = _line_local.Split(',');
			CheckLocalizeIndex(m_nID, int.Parse(arLineLocal[0]));
			
			// The localized row needs at least three columns; a shorter one throws on index 2.
			m_strChallengeName	= arLineLocal[1];
			m_strChallengeInfo	= arLineLocal[2];
		}
	}
	
	public	int		ITEM1_TYPE	{ get { return m_nItem1_Type;		} }
	public	int		ITEM1_ID	{ get { return m_nItem1_ID;			} }
	public	int		ITEM1_NUM	{ get { return m_nItem1_Num;		} }
	public	int		ITEM2_TYPE	{ get { return m_nItem2_Type;		} }
	public	int		ITEM2_ID	{ get { return m_nItem2_ID;			} }
	public	int		ITEM2_NUM	{ get { return m_nItem2_Num;		} }
	public	string	CHALLENGE_NAME	{ get { return m_strChallengeName;	} }
	public	string	CHALLENGE_INFO	{ get { return m_strChallengeInfo;	} }
}

public class S_FIX_ARRAY_BEGINNER_CHALLENGE : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_BEGINNER_CHALLENGE()
	{
	}
	
	//////////////////////////////////////////////////////////////////////////
	// FindByÏ¤ÈÏ¤á
	public S_FIX_BEGINNER_CHALLENGE FindByID(int _id)
	{
		if (!m_htData.ContainsKey(_id))	return null;
		return m_htData[_id] as S_FIX_BEGINNER_CHALLENGE;
	}
	//////////////////////////////////////////////////////////////////////////
	
	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_BEGINNER_CHALLENGE(_line, _line_local);
	}
}
