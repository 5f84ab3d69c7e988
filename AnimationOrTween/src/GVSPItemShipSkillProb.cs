/// <summary>
/// Selection item for one ship skill and its probability. The index goes to the base, and both the
/// skill ID and the probability value are read-only.
/// </summary>
public class GVSPItemShipSkillProb : SelParamItemBase 
{
    private int m_nSkillID = 0;
    private int m_nProb = 0;

    public GVSPItemShipSkillProb(int _nIndex, int _nSkillID, int _nProb) : base(_nIndex)
    {
        m_nSkillID = _nSkillID;
        m_nProb = _nProb;
    }

    //------------------------------------------------

    public int SKILL_ID
    {
        get { return m_nSkillID; }
    }

    public int PROB
    {
        get { return m_nProb; }
    }
}
