/*
 * Holds the player's payment and shop state received from the server: fee and point values, scout
 * and parts-lot sale lists with their prices, limited items, jewel shop offers and point-mall
 * entries. Each Init method replaces one group from a packet. Init sets fees and sale IDs,
 * InitJewel sets jewel offers, InitPointMall sets mall entries, InitSale sets sale and privilege
 * lists, and InitLimitItem sets limited items. Several data sets are kept as pairs of lists
 * matched by position, so an ID at index i has its price at index i of the partner list. The query
 * methods read those lists, and the price lookups find an ID's position and then read the matching
 * price.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class S_INFO_PAYMENT
{
	public int							m_nMonth_Fee;
	public int							m_nLimit_Fee;
	public int							m_nPortal_Point;
	public int							m_nRamain_days;
	public int							m_nStatus;
	public int							m_nType;

	public byte						m_nJewelBonusCnt;
	public byte						m_nJewelBonusLimit;

	/// <summary>
	/// Scout and parts-lot IDs on sale. The matching price lists hold each one's price at the same
	/// index.
	/// </summary>
	public List<int>					m_arScoutSale;
	public List<int>					m_arScoutSalePrice;
	public List<int>					m_arPartsSale;
	public List<int>					m_arPartsSalePrice;
	
	public List<int>					m_arSaleID;
	/// <summary>
	/// Limited item IDs and counts, filled from separate arrays by InitLimitItem and paired by
	/// position.
	/// </summary>
	public List<int>					m_arLimitItemID;
	public List<int>					m_arLimitItemCount;
	public List<S_INFO_SHOP_JEWEL>		m_arShopJewel;

	/// <summary>
	/// Point-mall entries split by mall type: MILEAGE entries go to m_arPointMall, and SALVAGE and
	/// SALVAGE_LIMITED entries go to m_arPointMallSalvage.
	/// </summary>
	public List<S_INFO_POINT_MALL>		m_arPointMall;
	public List<S_INFO_POINT_MALL>		m_arPointMallSalvage;

	public List<int>					m_arPrivilegeScoutID;
	public List<int>					m_arPrivilegeScoutPrice;

	/// <summary>
	/// Creates every list empty, so the query methods and the Clear calls in the Init methods can
	/// run before any data arrives.
	/// </summary>
	public S_INFO_PAYMENT()
	{
		m_arScoutSale = new List<int>();
		m_arScoutSalePrice = new List<int>();
		m_arPartsSale = new List<int>();
		m_arPartsSalePrice = new List<int>();

		m_arSaleID = new List<int>();

		m_arLimitItemID = new List<int>();
		m_arLimitItemCount = new List<int>();

		m_arShopJewel = new List<S_INFO_SHOP_JEWEL>();

		m_arPointMall = new List<S_INFO_POINT_MALL>();
		m_arPointMallSalvage = new List<S_INFO_POINT_MALL>();

		m_arPrivilegeScoutID = new List<int>();
		m_arPrivilegeScoutPrice = new List<int>();
	}

	public int MONTH_FEE
	{
		get{ return m_nMonth_Fee; }
	}

	public int LIMIT_FEE
	{
		get{ return m_nLimit_Fee; }
	}

	public int PORTAL_POINT
	{
		get{ return m_nPortal_Point; }
	}

	public int RAMAIN_DAYS
	{
		get{ return m_nRamain_days; }
	}

	public int STATUS
	{
		get{ return m_nStatus; }
	}

	public int TYPE
	{
		get{ return m_nType; }
	}

	public List<int> SALE_ID_ARRAY
	{
		get{ return m_arSaleID; }
	}

	public List<int> LIMIT_ITEM_ID
	{
		get{ return m_arLimitItemID; }
	}

	public List<int> LIMIT_ITEM_COUNT
	{
		get{ return m_arLimitItemCount; }
	}

	public List<S_INFO_SHOP_JEWEL> SHOP_JEWEL_ARRAY
	{
		get{ return m_arShopJewel; }
	}

	public List<S_INFO_POINT_MALL> POINT_MALL
	{
		get{ return m_arPointMall; }
	}

	public List<S_INFO_POINT_MALL> POINT_MALL_SALVAGE
	{
		get{ return m_arPointMallSalvage; }
	}

	public void Init(int nLimit, int nMonth, int nPortal_Point,
						byte[] arSaleID, int nRamain_days, int nStatus, int nType = 0)
	{
		m_nMonth_Fee = nMonth;
		m_nLimit_Fee = nLimit;
		m_nPortal_Point = nPortal_Point;
		m_nRamain_days = nRamain_days;
		m_nStatus = nStatus;
		m_nType = nType;

		// A null array keeps the previous sale IDs, while a non-null one, even an empty one,
		// replaces them. Each byte is widened to int.
		if(arSaleID != null) {
			m_arSaleID.Clear();
			
			foreach(int sale in arSaleID) {
				m_arSaleID.Add(sale);
			}
		}
	}

	public void InitJewel(S_UT_JEWEL_SHOP rUtJewelShop)
	{
		// Cleared before the null check, so a packet without IDs leaves no offers and keeps the
		// old bonus count, bonus limit and first-charge flag.
		m_arShopJewel.Clear();

		if(rUtJewelShop.ID == null) {
			return;
		}

		// NUM, BONUS and PRICE are read at the same index as ID, so each must be at least as long
		// as ID.
		for(int i = 0; i < rUtJewelShop.ID.Length; ++i) {
			S_INFO_SHOP_JEWEL rInfoJewelShop = new S_INFO_SHOP_JEWEL();
			rInfoJewelShop.ID = rUtJewelShop.ID[i];
			rInfoJewelShop.NUM = rUtJewelShop.NUM[i];
			rInfoJewelShop.BONUS = rUtJewelShop.BONUS[i];
			rInfoJewelShop.PRICE = rUtJewelShop.PRICE[i];
			m_arShopJewel.Add(rInfoJewelShop);
		}

		m_nJewelBonusCnt = rUtJewelShop.JEWEL_BONUS_CNT;
		m_nJewelBonusLimit = rUtJewelShop.JEWEL_BONUS_LIMIT;
		
		// Besides storing the offers here, pushes the first-charge flag into the player status.
		MgrGVPlayer.STATUS.SetFirstChargeFlag(rUtJewelShop.FIRST_CHARGE_FLAG);
	}

	public void InitPointMall(S_UT_POINTMALL rRecvMall, S_UT_REWARD_INFO rRecvReward)
	{
		m_arPointMall.Clear();
		m_arPointMallSalvage.Clear();

		// Both lists stay empty if either packet lacks its arrays.
		if(rRecvMall.ID == null || rRecvReward.TYPE == null) {
			return;
		}

		for(int i = 0; i < rRecvMall.ID.Length; ++i) {
			int nFixID = rRecvMall.FIX_ID[i];
			int nCampaignID = rRecvMall.ID[i];
			int nIndex = rRecvMall.INDEX[i];

			// The reward arrays come from a second packet but are indexed by the mall entry's
			// position, so entry i's reward is at index i.
			int nType = rRecvReward.TYPE[i];
			int nID = rRecvReward.ID[i];
			int nNum = rRecvReward.NUM[i];
			int nVar1 = rRecvReward.VAR1[i];
			int nVar2 = rRecvReward.VAR2[i];
			int nVar3 = rRecvReward.VAR3[i];

			E_EVENT_POINT_MALL_TYPE eType = (E_EVENT_POINT_MALL_TYPE)rRecvMall.TYPE[i];

			S_INFO_POINT_MALL rInfoPointMall = new S_INFO_POINT_MALL(nFixID, nCampaignID, nIndex, eType);
			rInfoPointMall.REWARD.SetParam(nType, nID, nNum, nVar1, nVar2, nVar3);

			// Entries of any other type are built but kept in neither list.
			if(eType == E_EVENT_POINT_MALL_TYPE.MILEAGE) {
				m_arPointMall.Add(rInfoPointMall);
			}
			else if(eType == E_EVENT_POINT_MALL_TYPE.SALVAGE || eType == E_EVENT_POINT_MALL_TYPE.SALVAGE_LIMITED){
				m_arPointMallSalvage.Add(rInfoPointMall);
			}
		}
	}

	/// <summary>
	/// Same split as the two-packet overload, but every field comes from one packet's parallel
	/// arrays.
	/// </summary>
	public void InitPointMall( S_RECV_POINTMALL_DATA rRecv )
	{
		m_arPointMall.Clear();
		m_arPointMallSalvage.Clear();

		if(rRecv.POINTMALL_ID == null) {
			return;
		}

		for(int i = 0; i < rRecv.POINTMALL_ID.Length; ++i) {
			int nFixID = rRecv.POINTMALL_FIX_ID[i];

			int nCampaignID = rRecv.POINTMALL_ID[i];

			int nIndex = rRecv.POINTMALL_INDEX[i];
			
			int nType = rRecv.REWARD_INFO_TYPE[i];

			int nID = rRecv.REWARD_INFO_ID[i];

			int nNum = rRecv.REWARD_INFO_NUM[i];

			int nVar1 = rRecv.REWARD_INFO_VAR1[i];
			
			int nVar2 = rRecv.REWARD_INFO_VAR2[i];
			
			int nVar3 = rRecv.REWARD_INFO_VAR3[i];

			E_EVENT_POINT_MALL_TYPE eType = (E_EVENT_POINT_MALL_TYPE)rRecv.POINTMALL_TYPE[i];

			S_INFO_POINT_MALL rInfoPointMall = new S_INFO_POINT_MALL(nFixID, nCampaignID, nIndex, eType);
			rInfoPointMall.REWARD.SetParam(nType, nID, nNum, nVar1, nVar2, nVar3);

			if(eType == E_EVENT_POINT_MALL_TYPE.MILEAGE) {
				m_arPointMall.Add(rInfoPointMall);
			}
			else if(eType == E_EVENT_POINT_MALL_TYPE.SALVAGE || eType == E_EVENT_POINT_MALL_TYPE.SALVAGE_LIMITED){
				m_arPointMallSalvage.Add(rInfoPointMall);
			}
		}
	}

	public bool IsActivePointMall()
	{
		if(m_arPointMall != null && m_arPointMall.Count > 0) {
			return true;
		}

		return false;
	}

	public bool IsActivePointMallSalvage()
	{
		if(m_arPointMallSalvage != null && m_arPointMallSalvage.Count > 0) {
			return true;
		}

		return false;
	}

	public void InitSale(ushort[] arScoutID, int[] arScoutPrice, ushort[] arLotID, int[] arPartsPrice, int[] arPrivilegeScoutID, int[] arPrivilegeScoutPrice)
	{
		// If either ID array is null, nothing changes, not even the price or privilege lists. The
		// price and privilege arrays are iterated directly, so callers pass them non-null.
		if(arScoutID == null || arLotID == null) {
			return;
		}

		m_arScoutSale.Clear();
		m_arPartsSale.Clear();
		
		// Sale Price 리스트 초기화
		m_arScoutSalePrice.Clear();
		m_arPartsSalePrice.Clear();

		// 프리빌리지 스카우트 할인목록
		m_arPrivilegeScoutID.Clear();
		m_arPrivilegeScoutPrice.Clear();

		foreach(ushort scout in arScoutID) {
			m_arScoutSale.Add((int)scout);
		}

		foreach(int scoutPrice in arScoutPrice) {
			m_arScoutSalePrice.Add(scoutPrice);
		}

		foreach(ushort lotID in arLotID) {
			m_arPartsSale.Add((int)lotID);
		}
		foreach(int lotPrice in arPartsPrice) {
			m_arPartsSalePrice.Add(lotPrice);
		}

		// When no scout and no lot is on sale, the FIRST_LOT event is removed from the player's
		// event list.
		if(m_arScoutSale.Count == 0 && m_arPartsSale.Count == 0) {
			MgrGVPlayer.EVENT_LIST.DeleteByType(E_EVENT_TYPE.FIRST_LOT);
		}

		// 프리빌리지 스카우트 할인목록
		foreach(int privilegeScoutID in arPrivilegeScoutID)
		{
			m_arPrivilegeScoutID.Add(privilegeScoutID);
		}

		foreach(int privilegeScoutPrice in arPrivilegeScoutPrice)
		{
			m_arPrivilegeScoutPrice.Add(privilegeScoutPrice);
		}
	}

	public void InitLimitItem(int[] arLimitItemID,
								int[] arLimitItemCount)
	{
		// Each array is handled on its own, and null keeps the old list, so IDs and counts can be
		// replaced separately.
		if(arLimitItemID != null) {
			m_arLimitItemID.Clear();

			foreach(int limitID in arLimitItemID) {
				m_arLimitItemID.Add(limitID);
			}
		}

		if(arLimitItemCount != null) {
			m_arLimitItemCount.Clear();
			
			foreach(int limitCount in arLimitItemCount) {
				m_arLimitItemCount.Add(limitCount);
			}
		}
	}

	public bool IsScoutSale(int nScoutID)
	{
		if(m_arScoutSale.Contains(nScoutID)) {
			return true;
		}

		return false;
	}

	/// <summary>
	/// Finds the first position of nScoutID in the sale list and reads the price at that position.
	/// Call IsScoutSale first: for an absent ID the index ends at the list count and the price
	/// lookup throws. Example: sale list [12, 40] with prices [300, 500] and ID 40 gives index 1
	/// and price 500.
	/// </summary>
	public int GetScoutSalePrice(int nScoutID)
	{
		int nIndex = 0;
		foreach(int id in m_arScoutSale)
		{
			if(id == nScoutID)
				break;
			nIndex++;
		}
		return m_arScoutSalePrice[nIndex];
	}

	public bool IsLotSale(int nLotID)
	{
		if(m_arPartsSale.Contains(nLotID)) {
			return true;
		}

		return false;
	}

	/// <summary>
	/// Same position-based lookup as GetScoutSalePrice, over the parts lot and parts price lists,
	/// so check IsLotSale first.
	/// </summary>
	public int GetLotSalePrice(int nLotID)
	{
		int nIndex = 0;
		foreach(int id in m_arPartsSale)
		{
			if(id == nLotID)
				break;
			nIndex++;
		}
		return m_arPartsSalePrice[nIndex];
	}

	public bool IsPrivilegeScout(int nScoutID)
	{
		if(m_arPrivilegeScoutID.Contains(nScoutID)) {
			return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// Same position-based lookup for privilege scouts, so check IsPrivilegeScout first.
	/// </summary>
	public int GetPrivilegeScoutPrice(int nScoutID)
	{
		int nIndex = 0;
		foreach(int id in m_arPrivilegeScoutID)
		{
			if(id == nScoutID)
				break;
			nIndex++;
		}
		return m_arPrivilegeScoutPrice[nIndex];
	}

	public bool IsExistSaleScout()
	{
		if(m_arScoutSale == null || m_arScoutSale.Count == 0) {
			return false;
		}

		return true;
	}

	public bool IsExistSaleLot()
	{
		if(m_arPartsSale == null || m_arPartsSale.Count == 0) {
			return false;
		}

		return true;
	}
	
	/// <summary>
	/// Returns the first offer with the given ID, or null when none matches.
	/// </summary>
	public S_INFO_SHOP_JEWEL FindJewelInfo(int nID)
	{
		if(m_arShopJewel == null) {
			return null;
		}

		return m_arShopJewel.Find((k)=> {
			return k.ID == nID;
		});
	}

	/// <summary>
	/// True when any jewel offer has a bonus above zero. An empty list gives false.
	/// </summary>
	public bool IsExistBonus()
	{
		foreach(S_INFO_SHOP_JEWEL rData in m_arShopJewel)
		{
			if(rData.BONUS > 0)
				return true;
		}

		return false;
	}
}
