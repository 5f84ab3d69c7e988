/*
 * Describes beginner invite rewards: each row holds an invite count, a target type, three
 * per-region target counts and up to three reward item triples. A target description comes from
 * the localized row. The array class builds rows through CreateData and looks them up by ID, and
 * SortAsc copies every loaded row into a list ordered by the comparer below.
 */
using UnityEngine;
using System.Collections.Generic;

public class S_FIX_BEGINNER_INVITE : S_FIX_BASE
{
	protected	int		m_nInviteNum;
	protected	int		m_nTargetType;
	protected	int		m_nTargetNum_SC;
	protected	int		m_nTargetNum_TC;
	protected	int		m_nTargetNum_KR;

	protected	int		m_nItem1Type;
	protected	int		m_nItem1ID;
	protected	int		m_nItem1Num;

	protected	int		m_nItem2Type;
	protected	int		m_nItem2ID;
	protected	int		m_nItem2Num;

	protected	int		m_nItem3Type;
	protected	int		m_nItem3ID;
	protected	int		m_nItem3Num;

	protected	string	m_strTargetInfo	= string.Empty;

	public S_FIX_BEGINNER_INVITE(string _line, string _line_local)
	{
		if (_line != null)
		{
			string[]	arLine = _line.Split(',');
			
			// Columns follow a fixed order: 0 ID, 1 invite count, 2 target type, 3 to 5 target
			// counts, then items in groups of three from column 6; a blank column reads as zero.
			m_nID		= ParseINT(arLine,	0);
			
			m_nInviteNum	= ParseINT(arLine,	1);

			m_nTargetType	= ParseINT(arLine,	2);
			m_nTargetNum_SC	= ParseINT(arLine,	3);
			m_nTargetNum_TC	= ParseINT(arLine,	4);
			m_nTargetNum_KR	= ParseINT(arLine,	5);

			m_nItem1Type	= ParseINT(arLine,	6);
			m_nItem1ID		= ParseINT(arLine,	7);
			m_nItem1Num		= ParseINT(arLine,	8);
			
			m_nItem2Type	= ParseINT(arLine,	9);
			m_nItem2ID		= ParseINT(arLine,	10);
			m_nItem2Num		= ParseINT(arLine,	11);
			
			m_nItem3Type	= ParseINT(arLine,	12);
			m_nItem3ID		= ParseINT(arLine,	13);
			m_nItem3Num		= ParseINT(arLine,	14);
		}
		
		if (_line_local != null && _line_local != string.Empty)
		{
			string[]	arLineLocal = _line_local.Split(',');
			CheckLocalizeIndex(m_nID, int.Parse(arLineLocal[0]));
			
			m_strTargetInfo	= arLineLocal[1];
		}
	}
	
	public	int		INVITE_NUM			{ get { return m_nInviteNum;	} }

	public	int		TARGET_TYPE			{ get { return m_nTargetType;	} }
	public	int		TARGET_NUM_SC		{ get { return m_nTargetNum_SC;	} }
	public	int		TARGET_NUM_TC		{ get { return m_nTargetNum_TC;	} }
	public	int		TARGET_NUM_KR		{ get { return m_nTargetNum_KR;	} }

	public	int		ITEM1_TYPE			{ get { return m_nItem1Type;	} }
	public	int		ITEM1_ID			{ get { return m_nItem1ID;		} }
	public	int		ITEM1_NUM			{ get { return m_nItem1Num;		} }

	public	int		ITEM2_TYPE			{ get { return m_nItem2Type;	} }
	public	int		ITEM2_ID			{ get { return m_nItem2ID;		} }
	public	int		ITEM2_NUM			{ get { return m_nItem2Num;		} }

	public	int		ITEM3_TYPE			{ get { return m_nItem3Type;	} }
	public	int		ITEM3_ID			{ get { return m_nItem3ID;		} }
	public	int		ITEM3_NUM			{ get { return m_nItem3Num;		} }

	public	string	TARGET_INFO	{ get { return m_strTargetInfo;	} }
}

public class S_FIX_ARRAY_BEGINNER_INVITE : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_BEGINNER_INVITE()
	{
	}
	
	//////////////////////////////////////////////////////////////////////////
	// FindByÏ¤ÈÏ¤á
	public S_FIX_BEGINNER_INVITE FindByID(int _id)
	{
		if (!m_htData.ContainsKey(_id))	return null;
		return m_htData[_id] as S_FIX_BEGINNER_INVITE;
	}
	//////////////////////////////////////////////////////////////////////////
	
	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_BEGINNER_INVITE(_line, _line_local);
	}
	
	public List<S_FIX_BEGINNER_INVITE> SortAsc()
	{
		List<S_FIX_BEGINNER_INVITE>	arSortData = new List<S_FIX_BEGINNER_INVITE>();
		// The list draws from the ID dictionary only, so rows filed by identify string are left
		// out.
		foreach (S_FIX_BASE rFixBase in m_htData.Values)
		{
			arSortData.Add(rFixBase as S_FIX_BEGINNER_INVITE);
		}
		
		// List.Sort is not stable, so rows equal on all three keys may come out in any order.
		arSortData.Sort(BeginnerInviteRewardComparer);
		
		return	arSortData;
	}

	public static int BeginnerInviteRewardComparer(S_FIX_BEGINNER_INVITE rA, S_FIX_BEGINNER_INVITE rB)
	{
		// Orders by target type, then by the TC target count, then by invite count, all ascending;
		// the SC and KR counts take no part. Example: type 1 with TC 5 sorts before type 1 with TC
		// 10, and both before any type 2 row.
		if (rA.TARGET_TYPE != rB.TARGET_TYPE) return rA.TARGET_TYPE - rB.TARGET_TYPE;
		if (rA.TARGET_NUM_TC != rB.TARGET_NUM_TC) return rA.TARGET_NUM_TC - rB.TARGET_NUM_TC;
		return rA.INVITE_NUM - rB.INVITE_NUM;
	}
}
