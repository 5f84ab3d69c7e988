/*
 * Keeps the player's premium services in a dictionary keyed by service ID and answers questions
 * about them. InitPremiumService rebuilds the dictionary from a packet and must run before the
 * other methods, because the dictionary is only created there. The validity check and the effect
 * sum both compare each service's parsed end time with the server time.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class S_LIST_PREMIUM_SERVICE
{
	Dictionary<int, S_INFO_PREMIUM_SERVICE>		m_htPremiumServiceList;

	public S_LIST_PREMIUM_SERVICE()
	{
	}

	public Dictionary<int, S_INFO_PREMIUM_SERVICE> PREMIUM_SERVICE_LIST
	{
		get{ return m_htPremiumServiceList; }
	}

	public void InitPremiumService(S_UT_PREMIUM_SERVICE rUtPremiumService)
	{
		if(m_htPremiumServiceList == null) {
			m_htPremiumServiceList = new Dictionary<int, S_INFO_PREMIUM_SERVICE>();
		}
		m_htPremiumServiceList.Clear();

		for(int i = 0; i < rUtPremiumService.ID.Length; ++i) {
			S_INFO_PREMIUM_SERVICE rPremiumService = new S_INFO_PREMIUM_SERVICE();
			rPremiumService.SetPremiumService(rUtPremiumService, i);
			// Dictionary.Add throws on a repeated key, so each ID may appear only once in the
			// packet.
			m_htPremiumServiceList.Add(rUtPremiumService.ID[i], rPremiumService);
		}
	}

	/// <summary>
	/// Returns the first service with a pending bonus and clears its flag. Repeated calls hand out
	/// each pending service once, in dictionary enumeration order, then return null.
	/// </summary>
	public S_INFO_PREMIUM_SERVICE GetNotYetShowed()
	{
		foreach(var rPremiumService in m_htPremiumServiceList) {
			S_INFO_PREMIUM_SERVICE rInfoPremiumSerive = rPremiumService.Value;
			
			if(rInfoPremiumSerive == null) {
				continue;
			}
			
			if(rInfoPremiumSerive.BONUS_RECV == false) {
				continue;
			}
			
			rInfoPremiumSerive.ShowedBonus();
			
			return rInfoPremiumSerive;
		}

		return null;
	}
	
	public S_INFO_PREMIUM_SERVICE GetPremiumService(int nID)
	{
		foreach(var rPremiumService in m_htPremiumServiceList) {
			S_INFO_PREMIUM_SERVICE rInfoPremiumSerive = rPremiumService.Value;
			
			if(rInfoPremiumSerive == null) {
				continue;
			}
			
			if(rInfoPremiumSerive.PREMIUM_SERVICE_ID == nID) {
				return rInfoPremiumSerive;
			}
		}
		
		return null;
	}

	public bool IsValidPremiumService(int nID)
	{
		S_INFO_PREMIUM_SERVICE rInfoPremiumService = GetPremiumService(nID);
		if(rInfoPremiumService == null) {
			return false;
		}

		// DateTime.Parse throws on an unparsable end time. A service stays valid up to and
		// including its end time.
		DateTime rEndTime = DateTime.Parse(rInfoPremiumService.END_TIME);
		if(rEndTime < MgrGVPlayer.SYSTEM.SERVER_TIME) {
			return false;
		}

		return true;
	}

	public int GetEffectValue(E_REWARD_LIMITED_TIME_BOOST eKind)
	{
		int nTotalValue = 0;

		foreach(var rvalue in m_htPremiumServiceList)
		{
			S_INFO_PREMIUM_SERVICE rInfoPremiumSerive = rvalue.Value;

			if(rInfoPremiumSerive == null) {
				continue;
			}

			DateTime rEndTime = DateTime.Parse(rInfoPremiumSerive.END_TIME);
			if(rEndTime < MgrGVPlayer.SYSTEM.SERVER_TIME) {
				continue;
			}

			S_FIX_PREMIUM_SERVICE rFixPremiumSerive = MgrGVFix.FindDataPremiumService(rInfoPremiumSerive.PREMIUM_SERVICE_ID);
			if(rFixPremiumSerive == null) {
				continue;
			}
			
			// Per service, only the first slot matching eKind counts, and the values from all
			// unexpired services add up. Example: two active services with effects 10 and 5 for
			// the kind give 15.
			for(int nIndex = 0; nIndex < rFixPremiumSerive.TIME_SERVICE_KIND.Length; ++nIndex)
			{
				if(rFixPremiumSerive.TIME_SERVICE_KIND[nIndex] != (int)eKind)
					continue;

				nTotalValue += rFixPremiumSerive.TIME_SERVICE_EFFECT[nIndex];
				break;
			}
		}

		return nTotalValue;
	}
}
