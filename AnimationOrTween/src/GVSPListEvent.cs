/*
 * Carries event items and one flag for the whole list, with the show and max counts going to the
 * base. It also holds a daily height that is set separately.
 */
using System.Collections.Generic;

public class GVSPListEvent : SelParamListBase
{
    protected int m_nFlag = 0;
    protected List<GVSPItemEvent> m_arParam = null;
    /// <summary>
    /// Stays 0 until SetDailyHeight is called, because the constructor does not set it.
    /// </summary>
    protected int m_nDailyHeight = 0;

    public GVSPListEvent(int nShow, int nMax, List<GVSPItemEvent> arList, int nFlag) : base(nShow, nMax)
    {
        m_nFlag = nFlag;
        m_arParam = arList;
    }

    public int FLAG
    {
        get { return m_nFlag; }
    }

    public List<GVSPItemEvent> PARAM
    {
        get { return m_arParam; }
    }

    public int DAILY_HEIGHT
    {
        get { return m_nDailyHeight; }
    }

    public void SetDailyHeight(int nHeight)
    {
        m_nDailyHeight = nHeight;
    }
}
