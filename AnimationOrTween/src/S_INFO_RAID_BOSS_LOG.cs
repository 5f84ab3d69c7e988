/// <summary>
/// One raid boss log entry, copied from the server's parallel arrays at a single index.
/// </summary>
public class S_INFO_RAID_BOSS_LOG {
	//------------------

	//----- フィールド ---------

	/// <summary>
	/// UIDフィールド
	/// </summary>
	private S_INFO_UID					m_rRaidBossID;

    /// <summary>
    /// fixID
    /// </summary>
    private ushort						m_nFixID; 

	/// <summary>
	/// ボスレベルフィールド
	/// </summary>
	private ushort						m_nBossLv;

    /// <summary>
    /// 発見フラグ
    /// </summary>
    private byte						m_nFindFlag; 

	/// <summary>
	/// ボスHPフィールド
	/// </summary>
	private int							m_nBossHP;

	/// <summary>
	/// ボス最大HPフィールド
	/// </summary>
	private int							m_nBossHPMax;

	/// <summary>
	/// 生存カウントフィールド
	/// </summary>
	private byte						m_nAlieveCount;

	/// <summary>
	/// 最大ダメージ艦隊フラグ
	/// </summary>
	private byte						m_nMostDamageFlag; 
	
	/// <summary>
	/// 出現してからのフラグ
	/// </summary>
	private byte						m_nHPFlag; 
	
	/// <summary>
	/// 状態フラグ
	/// </summary>
	private byte						m_nState; 

    /// <summary>
    /// 報酬取得フラグ
    /// </summary>
    private byte						m_nRewardFlag; 

	/// <summary>
	/// 締切時間フィールド
	/// </summary>
	private string						m_strEndDate = string.Empty;

    /// <summary>
    /// 討伐時間フィールド
    /// </summary>
    private string						m_strDefeatDate = string.Empty;

	/// <summary>
	/// 発見者名
	/// </summary>
	private string						m_strFindPlayerName = string.Empty;

    /// <summary>
    /// 援護カウントフィールド
    /// </summary>
    private byte						m_nHelpCount = 0;
	
	
	//----- プロパティ -----------

	/// <summary>
	/// UIDプロパティ
	/// </summary>
	public S_INFO_UID		RAID_BOSS_ID {
		get {
			return m_rRaidBossID;
		}
	}

    /// <summary>
    /// fixIDプロパティ
    /// </summary>
    public ushort FIX_ID {
		get {
			return m_nFixID;
		}
	}

	/// <summary>
	/// ボスレベルプロパティ
	/// </summary>
	public ushort			BOSS_LV {
		get {
			return m_nBossLv;
		}
	}

    /// <summary>
    /// 発見フラグプロパティ
    /// </summary>
    public byte				FIND_FLAG {
		get {
			return m_nFindFlag;
		}
	}

	/// <summary>
	/// ボスHPプロパティ
	/// </summary>
	public int				BOSS_HP {
		get {
			return m_nBossHP;
		}
	}

	/// <summary>
	/// ボス最大HPプロパティ
	/// </summary>
	public int				BOSS_HP_MAX {
		get {
			return m_nBossHPMax;
		}
	}

	/// <summary>
	/// 生存カウントプロパティ
	/// </summary>
	public byte				ALIVE_COUNT {
		get {
			return m_nAlieveCount;
		}
	}

    /// <summary>
    /// 最大ダメージ艦隊フラグプロパティ
    /// </summary>
    public byte				MOST_DAMAGE_FLAG {
		get {
			return m_nMostDamageFlag;
		}
	}

	/// <summary>
	/// 出現してからのフラグプロパティ
	/// </summary>
	public byte				HP_FLAG {
		get {
			return m_nHPFlag;
		}
	}

	/// <summary>
	/// 状態フラグプロパティ
	/// </summary>
	public byte				STATE {
		get {
			return m_nState;
		}
	}

	/// <summary>
	/// 報酬取得フラグプロパティ
	/// </summary>
	public byte				REWARD_FLAG {
		get {
			return m_nRewardFlag;
		}
	}

	/// <summary>
	/// 締め切り時間プロパティ
	/// </summary>
	public string			END_DATE{
		get {
			return m_strEndDate;
		}
	}

    /// <summary>
    /// 討伐時間プロパティ
    /// </summary>
    public string DEFEAT_DATE {
        get {
            return m_strDefeatDate;
        }
    }

	/// <summary>
	/// 発見者名プロパティ
	/// </summary>
	public string			FIND_PLAYER_NAME{
		get {
			return m_strFindPlayerName;
		}
	}

    /// <summary>
    /// 援護カウントプロパティ
    /// </summary>
    public byte HELP_COUNT {
		get{ 
			return m_nHelpCount;
		}
	}

    //----- メソッド -----------		
	/// <summary>
	/// フィールドに情報格納
	/// </summary>
	public void Init( S_UT_RAID_BOSS_LOG rUTRaidLog, int nIndex ){
		// Every array in rUTRaidLog must have an element at nIndex, or this throws partway through
		// and leaves the fields partly filled.
		m_rRaidBossID 		= new S_INFO_UID( rUTRaidLog.RAID_BOSS_ID[ nIndex ] );
		m_nFixID 			= rUTRaidLog.FIX_ID[ nIndex ];
		m_nBossLv 			= rUTRaidLog.BOSS_LV[ nIndex ];
		m_nFindFlag 		= rUTRaidLog.FIND_FLAG[ nIndex ];
		m_nBossHP 			= rUTRaidLog.BOSS_HP[ nIndex ];
		m_nBossHPMax 		= rUTRaidLog.BOSS_HP_MAX[ nIndex ];
		m_nAlieveCount 		= rUTRaidLog.ALIVE_COUNT[ nIndex ];
		m_nMostDamageFlag 	= rUTRaidLog.MOST_DAMAGE_FLAG[ nIndex ];
		m_nHPFlag			= rUTRaidLog.HP_FLAG[ nIndex ];
		m_nState 			= rUTRaidLog.STATE[ nIndex ];
		m_nRewardFlag 		= rUTRaidLog.REWARD_FLAG[ nIndex ];
        m_nHelpCount        = rUTRaidLog.HELP_COUNT[nIndex];
        m_strEndDate 		= rUTRaidLog.END_DATE[ nIndex ];
        m_strDefeatDate     = rUTRaidLog.DEFEAT_DATE[nIndex];
        m_strFindPlayerName = rUTRaidLog.FIND_PLAYER_NAME[ nIndex ];
	}

	/// <summary>
	/// [public]フラグが有効かどうか
	/// </summary>
	public static bool IsFlagOn( E_FLAG_HP eFlag , byte nHPFlag ){
		// HP flags are bit masks that can be combined, e.g. 3 means both REMAIN_HP_75 and
		// REMAIN_HP_50 are set.
		return ( nHPFlag & (byte)eFlag ) > 0;
	}

	/// <summary>
	/// HPフラグの種類
	/// </summary>
	public enum E_FLAG_HP {
		/// <summary>
		/// Values are powers of two so that each threshold has its own bit in HP_FLAG.
		/// </summary>
		REMAIN_HP_75 = 1,
		REMAIN_HP_50 = 2,
		REMAIN_HP_25 = 4,
		REMAIN_HP_00 = 8,
	}

	/// <summary>
	/// 状態（STATE の値）
	/// </summary>
	public enum E_STATE {
		DEFEAT_NO_REWARD = 2,	// 討伐済み 報酬受け取り待ち
		DEFEAT_REWARD = 3,		// 討伐済み 報酬受け取り済み
	}
}
