/*
 * Builds a window that lists reward entries the player has not yet collected, pages through them,
 * and claims one when a card is picked. On creation, MakeData turns the ready-data snapshot from
 * MgrGVRecv into one flat list of level, weekly ranking, guild ranking, match ranking and album
 * bonus entries, in that order. The page buttons and the current page of cards are then built from
 * that list. Picking a card sends a BUNDLE_REWARD_GET request. Its callback rebuilds the list from
 * the reply, reloads player data, and queues the granted rewards, which NextResultEmit shows one
 * confirmation at a time.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GVWndBundleReward : WndBase {

    /// <summary>
    /// Minimum cards per page: a page with fewer real entries is padded with blank cards up to this
    /// count, and it also sets the list child's height.
    /// </summary>
    private const int SHOW_NUM = 2;

	/// <summary>
	/// Entries per page; the first entry index of a page is this value times the page buttons'
	/// CUR_PAGE.
	/// </summary>
	private const int MAX_PAGE_VIEW_NUM = 15;

	/// <summary>
	/// Layout offsets passed as x and y to the InfoWnd of the list child, page buttons, title label
	/// and help label.
	/// </summary>
	private const int X_CHILD = 34;
	
	private const int Y_CHILD = 53;
	
	private const int X_PAGE = 193;
	
	private const int Y_PAGE = 360;
	
	private const int X_TITLE = 33;
	
	private const int Y_TITLE = 19;
	
	private const int X_HELP = 34;
	
	private const int Y_HELP = 295;

	/// <summary>
	/// Full unpaged reward list, replaced as a whole by MakeData and UpdateData; each entry's first
	/// constructor argument is its position in this list.
	/// </summary>
	private List<GVSPItemBundleReward> m_arList = null;

    /// <summary>
    /// Rewards granted by the latest claim, consumed front to back by NextResultEmit.
    /// </summary>
    private Queue<S_INFO_BUNDLE_REWARD> m_arResultQueue = null;

    /// <summary>
    /// Entry count handed to the page buttons so they can work out how many pages exist.
    /// </summary>
    private int m_nTotalCnt = 0;
	
	/// <summary>
	/// Set when a claim reply reports cleared quests; read by ConfirmResultFinish once every result
	/// has been shown.
	/// </summary>
	private bool m_bQuestClear = false;
	
	/// <summary>
	/// IDs are taken per instance when fields initialize, so they already exist when OnCreate
	/// registers commands and creates children with them.
	/// </summary>
	private int ID_LBL_TITLE = MgrWnd.GetNewWindowID();
	
	private int ID_LBL_HELP = MgrWnd.GetNewWindowID();
	
	private int ID_LBL_WARNING = MgrWnd.GetNewWindowID();

	private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();
	
	private int ID_CHILD_LIST = MgrWnd.GetNewWindowID();
	
	private int ID_CHILD_PAGE_BTNS = MgrWnd.GetNewWindowID();

	//===============================================
	// Public
	//===============================================
    #region.

    public GVWndBundleReward() : base() {}

	#region. Base.

	private void Start() { base.Start(); }

	private void Update() { base.Update(); }

	/// <summary>
	/// Order matters: MakeData must run before MakePageButton because the page count uses
	/// m_nTotalCnt. The page buttons must exist before MakeListWindow, which reads CUR_PAGE from
	/// them; without them the list starts at page 0.
	/// </summary>
	public override void OnCreate() {

        MakeData();

        MakePageButton();

        MakeListWindow();

        MakeParts();

		// regist func.
		RegCommand( ID_BTN_CLOSE, FUNC_BTN_CLOSE );

		RegCommand( ID_CHILD_LIST, FUNC_CHILD_LIST );

		RegCommand( ID_CHILD_PAGE_BTNS, FUNC_CHILD_PAGEBTNS );

		// regist protocol.
		MgrGVProtcol.RegCallBack( E_PROTO.BUNDLE_REWARD_GET, CB_BUNDLE_REWARD_GET );
        
        // The footer guide text is changed only when a footer window is found.
        GVWndFooter footer = MgrWnd.Find( (int)E_USER_CTRL.WND_FOOTER ) as GVWndFooter;

        if ( null != footer ) {

            footer.ChangeGuideMsg( MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_UNRECEIVED_PRIZE_GUIDE ) );

        }

		base.OnCreate();
	}

	/// <summary>
	/// Fixed size, independent of how many entries exist.
	/// </summary>
	public static int CalcWidth() {

		return 826;

	}

	public static int CalcHeight() {

		return 430;

	}

	#endregion.

	#endregion.

	//===============================================
	// Proteced or Private
	//===============================================
    #region.

    protected void MakeData() {

        S_RECV_BUNDLE_REWARD_READY_DATA rReceive = MgrGVRecv.GetBundleRewardReady();

        // With no snapshot, m_arList and m_nTotalCnt keep their previous values.
        if ( rReceive == null ) return;

        List<GVSPItemBundleReward> arList = new List<GVSPItemBundleReward>();

        // The call order fixes the display order; each SetData method numbers its entries from
        // arList.Count, so indices run on across categories.
        SetDataLevelReward( rReceive.LEVEL_REWARD_ENABLE, arList );

        SetDataWeeklyRanking( rReceive.GET_RANKING(), arList );

        SetDataGuildRanking( rReceive.GET_GUILD_RANKING(), arList );

        SetDataMatchRanking( rReceive.GET_PVP_RANKING_REWARD(), arList );

        SetDataAlbumBonus( rReceive.GET_ALBUM_BONUS(), arList );

        m_arList = arList;

        m_nTotalCnt = m_arList.Count;
	
    }

    /// <summary>
    /// Same build as MakeData, but it reads the claim reply, so entries already collected drop out
    /// of the list.
    /// </summary>
    protected void UpdateData( S_RECV_BUNDLE_REWARD_GET_DATA rData ) {

        List<GVSPItemBundleReward> arList = new List<GVSPItemBundleReward>();

        SetDataLevelReward( rData.LEVEL_REWARD_ENABLE, arList );

        SetDataWeeklyRanking( rData.GET_RANKING(), arList );

        SetDataGuildRanking( rData.GET_GUILD_RANKING(), arList );

        SetDataMatchRanking( rData.GET_PVP_RANKING_REWARD(), arList );

        SetDataAlbumBonus( rData.GET_ALBUM_BONUS(), arList );

        m_arList = arList;

        m_nTotalCnt = m_arList.Count;

    }

    /// <summary>
    /// Each nonzero value becomes one entry that carries the value itself as its parameter; zeros
    /// are skipped without using up an index. Example: with 3 entries already present and input [0,
    /// 5, 10], it adds index 3 with value 5 and index 4 with value 10.
    /// </summary>
    protected void SetDataLevelReward( int[] arData, List<GVSPItemBundleReward> arList ) {

        int nIDX = arList.Count;

        for ( int i = 0; i < arData.Length; i++ ) {

            int nLevel = arData[ i ];

            if ( nLevel == 0 ) continue;

            GVSPItemBundleReward rData = new GVSPItemBundleReward( nIDX, nLevel, E_REWARD_BUNDLE_KIND.LEVEL_REWARD );

            arList.Add( rData );

            nIDX++;
            
        }
	
    }

    protected void SetDataWeeklyRanking( S_UT_RANKING rWeeklyRanking, List<GVSPItemBundleReward> arList ) {

        int nIDX = arList.Count;

        for ( int i = 0; i < rWeeklyRanking.BEFORE_RANK.Length; i++ ) {

            // The array position is mapped to a ranking kind through Util.IDXtoID; two kinds never
            // produce an entry here.
            E_RANKING_RANKING_KIND eKind = (E_RANKING_RANKING_KIND)Util.IDXtoID( i );
            
            if ( eKind == E_RANKING_RANKING_KIND.RANKING_SAILLENGTH ||
                 eKind == E_RANKING_RANKING_KIND.RANKING_MATCH_POINT ) continue;

            int nRanking = rWeeklyRanking.BEFORE_RANK[ i ]; //? 순위.

            if ( nRanking == 0 ) continue;

            // Each kind has its own REWARD_FLAG byte at the same position as its rank.
            byte bFlag = rWeeklyRanking.REWARD_FLAG[ i ];

            if ( bFlag == 1 ) continue; //? 이미 수령확인한 경우.

            // The reward row is looked up by rank and kind, and its ID is stored in the entry; a
            // rank with no row is skipped.
            S_FIX_MATCH_RANKING_REWARD rMatchReward = MgrGVFix.GetArrayMatchRankingReward().
                                                               FindByRankAndKind( nRanking, (int)eKind );

            if ( rMatchReward == null ) continue;

            GVSPItemBundleReward rData = new GVSPItemBundleReward( nIDX, rMatchReward.ID, E_REWARD_BUNDLE_KIND.WEEKLY_RANKING );

            arList.Add( rData );

            nIDX++; 
            
        }

    }

    /// <summary>
    /// Collapses every qualifying guild ranking into at most one entry. That entry carries the
    /// first matched row's ID and the number of matches. Example: two kinds qualify, so one entry
    /// is added with a count of 2.
    /// </summary>
    protected void SetDataGuildRanking( S_UT_GUILD_RANKING rGuildRanking, List<GVSPItemBundleReward> arList ) {

        // 길트는 하나만 표현.
        int nIDX = arList.Count;

        int nGuildRankCnt = 0;

        GVSPItemBundleReward rGuildRankData = null;

        for ( int i = 0; i < rGuildRanking.BEFORE_RANK.Length; i++ ) {

            E_RANKING_RANKING_KIND eKind = (E_RANKING_RANKING_KIND)Util.IDXtoID( i );
            
            if ( eKind == E_RANKING_RANKING_KIND.RANKING_SAILLENGTH ) continue;

            int nRanking = rGuildRanking.BEFORE_RANK[ i ]; //? 순위.

            if ( nRanking == 0 ) continue;

            // A single flag covers all guild kinds, so when it is 1 the loop adds nothing.
            byte bFlag = rGuildRanking.REWARD_FLAG;

            if ( bFlag == 1 ) continue; //? 이미 수령 확인한 경우.
            
            // The kind is re-derived from position i + 5 for the table lookup, while the exclusion
            // above used position i.
            eKind = (E_RANKING_RANKING_KIND)Util.IDXtoID( i + 5 );

            S_FIX_MATCH_RANKING_REWARD rMatchReward = MgrGVFix.GetArrayMatchRankingReward().
                                                               FindByRankAndKind( nRanking, (int)eKind );

            if ( rMatchReward == null ) continue;

            if ( rGuildRankData == null ) {

                rGuildRankData = new GVSPItemBundleReward( nIDX, rMatchReward.ID, E_REWARD_BUNDLE_KIND.GUILD_RANKING );

            }

            nGuildRankCnt++;
            
        }
        
        if ( rGuildRankData != null ) {

            rGuildRankData.SetGuildRankCnt( nGuildRankCnt );

            arList.Add( rGuildRankData );

        }
	
    }

    protected void SetDataMatchRanking( S_UT_PVP_RANKING_REWARD rPVPRanking, List<GVSPItemBundleReward> arList ) {
	
        int nIDX = arList.Count;
	
        // Adds at most one entry, only when FLAG and LAST_WEEK_RANKING are both nonzero and a row
        // exists for that rank.
        if ( rPVPRanking.FLAG != 0 ) { //? 매치 순위 보상 있음.

            if ( rPVPRanking.LAST_WEEK_RANKING != 0 ) { //? 순위.

                S_FIX_PVP_RANKING_REWARD rRankingReward = MgrGVFix.GetArrayPVPRankingReward().
                                                                   FindByRank( rPVPRanking.LAST_WEEK_RANKING );

                if ( rRankingReward != null ) {
                    GVSPItemBundleReward rData = new GVSPItemBundleReward( nIDX, rRankingReward.ID,
                                                                           E_REWARD_BUNDLE_KIND.MATCH_RANKING );

                    arList.Add( rData );
                    nIDX++;
                }

            }

        }

    }

    protected void SetDataAlbumBonus( S_UT_ALBUM_BONUS rAlbumBonus, List<GVSPItemBundleReward> arList ) {
	
        int nIDX = arList.Count;
	
		// Each nonzero bonus ID becomes an entry in array order; zero slots are skipped.
		for ( int i = 0; i < rAlbumBonus.ID.Length; i++ ) {
		
            int nBonusID = rAlbumBonus.ID[ i ];
		
			if ( nBonusID == 0 ) continue;
		
            GVSPItemBundleReward rData = new GVSPItemBundleReward( nIDX, nBonusID, E_REWARD_BUNDLE_KIND.ALBUM_BONUS );
		
			arList.Add( rData );

            nIDX++;
		
        }

    }

    /// <summary>
    /// An empty list replaces all list UI with the warning label. Otherwise one page is sliced out.
    /// Example: 20 entries on page 1 gives nStart 15; nShow 30 exceeds 20, so the slice has 5
    /// entries. On page 0, nShow 15 does not exceed 20, so the slice has 15.
    /// </summary>
    protected void MakeListWindow() {

	    if ( m_arList.Count == 0 ) {
		
		    MakeWarning();
		    return;
		
        }

        MgrWnd.FindDestroy( ID_LBL_WARNING );
        
		int nStart = 0;
		
        GVChildPageButtons rCPNPageButtons = MgrWnd.Find(ID_CHILD_PAGE_BTNS) as GVChildPageButtons;

        if ( null != rCPNPageButtons ) {

            nStart = MAX_PAGE_VIEW_NUM * rCPNPageButtons.CUR_PAGE;

        }

	    int nShow = nStart + MAX_PAGE_VIEW_NUM;
	
	    int nPageViewCount = nShow > m_arList.Count ? m_arList.Count-nStart : MAX_PAGE_VIEW_NUM;
	    //------------------------------------

        List<GVSPItemBundleReward> arList = m_arList.GetRange( nStart, nPageViewCount );

        // Example: a page holding one entry gets one blank INVALID card with index 1, giving
        // SHOW_NUM cards in all.
        int nMaxCount = arList.Count > SHOW_NUM ? arList.Count : SHOW_NUM;

        // add blank card.
        for ( int i = arList.Count; i < nMaxCount; i++ ) {

            GVSPItemBundleReward rData = 
                new GVSPItemBundleReward( i, 0, E_REWARD_BUNDLE_KIND.INVALID );

            arList.Add( rData );

        }
	
	    // The old list child is destroyed before a new one is created with the same ID.
	    MgrWnd.FindDestroy( ID_CHILD_LIST );
	
        GVSPListBundleReward rSPData = new GVSPListBundleReward( SHOW_NUM, arList.Count, arList );

        int nWidth = GVChildListBundleReward.CalcWidth();

        int nHeight = GVChildListBundleReward.CalcHeight( SHOW_NUM );

        MgrWnd.CreateWindow<GVChildListBundleReward>(

            new InfoWnd( ID_CHILD_LIST, X_CHILD, Y_CHILD, nWidth, nHeight, this ) {

                PARAM = rSPData, CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE

            }

        );
		
    }

    /// <summary>
    /// Rebuilt after every claim so the page count follows the new m_nTotalCnt.
    /// </summary>
    protected void MakePageButton() {
	
	    MgrWnd.FindDestroy( ID_CHILD_PAGE_BTNS );
	
	    int nWidth = GVChildPageButtons.CalcWidth();

	    int nHeight = GVChildPageButtons.CalcHeight();
	
	    MgrWnd.CreateWindow<GVChildPageButtons>(

            new InfoWnd( ID_CHILD_PAGE_BTNS, X_PAGE, Y_PAGE, nWidth, nHeight, this ) {

                PARAM = new GVCPPageButtons( m_nTotalCnt, MAX_PAGE_VIEW_NUM )

            }

        );

    }

	/// <summary>
	/// The close button's InfoWnd has zero size; its real size comes from SetSize on the button
	/// parameter.
	/// </summary>
	protected void MakeParts() {

		int nX = 747;

		int nY = -49;

		int nBtnW = 142;

		int nBtnH = 50;
		
		string strMsg = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_RETURN_HOME);

		InfoWnd rBtn = new InfoWnd( ID_BTN_CLOSE, nX, nY, 0, 0, this );

		GVWPComBtn rWP = new GVWPComBtn( E_SYS_BTN.GENERIC_CIR, strMsg );

		rWP.SetSize( nBtnW, nBtnH );

		rBtn.PARAM = rWP;

		GVWndComBtn.CreateFunc( rBtn );

		// title.

		string strTitle = MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_UNRECEIVED_PRIZE );

		InfoWndLbl rLbl = new InfoWndLbl(

			ID_LBL_TITLE, strTitle, DefsCol.UI, X_TITLE, Y_TITLE, MgrSystem.FS_W16, this

		);

		WndLbl.CreateFunc( rLbl );

		// help.

		string strHelp = MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_UNRECEIVED_PRIZE_Caution );

		InfoWndLbl rLbl2 = new InfoWndLbl(

			ID_LBL_HELP, strHelp, DefsCol.UI, X_HELP, Y_HELP, MgrSystem.FS_W16, this

		);

		WndLbl.CreateFunc( rLbl2 );

	}

    /// <summary>
    /// Removes the list, the page buttons, the title, the help label and any earlier warning, then
    /// creates the red no-reward label at offset 0, 0.
    /// </summary>
    protected void MakeWarning() {
        //? 관련 리스트 창이 모두 파괴됨 다시 관련 창 파괴.
        MgrWnd.FindDestroy( ID_CHILD_LIST );

        MgrWnd.FindDestroy( ID_CHILD_PAGE_BTNS );

        //? 이미 만들어져 있으면 패스.
        MgrWnd.FindDestroy( ID_LBL_WARNING );

        MgrWnd.FindDestroy( ID_LBL_HELP );
        
        MgrWnd.FindDestroy( ID_LBL_TITLE );

        WndLbl rLabel = null;

        rLabel = MgrWnd.Find<WndLbl>(ID_LBL_WARNING);

        if ( rLabel == null ) {

            string strMsg = MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_UNRECEIVED_PRIZE_NO_REWARD );

            InfoWndLblC rLbl = new InfoWndLblC(

                ID_LBL_WARNING, strMsg, DefsCol.UI_RED, 0, 0, MgrSystem.FS_W20, this

            );

            WndLbl.CreateFunc( rLbl );

        }
    }

    #region. Sub Func.

    /// <summary>
    /// On type 23 with a reward entry, it sends a claim for that one entry and returns true. A
    /// different parameter returns true without sending, and other types return false. The window
    /// lock taken here is released by LockDel in CB_BUNDLE_REWARD_GET.
    /// </summary>
    protected bool FUNC_CHILD_LIST( int _nType, object _param ) {

        if ( _nType == 23 ) {
        
			GVSPItemBundleReward rSPData = _param as GVSPItemBundleReward;

            if ( rSPData == null ) return true;

            MgrWnd.LockAdd();

			S_SEND_BUNDLE_REWARD_GET_DATA rData = new S_SEND_BUNDLE_REWARD_GET_DATA();

			// The entry's kind is sent as a byte; MakeQueue casts the reply's REWARD_CATEGORY
			// bytes back to the same enum.
			byte[] arCategory = new byte[1]; arCategory[0] = (byte)rSPData.BUNDLE_KIND;
			
			int[] arParam = new int[1]; arParam[0] = rSPData.FIX_ID;

			rData.REWARD_CATEGORY = arCategory;
			
			rData.PARAM = arParam;

            MgrGVProtcol.Send( E_PROTO.BUNDLE_REWARD_GET, rData );

            return true;
        }

        return false;

        
    }

    /// <summary>
    /// Type 23 from the page buttons rebuilds the card list for the page they now hold.
    /// </summary>
    protected bool FUNC_CHILD_PAGEBTNS( int _type, object _param ) {
    
        if ( _type == 23 ) {
		
			MakeListWindow();
		
			return true;
		
	    }

	    return false;

    }

	/// <summary>
	/// Type 0 is forwarded to the parent under this window's ID; the method returns false in every
	/// case.
	/// </summary>
	protected bool FUNC_BTN_CLOSE( int _nType, object _param ) {
	
		if ( _nType == 0 ) {
	
			// send command : father wnd.
			PostCommand( ID, _nType, _param );
		
		}
	
		return false;
	
    }

    #endregion.

    #region. Protocol.

    /// <summary>
    /// The lock is released first. The list is then rebuilt from the reply, and the player managers
    /// are reinitialized before the page is redrawn and the granted rewards are queued.
    /// </summary>
    protected bool CB_BUNDLE_REWARD_GET( E_PROTO _proto, object _obj ) {

        MgrWnd.LockDel();

        S_RECV_BUNDLE_REWARD_GET_DATA rReceive = _obj as S_RECV_BUNDLE_REWARD_GET_DATA;

        //? 데이터 갱신.
        UpdateData( rReceive );

        //? 페이지 버튼 갱신.
        MakePageButton();

        //? player data.
        MgrGVPlayer.STATUS.Init( rReceive.GET_PLAYER() );

        MgrGVPlayer.CARD_LIST.Init( rReceive.GET_CARD() );

        MgrGVPlayer.ITEM_LIST.Init( rReceive.GET_ITEM() );

        MgrGVPlayer.PRESENT_LIST.Init( rReceive.GET_PRESENT() );

        MgrGVPlayer.QUEST_LIST.Init( rReceive.GET_QUEST(), false );

        // Cleared quest IDs are handed on, and the chat call is kept until every result has been
        // shown.
        if ( rReceive.QUEST_CLEAR_ID.Length > 0 ) {

            MgrGVQuest.Inst.SetClearQuestID( rReceive.QUEST_CLEAR_ID );

            m_bQuestClear = true;

        }

        // Runs after STATUS is reinitialized, so the status display reads the new values.
        GVWndPlayerStatus.NotifyUpdate();

        MakeListWindow();

        //======================
        //? 결과창 처리.
        MakeQueue( rReceive.REWARD_CATEGORY, rReceive.PARAM );

        return true;
    }

    /// <summary>
    /// Pairs category i with parameter i, iterating over the parameter array; this replaces any
    /// earlier queue and then starts showing results.
    /// </summary>
    protected void MakeQueue( byte[] arCategory, int[] arParam ) {

        if ( arCategory.Length != arParam.Length ) {

            Debug.LogError( "Result param is invalid." );

        }

        m_arResultQueue = new Queue<S_INFO_BUNDLE_REWARD>();

        for ( int i = 0; i < arParam.Length; i++ ) {

            E_REWARD_BUNDLE_KIND eKind = (E_REWARD_BUNDLE_KIND)arCategory[ i ];

            int nParam = arParam[ i ];

            S_INFO_BUNDLE_REWARD rQueue = new S_INFO_BUNDLE_REWARD( eKind, nParam );
            
            m_arResultQueue.Enqueue( rQueue );

        }

        NextResultEmit();
		
    }

    /// <summary>
    /// An empty or missing queue ends the chain. Otherwise it removes one result and opens the
    /// screen that matches its kind. Yes/no dialogs continue the chain through CB_CONFIRM_RESULT.
    /// </summary>
    protected void NextResultEmit() {

        if ( m_arResultQueue == null ||
             m_arResultQueue.Count == 0 ) {

            ConfirmResultFinish();

            return;  
        }
        
        // While sub-UIs still need a refresh, it retries after 0.2 seconds instead of showing
        // anything.
        if ( MgrWnd.Inst.NEED_REFRESH_SUBUI == true ) {

            // Unity's Invoke finds the method by its name string, so renaming NextResultEmit stops
            // the retry.
            Invoke("NextResultEmit", 0.2f );

            return;
        }

        S_INFO_BUNDLE_REWARD rResult = m_arResultQueue.Dequeue();

        switch ( rResult.KIND ) {

            case E_REWARD_BUNDLE_KIND.ALBUM_BONUS:
                MakeConfirmAlbumBonus( rResult.PARAM );
                break;

            case E_REWARD_BUNDLE_KIND.GUILD_RANKING:
                MakeConfirmGuildRanking();
                break;

            case E_REWARD_BUNDLE_KIND.LEVEL_REWARD:
                MakeConfirmLevelReward();
                break;

            case E_REWARD_BUNDLE_KIND.MATCH_RANKING:
                MakeConfirmMatchRanking( rResult.PARAM );
                break;

            case E_REWARD_BUNDLE_KIND.WEEKLY_RANKING:
                MakeConfirmWeeklyRanking( rResult.PARAM );
                break;

        }
    }

    protected void MakeConfirmAlbumBonus( int _nBonusID ) {

        // With no fixed row, or an empty reward name, it returns without opening a dialog.
        S_FIX_ALBUM_BONUS rFix = MgrGVFix.FindDataAlbumBonus( _nBonusID );

        if ( rFix == null ) return;

        string strReward = DefsReward.GetRewardNameWithNum(

            rFix.REWARD_TYPE, rFix.REWARD_ID, rFix.REWARD_NUM, false
                
		);

        if ( strReward == string.Empty ) return;

        // The message is filled with the bonus's condition text and its reward name with the
        // amount.
        string strMessage = MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_ALBUM_BONUS_GET, rFix.COND_TEXT, strReward );

        WndParamYesNo rParam = new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMessage, DefsCol.UI );

        GVWndYesNo.Create( rParam, CB_CONFIRM_RESULT );
        
    }

    protected void MakeConfirmGuildRanking() {

        string strMessage = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_RANK_REWARD_PBOX );

        GVWndYesNo.Create( new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMessage, DefsCol.UI ), CB_CONFIRM_RESULT );

    }

    protected void MakeConfirmLevelReward() {

        string strMessage = MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_SENDMES_ONLY );

        GVWndYesNo.Create( new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMessage, DefsCol.UI ), CB_CONFIRM_RESULT, null, false, true );

    }

    /// <summary>
    /// A missing row skips straight to the next result. The rank shown comes from the ready
    /// snapshot, not from the claim reply.
    /// </summary>
    protected void MakeConfirmMatchRanking( int nFixID ) {
        
        S_FIX_PVP_RANKING_REWARD rFix = MgrGVFix.FindDataPVPRankingReward( nFixID );

        if ( rFix == null ) {

			NextResultEmit();
			
			return;
		
		}
		
		MgrWnd.LockAdd();

        S_RECV_BUNDLE_REWARD_READY_DATA rPreData = MgrGVRecv.GetBundleRewardReady();

        int nRanking = rPreData.PVP_RANKING_REWARD_LAST_WEEK_RANKING;

        int nWidth = GVChildPVPRewardDisp.CalcWidth();

        int nHeight = GVChildPVPRewardDisp.CalcHeight();

        MgrWnd.CreateSubUI<GVChildPVPRewardDisp>(

            new InfoWndC( MgrWnd.GetNewWindowID(), 0, 0, nWidth, nHeight, null ) { 
				
				PARAM = new GVCPPVPRewardDisp( nRanking, rFix.REWARD_TYPE, rFix.REWARD_ID, rFix.REWARD_NUM ),
				CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE,
				PARAM_SUBUI = new WndParamSubUIC( 0, 0, 960, 600 )
				
			}, 2

        );

    }

    protected void MakeConfirmWeeklyRanking( int nFixID ) {
	
        S_FIX_MATCH_RANKING_REWARD rFix = MgrGVFix.FindDataMatchRankingReward( nFixID );

        if ( rFix == null ) {
		
			NextResultEmit();
			
			return;
		
		}
		
		MgrWnd.LockAdd();

        S_RECV_BUNDLE_REWARD_READY_DATA rPreData = MgrGVRecv.GetBundleRewardReady();

        // TABLE_ID is turned back into an array position with Util.IDtoIDX, which reverses the
        // IDXtoID mapping used in SetDataWeeklyRanking.
        int nRanking = rPreData.RANKING_BEFORE_RANK[ Util.IDtoIDX( rFix.TABLE_ID ) ];

        int nWidth = GVChildWeekRankingReward.CalcWidth();

        int nHeight = GVChildWeekRankingReward.CalcHeight();

        MgrWnd.CreateSubUI<GVChildWeekRankingReward>(

            new InfoWndC( MgrWnd.GetNewWindowID(), 0, 0, nWidth, nHeight, null ) { 
				
				PARAM = new GVCPWeekRankingReward( nRanking, (E_RANKING_RANKING_KIND)rFix.TABLE_ID, rFix.REWARD_TYPE, rFix.REWARD_ID, rFix.REWARD_NUM ),
				CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE,
				PARAM_SUBUI = new WndParamSubUIC( 0, 0, 960, 600 )
				
			}, 2

        );

    }

    /// <summary>
    /// Closing a confirmation dialog advances to the next queued result.
    /// </summary>
    protected void CB_CONFIRM_RESULT( object _param ) {

        NextResultEmit();

    }

    /// <summary>
    /// Fires the quest-clear chat only if the last claim reported cleared quests.
    /// </summary>
    protected void ConfirmResultFinish() {

        if ( m_bQuestClear == true ) {

            MgrGVChat.Inst.CallQuestClearChat();

        }
    
    }

    #endregion.

    #endregion.

}

/// <summary>
/// Read-only pair of a reward kind and its parameter, one queued per granted reward.
/// </summary>
internal class S_INFO_BUNDLE_REWARD {

    private E_REWARD_BUNDLE_KIND m_eKind;

    private int m_nParam;

    public S_INFO_BUNDLE_REWARD( E_REWARD_BUNDLE_KIND eKind, int nParam ) {

        m_eKind = eKind;
        m_nParam = nParam;

    }

    public E_REWARD_BUNDLE_KIND KIND {

	    get{ return m_eKind; }

    }

    public int PARAM {

	    get{ return m_nParam; }

    }

}
