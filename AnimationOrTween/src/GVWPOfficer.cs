/// <summary>
/// 提督情報ウインドウ
/// </summary>
public class GVWPOfficer {
	/// <summary>
	/// 枠画像
	/// </summary>
	public enum E_FRAME {
		/// <summary>
		/// IsNeedFrame returns true only for ON; OFF, and any cast integer outside the enum, give
		/// false.
		/// </summary>
		ON = 0,
		OFF,
	};
	/// <summary>
	/// エフェクト
	/// </summary>
	public enum E_EFFECT {
		ON = 0,
		OFF,
	};
	/// <summary>
	/// 呼び出し元
	/// </summary>
	public enum E_TYPE {
		COMMISSION = 0,
		ORGANIZE,
		ALBUM,
		SCOUT,
		IMAGE,
		ANECDOTE,
		STOCK,
		ARMY_SELECT,
		ENEMY_INFO,
		HOME,
		UR_SCOUT,
	};

	/// <summary>
	/// Only SetOrganizeInfo assigns this. Every other setter leaves the previous value, which
	/// starts as NONE.
	/// </summary>
	public enum E_OFFICER_TYPE
	{
		AP=0,
		BP,
		CP,
		NONE
	};
	/// <summary>
	/// This is set only by the constructor and has no setter, so the frame choice is fixed for the
	/// instance's life. The effect flag, by contrast, can be changed through EFFECT.
	/// </summary>
	protected E_FRAME		m_eFrame;
	protected E_EFFECT		m_eEffect;
	/// <summary>
	/// Each Set*Info method writes its own E_TYPE here and writes only its own fields. Fields it
	/// skips keep their earlier values, so on a reused instance, SetAlbumInfo after
	/// SetCommissionInfo leaves LV and CARD_ID as the commission values.
	/// </summary>
	protected E_TYPE		m_eType;
	protected E_OFFICER_TYPE m_eOfficerType=E_OFFICER_TYPE.NONE;
	protected E_BATTLE_SIDE	m_eSide;
	protected int			m_nLV;
	protected int			m_nRarity;
	protected int			m_nCardID;
	protected int			m_nNum;
	protected int			m_nBreakCount;
	protected int			m_nGropuID;
	protected int			m_nAwake;
	protected int			m_nQuestID;
	protected int			m_nImageID;
	protected int			m_nManageID;
	protected bool			m_bNoRare;
	protected bool			m_bNoFace;
	protected bool			m_bIsRental;
	protected bool			m_bIsEventSP;
	/// <summary>
	/// This starts as a fresh default S_INFO_UID. The setters that take rUID, and the UID property,
	/// replace it with the caller's value.
	/// </summary>
	protected S_INFO_UID	m_rUID = new S_INFO_UID();

	//==============================================
	// 初期化
	//==============================================
	public GVWPOfficer( E_FRAME eFrame, E_EFFECT eEffect = E_EFFECT.ON ) { 
		// Until a Set*Info call, m_eType holds its default, which is COMMISSION because that
		// member is 0.
		m_eFrame = eFrame;
		m_eEffect = eEffect;
	}

	/// <summary> 呼び出し元 </summary>
	public E_TYPE				TYPE		{ get{ return m_eType; } }
	/// <summary> 提督タイプ </summary>
	public E_OFFICER_TYPE		OFFICER_TYPE{ get{ return m_eOfficerType; } }

	/// <summary> 戦闘時の陣営 </summary>
	public E_BATTLE_SIDE		BATTLE_SIDE	{ get{ return m_eSide; } }
	/// <summary> エフェクト </summary>
	public E_EFFECT				EFFECT		{ get{ return m_eEffect; } set { m_eEffect = value; } }
	/// <summary> UID </summary>
	public S_INFO_UID			UID			{ get{ return m_rUID; } set { m_rUID = value; } }
	/// <summary> レベル </summary>
	public int					LV			{ get{ return m_nLV; } set { m_nLV = value; } }
	/// <summary> レアリティ </summary>
	public int					RARITY		{ get{ return m_nRarity; } set { m_nRarity = value; } }
	/// <summary> カードID </summary>
	public int					CARD_ID		{ get{ return m_nCardID; } set { m_nCardID = value; } }
	/// <summary> Num </summary>
	public int					NUM			{ get{ return m_nNum; } }
	/// <summary> 限界突破回数 </summary>
	public int					BREAK_COUNT	{ get{ return m_nBreakCount; } }
	/// <summary> グループID </summary>
	public int					GROUP_ID	{ get{ return m_nGropuID; } }
	/// <summary>
	/// AWAKE comes from SetAlbumInfo and SetAnecInfo, and QUEST_ID only from SetAlbumInfo. IMAGE_ID
	/// comes from SetEnemyInfo and SetImageInfo, and MANAGE_ID from SetArmySelectInfo.
	/// </summary>
	public int					AWAKE		{ get{ return m_nAwake; } }
	public int					QUEST_ID	{ get{ return m_nQuestID; } }
	public int					IMAGE_ID	{ get{ return m_nImageID; } }
	public int					MANAGE_ID	{ get{ return m_nManageID; } }
	/// <summary>
	/// NO_RARE is written only by SetNoRare, and NO_FACE only by SetAnecInfo.
	/// </summary>
	public bool					NO_RARE		{ get{ return m_bNoRare; } }
	public bool					NO_FACE		{ get{ return m_bNoFace; } }
	/// <summary> ダイアログプレビュー時にスワップボタンを非表示に拡張 </summary>
	public bool					SWAPPABLE	{ get; set; }
	/// <summary>
	/// IS_RENTAL comes from SetArmySelectInfo, and IS_EVENT_SP from SetEventSPFlag. Like SetNoRare,
	/// SetEventSPFlag leaves the caller type unchanged.
	/// </summary>
	public bool					IS_RENTAL	{ get{ return m_bIsRental; } }
	public bool					IS_EVENT_SP { get{ return m_bIsEventSP; } }

	//==============================================
	// 設定処理
	//============================================== 
	public void SetCommissionInfo(	S_INFO_UID rUID,
									int nLevel,
									int nCardID ) 
	{
		m_eType		= E_TYPE.COMMISSION;
		m_rUID		= rUID;
		m_nLV		= nLevel;
		m_nCardID	= nCardID;
	}

	public void SetOrganizeInfo(	S_INFO_UID rUID,
									int nLevel,
									int nCardID,
									E_OFFICER_TYPE eType )
	{
		m_eType		= E_TYPE.ORGANIZE;
		m_rUID		= rUID;
		m_nLV		= nLevel;
		m_nCardID	= nCardID;
		m_eOfficerType = eType;
	}

	public void SetAlbumInfo(	int nGroupID,
								int nAwake,
								int nQuestID )
	{
		m_eType			= E_TYPE.ALBUM;
		m_nGropuID		= nGroupID;
		m_nAwake		= nAwake;
		m_nQuestID		= nQuestID;
	}

	public void SetAnecInfo(	int nGroupID,
								int nAwake,
								bool bNoFace )
	{
		m_eType			= E_TYPE.ANECDOTE;
		m_nGropuID		= nGroupID;
		m_nAwake		= nAwake;
		m_bNoFace		= bNoFace;
	}

	public void SetStockInfo(	S_INFO_UID rUID,
								int nLevel,
								int nCardID )
	{
		m_eType			= E_TYPE.STOCK;
		m_rUID			= rUID;
		m_nLV			= nLevel;
		m_nCardID		= nCardID;
	}

	public void SetHomebaseInfo( S_INFO_UID rUID,
								 int nLevel,
								 int nCardID,
								 int nBreakCount = 0 )
	{
		// nBreakCount defaults to 0, so calling without it resets BREAK_COUNT rather than keeping
		// an earlier value; SetArmySelectInfo and SetEnemyInfo behave the same way.
		m_eType			= E_TYPE.HOME;
		m_rUID			= rUID;
		m_nLV			= nLevel;
		m_nCardID		= nCardID;
		m_nBreakCount	= nBreakCount;
	}

	public void SetArmySelectInfo(	S_INFO_UID rUID,
									int nCardID,
									E_BATTLE_SIDE eSide,
									int nManageID,
									bool bIsRental,
									int nBreakCount = 0 )
	{
		// Unlike the other setters that take a UID, this one does not write LV; it records battle
		// side, manage ID and rental state instead.
		m_eType			= E_TYPE.ARMY_SELECT;
		m_rUID			= rUID;
		m_nCardID		= nCardID;
		m_eSide			= eSide;
		m_nManageID		= nManageID;
		m_bIsRental		= bIsRental;
		m_nBreakCount	= nBreakCount;
	} 
	 
	public void SetEnemyInfo(	int nImageID,
								int nRarity,
								int nLevel,
								int nBreakCount = 0 )
	{
		// The officer is identified here by image ID and rarity, while CARD_ID and UID keep
		// whatever they held.
		m_eType			= E_TYPE.ENEMY_INFO;
		m_nImageID		= nImageID;
		m_nRarity		= nRarity;
		m_nLV			= nLevel;
		m_nBreakCount	= nBreakCount;
	}

	public void SetNoRare( bool bNoRare )
	{
		m_bNoRare		= bNoRare;
	}

	public void SetScoutInfo(	int nCardID )
	{
		m_eType			= E_TYPE.SCOUT;
		m_nCardID		= nCardID;
	}

	public void SetImageInfo(	int nImageID )
	{
		m_eType			= E_TYPE.IMAGE;
		m_nImageID		= nImageID;
	}

	public bool IsNeedFrame()
	{
		// Any value other than ON yields false, so a cast integer outside the enum behaves like
		// OFF.
		switch ( m_eFrame ) {
		case E_FRAME.ON:
			return true;
		case E_FRAME.OFF:
			return false;
		default:
			return false;
		}
	}

	public bool IsNeedEffect()
	{
		// This uses the same mapping as IsNeedFrame, but the EFFECT setter lets this answer change
		// after construction.
		switch ( m_eEffect ) {
		case E_EFFECT.ON:
			return true;
		case E_EFFECT.OFF:
			return false;
		default:
			return false;
		}
	}

	public void SetURScoutInfo(	int nLevel,
									int nCardID )
	{
		// Level and card ID are recorded as in SetCommissionInfo, but no UID is taken, so UID
		// keeps whatever it held.
		m_eType			= E_TYPE.UR_SCOUT;
		m_nLV			= nLevel;
		m_nCardID		= nCardID;
	}

	public void SetEventSPFlag( bool bEventSP )
	{
		m_bIsEventSP = bEventSP;
	}
}
