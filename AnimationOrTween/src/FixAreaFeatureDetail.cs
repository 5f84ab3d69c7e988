/// <summary>
/// Parses area feature detail lines. Column 0 is the id, column 1 is a byte count, columns 2-11 are
/// ten sea map ids and column 12 is a byte percentage. The localized line is ignored, and
/// S_FIX_ARRAY_AREA_FEATURE_DETAIL indexes the records by id.
/// </summary>
public class S_FIX_AREA_FEATURE_DETAIL : S_FIX_BASE
{
	private const int	SEAMAP_NUM		= 10;
	protected byte		m_nNum			= 0;

	protected ushort[]	m_nSeaMap		= null;
	protected byte		m_nPercentage	= 0;

	public S_FIX_AREA_FEATURE_DETAIL(string _line, string _line_local)
	{
		if(_line != null)
		{
			string[] strs = _line.Split(","[0]);
			m_nID			= ParseINT	(strs,  0);
			m_nNum			= ParseBYTE	(strs,  1);
			
			m_nSeaMap		= new ushort[SEAMAP_NUM];
			for(int i=0; i<m_nSeaMap.Length; i++)
			{
				m_nSeaMap[i]= ParseUSHORT(strs, (2+i));
			}
			m_nPercentage	= ParseBYTE	(strs, 12);

		}
	}
	public byte NUM
	{ get {	return m_nNum;	}	}
	
	public ushort[] SEAMAP
	{ get {	return m_nSeaMap;			}	}
	
	public byte PERCENTAGE
	{ get {	return m_nPercentage;			}	}
}
public class S_FIX_ARRAY_AREA_FEATURE_DETAIL : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_AREA_FEATURE_DETAIL() {}
	
	public S_FIX_AREA_FEATURE_DETAIL FindByID(int _id)
	{
		// The as cast also yields null if the record stored under the id is of another type.
		if( !m_htData.ContainsKey(_id) ) return null;
		return m_htData[_id] as S_FIX_AREA_FEATURE_DETAIL;
	}
	
	protected override S_FIX_BASE CreateData(string _line, string _line_local )
	{
		return new S_FIX_AREA_FEATURE_DETAIL(_line, _line_local);
	}
}
