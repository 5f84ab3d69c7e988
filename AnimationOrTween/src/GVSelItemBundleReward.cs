//================================================================
//! 眶kÀIÚ:oâZÀ­
using UnityEngine;

//================================================================
/// <summary>
/// oâZÀ­
/// </summary>
public class GVSelItemBundleReward : SelItemBase {

    //========================================================
    // İİèè [X]
    //========================================================
    //  ¥ïW
	private	const	int		X_BTN		= 570;
	/// <summary>
	/// X_BTN and Y_BTN place the receive button inside the button layer.
	/// </summary>
	private	const	int		Y_BTN		= 40;
	/// <summary>
	/// WIDTH and HEIGHT are the fixed row size that CalcWidth and CalcHeight report for every
	/// bundle kind.
	/// </summary>
	private	const	int		WIDTH		= 730;
	private	const	int		HEIGHT		= 116;
	/// <summary>
	/// REWARD_W and REWARD_H are the receive button's width and height.
	/// </summary>
	private	const int		REWARD_W	= 118;	//!< ´Û¨ÒıÀÛó¸
	private	const int		REWARD_H	= 56;	//!< ´Û¨ÒıÀ³¨³

	//  ¤½Ê
	private	const	int		X_TITLE		= 10;
	/// <summary>
	/// X_TITLE and Y_TITLE place the condition line drawn by MakeTextCondition.
	/// </summary>
	private	const	int		Y_TITLE		= 10;
	/// <summary>
	/// X_REWARD and Y_REWARD are the sizer origin for the reward lines, below the condition line.
	/// </summary>
	private	const	int		X_REWARD	= 30;
	private	const	int		Y_REWARD	= 35;


    //========================================================
    // oÏ [O]
    //========================================================
    // EBhEID
	private	int		ID_BTN_RECV	= MgrWnd.GetNewWindowID();
	

    //========================================================
    // vnvÖ [F]
    //========================================================
	// ====================================================================
	/// <summary>
	/// RXgN^
	/// </summary>
	public GVSelItemBundleReward() {
    }
	
    // ====================================================================
    /// <summary>
    /// AbvD[g£
    /// </summary>
    private void Start() {
		// Start and Update only forward to the base class.
		base.Start();
    }

    // ====================================================================
    /// <summary>
    /// XVO
    /// </summary>
    private void Update() {
		base.Update();
    }
    // ====================================================================
	/// <summary>
	/// Ü¾
	/// </summary>
	public override void OnCreate() {
		// OnCreate adds nothing beyond the base class.
		base.OnCreate();
		
	}
	
	
    //========================================================
    // ÀJÜ [L]
    //
    // ** L[
	// @Proc, MakeContentsªÄÑoæéºÅg¢Ü·II
	public static int CalcWidth() {
		// Unlike the ship row, the size does not depend on any parameter.
		return WIDTH;
	}
	// @Proc. 
	public static int CalcHeight() {
		return HEIGHT;
	}

    //========================================================
    // »Ì¼ [M]
    //========================================================
	
	//------------------------------------------------
	// eNXg
	protected override void MakeContents() {
		// A missing parameter leaves the row empty; every helper below repeats this check.
		GVSPItemBundleReward _rParam	= GetParam<GVSPItemBundleReward>();
		if( _rParam == null ) {
			return;
		}
		// The whole parameter object is registered, not just an ID.
		SetParam(_rParam);

		// Each bundle kind writes one condition line at the title position, then lays out its
		// reward lines from X_REWARD, Y_REWARD.
		switch( _rParam.BUNDLE_KIND ) {
		case E_REWARD_BUNDLE_KIND.ALBUM_BONUS:		//!< Ê}»ª¼Ê
		{
			MakeContentsAlbumBonus();
		}
		break;
		case E_REWARD_BUNDLE_KIND.GUILD_RANKING:	//!< MASinO
		{
			MakeContentsGuildRanking();
		}
		break;
		case E_REWARD_BUNDLE_KIND.WEEKLY_RANKING:	//!< T[rXêÊ
		{
			MakeContentsRanking();
		}
		break;
		case E_REWARD_BUNDLE_KIND.MATCH_RANKING:		//!< PvPOJÍP
		{
			MakeContentsMatchRanking();
		}
		break;
		case E_REWARD_BUNDLE_KIND.LEVEL_REWARD: {
			MakeContentsLevelReward();
		}
		break;
		// INVALID draws nothing here, and MakeLayerChild also gives it no button.
		case E_REWARD_BUNDLE_KIND.INVALID:		//!< ³¸³Íİİóİ
		break;
		default:
			// Any unhandled kind is logged as an error and the row stays blank.
			Debug.LogError("Add case ... : " + _rParam.BUNDLE_KIND);
		break;
		}
	}

	//------------------------------------------------
	//! Ê}ÚèêÊÌe[uì¬ª£
	protected void MakeContentsAlbumBonus() {
		GVSPItemBundleReward _rParam	= GetParam<GVSPItemBundleReward>();
		if( _rParam == null ) {
			return;
		}	
		
		// FIX_ID is looked up in the album bonus table, and an unknown ID leaves the row blank.
		S_FIX_ALBUM_BONUS fixAlbum = MgrGVFix.FindDataAlbumBonus(_rParam.FIX_ID);
		if (fixAlbum == null) {
			return;
		}

		// --1--
		MakeTextCondition(fixAlbum.COND_TEXT);

		// --2--
		string strReward = DefsReward.GetRewardNameWithNum(fixAlbum.REWARD_TYPE, fixAlbum.REWARD_ID, fixAlbum.REWARD_NUM, false);
		// An album bonus has exactly one reward, shown as a single line.
		InfoWndLbl	iwReward = new InfoWndLbl(strReward, DefsCol.UI, MgrSystem.FS_W16, this);

		m_Sizer = new WndSizer();
		m_Sizer.BeginVertical();
		{
			m_Sizer.Insert(WndLbl.CreateFunc, iwReward);
		}
		m_Sizer.EndVertical();

		m_Sizer.Create(X_REWARD, Y_REWARD);
	}

	//------------------------------------------------
	//! [eNXg:LOêÊ
	protected void MakeContentsRanking() {
		GVSPItemBundleReward _rParam	= GetParam<GVSPItemBundleReward>();
		if( _rParam == null ) {
			return;
		}	
		
		// Weekly ranking rewards come from the same match ranking reward table as the guild
		// ranking.
		S_FIX_MATCH_RANKING_REWARD	fix =
			MgrGVFix.GetArrayMatchRankingReward().FindByID( _rParam.FIX_ID );
		if( fix == null ) {
			return ;
		}

		// --1--
		string	strCond		= GetCondTextRanking( fix.TABLE_ID );
		// TABLE_ID decides the condition text through GetCondTextRanking; an unknown kind gives an
		// empty condition line.
		MakeTextCondition(strCond);

		// --2--
		m_Sizer = new WndSizer();
		m_Sizer.BeginVertical();
		// Three reward slots are read, so each REWARD_ array needs at least three entries. Slots
		// whose name comes back empty are skipped, so a record with two rewards shows two lines.
		for( int ii = 0 ; 3 > ii ; ii++ ) {
			string strReward = DefsReward.GetRewardNameWithNum(
				fix.REWARD_TYPE[ii], fix.REWARD_ID[ii], fix.REWARD_NUM[ii], false );
			if( strReward != string.Empty ) {
				InfoWndLbl	iwReward = new InfoWndLbl(strReward, DefsCol.UI, MgrSystem.FS_W16, this);
				m_Sizer.Insert(WndLbl.CreateFunc, iwReward);
			}
		}
		m_Sizer.EndVertical();

		m_Sizer.Create(X_REWARD, Y_REWARD);
	}

	//------------------------------------------------
	//! [eNXg:MASinO
	protected void MakeContentsGuildRanking() {
		GVSPItemBundleReward _rParam	= GetParam<GVSPItemBundleReward>();
		if( _rParam == null ) {
			return;
		}
		
		S_FIX_MATCH_RANKING_REWARD	fix =
			MgrGVFix.GetArrayMatchRankingReward().FindByID( _rParam.FIX_ID );
		if( fix == null ) {
			return ;
		}

		// --1--
		string	strCond		= MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_UNRECEIVED_PRIZE_GuildRank );
		MakeTextCondition(strCond);
		// OVER_SPACE is the horizontal gap before the extra column, and BASE_SPACE works out to 30
		// + 20 = 50 px of vertical offset within it.
		int		OVER_SPACE	=  370;
		int		BASE_SPACE	=  30 +
								20;

		// --2--
		m_Sizer = new WndSizer();
		m_Sizer.BeginHorizontal();
		m_Sizer.BeginVertical();
		for( int ii = 0 ; 3 > ii ; ii++ ) {
			string strReward = DefsReward.GetRewardNameWithNum(
				fix.REWARD_TYPE[ii], fix.REWARD_ID[ii], fix.REWARD_NUM[ii], false );
			if( strReward != string.Empty ) {
				InfoWndLbl	iwReward = new InfoWndLbl(strReward, DefsCol.UI, MgrSystem.FS_W16, this);
				m_Sizer.Insert(WndLbl.CreateFunc, iwReward);
			}
		}
		m_Sizer.EndVertical();
		// With a GUILD_RANK_CNT of 2 or more, the Presentbox_MSG_ETC text is added in a second
		// column 370 px to the right and 50 px down; with a count of 1 only the reward column
		// shows.
		if( 1 < _rParam.GUILD_RANK_CNT ) {
			m_Sizer.InsertFlexHBlank( OVER_SPACE );
			m_Sizer.BeginVertical();
			m_Sizer.InsertFlexVBlank( BASE_SPACE );
			string strOver = MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_ETC );
			InfoWndLbl	iwRewardOver = new InfoWndLbl(strOver, DefsCol.UI, MgrSystem.FS_W16, this);
			m_Sizer.Insert(WndLbl.CreateFunc, iwRewardOver);
			m_Sizer.EndVertical();
		}
		m_Sizer.EndHorizontal();

		m_Sizer.Create(X_REWARD, Y_REWARD);
	}
	
	//------------------------------------------------
	//! PvPOJÍêÊ
	protected void MakeContentsMatchRanking() {
		GVSPItemBundleReward _rParam	= GetParam<GVSPItemBundleReward>();
		if( _rParam == null ) {
			return;
		}		
		// PvP rewards come from their own table, but are laid out like the weekly ranking.
		S_FIX_PVP_RANKING_REWARD	fix =
			MgrGVFix.GetArrayPVPRankingReward().FindByID( _rParam.FIX_ID );
		if( fix == null ) {
			return ;
		}

		// --1--
		string	strCond		= MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_UNRECEIVED_PRIZE_PvP );
		// The PvP condition text is fixed, not chosen by table kind.
		MakeTextCondition(strCond);

		// --2--
		m_Sizer = new WndSizer();
		m_Sizer.BeginVertical();
		for( int ii = 0 ; 3 > ii ; ii++ ) {
			string strReward = DefsReward.GetRewardNameWithNum(
				fix.REWARD_TYPE[ii], fix.REWARD_ID[ii], fix.REWARD_NUM[ii], false );
			if( strReward != string.Empty ) {
				InfoWndLbl	iwReward = new InfoWndLbl(strReward, DefsCol.UI, MgrSystem.FS_W16, this);
				m_Sizer.Insert(WndLbl.CreateFunc, iwReward);
			}
		}
		m_Sizer.EndVertical();

		m_Sizer.Create(X_REWARD, Y_REWARD);
	}

	//------------------------------------------------
	//! T[rXêÊÌe[uì¬ª£
	protected void MakeContentsWeeklyRanking() {
		// This variant draws only the condition line, with no reward labels.
		GVSPItemBundleReward _rParam	= GetParam<GVSPItemBundleReward>();
		if( _rParam == null ) {
			return;
		}

		S_FIX_MATCH_RANKING_REWARD	fix =
			MgrGVFix.GetArrayMatchRankingReward().FindByID( _rParam.FIX_ID );
		if( fix == null ) {
			return ;
		}

		// --1--
		string	strCond		= GetCondTextRanking( fix.TABLE_ID );
		MakeTextCondition(strCond);
	}

	//------------------------------------------------
	//! êÊÌ®¹×ÌRhðæ¾
	protected string GetCondTextRanking( int nKind ) {
		string	strRet;
		// TABLE_ID is cast straight to E_RANKING_RANKING_KIND, so its values must match that enum.
		E_RANKING_RANKING_KIND eKind = (E_RANKING_RANKING_KIND)nKind;
		switch( eKind ) {
		case E_RANKING_RANKING_KIND.RANKING_BATTLE_POINT: 
			strRet = MgrGVFix.GetMes(
				E_SYS_MES.Presentbox_MSG_UNRECEIVED_PRIZE_BattlePt );
		break;
		case E_RANKING_RANKING_KIND.RANKING_TRADE:
			strRet = MgrGVFix.GetMes(
				E_SYS_MES.Presentbox_MSG_UNRECEIVED_PRIZE_TradePt );
		break;
		case E_RANKING_RANKING_KIND.RANKING_HELP_POINT:
			strRet = MgrGVFix.GetMes(
				E_SYS_MES.Presentbox_MSG_UNRECEIVED_PRIZE_HelpPt );
		break;
		case E_RANKING_RANKING_KIND.RANKING_MATCH_POINT:
			strRet = MgrGVFix.GetMes(
				E_SYS_MES.Presentbox_MSG_UNRECEIVED_PRIZE_PvP );
		break;
		default:
			// Any other kind yields an empty condition string, never null.
			strRet = string.Empty;
		break;
		}

		return strRet;
	}
	
	//------------------------------------------------
	//! êÊÌe[uì¬ªÜ½Í¨xgR[hÑo·
	protected void MakeContentsLevelReward() {
		GVSPItemBundleReward _rParam	= GetParam<GVSPItemBundleReward>();
		if( _rParam == null ) {
			return;
		}

		// An unknown FIX_ID in the level reward table leaves the row blank.
		S_FIX_LEVEL_REWARD fix = MgrGVFix.FindDataLevelReward(_rParam.FIX_ID);
		if (fix == null) {
			return;
		}

		// --1--
		string	strCond		= MgrGVFix.GetMes(
			E_SYS_MES.Presentbox_MSG_UNRECEIVED_PRIZE_LEVEL, fix.RECV_LEVEL );
		// RECV_LEVEL is passed as the message's argument.
		MakeTextCondition(strCond);

		// --2--
		string	strReward1		= DefsReward.GetRewardNameWithNum( fix.ITEM1_TYPE, fix.ITEM1_ID, fix.ITEM1_NUM, false );
		string	strReward2		= DefsReward.GetRewardNameWithNum( fix.ITEM2_TYPE, fix.ITEM2_ID, fix.ITEM2_NUM, false );
		// Unlike the three-slot loops, both reward labels are always added, even when a name is
		// empty.
		InfoWndLbl	iwReward1	= new InfoWndLbl(strReward1, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl	iwReward2	= new InfoWndLbl(strReward2, DefsCol.UI, MgrSystem.FS_W16, this);
		
		m_Sizer = new WndSizer();
		m_Sizer.BeginVertical();
		m_Sizer.Insert(WndLbl.CreateFunc, iwReward1);
		m_Sizer.Insert(WndLbl.CreateFunc, iwReward2);
		m_Sizer.EndVertical();

		m_Sizer.Create(X_REWARD, Y_REWARD);
	}

	//------------------------------------------------
	//! êÊÌ®¹×ÌÀÊ¶ñª£
	protected void MakeTextCondition(string strText) {
		InfoWndLbl		infoCond =
			new InfoWndLbl(strText, DefsCol.UI_BLUE, X_TITLE, Y_TITLE, MgrSystem.FS_W16, this );
		// The condition label is created directly at the title position in UI_BLUE, outside the
		// sizer, so it does not shift the reward lines.
		WndLbl.CreateFunc(infoCond);
	}

	//------------------------------------------------
	//! oÚ¯Ä¸íªæñÉ¼Ê½¯½Ş³gû­Ìú³İ
	//! }Âí»³êiã°sàêêÔÊÖH
	protected override void MakeLayerButton() {
		// ÌÜÜÅÌ»³ê»À
		base.MakeLayerButton();
	}

	//------------------------------------------------
	//! ­½Ş³gÌ¸´Ôä
	protected override void MakeLayerChild() {

		GVSPItemBundleReward _rParam	= GetParam<GVSPItemBundleReward>();
		if( _rParam == null ) {
			return;
		}
		
		// INVALID bundles get no receive button.
		if( _rParam.BUNDLE_KIND == E_REWARD_BUNDLE_KIND.INVALID ) {
			return ;
		}

		// --1--
		WndBase	_myParent = MgrWnd.Find( ID_LAYER_BUTTON );
		// Without the base class's button layer, the button is not created and no command is
		// registered.
		if( _myParent == null ) {
			return ;
		}
		
		// --2--
		IWBtnBtn iwBtn =
			new IWBtnBtn( ID_BTN_RECV,1, X_BTN, Y_BTN, REWARD_W, REWARD_H,
			_myParent );
		iwBtn.PARAM = (object)0;	//	ÓÞœ¶ÞÆŞ°½
		iwBtn.TITLE = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_EVENT_GENERAL_REWARD_BUTTON );
		GVWndIconLblBtn iwDayBtn = MgrWnd.CreateWindow<GVWndIconLblBtn>(iwBtn);
		// The button carries the bundle parameter.
		iwDayBtn.SetParam(_rParam);

		// O
		RegCommand( ID_BTN_RECV,	new WndBase.CmdTable( FUNC_BTN_RECV ));
	}

	// ====================================================================
	/// <summary>
	/// Xº±ÌÀs
	/// </summary>
	protected bool FUNC_BTN_RECV(int _type, object _param) {
		// A press is re-posted as REWARD_RECV from this row's ID along with the same parameter, so
		// an outer window handles the actual receipt; other event types return false.
		if (_type == (int)E_COMMAND_TYPE.COMMAND) {
			// eEBhE·é½ß衺°±¿çÍfã°¹Ü·
			PostCommand( this.ID, (int)E_COM.REWARD_RECV, _param );
			return true;
		}
		return false;
	}

	// ====================================================================
	public enum E_COM : int {
		INVALID			= 22,
		REWARD_RECV		= 23,
	}
}
