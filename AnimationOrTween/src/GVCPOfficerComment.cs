/*
 * Builds the single line of officer dialogue shown for one logbook entry, chosen from the entry's
 * kind, target and extra parameter, the speaking character and the officer card. The constructor
 * looks the card up, then a large switch on the log type picks a message id by adding nCharacter -
 * 1 to a per-situation base id and fetches text through MgrGVFix.GetMes, often filling in a point,
 * item, fleet name or count. For cards with rare rank 10 or above, many branches first ask the UR
 * comment table for a line keyed by officer id, and fall back to the common text when that returns
 * an empty string. Sailing and weather branches go through public static selectors that read the
 * global weather and Unity's random generator, so the same entry can give different text on each
 * construction. The result is passed once through Util.ReplaceMsg and exposed read-only through
 * MES.
 */
using System;
using UnityEngine;

//	----------------------------------
//	士官セリフ
//	----------------------------------
public class GVCPOfficerComment
{
	/// <summary>
	/// Kind tag exposed through KIND. Within this class only EVENT is ever assigned, through the
	/// field initialiser, so INVALID is never produced here.
	/// </summary>
	public enum E_KIND
	{
		INVALID,
		EVENT,
	}
	
	//メンバ
	private E_KIND m_eKind = E_KIND.EVENT;
	/// <summary>
	/// The resulting dialogue line. It starts empty so the UR-then-common fallback checks below can
	/// test for string.Empty, and it stays empty when the card lookup fails or the log type matches
	/// no case.
	/// </summary>
	private string m_strMes = string.Empty;
	
	//	コンストラクタ
	public GVCPOfficerComment( S_INFO_EVENT_FIELD _event, int nCharacter, byte nNation, int nCardID )
	{
		// The card is required, since it supplies both the rare rank and the officer id. Without
		// it the constructor logs and returns early, leaving MES empty and skipping the
		// Util.ReplaceMsg pass at the end.
		S_FIX_CARD card = MgrGVFix.FindDataCard( nCardID );
		if( card == null )
		{
			Debug.Log ( "Card not found. ID:" + nCardID );
			return;
		}
		
		// Cards with rare rank 10 or above take the UR path, where supporting branches query
		// GetArrayURCommentMessage with the officer id before the common text. A card of rank 9
		// uses only the common messages.
		bool bIsURCard = ( card.GetRareRank() >= 10 );
		// Kept as ushort to match the static selector signatures, then widened back to int for
		// each UR lookup.
		ushort nOfficerID = (ushort)card.OFFICER_ID;
		
		// Every message id below is a base id plus nCharacter - 1, so each character's lines sit
		// in consecutive entries and nCharacter counts from 1. For example, nCharacter 3 reads the
		// entry two past the base.
		switch( _event.LOG.TYPE )
		{
			case E_LOGBOOK_KIND.DEPT_PORT:
			case E_LOGBOOK_KIND.DEPT_RUIN:
			case E_LOGBOOK_KIND.DEPT_OCEAN:
				// While the player's event list reports a battle or match event, a departure entry
				// gets an event line instead of the destination line. The break at the end of this
				// block skips the point-based lookup entirely.
				if( MgrGVPlayer.EVENT_LIST.IsBattleEvent() || MgrGVPlayer.EVENT_LIST.IsMatchEvent() )
				{
					if( _event.LOG.TYPE == E_LOGBOOK_KIND.DEPT_PORT )
					{
						//港出発イベントへの戦闘発生
						m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_DEPARTURE_TO_BATTLE_EVENT + nCharacter - 1 );
						// Port departures first take the battle-event line, then overwrite it with
						// the match line when a match event is active, so the match text wins when
						// both checks are true.
						if( MgrGVPlayer.EVENT_LIST.IsMatchEvent() )
						{
							//マッチイベント
							m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_DEPARTURE_TO_BATTLE_EVENT_MATCH + nCharacter - 1 );
						}
					}
					else if( _event.LOG.TYPE == E_LOGBOOK_KIND.DEPT_RUIN )
					{
						//遺跡出発イベントへの戦闘発生
						m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_DEPARTURE_TO_BATTLE_EVENT_RUIN + nCharacter - 1 );
					}
					else
					{
						//海図上出発イベントへの戦闘発生
						m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_DEPARTURE_TO_BATTLE_EVENT_OCEAN + nCharacter - 1 );
						// For ocean departures during a match event, the line is replaced with the
						// plain ocean-departure entry, called here without the point-name argument
						// that the non-event path supplies.
						if( MgrGVPlayer.EVENT_LIST.IsMatchEvent() )
						{
							//マッチイベント
							m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_DEPARTURE_OCEAN + nCharacter - 1 );
						}
					}
					break;
				}
				
				// A target id of 0 takes the ocean-departure wording. Any other id is looked up as
				// a point to choose between the point-type and city-type departure lines.
				int nPointID = _event.LOG.TARGET_ID;
				if( nPointID == 0 )
				{
					//海図上(どこでも海図を使用)
					string strPointName = GetPointName( _event.LOG.TARGET_ID );
					
					if( bIsURCard )
					{
						m_strMes = MgrGVFix.GetArrayURCommentMessage().GetMsg( E_OFFICER_UR_COMMENT.MSG_DIARY_DEPARTURE_OCEAN, (int)nOfficerID );
					}
					// m_strMes is still empty here unless the UR table returned text. Non-UR cards
					// and officers with no UR line both fall through to the common message, which
					// takes the point name.
					if( m_strMes == string.Empty )
					{
						m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_DEPARTURE_OCEAN + nCharacter - 1, strPointName );
					}
				}
				else
				{
					S_FIX_POINT point = MgrGVFix.FindDataPoint(nPointID);
					string strPointName = GetPointName( nPointID );
					// A missing point, or one whose KIND equals 1, takes the city-style wording
					// below, and any other KIND takes the "other" wording. Both get the name from
					// GetPointName, which is empty when the point is missing.
					if( point != null && point.KIND != 1 )
					{
						if( bIsURCard )
						{
							// Unlike the ocean UR lookup above, this one passes the point name so
							// the UR line can include it.
							m_strMes = MgrGVFix.GetArrayURCommentMessage().GetMsg( E_OFFICER_UR_COMMENT.MSG_DIARY_DEPARTURE_OTHER, strPointName, (int)nOfficerID );
						}
						if( m_strMes == string.Empty )
						{
							m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_DEPARTURE_OTHER + nCharacter - 1, strPointName );
						}
					}
					else
					{
						if( bIsURCard )
						{
							m_strMes = MgrGVFix.GetArrayURCommentMessage().GetMsg( E_OFFICER_UR_COMMENT.MSG_DIARY_DEPARTURE_CITY, strPointName, (int)nOfficerID );
						}
						if( m_strMes == string.Empty )
						{
							m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_DEPARTURE + nCharacter - 1, strPointName );
						}
					}
				}
				break;
			
			// The three arrival kinds share one path, and the point data, not the log kind,
			// decides the wording.
			case E_LOGBOOK_KIND.ARRIVAL_PORT:
			case E_LOGBOOK_KIND.ARRIVAL_RUIN:
			case E_LOGBOOK_KIND.ARRIVAL_OCEAN:
				int nPointID_Arrival = _event.LOG.TARGET_ID;
				// Arrivals with target 0 use a fixed line with no name. Otherwise the point-base
				// type is checked first, so a depot always gets the depot line whatever the card
				// rarity.
				if( nPointID_Arrival == 0 )
				{
					m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_CITY_LEAVE_ARRIVAL + nCharacter - 1 );
				}
				else
				{
					string strPointName = GetPointName( nPointID_Arrival );
					E_CULTURE_CITY_KIND ePointKind = GetPointKind( nPointID_Arrival );
					if( ePointKind == E_CULTURE_CITY_KIND.DEPOT )
					{
						//倉庫
						m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_ARRIVE_DEPOT + nCharacter - 1, strPointName );
					}
					else
					{//通常(海域・遺跡はこっち)
						// Non-depot arrivals repeat the departure rule. A KIND other than 1 uses
						// the "other" arrival text, while a missing point or KIND 1 uses the port
						// arrival text, each trying the UR line first for qualifying cards.
						S_FIX_POINT point = MgrGVFix.FindDataPoint(nPointID_Arrival);
						if( point != null && point.KIND != 1 )
						{
							//海域への到着
							if( bIsURCard )
							{
								m_strMes = MgrGVFix.GetArrayURCommentMessage().GetMsg( E_OFFICER_UR_COMMENT.MSG_DIARY_REACH_OTHER, strPointName, (int)nOfficerID );
							}
							if( m_strMes == string.Empty )
							{
								m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_CITY_LEAVE_ARRIVAL_OTHER + nCharacter - 1, strPointName );
							}
						}
						else
						{
							if( bIsURCard )
							{
								m_strMes = MgrGVFix.GetArrayURCommentMessage().GetMsg( E_OFFICER_UR_COMMENT.MSG_DIARY_REACH_CITY, strPointName, (int)nOfficerID );
							}
							if( m_strMes == string.Empty )
							{
								m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_CITY_LEAVE_ARRIVAL_PORT + nCharacter - 1, strPointName );
							}
						}
					}
				}
				break;
			
			case E_LOGBOOK_KIND.MYSTERY_FOG:
				// Only this one target id gets the special text. Every other fog target, including
				// 0, uses the general lost-accident line.
				if( _event.LOG.TARGET_ID == 32 )
				{//カムラルタ放棄時の海域名には、特別な文章を入れる
					m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_LOST_ACCIDENT_CAMURARTA + nCharacter - 1 );
				}
				else
				{
					m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_LOST_ACCIDENT + nCharacter - 1 );
				}
				break;
			
			case E_LOGBOOK_KIND.ARRIVAL_TREASURE_POINT:
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_RESEARCH_TREASURE_ARRIVAL + nCharacter - 1 );
				break;
				
			case E_LOGBOOK_KIND.BATTLE_QUEST:
			case E_LOGBOOK_KIND.BATTLE_TARGET:
				// Quest and target battles share one UR key with the event and match battle cases
				// below. Only the common fallback line differs between the three pairs.
				if( bIsURCard )
				{
					m_strMes = MgrGVFix.GetArrayURCommentMessage().GetMsg( E_OFFICER_UR_COMMENT.MSG_DIARY_QUEST_BATTLE, (int)nOfficerID );
				}
				if( m_strMes == string.Empty )
				{
					m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_BATTLE + nCharacter - 1 );
				}
				break;
			case E_LOGBOOK_KIND.BATTLE_EVENT:
			case E_LOGBOOK_KIND.BATTLE_EVENT_BOSS:
				if( bIsURCard )
				{
					m_strMes = MgrGVFix.GetArrayURCommentMessage().GetMsg( E_OFFICER_UR_COMMENT.MSG_DIARY_QUEST_BATTLE, (int)nOfficerID );
				}
				if( m_strMes == string.Empty )
				{
					m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_BATTLE_EVENT + nCharacter - 1 );
				}
				break;
			
			case E_LOGBOOK_KIND.MATCH_EVENT:
			case E_LOGBOOK_KIND.MATCH_EVENT_BOSS:
				if( bIsURCard )
				{
					m_strMes = MgrGVFix.GetArrayURCommentMessage().GetMsg( E_OFFICER_UR_COMMENT.MSG_DIARY_QUEST_BATTLE, (int)nOfficerID );
				}
				if( m_strMes == string.Empty )
				{
					m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_MATCH_EVENT + nCharacter - 1 );
				}
				break;
				
			case E_LOGBOOK_KIND.BATTLE_ENCOUNTER:
			case E_LOGBOOK_KIND.BATTLE_ENCOUNTER_INEVITABLE:
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_ENCOUNTER_ENEMY + nCharacter - 1 );
				break;
			
			case E_LOGBOOK_KIND.BATTLE_CHALLENGE:
				string deckName = string.Empty;
				// If the NPC deck is not found, the challenge line is still built, with an empty
				// fleet name.
				S_FIX_NPC_DECK npc = MgrGVFix.FindDataNPCDeck( _event.LOG.TARGET_ID );
				if( npc != null )
				{
					deckName = npc.FLEET_NAME;
				}
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_CHALLENGE + nCharacter - 1, deckName );
				break;
			
			case E_LOGBOOK_KIND.FIND_PORT:
				int nPointID_Find = _event.LOG.TARGET_ID;
				// Name and kind are resolved from the same id. An unknown id gives an empty name
				// and INVALID kind, which lands in the port-discovery branch.
				string strPointName_Find = GetPointName( nPointID_Find );
				
				E_CULTURE_CITY_KIND ePointKind_Find = GetPointKind( nPointID_Find );
				if( ePointKind_Find == E_CULTURE_CITY_KIND.DEPOT )
				{
					//倉庫
					m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_DISCOVER_DEPOT + nCharacter - 1, strPointName_Find );
				}
				else
				{
					m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_DISCOVER_PORT + nCharacter - 1, strPointName_Find );
				}
				break;
			
			case E_LOGBOOK_KIND.FIND_RUIN:
				int nPointID_FindRuin = _event.LOG.TARGET_ID;
				// Ruin discovery has no depot or UR branch, and the name is empty for an unknown
				// point.
				string strPointName_FindRuin = GetPointName( nPointID_FindRuin );
				
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_DISCOVER_RUINS + nCharacter - 1, strPointName_FindRuin );
				break;
				
			case E_LOGBOOK_KIND.FIND_RUIN_FAILURE:
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_RESEARCH_RUINS_FAILURE + nCharacter - 1 );
				break;
				
			case E_LOGBOOK_KIND.TREASURE_POINT:
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_RESEARCH_TREASURE_FOUND + nCharacter - 1 );
				break;
				
			case E_LOGBOOK_KIND.WRECK:
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_DISCOVER_WRECK + nCharacter - 1 );
				break;
				
			case E_LOGBOOK_KIND.REBELLION:
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_REEXPLORE_WRECK + nCharacter - 1 );
				break;
				
			case E_LOGBOOK_KIND.NORMAL_SAIL:
				// The NORMAL_SAIL variants delegate to the static selectors below, passing the
				// card flag and officer id so the selectors can try UR lines themselves.
				m_strMes = SelectNormalSailMessage( nCharacter, bIsURCard, nOfficerID );
				break;
				
			case E_LOGBOOK_KIND.NORMAL_SAIL2:
				// DAY is passed as a byte, and days 0 and 1 both produce the same "just this day"
				// line.
				m_strMes = SelectNormalSailMessageDateInfo( nCharacter, _event.LOG.DAY, bIsURCard, nOfficerID );
				break;
				
			case E_LOGBOOK_KIND.NORMAL_SAIL3:
				// nNation is used only here, to find the food choice table for the food-low line.
				m_strMes = SelectNormalSailMessageFoodLow( nCharacter, nNation, bIsURCard, nOfficerID );
				break;
				
			case E_LOGBOOK_KIND.NORMAL_SAIL4:
				m_strMes = SelectNormalSailMessageReport( nCharacter, bIsURCard, nOfficerID );
				break;
				
			case E_LOGBOOK_KIND.NORMAL_SAIL5:
				m_strMes = SelectNormalSailMessageRepair( nCharacter, bIsURCard, nOfficerID );
				break;
				
			case E_LOGBOOK_KIND.NORMAL_SAIL6:
				m_strMes = SelectNormalSailMessageTedious( nCharacter, bIsURCard, nOfficerID );
				break;
				
			case E_LOGBOOK_KIND.WRECK_LIGHT:
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_DAMAGE_SMALL + nCharacter - 1 );
				break;
			
			case E_LOGBOOK_KIND.WRECK_DAMAGE:
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_DAMAGE_LARGE + nCharacter - 1 );
				break;
				
			case E_LOGBOOK_KIND.AVOID_SEAWEED:
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_AVOID_ALGAE + nCharacter - 1 );
				break;
				
			case E_LOGBOOK_KIND.AVOID_MOUSE:
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_AVOID_MOUSE + nCharacter - 1 );
				break;
				
			case E_LOGBOOK_KIND.AVOID_QUARREL:
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_AVOID_CREW_QUALRELs + nCharacter - 1 );
				break;
				
			case E_LOGBOOK_KIND.AVOID_CARGO_OVER:
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_AVOID_OVERLOAD + nCharacter - 1 );
				break;
				
			case E_LOGBOOK_KIND.AVOID_STORM:
			case E_LOGBOOK_KIND.AVOID_CYCLONE:
			case E_LOGBOOK_KIND.AVOID_HEAVYSTORM:
				// Three weather-avoidance kinds share one rough-weather line.
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_AVOID_ROUGH_WEATHER + nCharacter - 1 );
				break;
				
			case E_LOGBOOK_KIND.AVOID_SCURVY:
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_AVOID_ILLNESS + nCharacter - 1 );
				break;
				
			case E_LOGBOOK_KIND.AVOID_STRANDED:
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_AVOID_SANDBANK + nCharacter - 1 );
				break;
				
			case E_LOGBOOK_KIND.AVOID_FIRE:
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_AVOID_FIRE + nCharacter - 1 );
				break;
				
			case E_LOGBOOK_KIND.AVOID_BURN:
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_AVOID_HEAT + nCharacter - 1 );
				break;
				
			case E_LOGBOOK_KIND.AVOID_ICE:
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_AVOID_ICE + nCharacter - 1 );
				break;
				
			case E_LOGBOOK_KIND.ST_ELMO_GOOD:
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_STELM_FAVOR + nCharacter - 1 );
				break;
				
			case E_LOGBOOK_KIND.AVOID_SEAWEED_SHIP_SKILL:
				// Each ship-skill avoidance case fetches a hazard name from the Others messages
				// and inserts it into the same shared ship-skill template. Adding a hazard
				// therefore only needs a name entry and a case.
				string strShipSkillNameAlgae = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_ALGAE );
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_AVOID_ALGAE_SHIP_SKILL + nCharacter - 1, strShipSkillNameAlgae );
				break;
				
			case E_LOGBOOK_KIND.AVOID_MOUSE_SHIP_SKILL:
				string strShipSkillNameMouse = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_MOUSE );
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_AVOID_ALGAE_SHIP_SKILL + nCharacter - 1, strShipSkillNameMouse );
				break;
				
			case E_LOGBOOK_KIND.AVOID_QUARREL_SHIP_SKILL:
				string strShipSkillNameQuarrel = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_CREW_QUARREL );
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_AVOID_ALGAE_SHIP_SKILL + nCharacter - 1, strShipSkillNameQuarrel );
				break;
				
			case E_LOGBOOK_KIND.AVOID_CARGO_OVER_SHIP_SKILL:
				string strShipSkillNameOverload = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_OVERLOAD );
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_AVOID_ALGAE_SHIP_SKILL + nCharacter - 1, strShipSkillNameOverload );
				break;
				
			case E_LOGBOOK_KIND.AVOID_STORM_SHIP_SKILL:
				string strShipSkillNameStorm = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_STORM );
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_AVOID_ALGAE_SHIP_SKILL + nCharacter - 1, strShipSkillNameStorm );
				break;
				
			case E_LOGBOOK_KIND.AVOID_CYCLONE_SHIP_SKILL:
				string strShipSkillNameCyclone = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_TROPICAL_STORM );
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_AVOID_ALGAE_SHIP_SKILL + nCharacter - 1, strShipSkillNameCyclone );
				break;
				
			case E_LOGBOOK_KIND.AVOID_HEAVYSTORM_SHIP_SKILL:
				// Heavy storm uses the same name entry as the plain storm case, so both produce
				// identical text.
				string strShipSkillNameHeavyStorm = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_STORM );
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_AVOID_ALGAE_SHIP_SKILL + nCharacter - 1, strShipSkillNameHeavyStorm );
				break;
				
			case E_LOGBOOK_KIND.AVOID_SCURVY_SHIP_SKILL:
				string strShipSkillNameScurvy = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_SCURVY );
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_AVOID_ALGAE_SHIP_SKILL + nCharacter - 1, strShipSkillNameScurvy );
				break;
				
			case E_LOGBOOK_KIND.AVOID_STRANDED_SHIP_SKILL:
				string strShipSkillNameStranded = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_STRANDING );
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_AVOID_ALGAE_SHIP_SKILL + nCharacter - 1, strShipSkillNameStranded );
				break;
				
			case E_LOGBOOK_KIND.AVOID_FIRE_SHIP_SKILL:
				string strShipSkillNameFire = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_SHIPBOARD_FIRE );
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_AVOID_ALGAE_SHIP_SKILL + nCharacter - 1, strShipSkillNameFire );
				break;
				
			case E_LOGBOOK_KIND.AVOID_BURN_SHIP_SKILL:
				string strShipSkillNameBurn = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_INTENSE_HEAT );
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_AVOID_ALGAE_SHIP_SKILL + nCharacter - 1, strShipSkillNameBurn );
				break;
				
			case E_LOGBOOK_KIND.AVOID_ICE_SHIP_SKILL:
				string strShipSkillNameIce = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_FLOATING_ICE );
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_AVOID_ALGAE_SHIP_SKILL + nCharacter - 1, strShipSkillNameIce );
				break;
				
			case E_LOGBOOK_KIND.AVOID_CARGO_OVER_TRADE_SHIP:
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_AVOID_TRADE_FAILED + nCharacter - 1 );
				break;
				
			case E_LOGBOOK_KIND.GET_MATERIAL:
			case E_LOGBOOK_KIND.GET_MATERIAL_L:
				// Count-based rewards format TARGET_NUM with ToString and insert it as the
				// template argument.
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_FIND_MATERIALS + nCharacter - 1, _event.LOG.TARGET_NUM.ToString() );
				break;
				
			case E_LOGBOOK_KIND.GET_WATER:
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_FIND_WATER + nCharacter - 1, _event.LOG.TARGET_NUM.ToString() );
				break;
			
			case E_LOGBOOK_KIND.GET_NP:
			case E_LOGBOOK_KIND.GET_DIG_POINT:
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_OBTAIN_NP + nCharacter - 1, _event.LOG.TARGET_NUM.ToString() );
				break;
				
			case E_LOGBOOK_KIND.GET_BTL_POINT:
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_OBTAIN_BTLPOINT + nCharacter - 1, _event.LOG.TARGET_NUM.ToString() );
				break;
				
			case E_LOGBOOK_KIND.GET_ITEM:
			case E_LOGBOOK_KIND.GET_LAPIS:
				string strItemName = string.Empty;
				// Item and lapis finds look the item up by TARGET_ID, and an unknown item leaves
				// the name empty. For UR cards a UR sea-find comment, which takes no item name,
				// replaces the whole line when one exists.
				S_FIX_ITEM item = MgrGVFix.FindDataItem( _event.LOG.TARGET_ID );
				if( item != null )
				{
					strItemName = item.NAME;
				}
				if( bIsURCard )
				{
					m_strMes = MgrGVFix.GetArrayURCommentMessage().GetMsg( E_OFFICER_UR_COMMENT.MSG_DIARY_ITEM_FOUND_SEA, (int)nOfficerID );
				}
				if( m_strMes == string.Empty )
				{
					m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_FIND_ITEM + nCharacter - 1, strItemName );
				}
				break;
				
			case E_LOGBOOK_KIND.GET_EQUIP:
				string strEquipName = string.Empty;
				// Equipment finds reuse the item-found template with the ship part's name and have
				// no UR branch.
				S_FIX_SHIP_PARTS equip = MgrGVFix.FindDataShipParts( _event.LOG.TARGET_ID );
				if( equip != null )
				{
					strEquipName = equip.NAME;
				}
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_FIND_ITEM + nCharacter - 1, strEquipName );
				break;
			
			case E_LOGBOOK_KIND.GET_FOOD:
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_FIND_FOOD + nCharacter - 1, _event.LOG.TARGET_NUM.ToString() );
				break;
				
			case E_LOGBOOK_KIND.SEAGULL_GIFT:
			case E_LOGBOOK_KIND.SEAGULL_NP:
			case E_LOGBOOK_KIND.SEAGULL_ITEM:
			case E_LOGBOOK_KIND.SEAGULL_FOOD:
				// All four seagull reward kinds share one template filled with TARGET_NUM.
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_SEAGULL_GET_ITEM + nCharacter - 1, _event.LOG.TARGET_NUM.ToString() );
				break;
				
			case E_LOGBOOK_KIND.SEAGULL_MORAL:
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_SEAGULL_GET_FEELINGS + nCharacter - 1, _event.LOG.TARGET_NUM.ToString() );
				break;
				
			case E_LOGBOOK_KIND.SEAWEED:
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_GET_ALGAE + nCharacter - 1 );
				break;
				
			case E_LOGBOOK_KIND.MOUSE:
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_GET_MOUSE + nCharacter - 1 );
				break;
				
			case E_LOGBOOK_KIND.STORM:
				// Uses the same selector the weather path calls for stormy skies, so a storm entry
				// and a stormy normal sail read alike.
				m_strMes = SelectStormMessage( nCharacter, bIsURCard, nOfficerID );
				break;
				
			case E_LOGBOOK_KIND.SCURVY:
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_GET_ILLNESS + nCharacter - 1 );
				break;
				
			case E_LOGBOOK_KIND.STRANDED:
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_GET_SANDBANK + nCharacter - 1 );
				break;
				
			case E_LOGBOOK_KIND.FIRE:
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_GET_FIRE + nCharacter - 1 );
				break;
				
			case E_LOGBOOK_KIND.CARGO_OVER:
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_GET_OVERLOAD + nCharacter - 1 );
				break;
				
			case E_LOGBOOK_KIND.QUARREL:
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_GET_CREW_QUARREL + nCharacter - 1 );
				break;
				
			case E_LOGBOOK_KIND.ST_ELMO_BAD:
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_STELM_UNFAVORABLE + nCharacter - 1 );
				break;
				
			case E_LOGBOOK_KIND.ICE:
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_GET_ICE + nCharacter - 1 );
				break;
				
			case E_LOGBOOK_KIND.BURN:
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_GET_HEAT + nCharacter - 1 );
				break;
				
			case E_LOGBOOK_KIND.SEAWEED_CHOICE:
				// In each choice case PARAM 0 selects SELECT0, PARAM 1 selects SELECT2, and any
				// other value selects SELECT1.
				if( _event.LOG.PARAM == 0 )
					m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_GET_ALGAE_SELECT0 + nCharacter - 1 );
				else if( _event.LOG.PARAM == 1 )
					m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_GET_ALGAE_SELECT2 + nCharacter - 1 );
				else
					m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_GET_ALGAE_SELECT1 + nCharacter - 1 );
				break;
				
			case E_LOGBOOK_KIND.MOUSE_CHOICE:
				if( _event.LOG.PARAM == 0 )
					m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_GET_MOUSE_SELECT0 + nCharacter - 1 );
				else if( _event.LOG.PARAM == 1 )
					m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_GET_MOUSE_SELECT2 + nCharacter - 1 );
				else
					m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_GET_MOUSE_SELECT1 + nCharacter - 1 );
				break;
				
			case E_LOGBOOK_KIND.STORM_CHOICE:
				if( _event.LOG.PARAM == 0 )
					m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_GET_ROUGH_WEATHER_SELECT0 + nCharacter - 1 );
				else if( _event.LOG.PARAM == 1 )
					m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_GET_ROUGH_WEATHER_SELECT2 + nCharacter - 1 );
				else
					m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_GET_ROUGH_WEATHER_SELECT1 + nCharacter - 1 );
				break;
				
			case E_LOGBOOK_KIND.SCURVY_CHOICE:
				if( _event.LOG.PARAM == 0 )
					m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_GET_ILLNESS_SELECT0 + nCharacter - 1 );
				else if( _event.LOG.PARAM == 1 )
					m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_GET_ILLNESS_SELECT2 + nCharacter - 1 );
				else
					m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_GET_ILLNESS_SELECT1 + nCharacter - 1 );
				break;
				
			case E_LOGBOOK_KIND.STRANDED_CHOICE:
				if( _event.LOG.PARAM == 0 )
					m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_GET_SANDBANK_SELECT0 + nCharacter - 1 );
				else if( _event.LOG.PARAM == 1 )
					m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_GET_SANDBANK_SELECT2 + nCharacter - 1 );
				else
					m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_GET_SANDBANK_SELECT1 + nCharacter - 1 );
				break;
				
			case E_LOGBOOK_KIND.QUARREL_CHOICE:
				if( _event.LOG.PARAM == 0 )
					m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_GET_CREW_QUARRELS_SELECT0 + nCharacter - 1 );
				else if( _event.LOG.PARAM == 1 )
					m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_GET_CREW_QUARRELS_SELECT2 + nCharacter - 1 );
				else
					m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_GET_CREW_QUARRELS_SELECT1 + nCharacter - 1 );
				break;
				
			case E_LOGBOOK_KIND.FIRE_CHOICE:
				if( _event.LOG.PARAM == 0 )
					m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_GET_FIRE_SELECT0 + nCharacter - 1 );
				else if( _event.LOG.PARAM == 1 )
					m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_GET_FIRE_SELECT2 + nCharacter - 1 );
				else
					m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_GET_FIRE_SELECT1 + nCharacter - 1 );
				break;
				
			case E_LOGBOOK_KIND.CARGO_OVER_CHOICE:
				if( _event.LOG.PARAM == 0 )
					m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_GET_OVERLOAD_SELECT0 + nCharacter - 1 );
				else if( _event.LOG.PARAM == 1 )
					m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_GET_OVERLOAD_SELECT2 + nCharacter - 1 );
				else
					m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_GET_OVERLOAD_SELECT1 + nCharacter - 1 );
				break;
				
			case E_LOGBOOK_KIND.CYCLONE:
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_GET_TROPICAL_STORM + nCharacter - 1 );
				break;
			
			case E_LOGBOOK_KIND.CYCLONE_CHOICE:
				// In this case PARAM 1 selects SELECT1 and any other non-zero value selects
				// SELECT2.
				if( _event.LOG.PARAM == 0 )
					m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_GET_TROPICAL_STORM_SELECT0 + nCharacter - 1 );
				else if( _event.LOG.PARAM == 1 )
					m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_GET_TROPICAL_STORM_SELECT1 + nCharacter - 1 );
				else
					m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_GET_TROPICAL_STORM_SELECT2 + nCharacter - 1 );
				break;
				
			case E_LOGBOOK_KIND.HEAVY_STORM:
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_GET_STORM + nCharacter - 1 );
				break;
				
			case E_LOGBOOK_KIND.SARGASSO:
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_GET_DEVILS_DOUVE + nCharacter - 1 );
				break;
			
			case E_LOGBOOK_KIND.BURN_POW:
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_GET_INTENSE_HEAT + nCharacter - 1 );
				break;
			
			case E_LOGBOOK_KIND.SCURVY_POW:
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_GET_SCURVY + nCharacter - 1 );
				break;
			
			case E_LOGBOOK_KIND.SCURVY_POW_CHOICE:
				if( _event.LOG.PARAM == 0 )
					m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_GET_SCURVY_SELECT0 + nCharacter - 1 );
				else if( _event.LOG.PARAM == 1 )
					m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_GET_SCURVY_SELECT2 + nCharacter - 1 );
				else
					m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_GET_SCURVY_SELECT1 + nCharacter - 1 );
				break;
			
			case E_LOGBOOK_KIND.ST_ELMO_BAD_DMG:
				m_strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_STELM_UNFAVORABLE_DMG + nCharacter - 1 );
				break;
		}
		
		//変数名を置換
		m_strMes = Util.ReplaceMsg( m_strMes );
	}
	
	//プロパティ
	public E_KIND KIND { get{ return m_eKind; } }
	/// <summary>
	/// MES is read-only, and m_strMes is assigned only during construction. A fresh random pick
	/// needs a new instance.
	/// </summary>
	public string MES { get{ return m_strMes; } }
	
	//	他地点名称取得
	protected string GetPointName( int nPointID )
	{
		// Returns the point's base name, or an empty string when the id matches no point, so
		// callers can pass the result straight into a template.
		S_FIX_POINT point = MgrGVFix.FindDataPoint(nPointID);
		if( point == null )
		{
			return string.Empty;
		}
		else
		{
			return point.GetBaseName();
		}
	}
	
	//	他地点種類取得
	protected E_CULTURE_CITY_KIND GetPointKind( int nPointID )
	{
		// Resolves the point, then its point base, and casts the base TYPE to E_CULTURE_CITY_KIND.
		// If either lookup fails it returns INVALID, which callers treat like any non-depot kind.
		S_FIX_POINT point = MgrGVFix.FindDataPoint(nPointID);
		if( point == null )
		{
			return E_CULTURE_CITY_KIND.INVALID;
		}
		
		S_FIX_POINT_BASE pointbase = MgrGVFix.FindDataPointBase(point.POINT_BASE_ID);
		if( pointbase == null )
		{
			return E_CULTURE_CITY_KIND.INVALID;
		}
		
		return (E_CULTURE_CITY_KIND)pointbase.TYPE;
	}
	
	//	通常航行セリフの選択(天候 or 反応なし,発見物なし)
	public static string SelectNormalSailMessage( int nCharacter, bool bIsURCard, ushort nOfficerID )
	{
		//ランダムで天気系とその他系を取得
		int nMsgTypeA = UnityEngine.Random.Range( 0, 2 );
		// Random.Range with int bounds excludes the upper bound, so it returns 0 or 1 and each
		// branch gets about even odds.
		if( nMsgTypeA == 0 )
		{//天気系
			return SelectNormalSailMessageByWeather( nCharacter, bIsURCard, nOfficerID );
		}
		else
		{//その他系
			return SelectNormalSailMessageAllWeather( nCharacter, bIsURCard, nOfficerID );
		}
	}
	
	//	通常航行セリフの選択(天気依存)
	public static string SelectNormalSailMessageByWeather( int nCharacter, bool bIsURCard, ushort nOfficerID )
	{
		//天候
		switch( MgrGVSky.WEATHER )
		{
		// Reads the shared sky weather at the moment of the call. Any weather value not listed
		// falls through to the all-weather selector at the end.
		case E_WEATHER.SUNNY:
		case E_WEATHER.SUNNY_CLOUDY:
			//晴れ
			return SelectNormalSailMessageSunny( nCharacter, bIsURCard, nOfficerID );
		
		case E_WEATHER.CLOUD:
			//薄曇り
			return SelectNormalSailMessageCloudy( nCharacter, bIsURCard, nOfficerID );
		
		case E_WEATHER.RAIN:
			//雨
			return SelectNormalSailMessageRainy( nCharacter, bIsURCard, nOfficerID );
		
		case E_WEATHER.SNOW:
			//雪(データ無いので通常航行で)
			return SelectNormalSailMessageAllWeather( nCharacter, bIsURCard, nOfficerID );
		
		case E_WEATHER.STORM:
			//嵐
			return SelectStormMessage( nCharacter, bIsURCard, nOfficerID );
		}
		
		return SelectNormalSailMessageAllWeather( nCharacter, bIsURCard, nOfficerID );
	}
	
	//	天気依存ありの通常航行セリフの選択(晴れ)
	public static string SelectNormalSailMessageSunny( int nCharacter, bool bIsURCard, ushort nOfficerID )
	{
		// Each UR-capable selector follows this shape: start empty, try the UR key for the
		// officer, and fall back to the character's common line when nothing came back.
		string strMes = string.Empty;
		if( bIsURCard )
		{
			strMes = MgrGVFix.GetArrayURCommentMessage().GetMsg( E_OFFICER_UR_COMMENT.MSG_DIARY_NORMAL_SAIL_A, (int)nOfficerID );
		}
		if( strMes == string.Empty )
		{
			strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_NAVIGATE_WEATHER_SUNNY + nCharacter - 1 );
		}
		return strMes;
	}
	
	//	天気依存なしの通常航行セリフの選択(反応なし)
	public static string SelectNormalSailMessageNoReport( int nCharacter, bool bIsURCard, ushort nOfficerID )
	{
		string strMes = string.Empty;
		if( bIsURCard )
		{
			strMes = MgrGVFix.GetArrayURCommentMessage().GetMsg( E_OFFICER_UR_COMMENT.MSG_DIARY_NORMAL_SAIL_B, (int)nOfficerID );
		}
		if( strMes == string.Empty )
		{
			strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_NAVIGATION_WEATHER_STEADY + nCharacter - 1 );
		}
		return strMes;
	}
	
	//	天気依存なしの通常航行セリフの選択(発見物なし)
	public static string SelectNormalSailMessageNoFind( int nCharacter, bool bIsURCard, ushort nOfficerID )
	{
		string strMes = string.Empty;
		if( bIsURCard )
		{
			strMes = MgrGVFix.GetArrayURCommentMessage().GetMsg( E_OFFICER_UR_COMMENT.MSG_DIARY_NORMAL_SAIL_C, (int)nOfficerID );
		}
		if( strMes == string.Empty )
		{
			strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_NAVIGATION_WEATHER_NOTHING + nCharacter - 1 );
		}
		return strMes;
	}
	
	//	天気依存ありの航行セリフの選択(雨)
	public static string SelectNormalSailMessageRainy( int nCharacter, bool bIsURCard, ushort nOfficerID )
	{
		// The rainy, cloudy and storm selectors ignore bIsURCard and nOfficerID and always use the
		// common line.
		return MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_NAVIGATION_WEATHER_RAIN + nCharacter - 1 );
	}
	
	//	天気依存ありの航行セリフの選択(薄曇り)
	public static string SelectNormalSailMessageCloudy( int nCharacter, bool bIsURCard, ushort nOfficerID )
	{
		return MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_NAVIGATION_WEATHER_CLOUDY + nCharacter - 1 );
	}
	
	//	天気依存ありの航行セリフの選択(嵐)
	public static string SelectStormMessage( int nCharacter, bool bIsURCard, ushort nOfficerID )
	{
		return MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_GET_ROUGH_WEATHER + nCharacter - 1 );
	}
	
	//	通常航行日付情報取得セリフの選択
	public static string SelectNormalSailMessageDateInfo( int nCharacter, byte nDay, bool bIsURCard, ushort nOfficerID )
	{
		// Days 0 and 1 take the fixed opening line. From day 2 a coin flip picks between two
		// templates that both receive the day number, so day 5 gives either template filled with
		// "5".
		if( nDay <= 1 )
		{
			//今日が1日
			return MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_NAVIGATION_JUST_THIS_DAY + nCharacter - 1 );
		}
		else
		{
			//航行継続日数
			int nMsgType = UnityEngine.Random.Range( 0, 2 );
			if( nMsgType == 0 )
			{
				return MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_NAVIGATION_DAY_TH + nCharacter - 1, nDay.ToString() );
			}
			else
			{
				return MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_NAVIGATION_DAYS_IN + nCharacter - 1, nDay.ToString() );
			}
		}
	}
	
	//	通常航行食料少セリフの選択
	public static string SelectNormalSailMessageFoodLow( int nCharacter, byte nNation, bool bIsURCard, ushort nOfficerID )
	{
		// Looks up the food choice table by nation. If it is missing, or the randomly chosen food
		// id resolves to nothing, the selector returns an all-weather line instead of an empty
		// one.
		S_FIX_FOOD_CHOICE choice = MgrGVFix.FindDataFoodChoice( (int)nNation );
		if( choice == null )
		{
			return SelectNormalSailMessageAllWeather( nCharacter, bIsURCard, nOfficerID );
		}
		
		// Random.Range(0, 5) yields an index from 0 to 4, one of five food slots in the choice
		// entry, and the chosen food's LABEL fills the template.
		int nFoodIndex = UnityEngine.Random.Range( 0, 5 );
		S_FIX_FOOD food = MgrGVFix.FindDataFood( choice.GetFoodID(nFoodIndex) );
		if( food == null )
		{
			return SelectNormalSailMessageAllWeather( nCharacter, bIsURCard, nOfficerID );
		}
		
		return MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_FEW_FOOD + nCharacter - 1, food.LABEL );
	}
	
	//	通常航行記録セリフの選択
	public static string SelectNormalSailMessageReport( int nCharacter, bool bIsURCard, ushort nOfficerID )
	{
		string strMes = string.Empty;
		if( bIsURCard )
		{
			// Report, repair and tedious selectors each use their own UR key and their own common
			// fallback, and they are reached only from the NORMAL_SAIL4 to NORMAL_SAIL6 cases in
			// the constructor.
			strMes = MgrGVFix.GetArrayURCommentMessage().GetMsg( E_OFFICER_UR_COMMENT.MSG_DIARY_NORMAL_SAIL_K, (int)nOfficerID );
		}
		if( strMes == string.Empty )
		{
			strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_LOG_DIARY_NAVIGATION_RECORD + nCharacter - 1 );
		}
		return strMes;
	}
	
	//	通常航行修理セリフの選択
	public static string SelectNormalSailMessageRepair( int nCharacter, bool bIsURCard, ushort nOfficerID )
	{
		string strMes = string.Empty;
		if( bIsURCard )
		{
			strMes = MgrGVFix.GetArrayURCommentMessage().GetMsg( E_OFFICER_UR_COMMENT.MSG_DIARY_NORMAL_SAIL_L, (int)nOfficerID );
		}
		if( strMes == string.Empty )
		{
			strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_LOG_DIARY_NAVIGATION_DETAIL_CHECK + nCharacter - 1 );
		}
		return strMes;
	}
	
	//	通常航行退屈セリフの選択
	public static string SelectNormalSailMessageTedious( int nCharacter, bool bIsURCard, ushort nOfficerID )
	{
		string strMes = string.Empty;
		if( bIsURCard )
		{
			strMes = MgrGVFix.GetArrayURCommentMessage().GetMsg( E_OFFICER_UR_COMMENT.MSG_DIARY_NORMAL_SAIL_M, (int)nOfficerID );
		}
		if( strMes == string.Empty )
		{
			strMes = MgrGVFix.GetMes( E_SYS_MES.Diary_MSG_DIARY_NAVIGATION_BEIGE_SAIL_RELOAD + nCharacter - 1 );
		}
		return strMes;
	}
	
	//	天気依存なしの航行セリフの選択
	public static string SelectNormalSailMessageAllWeather( int nCharacter, bool bIsURCard, ushort nOfficerID )
	{
		//反応なし、発見物なし の文章をランダム表示
		int nMsgType = UnityEngine.Random.Range( 0, 2 );
		// NoReport and NoFind each get about half the calls, and both try UR lines when the card
		// qualifies.
		if( nMsgType == 0 )
		{
			return SelectNormalSailMessageNoReport( nCharacter, bIsURCard, nOfficerID );
		}
		else
		{
			return SelectNormalSailMessageNoFind( nCharacter, bIsURCard, nOfficerID );
		}
	}
}
