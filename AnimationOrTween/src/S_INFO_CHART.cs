using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 海図データ.
/// </summary>
public class S_INFO_CHART
{
    //海域マップ.
    private byte[] m_nSeaMap = new byte[89];

    //海域マップ：海図スタック.
    private short[] m_nSeaMapStack = new short[0];

    //海域マップ：最終航路.
    private List<S_INFO_POS> m_arLastRoute;

    //海図.
    private List<S_CHARTDATA> m_arChart;

    public S_INFO_CHART()
    {
        m_arChart = new List<S_CHARTDATA>();
    }

    /// <summary>
    /// 海域マップ.
    /// </summary>
    public byte[] SEA_MAP
    {
        get
        {
            return m_nSeaMap;
        }
    }

    /// <summary>
    /// 海域マップ：海図スタック.
    /// </summary>
    public short[] SEA_MAP_STACK
    {
        get
        {
            return m_nSeaMapStack;
        }
    }

    /// <summary>
    /// 海図データ.
    /// </summary>
    public List<S_CHARTDATA> CHARTDATA
    {
        get
        {
            return m_arChart;
        }
    }

    /// <summary>
    /// 海域マップ：最終航路.
    /// </summary>
    public List<S_INFO_POS> LAST_ROUTE
    {
        get
        {
            return m_arLastRoute;
        }

        set
        {
            m_arLastRoute = value;
        }
    }

    /// <summary>
    /// 海域マップセット.
    /// </summary>
    public void SetSeaMap(byte[] _seamap)
    {
        if (_seamap == null)
        {
            Debug.LogError("Input Data is null.");
            return;
        }

        // The map must have exactly 89 entries, one per sea map ID 1 to 89; any other length is
        // logged and the previous map is kept.
        if (_seamap.Length != 89)
        {
            Debug.LogError("Invalid Length of Seamap.");
            return;
        }

        // The caller's array is stored as is, so later changes to it show up here.
        m_nSeaMap = _seamap;
    }

    /// <summary>
    /// 海域マップ：海図スタックセット.
    /// </summary>
    public void SetSeaMapStack(short[] _seamap_stack)
    {
        if (_seamap_stack == null)
        {
            Debug.LogError("Input Data is null.");
            return;
        }

        m_nSeaMapStack = _seamap_stack;
    }

    /// <summary>
    /// 海図データセット.
    /// </summary>
    public void SetChartData(S_UT_CHARTDATA rUtChartData)
    {
        // Existing entries are dropped first so a repeated call replaces rather than appends. The
        // five source arrays are read by the same index and must be at least as long as ID.
        m_arChart.Clear();

        for (int i = 0; i < rUtChartData.ID.Length; ++i)
        {
            ushort nID = rUtChartData.ID[i];
            byte nFlag = rUtChartData.FLAG[i];
            byte nDanger = rUtChartData.DANGER[i];

            byte nDominationFlag = rUtChartData.DOMINATION_FLAG[i];
            byte nDominationDegree = rUtChartData.DOMINATION_DEGREE[i];

            S_CHARTDATA chartData = new S_CHARTDATA(nID, nFlag, nDanger, nDominationFlag, nDominationDegree);
            m_arChart.Add(chartData);
        }
    }

    /// <summary>
    /// 海図データ取得.
    /// </summary>
    public S_CHARTDATA GetChartData(int nChartID)
    {
        // Returns null when no chart has this ID; the first match wins if IDs repeat.
        S_CHARTDATA chartData = m_arChart.Find(delegate(S_CHARTDATA k)
        {
            return (k.CHART_ID == nChartID);
        });

        return chartData;
    }

    /// <summary>
    /// 海図データ取得.
    /// </summary>
    public int GetDanger(int nChartID)
    {
        S_CHARTDATA chartData = m_arChart.Find(delegate(S_CHARTDATA k)
        {
            return (k.CHART_ID == nChartID);
        });

        // An unknown chart counts as danger 0.
        if (chartData == null)
        {
            return 0;
        }

        return chartData.DANGER;
    }

    /// <summary>
    /// 海域マップ：海域タイプ取得.
    /// </summary>
    public int GetMapType(int nSeaMapID)
    {
        // Sea map IDs are 1-based: ID 1 reads index 0 and ID 89 reads index 88; anything outside
        // that range is treated as none (0).
        if (nSeaMapID <= 0 || nSeaMapID > 89)
        {
            return 0;
        }

        return m_nSeaMap[nSeaMapID - 1];
    }

    /// <summary>
    /// 海域マップ：海域に行けるか判定.
    /// </summary>
    public bool IsEnableSeamap(int nSeaMapID)
    {
        if (nSeaMapID <= 0 || nSeaMapID > 89)
        {
            return false;
        }

        return m_nSeaMap[nSeaMapID - 1] != 0;
    }

    /// <summary>
    /// 海域マップ：解放された海域か判定.
    /// </summary>
    public bool IsOpenChart(int nChartID)
    {
        // The stack holds signed shorts, so each is cast to ushort before comparing; a stored -1
        // would match chart ID 65535. Until a reply sets the stack, no chart is open.
        foreach (short nID in m_nSeaMapStack)
        {
            if (nChartID == (ushort)nID)
            {
                return true;
            }
        }

        return false;
    }
}
