/*
 * Typed table of S_FIX_POINT records with queries over m_htData by ID, sea map, base point and
 * sold item. GetItemSalePointID picks one point that sells an item. It first filters points by the
 * player's charts and splits the matches by slot into mainSalePointData and traderSalePointData.
 * GetNearSalePointID then ranks each list by how close the point is to the fleet's sea map, and
 * the main list is tried before the trader list. The GetItemSalePointIDList variants return every
 * selling point, two of them gated by point level.
 */
#region USING
using System;
using System.Collections.Generic;
using UnityEngine;
#endregion

/// <summary>
/// S_FIX_ARRAY_POINT
/// </summary>
public class S_FIX_ARRAY_POINT : S_FIX_ARRAY_BASE
{
	#region Member Functions
	/// <summary>constructor.</summary>
	public S_FIX_ARRAY_POINT() { }
    
    /// <summary>
    /// 該当IDを検索.
    /// </summary>
    /// <param name="_id">データID</param>
    /// <returns>data<returns>
    public S_FIX_POINT FindByID(int _id)
	{
		if (m_htData.ContainsKey(_id)) return m_htData[_id] as S_FIX_POINT;
		return null;
	}

    /// <summary>
    /// 海域マップIDからポイントデータを重複で検索.
    /// </summary>
    /// <param name="_array">結果の追加先</param>
    /// <param name="nSeaMapID">海域マップID</param>
    public void GetArrayBySeaMapID(ref List<S_FIX_POINT> _array, int nSeaMapID)
    {
        // Appends to the caller's list without clearing it, so repeated calls accumulate results.
        // Every point with a matching sea map ID is added.
        foreach (KeyValuePair<int, S_FIX_BASE> pair in m_htData)
        {	
			S_FIX_POINT _point = (pair.Value as S_FIX_POINT);
			if (_point.SEAMAP_ID == nSeaMapID)
			{
				_array.Add(_point);
			}
        }
    }

    /// <summary>
    /// 海図ポイント名IDからポイントデータを重複で検索.
    /// </summary>
    /// <param name="_array">結果の追加先</param>
    /// <param name="_nPointBaseID">海図ポイント名ID</param>
    public void GetArrayByPointBaseID(ref List<S_FIX_POINT> _array, int _nPointBaseID)
    {
        // Uses the same appending scan keyed on POINT_BASE_ID, so several points sharing one base
        // point all come back.
        foreach (KeyValuePair<int, S_FIX_BASE> pair in m_htData)
        {	
			S_FIX_POINT _point = (pair.Value as S_FIX_POINT);
			if (_point.POINT_BASE_ID == _nPointBaseID)
			{
				_array.Add(_point);
			}
        }
    }

    /// <summary>
    /// アイテムを売っているポイントを取得.
    /// </summary>
    /// <param name="_id">アイテムid</param>
    /// <returns>ポイントid</returns>
    public int GetItemSalePointID(int _id,bool bValid=false)
    {
        List<S_FIX_POINT> mainSalePointData = new List<S_FIX_POINT>();
        List<S_FIX_POINT> traderSalePointData = new List<S_FIX_POINT>();
        // If the chart table is null, the chart checks below are skipped and every point is
        // considered.
        S_FIX_ARRAY_CHART chartQuery = MgrGVFix.GetArrayChart();

        foreach (KeyValuePair<int, S_FIX_BASE> pair in m_htData)
        {
            S_FIX_POINT _point = (pair.Value as S_FIX_POINT);
            // With bValid, the first point with ID 10000 or more stops the whole scan, not just
            // that point. Points enumerated after it are never examined.
            if (bValid && _point.ID >= 10000)
            {
                break;
            }
            else if (chartQuery != null)
            {
                // A point counts only if a chart exists for its sea map and identify value, and
                // that chart's ID is in the player's SEA_MAP_STACK.
                S_FIX_CHART chart=chartQuery.FindByID(_point.SEAMAP_ID, _point.IDENTIFY);
                if (chart == null)
                {
                    continue;
                }

                if (Array.IndexOf<short>(MgrGVPlayer.CHART.SEA_MAP_STACK, (short)chart.ID) < 0)
                {
                    continue;
                }
            }

            // Only the first slot holding the item decides the list, and the break stops a point
            // from being added twice. Slots 0 to 2 go to traderSalePointData, and slots 3 to 5 go
            // to mainSalePointData.
            for (int i = 0; i < 6; i++)
            {
                if (_point.SPECIALITY_ID[i] == _id)
                {
                    if (i < 3)
                    {
                        traderSalePointData.Add(_point);
                    }
                    else
                    {
                        mainSalePointData.Add(_point);
                    }
                    break;
                }
            }
        }

        int nSameOcean = 0;
        int nSameArea = 0;
        int nDiffOcean = 0;
        int nDiffChart = 0;

        // The categories are tried in this order: same sea map, same area, other area with a
        // matching chart, then the nDiffChart fallback. The first nonzero value wins.
        GetNearSalePointID(mainSalePointData, ref nSameOcean, ref nSameArea, ref nDiffOcean, ref nDiffChart);

        if (nSameOcean != 0)
        {
            return nSameOcean;
        }
        if (nSameArea != 0)
        {
            return nSameArea;
        }
        if (nDiffOcean != 0)
        {
            return nDiffOcean;
        }
        if (nDiffChart != 0)
        {
            return nDiffChart;
        }

        // Reaching this call means all four values are still 0, so reusing them for the trader
        // list starts clean.
        GetNearSalePointID(traderSalePointData, ref nSameOcean, ref nSameArea, ref nDiffOcean, ref nDiffChart);

        if (nSameOcean != 0)
        {
            return nSameOcean;
        }
        if (nSameArea != 0)
        {
            return nSameArea;
        }
        if (nDiffOcean != 0)
        {
            return nDiffOcean;
        }
        // If neither list yielded a point, the error is logged and 0 is returned.
        if (nDiffChart == 0)
        {
            UnityEngine.Debug.LogError("sale_point_none.");
        }

        return nDiffChart;
    }

    /// <summary>
    /// 売っているポイントリストカテゴリ別取得.
    /// </summary>
	public void GetNearSalePointID(List<S_FIX_POINT> arFixPoint,
        ref int nSameOcean, ref int nSameArea, ref int nDiffOcean, ref int nDiffChart)
	{
        // Holds the rank of the fallback now in nDiffChart: 0 none, 1 other area, 2 same area, 3
        // same sea map. Only a higher rank replaces it.
        byte nState = 0;

		// Area of the fleet's current sea map. When it is null, every point on another sea map
		// falls through to the other-area branch.
		S_FIX_AREA nowArea = MgrGVFix.GetArrayArea().FindBySeaMapID(MgrGVPlayer.FLEET.SEAMAP_ID);

        for (int i = 0; i < arFixPoint.Count; i++)
		{
            // A same-sea-map point whose chart matches ends the search at once, so later points
            // cannot replace nSameOcean.
            if (arFixPoint[i].SEAMAP_ID == MgrGVPlayer.FLEET.SEAMAP_ID)
			{
                if (CheckChart(arFixPoint[i]))
                {
                    nSameOcean = arFixPoint[i].ID;
                    return;
                }
                else
                {
                    SetDiffChart(3, arFixPoint[i].ID, ref nState, ref nDiffChart);
                }
            }
			else
			{
				bool bChart = false;

				if (nowArea != null)
				{
					S_FIX_AREA area = MgrGVFix.GetArrayArea().FindBySeaMapID(arFixPoint[i].SEAMAP_ID);
					// Same area means the point's sea map resolves to the same area record as the
					// fleet's sea map.
					if (area != null && area.ID == nowArea.ID)
					{
						bChart = true;
						
						if (CheckChart(arFixPoint[i]))
						{
							// Overwritten by every later same-area match, so the last matching
							// point in the list wins. nDiffOcean behaves the same way.
							nSameArea = arFixPoint[i].ID;
						}
						else
						{
                            SetDiffChart(2, arFixPoint[i].ID, ref nState, ref nDiffChart);
                        }
					}
				}

				if (bChart == false)
				{
                    if (CheckChart(arFixPoint[i]))
                    {
                        // A matching chart outside the area is stored in nDiffOcean, apart from
                        // the fallbacks that SetDiffChart stores.
                        nDiffOcean = arFixPoint[i].ID;
                    }
                    else
                    {
                        SetDiffChart(1, arFixPoint[i].ID, ref nState, ref nDiffChart);
                    }
                }
			}
		}
    }

    /// <summary>
    /// True when the player's chart entry for the point's sea map, indexed through Util.IDtoIDX,
    /// equals the point's IDENTIFY value.
    /// </summary>
    public bool CheckChart(S_FIX_POINT rFixPoint)
    {
        if(MgrGVPlayer.CHART.SEA_MAP[Util.IDtoIDX(rFixPoint.SEAMAP_ID)] == rFixPoint.IDENTIFY)
        {
            return true;
        }
        return false;
    }

    public void SetDiffChart(byte nIdx, int nPointID, ref byte nState, ref int nDiffChart)
    {
        // The comparison is strict, so an equal rank keeps the earlier point. Example: rank 1 from
        // point A, then rank 3 from B, sets nDiffChart to B, and a later rank 2 from C is ignored.
        if (nState < nIdx)
        {
            nState = nIdx;
            nDiffChart = nPointID;
        }
    }

	/// <summary>
	/// 売っているポイントリスト取得.
	/// </summary>
	/// <param name="_id">アイテムid</param>
	/// <returns>ポイントリスト</returns>
    public List<S_FIX_POINT> GetItemSalePointIDList(int _id)
	{
        // Lists every point that has the item in any of its six slots, with no level, chart or ID
        // filter. Each point appears once.
        List<S_FIX_POINT> pointQuery = new List<S_FIX_POINT>();

		foreach(KeyValuePair<int, S_FIX_BASE> pair in m_htData)
		{
			S_FIX_POINT _point = (pair.Value as S_FIX_POINT);
            for (int i = 0; i < 6; i++)
			{
                if (_point.SPECIALITY_ID[i] == _id)
				{
                    pointQuery.Add(_point);
                    break;
                }
            }
        }
        return pointQuery;
    }

    /// <summary>
    /// アイテム所持ポイント取得.
    /// </summary>
    /// <param name="_id">アイテムid</param>
    /// <returns>ポイントリスト</returns>
    public List<S_FIX_POINT> GetItemSalePointIDList(int _id, ushort[] arPointID, byte[] arPointLv)
    {
        List<S_FIX_POINT> pointQuery = new List<S_FIX_POINT>();

        foreach (KeyValuePair<int, S_FIX_BASE> pair in m_htData)
        {
            S_FIX_POINT _point = (pair.Value as S_FIX_POINT);

            // IDs above 10000 are skipped, but 10000 itself is kept.
            if (_point.ID > 10000)
            {
                continue;
            }

            int nLv = 0;
            // The point level comes from arPointLv at the index where arPointID holds the base
            // point. A base point missing from arPointID uses its fixed LEVEL instead.
            int nIdx = Array.IndexOf<ushort>(arPointID, (ushort)_point.POINT_BASE_ID);
            if(nIdx == -1)
            {
                S_FIX_POINT_BASE fixBasePoint = MgrGVFix.FindDataPointBase(_point.POINT_BASE_ID);
                nLv = fixBasePoint.LEVEL;
            }
            else
            {
                nLv = arPointLv[nIdx];
            }

            for (int i = 0; i < 6; i++)
            {
                int nItemId = _point.SPECIALITY_ID[i];
                if (nItemId == _id)
                {
                    // Level gates per slot: slot 0 is dropped once the level reaches
                    // SPECIALITY_LEVEL[1] and slot 1 holds an item. Slot 1 needs at least
                    // SPECIALITY_LEVEL[1], slot 2 needs SPECIALITY_LEVEL[2], and slots 3 to 5 are
                    // not gated. Example: with SPECIALITY_LEVEL[1] = 3, the item only in slot 0
                    // and another item in slot 1, the point is listed at level 2 but not at level
                    // 3.
                    switch (i)
                    {
                        case 0:
                            if (nLv >= _point.SPECIALITY_LEVEL[1] && _point.SPECIALITY_ID[1] > 0) 
                            {
                                // Zeroing nItemId makes the check below fail for this slot, so the
                                // loop moves on to later slots.
                                nItemId = 0;
                            }
                            break;
                        case 1:
                            if (nLv < _point.SPECIALITY_LEVEL[1]) 
                            {
                                nItemId = 0;
                            }
                            break;
                        case 2:
                            if (nLv < _point.SPECIALITY_LEVEL[2]) 
                            {
                                nItemId = 0;
                            }
                            break;
                    }
                }

                if (nItemId == _id)
                {
                    pointQuery.Add(_point);
                    break;
                }
            }
        }
        return pointQuery;
    }

    /// <summary>
    /// アイテム所持ポイント取得（アイテム図鑑用）
	/// 位置情報のある交易所のみ取得するやつ
    /// </summary>
    /// <param name="_id">アイテムid</param>
    /// <returns>ポイントリスト</returns>
    public List<S_FIX_POINT> GetItemSalePointIDListForAlbum(int _id, ushort[] arPointID, byte[] arPointLv)
    {
        List<S_FIX_POINT> pointQuery = new List<S_FIX_POINT>();

        foreach (KeyValuePair<int, S_FIX_BASE> pair in m_htData)
        {
            S_FIX_POINT _point = (pair.Value as S_FIX_POINT);
            // Applies the same ID cut and level lookup as the other overload.
            if (_point.ID > 10000)
            {
                continue;
            }

            int nLv = 0;
            int nIdx = Array.IndexOf<ushort>(arPointID, (ushort)_point.POINT_BASE_ID);
            if (nIdx == -1)
            {
                S_FIX_POINT_BASE fixBasePoint = MgrGVFix.FindDataPointBase(_point.POINT_BASE_ID);
                nLv = fixBasePoint.LEVEL;
            }
            else
            {
                nLv = arPointLv[nIdx];
            }

            for (int i = 0; i < 6; i++)
            {
                int nItemId = _point.SPECIALITY_ID[i];
                // Only the slot 0 replacement rule applies here, so items in slots 1 and 2 are
                // listed regardless of level.
                if (nItemId == _id && i == 0 && nLv >= _point.SPECIALITY_LEVEL[1] && _point.SPECIALITY_ID[1] > 0)
                {
                    nItemId = 0;
                }

                if (nItemId == _id)
                {
                    pointQuery.Add(_point);
                    break;
                }
            }
        }
        return pointQuery;
    }
    #endregion

    #region OverrideFuncitons
    protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
        return new S_FIX_POINT(_line, _line_local);
	}
	#endregion
}
