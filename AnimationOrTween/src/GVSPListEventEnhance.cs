/*
 * Carries event enhance items for a selection list, with the show and max counts going to the
 * base. PARAM can replace the list later.
 */
using System.Collections.Generic;

public class GVSPListEventEnhance : SelParamListBase
{
    private List<GVSPItemEventEnhance> m_arData = null;

    public GVSPListEventEnhance(int nShow, int nMax, List<GVSPItemEventEnhance> arData) : base(nShow, nMax)
    {
        m_arData = arData;
    }

    public List<GVSPItemEventEnhance> PARAM
    {
        get { return m_arData; }
        set { m_arData = value; }
    }
}
