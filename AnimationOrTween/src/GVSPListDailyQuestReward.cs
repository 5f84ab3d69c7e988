/*
 * Carries daily quest reward items for a selection list, with the show and max counts going to the
 * base. The list is read-only after construction.
 */
using System.Collections.Generic;

public class GVSPListDailyQuestReward : SelParamListBase 
{
    protected List<GVSPItemDailyQuestReward> m_arParam = null;

    public GVSPListDailyQuestReward(int _show, int _max, List<GVSPItemDailyQuestReward> _list) : base(_show, _max)
    {
        m_arParam = _list;
    }
    
    //------------------------------------------------
    public List<GVSPItemDailyQuestReward> PARAM
    { 
        get { return m_arParam; }
    }    
}
