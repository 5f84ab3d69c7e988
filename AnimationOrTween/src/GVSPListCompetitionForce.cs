/// <summary>
/// Wraps a list of force rows with show and max counts passed to the base. The list is kept as
/// given and can be replaced through PARAM.
/// </summary>
public class GVSPListCompetitionForce :SelParamListBase
{
	protected System.Collections.Generic.List<GVSPItemCompetitionForce> m_arParam;
	
	public GVSPListCompetitionForce( int _show, int _max, System.Collections.Generic.List<GVSPItemCompetitionForce> _list ) : base(_show,_max){
		m_arParam = _list;
	}
	public System.Collections.Generic.List<GVSPItemCompetitionForce> PARAM{
		get{ return m_arParam; }
		set{ m_arParam = value; }
	}
}
