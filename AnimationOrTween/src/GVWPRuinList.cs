/// <summary>
/// 遺跡リストウィンドウ
/// </summary>
public class GVWPRuinList {

	private E_LIST_RTS			m_eType;
	private int					m_nRuinID;
	private E_LIST_RCS			m_eCall;
	private int					m_nPointID;
    /// <summary>
    /// Both arrays are kept by reference, so later changes the caller makes to them show through
    /// OPEN_FLAG and NEW_FLAG.
    /// </summary>
    private byte[]				m_aOpenFlag;
    private byte[]				m_aNewFlag;

	/// <summary>
	/// 生成
	/// </summary>
	public GVWPRuinList(	E_LIST_RTS		_eType,
							int				_nRuinID,
							E_LIST_RCS		_eCall,
							int				_nPointID = 0,
							byte[]			_aOpenFlag = null,
							byte[]			_aNewFlag = null )
	{
		m_eType			= _eType;
		m_nRuinID		= _nRuinID;
		m_eCall			= _eCall;
		// When omitted, POINT_ID is 0 and both flag arrays are null, so readers of OPEN_FLAG and
		// NEW_FLAG must allow for null.
		m_nPointID		= _nPointID;
		m_aOpenFlag		= _aOpenFlag;
		m_aNewFlag		= _aNewFlag;
	} 

	public E_LIST_RTS TYPE {
		get{ return m_eType; }
	}

	public int RUIN_ID {
		get{ return m_nRuinID; }
	}

	public E_LIST_RCS CALL {
		get{ return m_eCall; }
	}

	public int POINT_ID {
		get{ return m_nPointID; }
	}

    public byte[] OPEN_FLAG {
		get{ return m_aOpenFlag; }
	}

    public byte[] NEW_FLAG {
		get{ return m_aNewFlag; }
	}
}
