//=====================================================
/*!
	@file
	@brief	オフィサー詳細共通パラメータ
	@date	2012/09/08
*/
//=====================================================

public class GVCPOfficerDetail {
//--------------------------------------------
// 定数

	public enum E_RESULT{
		/// <summary>
		/// NORMAL is 0, so RESULT reads NORMAL until SetSuccess runs.
		/// </summary>
		NORMAL = 0,
		SUCCESS,
	};

//--------------------------------------------
// メンバ変数

	protected int								m_nLevel;
	/// <summary>
	/// The initializer is always replaced, since the only constructor assigns the flag, and the
	/// FLAG setter can change it later.
	/// </summary>
	protected int								m_nFlag = 1;	// E_FLAG_PARAM_OD の値が 1/true の場合に配列の該当する実質よみとり
	protected int								m_nCharaID;
	/// <summary>
	/// Filled only by SetAlbumData. GROUP_ID reads 0 otherwise.
	/// </summary>
	protected int								m_nGropuID;	// アルバム詳細畫面で使用
	protected int								m_nBeforeLV;
	protected int								m_nAfterLV;
	protected int								m_nBeforeEXP;
	protected int								m_nAfterEXP;
	protected int								m_nPremiumMiddleLV;
	protected int								m_nPremiumMiddleEXP;
	protected bool								m_bSkillLvUp;
	protected E_RESULT							m_eResult;
	/// <summary>
	/// Starts as a UID built with 0 until SetCardData, SetCommissionData or SetBringData replaces
	/// it.
	/// </summary>
	protected S_INFO_UID						m_rUID = new S_INFO_UID(0);
	protected S_INFO_CARD						m_rRental;	// レンタル情報
	/// <summary>
	/// Set only through SetLockFlag; false otherwise.
	/// </summary>
	protected bool								m_bLock;	// ロック状態

//--------------------------------------------
/*!
	@brief	コンストラクタ
*/
	public GVCPOfficerDetail( int _flag ) {
		// Only the flag is set here. Every other value keeps its default until the matching setter
		// runs, so a reader should rely only on fields its setter filled.
		m_nFlag			= _flag;
	}

//--------------------------------------------
// getter/setterまとめ
	public int		FLAG			{ get { return m_nFlag; } set { m_nFlag = value; } }
	public S_INFO_UID UID			{ get { return m_rUID; } }
	public int		LEVEL			{ get { return m_nLevel; } }
	public int		CHARA_ID		{ get { return m_nCharaID; } }
	public int		GROUP_ID		{ get { return m_nGropuID; } }
	public int		BEFORE_LV		{ get { return m_nBeforeLV; } }
	public int		AFTER_LV		{ get { return m_nAfterLV; } }
	public int		BEFORE_EXP		{ get { return m_nBeforeEXP; } }
	public int		AFTER_EXP		{ get { return m_nAfterEXP; } }
	public int		PREMIUM_MIDDLE_LV	{get{return m_nPremiumMiddleLV;}}
	public int		PREMIUM_MIDDLE_EXP	{get{return m_nPremiumMiddleEXP;}}
	public bool		SKILL_UP		{ get { return m_bSkillLvUp; } }
	public E_RESULT	RESULT			{ get { return m_eResult; } }
	public S_INFO_CARD	RENTAL		{ get { return m_rRental; } }
	public bool		IS_LOCK			{ get { return m_bLock; } }

//--------------------------------------------
/*!
	@brief	コミッション用パラメータセット
*/
	public void SetCardData( S_INFO_CARD rCard ) {
		// The card's ID goes into m_nCharaID, so CHARA_ID holds a card ID in this case.
		m_rUID				= rCard.UID;
		m_nLevel			= rCard.LV;
		m_nCharaID			= rCard.ID;
	}
//--------------------------------------------
/*!
	@breif	コミッション専用パラメータセット
*/
	public void SetCommissionData( S_INFO_UID rUID, int nLevel, int nCharaID ){
		// Fills the same three fields as SetCardData, from separate values instead of a card
		// object.
		m_rUID			= rUID;
		m_nLevel		= nLevel;
		m_nCharaID		= nCharaID;
	}
	//=====================================================
	/*!
		@brief	レンタル用パラメータのセット
	*/
	//=====================================================
	public void SetRentalData( S_INFO_CARD rInfo)
	{
		// Stored as given. RENTAL returns the field's default until this runs.
		m_rRental		= rInfo;
	}
//--------------------------------------------
	//=====================================================
	/*!
		@brief	アルバム詳細用パラメータのセット
		@param	unit系統ID
	*/
	//=====================================================
	public void SetAlbumData( int nGroupID )
	{
		// Touches only the group ID, leaving UID, level and character ID as they were.
		m_nGropuID	= nGroupID;
	}

	//=====================================================
	/*!
		@brief	スカウト表示パラメータのセット
		@param	カードID
	*/
	//=====================================================
	public void SetScoutData( int nCardID )
	{
		// SetScoutData, SetLotteryData, SetCardData, SetCommissionData and SetBringData all write
		// m_nCharaID, so the last call wins.
		m_nCharaID	= nCardID;
	}

	//=====================================================
	/*!
		@brief	加護発生表示パラメータのセット
		@param	カードID
	*/
	//=====================================================
	public void SetLotteryData( int nCardID )
	{
		// Same effect as SetScoutData: only the character ID changes.
		m_nCharaID	= nCardID;
	}

	//=====================================================
	/*!
		@brief	連れて行投獄パラメータのセット
		@param	UID
		@param	変化前レベル
		@param	変化後レベル
		@param	変化前Exp
		@param	変化後Exp
		@param	カードID
	*/
	//=====================================================
	public void SetBringData( S_INFO_UID rUID, int nBeforeLV, int nAfterLV, int nBeforeEXP, int nAfterEXP, int nCardID
								, int nPremiumMiddleLV = 0, int nPremiumMiddleEXP = 0)
	{
		// Overwrites the UID and character ID as well as the before and after values. The premium
		// values default to 0 when omitted.
		m_rUID				= rUID;
		m_nBeforeLV			= nBeforeLV;
		m_nAfterLV			= nAfterLV;
		m_nBeforeEXP		= nBeforeEXP;
		m_nAfterEXP			= nAfterEXP;
		m_nCharaID			= nCardID;
		// With the defaults, PREMIUM_MIDDLE_LV and PREMIUM_MIDDLE_EXP read 0.
		m_nPremiumMiddleLV	= nPremiumMiddleLV;
		m_nPremiumMiddleEXP	= nPremiumMiddleEXP;
	}

	//=====================================================
	/*!
		@brief	スキルレベルアップ時のセット
	*/
	//=====================================================
	public void SetSkillLvUp()
	{
		// One-way: nothing in this class clears the flag once set.
		m_bSkillLvUp		= true;
	}

	//=====================================================
	/*!
		@brief	成功結果のセット
	*/
	//=====================================================
	public void SetSuccess()
	{
		// One-way like SetSkillLvUp: RESULT cannot return to NORMAL through this class.
		m_eResult			= E_RESULT.SUCCESS;
	}

	//=====================================================
	/*!
		@brief	フラグの管理
	*/
	//=====================================================
	public bool IsFlagOn( E_FLAG_PARAM_OD _flag )
	{
		// A nonzero AND means on, e.g. mask 5 (binary 101) with flag 4 gives 4, so true, and with
		// flag 2 gives 0, so false. A flag value spanning several bits counts as on if any one of
		// them matches.
		return 0 < ( m_nFlag & (int)_flag );
	}
	/// <summary>
	/// Stores the lock state read by IS_LOCK, and can set it either way.
	/// </summary>
	public void SetLockFlag( bool _bLock ){ m_bLock = _bLock; }
	//=====================================================
}
