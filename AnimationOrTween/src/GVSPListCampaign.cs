/*
 * Carries campaign items for a selection list, with the show and max counts going to the base. The
 * list is stored as given and is read-only afterwards.
 */
using System.Collections.Generic;

public class GVSPListCampaign : SelParamListBase 
{
    protected List<GVSPItemCampaign> m_arParam = null;

    public GVSPListCampaign(int nShow, int nMax, List<GVSPItemCampaign> arInfo) : base(nShow, nMax)
    {
        m_arParam = arInfo;
    }
    
    //------------------------------------------------
    public List<GVSPItemCampaign> PARAM
    { 
        get {return m_arParam;}
    }    
}
