/*
 * Keeps premium service login bonus records keyed by ID. FindByID fetches one directly, while
 * GetList and GetTotalCount scan every stored record, matching on the premium service ID plus
 * either the counter or the full bonus kind, ID and count.
 */
using System.Collections.Generic;

public class S_FIX_ARRAY_PREMIUM_SERVICE_LOGIN_BONUS : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_PREMIUM_SERVICE_LOGIN_BONUS() : base()
	{
	}
	
	public S_FIX_PREMIUM_SERVICE_LOGIN_BONUS FindByID(int _id)
	{
		if ( m_htData.ContainsKey(_id) )
		{
			return (S_FIX_PREMIUM_SERVICE_LOGIN_BONUS)m_htData[_id];
		}
		return null;
	}

	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_PREMIUM_SERVICE_LOGIN_BONUS(_line, _line_local);
	}

	/// <summary>
	/// Collects, in the collection's enumeration order, every record whose PREMIUM_SERVICE_ID and
	/// COUNTER both match; returns an empty list, never null, when none do.
	/// </summary>
	public List<S_FIX_PREMIUM_SERVICE_LOGIN_BONUS> GetList(int nID, int nCnt)
	{
		List<S_FIX_PREMIUM_SERVICE_LOGIN_BONUS>		listRet = new List<S_FIX_PREMIUM_SERVICE_LOGIN_BONUS>();
		foreach (KeyValuePair<int, S_FIX_BASE> data in m_htData)
		{
			S_FIX_PREMIUM_SERVICE_LOGIN_BONUS rewardData = data.Value as S_FIX_PREMIUM_SERVICE_LOGIN_BONUS;
			if (rewardData.PREMIUM_SERVICE_ID == nID &&
				rewardData.COUNTER == nCnt)
			{
				listRet.Add(rewardData);
			}
		}

		return listRet;
	}

	/// <summary>
	/// Counts records matching all four values exactly; e.g. two rows sharing service, bonus kind,
	/// bonus ID and bonus count give 2, and no match gives 0.
	/// </summary>
	public int GetTotalCount(int nID, int nBonusKind, int nBonusID, int nBonusCnt)
	{
		int nRet = 0;
		foreach (KeyValuePair<int, S_FIX_BASE> data in m_htData)
		{
			S_FIX_PREMIUM_SERVICE_LOGIN_BONUS rewardData = data.Value as S_FIX_PREMIUM_SERVICE_LOGIN_BONUS;
			if (rewardData.PREMIUM_SERVICE_ID == nID &&
				rewardData.BONUS_KIND == nBonusKind &&
				rewardData.BONUS_ID == nBonusID &&
				rewardData.BONUS_CNT == nBonusCnt)
			{
				nRet++;
			}
		}

		return nRet;
	}
}
