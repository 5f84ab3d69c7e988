/// <summary>
/// Holds one premium service entry, copied from position nIndex of the parallel arrays in
/// S_UT_PREMIUM_SERVICE. A nonzero BONUS_RECV value marks a pending bonus, and ShowedBonus clears
/// it so the bonus is reported once. Start and end times stay as strings, and
/// S_LIST_PREMIUM_SERVICE parses the end time.
/// </summary>
public class S_INFO_PREMIUM_SERVICE 
{
	int m_nPremiumServiceID;
	int m_nCounter;
	bool m_bBonusRecv;

	string m_strStartTime = string.Empty;
	string m_strEndTime = string.Empty;

	public S_INFO_PREMIUM_SERVICE()
	{
	}

	public int PREMIUM_SERVICE_ID
	{
		get { return m_nPremiumServiceID; }
	}

	public int BONUS_COUNTER
	{
		get { return m_nCounter; }
	}

	public string START_TIME
	{
		get { return m_strStartTime; }
	}

	public string END_TIME
	{
		get { return m_strEndTime; }
	}

	public bool BONUS_RECV
	{
		get { return m_bBonusRecv; }
	}
	
	public void SetPremiumService(S_UT_PREMIUM_SERVICE rUtPremiumService, int nIndex)
	{
		m_nPremiumServiceID = rUtPremiumService.ID[nIndex];
		m_nCounter = rUtPremiumService.COUNT[nIndex];
		m_strStartTime = rUtPremiumService.START_TIME[nIndex];
		m_strEndTime = rUtPremiumService.END_TIME[nIndex];
		m_bBonusRecv = rUtPremiumService.BONUS_RECV[nIndex] == 0 ? false : true;
	}

	public void ShowedBonus()
	{
		m_bBonusRecv = false;
	}
}
