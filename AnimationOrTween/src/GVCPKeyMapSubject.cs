//=====================================================
/*!
	@file
	@brief	キーマップ依頼書画面用パラメータ
	@date	2012/11/30
*/
//=====================================================

public class GVCPKeyMapSubject {
//--------------------------------------------
// メンバ変数

	private int					m_nKeyMapID;
	private int					m_nKeyMapSubjectID;
	private int					m_nQuestID;
	private bool					m_bFirstFlag;
	private GVWndKeyMapSubject.E_MODE		m_eMode;

	/// <summary>
	/// Neither counter is set by the constructor. VITAL_SAVE and PT_INCREASE read 0 until
	/// SetVitalSave and SetPtIncrease run.
	/// </summary>
	private int					m_nVitalSave;
	private int					m_nPtIncrese;

	/// <summary>
	/// This initializer is always replaced, since the only constructor assigns the accept state.
	/// </summary>
	private E_KEYMAP_SUBJECT_ACCEPT_STATE	m_eAcceptState	= E_KEYMAP_SUBJECT_ACCEPT_STATE.SUBJECT_NOT_ACCEPTABLE;	//! 引受可能状態
	//--------------------------------------------
	private E_QUEST_STEP						m_eStep		= E_QUEST_STEP.CONTRACT;	// 現在のステップ


//--------------------------------------------
/*!
	@brief	コンストラクタ
*/
	public GVCPKeyMapSubject( int nKeyMapID, int nSbjID, int nQuestID, bool bFirst, E_KEYMAP_SUBJECT_ACCEPT_STATE eAcceptable, E_QUEST_STEP eStep, GVWndKeyMapSubject.E_MODE eMode ) {
		// These seven values are fixed at construction. Only the two counters below have setters.
		m_nKeyMapID			= nKeyMapID;
		m_nKeyMapSubjectID	= nSbjID;
		m_nQuestID			= nQuestID;
		m_bFirstFlag		= bFirst;
		m_eAcceptState		= eAcceptable;
		m_eStep				= eStep;
		m_eMode				= eMode;
	}

//--------------------------------------------
// getter/setterまとめ
	public int		KEYMAP_ID			{ get { return m_nKeyMapID; } }
	public int		SUBJECT_ID			{ get { return m_nKeyMapSubjectID; } }
	public int		QUEST_ID			{ get { return m_nQuestID; } }
	public bool		IS_FIRST			{ get { return m_bFirstFlag; } }
	public E_KEYMAP_SUBJECT_ACCEPT_STATE	SUBJECT_ACCEPT_STATE	{get{return m_eAcceptState;}}
	public E_QUEST_STEP						STEP					{ get { return m_eStep; } }
	public GVWndKeyMapSubject.E_MODE		MODE					{ get { return m_eMode; } }
	/// <summary>
	/// VITAL_SAVE and PT_INCREASE reflect the last setter call, or 0 if the setter never ran.
	/// </summary>
	public int		VITAL_SAVE			{ get { return m_nVitalSave; } }
	public int		PT_INCREASE			{ get { return m_nPtIncrese; } }

//--------------------------------------------
	//!	ダベリフラグのセット
	public void		SetVitalSave( int nVal )	{
		// Any value is stored as given, with no range check.
		m_nVitalSave	= nVal;
	}
	//!	PT増加量のセット
	public void		SetPtIncrease( int nVal ) {
		// Stored as given. Calling it again overwrites the earlier amount rather than adding to
		// it.
		m_nPtIncrese	= nVal;
	}
}
