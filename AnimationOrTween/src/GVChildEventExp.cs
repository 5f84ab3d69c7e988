/*
 * Builds the scrolling explanation text for an event. The GVWPEventExp TYPE selects one of two
 * builds. A main event shows its title, its term and up to five story and five rule sections; the
 * scout view shows one block per listed event using rule entry 1. Both advance a running y as they
 * place labels and wrapped text areas. They then cover that height with a transparent button layer
 * that passes drag and flick upward, and resize the window to 855 × y.
 */
using UnityEngine;
using System.Collections.Generic;

//_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/
// 定義
//_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/

/// <summary>
/// イベント説明
/// </summary>
public class GVChildEventExp : ChildBase
{
	//===========================================================================
	// MEMBER VARIABLES
	//===========================================================================
	private int	ID_LAYER	= MgrWnd.GetNewWindowID() ;
	/// <summary>
	/// The same line width is passed to each GVWPTextArea and to GVWndTextArea.CalcHeight, so the
	/// measured height matches the wrapped text that is drawn.
	/// </summary>
	private int	CHAR_COUNT	= 41 ;

	//===========================================================================
	// CREATE & DESTROY
	//===========================================================================
	
    public GVChildEventExp()
    {
	}
	
	new public void	Start()
	{
		base.Start() ;
	}
	
	new public void	Update()
	{
		base.Update() ;
	}

    public override void	OnCreate()
    {
		GVWPEventExp param = GetParam<GVWPEventExp>() ;
		
		// Any other TYPE creates no content, but base.OnCreate still runs.
		if( param.TYPE == GVWndEventExp.E_TYPE.EVENT_MAIN )
		{
			MakeContentsEventMain( param.EVENT_SINGLE ) ;
		}
		else if( param.TYPE == GVWndEventExp.E_TYPE.SCOUT )
		{
			MakeContentsScout( param.EVENT_LIST ) ;
		}

		base.OnCreate() ;
    }
	
	public int GetScrollHeight()
	{
		// Returns the init height, not the y reached by the content.
		return m_infoInit.HEIGHT ;
	}

    public static int CalcWidth()
	{
		return 855 ;
	}

    public static int CalcHeight()
	{
		// This is the nominal height; the content builders resize the window to the height they
		// actually use.
		return 1200 ;
	}
	
	protected void	MakeContentsEventMain( S_INFO_EVENT rEvent )
	{
		// EXPの文面を受け取る
		S_FIX_EVENT_EXP	rInfo = MgrGVFix.FindDataEventExp( rEvent.EVENT_ID ) ;
		// With no explanation data the method returns before MakeLayer and Resize, so no drag
		// layer is created.
		if( rInfo == null ) return ;
		
		//====================================================
		// イベント名.
		//====================================================
		InfoWndLbl	infoName	=
			new InfoWndLbl( 
				rInfo.TITLE 
			,	DefsCol.UI
			, 7
			, 2
			,	MgrSystem.FS_W16
			,	this
			) ;			
		MgrWnd.CreateLbl( infoName ) ;
		
		//====================================================
		// 開催期間(日時)..
		//====================================================
		InfoWndLbl	infoHistory	= 
			new InfoWndLbl( 
				 MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_EV_TERM_1 ) // "開催期間"
			,	DefsCol.UI
			, 7
			,	40
			,	MgrSystem.FS_W16
			,	this
			) ;
		MgrWnd.CreateLbl( infoHistory ) ;
			
		string term = rEvent.GetTerm() ;
		
		InfoWndLbl	infoHistoryTerm	= 
			new InfoWndLbl( 
				term
			,	DefsCol.UI
			, 27
			,	60
			,	MgrSystem.FS_W16
			,	this
			) ;
		MgrWnd.CreateLbl( infoHistoryTerm ) ;

		//====================================================
		// "イベント内容"
		//====================================================
		int	y		= 100 ;
		
		for( var i= 0 ; i < 5 ; i++ )
		{
			// A zero flag skips that slot, so the shown sections need not be consecutive.
			if( rInfo.STORY_FLAG[ i ] == 0 )	continue ;
			
			string head		= MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_EV_TERM_2 ) + rInfo.STORY_HEAD[ i ] ;
			string body		= rInfo.STORY[ i ] ;
			
			InfoWndLbl	info	=
				new InfoWndLbl(
					head
				,	DefsCol.UI
				,	7
				,	y
				,	MgrSystem.FS_W16
				,	this
				) ;
			WndLbl	rLabel	= MgrWnd.CreateLbl( info ) ;
			
			// The body starts under the heading label plus a 10 px gap.
			y = y + rLabel.INIT_INFO.HEIGHT + 10 ;
			
			InfoWndLbl	infoBody = 
				new InfoWndLbl(
					body
				,	DefsCol.UI
				,	7
				,	y
				,	MgrSystem.FS_W16
				,	this
				) ;
			infoBody.PARAM = new GVWPTextArea( CHAR_COUNT, -20 ) ;

			
			GVWndTextArea.CreateFunc( infoBody ) ; 
			
			// Advancing by the measured wrapped height plus 20 places the next section below this
			// body. For example, a body at y = 130 that wraps to 60 px moves y to 210.
			y		= y + GVWndTextArea.CalcHeight( CHAR_COUNT, MgrSystem.FS_W16, body, -20 ) + 20 ;
		}

		//====================================================
		// "ルール"
		//====================================================
		for( var i= 0 ; i < 5 ; i++ )
		{
			if( rInfo.RULE_FLAG[ i ] == 0 )	continue ;
			
			string head		= MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_EV_TERM_2 ) + rInfo.RULE_HEAD[i] ;
			string body		= rInfo.RULE[ i ] ;
			
			InfoWndLbl	info	=
				new InfoWndLbl(
					head
				,	DefsCol.UI
				,	7
				,	y
				,	MgrSystem.FS_W16
				,	this
				) ;
			WndLbl	rLabel	= MgrWnd.CreateLbl( info ) ;
			
			y = y + rLabel.INIT_INFO.HEIGHT + 10 ;
			
			InfoWndLbl	infoBody = 
				new InfoWndLbl(
					body
				,	DefsCol.UI
				,	7
				,	y
				,	MgrSystem.FS_W16
				,	this
				) ;
			infoBody.PARAM = new GVWPTextArea( CHAR_COUNT, -20 ) ;
			
			GVWndTextArea.CreateFunc( infoBody ) ; 
			
			y		= y + GVWndTextArea.CalcHeight( CHAR_COUNT, MgrSystem.FS_W16, body, -20 ) + 20 ;
		}

		// The layer and the final size both use the last y, so dragging works over the whole text.
		MakeLayer( y ) ;
		Resize( new Vector2( (float)CalcWidth(), y ), E_RESIZE_MODE.CENTER ) ;
	}
	
	/// <summary>
	/// スカウトのイベント説明
	/// </summary>
	protected void	MakeContentsScout( List<S_INFO_EVENT> arEvent )
	{
		int y = 0 ;
		
		foreach( S_INFO_EVENT rEvent in arEvent )
		{
			// EXPの文面を受け取る
			S_FIX_EVENT_EXP	rInfo = MgrGVFix.FindDataEventExp( rEvent.EVENT_ID ) ;
			// A missing entry ends the method at once: later events are not drawn and no layer or
			// resize takes place.
			if( rInfo == null ) return ;
			
			//====================================================
			// イベント名.
			//====================================================
			InfoWndLbl	infoName	= new InfoWndLbl( 
				rInfo.TITLE, DefsCol.UI, 7, y + 2, MgrSystem.FS_W16, this
			) ;			
			MgrWnd.CreateLbl( infoName ) ;
			
			//====================================================
			// 開催期間(日時)..
			//====================================================
			InfoWndLbl	infoHistory	= new InfoWndLbl( 
				MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_EV_TERM_1 ) // "開催期間"
				, DefsCol.UI, 7, y + 40, MgrSystem.FS_W16, this
			) ;
			MgrWnd.CreateLbl( infoHistory ) ;
				
			InfoWndLbl	infoHistoryTerm	= new InfoWndLbl( 
				rEvent.GetTerm(), DefsCol.UI, 27, y + 60, MgrSystem.FS_W16, this
			) ;
			MgrWnd.CreateLbl( infoHistoryTerm ) ;

			//====================================================
			// "ルール"
			//====================================================
			y += 100 ;

			string prefixHead = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_EV_TERM_2 ) ;
			// Only rule slot 1 is shown in this view, whatever the RULE_FLAG values are.
			string head	= prefixHead + rInfo.RULE_HEAD[ 1 ] ;
			string body		= rInfo.RULE[ 1 ] ;
			
			InfoWndLbl	info	= new InfoWndLbl( head, DefsCol.UI, 7, y, MgrSystem.FS_W16, this ) ;
			WndLbl	rLabel	= MgrWnd.CreateLbl( info ) ;
			
			y += rLabel.INIT_INFO.HEIGHT + 10 ;
			
			InfoWndLbl	infoBody = new InfoWndLbl( body, DefsCol.UI, 7, y, MgrSystem.FS_W16, this ) ;
			infoBody.PARAM = new GVWPTextArea( CHAR_COUNT, -20 ) ;
			
			GVWndTextArea.CreateFunc( infoBody ) ; 
			
			y += GVWndTextArea.CalcHeight( CHAR_COUNT, MgrSystem.FS_W16, body, -20 ) + 20 ;
		}
		
		MakeLayer( y ) ;
		Resize( new Vector2( (float)CalcWidth(), (float)y ), E_RESIZE_MODE.CENTER ) ;
	}
	
	protected void MakeLayer( int nY )
	{
		// A frameless button covers the full width and nY of height, sits two Z steps above this
		// window, and receives FUNC_TEXTAREA.
		MgrWnd.CreateBtn(
			new InfoWnd( ID_LAYER, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, 7, MY, m_infoInit.WIDTH, nY, this )
			{
				CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL,
				Z = GetZ() + 2,
			}
		) ;
		
		RegCommand( ID_LAYER, FUNC_TEXTAREA ) ;
	}

	protected bool	FUNC_TEXTAREA( int _type, object _param )
	{
		// Drag and flick events are passed up so the parent can scroll; all other
		// events are left unhandled.
		if( _type == (int)E_COMMAND_TYPE.DRAG || _type == (int)E_COMMAND_TYPE.FLICK )
		{
			// The event is re-posted under this window's ID with the original type and parameter.
			PostCommand( ID, _type, _param ) ;
			return true;
		}
		return false ;
	}
	
	protected bool	FUNC_BTN_KILLER_CARD_LIST( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			//==========================================			
			// 背景を暗くして前画面に戻れなくする.
			//==========================================			
			MgrWnd.LockAdd() ;
			MgrWnd.CloseModal( true ) ;
			
			int	x		= 20 ;
			int	y		= 50 ;
			// The list is parented to PARENT, not to this window, so it is independent of this
			// window's layout.
			int width	= GVChildEventKillerCardList.CalcWidth() ;
			int height	= GVChildEventKillerCardList.CalcHeight() ;

			InfoWnd	info	=
				new InfoWndC( 
					MgrWnd.GetNewWindowID(), x, y, width, height, PARENT
				) ;
			
			GVWPEventExp	wpInfo	= GetParam<GVWPEventExp>() ;
			// Only the single event from the params is passed to the list.
			info.PARAM		= wpInfo.EVENT_SINGLE ;
			// The sub-UI viewport is 960 × 600 at the origin, with no parent window.
			info.PARAM_SUBUI	= new WndParamSubUI( 0, 0, 960, 600, null, false ) ;
			
			MgrWnd.CreateSubUI<GVChildEventKillerCardList>(info,2) ;

			return true ;
		}
		return false ;
	}
}
