/*
 * Builds an officer cut-in made of a face sprite and a message frame holding the officer's name
 * and comment. When the window parameter is an event field, MakeParts picks the officer from the
 * log entry. Avoid-type logs use the AP captain at the skill order, and other non-battle skill
 * logs use the CP captain. Order 5 means the rental officer, and a random active captain is the
 * fallback. The face and frame then tween in over CUTIN_TIME. Without an event field, a character
 * ID read from the init parameter gives a static face and an empty frame.
 */
using UnityEngine;

public class GVCutInOfficerComment : WndBase {

	//顔グラ座標
	private const int X_NAME = 12;	//画像の傍にくるので

	//名前 y
	private const int Y_NAME = 10;
	/// <summary>
	/// Evaluates to 46, the y of the comment text inside the frame.
	/// </summary>
	private const int Y_COMMENT = 466-420;

	//発言エリアの開始位置
	private const int X_MSG = 134;

	//発言エリア左のすきま
	private const int X_COMMENT = 12;

	private const int W_MSG = 368;
	/// <summary>
	/// Evaluates to 124.
	/// </summary>
	private const int H_MSG = 466-342;
	private const int Y_MSG = 0;

	public GVCutInOfficerComment(){
		
		return;
	}

	void Start() {
		
		base.Start();

		return;
	}
	
	void Update(){
		
		base.Update();

		return;
	}

	//ウインドウ作成
	public override void OnCreate( ){
		//子等パーツのを作成
		MakeParts();

		base.OnCreate();
		
		return;
	}


	/// <summary>
	/// Fixed size of 498 by 128, not derived from the parts.
	/// </summary>
	public static int CalcWidth(){
		
		return 420+8+70;
	}
	
	public static int CalcHeight(){
		return 128;
	}

	
	protected void MakeParts(){

		//IWの上に子ウインドウとして貼る
		int iDrawAreaWidth = 128;
		int iDrawAreaHeight = 128;
		
		// The officer search below leaves nTargetID at 0 when nothing is found, which sends it to
		// the random fallback.
		S_INFO_EVENT_FIELD rPram = GetParam<S_INFO_EVENT_FIELD>();
		if( rPram != null ){
			
			int nTargetID = 0;

			
			S_INFO_UID captain_uid = new S_INFO_UID( 0 );

			if( IsSkillEmit(rPram) ){

				//船長
				int order = rPram.LOG.SKILL_ORDER;
				try{
					// Order 5 takes the rental AP officer, or 0 when there is none. Other orders
					// are converted by Util.IDtoIDX into a fleet captain slot.
					if( order == 5 )
					{
						nTargetID = (MgrGVPlayer.RENTAL.AP!=null)?MgrGVPlayer.RENTAL.AP.ID:0;
					}
					else
					{
						captain_uid = MgrGVPlayer.FLEET.GetCaptainUID( E_OFFICER_POW_KIND.AP, Util.IDtoIDX( order ));
						S_INFO_CARD captain_data = MgrGVPlayer.CARD_LIST.Find( captain_uid );
						// A missing card ends MakeParts with no parts built. An exception, by
						// contrast, is only logged and leaves nTargetID at 0 for the fallback.
						if( captain_data == null) {
							Debug.Log( "officer_not_found:" +order );
							return;
						}
						nTargetID = captain_data.ID;
					}
				}
				catch{
					Debug.Log( "officer_not_found:" +order );
				}
			}
			else if( rPram.LOG.SKILL_ID != 0 && rPram.LOG.SKILL_ORDER != 0 && !IsBattle(rPram) ){
				int order = rPram.LOG.SKILL_ORDER;
				//コマンダー
				try{
					if( order == 5 )
					{
						nTargetID = (MgrGVPlayer.RENTAL.CP!=null)?MgrGVPlayer.RENTAL.CP.ID:0;
					}
					else
					{

						captain_uid = MgrGVPlayer.FLEET.GetCaptainUID( E_OFFICER_POW_KIND.CP, Util.IDtoIDX( order ));
						S_INFO_CARD captain_data = MgrGVPlayer.CARD_LIST.Find( captain_uid );
						if( captain_data == null) {
							Debug.Log( "officer_not_found:" +order );
							return;
						}
						nTargetID = captain_data.ID;
					}
				}
				catch{
					Debug.Log( "officer_not_found:" +order );
				}
			}
			//スキルでど忘れした場合は
			if( nTargetID == 0 ){
					
				captain_uid = MgrGVPlayer.FLEET.GetRandCaptainActive();;
					
				S_INFO_CARD captain_data = MgrGVPlayer.CARD_LIST.Find( captain_uid );
				if( captain_data == null) {
					return;
				}
				nTargetID = captain_data.ID;
			}

			// 目的のデータを用意
			S_FIX_CARD rCard;
			// The card gives both the face image ID and the officer ID, whose fixed data supplies
			// the name, character and nation.
			rCard = MgrGVFix.FindDataCard( nTargetID );
			if( rCard == null) {
				Debug.Log( "Card not found. ID:" + nTargetID );
				return;
			}

			// 士官データを取得
			int nOffID = rCard.OFFICER_ID;
			S_FIX_OFFICER rOff = MgrGVFix.FindDataOfficer( nOffID );
			if( rOff == null) {
				Debug.Log( "Officer not found. ID:" + nOffID );
				return;
			}
			
			// Starts one draw-area width to the left, at x -128. Adding the (128,0) tween vector
			// gives 0, the face x used in the static branch.
			IWOfficerFaceSpr iw_officer_face = new IWOfficerFaceSpr(
			                                                      														MgrWnd.GetNewWindowID(), 
			                                                      														(int)rCard.IMAGE_ID,
			                                                      														-iDrawAreaWidth,
			                                                      														0,
			                                                      														iDrawAreaWidth,
			                                                      														iDrawAreaHeight,
																													 	(WndBase)this );

			WndBase sprFace = MgrWnd.CreateSpr( iw_officer_face );
			
			//アニメーション
			sprFace.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(iDrawAreaWidth,0), GVWndViewBase.CUTIN_TIME ); 
			
			// Starts at x -234. Adding the 368 tween vector gives 134, which is X_MSG in the
			// static branch.
			InfoWnd iwMsg = new InfoWnd(
			                       										MgrWnd.GetNewWindowID(),	
			                       										MgrWnd.Inst.ATLAS,
			                       										MgrWnd.Inst.PATH_FRAME_MSG,
			                                        						-234,
			                                        						0,
			                                        						W_MSG*1,
			                                        						H_MSG*1,
			                       										(WndBase)this,
																		null,
																		null);

			
			//枠に発言をかく
			WndBase cIW = MgrWnd.CreateWindow<WndBase>( iwMsg );

			cIW.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(W_MSG,0), GVWndViewBase.CUTIN_TIME ); 

			//名前
			InfoWndLbl iwLblName = new InfoWndLbl(
										rOff.NAME,
			                          	DefsCol.MSG_NAME,
			                          	X_NAME,
			                          	12,
			                          	MgrSystem.FS_W16,
			                          	cIW );
			MgrWnd.CreateLbl( iwLblName );

			GVCPOfficerComment cPanel;
			
			{
				// Builds the comment text, MES, from the event, the officer's character and
				// nation, and the card ID.
				cPanel = new GVCPOfficerComment(rPram, rOff.CHARACTER, rOff.NATION, nTargetID );
			}
			
			GVWndTextArea.CreateFunc(
				new InfoWndLbl( cPanel.MES
			                ,DefsCol.UI
			                ,X_COMMENT
			                ,Y_COMMENT
			                ,MgrSystem.FS_W16
			                ,cIW )
			{
					PARAM = new GVWPTextArea( 17, -20 )
			});
		}
		else{
			// The parameter's string form must be an integer, or int.Parse throws. This branch
			// builds no name or comment labels and no tweens.
			if( m_infoInit.PARAM != null ){
				
				int nCharaId = int.Parse( m_infoInit.PARAM.ToString() );

				IWOfficerFaceSpr iw_officer_face = new IWOfficerFaceSpr(
				                                                      														MgrWnd.GetNewWindowID(), 
				                                                      														nCharaId,
				                                                      														0,
				                                                      														0,
				                                                      														iDrawAreaWidth,
				                                                      														iDrawAreaHeight,
																													 	(WndBase)this );

				MgrWnd.CreateSpr( iw_officer_face );

				InfoWnd iwMsg = new InfoWnd(
				                            MgrWnd.GetNewWindowID(),	
				                            MgrWnd.Inst.ATLAS,
				                            MgrWnd.Inst.PATH_FRAME_MSG,
				                            X_MSG,
				                            0,
				                            W_MSG,
				                            H_MSG,
				                            (WndBase)this,
				                            null,
				                            null);
				//枠に発言をかく
				WndBase cIW = MgrWnd.CreateWindow<WndBase>( iwMsg );
			}
		}
	}
	
	/// <summary>
	/// True for the twelve AVOID_* log kinds listed, which all fall through to one return. These
	/// kinds select the AP captain.
	/// </summary>
	protected bool IsSkillEmit( S_INFO_EVENT_FIELD _event ){
		
		switch( _event.LOG.TYPE )
		{
		//船

		//「台風を回避した！」
		case E_LOGBOOK_KIND.AVOID_CYCLONE:
			
			//「暴風を回避した！」
		case E_LOGBOOK_KIND.AVOID_HEAVYSTORM:
			
			//「海が荒れて略奪を回避した！」	壊血病
		case E_LOGBOOK_KIND.AVOID_SCURVY:
			
			//「海が荒れて航路を逸れた・・・遭難の恐れを回避した！」
		case E_LOGBOOK_KIND.AVOID_STRANDED:
			
			//海戦
			//「火災が起きた！消火を回避した！」
		case E_LOGBOOK_KIND.AVOID_FIRE:
			//「火災が起きた！延焼を回避した！」
		case E_LOGBOOK_KIND.AVOID_BURN:
			
			//氷山を回避した！」
		case E_LOGBOOK_KIND.AVOID_ICE:
			
			//「海藻の塊と遭遇した！拘束を回避した！」
		case E_LOGBOOK_KIND.AVOID_SEAWEED:
			
			//ネズミ
		case E_LOGBOOK_KIND.AVOID_MOUSE:
			
			//揉め事
		case E_LOGBOOK_KIND.AVOID_QUARREL:
			
			//「船倉に物資を溜め込み過ぎて、転売の許可がおりない・・・荷上げを回避した！」
		case E_LOGBOOK_KIND.AVOID_CARGO_OVER:
			
			//嵐
		case E_LOGBOOK_KIND.AVOID_STORM:
			return true;

		default:
			return false;
		}
	}

	/// <summary>
	/// Each of the twelve *_SHIP_SKILL cases breaks out to the final return true; any other kind
	/// returns false.
	/// </summary>
	protected bool IsShipSkillEmit( S_INFO_EVENT_FIELD _event ){
		
		switch( _event.LOG.TYPE )
		{
		//「海藻の塊と遭遇した！拘束を範囲内に押さえこんだ！」
		case E_LOGBOOK_KIND.AVOID_SEAWEED_SHIP_SKILL:
			break;
			
			//「海が荒れて航路を逸れた！遭難を範囲内に押さえこんだ！」
		case E_LOGBOOK_KIND.AVOID_STRANDED_SHIP_SKILL:
			break;
			
			//海戦
			//「火災が起こった！鎮火を範囲内に押さえこんだ！」
		case E_LOGBOOK_KIND.AVOID_FIRE_SHIP_SKILL:
			break;
			
			//「ネズミが上陸したかもしれない！ネズミを範囲内に押さえこんだ！」
		case E_LOGBOOK_KIND.AVOID_MOUSE_SHIP_SKILL:
			break;
			
			//「物資が積み忘れによって大事になった！荷崩れを範囲内に押さえこんだ！」
		case E_LOGBOOK_KIND.AVOID_CARGO_OVER_SHIP_SKILL:
			break;
			
			//	「海が荒れて航路を逸れた・・・遭難範囲を押さえたぞ！」
		case E_LOGBOOK_KIND.AVOID_SCURVY_SHIP_SKILL:
			break;
			
			
			//揉め事
		case E_LOGBOOK_KIND.AVOID_QUARREL_SHIP_SKILL:
			break;
			
			//嵐
		case E_LOGBOOK_KIND.AVOID_STORM_SHIP_SKILL:
			break;
			
			//氷山を回避した！」
		case E_LOGBOOK_KIND.AVOID_ICE_SHIP_SKILL:
			break;
			
			//「火災が起きた！消火を回避した！」
		case E_LOGBOOK_KIND.AVOID_BURN_SHIP_SKILL:
			break;
			
			//「台風を回避した！」
		case E_LOGBOOK_KIND.AVOID_CYCLONE_SHIP_SKILL:
			break;
			
			//「暴風を回避した！」
		case E_LOGBOOK_KIND.AVOID_HEAVYSTORM_SHIP_SKILL:
			break;

		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// True for the five battle log kinds. These block the CP branch in MakeParts.
	/// </summary>
	protected bool IsBattle( S_INFO_EVENT_FIELD _event ){
		switch( _event.LOG.TYPE )
		{
		case E_LOGBOOK_KIND.BATTLE_QUEST:
		case E_LOGBOOK_KIND.BATTLE_ENCOUNTER:
		case E_LOGBOOK_KIND.BATTLE_ENCOUNTER_INEVITABLE:
		case E_LOGBOOK_KIND.BATTLE_CHALLENGE:
		case E_LOGBOOK_KIND.BATTLE_TARGET:
			return true;
		}		
		return false;
	}
}
