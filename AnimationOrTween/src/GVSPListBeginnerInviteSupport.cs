/*
 * Carries beginner invite support items for a selection list. The show and max counts go to the
 * base, and the list cannot be swapped afterwards.
 */
using System.Collections.Generic;

public class GVSPListBeginnerInviteSupport : SelParamListBase 
{
    protected List<GVSPItemBeginnerInviteSupport> m_arParam = null;
    
    public GVSPListBeginnerInviteSupport( int _show, int _max, List<GVSPItemBeginnerInviteSupport> _list ) : base(_show, _max)
    {
        m_arParam = _list;
    }
    
    //------------------------------------------------
    public List<GVSPItemBeginnerInviteSupport> PARAM
    { 
        get {return m_arParam;}
    }
}
