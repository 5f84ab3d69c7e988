/*
 * Carries bundle reward items for a selection list, with the show and max counts going to the
 * base. PARAM can replace the list later.
 */
using System.Collections.Generic;

public class GVSPListBundleReward : SelParamListBase
{
    private List<GVSPItemBundleReward> m_arData = null;

    public GVSPListBundleReward(int nShow, int nMax, List<GVSPItemBundleReward> arData) : base(nShow, nMax)
    {
        m_arData = arData;
    }

    public List<GVSPItemBundleReward> PARAM
    {
        get { return m_arData; }
        set { m_arData = value; }
    }
}
