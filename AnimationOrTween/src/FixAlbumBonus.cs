/// <summary>
/// Holds one album bonus record parsed from a comma-separated master line. The record has a
/// condition id and a required count, a reward given as type, id and count, and a condition text
/// taken from an optional localized line. S_FIX_ARRAY_ALBUM_BONUS builds one record per line
/// through CreateData and looks records up by id.
/// </summary>
public class S_FIX_ALBUM_BONUS : S_FIX_BASE
{

	protected ushort 	m_nConditionID		= 0;	// 条件ID
	protected ushort 	m_nRequireNum		= 0;	// 必須数
	
	protected int		m_nRewardType		= 0;	// 報酬の種類
	protected int		m_nRewardID			= 0;	// 対象の id
	protected int		m_nRewardNum		= 0;	// 報酬数
	
	protected string	m_strCondText    = string.Empty;	// 条件文
	
	public S_FIX_ALBUM_BONUS(string _line, string _line_local)
	{
		if(_line != null)
		{
			string[] strs = _line.Split(","[0]);
			
			m_nID				= ParseINT	(strs,  0);
			m_nConditionID		= ParseUSHORT(strs,  1);
			m_nRequireNum		= ParseUSHORT(strs,  2);
			
			m_nRewardType		= ParseINT	(strs,  3);
			m_nRewardID			= ParseINT	(strs,  4);
			m_nRewardNum		= ParseINT	(strs,  5);
		}
		
		// The localized line is optional. Its first field must parse as an int and is checked
		// against the record id. Only the second field is kept as the text, so the text itself
		// cannot contain a comma.
		if(_line_local != null && _line_local != string.Empty)
		{
			string[] strs = _line_local.Split(","[0]);
			CheckLocalizeIndex(m_nID, int.Parse(strs[0]) );
			m_strCondText		= strs[1];
		}
	}
	public ushort CONDITION_ID
	{ get {	return m_nConditionID;			}	}
	
	public ushort REQUIRE_NUM
	{ get {	return m_nRequireNum;			}	}

	public int REWARD_TYPE
	{ get {	return m_nRewardType;			}	}
	
	public int REWARD_ID
	{ get {	return m_nRewardID;				}	}
	
	public int REWARD_NUM
	{ get {	return m_nRewardNum;			}	}

	public string COND_TEXT
	{ get {	return m_strCondText;		}	}
}
public class S_FIX_ARRAY_ALBUM_BONUS :  S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_ALBUM_BONUS() {}
	
	public S_FIX_ALBUM_BONUS FindByID(int _id)
	{
		if( !m_htData.ContainsKey(_id) )	return null;
		return  m_htData[_id] as S_FIX_ALBUM_BONUS;
	}
	
	protected override S_FIX_BASE CreateData(string _line, string _line_local )
	{
		return new S_FIX_ALBUM_BONUS(_line, _line_local);
	}
}
