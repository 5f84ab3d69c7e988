/*
 * Holds one discovery record from the player's album, including how many times it was searched and
 * a creature's length and weight, all set through the virtual Init. The static OrderBy sorts a
 * copy of a list by name, by price or by point order. Its comparers resolve each record to its
 * fixed discovery data through GetFixDiscovery, which needs the ID to exist in both
 * MgrGVPlayer.ALBUM_LIST and MgrGVFix.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Globalization;

public class S_INFO_DISCOVER
{
    public enum E_SORT : int
    {
        NAME,       //名前:A→あ
        VALUE_HIGH, //表示価格:数値が高い順
        VALUE_LOW,  //表示価格:数値が低い順
        ORDER_ID,  //ENEMYフォルダのファイル名順
    }

    // 拠点ID.
    protected ushort m_nID;

    // 報告フラグ.
    protected byte m_nReport;

    // 探索回数.
    protected ushort m_nFishingCnt;

    // 生物：総長.
    protected ushort m_nTotalLength;

    // 生物：重量.
    protected uint m_nWeight;

    // 海図ID.
    protected ushort m_nChartID;

    public S_INFO_DISCOVER()
    {

    }

    public ushort ID
    {
        get
        {
            return m_nID;
        }
    }

    public byte REPORT
    {
        get
        {
            return m_nReport;
        }
    }

    public ushort FISHING_CNT
    {
        get
        {
            return m_nFishingCnt;
        }
    }

    public ushort TOTAL_LENGTH
    {
        get
        {
            return m_nTotalLength;
        }
    }

    public uint WEIGHT
    {
        get
        {
            return m_nWeight;
        }
    }

    public ushort CHART_ID
    {
        get
        {
            return m_nChartID;
        }
    }

    public virtual void Init(ushort _nID, byte _nReport, ushort _nFishingCnt, ushort _nTotalLength, uint _nWeight, ushort _nChartID)
    {
        m_nID = _nID;
        m_nReport = _nReport;
        m_nFishingCnt = _nFishingCnt;
        m_nTotalLength = _nTotalLength;
        m_nWeight = _nWeight;
        m_nChartID = _nChartID;
    }



    public static List<S_INFO_DISCOVER> OrderBy(List<S_INFO_DISCOVER> arList, E_SORT eSort)
    {
        // Sorts a copy, so the caller's list keeps its order. List.Sort is not stable, so records
        // the comparer ranks as equal, including those lacking data, may end up in any order.
        List<S_INFO_DISCOVER> arData = new List<S_INFO_DISCOVER>(arList);

        switch (eSort)
        {
            case E_SORT.VALUE_LOW: arData.Sort(ComparePriceAsc); break;
            case E_SORT.VALUE_HIGH: arData.Sort(ComparePriceDsc); break;
            case E_SORT.ORDER_ID: arData.Sort(ComparePointIDAsc); break;
            case E_SORT.NAME: arData.Sort(CompareNameAsc); break;
        }

        return arData;
    }

    /// <summary>
    /// Records with missing album or fixed data compare as equal. Otherwise the lower price sorts
    /// first; for example, 300 comes before 500 because 300 - 500 is negative.
    /// </summary>
    public static int ComparePriceAsc(S_INFO_DISCOVER rA, S_INFO_DISCOVER rB)
    {
        S_FIX_DISCOVERY discoverA = GetFixDiscovery(rA.ID);
        S_FIX_DISCOVERY discoverB = GetFixDiscovery(rB.ID);
        if (discoverA == null || discoverB == null)
        {
            return 0;
        }

        int A = discoverA.PRICE;
        int B = discoverB.PRICE;

        return A - B;
    }

    /// <summary>
    /// Mirrors ComparePriceAsc with the operands swapped, so higher prices come first.
    /// </summary>
    public static int ComparePriceDsc(S_INFO_DISCOVER rA, S_INFO_DISCOVER rB)
    {
        S_FIX_DISCOVERY discoverA = GetFixDiscovery(rA.ID);
        S_FIX_DISCOVERY discoverB = GetFixDiscovery(rB.ID);
        if (discoverA == null || discoverB == null)
        {
            return 0;
        }

        int A = discoverA.PRICE;
        int B = discoverB.PRICE;

        return B - A;
    }

    /// <summary>
    /// Compares the record IDs directly, without looking up any fixed data.
    /// </summary>
    public static int CompareIDAsc(S_INFO_DISCOVER rA, S_INFO_DISCOVER rB)
    {
        int A = rA.ID;
        int B = rB.ID;

        return A - B;
    }

    public static int CompareNameAsc(S_INFO_DISCOVER rA, S_INFO_DISCOVER rB)
    {
        S_FIX_DISCOVERY discoverA = GetFixDiscovery(rA.ID);
        S_FIX_DISCOVERY discoverB = GetFixDiscovery(rB.ID);
        if (discoverA == null || discoverB == null)
        {
            return 0;
        }

        // Names are compared ignoring case under the rules of the zh-CHT culture, and a new
        // comparer is built for every comparison.
        StringComparer sc = StringComparer.Create(new CultureInfo("zh-CHT"), true);

        string A = discoverA.NAME;
        string B = discoverB.NAME;

        return sc.Compare(A, B);
    }

    public static int ComparePointIDAsc(S_INFO_DISCOVER rA, S_INFO_DISCOVER rB)
    {
        S_FIX_DISCOVERY discoverA = GetFixDiscovery(rA.ID);
        S_FIX_DISCOVERY discoverB = GetFixDiscovery(rB.ID);
        if (discoverA == null || discoverB == null)
        {
            return 0;
        }

        int nA = discoverA.POINT_ID;
        int nB = discoverB.POINT_ID;

        // A POINT_ID of 0 falls back to the POINT_BASE_ID of the discovery's ruin base. If that
        // base is missing, the pair compares as equal.
        if (nA == 0)
        {
            S_FIX_RUIN_BASE baseA = MgrGVFix.FindDataRuinBase(discoverA.RUIN_ID);
            if (baseA == null)
            {
                return 0;
            }

            nA = baseA.POINT_BASE_ID;
        }

        if (nB == 0)
        {
            S_FIX_RUIN_BASE baseB = MgrGVFix.FindDataRuinBase(discoverB.RUIN_ID);
            if (baseB == null)
            {
                return 0;
            }

            nB = baseB.POINT_BASE_ID;
        }

        // Ties on the point ID are broken by discovery ID. For example, A has POINT_ID 0 and its
        // ruin base gives 12, while B has POINT_ID 12, so they tie. With IDs 30 and 25 the result
        // is 5, so B sorts first.
        if (nA == nB)
        {
            return (discoverA.ID - discoverB.ID);
        }
        else
        {
            return (nA - nB);
        }
    }

    private static S_FIX_DISCOVERY GetFixDiscovery(int nID)
    {
        // Returns null when the ID is not in the player's album, even if fixed data exists for it.
        S_INFO_DISCOVER discover = MgrGVPlayer.ALBUM_LIST.FindDiscover(nID);
        if (discover == null)
        {
            return null;
        }

        S_FIX_DISCOVERY fix = MgrGVFix.FindDataDiscovery(nID);
        if (fix == null)
        {
            return null;
        }

        return fix;
    }

    // 報告フラグ (REPORT) の値
    public enum E_REPORT : int
    {
        UNREPORT = 0,   // 未報告
        TIPS,           // 報告済み（Tips開放）
    }
}
