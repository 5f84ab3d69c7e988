/*
 * Holds one chart's record as read-only values: the chart ID, its flag, danger level, which side
 * dominates it and how far. The byte fields are widened to int by the getters.
 */
using UnityEngine;

/// <summary>
/// 海図データ.
/// </summary>
public class S_CHARTDATA
{
    //海図ID.
    private int m_nChartID;

    //旗を持っているか.
    private byte m_nFlag;

    //海域危険度.
    private byte m_nDanger;

    //領海・領土持った側の船団がどっち.
    private byte m_nDominateFlag;

    //領海・領土の支配度? 0～100%.
    private byte m_nDominateDegree;

    /// <summary>
    /// This form leaves the domination side and degree at their default of 0.
    /// </summary>
    public S_CHARTDATA(int nID, byte nFlag, byte nDanger)
    {
        m_nChartID = nID;
        m_nFlag = nFlag;
        m_nDanger = nDanger;
    }

    /// <summary>
    /// Sets every field, including the domination side and degree.
    /// </summary>
    public S_CHARTDATA(int nID, byte nFlag, byte nDanger, byte nDominateFlag, byte nDominateDegree)
    {
        m_nChartID = nID;
        m_nFlag = nFlag;
        m_nDanger = nDanger;

        m_nDominateFlag = nDominateFlag;
        m_nDominateDegree = nDominateDegree;
    }
    public int CHART_ID
    {
        get
        {
            return m_nChartID;
        }
    }

    public int FLAG
    {
        get
        {
            return m_nFlag;
        }
    }

    public int DANGER
    {
        get
        {
            return m_nDanger;
        }
    }

    public int DOMINATE_FLAG
    {
        get
        {
            return m_nDominateFlag;
        }
    }

    public int DOMINATE_DEGREE
    {
        get
        {
            return m_nDominateDegree;
        }
    }
}
