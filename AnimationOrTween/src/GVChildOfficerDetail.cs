/*
 * Builds a modal officer detail panel from the GVCPOfficerDetail returned by GetParam. On create
 * or rebuild it destroys its previous child windows by ID. It then draws a left-hand card view
 * picked by the param's flags (album entry, UR scout target or commissioned officer), a stats
 * child window with an optional lock icon, and a right-to-left row of action buttons. Each button
 * stores a value through SetParam and is bound by RegCommand to a handler. For COMMAND events most
 * handlers close the modal and post one of the E_COM codes from this window's ID; the encounter
 * and UR scout handlers may open a confirm dialog instead.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Gv child officer detail.
/// </summary>
public class GVChildOfficerDetail : ChildBase
{
	//=============================================
	// 定数.
	//=============================================
	public const int X_GLOBAL = 130;
	public const int Y_GLOBAL = 69;

	/// <summary>
	/// Layout inside the panel: the card window starts at x 50 and is 260 wide, so it ends at 310,
	/// leaving a 12-unit gap before the stats window at 322; both share the top edge at 54.
	/// </summary>
	private const int X_NAME 		= 50;
	private const int X_CARD         = 50;
	private const int X_STATE        = 322;

	private const int Y_NAME         = 28;
	private const int Y_CARD         = 54;
	private const int Y_STATE        = 54;

	/// <summary>
	/// Right-hand anchor of the action-button row; MakeCommon places the first shown button here
	/// and moves each later one left by one button step.
	/// </summary>
	private const int X_BTN          = 503;
	private const int Y_BTN          = 399;

    /// <summary>
    /// Position of the lock icon button that MakeStats creates when the SHOW_LOCK_FLAG flag is on.
    /// </summary>
    private const int X_LOCK = 638;
    private const int Y_LOCK = 13;

    /// <summary>
    /// Card window size, used by MakeOfficer, MakeAlbum and MakeURScout for ID_WND_CARD.
    /// </summary>
    private const int W_CARD		= 260;
	private const int H_CARD		= 345;

	public enum E_COM
	{
		/// <summary>
		/// Command codes posted by the button handlers; numbering starts at 22, so BRING_TARGET is
		/// 23, STOCK is 28, LOCK is 29, ADJUTANT is 30 and UR_SCOUT is 33.
		/// </summary>
		INVALID				= 22,
		BRING_TARGET		        , 	// 迎えるボタン.
		AWAKE_TARGET		        , 	// 覚醒ボタン.
		BREAK_TARGET		        , 	// 使命ボタン.
		FIRING_COMMISSON	        , 
		HISTORY_DETAIL		        ,   // アルバム.
		STOCK		                , //スタンバイ
		LOCK                        , //ロック
		ADJUTANT                    , //副官変更
        //UR要求ボタン
        UR_BRING_UP                 , //迎える
        UR_KEYMAN_SET               , //キーマンセット
        UR_SCOUT                    , //スカウト
    }

    //=============================================
    // WND-ID.
    //=============================================
    // 各種表示.
    private int ID_LBL_NAME			= MgrWnd.GetNewWindowID();
	/// <summary>
	/// Each field draws its own ID from MgrWnd.GetNewWindowID when the instance is constructed; the
	/// Make* methods destroy by these IDs before recreating, so a rebuild replaces windows instead
	/// of stacking duplicates.
	/// </summary>
	private int ID_WND_CARD         = MgrWnd.GetNewWindowID();
	private int ID_WND_STATS        = MgrWnd.GetNewWindowID();
    // ボタン.
    private int ID_BTN_BRING_TARGET       = MgrWnd.GetNewWindowID();
    private int ID_BTN_AWAKE_TARGET       = MgrWnd.GetNewWindowID();
    private int ID_BTN_BREAK_TARGET       = MgrWnd.GetNewWindowID();
    private int ID_BTN_FIRING_COMMISSION  = MgrWnd.GetNewWindowID();
    private int ID_BTN_FIRING_RESERVE     = MgrWnd.GetNewWindowID();

	private int ID_BTN_ACCEPT		= MgrWnd.GetNewWindowID();
    private int ID_BTN_CANCEL		= MgrWnd.GetNewWindowID();
    private int ID_BTN_ENCOUNTER    = MgrWnd.GetNewWindowID();
    private int ID_BTN_CLOSE        = MgrWnd.GetNewWindowID();
    private int ID_BTN_STOCK        = MgrWnd.GetNewWindowID();
    private int ID_BTN_LOCK         = MgrWnd.GetNewWindowID();
    private int ID_BTN_ADJUTANT     = MgrWnd.GetNewWindowID();
    private int ID_BTN_UR_BRING_UP  = MgrWnd.GetNewWindowID();
    private int ID_BTN_UR_KEYMAN_SET  = MgrWnd.GetNewWindowID();
    private int ID_BTN_UR_SCOUT  = MgrWnd.GetNewWindowID();
    //アルバム用.
    private int ID_LBL_SCOUT_MAX  = MgrWnd.GetNewWindowID();

    /// <summary>
    /// Start this instance.
    /// </summary>
    private void Start()
	{

	}

	/// <summary>
	/// Update this instance.
	/// </summary>
	private void Update()
	{
	    // Unity invokes this class's own Update, so ChildBase.Update runs only through this
	    // forward.
	    base.Update();
	}

	#region VIRTUAL.

	/// <summary>
	/// ウィンドウ作成.
	/// </summary>
	public override void OnCreate()
	{
		// Parts are built before base.OnCreate runs, so the child windows and registered commands
		// exist by the time the base creation logic executes.
		MakeParts();
		base.OnCreate();
	}

	/// <summary>
	/// 再構築.
	/// </summary>
	public override void Rebuild()
	{
		// Rebuild goes through the same MakeParts, whose FindDestroy calls remove the previous
		// buttons and windows first.
		MakeParts();
		base.Rebuild();
	}

	#endregion

	public void Refresh( GVCPOfficerDetail _param )
	{
		// Only stores the new param and raises the inherited invalidate flag; no windows are
		// rebuilt inside this call.
		m_infoInit.PARAM = _param;
		m_bInvalidate = true;
	}

	/// <summary>
	/// サイズ計算.
	/// </summary>
	public static int CalcWidth()
	{
		// Fixed panel size of 701 by 462, independent of which flags are on.
		return 701;
	}

	public static int CalcHeight()
	{
		return 462;
	}

	/// <summary>
	/// 部品設定.
	/// </summary>
	protected void MakeParts()
	{
        // ウィンドウ削除.
        MgrWnd.FindDestroy( ID_WND_CARD );

		// Every button that MakeCommon may create is destroyed here, because a later param can
		// turn a flag off and its old button must not remain; the name label is destroyed
		// separately by whichever Make* method recreates it.
		MgrWnd.FindDestroy( ID_BTN_FIRING_COMMISSION );
		MgrWnd.FindDestroy( ID_BTN_FIRING_RESERVE );
		MgrWnd.FindDestroy( ID_BTN_ACCEPT );
		MgrWnd.FindDestroy( ID_BTN_CANCEL );
        MgrWnd.FindDestroy( ID_BTN_CLOSE );
        MgrWnd.FindDestroy( ID_BTN_STOCK );
        MgrWnd.FindDestroy( ID_WND_STATS );
        MgrWnd.FindDestroy( ID_BTN_LOCK );
        MgrWnd.FindDestroy( ID_BTN_ENCOUNTER );
        MgrWnd.FindDestroy( ID_BTN_AWAKE_TARGET );
        MgrWnd.FindDestroy( ID_BTN_BREAK_TARGET );
        MgrWnd.FindDestroy( ID_BTN_BRING_TARGET );
        MgrWnd.FindDestroy( ID_BTN_ADJUTANT );
        //UR用ボタン
        MgrWnd.FindDestroy( ID_BTN_UR_BRING_UP );
        MgrWnd.FindDestroy( ID_BTN_UR_KEYMAN_SET );
        MgrWnd.FindDestroy( ID_BTN_UR_SCOUT );

        // The same param object is read again by every Make* method, so all of them see one
        // consistent set of flags.
        GVCPOfficerDetail detailParam = GetParam<GVCPOfficerDetail> ();

        //アルバム調査(常に表示)
        if ( detailParam.IsFlagOn (E_FLAG_PARAM_OD.ALBUM) )
        {            
            // The ALBUM flag wins over UR_SCOUT: with both on, only the album card view is built.
            MakeAlbum ();
            MakeStats ();
        }
        //ユニークスカウト用
        else if (detailParam.IsFlagOn (E_FLAG_PARAM_OD.UR_SCOUT))
        {   
            //左側はアルバムっぽく表示.
            MakeURScout();
            //ステータスは任官ありでの表示.
            MakeStats ();
        }
        //任官時表示.
        else
        {   
            MakeOfficer ();
            MakeStats ();
        }

        // The button row is built last for all three branches, after the card and stats windows.
        MakeCommon ();
	}

	/// <summary>
	/// Card view for a commissioned officer: looks up the master card by CHARA_ID, then the officer
	/// by that card's OFFICER_ID; if either lookup misses, neither the name label nor the card
	/// window is created.
	/// </summary>
	protected void MakeOfficer()
	{
	    GVCPOfficerDetail param = GetParam<GVCPOfficerDetail>();

		S_FIX_CARD cardData = MgrGVFix.FindDataCard( param.CHARA_ID );
		if ( cardData == null )
		{
			return;
		}

		S_FIX_OFFICER officerData = MgrGVFix.FindDataOfficer( cardData.OFFICER_ID );
		if ( officerData == null )
		{
			return;
		}

		S_INFO_CARD cardInfo = MgrGVPlayer.CARD_LIST.FindAll( param.UID );

		// 名前ラベル.
		MgrWnd.FindDestroy( ID_LBL_NAME );
		// The label shows the officer's full name from master data, at the name position with the
		// FS_W20 font size.
		InfoWndLbl lblInit = new InfoWndLbl( ID_LBL_NAME, officerData.NAME_FULL, DefsCol.UI, X_NAME, Y_NAME, MgrSystem.FS_W20, this );
		MgrWnd.CreateLbl( lblInit );

        // カードウィンドウ.
        InfoWnd infoInit1 = new InfoWnd( ID_WND_CARD, X_CARD, Y_CARD, W_CARD, H_CARD, this );
		GVWPOfficer wpOfficer = new GVWPOfficer ( GVWPOfficer.E_FRAME.ON, GVWPOfficer.E_EFFECT.ON );
		// The card window is fed commission data (unit UID, level and character ID) rather than
		// album data.
		wpOfficer.SetCommissionInfo (param.UID, param.LEVEL, param.CHARA_ID);

		infoInit1.PARAM = wpOfficer;
		MgrWnd.CreateWindow<GVWndOfficer>( infoInit1 );
	}

	/// <summary>
	/// カード情報制作.
	/// </summary>
	protected void MakeStats()
	{
		// Stats are drawn by a separate child window sized by its own CalcWidth and CalcHeight,
		// and it receives this panel's whole param object.
		int width  = GVChildOfficerStats.CalcWidth();
		int height = GVChildOfficerStats.CalcHeight();
        GVCPOfficerDetail param = GetParam<GVCPOfficerDetail>();
        MgrWnd.CreateWindow<GVChildOfficerStats>( new InfoWnd( ID_WND_STATS, X_STATE, Y_STATE, width, height, this ) { PARAM = param } );

        if ( param.IsFlagOn( E_FLAG_PARAM_OD.SHOW_LOCK_FLAG ) )
        {
            // The icon index depends only on IS_LOCK, so the icon reflects the lock state held in
            // the param at build time; a new param through Refresh is needed for it to change.
            int index = ( param.IS_LOCK ) ? 324 : 325;
            IWIconBtn iwBtnBak = new IWIconBtn ( ID_BTN_LOCK, index, X_LOCK, Y_LOCK, this );
            WndBase wnd1 = WndBtn.CreateFunc ( iwBtnBak );
            // The icon button carries the unit's UID.ID, which FUNC_BTN_LOCK posts with
            // E_COM.LOCK.
            wnd1.SetParam ( param.UID.ID );
            RegCommand ( ID_BTN_LOCK, new WndBase.CmdTable ( FUNC_BTN_LOCK ) );
        }
        
    }

    /// <summary>
    /// アルバム側に表示されるカード情報制作.
    /// </summary>
    protected void MakeAlbum()
	{
	    GVCPOfficerDetail param = GetParam<GVCPOfficerDetail>();
        // Album view: the album entry is found by GROUP_ID and its master group by the entry's
        // GROUP_ID; a miss at any step leaves the left side empty.
        S_INFO_ALBUM_OFFICER albumInfo = MgrGVPlayer.ALBUM_LIST.FindOfficer( param.GROUP_ID );
        if ( albumInfo == null )
        {
            return;
        }
        S_FIX_CARD_GROUP atlasInfo = MgrGVFix.FindDataCardGroup( albumInfo.GROUP_ID );
        if ( atlasInfo == null )
        {
            return;
        }
		// 表示するカードは覚醒済みの物.
		int cardID = atlasInfo.GetCardID( albumInfo.AWAKE );
		// GetCardID picks the card from the group according to the album entry's AWAKE value, so
		// the displayed card follows the recorded awakening.
		S_FIX_CARD cardData = MgrGVFix.FindDataCard( cardID ); if ( cardData == null ) { return; }
		S_FIX_OFFICER officerData = MgrGVFix.FindDataOfficer( cardData.OFFICER_ID );
		if ( officerData == null ) { return; }

		// 名前ラベル.
		MgrWnd.FindDestroy( ID_LBL_NAME );
		InfoWndLbl lblInit = new InfoWndLbl( ID_LBL_NAME, officerData.NAME_FULL, DefsCol.UI, X_NAME, Y_NAME, MgrSystem.FS_W20, this );
		MgrWnd.CreateLbl( lblInit );

		// カードウィンドウ.
		InfoWnd infoInit1 = new InfoWnd( ID_WND_CARD, X_CARD, Y_CARD, W_CARD, H_CARD, this );
		GVWPOfficer wpOfficer = new GVWPOfficer ( GVWPOfficer.E_FRAME.ON, GVWPOfficer.E_EFFECT.ON );
		// The card window is fed album data (group, awakening and history quest ID) instead of
		// commission data.
		wpOfficer.SetAlbumInfo (albumInfo.GROUP_ID, albumInfo.AWAKE, albumInfo.HISTORY_QUEST_ID );

		infoInit1.PARAM = wpOfficer;
		MgrWnd.CreateWindow<GVWndOfficer>( infoInit1 );
	}

    /// <summary>
    /// アルバム側に表示されるカード情報制作.
    /// </summary>
    protected void MakeURScout()
    {
        // Same lookup chain and commission-based card window as MakeOfficer, built for the UR
        // scout branch of MakeParts.
        GVCPOfficerDetail param = GetParam<GVCPOfficerDetail>();
      
        S_FIX_CARD cardData = MgrGVFix.FindDataCard( param.CHARA_ID );
        if ( cardData == null )
        {
            return;
        }
        S_FIX_OFFICER officerData = MgrGVFix.FindDataOfficer(cardData.OFFICER_ID);
        if (officerData == null)
        {
            return;
        }
        
        // 名前ラベル.
        MgrWnd.FindDestroy(ID_LBL_NAME);
        InfoWndLbl lblInit = new InfoWndLbl(ID_LBL_NAME, officerData.NAME_FULL, DefsCol.UI, X_NAME, Y_NAME, MgrSystem.FS_W20, this);
        MgrWnd.CreateLbl(lblInit);

        // カードウィンドウ.
        InfoWnd infoInit1 = new InfoWnd(ID_WND_CARD, X_CARD, Y_CARD, W_CARD, H_CARD, this);
        GVWPOfficer wpOfficer = new GVWPOfficer ( GVWPOfficer.E_FRAME.ON, GVWPOfficer.E_EFFECT.ON );
        wpOfficer.SetCommissionInfo( param.UID, param.LEVEL, param.CHARA_ID );

        infoInit1.PARAM = wpOfficer;
        MgrWnd.CreateWindow<GVWndOfficer>(infoInit1);
    }

    /// <summary>
    /// 共通ボタン.
    /// </summary>
    protected void MakeCommon()
	{
	    GVCPOfficerDetail param = GetParam<GVCPOfficerDetail>();

		// X_BTN_DELTA is the running x of the next button; every created button subtracts one
		// step, so the buttons fill right to left in the order of the blocks below.
		int X_BTN_DELTA = X_BTN;
		int Y_BTN_DELTA = Y_BTN;

		int W_BTN_DELTA = MgrGVAtlas.WidthBtn( 3 );

		// Step width is the atlas button width scaled by 1.25 and truncated, for example 150
		// becomes 187, so a second button would sit at 503 - 187 = 316.
		W_BTN_DELTA = (int)(W_BTN_DELTA * 1.25f);

		// 戻るボタン.
		if ( param.IsFlagOn( E_FLAG_PARAM_OD.CLOSE ) )
		{
			int width  = 57;
			int height = 60;
			// Integer halves centre the close button on the panel origin: 57 / 2 = 28 and 60 / 2 =
			// 30, giving x -28 and y -30; it does not move the button row.
			int x = 0 - ( width / 2 );
			int y = 0 - ( height / 2 );
			IWBtnBtnR iwBtnClose = new IWBtnBtnR ( ID_BTN_CLOSE, 21, x, y, width, height, this );
			MgrWnd.CreateBtn( iwBtnClose );

			RegCommand( ID_BTN_CLOSE, new WndBase.CmdTable( FUNC_BTN_CLOSE ) );
		}

		// 他のボタン共通化.
		if ( param.IsFlagOn( E_FLAG_PARAM_OD.ALBUM ) && param.IsFlagOn( E_FLAG_PARAM_OD.ENCOUNTER ) )
		{
			// The encounter button needs both ALBUM and ENCOUNTER to be on.
			string txt = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_URSCOUT_ENCOUNT_DETAIL);
			
			InfoWnd infoInit1 = new InfoWnd( ID_BTN_ENCOUNTER, X_BTN_DELTA, Y_BTN_DELTA, 0, 0, this );
			infoInit1.PARAM = new GVWPComBtn ( E_SYS_BTN.GENERIC_SQU, txt );
			WndBase wnd = GVWndComBtn.CreateFunc ( infoInit1 );
			// The button carries GROUP_ID, which FUNC_BTN_ENCOUNTER casts back to int for its
			// lookups.
			wnd.SetParam ( param.GROUP_ID );

            X_BTN_DELTA -= W_BTN_DELTA;
            RegCommand ( ID_BTN_ENCOUNTER, new WndBase.CmdTable ( FUNC_BTN_ENCOUNTER ) );
		}

		// 受注.
		if ( !param.IsFlagOn( E_FLAG_PARAM_OD.ENCOUNTER ) ) // 遭遇の場合は見えない.
		{
			// Accept and flashback share one button and one handler, and neither appears while
			// ENCOUNTER is on.
			if ( param.IsFlagOn( E_FLAG_PARAM_OD.ACCEPT_QUEST ) || param.IsFlagOn( E_FLAG_PARAM_OD.FLASHBACK_QUEST ) )
			{
				string txt = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_HISTORY_DETAIL_DETAIL);

				InfoWnd infoInit1 = new InfoWnd( ID_BTN_ACCEPT, X_BTN_DELTA, Y_BTN_DELTA, 0, 0, this );
				infoInit1.PARAM = new GVWPComBtn ( E_SYS_BTN.GENERIC_SQU, txt );
				WndBase wnd = GVWndComBtn.CreateFunc ( infoInit1 );
				wnd.SetParam ( param.GROUP_ID );

				X_BTN_DELTA -= W_BTN_DELTA;

				RegCommand( ID_BTN_ACCEPT, new WndBase.CmdTable( FUNC_BTN_ACCEPT_QUEST ) );

                // During the history tutorial an arrow is attached to this accept button.
                if( TBL_TUTORIAL.IsHistoryTutorial() == true )
                {
                    TBL_TUTORIAL.SetArrow( wnd, true , 0 );
                }
			}
		}
		
		// 覚醒ボタン.
		if ( param.IsFlagOn( E_FLAG_PARAM_OD.AWAKE_TARGET ) )
		{
			InfoWnd infoInit1 = new InfoWnd( ID_BTN_AWAKE_TARGET, X_BTN_DELTA, Y_BTN_DELTA, 0, 0, this );
			string txt = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_AWAKE_BUTTON_001);
			infoInit1.PARAM = new GVWPComBtn ( E_SYS_BTN.GENERIC_SQU, txt );
			WndBase wnd = GVWndComBtn.CreateFunc ( infoInit1 );
			wnd.SetParam ( param.UID.ID );

			X_BTN_DELTA -= W_BTN_DELTA;

			RegCommand( ID_BTN_AWAKE_TARGET, new WndBase.CmdTable( FUNC_BTN_AWAKE_TARGET ) );
		}

		// 破棄ボタン.
		if ( param.IsFlagOn( E_FLAG_PARAM_OD.BREAK_TARGET ) == true && TBL_TUTORIAL.IsCharaAwakeTutorial() == false )
		{
            // The break button is left out while the character awake tutorial is running, even
            // when its flag is on.
            InfoWnd infoInit1 = new InfoWnd ( ID_BTN_BREAK_TARGET, X_BTN_DELTA, Y_BTN_DELTA, 0, 0, this );
			string txt = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_BREAKT_BUTTON_001);
			infoInit1.PARAM = new GVWPComBtn ( E_SYS_BTN.GENERIC_SQU, txt );
			WndBase wnd = GVWndComBtn.CreateFunc ( infoInit1 );
			wnd.SetParam ( param.UID.ID );

			X_BTN_DELTA -= W_BTN_DELTA;

			RegCommand( ID_BTN_BREAK_TARGET, new WndBase.CmdTable( FUNC_BTN_BREAK_TARGET ) );
		}

		// 任官ボタン.
		if (param.IsFlagOn(E_FLAG_PARAM_OD.BRING_TARGET))
		{
			InfoWnd info11 = new InfoWnd( ID_BTN_BRING_TARGET, X_BTN_DELTA, Y_BTN_DELTA, 0, 0, this );
			string txt = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_BUTTON_004);
			info11.PARAM = new GVWPComBtn ( E_SYS_BTN.GENERIC_SQU, txt );
			WndBase wnd = GVWndComBtn.CreateFunc ( info11 );
			wnd.SetParam ( param.UID.ID );

            X_BTN_DELTA -= W_BTN_DELTA;
            RegCommand ( ID_BTN_BRING_TARGET, new WndBase.CmdTable ( FUNC_BTN_BRING_TARGET ) );
        }

		// 副官変更ボタン.
		if (param.IsFlagOn(E_FLAG_PARAM_OD.HOMEBASE_ADJUTANT))
		{
            InfoWnd info11 = new InfoWnd (ID_BTN_ADJUTANT, X_BTN_DELTA, Y_BTN_DELTA, 0, 0, this );
            string txt = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_CHANGE_CAP);
            info11.PARAM = new GVWPComBtn ( E_SYS_BTN.GENERIC_SQU, txt );
			WndBase wnd = GVWndComBtn.CreateFunc ( info11 );
			wnd.SetParam ( param.UID.ID );

			X_BTN_DELTA -= W_BTN_DELTA;
			RegCommand ( ID_BTN_ADJUTANT, new WndBase.CmdTable ( FUNC_BTN_CHANGE_ADJUTANT ) );
		}

		// 任官者処分ボタン.
		if ( param.IsFlagOn( E_FLAG_PARAM_OD.FIRING_COMMISSION ) )
        {
            //出港不可艦は、スタンバイ表示
            if(!MgrGVPlayer.FLEET.IsCaptain (param.UID))
            {
                // The standby button appears only for units that the fleet does not report as a
                // captain.
                InfoWnd infoInit1 = new InfoWnd (ID_BTN_STOCK, X_BTN_DELTA, Y_BTN_DELTA, 0, 0, this );

                string txt = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_OFFICERSTANDBY_02);
                infoInit1.PARAM = new GVWPComBtn ( E_SYS_BTN.GENERIC_SQU, txt );
                WndBase wnd = GVWndComBtn.CreateFunc ( infoInit1 );
                wnd.SetParam ( param.UID.ID );
                //カードがリミットに達している場合はdisable表示とする
                int count = MgrGVPlayer.CARD_LIST.STOCK_NUM;
                int max = MgrGVPlayer.STATUS.GetMaxCardStock();
                // The button is disabled only when the stock count equals the maximum exactly; any
                // other count enables it.
                if(count == max)
                {
                    wnd.SetEnable(false, true);
                }else
                {
                    wnd.SetEnable(true, true);
                }

                X_BTN_DELTA -= W_BTN_DELTA;
                RegCommand ( ID_BTN_STOCK, new WndBase.CmdTable ( FUNC_BTN_STOCK ) );
            }

            // The firing button is placed after the standby button, so it shifts one more step
            // left when standby is shown.
            InfoWnd info = new InfoWnd ( ID_BTN_FIRING_COMMISSION, X_BTN_DELTA, Y_BTN_DELTA, 0, 0, this );

			string txt2 = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_BUTTON_002);
			info.PARAM = new GVWPComBtn ( E_SYS_BTN.GENERIC_SQU, txt2 );
			WndBase wnd2 = GVWndComBtn.CreateFunc ( info );
			wnd2.SetParam ( param.UID.ID );

			X_BTN_DELTA -= W_BTN_DELTA;

			RegCommand( ID_BTN_FIRING_COMMISSION, new WndBase.CmdTable( FUNC_BTN_FIRING_COMMISSION ) );

            //ロック中は任官処分を無効表示
            if( param.IsFlagOn( E_FLAG_PARAM_OD.SHOW_LOCK_FLAG ) )
            {
                // Only when the lock icon is shown does the lock state disable firing; without
                // SHOW_LOCK_FLAG firing stays enabled.
                wnd2.SetEnable ( !param.IS_LOCK, true );
            }
        }

        //UR要求カード
        if ( param.IsFlagOn ( E_FLAG_PARAM_OD.UR_SCOUT ) )
        {
            
            //キーマン数
            int keymanCount = MgrGVPlayer.KEYMAP_OFFICER.GetCountScoutingNum ();
            //キーマンUID
            UInt64 keymanUID = MgrGVPlayer.KEYMAP_OFFICER.GetKeyManUID ( ( UInt32 )param.CHARA_ID );
            //現在のポイント
            UInt16 nowPoint = MgrGVPlayer.KEYMAP_OFFICER.GetPoint ( ( UInt32 )param.CHARA_ID );
            //必要ポイント
            S_FIX_ARRAY_KEYMAP_OFFICER arKeyMapOfficer = MgrGVFix.GetArrayKeyMapOfficer ();
            UInt16 needPoint = arKeyMapOfficer.GetNeedPoint ( ( UInt32 )param.CHARA_ID );
            //ポイントが貯まっているかフラグ.
            bool isCountSufficient = ( nowPoint >= needPoint ) ? true : false;

            // With three or more scouting keymen, no points and no keyman set for this character,
            // a red notice is drawn at the current button position and the method returns, so none
            // of the three UR buttons are created.
            if ( keymanCount >= 3 && nowPoint ==0 && keymanUID == 0 )
            {
                string text = MgrGVFix.GetMes ( E_SYS_MES.Dispenser_MSG_URSCOUT_NEGOTIATION_002 );
                // Right pivot makes the notice end at the button anchor, matching the
                // right-to-left row; the +8 offset lowers it slightly.
                InfoWndLbl lblInit = new InfoWndLbl ( ID_LBL_SCOUT_MAX, text, DefsCol.UI_RED, X_BTN_DELTA , Y_BTN_DELTA + 8, MgrSystem.FS_W20, this, MgrWnd.E_INNER_PIVOT.RIGHT);
                WndLbl.CreateFunc ( lblInit );
                return;
            }

            
            //迎えるボタン.
            InfoWnd info = new InfoWnd ( ID_BTN_UR_BRING_UP, X_BTN_DELTA, Y_BTN_DELTA, 0, 0, this );
            string text1 = MgrGVFix.GetMes ( E_SYS_MES.Dispenser_MSG_URSCOUT_MENU_002 );
            GVWPComBtn buy = new GVWPComBtn ( E_SYS_BTN.GENERIC_SQU, text1);
            info.PARAM = buy;
            WndBase wnd = GVWndComBtn.CreateFunc ( info );
            // All three UR buttons carry CHARA_ID, not the unit UID used by the other buttons.
            wnd.SetParam ( param.CHARA_ID );
            X_BTN_DELTA -= W_BTN_DELTA;
            // isCountSufficient is true when current points reach the required points, for example
            // 5 of 5; in that case the bring-up button is disabled.
            if ( isCountSufficient )
            {
                wnd.SetEnable ( false, true );
            }
            RegCommand ( ID_BTN_UR_BRING_UP, new WndBase.CmdTable ( FUNC_BTN_UR_BRING_UP ) );

            //キーマン選択ボタン.
            InfoWnd infoKeyman = new InfoWnd ( ID_BTN_UR_KEYMAN_SET, X_BTN_DELTA, Y_BTN_DELTA, 0, 0, this );
            string text2 = MgrGVFix.GetMes ( E_SYS_MES.Dispenser_MSG_URSCOUT_MENU_001 );
            infoKeyman.PARAM = new GVWPComBtn ( E_SYS_BTN.GENERIC_SQU, text2 );
            WndBase wndKeyman = GVWndComBtn.CreateFunc ( infoKeyman );
            wndKeyman.SetParam ( param.CHARA_ID );
            X_BTN_DELTA -= W_BTN_DELTA;
            // Once a keyman UID is set (non-zero), the keyman-set button is disabled.
            if( keymanUID !=0 )
            {
                wndKeyman.SetEnable ( false, true );
            }
            RegCommand ( ID_BTN_UR_KEYMAN_SET, new WndBase.CmdTable ( FUNC_BTN_UR_KEYMAN_SET ) );

            //スカウトボタン.
            InfoWnd infoScout = new InfoWnd ( ID_BTN_UR_SCOUT, X_BTN_DELTA, Y_BTN_DELTA, 0, 0, this );
            string text3 = MgrGVFix.GetMes ( E_SYS_MES.Dispenser_MSG_URSCOUT_MENU_003 );
            infoScout.PARAM = new GVWPComBtn ( E_SYS_BTN.GENERIC_SQU, text3 );
            WndBase wndScout = GVWndComBtn.CreateFunc ( infoScout );
            wndScout.SetParam ( param.CHARA_ID );
            X_BTN_DELTA -= W_BTN_DELTA;
            // Scouting is enabled only when a keyman is set and the points are sufficient; for
            // example keyman set with 3 of 5 points keeps it disabled.
            if( keymanUID == 0 || !isCountSufficient)
            {
                wndScout.SetEnable ( false, true );
            }

            RegCommand ( ID_BTN_UR_SCOUT, new WndBase.CmdTable ( FUNC_BTN_UR_SCOUT ) );
        }
    }

    //---------------------------------------------------------------

    /// <summary>
    /// スタンバイボタン.
    /// </summary>
    protected bool FUNC_BTN_STOCK( int _type, object _param )
    {
        // Every handler acts only on COMMAND events and returns false for any other type, leaving
        // those events unhandled here.
        if ( _type == (int)E_COMMAND_TYPE.COMMAND )
        {
            MgrWnd.CloseModal ( true );
            // The modal is closed before posting, and the posted value is the UID.ID stored on the
            // button by SetParam.
            PostCommand ( ID, (int)E_COM.STOCK, _param );
            return true;
        }
        return false;
    }
    
    /// <summary>
    /// 配属処分ボタン.
    /// </summary>
    protected bool FUNC_BTN_FIRING_COMMISSION( int _type, object _param )
	{
		if ( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
            MgrWnd.CloseModal ( true );
            PostCommand ( ID, (int)E_COM.FIRING_COMMISSON, _param );
			return true;
		}
		return false;
	}

	/// <summary>
	/// ターゲット迎える.
	/// </summary>
	protected bool FUNC_BTN_BRING_TARGET( int _type, object _param )
	{
		if ( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
            MgrWnd.CloseModal ( true );
            PostCommand ( ID, (int)E_COM.BRING_TARGET, _param );
			return true;
		}
		return false;
	}

	/// <summary>
	/// ターゲット覚醒.
	/// </summary>
	protected bool FUNC_BTN_AWAKE_TARGET( int _type, object _param )
	{
		if ( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
            MgrWnd.CloseModal ( true );
            PostCommand ( ID, (int)E_COM.AWAKE_TARGET, _param );
			return true;
		}
		return false;
	}

	/// <summary>
	/// ターゲット使命.
	/// </summary>
	protected bool FUNC_BTN_BREAK_TARGET( int _type, object _param )
	{
		if ( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
            MgrWnd.CloseModal ( true );
            PostCommand ( ID, (int)E_COM.BREAK_TARGET, _param );
			return true;
		}
		return false;
	}

	/// <summary>
	/// 副官変更ボタン.
	/// </summary>
	protected bool FUNC_BTN_CHANGE_ADJUTANT( int _type, object _param )
	{
		if ( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
            MgrWnd.CloseModal ( true );
            PostCommand ( ID, (int)E_COM.ADJUTANT, _param );
			return true;
		}
		return false;
	}

	/// <summary>
	/// 遭遇ボタン.
	/// </summary>
	protected bool FUNC_BTN_ENCOUNTER( int _type, object _param )
	{
		if ( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			// _param is the GROUP_ID set on the encounter button; each lookup below that misses
			// returns true, so the click is consumed without showing any dialog.
			int groupId = (int) _param;

			S_FIX_KEYMAP_SUBJECT subjectData = MgrGVFix.GetArrayKeyMapSubject().FindByOfficerGID( groupId );
			if ( subjectData == null )
			{
				return true;
			}

			S_FIX_KEYMAP keymapData = MgrGVFix.FindDataKeyMap( subjectData.KEYMAP_ID );
			if ( keymapData == null )
			{
				return true;
			}

			S_FIX_SEA seaData = MgrGVFix.FindDataSea( keymapData.SEAMAP_ID );
			if ( seaData == null )
			{
				return true;
			}

			// The card shown in the message is the group's first card, GetCardID(0), regardless of
			// awakening.
			S_FIX_CARD_GROUP groupData = MgrGVFix.FindDataCardGroup( subjectData.OFFICER_GID ); if ( groupData == null ) { return true; }
			S_FIX_CARD cardData = MgrGVFix.FindDataCard( groupData.GetCardID(0) ); if ( cardData == null ) { return true; }
			string mes = string.Empty;

            S_FIX_QUEST tQuestData = null;

            // When the quest is already acceptable, the message names only the card's rarity, name
            // and sea, without point or quest requirements.
            if ( MgrGVPlayer.KEYMAP_LIST.IsAcceptableQuest( subjectData.QUEST_ID ) )
            {
                mes = string.Format( MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_URSCOUT_CONDITION_1), cardData.GetRareRankStr(), cardData.GetName(), seaData.NAME );
                
            }
            else
            {
                List<string> questArray = new List<string>();
                // Required quest names are collected in order, skipping IDs of zero or less and
                // IDs with no master entry; for example {12, 0, 40} with 40 missing yields one
                // name.
                foreach( int tQuestId in subjectData.NEED_QUEST )
                {
                    if( tQuestId <= 0 ) { continue; }
                    tQuestData = MgrGVFix.FindDataQuest( tQuestId );
                    if( tQuestData != null )
                    {
                        questArray.Add( tQuestData.QUEST_NAME );
                    }
                }
                // The number of collected names picks the template: none uses CONDITION_3, one
                // CONDITION_2, two CONDITION_4 and three CONDITION_5, each also given NEED_POINT.
                if( questArray.Count == 0 )
                {
                    mes = string.Format( MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_URSCOUT_CONDITION_3), cardData.GetRareRankStr(), cardData.GetName(), seaData.NAME, subjectData.NEED_POINT );
                }
                else if( questArray.Count == 1 )
                {
                    mes = string.Format( MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_URSCOUT_CONDITION_2), cardData.GetRareRankStr(), cardData.GetName(), seaData.NAME, subjectData.NEED_POINT
                                                                                                      , questArray[0] );
                }
                else if( questArray.Count == 2 )
                {
                    mes = string.Format( MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_URSCOUT_CONDITION_4), cardData.GetRareRankStr(), cardData.GetName(), seaData.NAME, subjectData.NEED_POINT
                                                                                                      , questArray[0]
                                                                                                      , questArray[1] );
                }
                else if( questArray.Count == 3 )
                {
                    mes = string.Format( MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_URSCOUT_CONDITION_5), cardData.GetRareRankStr(), cardData.GetName(), seaData.NAME, subjectData.NEED_POINT
                                                                                                      , questArray[0]
                                                                                                      , questArray[1]
                                                                                                      , questArray[2] );
                }
            }

            GVCPOfficerDetail detailParam = GetParam<GVCPOfficerDetail>();
            // A tip line is appended when this panel was opened with the accept or flashback flag.
            if ( detailParam.IsFlagOn ( E_FLAG_PARAM_OD.ACCEPT_QUEST ) || detailParam.IsFlagOn ( E_FLAG_PARAM_OD.FLASHBACK_QUEST ) )
            {
                mes = mes + "\n" + MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_URSCOUT_ENCOUNT_TIP);
            }

            WndParamYesNo wynInit = new WndParamYesNo ( WndParamYesNo.E_TYPE.CONFIRM_MES, mes, DefsCol.UI );
            // The confirm dialog opens over the detail panel; the modal is not closed here, and
            // its callback does nothing, so closing the dialog returns to this panel.
            GVWndYesNo.Create ( wynInit, CB_ENCOUNTER_CONFIRM, null, true, true );
            return true;
		}
		return false;
	}

	/// <summary>
	/// 受注/再受注ボタン.
	/// </summary>
	protected bool FUNC_BTN_ACCEPT_QUEST( int _type, object _param )
	{
		if ( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
            MgrWnd.CloseModal ( true );
            PostCommand ( ID, (int)E_COM.HISTORY_DETAIL, _param );
			return true;
		}
		return false;
	}

    /// <summary>
    /// 戻るボタン.
    /// </summary>
    protected bool FUNC_BTN_CLOSE( int _type, object _param )
    {
        if ( _type == (int)E_COMMAND_TYPE.COMMAND )
        {
            // Close only dismisses the modal and posts no command.
            MgrWnd.CloseModal ( true );
            return true;
        }
        return false;
    }

    /// <summary>
    /// ロック.
    /// </summary>
    protected bool FUNC_BTN_LOCK( int _type, object _param )
    {
        if ( _type == (int)E_COMMAND_TYPE.COMMAND )
        {
            // The lock toggle posts without closing the modal, so the detail panel stays open.
            PostCommand ( ID, (int)E_COM.LOCK, _param );
            return true;
        }
        return false;
    }

    /// <summary>
    /// UR迎えるボタン.
    /// </summary>
    protected bool FUNC_BTN_UR_BRING_UP ( int _type, object _param )
    {
        if ( _type == (int)E_COMMAND_TYPE.COMMAND )
        {
            MgrWnd.CloseModal ( true );
            PostCommand ( ID, (int)E_COM.UR_BRING_UP, _param );
            return true;
        }
        return false;
    }

    /// <summary>
    /// URキーマンセットボタン.
    /// </summary>
    protected bool FUNC_BTN_UR_KEYMAN_SET ( int _type, object _param )
    {
        if ( _type == (int)E_COMMAND_TYPE.COMMAND )
        {
            MgrWnd.CloseModal ( true );
            Debug.Log ( "URキーマン設定: " + _param );
            PostCommand ( ID, (int)E_COM.UR_KEYMAN_SET, _param );
            return true;
        }
        return false;
    }

    /// <summary>
    /// URスカウトボタン.
    /// </summary>
    protected bool FUNC_BTN_UR_SCOUT ( int _type, object _param )
    {
        if ( _type == (int)E_COMMAND_TYPE.COMMAND )
        {
            //カード所持数確認.
            //最大数になったら、最大数のウインドウを表示し処理をbreakする.
            //最大数でない場合は、処理を続行する.
            int nowCardNum = MgrGVPlayer.CARD_LIST.GetNum ();
            int maxCardNum = MgrGVPlayer.STATUS.CARD_MAX;
            Debug.Log ( "カード数:" + nowCardNum + "/" + maxCardNum );
            // When the owned card count has reached CARD_MAX, for example 100 of 100, a message
            // dialog is shown and the scout command is not posted.
            if ( nowCardNum >= maxCardNum )
            {
                string txt = MgrGVFix.GetMes ( E_SYS_MES.Dispenser_MSG_CRUEDSPN_NGMES002 );
                WndParamYesNo wynInit = new WndParamYesNo ( WndParamYesNo.E_TYPE.CONFIRM_MES, txt, DefsCol.UI );
                WndYesNo.YesNoCallBack cb = new WndYesNo.YesNoCallBack ( CB_CARD_MAX_CONFIRM );
                GVWndYesNo.Create ( wynInit, cb, null, true, true );
                return true;
            }

            // Below the limit, the modal is closed and UR_SCOUT is posted with CHARA_ID.
            MgrWnd.CloseModal ( true );
            Debug.Log ( "URスカウト: " + _param );
            PostCommand ( ID, (int)E_COM.UR_SCOUT, _param );
            return true;
        }
        return false;
    }

    /// <summary>
    /// Callback given to the full-card dialog; since the modal was not closed, the detail panel
    /// remains after the dialog is dismissed.
    /// </summary>
    protected void CB_CARD_MAX_CONFIRM ( object rParam )
    {
        //カード数が最大数になっているため何もしない
    }

    //遭遇条件確認後のコールバック関数
    protected void CB_ENCOUNTER_CONFIRM ( object rParam )
    {
        //リザルトが無い確認ウインドウのため、処理なし.
    }
}
