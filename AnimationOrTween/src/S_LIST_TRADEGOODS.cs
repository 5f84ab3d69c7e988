/*
 * Keeps a list of S_INFO_TRADE_HAVE entries that can be rebuilt from S_UT_TRADE or
 * S_UT_CATE_STORAGE data. Both loaders clear the list and add one entry per ID index, so list
 * order follows the source arrays. Lookups and edits by number use a 1-based position in that
 * order, while GetNum matches on goods ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;

public class S_LIST_TRADEGOODS {
	private List<S_INFO_TRADE_HAVE> m_arTradeGoods;

	public S_LIST_TRADEGOODS() {
		this.m_arTradeGoods = new List<S_INFO_TRADE_HAVE>();
	}

	/// <summary>
	/// Returns the live list, so callers that add or remove entries change this object directly.
	/// </summary>
	public List<S_INFO_TRADE_HAVE> TRADEGOODS_ARRAY {
		get {
			return this.m_arTradeGoods;
		}
	}

	public void Init(S_UT_TRADE rUtTrade) {
		this.Clear();

		// NUM, SELL and PURCHASE are read at the same index as ID, so each must be at least as
		// long as ID.
		for (int n = 0; n < rUtTrade.ID.Length; n++) {
			S_INFO_TRADE_HAVE pTradeItem = new S_INFO_TRADE_HAVE();
			pTradeItem.Init(n, n, rUtTrade.ID[n], rUtTrade.NUM[n], rUtTrade.SELL[n], rUtTrade.PURCHASE[n]);
			this.m_arTradeGoods.Add(pTradeItem);
		}
	}

	public void InitCateStorage(S_UT_CATE_STORAGE rUtCateStorage) {
		this.Clear();

		for (int n = 0; n < rUtCateStorage.ID.Length; n++) {
			S_INFO_TRADE_HAVE pGoodsInfo = new S_INFO_TRADE_HAVE();
			pGoodsInfo.Init(n, n, rUtCateStorage.ID[n], rUtCateStorage.NUM[n], rUtCateStorage.SELL[n], rUtCateStorage.PURCHASE[n]);
			this.m_arTradeGoods.Add(pGoodsInfo);
		}
	}

	public int GetWeightByOrder(int nOrder) {
		// nOrder is 1-based: order 1 reads index 0, and anything below 1 or past Count gives
		// weight 0.
		int nIndex = nOrder - 1;

		if (nIndex < 0 || nIndex >= this.m_arTradeGoods.Count) {
			return 0;
		}

		S_INFO_TRADE_HAVE pInfo = this.m_arTradeGoods[nIndex];

		return pInfo.GetTotalWeight();
	}

	public void Clear() {
		this.m_arTradeGoods.Clear();
	}

	public void Add(S_INFO_TRADE_HAVE rTrade) {
		this.m_arTradeGoods.Add(rTrade);
	}

	public bool IsHave() {
		if (this.m_arTradeGoods == null) {
			return false;
		}

		foreach (S_INFO_TRADE_HAVE rTrade in this.m_arTradeGoods) {
			if (rTrade.NUM > 0) {
				return true;
			}
		}

		// 持っているアイテムはない
		return false;
	}

	public S_INFO_TRADE_HAVE GetTradeInfo(int nID) {
		// nID is a 1-based list position, not a TRADE_GOODS_ID: nID 3 returns the third entry, and
		// out-of-range values give null.
		if (nID <= 0 || nID > this.m_arTradeGoods.Count) {
			return null;
		}

		return this.m_arTradeGoods[nID - 1];
	}

	public void SetNum(int nID, int nNum) {
		if (nID <= 0 || nID > this.m_arTradeGoods.Count) {
			return;
		}

		this.m_arTradeGoods[nID - 1].SetNum(nNum);
	}

	public int GetNum( int _nID ) {
		int nNum = 0;
		// Sums NUM over every entry with this goods ID, so duplicates add up; no match gives 0.
		foreach( S_INFO_TRADE_HAVE pTrade in this.m_arTradeGoods ){
			if ( pTrade.TRADE_GOODS_ID != _nID ){
				continue;
			}
			nNum += pTrade.NUM;
		}
		return nNum;
	}

}
