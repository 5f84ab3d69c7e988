/*
 * Holds one player fleet's state: its position on the sea map, its ship slots, and three parallel
 * lists of captain UIDs for AP, CP and BP. These lists are indexed by the same slot as the ship
 * list, and only the first four slots are used for most totals. Init loads everything from an
 * S_UT_FLEET record, and the many queries then resolve UIDs through the MgrGVPlayer card, ship and
 * rental managers and MgrGVFix data lookups. Power, crew, range and cargo totals combine per-slot
 * values with rental-ship, keymap and collection-skill bonuses. The trade, food and restriction
 * checks read those same slot-aligned lists.
 */
using System.Collections.Generic;
using UnityEngine;

public class S_INFO_FLEET
{
	public S_INFO_FLEET()
	{
	}

	public int POINT_ID
	{
		get { return this.m_nPointID; }
	}

	public int LAST_POINT_ID
	{
		get { return this.m_nLastPointID; }
	}

	public int SEAMAP_ID
	{
		// The map ID is stored as a byte and the coordinates as ushort, so these getters only
		// widen the value to int.
		get { return (int)this.m_nSeaMapID; }
	}

	public int COORD_X
	{
		get { return (int)this.m_nCoordX; }
	}

	public int COORD_Y
	{
		get { return (int)this.m_nCoordY; }
	}

	public byte FORMATION
	{
		get { return this.m_nFormation; }
	}

	public byte ACTIVE
	{
		get { return this.m_nActiveNum; }
	}

	public List<S_INFO_UID> SHIP_ARRAY
	{
		get { return this.m_arShipUID; }
	}

	public List<S_INFO_UID> AP_CAP_ARRAY
	{
		get { return this.m_arApCapUID; }
	}

	public List<S_INFO_UID> CP_CAP_ARRAY
	{
		get { return this.m_arCpCapUID; }
	}

	public List<S_INFO_UID> BP_CAP_ARRAY
	{
		get { return this.m_arBpCapUID; }
	}

	public ushort CREW_NUM
	{
		get { return this.m_nCrewNum; }
	}

	public byte CREW_QUALITY
	{
		// Crew quality is kept as an IntSealed that converts to and from int, so the value is
		// narrowed back to a byte here.
		get { return (byte)this.m_nCrewQuality; }
	}

	public byte SNEAK_FLAG
	{
		get { return this.m_nSneakFlag; }
	}

	public S_INFO_UID SKILL_OFFICER_UID
	{
		get { return this.m_nSkillOfficerUID; }
	}

	public ushort SKILL_ID
	{
		get { return this.m_nSkillID; }
	}

    public S_INFO_FLEET_COLLECTION FLEET_COLLECTION
    {
        get { return this.m_infoFleetCollection; }
    }

	/// <summary>
	/// Resets the fleet and then copies position, formation, active count, morale (as crew quality)
	/// and sneak flag from the record. It rebuilds the four slot lists, so slot i of each list
	/// always refers to the same ship position. Crew number and the sneak skill are not set here.
	/// </summary>
	public void Init(S_UT_FLEET rUtFleet)
	{
		this.Clear();
		this.m_nPointID = rUtFleet.POINT_ID;
		this.m_nLastPointID = rUtFleet.LAST_PONT_ID;
		this.m_nSeaMapID = rUtFleet.SEAMAP_ID;
		this.m_nCoordX = rUtFleet.STAY_X;
		this.m_nCoordY = rUtFleet.STAY_Y;
		this.m_nFormation = rUtFleet.FORMATION;
		this.m_nActiveNum = rUtFleet.ACTIVE;
		this.m_nCrewQuality = rUtFleet.MORAL;
		this.m_nSneakFlag = rUtFleet.SNEAK_FLAG;
		this.m_arShipUID.Clear();
		this.m_arApCapUID.Clear();
		this.m_arBpCapUID.Clear();
		this.m_arCpCapUID.Clear();
		// The loop runs over SHIP_UID.Length and reads each CAP_UID array at the same index, so
		// those arrays must be at least as long as the ship array. Every list ends up exactly that
		// length, with empty slots kept as zero UIDs so the indices stay aligned.
		for (int i = 0; i < rUtFleet.SHIP_UID.Length; i++)
		{
			this.m_arShipUID.Add(new S_INFO_UID(rUtFleet.SHIP_UID[i]));
			this.m_arApCapUID.Add(new S_INFO_UID(rUtFleet.CAP_UID_AP[i]));
			this.m_arCpCapUID.Add(new S_INFO_UID(rUtFleet.CAP_UID_CP[i]));
			this.m_arBpCapUID.Add(new S_INFO_UID(rUtFleet.CAP_UID_BP[i]));
		}

        // The collection ID goes to the owned S_INFO_FLEET_COLLECTION, whose power bonuses are
        // read later by the power totals.
        this.m_infoFleetCollection.SetActiveCollectionID(rUtFleet.OFFICER_COLLECTION_ID);
	}

	/// <summary>
	/// Zeroes the position, formation and flag fields, empties all four slot lists, and clears the
	/// collection. Crew number, the sneak skill officer/ID and the cached skill-effect map are left
	/// unchanged.
	/// </summary>
	public void Clear()
	{
		this.m_nPointID = 0;
		this.m_nLastPointID = 0;
		this.m_nSeaMapID = 0;
		this.m_nCoordX = 0;
		this.m_nCoordY = 0;
		this.m_nFormation = 0;
		this.m_nActiveNum = 0;
		this.m_nCrewQuality = 0;
		this.m_nSneakFlag = 0;
		this.m_arShipUID.Clear();
		this.m_arApCapUID.Clear();
		this.m_arCpCapUID.Clear();
		this.m_arBpCapUID.Clear();
        this.m_infoFleetCollection.Clear();
	}

	public void SetPointID(int nPointID)
	{
		this.m_nPointID = nPointID;
	}

	public void SetCrewNum(ushort _nCrewNum)
	{
		this.m_nCrewNum = _nCrewNum;
	}

	public void SetCrewQuality(byte _nCrewQuality)
	{
		this.m_nCrewQuality = (int)_nCrewQuality;
	}

	/// <summary>
	/// Takes a 1-based order, so order 1 is the flagship at index 0. It returns a new S_INFO_UID
	/// holding the stored ID, not the stored object. Any order outside 1..Count, including 0,
	/// yields a zero UID instead of throwing.
	/// </summary>
	public S_INFO_UID GetShipUIDbyOrder(int nOrder)
	{
		for (int i = 0; i < this.m_arShipUID.Count; i++)
		{
			if (i == nOrder - 1)
			{
				return new S_INFO_UID(this.m_arShipUID[i].ID);
			}
		}

		return new S_INFO_UID(0UL);
	}

	/// <summary>
	/// Collects the non-empty ships in the first four slots, which are the ones that sortie, in
	/// slot order. Slots beyond index 3 are ignored even when present, and the result is empty for
	/// an empty fleet.
	/// </summary>
	public List<S_INFO_UID> GetSortieArray()
	{
		List<S_INFO_UID> list = new List<S_INFO_UID>();
		for (int i = 0; i < 4; i++)
		{
			if (i < this.m_arShipUID.Count)
			{
				S_INFO_UID item = this.m_arShipUID[i];
				if (!(item == 0UL))
				{
					list.Add(item);
				}
			}
		}

		return list;
	}

	/// <summary>
	/// GetShipOrderByUID returns a 1-based order or 0, so a ship counts as sortied only when it
	/// sits in order 1 to 4.
	/// </summary>
	public bool IsSortie(S_INFO_UID rUID)
	{
		int shipOrderByUID = this.GetShipOrderByUID(rUID);
		return shipOrderByUID != 0 && shipOrderByUID <= 4;
	}

	/// <summary>
	/// Matches by raw ID and returns the first matching 1-based position. A zero UID therefore
	/// matches the first empty slot, if there is one.
	/// </summary>
	public int GetShipOrderByUID(S_INFO_UID rUID)
	{
		for (int i = 0; i < this.m_arShipUID.Count; i++)
		{
			if (rUID.ID == this.m_arShipUID[i].ID)
			{
				return i + 1;
			}
		}

		return 0;
	}

	/// <summary>
	/// Sums the captain power of the given kind across slots 0-3, skipping empty slots and cards
	/// not found in CARD_LIST. For each card it may scale the power by a killer-card ratio from an
	/// event. Rental power is then added whether or not bIsBonus is set. Only when bIsBonus is set
	/// are the keymap bonus and the collection-skill bonus for this kind added.
	/// </summary>
	public int GetTotalPower(E_OFFICER_POW_KIND eKind, bool bIsBonus = true)
	{
		int nTotal = 0;
		for (int i = 0; i < 4; i++)
		{
			S_INFO_UID captainUID = this.GetCaptainUID(eKind, i);
			if (!(captainUID == 0UL))
			{
				S_INFO_CARD s_INFO_CARD = MgrGVPlayer.CARD_LIST.Find(captainUID);
				if (s_INFO_CARD != null)
				{
					int nPower = s_INFO_CARD.GetPower(eKind);
					// BP uses the battle-event check and looks its event up directly by ID, while
					// AP uses the category-event check and searches the event array. CP power is
					// never scaled.
					if (eKind == E_OFFICER_POW_KIND.BP)
					{
						if (MgrGVPlayer.EVENT_LIST.IsBattleEventEffect())
						{
							S_FIX_EVENT_KILLERCARD s_FIX_EVENT_KILLERCARD = MgrGVFix.FindDataEventKillerCard(MgrGVPlayer.EVENT_LIST.CURRENT_ID);
							int killerCardRatio =
								s_FIX_EVENT_KILLERCARD.GetKillerCardRatio((ushort)MgrGVPlayer.EVENT_LIST.CURRENT_ID, s_INFO_CARD.ID);
							if (killerCardRatio != 100)
							{
								// The ratio is a percentage applied with integer division, e.g.
								// power 333 at ratio 150 gives 333*150/100 = 499, with the
								// fraction truncated.
								nPower = nPower * killerCardRatio / 100;
							}
						}
					}
					else
					{
						if (eKind == E_OFFICER_POW_KIND.AP)
						{
							if (MgrGVPlayer.EVENT_LIST.IsCateEventEffect())
							{
								S_FIX_ARRAY_EVENT_KILLERCARD s_FIX_ARRAY_EVENT_KILLERCARD = MgrGVFix.GetArrayEventKillerCard();
								S_FIX_EVENT_KILLERCARD s_FIX_EVENT_KILLERCARD =
									s_FIX_ARRAY_EVENT_KILLERCARD.FindByEventID(MgrGVPlayer.EVENT_LIST.CURRENT_ID);
								int killerCardRatio =
									s_FIX_EVENT_KILLERCARD.GetKillerCardRatio(
										(ushort) MgrGVPlayer.EVENT_LIST.CURRENT_ID, s_INFO_CARD.ID);
								if (killerCardRatio != 100)
								{
									nPower = nPower * killerCardRatio / 100;
								}
							}
						}
					}

					nTotal += nPower;
				}
			}
		}

		nTotal += MgrGVPlayer.RENTAL.GetPower(eKind);
		if (bIsBonus)
		{
			// PVP treatment applies when the current view is MILLIONAIRE or PVP, or when an active
			// event is a match event. The flag changes which keymap bonus applies.
			bool isPVP = false;
			GVWndViewBase view = MgrGVApp.GetView();
			if (view != null)
			{
				switch (view.VIEW_TYPE)
				{
					case GVWndViewBase.E_VIEW_TYPE.MILLIONAIRE:
					case GVWndViewBase.E_VIEW_TYPE.PVP:
						isPVP = true;
						break;
				}
			}

			bool bEventActive = MgrGVPlayer.EVENT_LIST.IsActive();
			if (bEventActive && MgrGVPlayer.EVENT_LIST.IsMatchEvent())
			{
				isPVP = true;
			}

			// Power kinds map one-to-one onto keymap bonus kinds; any other kind leaves INVALID
			// for the bonus lookup.
			E_KEYMAP_BONUS_KIND key_KIND = E_KEYMAP_BONUS_KIND.INVALID;
			switch (eKind)
			{
				case E_OFFICER_POW_KIND.AP:
					key_KIND = E_KEYMAP_BONUS_KIND.POWER_AP;
					break;
				case E_OFFICER_POW_KIND.BP:
					key_KIND = E_KEYMAP_BONUS_KIND.POWER_BP;
					break;
				case E_OFFICER_POW_KIND.CP:
					key_KIND = E_KEYMAP_BONUS_KIND.POWER_CP;
					break;
			}

			nTotal += MgrGVPlayer.KEYMAP_BONUS.GetBonusValueForTotalPower(eKind, key_KIND, MgrGVPlayer.RENTAL.IsACTIVE,
				null, bEventActive, isPVP);

            // カードスキルでの、フリート総合戦力値ボーナスを適用する
            int[] powerBonusByCollectionSkill = MgrGVPlayer.FLEET.FLEET_COLLECTION.getPowerBonusByCollectionSkill(null, E_OFFICER_POW_KIND.INVALID);

            switch (eKind) {
            case E_OFFICER_POW_KIND.AP:
                nTotal += powerBonusByCollectionSkill[0];
                break;
            case E_OFFICER_POW_KIND.BP:
                nTotal += powerBonusByCollectionSkill[1];
                break;
            case E_OFFICER_POW_KIND.CP:
                nTotal += powerBonusByCollectionSkill[2];
                break;
            default:
                break;
            }
		}

        Debug.Log("GetTotalPower : [POW]=" + eKind + ", [VAL]=" + nTotal + ", [IsBonus]=" + bIsBonus);

		return nTotal;
	}

	/// <summary>
	/// Averages the captain power of one kind over the captains found in slots 0-3. The rental
	/// captain counts as one more member only when it is requested and active. Bonuses are added to
	/// the total before dividing, so they are spread across the members. For example, captains with
	/// 100, 200 and 300 plus a keymap bonus of 60 give 660/3 = 220. Killer-card ratios are not
	/// applied here.
	/// </summary>
	public int GetAveragePower(E_OFFICER_POW_KIND eKind, bool bIncludeRental = false, bool bIsBonus = true)
	{
		int nTotal = 0;
		int nCount = 0;
		for (int i = 0; i < 4; i++)
		{
			S_INFO_UID captainUID = this.GetCaptainUID(eKind, i);
			if (!(captainUID == 0UL))
			{
				S_INFO_CARD s_INFO_CARD = MgrGVPlayer.CARD_LIST.Find(captainUID);
				if (s_INFO_CARD != null)
				{
					nTotal += s_INFO_CARD.GetPower(eKind);
					nCount++;
				}
			}
		}

		bool bRental = false;
		if (bIncludeRental && MgrGVPlayer.RENTAL.IsACTIVE)
		{
			nTotal += MgrGVPlayer.RENTAL.GetPower(eKind);
			nCount++;
			bRental = true;
		}

		if (bIsBonus)
		{
			bool isPVP = false;
			GVWndViewBase view = MgrGVApp.GetView();
			if (view != null)
			{
				switch (view.VIEW_TYPE)
				{
					case GVWndViewBase.E_VIEW_TYPE.MILLIONAIRE:
					case GVWndViewBase.E_VIEW_TYPE.PVP:
						isPVP = true;
						break;
				}
			}

			bool bEventActive = MgrGVPlayer.EVENT_LIST.IsActive();
			if (bEventActive && MgrGVPlayer.EVENT_LIST.IsMatchEvent())
			{
				isPVP = true;
			}

			E_KEYMAP_BONUS_KIND key_KIND = E_KEYMAP_BONUS_KIND.INVALID;
			switch (eKind)
			{
				case E_OFFICER_POW_KIND.AP:
					key_KIND = E_KEYMAP_BONUS_KIND.POWER_AP;
					break;
				case E_OFFICER_POW_KIND.BP:
					key_KIND = E_KEYMAP_BONUS_KIND.POWER_BP;
					break;
				case E_OFFICER_POW_KIND.CP:
					key_KIND = E_KEYMAP_BONUS_KIND.POWER_CP;
					break;
			}

			// Unlike GetTotalPower, the rental flag passed here is true only if the rental was
			// actually counted in the average.
			nTotal += MgrGVPlayer.KEYMAP_BONUS.GetBonusValueForTotalPower(eKind, key_KIND, bRental, null, bEventActive, isPVP);
            Debug.Log("GetAveragePower : [POW]=" + eKind + ", [VAL]=" + nTotal + ", [IsRental]=" + bRental + ", [IsBonus]="+bIsBonus+", [IsEvent]="+bEventActive+", [IsPVP]="+isPVP);
		}

        // カードスキルでの、フリート総合戦力値ボーナスを適用する
        int[] powerBonusByCollectionSkill = MgrGVPlayer.FLEET.FLEET_COLLECTION.getPowerBonusByCollectionSkill(null, eKind);

        switch (eKind) {
        case E_OFFICER_POW_KIND.AP:
            nTotal += powerBonusByCollectionSkill[0];
            break;
        case E_OFFICER_POW_KIND.BP:
            nTotal += powerBonusByCollectionSkill[1];
            break;
        case E_OFFICER_POW_KIND.CP:
            nTotal += powerBonusByCollectionSkill[2];
            break;
        default:
            break;
        }

		// Returns 0 when no members were counted, which keeps a bonus-only total from being
		// divided by zero.
		if (nTotal == 0 || nCount == 0)
		{
			return 0;
		}

		return nTotal / nCount;
	}

	/// <summary>
	/// Averages the peerage FOOD value over every captain of the three kinds numbered 1 to 3 in
	/// slots 0-3. That is at most twelve entries, and an officer seated in two kinds counts twice.
	/// Captains whose card or peerage data is missing are skipped. For example, two captains with
	/// food 10 and 20 give 15.
	/// </summary>
	public int GetAverageFoodFactor()
	{
		int nTotal = 0;
		int nCount = 0;
		for (int i = 0; i < 3; i++)
		{
			E_OFFICER_POW_KIND eOFFICER_POW_KIND = (E_OFFICER_POW_KIND)(1 + i);
			for (int j = 0; j < 4; j++)
			{
				S_INFO_UID captainUID = this.GetCaptainUID(eOFFICER_POW_KIND, j);
				if (!(captainUID == 0UL))
				{
					S_INFO_CARD s_INFO_CARD = MgrGVPlayer.CARD_LIST.Find(captainUID);
					if (s_INFO_CARD != null)
					{
						S_FIX_PEERAGE s_FIX_PEERAGE = MgrGVFix.FindDataPeerage(s_INFO_CARD.PEERAGE);
						if (s_FIX_PEERAGE != null)
						{
							nTotal += s_FIX_PEERAGE.FOOD;
							nCount++;
						}
					}
				}
			}
		}

		if (nTotal == 0 || nCount == 0)
		{
			return 0;
		}

		return nTotal / nCount;
	}

	/// <summary>
	/// Returns true when the UID is in the captain list for this kind, or matches that kind's
	/// rental captain by ID. Null or zero UIDs and unknown kinds always give false.
	/// </summary>
	public bool IsCaptainKind(E_OFFICER_POW_KIND eKind, S_INFO_UID rUID)
	{
		if (rUID == null || rUID.ID == 0UL)
		{
			return false;
		}

		switch (eKind)
		{
			case E_OFFICER_POW_KIND.AP:
				// List.Contains relies on S_INFO_UID equality, while the rental check below
				// compares raw IDs.
				if (this.m_arApCapUID.Contains(rUID))
				{
					return true;
				}

				if (MgrGVPlayer.RENTAL.AP.UID.ID == rUID.ID)
				{
					return true;
				}

				break;
			case E_OFFICER_POW_KIND.BP:
				if (this.m_arBpCapUID.Contains(rUID))
				{
					return true;
				}

				if (MgrGVPlayer.RENTAL.BP.UID.ID == rUID.ID)
				{
					return true;
				}

				break;
			case E_OFFICER_POW_KIND.CP:
				if (this.m_arCpCapUID.Contains(rUID))
				{
					return true;
				}

				if (MgrGVPlayer.RENTAL.CP.UID.ID == rUID.ID)
				{
					return true;
				}

				break;
		}

		return false;
	}

	/// <summary>
	/// Takes a 0-based slot index and returns the stored UID object itself. A slot past the end of
	/// the list, or an unrecognised kind, yields a fresh zero UID. A negative index is not guarded.
	/// </summary>
	public S_INFO_UID GetCaptainUID(E_OFFICER_POW_KIND eKind, int nIndex)
	{
		switch (eKind)
		{
			case E_OFFICER_POW_KIND.AP:
				if (nIndex >= this.m_arApCapUID.Count)
				{
					return new S_INFO_UID(0UL);
				}

				return this.m_arApCapUID[nIndex];
			case E_OFFICER_POW_KIND.CP:
				if (nIndex >= this.m_arCpCapUID.Count)
				{
					return new S_INFO_UID(0UL);
				}

				return this.m_arCpCapUID[nIndex];
			case E_OFFICER_POW_KIND.BP:
				if (nIndex >= this.m_arBpCapUID.Count)
				{
					return new S_INFO_UID(0UL);
				}

				return this.m_arBpCapUID[nIndex];
			default:
				return new S_INFO_UID(0UL);
		}
	}

	/// <summary>
	/// Takes a 1-based order limited to 1..4 and converts it to an index. Orders above 4 give a
	/// zero UID. Order 0 or below would produce a negative index, so callers must pass at least 1.
	/// </summary>
	public S_INFO_UID GetCaptainUIDByOrder(E_OFFICER_POW_KIND eKind, int nOrder)
	{
		if (nOrder <= 4)
		{
			int nIndex = nOrder - 1;
			switch (eKind)
			{
				case E_OFFICER_POW_KIND.AP:
					if (nIndex >= this.m_arApCapUID.Count)
					{
						return new S_INFO_UID(0UL);
					}

					return this.m_arApCapUID[nIndex];
				case E_OFFICER_POW_KIND.CP:
					if (nIndex >= this.m_arCpCapUID.Count)
					{
						return new S_INFO_UID(0UL);
					}

					return this.m_arCpCapUID[nIndex];
				case E_OFFICER_POW_KIND.BP:
					if (nIndex >= this.m_arBpCapUID.Count)
					{
						return new S_INFO_UID(0UL);
					}

					return this.m_arBpCapUID[nIndex];
			}
		}

		return new S_INFO_UID(0UL);
	}

	/// <summary>
	/// Finds the AP captain seated in the same slot as the given ship. A ship not in the fleet
	/// gives a new zero UID, and an empty captain slot gives the shared S_INFO_UID.ZERO.
	/// </summary>
	public S_INFO_UID GetAdvCapUID(S_INFO_UID rShipUID)
	{
		int shipOrderByUID = this.GetShipOrderByUID(rShipUID);
		if (shipOrderByUID == 0)
		{
			return new S_INFO_UID(0UL);
		}

		int nIndex = shipOrderByUID - 1;
		S_INFO_UID captainUID = this.GetCaptainUID(E_OFFICER_POW_KIND.AP, nIndex);
		if (captainUID != 0UL)
		{
			return captainUID;
		}

		return S_INFO_UID.ZERO;
	}

	/// <summary>
	/// Same lookup as GetAdvCapUID, but for the BP captain of the ship's slot.
	/// </summary>
	public S_INFO_UID GetBattleCapUID(S_INFO_UID rShipUID)
	{
		int shipOrderByUID = this.GetShipOrderByUID(rShipUID);
		if (shipOrderByUID == 0)
		{
			return new S_INFO_UID(0UL);
		}

		int nIndex = shipOrderByUID - 1;
		S_INFO_UID captainUID = this.GetCaptainUID(E_OFFICER_POW_KIND.BP, nIndex);
		if (captainUID != 0UL)
		{
			return captainUID;
		}

		return S_INFO_UID.ZERO;
	}

	/// <summary>
	/// Same lookup as GetAdvCapUID, but for the CP captain of the ship's slot.
	/// </summary>
	public S_INFO_UID GetTraCapUID(S_INFO_UID rShipUID)
	{
		int shipOrderByUID = this.GetShipOrderByUID(rShipUID);
		if (shipOrderByUID == 0)
		{
			return new S_INFO_UID(0UL);
		}

		int nIndex = shipOrderByUID - 1;
		S_INFO_UID captainUID = this.GetCaptainUID(E_OFFICER_POW_KIND.CP, nIndex);
		if (captainUID != 0UL)
		{
			return captainUID;
		}

		return S_INFO_UID.ZERO;
	}

	public void SetSneakSkill(ulong UID, ushort nSkillID)
	{
		this.m_nSkillOfficerUID = new S_INFO_UID(UID);
		this.m_nSkillID = nSkillID;
	}

	public void ClearSneakSkill()
	{
		// After clearing, SKILL_OFFICER_UID returns null rather than a zero UID, so readers must
		// check for null.
		this.m_nSkillOfficerUID = null;
		this.m_nSkillID = 0;
	}

	/// <summary>
	/// Gathers every non-zero captain from all slots, not only the first four, in AP, then CP, then
	/// BP order. Ship presence is not checked, and an officer listed under several kinds appears
	/// once per kind.
	/// </summary>
	public List<S_INFO_UID> GetCaptainList()
	{
		List<S_INFO_UID> list = new List<S_INFO_UID>();
		foreach (S_INFO_UID current in this.m_arApCapUID)
		{
			if (!(current == 0UL))
			{
				list.Add(current);
			}
		}

		foreach (S_INFO_UID current in this.m_arCpCapUID)
		{
			if (!(current == 0UL))
			{
				list.Add(current);
			}
		}

		foreach (S_INFO_UID current in this.m_arBpCapUID)
		{
			if (!(current == 0UL))
			{
				list.Add(current);
			}
		}

		return list;
	}

	public S_INFO_UID GetRandCaptain()
	{
		List<S_INFO_UID> captainList = this.GetCaptainList();
		// Unity's integer Random.Range excludes its upper bound and returns 0 for Range(0, 0). An
		// empty list therefore reaches the bounds check and yields a zero UID.
		int index = UnityEngine.Random.Range(0, captainList.Count);
		if (index >= captainList.Count)
		{
			return new S_INFO_UID(0UL);
		}

		return captainList[index];
	}

	/// <summary>
	/// Like GetRandCaptain, but it only draws from captains in orders 1-4 whose ship slot is
	/// occupied. The ship lookup goes through MgrGVPlayer.FLEET rather than this instance.
	/// </summary>
	public S_INFO_UID GetRandCaptainActive()
	{
		List<S_INFO_UID> list = new List<S_INFO_UID>();
		for (int i = 1; i <= 4; i++)
		{
			S_INFO_UID shipUIDbyOrder = MgrGVPlayer.FLEET.GetShipUIDbyOrder(i);
			if (!(shipUIDbyOrder == null) && !shipUIDbyOrder.IsZero())
			{
				if (this.m_arApCapUID.Count >= i)
				{
					S_INFO_UID rCapUID = this.m_arApCapUID[i - 1];
					if (!rCapUID.IsZero())
					{
						list.Add(rCapUID);
					}
				}

				if (this.m_arCpCapUID.Count >= i)
				{
					S_INFO_UID rCapUID = this.m_arCpCapUID[i - 1];
					if (!rCapUID.IsZero())
					{
						list.Add(rCapUID);
					}
				}

				if (this.m_arBpCapUID.Count >= i)
				{
					S_INFO_UID rCapUID = this.m_arBpCapUID[i - 1];
					if (!rCapUID.IsZero())
					{
						list.Add(rCapUID);
					}
				}
			}
		}

		int index = UnityEngine.Random.Range(0, list.Count);
		if (index >= list.Count)
		{
			return new S_INFO_UID(0UL);
		}

		return list[index];
	}

	/// <summary>
	/// Applies the restriction to captains whose ship slot in orders 1-4 is occupied.
	/// </summary>
	public bool ChkCurFleetRestriction(E_EVENT_BONUS_CONDITION eRestriction)
	{
		return S_INFO_FLEET.ChkRestriction(this.GetAvailableCaptainList(), eRestriction);
	}

	/// <summary>
	/// Conditions without a case here always give false, so adding a new E_EVENT_BONUS_CONDITION
	/// needs a case to be satisfiable.
	/// </summary>
	public static bool ChkRestriction(List<S_INFO_UID> OfficerList, E_EVENT_BONUS_CONDITION eRestriction)
	{
		bool result = false;
		switch (eRestriction)
		{
			case E_EVENT_BONUS_CONDITION.HR_OR_LOWER:
				result = S_INFO_FLEET.ChkBonusCondition_Rarity(OfficerList, E_OFFICER_RANK.HIGHRARE);
				break;
			case E_EVENT_BONUS_CONDITION.HN_OR_LOWER:
				result = S_INFO_FLEET.ChkBonusCondition_Rarity(OfficerList, E_OFFICER_RANK.HIGHNORMAL);
				break;
			case E_EVENT_BONUS_CONDITION.MALE_ONLY:
				result = S_INFO_FLEET.ChkBonusCondition_Sex(OfficerList, E_OFFICER_SEX.MALE);
				break;
			case E_EVENT_BONUS_CONDITION.FEMALE_ONLY:
				result = S_INFO_FLEET.ChkBonusCondition_Sex(OfficerList, E_OFFICER_SEX.FEMALE);
				break;
		}

		return result;
	}

	/// <summary>
	/// Passes when no officer's rarity byte exceeds the rank's byte value. An empty list passes.
	/// </summary>
	private static bool ChkBonusCondition_Rarity(List<S_INFO_UID> OfficerList, E_OFFICER_RANK eMaxRank)
	{
		List<byte> rarityList = MgrGVPlayer.CARD_LIST.GetRarityList(OfficerList);
		foreach (byte b in rarityList)
		{
			if (b > (byte) eMaxRank)
			{
				return false;
			}
		}

		return true;
	}

	/// <summary>
	/// Any officer whose card, card data or officer data cannot be found fails the check, as does
	/// any officer of the other sex. An empty list passes.
	/// </summary>
	private static bool ChkBonusCondition_Sex(List<S_INFO_UID> OfficerList, E_OFFICER_SEX eSex)
	{
		foreach (S_INFO_UID current in OfficerList)
		{
			S_INFO_CARD s_INFO_CARD = MgrGVPlayer.CARD_LIST.Find(current);
			if (s_INFO_CARD == null)
			{
				return false;
			}

			S_FIX_CARD s_FIX_CARD = MgrGVFix.FindDataCard(s_INFO_CARD.ID);
			if (s_FIX_CARD == null)
			{
				return false;
			}

			S_FIX_OFFICER s_FIX_OFFICER = MgrGVFix.FindDataOfficer(s_FIX_CARD.OFFICER_ID);
			if (s_FIX_OFFICER == null)
			{
				return false;
			}

			if (s_FIX_OFFICER.SEX != (byte) eSex)
			{
				return false;
			}
		}

		return true;
	}

	/// <summary>
	/// Returns the 1-based order of the UID, searching AP, then CP, then BP within the first four
	/// slots, and 0 when it is not seated.
	/// </summary>
	public int GetCaptainOrder(S_INFO_UID rUID)
	{
		for (int i = 0; i < Mathf.Min(this.m_arApCapUID.Count, 4); i++)
		{
			if (this.m_arApCapUID[i] == rUID)
			{
				return i + 1;
			}
		}

		for (int j = 0; j < Mathf.Min(this.m_arCpCapUID.Count, 4); j++)
		{
			if (this.m_arCpCapUID[j] == rUID)
			{
				return j + 1;
			}
		}

		for (int k = 0; k < Mathf.Min(this.m_arBpCapUID.Count, 4); k++)
		{
			if (this.m_arBpCapUID[k] == rUID)
			{
				return k + 1;
			}
		}

		return 0;
	}

	/// <summary>
	/// Same search as GetCaptainOrder, but a UID that is not seated gets 16. A sort by this value
	/// places such officers after every seated captain, whose orders are 1-4.
	/// </summary>
	public int GetCaptainOrderForSorting(S_INFO_UID rUID)
	{
		for (int i = 0; i < Mathf.Min(this.m_arApCapUID.Count, 4); i++)
		{
			if (this.m_arApCapUID[i] == rUID)
			{
				return i + 1;
			}
		}

		for (int j = 0; j < Mathf.Min(this.m_arCpCapUID.Count, 4); j++)
		{
			if (this.m_arCpCapUID[j] == rUID)
			{
				return j + 1;
			}
		}

		for (int k = 0; k < Mathf.Min(this.m_arBpCapUID.Count, 4); k++)
		{
			if (this.m_arBpCapUID[k] == rUID)
			{
				return k + 1;
			}
		}

		return 16;
	}

	/// <summary>
	/// Returns at most one entry, mapping the captain's 1-based order to its kind. It checks AP
	/// first, then CP, then BP, and the dictionary is empty when the UID is not a captain. All
	/// slots are searched, not only the first four.
	/// </summary>
	public Dictionary<int, E_OFFICER_POW_KIND> GetCaptainState(S_INFO_UID rUID)
	{
		Dictionary<int, E_OFFICER_POW_KIND> dictionary = new Dictionary<int, E_OFFICER_POW_KIND>();
		if (this.IsApCap(rUID))
		{
			for (int i = 0; i < this.m_arApCapUID.Count; i++)
			{
				if (this.m_arApCapUID[i] == rUID)
				{
					dictionary.Add(i + 1, E_OFFICER_POW_KIND.AP);
					return dictionary;
				}
			}
		}

		if (this.IsCpCap(rUID))
		{
			for (int j = 0; j < this.m_arCpCapUID.Count; j++)
			{
				if (this.m_arCpCapUID[j] == rUID)
				{
					dictionary.Add(j + 1, E_OFFICER_POW_KIND.CP);
					return dictionary;
				}
			}
		}

		if (this.IsBpCap(rUID))
		{
			for (int k = 0; k < this.m_arBpCapUID.Count; k++)
			{
				if (this.m_arBpCapUID[k] == rUID)
				{
					dictionary.Add(k + 1, E_OFFICER_POW_KIND.BP);
					return dictionary;
				}
			}
		}

		return dictionary;
	}

	/// <summary>
	/// Counts every non-zero ship slot, including any beyond the first four, without checking that
	/// the ship exists in SHIP_LIST.
	/// </summary>
	public int GetValidShipNum()
	{
		int nCount = 0;
		foreach (S_INFO_UID current in this.m_arShipUID)
		{
			if (current.ID != 0UL)
			{
				nCount++;
			}
		}

		return nCount;
	}

	public bool IsCaptain(S_INFO_UID rUID)
	{
		// A zero UID is rejected first, so it never counts as a captain just because some captain
		// slots are empty.
		return rUID != 0UL && (this.IsApCap(rUID) || this.IsCpCap(rUID) || this.IsBpCap(rUID));
	}

	public bool IsApCap(S_INFO_UID rUID)
	{
		// Matches by raw ID and treats a null Find result as not found.
		return this.m_arApCapUID.Find((S_INFO_UID k) => k.ID == rUID.ID) != null;
	}

	public bool IsCpCap(S_INFO_UID rUID)
	{
		return this.m_arCpCapUID.Find((S_INFO_UID k) => k.ID == rUID.ID) != null;
	}

	public bool IsBpCap(S_INFO_UID rUID)
	{
		return this.m_arBpCapUID.Find((S_INFO_UID k) => k.ID == rUID.ID) != null;
	}

	/// <summary>
	/// Emergency return is offered only when the EMERGENCY_DEPT tutorial is open and no event is
	/// current. The fleet must also have no current point while still recording a last point.
	/// </summary>
	public bool IsEnableEmergency()
	{
		return TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.EMERGENCY_DEPT) &&
		       MgrGVPlayer.EVENT_LIST.CURRENT_ID == 0 && this.m_nPointID == 0 && this.m_nLastPointID != 0;
	}

	/// <summary>
	/// This and the following location checks classify the current POINT_ID with
	/// GVWndPortViewBase.GetPortKind and test for one port view kind.
	/// </summary>
	public bool IsFleetOnTheSea()
	{
		int poinID = this.POINT_ID;
		GVWndPortViewBase.E_PORT_VIEW_KIND portKind = GVWndPortViewBase.GetPortKind(poinID);
		return portKind == GVWndPortViewBase.E_PORT_VIEW_KIND.SEA;
	}

	public bool IsFleetOnTheRuin()
	{
		int poinID = this.POINT_ID;
		GVWndPortViewBase.E_PORT_VIEW_KIND portKind = GVWndPortViewBase.GetPortKind(poinID);
		return portKind == GVWndPortViewBase.E_PORT_VIEW_KIND.RUIN;
	}

	public bool IsFleetOnTheEventRuin()
	{
		int poinID = this.POINT_ID;
		GVWndPortViewBase.E_PORT_VIEW_KIND portKind = GVWndPortViewBase.GetPortKind(poinID);
		return portKind == GVWndPortViewBase.E_PORT_VIEW_KIND.EVENT_RUIN;
	}

	public bool IsFleetOnTheDepot()
	{
		int poinID = this.POINT_ID;
		GVWndPortViewBase.E_PORT_VIEW_KIND portKind = GVWndPortViewBase.GetPortKind(poinID);
		return portKind == GVWndPortViewBase.E_PORT_VIEW_KIND.DEPOT;
	}

	public bool IsFleetOnThePort()
	{
		int poinID = this.POINT_ID;
		GVWndPortViewBase.E_PORT_VIEW_KIND portKind = GVWndPortViewBase.GetPortKind(poinID);
		return portKind == GVWndPortViewBase.E_PORT_VIEW_KIND.PORT;
	}

	public bool IsFleetOnTheEventPort()
	{
		int poinID = this.POINT_ID;
		GVWndPortViewBase.E_PORT_VIEW_KIND portKind = GVWndPortViewBase.GetPortKind(poinID);
		return portKind == GVWndPortViewBase.E_PORT_VIEW_KIND.EVENT_PORT;
	}

	/// <summary>
	/// True only at a depot the player is not permitted to enter.
	/// </summary>
	public bool IsForbiddenOnDepot()
	{
		int poinID = this.POINT_ID;
		GVWndPortViewBase.E_PORT_VIEW_KIND portKind = GVWndPortViewBase.GetPortKind(poinID);
		return portKind == GVWndPortViewBase.E_PORT_VIEW_KIND.DEPOT && !MgrGVPlayer.PORTINFO.PERMIT_ENTER;
	}

	public S_INFO_SHIP GetFlagShip()
	{
		S_INFO_UID shipUIDbyOrder = this.GetShipUIDbyOrder(1);
		S_INFO_SHIP shipByUID = MgrGVPlayer.SHIP_LIST.GetShipByUID(shipUIDbyOrder);
		return shipByUID;
	}

	/// <summary>
	/// Reads slot 0 directly, so the captain lists must hold at least one entry, as they do after
	/// Init with one or more ships. Kinds other than AP, BP and CP give a zero UID.
	/// </summary>
	public S_INFO_UID GetFlagShipOfficer(E_OFFICER_POW_KIND eKind)
	{
		if (eKind == E_OFFICER_POW_KIND.AP)
		{
			return this.m_arApCapUID[0];
		}

		if (eKind == E_OFFICER_POW_KIND.BP)
		{
			return this.m_arBpCapUID[0];
		}

		if (eKind == E_OFFICER_POW_KIND.CP)
		{
			return this.m_arCpCapUID[0];
		}

		return new S_INFO_UID(0UL);
	}

	/// <summary>
	/// Always returns three entries in AP, BP, CP order, including zero UIDs for empty seats.
	/// </summary>
	public List<S_INFO_UID> GetFlagShipOfficerList()
	{
		List<S_INFO_UID> list = new List<S_INFO_UID>();
		list.Add(this.m_arApCapUID[0]);
		list.Add(this.m_arBpCapUID[0]);
		list.Add(this.m_arCpCapUID[0]);
		return list;
	}

	/// <summary>
	/// Lists the non-zero captains of slots 0-3, grouped per slot as AP, BP, CP. Ship presence is
	/// not checked, and each list must have at least four entries.
	/// </summary>
	public List<S_INFO_UID> GetActiveCaptainList()
	{
		List<S_INFO_UID> list = new List<S_INFO_UID>();
		for (int i = 0; i < 4; i++)
		{
			S_INFO_UID s_INFO_UID = this.m_arApCapUID[i];
			if (!s_INFO_UID.IsZero())
			{
				list.Add(s_INFO_UID);
			}

			s_INFO_UID = this.m_arBpCapUID[i];
			if (!s_INFO_UID.IsZero())
			{
				list.Add(s_INFO_UID);
			}

			s_INFO_UID = this.m_arCpCapUID[i];
			if (!s_INFO_UID.IsZero())
			{
				list.Add(s_INFO_UID);
			}
		}

		return list;
	}

	/// <summary>
	/// Only AP, BP and CP select a list. Any other kind leaves the list null, so the loop requires
	/// one of those three and at least four slots.
	/// </summary>
	public List<S_INFO_UID> GetActiveCaptainList(E_OFFICER_POW_KIND eKind)
	{
		List<S_INFO_UID> list = null;
		switch (eKind)
		{
			case E_OFFICER_POW_KIND.AP:
				list = this.m_arApCapUID;
				break;
			case E_OFFICER_POW_KIND.BP:
				list = this.m_arBpCapUID;
				break;
			case E_OFFICER_POW_KIND.CP:
				list = this.m_arCpCapUID;
				break;
		}

		List<S_INFO_UID> result = new List<S_INFO_UID>();
		for (int i = 0; i < 4; i++)
		{
			S_INFO_UID s_INFO_UID = list[i];
			if (!s_INFO_UID.IsZero())
			{
				result.Add(s_INFO_UID);
			}
		}

		return result;
	}

	/// <summary>
	/// Same as GetActiveCaptainList, but it skips slots whose ship is empty. It is the captain set
	/// that restriction checks use.
	/// </summary>
	public List<S_INFO_UID> GetAvailableCaptainList()
	{
		List<S_INFO_UID> list = new List<S_INFO_UID>();
		for (int i = 0; i < 4; i++)
		{
			S_INFO_UID shipUIDbyOrder = this.GetShipUIDbyOrder(i + 1);
			if (!shipUIDbyOrder.IsZero())
			{
				S_INFO_UID s_INFO_UID = this.m_arApCapUID[i];
				if (!s_INFO_UID.IsZero())
				{
					list.Add(s_INFO_UID);
				}

				s_INFO_UID = this.m_arBpCapUID[i];
				if (!s_INFO_UID.IsZero())
				{
					list.Add(s_INFO_UID);
				}

				s_INFO_UID = this.m_arCpCapUID[i];
				if (!s_INFO_UID.IsZero())
				{
					list.Add(s_INFO_UID);
				}
			}
		}

		return list;
	}

	/// <summary>
	/// Single-kind version of GetAvailableCaptainList, with the same precondition that the kind is
	/// AP, BP or CP.
	/// </summary>
	public List<S_INFO_UID> GetAvailableCaptainList(E_OFFICER_POW_KIND eKind)
	{
		List<S_INFO_UID> list = null;
		switch (eKind)
		{
			case E_OFFICER_POW_KIND.AP:
				list = this.m_arApCapUID;
				break;
			case E_OFFICER_POW_KIND.BP:
				list = this.m_arBpCapUID;
				break;
			case E_OFFICER_POW_KIND.CP:
				list = this.m_arCpCapUID;
				break;
		}

		List<S_INFO_UID> result = new List<S_INFO_UID>();
		for (int i = 0; i < 4; i++)
		{
			S_INFO_UID shipUIDbyOrder = this.GetShipUIDbyOrder(i + 1);
			if (!shipUIDbyOrder.IsZero())
			{
				S_INFO_UID s_INFO_UID = list[i];
				if (!s_INFO_UID.IsZero())
				{
					result.Add(s_INFO_UID);
				}
			}
		}

		return result;
	}

	/// <summary>
	/// Sums CREW over existing ships in the first four slots. The ushort accumulator wraps past
	/// 65535 in the default unchecked context.
	/// </summary>
	public void SetCrewNumFromShip()
	{
		ushort nCrew = 0;
		for (int i = 0; i < 4; i++)
		{
			if (i < this.m_arShipUID.Count)
			{
				if (!(this.m_arShipUID[i] == 0UL))
				{
					S_INFO_SHIP shipByUID = MgrGVPlayer.SHIP_LIST.GetShipByUID(this.m_arShipUID[i]);
					if (shipByUID != null)
					{
						nCrew += shipByUID.CREW;
					}
				}
			}
		}

		this.SetCrewNum(nCrew);
	}

	public int GetTotalCrewMax()
	{
		int nCrewMax = 0;
		for (int i = 0; i < 4; i++)
		{
			if (i < this.m_arShipUID.Count)
			{
				if (!(this.m_arShipUID[i] == 0UL))
				{
					S_INFO_SHIP shipByUID = MgrGVPlayer.SHIP_LIST.GetShipByUID(this.m_arShipUID[i]);
					if (shipByUID != null)
					{
						nCrewMax += shipByUID.MAX_CREW;
					}
				}
			}
		}

		return nCrewMax;
	}

	public int GetActiveShipNum()
	{
		int nCount = 0;
		for (int i = 1; i <= 4; i++)
		{
			S_INFO_UID shipUIDbyOrder = this.GetShipUIDbyOrder(i);
			if (!(shipUIDbyOrder == null) && !shipUIDbyOrder.IsZero())
			{
				S_INFO_SHIP shipByUID = MgrGVPlayer.SHIP_LIST.GetShipByUID(shipUIDbyOrder);
				if (shipByUID != null)
				{
					nCount++;
				}
			}
		}

		return nCount;
	}

	/// <summary>
	/// Sums attack plus defense for each existing ship in slots 0-3, using that ship's battle
	/// captain and a per-slot bonus, then optionally adds the rental ship. Row i of the keymap
	/// bonus table serves slot i and row 4 serves the rental, all read at the column given by
	/// Util.IDtoIDX(2).
	/// </summary>
	public int GetTotalBattlePower(bool bRental = true)
	{
		bool isPVP = false;
		GVWndViewBase view = MgrGVApp.GetView();
		if (view != null)
		{
			switch (view.VIEW_TYPE)
			{
				case GVWndViewBase.E_VIEW_TYPE.MILLIONAIRE:
				case GVWndViewBase.E_VIEW_TYPE.PVP:
					isPVP = true;
					break;
			}
		}

		bool bEventActive = MgrGVPlayer.EVENT_LIST.IsActive();
		if (bEventActive && MgrGVPlayer.EVENT_LIST.IsMatchEvent())
		{
			isPVP = true;
		}

		int[,] bonusValue =
			MgrGVPlayer.KEYMAP_BONUS.GetBonusValue(E_KEYMAP_BONUS_KIND.POWER_BP, MgrGVPlayer.RENTAL.IsACTIVE, null, bEventActive,
				isPVP);

		// カードスキルでの、フリート総合戦力値ボーナスを適用する
		int[] powerBonusByCollectionSkill = MgrGVPlayer.FLEET.FLEET_COLLECTION.getPowerBonusByCollectionSkill(null, E_OFFICER_POW_KIND.BP);

		// 稼働隻のカウント
		int activeShipNum = 0;
		// The active ships are counted first, so the collection BP bonus can be split among the
		// same ships the next loop scores.
		for (int i = 0; i < 4; i++) {
		    if (i >= this.m_arShipUID.Count) {
		        continue;
		    }
		    if (this.m_arShipUID[i] == 0UL) {
		        continue;
		    }
		    S_INFO_SHIP shipByUID = MgrGVPlayer.SHIP_LIST.GetShipByUID(this.m_arShipUID[i]);
		    if (shipByUID == null) {
		        continue;
		    }

		    activeShipNum++;
		}

		// BPボーナスを隻数で割る
		int ave = activeShipNum > 0 ? powerBonusByCollectionSkill[1] / activeShipNum : 0;

		// BPボーナスを対象船に適用し、スキル及びカードによる補正を適用した戦力値を算出
		int nTotal = 0;
		for (int i = 0; i < 4; i++)
		{
			if (i < this.m_arShipUID.Count)
			{
				if (!(this.m_arShipUID[i] == 0UL))
				{
					S_INFO_SHIP shipByUID = MgrGVPlayer.SHIP_LIST.GetShipByUID(this.m_arShipUID[i]);
					if (shipByUID != null)
					{
						int summaryBonusValue = bonusValue[i, Util.IDtoIDX(2)];
						// カードスキルでの、フリート総合戦力値ボーナスを個艦ボーナスに加算
						summaryBonusValue += ave;

						// The battle captain is resolved through MgrGVPlayer.FLEET, not this
						// instance.
						S_INFO_UID battleCapUID = MgrGVPlayer.FLEET.GetBattleCapUID(shipByUID.UID);
						int attack = shipByUID.GetAttack(MgrGVPlayer.CARD_LIST.Find(battleCapUID), true, summaryBonusValue);
						int defense =
							shipByUID.GetDefense(MgrGVPlayer.CARD_LIST.Find(battleCapUID), true, summaryBonusValue);
						nTotal += attack + defense;
					}
				}
			}
		}

		if (bRental && MgrGVPlayer.RENTAL.IsACTIVE)
		{
			int rentalBonusValue = bonusValue[4, Util.IDtoIDX(2)];
			int rentalAttack = MgrGVPlayer.RENTAL.SHIP.GetAttack(MgrGVPlayer.RENTAL.GetBtlCap(), true, rentalBonusValue);
			int rentalDefense =
				MgrGVPlayer.RENTAL.SHIP.GetDefense(MgrGVPlayer.RENTAL.GetBtlCap(), true, rentalBonusValue);
			nTotal += rentalAttack + rentalDefense;
		}

		return nTotal;
	}

	/// <summary>
	/// Sums CRUSE_RANGE over existing ships in slots 0-3, adding the rental ship's range when it is
	/// requested and active.
	/// </summary>
	public int GetTotalCruseRange(bool bRental = true)
	{
		int nTotal = 0;
		for (int i = 0; i < 4; i++)
		{
			if (i < this.m_arShipUID.Count)
			{
				if (!(this.m_arShipUID[i] == 0UL))
				{
					S_INFO_SHIP shipByUID = MgrGVPlayer.SHIP_LIST.GetShipByUID(this.m_arShipUID[i]);
					if (shipByUID != null)
					{
						nTotal += shipByUID.CRUSE_RANGE;
					}
				}
			}
		}

		if (bRental && MgrGVPlayer.RENTAL.IsACTIVE)
		{
			nTotal += MgrGVPlayer.RENTAL.SHIP.CRUSE_RANGE;
		}

		return nTotal;
	}

	/// <summary>
	/// Sums MAX_CARGO the same way as GetTotalCruseRange.
	/// </summary>
	public int GetTotalCargoMax(bool bRental = true)
	{
		int nTotal = 0;
		for (int i = 0; i < 4; i++)
		{
			if (i < this.m_arShipUID.Count)
			{
				if (!(this.m_arShipUID[i] == 0UL))
				{
					S_INFO_SHIP shipByUID = MgrGVPlayer.SHIP_LIST.GetShipByUID(this.m_arShipUID[i]);
					if (shipByUID != null)
					{
						nTotal += shipByUID.MAX_CARGO;
					}
				}
			}
		}

		if (bRental && MgrGVPlayer.RENTAL.IsACTIVE)
		{
			nTotal += MgrGVPlayer.RENTAL.SHIP.MAX_CARGO;
		}

		return nTotal;
	}

	/// <summary>
	/// Always yields one entry per slot 0-3, in slot order, whatever CARD_LIST.Find returns for
	/// empty slots. The rental captain of this kind becomes a fifth entry when it is requested and
	/// active.
	/// </summary>
	public List<S_INFO_CARD> GetCaptainCardList(E_OFFICER_POW_KIND eKind, bool bIncludeRental)
	{
		List<S_INFO_CARD> list = new List<S_INFO_CARD>();
		for (int i = 0; i < 4; i++)
		{
			S_INFO_UID captainUID = this.GetCaptainUID(eKind, i);
			list.Add(MgrGVPlayer.CARD_LIST.Find(captainUID));
		}

		if (bIncludeRental && MgrGVPlayer.RENTAL.IsACTIVE)
		{
			switch (eKind)
			{
				case E_OFFICER_POW_KIND.AP:
					list.Add(MgrGVPlayer.RENTAL.AP);
					break;
				case E_OFFICER_POW_KIND.BP:
					list.Add(MgrGVPlayer.RENTAL.BP);
					break;
				case E_OFFICER_POW_KIND.CP:
					list.Add(MgrGVPlayer.RENTAL.CP);
					break;
			}
		}

		return list;
	}

	/// <summary>
	/// Adds the SKILL_POINT of the three captains seated at this 1-based order. Orders above 4 give
	/// 0, and missing cards add nothing.
	/// </summary>
	public int GetShipSkillPoint(int nOrder)
	{
		int nSkillPoint = 0;
		if (nOrder > 4)
		{
			return nSkillPoint;
		}

		S_INFO_UID apCapUID = this.GetCaptainUIDByOrder(E_OFFICER_POW_KIND.AP, nOrder);
		S_INFO_UID bpCapUID = this.GetCaptainUIDByOrder(E_OFFICER_POW_KIND.BP, nOrder);
		S_INFO_UID cpCapUID = this.GetCaptainUIDByOrder(E_OFFICER_POW_KIND.CP, nOrder);
		S_INFO_CARD rApCard = MgrGVPlayer.CARD_LIST.Find(apCapUID);
		if (rApCard != null)
		{
			nSkillPoint += rApCard.SKILL_POINT;
		}

		S_INFO_CARD rBpCard = MgrGVPlayer.CARD_LIST.Find(bpCapUID);
		if (rBpCard != null)
		{
			nSkillPoint += rBpCard.SKILL_POINT;
		}

		S_INFO_CARD rCpCard = MgrGVPlayer.CARD_LIST.Find(cpCapUID);
		if (rCpCard != null)
		{
			nSkillPoint += rCpCard.SKILL_POINT;
		}

		return nSkillPoint;
	}

	/// <summary>
	/// Same sum as the order overload, but it finds the slot from the ship UID. A ship not in the
	/// fleet gets zero UIDs and therefore 0.
	/// </summary>
	public int GetShipSkillPoint(S_INFO_UID rShipUID)
	{
		int nSkillPoint = 0;
		if (rShipUID.IsZero())
		{
			return nSkillPoint;
		}

		S_INFO_UID advCapUID = this.GetAdvCapUID(rShipUID);
		S_INFO_UID battleCapUID = this.GetBattleCapUID(rShipUID);
		S_INFO_UID traCapUID = this.GetTraCapUID(rShipUID);
		S_INFO_CARD rAdvCard = MgrGVPlayer.CARD_LIST.Find(advCapUID);
		if (rAdvCard != null)
		{
			nSkillPoint += rAdvCard.SKILL_POINT;
		}

		S_INFO_CARD rBattleCard = MgrGVPlayer.CARD_LIST.Find(battleCapUID);
		if (rBattleCard != null)
		{
			nSkillPoint += rBattleCard.SKILL_POINT;
		}

		S_INFO_CARD rTraCard = MgrGVPlayer.CARD_LIST.Find(traCapUID);
		if (rTraCard != null)
		{
			nSkillPoint += rTraCard.SKILL_POINT;
		}

		return nSkillPoint;
	}

	/// <summary>
	/// Here nOrder is a 0-based slot: 0-3 read the fleet ship and its captains' points through
	/// order nOrder+1, and 4 means the rental ship with its own skill points. It returns ENABLE
	/// when a ship skill boosting the goods' category is affordable. It returns TARGET_ONLY when
	/// such a skill exists but needs more points, and NONE otherwise.
	/// </summary>
	public GVChildMarketPosess.E_SHIP_SKILL_FLAG GetTradeShipSkillFlag(int nOrder, int nGoodsID)
	{
		if (nOrder > 5)
		{
			return GVChildMarketPosess.E_SHIP_SKILL_FLAG.NONE;
		}

		S_INFO_SHIP s_INFO_SHIP = null;
		int nSkillPoint = 0;
		if (nOrder == 4)
		{
			s_INFO_SHIP = MgrGVPlayer.RENTAL.SHIP;
			nSkillPoint = MgrGVPlayer.RENTAL.GetTotalShipSkillPoint();
		}
		else
		{
			s_INFO_SHIP = MgrGVPlayer.SHIP_LIST.GetShipByUID(this.m_arShipUID[nOrder]);
			nSkillPoint = this.GetShipSkillPoint(nOrder + 1);
		}

		if (s_INFO_SHIP == null)
		{
			return GVChildMarketPosess.E_SHIP_SKILL_FLAG.NONE;
		}

		S_FIX_TRADE_GOODS s_FIX_TRADE_GOODS = MgrGVFix.FindDataTradeGoods(nGoodsID);
		if (s_FIX_TRADE_GOODS == null)
		{
			return GVChildMarketPosess.E_SHIP_SKILL_FLAG.NONE;
		}

		int categoryNum = s_FIX_TRADE_GOODS.GetCategoryNum();
		GVChildMarketPosess.E_SHIP_SKILL_FLAG result = GVChildMarketPosess.E_SHIP_SKILL_FLAG.NONE;
		// The category-to-effect map is built lazily once per instance and reused, since it never
		// changes.
		if (this.m_htSkillEff == null)
		{
			this.m_htSkillEff = new Dictionary<E_TRADEGOODS_CLASS, E_SKILL_SHIP_SKILL_EFFECT>();
			this.m_htSkillEff.Add(E_TRADEGOODS_CLASS.FOOD, E_SKILL_SHIP_SKILL_EFFECT.FOOD_SELL_UP);
			this.m_htSkillEff.Add(E_TRADEGOODS_CLASS.FISH, E_SKILL_SHIP_SKILL_EFFECT.FISH_SELL_UP);
			this.m_htSkillEff.Add(E_TRADEGOODS_CLASS.VEGETABLE, E_SKILL_SHIP_SKILL_EFFECT.VEGETABLE_SELL_UP);
			this.m_htSkillEff.Add(E_TRADEGOODS_CLASS.SEASON, E_SKILL_SHIP_SKILL_EFFECT.SEASON_SELL_UP);
			this.m_htSkillEff.Add(E_TRADEGOODS_CLASS.SPICE, E_SKILL_SHIP_SKILL_EFFECT.SPICE_SELL_UP);
			this.m_htSkillEff.Add(E_TRADEGOODS_CLASS.ALCOHOL, E_SKILL_SHIP_SKILL_EFFECT.ALCOHOL_SELL_UP);
			this.m_htSkillEff.Add(E_TRADEGOODS_CLASS.HARB, E_SKILL_SHIP_SKILL_EFFECT.HARB_SELL_UP);
			this.m_htSkillEff.Add(E_TRADEGOODS_CLASS.FIBER, E_SKILL_SHIP_SKILL_EFFECT.FIBER_SELL_UP);
			this.m_htSkillEff.Add(E_TRADEGOODS_CLASS.DYE, E_SKILL_SHIP_SKILL_EFFECT.DYE_SELL_UP);
			this.m_htSkillEff.Add(E_TRADEGOODS_CLASS.PERFUME, E_SKILL_SHIP_SKILL_EFFECT.PERFUME_SELL_UP);
			this.m_htSkillEff.Add(E_TRADEGOODS_CLASS.CLOTH, E_SKILL_SHIP_SKILL_EFFECT.CLOTH_SELL_UP);
			this.m_htSkillEff.Add(E_TRADEGOODS_CLASS.GENERAL, E_SKILL_SHIP_SKILL_EFFECT.GENERAL_SELL_UP);
			this.m_htSkillEff.Add(E_TRADEGOODS_CLASS.CRAFT, E_SKILL_SHIP_SKILL_EFFECT.CRAFT_SELL_UP);
			this.m_htSkillEff.Add(E_TRADEGOODS_CLASS.ARM, E_SKILL_SHIP_SKILL_EFFECT.ARM_SELL_UP);
			this.m_htSkillEff.Add(E_TRADEGOODS_CLASS.METAL, E_SKILL_SHIP_SKILL_EFFECT.METAL_SELL_UP);
			this.m_htSkillEff.Add(E_TRADEGOODS_CLASS.JEWEL, E_SKILL_SHIP_SKILL_EFFECT.JEWEL_SELL_UP);
			this.m_htSkillEff.Add(E_TRADEGOODS_CLASS.ART, E_SKILL_SHIP_SKILL_EFFECT.ART_SELL_UP);
			this.m_htSkillEff.Add(E_TRADEGOODS_CLASS.MINE, E_SKILL_SHIP_SKILL_EFFECT.MINE_SELL_UP);
			this.m_htSkillEff.Add(E_TRADEGOODS_CLASS.LAXURY, E_SKILL_SHIP_SKILL_EFFECT.LAXURY_SELL_UP);
			this.m_htSkillEff.Add(E_TRADEGOODS_CLASS.GRAIN, E_SKILL_SHIP_SKILL_EFFECT.GRAIN_SELL_UP);
			this.m_htSkillEff.Add(E_TRADEGOODS_CLASS.FAVOR, E_SKILL_SHIP_SKILL_EFFECT.FAVOR_SELL_UP);
		}

		for (int i = 0; i < categoryNum; i++)
		{
			int category = s_FIX_TRADE_GOODS.GetCategory(i);
			// Needed points accumulate over the ship's skills in order and reset per category, so
			// a skill costs its own NEED_SKILL_POINT plus those of every skill before it. For
			// example, with needs 3 then 5 and a match on the second skill, 7 points give
			// TARGET_ONLY and 8 give ENABLE.
			int nNeedPoint = 0;
			foreach (int nSkillID in s_INFO_SHIP.SHIP_SKILL_ID)
			{
				S_FIX_SHIP_SKILL s_FIX_SHIP_SKILL = MgrGVFix.FindDataShipSkill(nSkillID);
				if (s_FIX_SHIP_SKILL != null)
				{
					int eFFECT_KIND = s_FIX_SHIP_SKILL.EFFECT_KIND;
					nNeedPoint += s_FIX_SHIP_SKILL.NEED_SKILL_POINT;
					if (this.m_htSkillEff.ContainsKey((E_TRADEGOODS_CLASS) category))
					{
						if (eFFECT_KIND == (int) this.m_htSkillEff[(E_TRADEGOODS_CLASS) category])
						{
							if (nSkillPoint >= nNeedPoint)
							{
								// ENABLE ends the search at once, while TARGET_ONLY is kept in
								// case a later category or skill is affordable.
								return GVChildMarketPosess.E_SHIP_SKILL_FLAG.ENABLE;
							}

							result = GVChildMarketPosess.E_SHIP_SKILL_FLAG.TARGET_ONLY;
						}
					}
				}
			}
		}

		return result;
	}

	/// <summary>
	/// Grants 2 per ship in arUID that has any captain in the same slot and whose base data is
	/// AP-kind with size above 4. For example, three such ships give 6. arUID is indexed in step
	/// with the captain lists, so it must list ships in slot order and be no longer than those
	/// lists.
	/// </summary>
	public int GetFoodBonus(List<S_INFO_UID> arUID)
	{
		int nBonusPerShip = 2;
		int nCount = 0;
		for (int i = 0; i < arUID.Count; i++)
		{
			S_INFO_SHIP shipByUID = MgrGVPlayer.SHIP_LIST.GetShipByUID(arUID[i]);
			if (this.m_arApCapUID[i].ID != 0UL || this.m_arBpCapUID[i].ID != 0UL || this.m_arCpCapUID[i].ID != 0UL)
			{
				if (shipByUID != null)
				{
					if (this.IsAPShipWithSize05(shipByUID.KIND_ID))
					{
						nCount++;
					}
				}
			}
		}

		return nBonusPerShip * nCount;
	}

	public bool IsAPShipWithSize05(int nShipID)
	{
		S_FIX_SHIP_BASE s_FIX_SHIP_BASE = MgrGVFix.FindDataShipBase(nShipID);
		// SIZE > 4 means size 5 or more. Missing base data counts as not matching.
		return s_FIX_SHIP_BASE != null && s_FIX_SHIP_BASE.GetKind() == E_OFFICER_POW_KIND.AP && s_FIX_SHIP_BASE.SIZE > 4;
	}

	private ushort m_nCrewNum;

	private IntSealed m_nCrewQuality = 0;

	private byte m_nSneakFlag;

	private S_INFO_UID m_nSkillOfficerUID = null;

	private ushort m_nSkillID;

	private int m_nPointID;

	private int m_nLastPointID;

	private byte m_nSeaMapID;

	private ushort m_nCoordX;

	private ushort m_nCoordY;

	private byte m_nFormation;

	private byte m_nActiveNum;

	/// <summary>
	/// Built on first use by GetTradeShipSkillFlag, and not reset by Clear.
	/// </summary>
	private Dictionary<E_TRADEGOODS_CLASS, E_SKILL_SHIP_SKILL_EFFECT> m_htSkillEff;

	/// <summary>
	/// This list and the three captain lists below are parallel: index i of each describes the same
	/// ship slot, and Init keeps them the same length.
	/// </summary>
	private List<S_INFO_UID> m_arShipUID = new List<S_INFO_UID>();

	private List<S_INFO_UID> m_arApCapUID = new List<S_INFO_UID>();

	private List<S_INFO_UID> m_arCpCapUID = new List<S_INFO_UID>();

	private List<S_INFO_UID> m_arBpCapUID = new List<S_INFO_UID>();

    /// <summary>
    /// Owned by this fleet and cleared with it. Init sets its active collection ID.
    /// </summary>
    private S_INFO_FLEET_COLLECTION m_infoFleetCollection = new S_INFO_FLEET_COLLECTION();
}
