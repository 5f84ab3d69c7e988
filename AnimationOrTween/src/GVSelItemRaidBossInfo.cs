/*
 * Shows one raid boss list row in either LOG or TARGET mode. MakeParts builds the finder, HP and
 * time labels and lays them out in three rows with a WndSizer. In TARGET mode it also starts a
 * one-second repeating timer that rewrites the time label until the end time passes.
 * MakeLayerChild adds a sortie button in TARGET mode whose command handler, FUNC_BTN_BEGIN, checks
 * any event fleet restriction before posting RAIDBOSS_BEGIN to the owner. Check draws or clears
 * the selection frame like the other list rows.
 */
using UnityEngine;
using System;

public class GVSelItemRaidBossInfo : SelItemBase
{
	/// <summary>
	/// Command code posted to the owning window when the sortie is accepted.
	/// </summary>
	public enum E_COM
	{
		INVALID = 0,
		
		RAIDBOSS_BEGIN,
	}
	
	//===================================================
	//
	//							Defines
	//
	//===================================================
	const int WIDTH_LOG		= 370;
	const int WIDTH_TARGET	= 400;
	const int HEIGHT_LOG	= 125;
	const int HEIGHT_TARGET	= 120;

	const int START_X		= 19;
	const int START_Y		= 13;
	const int NAME_SPAN_X	= 104;
	const int NOW_HP_RX		= 224;
	const int MAX_HP_SPAN_X	= 230;
	const int OFFSET_Y 		= 11;
	const int OFFSET_MAX_HP_Y	= 4;



	//===================================================
	//
	//						Variables
	//
	//===================================================
	protected int ID_CHECK_FRAME = MgrWnd.GetNewWindowID();
	/// <summary>
	/// The time label is created with this ID so UpdateRemainBossTimer can find it again each tick.
	/// </summary>
	protected int ID_LBL_TIMER = MgrWnd.GetNewWindowID();
	protected int ID_BTN_BEGIN	= MgrWnd.GetNewWindowID();



	//===================================================
	//
	//						  Methods
	//
	//===================================================
	public GVSelItemRaidBossInfo()
	{
	}

	void Start()
    {
		base.Start();
	}

	void Update()
    {
        base.Update();
	}

	public override void OnCreate()
    {
		base.OnCreate();
	}

	/// <summary>
	/// Any mode other than LOG or TARGET yields 0; CalcHeight follows the same rule.
	/// </summary>
	public static int CalcWidth( GVSPListRaidBossInfo.E_MODE eMode )
    {
		int nWidth = 0;

		switch( eMode ) {
		case GVSPListRaidBossInfo.E_MODE.LOG:
			nWidth = GVSelItemRaidBossInfo.WIDTH_LOG;
			break;

		case GVSPListRaidBossInfo.E_MODE.TARGET:
			nWidth = GVSelItemRaidBossInfo.WIDTH_TARGET;
			break;
		}

		return nWidth;
	}

	public static int CalcHeight( GVSPListRaidBossInfo.E_MODE eMode )
    {
		int nHeight = 0;

		switch( eMode ) {
		case GVSPListRaidBossInfo.E_MODE.LOG:
			nHeight = GVSelItemRaidBossInfo.HEIGHT_LOG;
			break;

		case GVSPListRaidBossInfo.E_MODE.TARGET:
			nHeight = GVSelItemRaidBossInfo.HEIGHT_TARGET;
			break;
		}

		return nHeight;
	}


	///************************************************
	//
	//! @brief					押されたら選択枠を出す
	//! @param rParam			引数
	//! @return					選択されたか
	//
	///************************************************
	public override bool Check( object rParam )
    {
		GVSPItemRaidBossInfo cParam = GetParam< GVSPItemRaidBossInfo >();

		bool bSelect = false;

		///  変換
		try { bSelect = bool.Parse( rParam.ToString() ); } catch{}

		MgrWnd.FindDestroy( ID_CHECK_FRAME );

		if( cParam.ENABLE == false )
		{
			return false;
		}

		if( bSelect == true )
		{
			InfoWnd pFrame = new InfoWnd( ID_CHECK_FRAME, MgrWnd.Inst.ATLAS, MgrWnd.PATH_SELECT,
										 0, 0, m_infoInit.WIDTH, m_infoInit.HEIGHT, this );

			MgrWnd.CreateWindow< WndColNull >( pFrame );
		}

		return bSelect;
	}
	
	public S_INFO_UID GetRaidBossID()
	{
		GVSPItemRaidBossInfo cParam = GetParam< GVSPItemRaidBossInfo >();
		return cParam.RAID_BOSS_ID;
	}

	protected override void MakeContents()
	{
		MakeParts();
	}

	protected void MakeParts()
	{
		GVSPItemRaidBossInfo cParam = GetParam< GVSPItemRaidBossInfo >();

		// When the ID reports IsZero, no param is set and no labels are built.
		if( cParam.RAID_BOSS_ID.IsZero() )
		{
			return;
		}

		SetParam( cParam.RAID_BOSS_ID );
		
		InfoWndLbl lblFinder = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Event_MSG_BATTLE_RAID_DISCOVERER )	, DefsCol.UI, MgrSystem.FS_W16, this );
		InfoWndLbl lblPlayer = new InfoWndLbl( cParam.FIND_PLAYER_NAME													, DefsCol.UI, MgrSystem.FS_W16, this );

		// Current HP ends in a slash so that, in the sizer, the smaller max-HP label reads as its
		// denominator.
		string strHp = cParam.BOSS_HP.ToString() + "/";
		InfoWndLbl lblCLife = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Event_MSG_BATTLE_RAID_HP )	, DefsCol.UI, MgrSystem.FS_W16, this );
		InfoWndLbl lblNLife = new InfoWndLbl( strHp													, DefsCol.UI, MgrSystem.FS_W16, this );
		InfoWndLbl lblMLife = new InfoWndLbl( cParam.BOSS_HP_MAX.ToString()							, DefsCol.UI, MgrSystem.FS_W12, this );

		string strLbl  = string.Empty;
		string strTime = string.Empty;

		// TARGET shows a live countdown, LOG shows a fixed end time; any other mode leaves both
		// labels empty.
		if( cParam.MODE == GVSPItemRaidBossInfo.E_MODE.TARGET )
		{
			strLbl  = MgrGVFix.GetMes( E_SYS_MES.Adventure_MSG_ADV_DIG_GOLDRUSH_TIME );
			strTime = GetLeftTime( cParam.END_DATE );
		}
		else if( cParam.MODE == GVSPItemRaidBossInfo.E_MODE.LOG )
		{
			strLbl  = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_BATTLE_RAID_ENDTIME );
			strTime = Util.DateForLimit( Util.StrToDate( cParam.END_DATE ) );
		}

		InfoWndLbl lblTLine = new InfoWndLbl( strLbl ,DefsCol.UI, MgrSystem.FS_W16, this );
		InfoWndLbl lblTTime = new InfoWndLbl( ID_LBL_TIMER ,strTime ,DefsCol.UI, MgrSystem.FS_W16, this );

		// The string name must match the method exactly; the first tick comes after one second and
		// then repeats every second.
		if( cParam.MODE == GVSPItemRaidBossInfo.E_MODE.TARGET )
		{
			base.InvokeRepeating( "UpdateRemainBossTimer", 1.0f, 1.0f );
		}

		WndBase layer = MgrWnd.Find( base.ID_LAYER_BUTTON );
		IWBtnBtn iBegin = new IWBtnBtn( ID_BTN_BEGIN, 1, 0, 0, layer );
		iBegin.PARAM = 0;
		iBegin.TITLE = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_BATTLE_RAID_SORTIE01 );

		RegCommand( ID_BTN_BEGIN, new CmdTable( FUNC_BTN_BEGIN ) );

		m_Sizer = new WndSizer();

		// Row 1 holds the finder label and player name, row 2 the HP pieces, and row 3 the time
		// label and value; the max HP sits in a nested vertical group so a 4-pixel blank drops it
		// below the larger current-HP text.
		m_Sizer.BeginVertical();
		{
			//  1
			m_Sizer.BeginHorizontal();
			m_Sizer.Insert( WndLbl.CreateFunc, lblFinder );
			m_Sizer.InsertFlexHBlank( NAME_SPAN_X );
			m_Sizer.Insert( WndLbl.CreateFunc, lblPlayer );
			m_Sizer.EndHorizontal();

			m_Sizer.InsertVBlank( OFFSET_Y );
			//  2
			m_Sizer.BeginHorizontal();
			m_Sizer.Insert( WndLbl.CreateFunc, lblCLife );
			m_Sizer.InsertFlexR( WndLbl.CreateFunc, lblNLife, NOW_HP_RX );
			m_Sizer.BeginVertical();
			m_Sizer.InsertVBlank( OFFSET_MAX_HP_Y );
			m_Sizer.InsertFlexHBlank( MAX_HP_SPAN_X );
			m_Sizer.Insert( WndLbl.CreateFunc, lblMLife );
			m_Sizer.EndVertical();
			m_Sizer.EndHorizontal();

			m_Sizer.InsertVBlank( OFFSET_Y );
			//  3
			m_Sizer.BeginHorizontal();
			m_Sizer.Insert( WndLbl.CreateFunc, lblTLine );
			m_Sizer.InsertFlexHBlank( NAME_SPAN_X );
			m_Sizer.Insert( WndLbl.CreateFunc, lblTTime, 181 );
			m_Sizer.EndHorizontal();
		}
		m_Sizer.EndVertical();

		// Nothing appears until Create runs, which places the whole layout at START_X, START_Y.
		m_Sizer.Create( START_X, START_Y );
	}

	protected override void MakeLayerButton()
	{
		base.MakeLayerButton();
	}

	protected override void MakeLayerChild()
	{
		GVSPItemRaidBossInfo cParam = GetParam< GVSPItemRaidBossInfo >();
		
		// Rows with an empty end date get no sortie button.
		if( cParam != null && cParam.END_DATE == string.Empty )
		{
			return;
		}

		if( cParam.MODE == GVSPItemRaidBossInfo.E_MODE.TARGET )
		{
			WndBase layer = MgrWnd.Find( base.ID_LAYER_BUTTON );
			IWBtnBtnRB iBegin = new IWBtnBtnRB( ID_BTN_BEGIN, 1, 5, 8,67, 29, layer );
			iBegin.PARAM = 0;
			iBegin.TITLE = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_BATTLE_RAID_SORTIE01 );

			WndBase pBtn = MgrWnd.CreateWindow< GVWndIconLblBtn >( iBegin );
			// The button carries the row's ID as its param.
			pBtn.SetParam( cParam.ID );

			RegCommand( ID_BTN_BEGIN, new CmdTable( FUNC_BTN_BEGIN ) );
		}
	}
	
	/// <summary>
	/// Returns an empty string for an empty end time, the time-up message once server time reaches
	/// the end, and otherwise a countdown that folds days into hours; for example, 1 day 2 h 5 min
	/// 9 s becomes "26:05:09". It compares against server time, not the device clock.
	/// </summary>
	protected string GetLeftTime( string strEndTime )
	{
		if( strEndTime == string.Empty )
		{
			return string.Empty;
		}
		
		string strTime = string.Empty;

		DateTime kEndTimeMSDate = DateTime.Parse( strEndTime );

		if( kEndTimeMSDate <= MgrGVPlayer.SYSTEM.SERVER_TIME )
		{
			strTime = MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_QUET_TIMEUP_MENU );
		}
		else
		{
			TimeSpan timeDiff = kEndTimeMSDate - MgrGVPlayer.SYSTEM.SERVER_TIME;
			int nHour = timeDiff.Hours;
			if( timeDiff.Days > 0 )
			{
				nHour += timeDiff.Days * 24;
			}
			strTime = string.Format( "{0:D2}:{1:D2}:{2:D2}", nHour, timeDiff.Minutes, timeDiff.Seconds );
		}

		return strTime;
	}
	
	protected void UpdateRemainBossTimer()
	{
		GVSPItemRaidBossInfo cParam = GetParam< GVSPItemRaidBossInfo >();
		
		WndLbl pLbl = MgrWnd.Find( ID_LBL_TIMER ) as WndLbl;
		// If the label no longer exists, the tick returns without updating or cancelling.
		if( pLbl == null )
		{
			return;
		}

		string strTime = GetLeftTime( cParam.END_DATE );
		pLbl.SetText( strTime );
		
		DateTime kEndTimeMSDate = DateTime.Parse( cParam.END_DATE );

		// The time-up text has already been written, so cancelling here leaves that final text on
		// screen.
		if( kEndTimeMSDate <= MgrGVPlayer.SYSTEM.SERVER_TIME )
		{
			base.CancelInvoke( "UpdateRemainBossTimer" );
		}
	}

	
	//=============================================================
	//
	//						IMPLEMENTS
	//
	//=============================================================
	protected bool FUNC_BTN_BEGIN( int _type, object _param )
	{
		// Only type 0 is acted on; any other type returns false.
		if( _type != 0 )
		{
			return false;
		}
		
		if( MgrGVPlayer.EVENT_LIST.IsActive() == true )
		{
			E_EVENT_BONUS_CONDITION eConditon = MgrGVPlayer.EVENT_LIST.GetCurrentEvent().RESTRICTION;
			// Any value above INVALID counts as a restriction; if the current fleet fails it, a
			// notice is shown and the sortie command is not posted on that path.
			if( eConditon > E_EVENT_BONUS_CONDITION.INVALID )
			{
				if( MgrGVPlayer.FLEET.ChkCurFleetRestriction( eConditon ) == false )
				{
					WndParamYesNo cParamYesNo = new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES ,MgrGVFix.GetMes( E_SYS_MES.Event_MSG_EVENT_CONDITION_NOT_LEAVING03 ),DefsCol.UI);
					GVWndYesNo.Create( cParamYesNo, FUNC_CONFIRM_CALLBACK );
					return true;
				}
			}
		}

		// Posts the command from this row's ID, with the button's param passed through.
		PostCommand( ID, (int)E_COM.RAIDBOSS_BEGIN, _param );
		return true;
	}

	/// <summary>	確定画面の確定ボタン時	</summary>
	protected static void FUNC_CONFIRM_CALLBACK( object _param )
	{
	}
}
