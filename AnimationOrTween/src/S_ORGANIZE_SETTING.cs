/*
 * Holds one fleet formation: the ship the player boards, an ordered list of ship UIDs and three
 * parallel captain lists keyed by power kind (AP, BP, CP). Slot i in each captain list belongs to
 * the ship at slot i. Entries whose IsZero is true mark empty slots and are filtered out by the
 * list getters. The getters turn this state into fixed 15-element ID arrays, active subsets or
 * per-kind views, and the restriction check uses the available-captain view.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class S_ORGANIZE_SETTING {	
	public S_INFO_UID m_rSelShip;  // 搭乗艦.
	/// <summary>
	/// Number of leading ship slots that GetActiveShipList returns; it must not exceed
	/// m_arShipUID.Count.
	/// </summary>
	public byte m_nActive = 0;     // アクティブ設定の人数.
	public List<S_INFO_UID> m_arShipUID;   // 編成用艦船UID.
	public List<S_INFO_UID> m_arCapAPUID;  // 戦闘指揮官A系UID.
	public List<S_INFO_UID> m_arCapCPUID;  // 戦闘指揮官C系UID.
	public List<S_INFO_UID> m_arCapBPUID;  // 戦闘指揮官B系UID.
	public int m_nTotalAP = 0; // 合計AP.
	public int m_nTotalCP = 0; // 合計CP.
	public int m_nTotalBP = 0; // 合計BP.
	/// <summary>
	/// The three rental bonus fields below are plain data holders that nothing in this class reads.
	/// </summary>
	public byte m_nPresetNo = 0;
	public int m_nRentalKeyMapBonusAP;	// 貸与中の鍵マップタイプと同じ経験値タイプ士官が艦隊に含まれていた場合、艦隊AP合計が増える
	public int m_nRentalKeyMapBonusBP;	// 貸与中の鍵マップタイプと同じ経験値タイプ士官が艦隊に含まれていた場合、艦隊BP合計が増える
	public int m_nRentalKeyMapBonusCP;	// 貸与中の鍵マップタイプと同じ経験値タイプ士官が艦隊に含まれていた場合、艦隊CP合計が増える

	public S_ORGANIZE_SETTING()
	{
		m_nActive = 0;
		m_nPresetNo = 0;
		
		m_arShipUID = new List<S_INFO_UID>();
		m_arCapAPUID = new List<S_INFO_UID>();
		m_arCapCPUID = new List<S_INFO_UID>();
		m_arCapBPUID = new List<S_INFO_UID>();
	}
	
	// 指定のUIDが存在するかチェック.
	public bool IsContain(S_INFO_UID rUID)
	{
		// Matches by ID against the three captain lists only; ships are not searched.
		if(m_arCapAPUID.Find(k=>k.ID == rUID.ID) != null)
		{
			return true;
		}
		if(m_arCapBPUID.Find(k=>k.ID == rUID.ID) != null)
		{
			return true;
		}
		if(m_arCapCPUID.Find(k=>k.ID == rUID.ID) != null)
		{
			return true;
		}
		return false;
	}

	public List<S_INFO_UID> GetActiveShipList()
	{
		List<S_INFO_UID> arRet = new List<S_INFO_UID>();
		// Copies the first m_nActive ships in order, including any empty slots among them.
		for(int i=0; i<m_nActive; i++)
		{
			arRet.Add(m_arShipUID[i]);
		}
		return arRet;
	}
	
	public List<S_INFO_UID> GetActiveOfficerList()
	{
		// Collects the non-empty captains grouped by kind: all AP, then all BP, then all CP.
		List<S_INFO_UID> arRet = new List<S_INFO_UID>();
		
		foreach(S_INFO_UID UID in m_arCapAPUID)
		{
			if(UID.IsZero()) continue;
			arRet.Add(UID);
		}
		
		foreach(S_INFO_UID UID in m_arCapBPUID)
		{
			if(UID.IsZero()) continue;
			arRet.Add(UID);
		}
		
		foreach(S_INFO_UID UID in m_arCapCPUID)
		{
			if(UID.IsZero()) continue;
			arRet.Add(UID);
		}
		
		return arRet;
	}
	
	public List<S_INFO_UID> GetActiveCaptainList(E_OFFICER_POW_KIND eKind)
	{
		List<S_INFO_UID> arRet = new List<S_INFO_UID>();
		
		switch(eKind)
		{
		case E_OFFICER_POW_KIND.AP:
			foreach(S_INFO_UID UID in m_arCapAPUID)
			{
				if(UID.IsZero()) continue;
				arRet.Add(UID);
			}
			break;
		case E_OFFICER_POW_KIND.BP:
			foreach(S_INFO_UID UID in m_arCapBPUID)
			{
				if(UID.IsZero()) continue;
				arRet.Add(UID);
			}
			break;
		case E_OFFICER_POW_KIND.CP:
			foreach(S_INFO_UID UID in m_arCapCPUID)
			{
				if(UID.IsZero()) continue;
				arRet.Add(UID);
			}
			break;
		}
		
		return arRet;
	}
	
	public ulong[] GetShipUID()
	{
		// Always returns 15 IDs: slots past the list's end are padded with 0 and entries beyond 15
		// are dropped. For example, three ships give [id0, id1, id2, 0, …, 0].
		ulong[] aRet = new ulong[15];
		
		for(int i=0; i<15; i++)
		{
			if(i >= m_arShipUID.Count)
			{
				aRet[i] = 0;
				continue;
			}
			
			aRet[i] = m_arShipUID[i].ID;
		}
		
		return aRet;
	}
	
	public ulong[] GetCapAPUID()
	{
		ulong[] aRet = new ulong[15];
		
		for(int i=0; i<15; i++)
		{
			if(i >= m_arCapAPUID.Count)
			{
				aRet[i] = 0;
				continue;
			}
			
			aRet[i] = m_arCapAPUID[i].ID;
		}
		
		return aRet;
	}
	
	public ulong[] GetCapCPUID()
	{
		ulong[] aRet = new ulong[15];
		
		for(int i=0; i<15; i++)
		{
			if(i >= m_arCapCPUID.Count)
			{
				aRet[i] = 0;
				continue;
			}
			
			aRet[i] = m_arCapCPUID[i].ID;
		}
		
		return aRet;
	}
	
	public ulong[] GetCapBPUID()
	{
		ulong[] aRet = new ulong[15];
		
		for(int i=0; i<15; i++)
		{
			if(i >= m_arCapBPUID.Count)
			{
				aRet[i] = 0;
				continue;
			}
			
			aRet[i] = m_arCapBPUID[i].ID;
		}
		
		return aRet;
	}
	
	public List<S_INFO_UID> GetFlagShipOfficerList()
	{
		List<S_INFO_UID> arRet = new List<S_INFO_UID>();
		// Slot 0 is the flagship position; each of the three captain lists must hold at least one
		// entry or the indexing throws.
		arRet.Add(m_arCapAPUID[0]);
		arRet.Add(m_arCapBPUID[0]);
		arRet.Add(m_arCapCPUID[0]);
		return arRet;
	}
	
	public S_INFO_UID GetFlagShipOfficer(E_OFFICER_POW_KIND eKind)
	{
		if(eKind == E_OFFICER_POW_KIND.AP)
		{
			return m_arCapAPUID[0];
		}
		else if(eKind == E_OFFICER_POW_KIND.BP)
		{
			return m_arCapBPUID[0];
		}
		else if(eKind == E_OFFICER_POW_KIND.CP)
		{
			return m_arCapCPUID[0];
		}
		
		// A kind other than AP, BP or CP yields a UID built from 0.
		return new S_INFO_UID(0);
	}
	
	//burn艦でない艦と同じ位置の士官はbattleで参照されないので外す
	public List<S_INFO_UID> GetAvailableCaptainList()
	{
		List<S_INFO_UID> arRet = new List<S_INFO_UID>();
		
		// Only the first 4 slots are checked. A captain counts only when the ship at the same
		// index exists and is non-empty. For example, ships [A, empty, B] with AP [a0, a1, a2]
		// give a0 and a2. The result is ordered per slot as AP, BP, CP.
		for (int i = 0; i < 4; i++)
		{
			if (i >= m_arShipUID.Count||m_arShipUID [i].IsZero ())
			{
				continue;
			}
			if (i < m_arCapAPUID.Count)
			{
				S_INFO_UID UID = m_arCapAPUID [i];
				if (!UID.IsZero ())
				{
					arRet.Add (UID);
				}
			}
			if (i < m_arCapBPUID.Count)
			{
				S_INFO_UID UID = m_arCapBPUID [i];
				if (!UID.IsZero ())
				{
					arRet.Add (UID);
				}
			}
			if (i < m_arCapCPUID.Count)
			{
				S_INFO_UID UID = m_arCapCPUID [i];
				if (!UID.IsZero ())
				{
					arRet.Add (UID);
				}
			}
		}
		return arRet;
	}
	public List<S_INFO_UID> GetAvailableCaptainList(E_OFFICER_POW_KIND eKind)
	{
		List<S_INFO_UID> arRet = new List<S_INFO_UID>();

		// The kind selects the captain list; the slot filtering then follows the same 4-slot rule
		// as the parameterless overload.
		List<S_INFO_UID> arLU = null;

		switch (eKind)
		{
		case E_OFFICER_POW_KIND.AP:
			arLU = m_arCapAPUID;
			break;
		case E_OFFICER_POW_KIND.BP:
			arLU = m_arCapBPUID;
			break;
		case E_OFFICER_POW_KIND.CP:
			arLU = m_arCapCPUID;
			break;
		}

		for (int i = 0; i < 4; i++)
		{
			if (i >= m_arShipUID.Count||m_arShipUID [i].IsZero ())
			{
				continue;
			}
			if (i < arLU.Count)
			{
				S_INFO_UID UID = arLU [i];
				if (!UID.IsZero ())
				{
					arRet.Add (UID);
				}
			}
		}

		return arRet;
	}

	/// <summary>
	/// 現在編成されている艦隊のチェック
	/// </summary>
	/// <returns><c>true</c>, if current fleet restriction was chked, <c>false</c> otherwise.</returns>
	/// <param name="eRestriction">E restriction.</param>
	public bool ChkCurFleetRestriction(E_EVENT_BONUS_CONDITION eRestriction)
	{
		// The restriction is checked only against captains whose ship slot is occupied within the
		// first four slots.
		return S_INFO_FLEET.ChkRestriction(GetAvailableCaptainList(), eRestriction);
	}
}
