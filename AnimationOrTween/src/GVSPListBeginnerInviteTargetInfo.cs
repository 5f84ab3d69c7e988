/*
 * Carries beginner invite target items and one content type that applies to the whole list rather
 * than to each item. The show and max counts go to the base, and both values are read-only.
 */
using System.Collections.Generic;

public class GVSPListBeginnerInviteTargetInfo : SelParamListBase 
{
    protected List<GVSPItemBeginnerInviteTargetInfo> m_arParam = null;
    /// <summary>
    /// Fixed at construction and read through TYPE; the list has no setter for it.
    /// </summary>
    protected GVSPItemBeginnerInviteTargetInfo.CONTENT_TYPE m_eType;

    public GVSPListBeginnerInviteTargetInfo(int _show, int _max, List<GVSPItemBeginnerInviteTargetInfo> _list, GVSPItemBeginnerInviteTargetInfo.CONTENT_TYPE _type)
        :base(_show, _max)
    {
        m_arParam = _list;
        m_eType = _type;
    }
    
    //------------------------------------------------
    public List<GVSPItemBeginnerInviteTargetInfo> PARAM
    { 
        get {return m_arParam;}
    }

    public GVSPItemBeginnerInviteTargetInfo.CONTENT_TYPE TYPE
    {
        get { return m_eType; }
    }
}
