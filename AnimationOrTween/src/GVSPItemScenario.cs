/// <summary>
/// Selection item that pairs a list index, passed to the base, with a read-only scenario ID.
/// </summary>
public class GVSPItemScenario : SelParamItemBase
{
    private int m_nScenarioID = 0;

    public GVSPItemScenario(int _nIndex, int _nScenarioID) : base(_nIndex)
    {
        m_nScenarioID = _nScenarioID;
    }

    public int SCENARIO_ID
    {
        get { return m_nScenarioID; }
    }
}
