/*
 * Draws one 256 × 88 event tile with its banner image, a rotated state badge when the event list
 * is inactive, and a begin~end date label for dated event types. A transparent button layer covers
 * the tile: pressing it shows a selection frame and a brief scale pulse, and releasing it removes
 * the frame. Its COMMAND posts E_COM.COMMAND with the event. For tool campaigns it first saves the
 * last-look date and rebuilds the badge. When the event list is active and has a current event, a
 * panel under the tile shows the points still needed for the next reward.
 */
using UnityEngine;
using System;

//_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/
// 定義
//_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/
// イベント情報

//=============================================================================
// 定義
//=============================================================================

/// <summary>
/// イベント情報
/// </summary>
public class GVChildEventInfo : WndBase
{
	#region DEFINITIONS
	public enum E_COM
	{
		/// <summary>
		/// Values start at 22, so COMMAND is 23. Parents receive it together with the tile's
		/// S_INFO_EVENT.
		/// </summary>
		INVALID		= 22 ,
		COMMAND ,
	}
	#endregion
	
	//=========================================================================
	// MEMBER VARIABLES
	//=========================================================================
	private const int LAYER_STATE	= 3 ;
	private const int LAYER_SEL		= 2 ;
	private const int LAYER_BTN		= 4 ;
	
	/// <summary>
	/// Cached in OnCreate. MakeState reads it to compare saved and notice dates, and FUNC_BTN_LAYER
	/// reads it to save the last-look date.
	/// </summary>
	private int		m_nCampaignGroupID ;

	/// <summary>
	/// Field initializers run for each instance, so every tile draws its own set of window IDs.
	/// </summary>
	private int ID_BTN_LAYER		= MgrWnd.GetNewWindowID() ;
	private int ID_WND_SELECT		= MgrWnd.GetNewWindowID() ;
	private int ID_INFO_EVENT		= MgrWnd.GetNewWindowID() ;
	private int ID_WND_DP			= MgrWnd.GetNewWindowID() ;
	private int	ID_WND_BP			= MgrWnd.GetNewWindowID() ;
	private int ID_MAKE_STATE_BANNER= MgrWnd.GetNewWindowID() ;
	//=========================================================================
	// CREATE & DESTROY
	//=========================================================================
	
    public GVChildEventInfo()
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
		// INIT_INFO.PARAM must hold an S_INFO_EVENT; the cast fails otherwise.
		S_INFO_EVENT infoEvent = ( S_INFO_EVENT )INIT_INFO.PARAM ;
		
		m_nCampaignGroupID	= infoEvent.TOOL_CAMPAIGN_GROUP;
		
		MakeImage() ;

		// The state badge is built only while the event list is not active.
		if( !MgrGVPlayer.EVENT_LIST.IsActive() )
		{
			MakeState() ;
		}

		MakeDate() ;

		MakeButton() ;
		
		base.OnCreate() ;
    }

	public override void	DestroySelect()
	{
		// Removes the selection frame created by OnLayerOn.
		MgrWnd.FindDestroy( ID_WND_SELECT ) ;
	}

	//=========================================================================
	// FUNCTION
	//=========================================================================
	
    public static int CalcWidth()
	{
		return 256 ;
	}

    public static int CalcHeight()
	{
		return 88 ;
	}
	/// <summary>
	/// 画像の生成
	/// </summary>
	protected void	MakeImage()
	{
		S_INFO_EVENT infoEvent = this.GetParam<S_INFO_EVENT>() ;
		
		int eventId = MgrGVPlayer.EXCURSION_SPECIAL.SPECIAL_ID ;
		// Special excursions use the downloaded banner texture keyed by the special excursion ID,
		// not IMAGE_ID. No image is drawn until the download has finished.
		if( infoEvent.TYPE == E_EVENT_TYPE.SP_EXCURSION	)
		{
			if( MgrGVAtlas.Inst.bWWWBannerDownloadEnd )
			{
				MgrWnd.CreateSprTxtr(
					new IWEventBunnerFromWWW( eventId, this )
					{
						PARAM = MgrGVAtlas.Inst.GetWWWTexture( MgrGVAtlas.E_WWW_TEXTURE.BANNER, eventId )
					}
				) ;
			}
		}
		else
		{
			IWEventBunner info =
				new IWEventBunner( infoEvent.IMAGE_ID, 0, 0, this ) ;
			
			MgrWnd.CreateSpr( info ) ;
		}
	}
	
	/// <summary>
	/// 状態の生成
	/// </summary>
	protected void MakeState()
	{
		S_INFO_EVENT infoEvent = this.GetParam<S_INFO_EVENT>() ;
		
		InfoWnd iw = null ;
		bool bSaleCampaign= false;
		
		// セール中
		if( infoEvent.TYPE == E_EVENT_TYPE.TOOLCAMPAIGN && MgrGVApp.GetLastLookCampaignDate(m_nCampaignGroupID) < MgrGVPlayer.CAMPAIGN_LIST.GetNoticeDateActiveEventGroup(m_nCampaignGroupID) ) {
			// NEW
			iw = new IWIconSpr(ID_MAKE_STATE_BANNER, 347, -40, -5, this);
			bSaleCampaign = true;
		}
		else {
			switch(infoEvent.GetState()) {
				case E_EVENT_STATE.START:
					// START
					iw = new IWIconSpr( ID_MAKE_STATE_BANNER, 279, -40, -5, this ) ;
					break;
				case E_EVENT_STATE.END:
					// END
					iw = new IWIconSpr( ID_MAKE_STATE_BANNER, 281, -45, -5, this ) ;
					break;
				case E_EVENT_STATE.NOTICE:
					// COMMING SOON
					iw = new IWIconSpr( ID_MAKE_STATE_BANNER, 280, -85, 5, this ) ;
					break;
				default:
					// Any other state draws no badge.
					return;
			}
		}
		
		// The badge is placed manually, above the image and date (Z + 3), and tilted 15 degrees.
		iw.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
		iw.Z = GetZ() + 3;
		
		WndBase wnd = MgrWnd.CreateSpr( iw ) ;
		wnd.SetRotLocal( 0, 0, 15 ) ;
		
		if( bSaleCampaign ) {
			// Only the NEW campaign badge pulses its alpha.
			wnd.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, 0.2f, 2);
		}
	}

	protected void	MakeDate()
	{
		S_INFO_EVENT	infoEvent	= GetParam<S_INFO_EVENT>() ;

		// These event types have no meaningful period, so no date label is drawn.
		switch( infoEvent.TYPE )
		{
		case E_EVENT_TYPE.INVALID:
		case E_EVENT_TYPE.FREE_LOT:
		case E_EVENT_TYPE.DAILY_MISSION:
		case E_EVENT_TYPE.CHARA_BRING:
		case E_EVENT_TYPE.ITEM_BONUS:
		case E_EVENT_TYPE.FIRST_LOT:
		case E_EVENT_TYPE.LOT11:
		case E_EVENT_TYPE.TOOLCAMPAIGN:
		case E_EVENT_TYPE.SP_EXCURSION:
		case E_EVENT_TYPE.FIRST_CHARGE:
		case E_EVENT_TYPE.BEGINNER_CHALLENGE:
		case E_EVENT_TYPE.BEGINNER_PACK:
			return;
		default:
			break;
		}
		
		DateTime date1 = infoEvent.BEGIN;
		DateTime date2 = infoEvent.END;
		string split		= MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_TILDE ) ;
		// For example, begin 3/5 09:00 and end 3/12 23:59 give "3/5 09:00", the tilde message,
		// then "3/12 23:59".
		string sDate = date1.ToString( "M/d HH:mm" ) + split + date2.ToString( "M/d HH:mm" );
		
		InfoWndLbl	info	= new InfoWndLbl(
			sDate
		,	DefsCol.SYS
		, 26
		, 64
		,	MgrSystem.FS_W12
		,	this
		) ;
		
		// Z is set through the base InfoWnd reference on the same label info object.
		InfoWnd layer	= info ;
		layer.Z		= GetZ() + 3 ;
		info.PARAM	= new GVWPDecoLbl( DefsCol.SYS, Color.black ) ;
		
		GVWndDecoLbl.CreateFunc( 
			info
		) ;
	}
	protected void MakeButton()
	{
		// The tile-sized frameless button sits at Z + 4, above the badge and date (+3) and the
		// selection frame (+2), so it catches presses over the whole tile.
		InfoWnd infoLayer =
			new InfoWnd(
				ID_BTN_LAYER	
			,	MgrWnd.Inst.ATLAS
			,	MgrWnd.Inst.PATH_FRAME_NULL
			,	0
			,	0
			,	CalcWidth()
			,	CalcHeight()
			,	this
			) ;
			infoLayer.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL ;
			infoLayer.Z = GetZ() + 4 ;
			
		WndBtn	rLayer	= MgrWnd.CreateBtn( infoLayer ) ;
		rLayer.m_rFuncPress		= OnLayerOn ;
		rLayer.m_rFuncRelease	= OnLayerOff ;
		
		// The points panel is parented to the button layer, so it moves with the tile.
		InsertEventInfo( rLayer ) ;
	
		RegCommand( ID_BTN_LAYER, FUNC_BTN_LAYER ) ;
	}
	
	protected void	InsertEventInfo( WndBase wndBtn )
	{
		// サーバリクエストの場合はスキップ
		if( !MgrGVPlayer.EVENT_LIST.IsActive() )	return ;
		
		// イベント情報を取得する
		if( MgrGVPlayer.EVENT_LIST.GetCurrentEvent() == null )	return ;
		
		// Any earlier panel is destroyed before it is rebuilt under the same ID.
		MgrWnd.FindDestroy(	ID_INFO_EVENT	) ;

		int x		= 20 ;
		// y = 88 puts the panel directly under the 88-high tile, and the width 256 - 20 = 236
		// keeps its right edge flush with the tile.
		int y		= 88 ;
		int width	= 256 - x ;
		int height	= 56 ;
		
		InfoWnd	infoLayer =
	 		new InfoWnd(
				ID_INFO_EVENT
			,	MgrWnd.Inst.ATLAS
			,	MgrWnd.Inst.PATH_FRAME_SHADOW
			,	x
			,	y
			,	width
			,	height
			,	wndBtn
			) ;

		WndBase	wnd	= MgrWnd.CreateWindow< WndBase >( infoLayer ) ;

		//==========================
		// ポイントを取得.
		//==========================
		int	nEventId	= 0 ;
		// Event types without a case keep 0 points and 0 as the event ID.
		int	nTotalPoint	= 0 ;
		
		if( MgrGVPlayer.EVENT_LIST.GetCurrentEvent() != null )
		{
			nEventId = MgrGVPlayer.EVENT_LIST.GetCurrentEvent().EVENT_ID ;
			
			switch( MgrGVPlayer.EVENT_LIST.GetCurrentEvent().TYPE )
			{
			case E_EVENT_TYPE.BTL :
			case E_EVENT_TYPE.MATCH :
				nTotalPoint	= MgrGVPlayer.EVENT_LIST.GetCurrentEvent().POINT_DEFEAT ;	// 討伐・対戦のポイント
				break ;
				
			case E_EVENT_TYPE.INVEST :
			case E_EVENT_TYPE.BTL_INVEST :
				nTotalPoint	= MgrGVPlayer.EVENT_LIST.GetCurrentEvent().POINT_INVEST ;	// 調査のポイント
				break ;
				
			case E_EVENT_TYPE.DIG :
				nTotalPoint	= MgrGVPlayer.EVENT_LIST.GetCurrentEvent().POINT_TREASURE ;	// 財宝発掘のポイント
				break ;
				
			case E_EVENT_TYPE.GLOBAL_CATE :
				nTotalPoint	= MgrGVPlayer.EVENT_LIST.GetCurrentEvent().POINT_CATE ;		// コレクションのポイント
				break ;
			}
		}
		
		// 報酬から次の報酬を取得
		S_FIX_EVENT_DEFEAT_REWARD	rReward	=
			MgrGVFix.GetArrayEventDefeatReward().GetNextReward(
				nEventId
			,	nTotalPoint
			) ;
		int	nNextNum		= 0 ;

		if( rReward != null )
		{
			// For example, NEED_POINT 5000 with 3200 points gives 1800. With no next reward the
			// value stays 0.
			nNextNum	= rReward.NEED_POINT - nTotalPoint ;
		}
		string textLbl	= string.Empty ;
		// Types without a case leave the label empty.
		switch( MgrGVPlayer.EVENT_LIST.GetCurrentEvent().TYPE )
		{
		case E_EVENT_TYPE.BTL :
			textLbl	=
				MgrGVFix.GetMes(
					E_SYS_MES.Event_MSG_BTLEVENT_NEXTREWARD
				,	nNextNum
				) ;
			break ;
			
		case E_EVENT_TYPE.MATCH :
			textLbl	=
				MgrGVFix.GetMes(
					E_SYS_MES.Event_MSG_TAIEVENT_NEXTREWARD
				,	nNextNum
				) ;
			break ;
			
		case E_EVENT_TYPE.INVEST :
		case E_EVENT_TYPE.BTL_INVEST :
			textLbl	=
				MgrGVFix.GetMes(
					E_SYS_MES.Event_MSG_COMEVENT_NEXTREWARD_TO
				,	nNextNum
				) ;
			break ;
			
		case E_EVENT_TYPE.DIG :
			textLbl	=
				MgrGVFix.GetMes(
					E_SYS_MES.Event_MSG_ADVEVENT_NEXT_REWARD_POINT
				,	nNextNum
				) ;
			break ;
			
		case E_EVENT_TYPE.GLOBAL_CATE :
			textLbl	=
				MgrGVFix.GetMes(
					E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_NEXTREWARD
				,	nNextNum
				) ;
			break ;
		}
				 
		GVWndTextArea.CreateFunc(
			new InfoWndLbl( 
				textLbl
			,	DefsCol.Get( E_COL.WHITE )
			, 12
			, 12
			,	MgrSystem.FS_W16
			,	wnd
			) { PARAM = new GVWPTextArea( 13, -20 ) }
		) ; 
		
		if( MgrGVPlayer.EVENT_LIST.GetCurrentEvent().TYPE == E_EVENT_TYPE.BTL )
		{
			// x = -20 cancels the panel's 20 offset, aligning the gauge with the tile's left edge.
			MgrWnd.CreateWindow< GVChildDrivePoint >(
				new InfoWnd(
					ID_WND_DP
				,	-x
				,	60
				,	GVChildDrivePoint.CalcWidth()
				,	GVChildDrivePoint.CalcHeight()
				,	wnd
				) { PARAM = 11 }
			) ;
		}
		else if( MgrGVPlayer.EVENT_LIST.GetCurrentEvent().TYPE == E_EVENT_TYPE.MATCH )
		{
			MgrWnd.CreateWindow< GVChildPVPPoint >(
				new InfoWnd(
					ID_WND_BP
				,	-x
				,	60
				,	GVChildPVPPoint.CalcWidth()
				,	GVChildPVPPoint.CalcHeight()
				,	wnd
				) { PARAM = 11 }
			) ;
		}
	}
	
	// 選択中枠を生成
	protected void	OnLayerOn()
	{
		// The frame is offset by -4, -4 and is 4 wider and taller than the tile, at Z + 2.
		MgrWnd.CreateWindow< WndColNull >(
			new InfoWnd(
				ID_WND_SELECT
			,	MgrWnd.Inst.ATLAS
			,	MgrWnd.PATH_EVENT_SELECT
			,	-4
			,	-4
			,	m_infoInit.WIDTH  + 4
			,	m_infoInit.HEIGHT + 4
			,	this
			)
			{
				CHILD_TYPE	= InfoWnd.E_CHILD_TYPE.MANUAL,
				Z	= GetZ() + 2,
			}
		) ;

		// The pulse to 1.1 scale over 0.2 s starts only when no scale tween is running, so rapid
		// presses do not restart it.
		if( !IsActiveTweenScale() )
		{
			SetTweenScale(
				S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN
			,	new Vector2( 1.1f, 1.1f )
			,	0.2f
			,	null
			,	0.0f
			) ;
		}
	}
	
	// 選択中枠を削除
	protected void	OnLayerOff()
	{
		MgrWnd.FindDestroy( ID_WND_SELECT );
	}
	
	//=========================================================================
	// COMMAND
	//=========================================================================
	protected bool	FUNC_BTN_LAYER( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			S_INFO_EVENT	infoEvent = this.GetParam<S_INFO_EVENT>() ;
			
			// セールキャンペーンはイベント説明表示時にバナーアイコンを消すところで日付を保存する
			if(infoEvent.TYPE == E_EVENT_TYPE.TOOLCAMPAIGN) {
				// The server time in seconds is saved as the group's last-look date. MakeState is
				// then rebuilt so the badge reflects the new comparison.
				int intDate = Util.DateToSecond(MgrGVPlayer.SYSTEM.SERVER_TIME);
				MgrGVApp.SaveLastLookCampaignDateFromStringPrefs(intDate, m_nCampaignGroupID);
				
				MgrWnd.FindDestroy( ID_MAKE_STATE_BANNER );
				MakeState();
			}
			
			// The command is posted first, and then the selection frame is removed.
			PostCommand( ID, (int)GVChildEventInfo.E_COM.COMMAND, infoEvent ) ;

			OnLayerOff() ;
			return	true ;
		}
		return	false ;
	}
}
