/*
 * Builds a fixed-size panel for one difficulty level of the current event. OnCreate turns the init
 * PARAM into an index into the event step data. It lays out the header, the two rule lines and the
 * description through a WndSizer. It then places the boss caption, the boss portrait and the
 * officer name at absolute positions. If a lookup fails, the build stops early.
 */
using UnityEngine;

public class GVChildEventDifficulty : ChildBase
{
	//===========================================================================
	// CREATE & DESTROY
	//===========================================================================
	
    public GVChildEventDifficulty()
    {
	}
	
	new public void	Start()
	{
		base.Start();
	}
	
	new public void	Update()
	{
		base.Update();
	}
	
    public override void	OnCreate()
    {
		// イベントの初期化情報
		int eventId = MgrGVPlayer.EVENT_LIST.CURRENT_ID;
		int difficulty = ( int )m_infoInit.PARAM;
		// PARAM is one-based, so subtracting 1 and clamping to 0..4 gives an index into the
		// per-difficulty arrays: PARAM 3 gives 2, PARAM 0 or below gives 0, and PARAM 9 gives 4.
		difficulty = Mathf.Clamp( difficulty - 1, 0, 4 ) ;
		
		// イベント情報の取得
		S_FIX_EVENT_STEP_INFO eventInfo = MgrGVFix.FindDataEventStepInfo( eventId ) ;
		// Without event step data no content is created, but base.OnCreate still runs.
		if( eventInfo == null )
		{
			base.OnCreate() ;
			return ;
		}
		
		// ヘッダー
		string textHeader = eventInfo.LABEL[ difficulty ] ;
		InfoWndLbl infoHeader = new InfoWndLbl(
			textHeader
		,	DefsCol.UI
		,	MgrSystem.FS_W16
		,	this
		) ;
		
		// These layout offsets are shared by the sizer and the absolute placements below, so
		// changing shiftY or shiftOfs moves the boss caption, portrait and name together.
		int width		= 400 ;
		int shiftX		= 10 ;
		int shiftY		= -4 ;
		int shiftOfs	= 0 ;
		
		// 罫線
		InfoWnd infoHLine0	= new InfoWnd( width, 10, this ) ;
		InfoWnd infoHLine1	= new InfoWnd( width, 10, this ) ;
		
		string textDetail		= eventInfo.EXP[ difficulty ] ;
		InfoWndLbl infoDetail	= new InfoWndLbl(
			textDetail
		,	DefsCol.UI
		,	MgrSystem.FS_W16
		,	this
		) ;
		// The detail label becomes a wrapping text area because the sizer inserts it with
		// GVWndTextArea.CreateFunc below.
		infoDetail.PARAM = new GVWPTextArea( 20, -20 ) ;

		m_Sizer	= new WndSizer() ;
		m_Sizer.BeginVertical() ;	//Vertical START
		{
			m_Sizer.Insert( WndLbl.CreateFunc, infoHeader ) ;
			m_Sizer.InsertFlexVBlank( 26 ) ;
			
			m_Sizer.BeginHorizontal() ;
			{
				// -10 + shiftX is 0 here, so each rule line starts flush with the sizer's left
				// edge.
				m_Sizer.InsertHBlank( -10 + shiftX ) ;
				m_Sizer.Insert( GVWndHLine.CreateFunc, infoHLine0 ) ;
			}
			m_Sizer.EndHorizontal() ;

			m_Sizer.InsertFlexVBlank( 50 + shiftY ) ;

			m_Sizer.Insert( GVWndTextArea.CreateFunc, infoDetail ) ;
		
			m_Sizer.InsertFlexVBlank( 90 ) ;
			
			m_Sizer.BeginHorizontal() ;
			{
				m_Sizer.InsertHBlank( -10 + shiftX ) ;
				m_Sizer.Insert( GVWndHLine.CreateFunc, infoHLine1 ) ;
			}
			m_Sizer.EndHorizontal() ;
		}
		m_Sizer.EndVertical() ;		//Vertical END.
		
		m_Sizer.Create( 16, 16 ) ;
		
		// The boss caption, portrait and name are placed outside the sizer at fixed coordinates;
		// their y values start at 124 + shiftY = 120.
		InfoWndLbl infoBoss = new InfoWndLbl(
			MgrGVFix.GetMes(
				E_SYS_MES.Others_MSG_OTHERS_BOSS
			)
		,	DefsCol.UI
		, 75
		, 124 + shiftY
		,	MgrSystem.FS_W16
		,	this
		) ;
		MgrWnd.CreateLbl( infoBoss ) ;
		
		int bossCardId = eventInfo.BOSS_CARD_ID[ difficulty ] ;
		S_FIX_CARD cardInfo = MgrGVFix.FindDataCard( bossCardId ) ;
		// A missing boss card skips the portrait and the name.
		if( cardInfo == null )
		{
			return ;
		}
		
		InfoWnd infoOfficer = new InfoWnd(
			151 + shiftOfs
		,	124 + shiftY
		,	130
		,	173
		,	this
		) ;
		
		GVWPOfficer param = new GVWPOfficer(
			GVWPOfficer.E_FRAME.ON
		,	GVWPOfficer.E_EFFECT.ON
		) ;
		// The portrait is configured from the same boss card ID that was looked up above.
		param.SetScoutInfo( bossCardId ) ;
		
		infoOfficer.PARAM = param ;
		
		MgrWnd.CreateWindow<GVWndOfficer>( infoOfficer ) ;
		
		S_FIX_OFFICER officer = MgrGVFix.FindDataOfficer( cardInfo.OFFICER_ID ) ;
		if( officer == null )
		{
			return ;
		}
		
		// The name is centred on x = 218, which falls inside the portrait's 151..281 span. Its y
		// of 296 sits just under the portrait's bottom edge at 120 + 173 = 293.
		InfoWndLbl infoName = new InfoWndLbl(
			officer.NAME_FULL
		,	DefsCol.UI
		,	218 + shiftOfs
		,	300 + shiftY
		,	MgrSystem.FS_W16
		,	this
		,	MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL
		) ;
		MgrWnd.CreateLbl( infoName ) ;

		base.OnCreate() ;
    }

	//===========================================================================
	// FUNCTION
	//===========================================================================
	
    public static int CalcWidth()
	{
		// The size is fixed and is not derived from the content built in OnCreate.
		return 432 ;
	}

    public static int CalcHeight()
	{
		return 320 ;
	}
	
	protected E_SYS_TEXTCG	GetText( int nTreasureRank )
	{
		// Maps treasure rank 1..4 to C, B, A and S; any other value falls back to C.
		switch( nTreasureRank )
		{
		case 1:		return E_SYS_TEXTCG.EST_C ;
		case 2:		return E_SYS_TEXTCG.EST_B ;
		case 3:		return E_SYS_TEXTCG.EST_A ;
		case 4:		return E_SYS_TEXTCG.EST_S ;
		default:	return E_SYS_TEXTCG.EST_C ;
		}
	}
}
