/*
 * Holds one base's city level, investment, alliance port and intimacy values copied from the
 * server record, and maps the city level to a development stage.
 */
using UnityEngine;

public class S_INFO_POINT_BASE
{
	int 			m_nID;
	byte			m_nCityLv;
	ushort			m_nInvestment;
	byte			m_nAlliancePort;
	ushort			m_nInvestUnit;
	byte[]			m_arIntimacy;

	public S_INFO_POINT_BASE()
	{
		// The default constructor gives a five-entry intimacy array, while the record constructor
		// keeps the record's own array.
		m_arIntimacy = new byte[5];
	}

	public S_INFO_POINT_BASE(S_UT_POINT_BASE rData, int nPointID)
	{
		m_nID = nPointID;
		m_nCityLv = rData.CITY_LV;
		m_nInvestment = rData.INVESTMENT;
		m_nAlliancePort = rData.ALLIANCE_PORT;
		m_nInvestUnit = rData.INVEST_UNIT;
		m_arIntimacy = rData.INTIMACY;
	}

	public int POINT_ID
	{
		get{ return m_nID; }
	}

	public int CITY_LV
	{
		get{ return m_nCityLv; }
	}

	public int INVESTMENT
	{
		get{ return m_nInvestment; } 
	}

	public int ALLIANCE_PORT
	{
		get{ return m_nAlliancePort; }
	}

	public int INVEST_UNIT
	{
		get{ return m_nInvestUnit; }
	}

	public byte[] INTIMACY
	{
		get{ return m_arIntimacy; }
	}

	/// <summary>
	/// Every ten city levels make one stage, held to 1..3. Example: level 15 gives 14 / 10 + 1 = 2,
	/// level 35 gives 4, clamped to 3, and level 0 gives 1.
	/// </summary>
	public int GetDevLevel()
	{
		int nLevel = (m_nCityLv - 1) / 10 + 1;
		nLevel = Mathf.Clamp(nLevel, 1, 3);

		return nLevel;
	}
}
