using System.Collections.Generic;

/// <summary>
/// カードマスターの配列
/// </summary>
public class S_FIX_ARRAY_CARD : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_CARD()
	{
	}

	/// <summary>
	/// Returns null when the ID is absent or the row has another type.
	/// </summary>
	public S_FIX_CARD FindByID(int _id)
	{
		if(!m_htData.ContainsKey(_id))
		{
			return null;
		}

		return m_htData[_id] as S_FIX_CARD;
	}

	/// <summary>
	/// The highest portrait ID of all cards (the portraits are numbered from 1).
	/// </summary>
	public int GetMaxImageID()
	{
		int nMax = 0;
		foreach(KeyValuePair<int, S_FIX_BASE> pair in m_htData)
		{
			S_FIX_CARD card = pair.Value as S_FIX_CARD;
			if(card != null && card.IMAGE_ID > nMax)
			{
				nMax = card.IMAGE_ID;
			}
		}
		return nMax;
	}

	/// <summary>
	/// How many cards of a rank the scout draws from: the free scout draws the cards flagged
	/// LOT_PROB_FREE, any other the cards flagged LOT_PROB_PAY (as GVPPScout picks them). The
	/// rank's share of the scout is split evenly among them.
	/// </summary>
	public int GetSPScoutCount(S_FIX_SCOUT_MANAGE _rManage, int _nRank)
	{
		bool bFree = (_rManage != null && _rManage.IsFree());
		int nCount = 0;
		foreach(KeyValuePair<int, S_FIX_BASE> pair in m_htData)
		{
			S_FIX_CARD card = pair.Value as S_FIX_CARD;
			if(card == null || card.RANK != _nRank)
			{
				continue;
			}
			if((bFree ? card.LOT_PROB_FREE : card.LOT_PROB_PAY) == 1)
			{
				++nCount;
			}
		}
		return nCount;
	}

	/// <summary>
	/// The cards whose officer has the given sex (E_OFFICER_SEX), for the anti-macro portrait quiz.
	/// </summary>
	public List<S_FIX_CARD> GetAntimacroList(int _nSex)
	{
		List<S_FIX_CARD> arRet = new List<S_FIX_CARD>();
		foreach(KeyValuePair<int, S_FIX_BASE> pair in m_htData)
		{
			S_FIX_CARD card = pair.Value as S_FIX_CARD;
			if(card == null)
			{
				continue;
			}
			S_FIX_OFFICER officer = MgrGVFix.FindDataOfficer(card.OFFICER_ID);
			if(officer != null && officer.SEX == _nSex)
			{
				arRet.Add(card);
			}
		}
		return arRet;
	}

	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_CARD(_line, _line_local);
	}
}
