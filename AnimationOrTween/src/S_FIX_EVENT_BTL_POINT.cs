/// <summary>
/// Holds one battle point row: the event, difficulty, point and area IDs from columns 1 to 4. No
/// localized text is read.
/// </summary>
public class S_FIX_EVENT_BTL_POINT : S_FIX_BASE
{
	protected ushort m_nEventID;	//遺跡ベースID
	protected byte m_nDifficulty;	//難易度
	protected ushort m_nPointID;	//ポイントID
	protected ushort m_nAreaID;		//バージョン管理用エリアID
	
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public S_FIX_EVENT_BTL_POINT(string _line, string _line_local)
	{
		if (_line != null)
		{
			string[] strSplit	= _line.Split(',');
			
			m_nID				= ParseINT(strSplit, 0);
			// S_FIX_ARRAY_EVENT_BTL_POINT.GetPointID matches this field together with DIFFICULTY,
			// then returns POINT_ID.
			m_nEventID			= ParseUSHORT(strSplit, 1);
			m_nDifficulty		= ParseBYTE(strSplit, 2);
			m_nPointID			= ParseUSHORT(strSplit, 3);
			m_nAreaID			= ParseUSHORT(strSplit, 4);
		}
	}
	
	public ushort EVENT_ID		{ get { return m_nEventID; } }
	
	public byte DIFFICULTY		{ get { return m_nDifficulty; } }
	
	public ushort POINT_ID		{ get { return m_nPointID; } }
	
	public ushort AREA_ID		{ get { return m_nAreaID; } }
}
