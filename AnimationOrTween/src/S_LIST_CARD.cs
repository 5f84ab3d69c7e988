/*
 * Holds a player's officer cards in five lists (commission, stock, homebase, skill card and UR
 * keyman) and answers UID lookups, counts and edits over them. Init rebuilds the lists from the
 * parallel arrays of an S_UT_CARD and places each card by its STATE. The Add, Clear and Firing
 * methods then keep the lists and the commission counter m_nNum in step. Most lookups, the
 * local-only setters, Evolve and GetPower search only the commission list, while FindAll walks
 * four lists in a fixed order. GetUIDFromSkill reads the fleet from MgrGVPlayer, and
 * SetRewardCardID checks fixed card data in MgrGVFix.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

/// <summary>
/// カードアセットリスト
/// </summary>
public class S_LIST_CARD
{
	// arrays
	private List<S_INFO_CARD> m_arCommision;	// 常設エリア
	/// <summary>
	/// Holds cards whose STATE is STOCK, filled by Init or AddStock and searched by FindStock and
	/// FindAll.
	/// </summary>
	private List<S_INFO_CARD> m_arStock;		// ストックエリア
	/// <summary>
	/// Holds cards whose STATE is HOME, filled by Init or AddHomebase.
	/// </summary>
	private List<S_INFO_CARD> m_arHomebase;	// 本拠エリア
	/// <summary>
	/// Holds the copies made by AddSkillCard, which FindSkillCard looks up by card ID rather than
	/// UID; Init clears this list and never refills it.
	/// </summary>
	private List<S_INFO_CARD> m_arSkillCard;	// スキル兵カエリア
	
	/// <summary>
	/// Holds cards whose STATE is UR_KEYMAN; UR_KEYMAN_NUM reports its size.
	/// </summary>
	private List<S_INFO_CARD> m_arURKeyMan;	// UR武官所エリア
	
	// members
	private int m_nNum;				// 常設最大数
	/// <summary>
	/// Zero means no reward card is set; only SetRewardCardID makes it nonzero, and only for an ID
	/// that has fixed card data.
	/// </summary>
	private int m_nRewardCardID = 0;	// 紹介時の報酬カードのID

	/// <summary>
	/// シェア率
	/// </summary>
	private int m_nBringRatio = 100;	// 100:10% 1000:100%
	
	// constructor
	public S_LIST_CARD()
	{
		// The five lists are created only here and never reassigned, so the array properties
		// return the live lists and callers can change them directly.
		m_arCommision = new List<S_INFO_CARD>();
		m_arStock = new List<S_INFO_CARD>();
		m_arHomebase = new List<S_INFO_CARD>();
		m_arSkillCard = new List<S_INFO_CARD>();
		m_arURKeyMan = new List<S_INFO_CARD>();
	}
	
	/// <summary>
	/// 常設
	/// </summary>
	public List<S_INFO_CARD> COMMISION_ARRAY { get { return m_arCommision; } }
	
	/// <summary>
	/// ストック
	/// </summary>
	public List<S_INFO_CARD> STOCK_ARRAY { get { return m_arStock; } }
	
	/// <summary>
	/// 本拠
	/// </summary>
	public List<S_INFO_CARD> HOMEBASE_ARRAY { get { return m_arHomebase; } }
	
	/// <summary>
	/// スキル兵科
	/// </summary>
	public List<S_INFO_CARD> SKILL_CARD_ARRAY { get { return m_arSkillCard; } }

	/// <summary>
	/// UR武官所
	/// </summary>
	public List<S_INFO_CARD> UR_KEYMAN_ARRAY { get { return m_arURKeyMan; } }

	/// <summary>
	/// 報酬カード
	/// </summary>
	public int REWARD_CARD_ID { get { return m_nRewardCardID; } }
	
	/// <summary>
	/// シェア率(100:10% 1000:100%)
	/// </summary>
	public int BRING_RATIO { get { return m_nBringRatio; } }

	/// <summary>
	/// ストック課数
	/// </summary>
	public int STOCK_NUM { get { return m_arStock.Count; } }
	
	/// <summary>
	/// UR武官所数
	/// </summary>
	public int UR_KEYMAN_NUM { get { return m_arURKeyMan.Count; } }
	
	
	// functions
	
	/// <summary>
	/// 初期化
	/// </summary>
	/// <param name="rUtCard">Card data.</param>
	public void Init(S_UT_CARD rUtCard)
	{
		// Clearing first makes Init a full rebuild rather than a merge, and ClearCommision also
		// resets m_nNum to zero.
		ClearAll();
		
		// UID drives the loop, so every other array read by index must be at least as long as UID;
		// only TMSTAMP and the three cost arrays are length-checked.
		for (int Index = 0; Index < rUtCard.UID.Length; Index++)
		{
			// A zero UID marks an empty slot, and no card is built for it.
			if (rUtCard.UID[Index] != 0)
			{
				S_INFO_CARD rInfo = new S_INFO_CARD();

				// A TMSTAMP array shorter than UID is tolerated: slots beyond its end get
				// timestamp 0.
				int t = (Index < rUtCard.TMSTAMP.Length)? rUtCard.TMSTAMP[Index] : 0;
				rInfo.Init(new S_INFO_UID(rUtCard.UID[Index])
				           		, rUtCard.ID[Index]
				   				, rUtCard.LV[Index]
				           		, rUtCard.BREAK_COUNT[Index]
				           		, rUtCard.EXP[Index]
				           		, rUtCard.DEEDS[Index]
				           		, rUtCard.BONUS[Index]
				           		, rUtCard.SKILL[Index]
				           		, rUtCard.SKILL_LV[Index]
				           		, rUtCard.FLAG[Index]
				           		, rUtCard.SKILL_POINT[Index]
				           		, t);
				rInfo.SetIsLock(rUtCard.LOCK_FLAG[Index] == 1);
				rInfo.PRESET_FLAG = rUtCard.PRESET_FLAG[Index];
				
				// Calc Cost
				if(rUtCard.FIRE_NP.Length != 0
				   && rUtCard.BRING_COST.Length != 0
				   && rUtCard.AWAKE_COST.Length != 0)
				{
					// Costs are applied only when all three cost arrays are non-empty. If any of
					// them is shorter than this index, the error is logged and the card is
					// dropped, so it is added to no list at all.
					if (Index >= rUtCard.FIRE_NP.Length
					    || Index >= rUtCard.BRING_COST.Length
					    || Index >= rUtCard.AWAKE_COST.Length)
					{
						Debug.LogError("Index Out Of Range : " + Index);
						continue;
					}
					rInfo.InitCost(	rUtCard.FIRE_NP[Index]
					               	  , rUtCard.BRING_COST[Index]
					               	  , rUtCard.AWAKE_COST[Index]);
				}
				
				// STATE decides the list. INVALID goes to commission, and STOCK, HOME and
				// UR_KEYMAN go to their own lists. Any other value is logged and the card is
				// discarded.
				E_OFFICER_CARD_STATE eState = (E_OFFICER_CARD_STATE)rInfo.STATE;
				switch(eState)
				{
					case E_OFFICER_CARD_STATE.INVALID:
						{
							// AddCommision also increments m_nNum for each card placed here.
							AddCommision(rInfo);
						}
						break;
					case E_OFFICER_CARD_STATE.STOCK:
						{
							AddStock(rInfo);
						}
						break;
					case E_OFFICER_CARD_STATE.HOME:
						{
							AddHomebase(rInfo);
						}
						break;
					case E_OFFICER_CARD_STATE.UR_KEYMAN:
						{
							AddURKeyMan(rInfo);
						}break;
					default:
						{
							Debug.LogError("Add case : " + eState);
						}
						break;
				}
			}
		}
		

		// Re-syncs the counter to the commission list size once the rebuild is done.
		m_nNum = m_arCommision.Count;
	}
	
	/// <summary>
	/// シェア率の設定(100:10% 1000:100%)
	/// </summary>
	/// <param name="nRatio">N ratio.</param>
	public void	SetBringRatio( int nRatio )
	{
		// The value is in tenths of a percent, so 100 is 10%, 250 is 25% and 1000 is 100%. It is
		// stored as given, with no range check.
		m_nBringRatio = nRatio;
	}

	/// <summary>
	/// 常設の検索
	/// </summary>
	/// <param name="rUID">UID</param>
	/// <returns></returns>
	public S_INFO_CARD Find(S_INFO_UID rUID)
	{
		// Returns the first commission card with a matching UID, or null; the other lists are not
		// searched.
		return m_arCommision.Find(delegate(S_INFO_CARD k) { return k.UID == rUID; });
	}

	/// <summary>
	/// 常設の検索
	/// </summary>
	/// <param name="nUID">UID</param>
	/// <returns></returns>
	public S_INFO_CARD Find(ulong nUID)
	{
		// Same commission-only search, keyed by a raw ulong UID.
		return m_arCommision.Find(delegate(S_INFO_CARD k) { return k.UID == nUID; });
	}

	/// <summary>
	/// 常設への追加
	/// </summary>
	/// <param name="rCard">information</param>
	public void AddCommision(S_INFO_CARD rCard)
	{
		m_arCommision.Add(rCard);
		// m_nNum follows AddCommision and FiringCommision. AddSkillCard, AddNPCard and edits made
		// through COMMISION_ARRAY leave it unchanged, so GetNum and CountCommision can differ.
		++m_nNum;
	}

	/// <summary>
	/// 常設をクリアする
	/// </summary>
	public void ClearCommision()
	{
		m_arCommision.Clear();
		// Clears the list and the counter together so they start equal.
		m_nNum = 0;
	}

	/// <summary>
	/// 常設中の保持数
	/// </summary>
	/// <returns>The commision.</returns>
	public int CountCommision()
	{
		return m_arCommision.Count;
	}

	/// <summary>
	/// 常設最大数の獲得
	/// </summary>
	/// <returns>The number.</returns>
	public int GetNum()
	{
		// Returns the stored counter rather than the live list size; CountCommision gives the
		// size.
		return m_nNum;
	}

	/// <summary>
	/// 常設最大数の設定
	/// </summary>
	/// <param name="nNum">N number.</param>
	public void SetNum(int nNum)
	{
		// Overwrites the counter without touching the list.
		m_nNum = nNum;
	}


	/// <summary>
	/// ストック課の検索
	/// </summary>
	/// <param name="rUID">UID</param>
	/// <returns></returns>
	public S_INFO_CARD FindStock(S_INFO_UID rUID)
	{
		return m_arStock.Find(delegate(S_INFO_CARD k) { return k.UID == rUID; });
	}
	
	/// <summary>
	/// ストック課の検索
	/// </summary>
	/// <param name="nUID">UID</param>
	/// <returns></returns>
	public S_INFO_CARD FindStock(ulong nUID)
	{
		// Searches the stock list only and returns null when nothing matches.
		return m_arStock.Find(delegate(S_INFO_CARD k) { return k.UID == nUID; });
	}

	/// <summary>
	/// ストック課への追加
	/// </summary>
	/// <param name="rCard">information</param>
	public void AddStock(S_INFO_CARD rCard)
	{
		m_arStock.Add(rCard);
	}

	/// <summary>
	/// ストック課をクリアする
	/// </summary>
	public void ClearStock()
	{
		m_arStock.Clear();
	}


	/// <summary>
	/// UR武官所の検索
	/// </summary>
	/// <param name="rUID">UID</param>
	/// <returns></returns>
	public S_INFO_CARD FindURKeyMan(S_INFO_UID rUID)
	{
		return m_arURKeyMan.Find(delegate(S_INFO_CARD k) { return k.UID == rUID; });
	}
	
	/// <summary>
	/// UR武官所の検索
	/// </summary>
	/// <param name="nUID">UID</param>
	/// <returns></returns>
	public S_INFO_CARD FindURKeyMan(ulong nUID)
	{
		// Searches the UR keyman list only and returns null when nothing matches.
		return m_arURKeyMan.Find(delegate(S_INFO_CARD k) { return k.UID == nUID; });
	}
	
	/// <summary>
	/// UR武官所への追加
	/// </summary>
	/// <param name="rCard">information</param>
	public void AddURKeyMan(S_INFO_CARD rCard)
	{
		m_arURKeyMan.Add(rCard);
	}
	
	/// <summary>
	/// UR武官所をクリアする
	/// </summary>
	public void ClearURKeyMan()
	{
		m_arURKeyMan.Clear();
	}

	/// <summary>
	/// 本拠の検索
	/// </summary>
	/// <param name="rUID">UID</param>
	/// <returns></returns>
	public S_INFO_CARD FindHomebase(S_INFO_UID rUID)
	{
		return m_arHomebase.Find(delegate(S_INFO_CARD k) { return k.UID == rUID; });
	}

	/// <summary>
	/// 本拠の検索
	/// </summary>
	/// <param name="nUID">UID</param>
	/// <returns></returns>
	public S_INFO_CARD FindHomebase(ulong nUID)
	{
		// Searches the homebase list only and returns null when nothing matches.
		return m_arHomebase.Find(delegate(S_INFO_CARD k) { return k.UID == nUID; });
	}

	/// <summary>
	/// 本拠への追加
	/// </summary>
	/// <param name="rCard">information</param>
	public void AddHomebase(S_INFO_CARD rCard)
	{
		m_arHomebase.Add(rCard);
	}

	/// <summary>
	/// 本拠をクリアする
	/// </summary>
	public void ClearHomebase()
	{
		m_arHomebase.Clear();
	}

	/// <summary>
	/// スキル兵科への追加
	/// </summary>
	/// <param name="nCardID">カードID</param>
	/// <param name="nNum">スキル兵科の枚数</param>
	public void AddSkillCard(int nCardID, int nNum)
	{
		S_INFO_CARD rInfo = new S_INFO_CARD();
		rInfo.SetSkillCardData(nCardID, nNum);
		// The skill card joins the commission list without changing m_nNum.
		m_arCommision.Add(rInfo);
		
		S_INFO_CARD rInfo2 = new S_INFO_CARD();
		// A second instance is filled by Clone and stored in the skill list, so the two lists hold
		// separate objects. ClearSkillCard removes only this copy and leaves the commission entry
		// in place.
		rInfo2.Clone(rInfo);
		m_arSkillCard.Add(rInfo2);
	}
	
	/// <summary>
	/// スキル兵科の検索
	/// </summary>
	/// <param name="nCardID">card ID</param>
	/// <returns></returns>
	public S_INFO_CARD FindSkillCard(int nCardID)
	{
		// Matches on card ID, so when several skill cards share an ID, the earliest one added is
		// returned.
		return m_arSkillCard.Find(delegate(S_INFO_CARD k) { return k.ID == nCardID; });
	}

	/// <summary>
	/// スキル兵科のクリア処理
	/// </summary>
	public void ClearSkillCard()
	{
		m_arSkillCard.Clear();
	}

	/// <summary>
	/// 通常兵科を1枚追加する
 	/// </summary>
	public void AddNPCard(int nCardID, int nNum)
	{
		// A zero or negative count adds nothing. Like AddSkillCard, this method never changes
		// m_nNum.
		if (nNum <= 0)
		{
			return;
		}

		S_INFO_CARD rInfo = new S_INFO_CARD();
		rInfo.SetNPCardData(nCardID, nNum);
		m_arCommision.Add(rInfo);
	}


	/// <summary>
	/// 常設、本拠、ストック課、UR武官所の全エリアでUIDで検索を行う
	/// </summary>
	/// <param name="rUID">UID</param>
	/// <returns></returns>
	public S_INFO_CARD FindAll(S_INFO_UID rUID)
	{
		S_INFO_CARD rInfo = null;
		// Searches commission, then homebase, then stock, then UR keyman, and the first hit wins.
		// The skill card list is never searched.
		rInfo = m_arCommision.Find(delegate(S_INFO_CARD k) { return k.UID == rUID; });
		if (null != rInfo)
		{
			return rInfo;
		}
		rInfo = m_arHomebase.Find(delegate(S_INFO_CARD k) { return k.UID == rUID; });
		if (null != rInfo)
		{
			return rInfo;
		}
		rInfo = m_arStock.Find(delegate(S_INFO_CARD k) { return k.UID == rUID; });
		if (null != rInfo)
		{
			return rInfo;
		}
		rInfo = m_arURKeyMan.Find(delegate(S_INFO_CARD k) { return k.UID == rUID; });
		if (null != rInfo)
		{
			return rInfo;
		}
		return null;
	}
	/// <summary>
	///  常設、本拠、ストック課、UR武官所の全エリアでUIDで検索を行う
	/// </summary>
	/// <param name="nUID">UID</param>
	/// <returns></returns>
	public S_INFO_CARD FindAll(ulong nUID)
	{
		S_INFO_CARD rInfo = null;
		// Uses the same search order as the S_INFO_UID overload, keyed by a raw ulong.
		rInfo = m_arCommision.Find(delegate(S_INFO_CARD k) { return k.UID == nUID; });
		if (null != rInfo)
		{
			return rInfo;
		}
		rInfo = m_arHomebase.Find(delegate(S_INFO_CARD k) { return k.UID == nUID; });
		if (null != rInfo)
		{
			return rInfo;
		}
		rInfo = m_arStock.Find(delegate(S_INFO_CARD k) { return k.UID == nUID; });
		if (null != rInfo)
		{
			return rInfo;
		}
		rInfo = m_arURKeyMan.Find(delegate(S_INFO_CARD k) { return k.UID == nUID; });
		if (null != rInfo)
		{
			return rInfo;
		}
		return null;
	}
	/// <summary>
	/// クリア処理
	/// </summary>
	public void ClearAll()
	{
		// Resets m_nNum through ClearCommision. m_nRewardCardID and m_nBringRatio keep their
		// values.
		ClearCommision();
		ClearStock();
		ClearHomebase();
		ClearSkillCard();
		ClearURKeyMan();
	}
	
	/// <summary>
	/// "AP"/"BP"/"CP" の獲得
	/// </summary>
	/// <param name="rUID">UID</param>
	/// <param name="ePow">E_OFFICER_POW_KIND</param>
	/// <returns></returns>
	public int GetPower(S_INFO_UID rUID,E_OFFICER_POW_KIND ePow)
	{
		S_INFO_CARD rInfo = m_arCommision.Find(delegate(S_INFO_CARD k) { return k.UID == rUID; });
		if (rInfo == null)
		{
			// A UID missing from the commission list yields 0, the same result as a card whose
			// power is 0.
			return 0;
		}
		
		return rInfo.GetPower(ePow);
	}
	
	/// <summary>
	/// 武官のレベルを設定する ※ローカルでのみ
	/// </summary>
	/// <param name="rUID">UID</param>
	/// <param name="nLevel">N level.</param>
	public void SetLevel(S_INFO_UID rUID, int nLevel)
	{
		// The local-only setters search only the commission list. A missing card is logged and the
		// call does nothing.
		S_INFO_CARD rInfo = m_arCommision.Find(delegate(S_INFO_CARD k) { return k.UID == rUID; });
		if (rInfo == null)
		{
			Debug.Log("Not found Card. UID:" + rUID.ID + " LV:" + nLevel);
			return;
		}
		rInfo.SetLevel(nLevel);
	}

	/// <summary>
	/// 武官のEXP※ローカルでのみ
	/// </summary>
	/// <param name="rUID">UID</param>
	/// <param name="nEXP">EXP</param>
	public void SetEXP(S_INFO_UID rUID, int nEXP)
	{
		S_INFO_CARD rInfo = m_arCommision.Find(delegate(S_INFO_CARD k) { return k.UID == rUID; });
		if (rInfo == null)
		{
			Debug.Log("Not found Card. UID:" + rUID.ID + " EXP:" + nEXP);
			return;
		}
		rInfo.SetEXP(nEXP);
	}
	
	/// <summary>
	/// 武官のスキルレベルを設定する ※ローカルでのみ
	/// </summary>
	/// <param name="rUID">UID</param>
	/// <param name="nSkillLevel">N skill level.</param>
	public void SetSkillLevel(S_INFO_UID rUID, int nSkillLevel)
	{
		S_INFO_CARD rInfo = m_arCommision.Find(delegate(S_INFO_CARD k) { return k.UID == rUID; });
		if (rInfo == null)
		{
			Debug.Log("Not found Card. UID:" + rUID.ID + " LV:" + nSkillLevel);
			return;
		}
		rInfo.SetSkillLevel(nSkillLevel);
	}

	/// <summary>
	/// 武官進化
	/// </summary>
	public void Evolve(S_INFO_UID rUID, short nNewCardID, ushort nBonus, ushort nSkill)
	{
		S_INFO_CARD rInfo = m_arCommision.Find(delegate(S_INFO_CARD k) { return k.UID == rUID; });
		if (rInfo == null)
		{
			Debug.Log("Not found Card. UID:" + rUID.ID);
			return;
		}
		// Keeps the UID, DEEDS, SKILL_POINT and TMSTAMP, and resets the level to 1 and the break
		// count, EXP and flag to 0. nBonus is cast to byte, so 300 becomes 44. A positive nSkill
		// replaces the skill and sets its level to 1, while 0 keeps the old skill and level.
		rInfo.Init(rUID, nNewCardID, 1, 0, 0, rInfo.DEEDS, (byte)nBonus, (nSkill > 0)?(byte)nSkill:rInfo.SKILL, (nSkill > 0)?(byte)1:rInfo.SKILL_LV, 0, rInfo.SKILL_POINT, rInfo.TMSTAMP);
	}

	/// <summary>
	/// 解除
	/// </summary>
	/// <param name="rUID">UID</param>
	public void FiringCommision(S_INFO_UID rUID)
	{
		S_INFO_CARD rInfo = m_arCommision.Find(delegate(S_INFO_CARD k) { return k.UID == rUID; });
		if (rInfo == null)
		{
			Debug.Log("Not found Card. UID:" + rUID);
			return;
		}
		
		// Removes the first matching entry and decrements the counter once.
		m_arCommision.Remove(rInfo);
		--m_nNum;
	}
	
	/// <summary>
	/// Removes the first nNum UIDs of arUID in order, so arUID must hold at least nNum entries. It
	/// returns false at the first UID not found, keeping the earlier removals and leaving m_nNum
	/// unchanged. For example, with nNum 3 and the second UID missing, one card is removed and the
	/// counter stays as it was. The counter drops by nNum only when every UID is found.
	/// </summary>
	public bool FiringCommision( byte nNum, ulong[] arUID )
	{
		for(int nCounter = 0; nCounter < nNum; nCounter++)
		{
			S_INFO_CARD rInfo = m_arCommision.Find(delegate(S_INFO_CARD k) { return k.UID == arUID[nCounter]; });
			if (rInfo == null)
			{
				return false;
			}
			m_arCommision.Remove(rInfo);
		}
		
		m_nNum -= nNum;
		
		return true;		
	}


	/// <summary>
	/// ソートされたリストを取得
	/// </summary>
	public static List<S_INFO_CARD> GetSortedList( List<S_INFO_CARD> _arList,	   E_FILTER _filter,
												   						            E_SORTING _sorting,
												   						            bool bEventCheck = false,
												   				  			        E_EVENT_BONUS_CONDITION eEventCondition = E_EVENT_BONUS_CONDITION.INVALID)
	{
		List<S_INFO_CARD> arCard = _arList;
		// Orders the cards by ID first, then filters them by _filter and the event options, then
		// sorts by _sorting, each step working on the previous step's result.
		arCard = S_INFO_CARD.OrderByID(  arCard );
		arCard = S_INFO_CARD.FilterByKind( arCard, _filter, bEventCheck, eEventCondition);
		arCard = S_INFO_CARD.OrderBy( arCard, _sorting );

		return arCard;
	}
	
	/// <summary>
	/// スキルを発動可能なリストの抽出
	/// </summary>
	/// <param name="nSkillID">スキルID</param>
	/// <param name="nSkillLV">スキルの有効レベル</param>
	/// <param name="_eKind">スキルの出兵キーワード</param>
	/// <returns></returns>
	public S_INFO_UID GetUIDFromSkill(int nSkillID, byte nSkillLV, E_OFFICER_POW_KIND _eKind)
	{
		//抽出リスト
		List<S_INFO_UID> arBase = null;

		// Picks the fleet captain array for the power kind; any other kind leaves arBase null, and
		// the method returns null.
		switch(_eKind)
		{
			case E_OFFICER_POW_KIND.AP:		arBase = MgrGVPlayer.FLEET.AP_CAP_ARRAY;	break;
			case E_OFFICER_POW_KIND.BP:		arBase = MgrGVPlayer.FLEET.BP_CAP_ARRAY;	break;
			case E_OFFICER_POW_KIND.CP:		arBase = MgrGVPlayer.FLEET.CP_CAP_ARRAY;	break;
		}

		if(null == arBase || arBase.Count == 0)
		{
			Debug.Log("not_found_card_from_fleet.");
			return null;
		}
		
		// 艦船スキルポイントを持つ出兵カードを抽出
		for(int nBase = 1; nBase <= 4; nBase++)
		{
			// Ship orders 1 to 4 pair with arBase indexes 0 to 3. Slots with no ship, a zero ship
			// UID, or no entry in arBase are skipped.
			S_INFO_UID rUID = MgrGVPlayer.FLEET.GetShipUIDbyOrder(nBase);

			if(null == rUID || rUID.IsZero())
				continue;

			if(arBase.Count >= nBase)
			{
				S_INFO_UID rCardUID = arBase[nBase-1];
				
				if(!rCardUID.IsZero())
				{
					// Only commission cards are checked. The first slot whose card has exactly
					// nSkillID and nSkillLV returns that card's UID.
					S_INFO_CARD rInfo = this.Find(rCardUID);
					
					if(null != rInfo)
					{
						if(	   rInfo.SKILL == nSkillID
							&& rInfo.SKILL_LV == nSkillLV)
						{
							return rInfo.UID;
						}								
					}										
				}
			}			
		}

		// ない
		return null;
	}

	/// <summary>
	/// 紹介時の報酬カードを登録する
	/// </summary>
	/// <param name="nID">紹介で武官が増える場合、憲兵+指定したカードIDになる</param>
	public void SetRewardCardID(int nID)
	{
		S_FIX_CARD rFix = MgrGVFix.FindDataCard(nID);
		// An ID without fixed card data leaves the previous reward ID in place; the log fires only
		// when the ID is accepted.
		if(rFix != null)
		{
			Debug.LogError(nID + " is Registered.");
			m_nRewardCardID = nID;
		}
	}
	
	/// <summary>
	/// 紹介時の報酬カードをクリアする
	/// </summary>
	public void ClearRewardCardID()
	{
		// Resets to zero, the no-reward value.
		m_nRewardCardID = 0;
	}
	
	
	/// <summary>
	/// UIDのリストから国リストを取得する
	/// </summary>
	/// <param name="arTarget">UIDのリスト</param>
	/// <returns>国IDリスト </returns>
	public List<byte> GetNationIDList( List<S_INFO_UID> arTarget )
	{
		List<byte> Result = new List<byte>();

		foreach( var UID in  arTarget)
		{
  			 // Looks only in the commission list and skips unknown UIDs, so the result can be
  			 // shorter than arTarget and its positions may not line up with it.
  			 S_INFO_CARD Card = Find(UID);
			if( Card == null )
				continue;
			
			Result.Add( Card.GetNation() );
		}
		
		return Result;
	}

	/// <summary>
	/// UIDのリストからレアリティリストを取得する
	/// </summary>
	/// <param name="arTarget">UIDのリスト</param>
	/// <returns>レアリティリスト </returns>
	public List<byte> GetRarityList( List<S_INFO_UID> arTarget )
	{
		List<byte> Result = new List<byte>();

		foreach( var UID in  arTarget)
		{
			 // Same lookup rule as GetNationIDList, with each card's rarity cast to byte.
			 S_INFO_CARD Card = Find(UID);
			if( Card == null )
				continue;
			
			Result.Add( (byte)Card.GetRarity() );
		}
		
		return Result;
	}
	
	/// <summary>
	/// リストからキーマン課のサイズを確認する
	/// </summary>
	/// <param name="arTarget">カードのリスト</param>
	/// <returns>キーマン課のサイズ</returns>
	public int GetKeyManNum(List<S_INFO_CARD> arTarget)
	{
		int nCounter = 0;
		
		// Counts whatever list is passed, not the member UR keyman list, and skips null entries.
		foreach(S_INFO_CARD rInfo in arTarget )
		{
			if(rInfo == null)
			{
				continue;
			}
			
			if( rInfo.STATE == (byte)E_OFFICER_CARD_STATE.UR_KEYMAN )
			{
				nCounter++;
			}
		}
		return nCounter;
	}
	/// <summary>
	/// 武官をフィルター処理・ソートを行うための区分
	/// </summary>
	public enum	E_FILTER
	{
		/// <summary>
		/// Filter categories that GetSortedList passes to S_INFO_CARD.FilterByKind.
		/// </summary>
		ALL				= 0,
		AP				= 1,
		BP 				= 2,
		CP 				= 3,
		AP_CAPTAIN		= 4,
		BP_CAPTAIN		= 5,
		CP_CAPTAIN		= 6,
		SKILL_CARD		= 7,
		NOT_SKILL_CARD	= 8,
		EV				= 9,
		AWAKE			= 10,
		BREAK			= 11,
		AWAKE_BREAK		= 12
	};

	/// <summary>
	/// 武官のソート区分
	/// </summary>
	public enum	E_SORTING
	{
		/// <summary>
		/// Sort keys that GetSortedList passes to S_INFO_CARD.OrderBy.
		/// </summary>
		NEW = 0,
		CAPTAIN = 1,
		LV_DES = 2,
		LV_ASC = 3,
		DEEDS_DES = 4,
		DEEDS_ASC = 5,
		RARITY_DES = 6,
		RARITY_ASC = 7,
		AP_DES = 8,
		AP_ASC = 9,
		BP_DES = 10,
		BP_ASC = 11,
		CP_DES = 12,
		CP_ASC = 13,
		SKILL_DES = 14,
		SKILL_ASC = 15,
		NAME = 16,
		SKILL_DES_PRIOTIRY	= 17,
		SKILL_ASC_PRIORITY	= 18,
		SKILL_NAME			= 19,
		SHIP_SKILL_POINT_DES = 20,
		SHIP_SKILL_POINT_ASC = 21,
		SKILL_CARD			= 22,
		NEGOTIATIONS		= 23,
		SKILL				= 24,
		STORY				= 25
	};

	/// <summary>
	/// 武官カードの状態（S_INFO_CARD.STATE の値）
	/// </summary>
	public enum E_OFFICER_CARD_STATE
	{
		/// <summary>
		/// These values match the byte in S_INFO_CARD.STATE: Init casts STATE to this enum, and
		/// GetKeyManNum compares STATE with UR_KEYMAN cast to byte, so renumbering affects both.
		/// INVALID sends a card to the commission list.
		/// </summary>
		INVALID		= 0,	// 現役
		STOCK		= 1,	// 控え
		HOME		= 2,	// 拠点
		UR_KEYMAN	= 3,	// UR人物
	};
}
