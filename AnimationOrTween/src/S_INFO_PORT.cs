/*
 * Holds the state of the port being entered: trade goods, ally and enemy nation, sea danger,
 * fashion item, entry permission, sneak and warp flags, and a finished tow. Init resets the state
 * through Clear, copies a port packet, and applies the entry state through SetPermit. While the
 * player's current event ID is above zero, Clear and SetPermit leave the permit and sneak flags
 * untouched and Init leaves the warp flag alone, so those values carry over. Name lookups go
 * through fixed data and give an empty string when nothing matches.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class S_INFO_PORT
{
	public class S_COMPLETED_TOW
	{
		public ushort m_nTowFinishedMap = 0;
		public int m_nSalvagePtOnEntry = 0;
		public bool m_bTowFinishedSuccessfully = true;
		public ulong m_nSkillOfficerUID = 0;
		public ushort m_nSkillID = 0;

		public S_COMPLETED_TOW( ushort nTowFinishedMap, int nSalvagePtOnEntry, bool bTowFinishedSuccessfully, ulong nSkillOfficerUID, ushort nSkillID)
		{
			m_nTowFinishedMap= nTowFinishedMap;
			m_nSalvagePtOnEntry = nSalvagePtOnEntry;
			m_bTowFinishedSuccessfully = bTowFinishedSuccessfully;
			m_nSkillOfficerUID = nSkillOfficerUID;
			m_nSkillID = nSkillID;
		}
	}

	S_COMPLETED_TOW			m_CompletedTow;
	List<int>				m_arTradeID;
	int						m_nAllyNationID;
	int 					m_nEnemyNationID;
	int						m_nSeaDanger;
	int						m_nFashionID;
	int						m_nNeedPeerage;

	bool					m_bFirstEnter;

	bool            		m_bPermitEnter = true;
    bool            		m_bSneak; 

	bool					m_bWarp;

	public S_INFO_PORT()
	{
		m_arTradeID = new List<int>();
	}

	public int SEA_DANGER
	{
		get{ return m_nSeaDanger; }
	}

	public int ALLY_NATION_ID
	{
		get{ return m_nAllyNationID; }
	}

	public int ENEMY_NATION_ID
	{
		get{ return m_nEnemyNationID; }
	}

	public int FASHION_ID
	{
		get{ return m_nFashionID; }
	}

	public int NEED_PEERAGE
	{
		get{ return m_nNeedPeerage; }
	}

	public bool FIRST_ENTER
	{
		get{ return m_bFirstEnter; }
		set{ m_bFirstEnter = value; }
	}

	public bool PERMIT_ENTER
	{
		set{ m_bPermitEnter = value;}
		get{ return m_bPermitEnter; }
	}

	public bool SNEAK
	{
		set {m_bSneak = value; }
		get {return m_bSneak; }
	}

	public S_COMPLETED_TOW COMPLETED_TOW
	{
		set {m_CompletedTow = value;}
		get {return m_CompletedTow;}
	}

	public bool WARP
	{
		get{ return m_bWarp; }
	}

	public List<int> TRADE_ARRAY
	{
		get{ return m_arTradeID; }
	}

	/// <summary>
	/// Clear must run first, because it resets the first-enter, permit and sneak flags, so the
	/// packet only sets them where they differ.
	/// </summary>
	public void Init(S_UT_PORTINFO rUTPortInfo, S_COMPLETED_TOW CompletedTow = null)
	{
		Clear();

		COMPLETED_TOW = CompletedTow;

		if(rUTPortInfo.TRADE_ID != null) {
			for(int index = 0; index < rUTPortInfo.TRADE_ID.Length; ++index) {
			    // Zero trade IDs are skipped, so TRADE_ARRAY holds only real entries.
			    if(rUTPortInfo.TRADE_ID[index] == 0) {
					continue;
				}
	
				m_arTradeID.Add(rUTPortInfo.TRADE_ID[index]);
			}	
		}

	    m_nAllyNationID = rUTPortInfo.ALLY_NATION_ID;
	    m_nEnemyNationID = rUTPortInfo.ENEMY_NATION_ID;
		m_nSeaDanger = rUTPortInfo.SEA_DANGER;
	    m_nFashionID = rUTPortInfo.FASHION_ID;
		
		// Only ever sets the flag. A zero value relies on Clear having reset it.
		if(rUTPortInfo.FIRST_ENTER > 0) {
			m_bFirstEnter = true;
		}

		SetPermit(rUTPortInfo.PERMIT_ENTER);

		m_nNeedPeerage = rUTPortInfo.NEED_PEERAGE;

		// Clear does not reset m_bWarp, so during an event the previous warp state is kept.
		if(MgrGVPlayer.EVENT_LIST.CURRENT_ID == 0) {
			m_bWarp = rUTPortInfo.ENABLE_WARP == 1;
		}
	}

	public void SetPermit(int _state)
	{
		if(MgrGVPlayer.EVENT_LIST.CURRENT_ID > 0) {
			return;
		}

		//3 : 출입불가
		//4 : 몰래들어가기 가능
		//5 : 출입가능
		if(_state == 3 || _state == 4) {
			m_bPermitEnter = false;
		}

		// State 4 also sets sneak. Any other value, including 5, changes nothing here, so the
		// permit stays as Clear left it.
		if(_state == 4) {
			m_bSneak = true;
		} 
	}

	public void Clear()
	{
		m_arTradeID.Clear();

		m_nAllyNationID = 0;
		m_nEnemyNationID = 0;
		m_nSeaDanger = 0;
		m_nFashionID = 0;
		
		m_bFirstEnter = false;
		m_CompletedTow = null;

		// Permit and sneak return to their defaults only when no event is running.
		if(MgrGVPlayer.EVENT_LIST.CURRENT_ID > 0) {
			return;
		}

		m_bPermitEnter = true;
		m_bSneak = false;
	}

	public void SetFashionID(int nFashion)
	{
		m_nFashionID = nFashion;
	}

	public string GetRandTradeName()
	{
		// Random.Range with int bounds excludes the upper bound, giving an index from 0 to Count -
		// 1. The list needs at least one ID, or the lookup throws.
		int nRandIndex = UnityEngine.Random.Range(0, m_arTradeID.Count);
		int nTradeID = m_arTradeID[nRandIndex];

		S_FIX_TRADE_GOODS rTradeInfo = MgrGVFix.FindDataTradeGoods(nTradeID);
		if(rTradeInfo == null) {
			return string.Empty;
		}

		return rTradeInfo.NAME;
	}

	public string GetAllyNationName()
	{
		S_FIX_NATION rNation = MgrGVFix.FindDataNation(m_nAllyNationID);
		if(rNation == null) {
			return string.Empty;
		}

		return rNation.NAME;
	}

	public string GetFashionName()
	{
		S_FIX_TRADE_GOODS rFashion = MgrGVFix.FindDataTradeGoods(m_nFashionID);
		if(rFashion == null) {
			return string.Empty;
		}

		return rFashion.NAME;
	}
}
