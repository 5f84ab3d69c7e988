/// <summary>
/// Parses area feature lines holding an id in column 0 followed by twenty ushort values in columns
/// 1-20, which FEATURE_DESIGNATE exposes as the array itself. The localized line is ignored.
/// S_FIX_ARRAY_AREA_FEATURE_NEW indexes the records by id and returns null for unknown ids.
/// </summary>
public class S_FIX_AREA_FEATURE_NEW : S_FIX_BASE
{
	private const int NUM				= 20;
	protected ushort[] m_nFeatureDesignate	= null;
	
	public S_FIX_AREA_FEATURE_NEW(string _line, string _line_local)
	{
		if(_line != null)
		{
			string[] strs = _line.Split(","[0]);
			m_nID					= ParseINT		(strs,  0);
			
			m_nFeatureDesignate		= new ushort[NUM];
			for(int i=0; i<m_nFeatureDesignate.Length; i++)
			{
				m_nFeatureDesignate[i] = ParseUSHORT(strs, (i+1));
			}
		}
	}
	public ushort[] FEATURE_DESIGNATE
	{ get {	return m_nFeatureDesignate;			}	}
}
public class S_FIX_ARRAY_AREA_FEATURE_NEW : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_AREA_FEATURE_NEW() {}
	
	public S_FIX_AREA_FEATURE_NEW FindByID(int _id)
	{
		if( !m_htData.ContainsKey(_id) ) return null;
		return  m_htData[_id] as S_FIX_AREA_FEATURE_NEW;
	}
	
	protected override S_FIX_BASE CreateData(string _line, string _line_local )
	{
		return new S_FIX_AREA_FEATURE_NEW(_line, _line_local);
	}
}
