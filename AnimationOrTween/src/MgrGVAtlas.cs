using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// Maps IDs for each UI kind to NGUI atlas names and sprite names, caches loaded atlases by name,
/// and holds downloaded banner textures.
/// </summary>
public class MgrGVAtlas : MonoBehaviour
{
	#region define
	
	/// <summary>
	/// Number of columns in every table row: an atlas number followed by a sprite name.
	/// </summary>
	const int IDX_NUM = 2;						// アイコン/ボタン/テキストCG/商材CG/TELを引く時 
	/// <summary>
	/// Column 0 holds the three-digit atlas suffix as a string, which the *Path methods append to a
	/// prefix. For example, "001" becomes ATLAS_ICON_001 for icons and ATLAS_BTN_001 for buttons.
	/// </summary>
	const int IDX_ATLAS = 0;					// アトラスインデックス
	/// <summary>
	/// Column 1 holds the sprite name inside that atlas. The Path* methods return it, and Width and
	/// Height pass it to UIAtlas.GetSprite.
	/// </summary>
	const int IDX_PATH = 1;						// ファイルパス

	/// <summary>
	/// Row index equals the E_SYS_ICON value, so value N reads row N. For example, a value whose
	/// row is { "002" , "ICON_RANK_N" } resolves to atlas ATLAS_ICON_002 and sprite ICON_RANK_N.
	/// Rows marked "001" live in ATLAS_ICON_001, which ClearAtlas never frees. The button, text CG,
	/// product CG, still event and village tables below follow the same value-equals-row rule, so a
	/// new row has to sit at the index equal to its enum value, and moving a row changes which
	/// sprite an existing value shows.
	/// </summary>
	string[,] TBL_ICON =		// アイコンIDリスト
	{									
		// No									// ファイル名
		// Index(0:アトラス番号)				// Index(1:パス名)

		{ "" , ""										},
		{ "001" , "ICON_CHART_MYSELF"					},
		{ "001" , "ICON_CHART_PORT"						},
		{ "001" , "ICON_CHART_LAND"						},
		{ "001" , "ICON_CHART_PIRATES"					},
		{ "001" , "ICON_CHART_ENEMY"					},
		{ "001" , "ICON_CHART_HINT"						},
		{ "001" , "ICON_NUM01"							},
		{ "001" , "ICON_NUM02"							},
		{ "001" , "ICON_NUM03"							},
		{ "001" , "ICON_NUM04"							},
		{ "001" , "ICON_NUM05"							},
		{ "001" , "ICON_NUM06"							},
		{ "001" , "ICON_NUM07"							},
		{ "001" , "ICON_NUM08"							},
		{ "001" , "ICON_NUM09"							},
		{ "001" , "ICON_NUM10"							},
		{ "001" , "ICON_NUM11"							},
		{ "001" , "ICON_NUM_BTL01"						},
		{ "001" , "ICON_NUM_BTL02"						},
		{ "001" , "ICON_NUM_BTL03"						},
		{ "001" , "ICON_NUM_BTL04"						},
		{ "001" , "ICON_NUM_BTL05"						},
		{ "001" , "ICON_NUM_BTL06"						},
		{ "001" , "ICON_NUM_BTL07"						},
		{ "001" , "ICON_NUM_BTL08"						},
		{ "001" , "ICON_NUM_BTL09"						},
		{ "001" , "ICON_NUM_BTL10"						},
		{ "001" , "ICON_NUM_BTL_PLUS"					},
		{ "001" , "ICON_NUM_BTL_MINUS"					},
		{ "001" , "ICON_NUM_ORDER01"					},
		{ "001" , "ICON_NUM_ORDER02"					},
		{ "001" , "ICON_NUM_ORDER03"					},
		{ "001" , "ICON_NUM_ORDER04"					},
		{ "001" , "ICON_NUM_ORDER05"					},
		{ "001" , "ICON_NUM_ORDER06"					},
		{ "001" , "ICON_NUM_COUNT_01"					},
		{ "001" , "ICON_NUM_COUNT_02"					},
		{ "001" , "ICON_NUM_COUNT_03"					},
		{ "001" , "ICON_NUM_COUNT_04"					},
		{ "001" , "ICON_NUM_COUNT_05"					},
		{ "001" , "ICON_NUM_COUNT_06"					},
		{ "001" , "ICON_NUM_COUNT_07"					},
		{ "001" , "ICON_NUM_COUNT_08"					},
		{ "001" , "ICON_NUM_COUNT_09"					},
		{ "001" , "ICON_NUM_COUNT_10"					},
		{ "001" , "ICON_GEN_ACTION"						},
		{ "001" , "ICON_GEN_GEM"						},
		{ "001" , "ICON_GEN_GOLD"						},
		{ "001" , "ICON_GEN_STAR"						},
		{ "001" , "ICON_GEN_FOOD"						},
		{ "001" , "ICON_NUM_LV"							},
		{ "001" , "ICON_PARTS_LARGESTAR"				},
		{ "001" , "ICON_GEN_ADV"						},
		{ "001" , "ICON_GEN_TRD"						},
		{ "001" , "ICON_GEN_BTL"						},
		{ "001" , "ICON_GEN_UP"							},
		{ "001" , "ICON_GEN_DOWN"						},
		{ "001" , "ICON_TITLE_DECO_L"					},
		{ "001" , "ICON_TITLE_DECO_R"					},
		{ "001" , "ICON_GEN_CHECK"						},
		{ "001" , "ICON_GEN_LEVELUP"					},
		{ "001" , "ICON_GEN_CLEAR"						},
		{ "001" , "ICON_GEN_HISTORY"					},
		{ "001" , "ICON_GEN_HP_ATTENTION"				},
		{ "001" , "ICON_GEN_NEW"						},
		{ "001" , "ICON_PAGE_L"							},
		{ "001" , "ICON_PAGE_LL"						},
		{ "001" , "ICON_PAGE_R"							},
		{ "001" , "ICON_PAGE_RR"						},
		{ "001" , "ICON_LOADING"						},
		{ "001" , "ICON_TUTORIAL_ARROW"					},
		{ "001" , "ICON_PROFILE_ARROW"					},
		{ "001" , "ICON_TWOWAY_ARROW"					},
		{ "001" , "ICON_FRIEND"							},
		{ "001" , "ICON_FRIEND_LOGIN"					},
		{ "001" , "ICON_CARD_PICK_UP"					},
		{ "001" , "ICON_FACE_BACK_N"					},
		{ "001" , "ICON_FACE_BACK_R"					},
		{ "001" , "ICON_FACE_BACK_S"					},
		{ "001" , "ICON_FACE_BACK_U"					},
		{ "001" , "ICON_RANK_S_N"						},
		{ "001" , "ICON_RANK_S_N2"						},
		{ "001" , "ICON_RANK_S_HN"						},
		{ "001" , "ICON_RANK_S_R"						},
		{ "001" , "ICON_RANK_S_R2"						},
		{ "001" , "ICON_RANK_S_HR"						},
		{ "001" , "ICON_RANK_S_SR"						},
		{ "001" , "ICON_RANK_S_SR2"						},
		{ "001" , "ICON_RANK_S_SSR"						},
		{ "001" , "ICON_RANK_S_UR"						},
		{ "001" , "ICON_RANK_S_UR2"						},
		{ "001" , "ICON_RANK_S_SUR"						},
		{ "001" , "ICON_FACE_ORDER1"					},
		{ "001" , "ICON_FACE_ORDER2"					},
		{ "001" , "ICON_FACE_ORDER3"					},
		{ "001" , "ICON_FACE_ORDER4"					},
		{ "001" , "ICON_MENU_ORGANIZE"					},
		{ "001" , "ICON_MENU_PRESENT"					},
		{ "001" , "ICON_MENU_CHART"						},
		{ "001" , "ICON_MENU_REFERENCE"					},
		{ "001" , "ICON_MENU_ATLAS"						},
		{ "001" , "ICON_MENU_OFFICER"					},
		{ "001" , "ICON_MENU_PROFILE"					},
		{ "001" , "ICON_MENU_SERIAL"					},
		{ "001" , "ICON_MENU_EXCHANGE"					},
		{ "001" , "ICON_MENU_HELP"						},
		{ "001" , "ICON_MENU_TREND"						},
		{ "001" , "ICON_MENU_ITEM"						},
		{ "001" , "ICON_MENU_LOGOUT"					},
		{ "001" , "ICON_MENU_LINK"						},
		{ "001" , "ICON_MENU_INQUIRE"					},
		{ "001" , "ICON_MENU_ToIXDALOR"					},
		{ "001" , "ICON_MENU_BRING_SPhone"				},
		{ "001" , "ICON_MENU_SHOP_SPhone"				},
		{ "001" , "ICON_MOVE_LAND"						},
		{ "001" , "ICON_MOVE_VOYAGE"					},
		{ "001" , "ICON_POLICY_OPPOSE"					},
		{ "001" , "ICON_POLICY_FRIEND"					},
		{ "001" , "ICON_FLAG_PRT"						},
		{ "001" , "ICON_FLAG_ESP"						},
		{ "001" , "ICON_FLAG_ENG"						},
		{ "001" , "ICON_FLAG_FRA"						},
		{ "001" , "ICON_FLAG_NDL"						},
		{ "001" , "ICON_FLAG_PIARATE"					},
		{ "001" , "ICON_SYMBOL_CAPITAL"					},
		{ "001" , "ICON_SYMBOL_DEPT"					},
		{ "001" , "ICON_SYMBOL_DOCK"					},
		{ "001" , "ICON_SYMBOL_QUEST"					},
		{ "001" , "ICON_SYMBOL_TRADE"					},
		{ "001" , "ICON_SYMBOL_CAMP_DIG"				},
		{ "001" , "ICON_SYMBOL_CAMP_INFO"				},
		{ "001" , "ICON_SYMBOL_CAMP_OBTAIN"				},
		{ "001" , "ICON_SYMBOL_CAMP_PROVE"				},
		{ "001" , "ICON_SYMBOL_TOWN"					},
		{ "001" , "ICON_PARTS_HLINE_L"					},
		{ "001" , "ICON_PARTS_HLINE_C"					},
		{ "001" , "ICON_PARTS_HLINE_R"					},
		{ "001" , "ICON_MSG_ENTER"						},
		{ "001" , "ICON_MSG_L"							},
		{ "001" , "ICON_MSG_R"							},
		{ "001" , "ICON_BTL_MSG_L"						},
		{ "001" , "ICON_BTL_MSG_R"						},
		{ "001" , "ICON_QUEST_COMPLETE_S"				},
		{ "001" , "ICON_QUEST_DIFFICULTY"				},
		{ "001" , "ICON_QUEST_CROWN"					},
		{ "001" , "ICON_QUEST_REPORT"					},
		{ "001" , "ICON_QUEST_HISTORY"					},
		{ "001" , "ICON_QUEST_DAILY"					},
		{ "001" , "ICON_QUEST_STORY"					},
		{ "001" , "ICON_QUEST_LIMIT"					},
		{ "001" , "ICON_QUEST_COMP"						},
		{ "001" , "ICON_QUEST_COMP_SIGNAL"				},
		{ "001" , "ICON_QUEST_TARGET"					},
		{ "001" , "ICON_DIG_PICK"						},
		{ "001" , "ICON_DIG_BLOCK_A"					},
		{ "001" , "ICON_DIG_BLOCK_A_BREAK"				},
		{ "001" , "ICON_DIG_BLOCK_B"					},
		{ "001" , "ICON_DIG_BLOCK_B_BREAK"				},
		{ "001" , "ICON_DIG_BLANK"						},
		{ "001" , "ICON_DIG_TREASURE"					},
		{ "001" , "ICON_DIG_TRESURE_OPEN"				},
		{ "001" , "ICON_DIG_ITEM"						},
		{ "001" , "ICON_DIG_TRAP"						},
		{ "001" , "ICON_DIG_BATTLE"						},
		{ "001" , "ICON_DIG_TRAP_OMINOUS"				},
		{ "001" , "ICON_DIG_SIGNAL_DANGER"				},
		{ "001" , "ICON_DIG_SIGNAL_HIT"					},
		{ "001" , "ICON_TRADE_TREND"					},
		{ "001" , "ICON_TRADE_SALE"						},
		{ "001" , "ICON_TRADE_SOLDOUT"					},
		{ "001" , "ICON_INVEST_BACE_SALE"				},
		{ "001" , "ICON_INVEST_BACE_DEVELOP"			},
		{ "001" , "ICON_INVEST_BACE_DISTRIB"			},
		{ "001" , "ICON_INVEST_CARD_REVERSE"			},
		{ "001" , "ICON_INVEST_CARD_BLK"				},
		{ "001" , "ICON_INVEST_CARD_WHT"				},
		{ "001" , "ICON_INVEST_CARD_RED"				},
		{ "001" , "ICON_INVEST_CARD_BLUE"				},
		{ "001" , "ICON_INVEST_CARD_HEAD"				},
		{ "001" , "ICON_INVEST_CARD10"					},
		{ "001" , "ICON_INVEST_CARD01"					},
		{ "001" , "ICON_INVEST_CARD02"					},
		{ "001" , "ICON_INVEST_CARD03"					},
		{ "001" , "ICON_INVEST_CARD04"					},
		{ "001" , "ICON_INVEST_CARD05"					},
		{ "001" , "ICON_INVEST_CARD06"					},
		{ "001" , "ICON_INVEST_CARD07"					},
		{ "001" , "ICON_INVEST_CARD08"					},
		{ "001" , "ICON_INVEST_CARD09"					},
		{ "001" , "ICON_INVEST_RESULT_1"				},
		{ "001" , "ICON_INVEST_RESULT_2"				},
		{ "001" , "ICON_INVEST_RESULT_3"				},
		{ "001" , "ICON_INVEST_RESULT_4"				},
		{ "001" , "ICON_INVEST_RESULT_5"				},
		{ "001" , "ICON_INVEST_RESULT_6"				},
		{ "001" , "ICON_INVEST_RESULT_7"				},
		{ "001" , "ICON_INVEST_RESULT_8"				},
		{ "001" , "ICON_INVEST_RESULT_5PERCENT"		    },
		{ "001" , "ICON_INVEST_RESULT_50"				},
		{ "001" , "ICON_INVEST_RESULT_100"				},
		{ "001" , "ICON_INVEST_RESULT_150"				},
		{ "001" , "ICON_AWARD_CHART"					},
		{ "001" , "ICON_AWARD_E_TICKET_G"				},
		{ "001" , "ICON_AWARD_E_TICKET_P"				},
		{ "001" , "ICON_AWARD_E_TICKET_S"				},
		{ "001" , "ICON_AWARD_GOLD"						},
		{ "001" , "ICON_AWARD_JEWEL"					},
		{ "001" , "ICON_AWARD_MATELIAL"					},
		{ "001" , "ICON_AWARD_MILE"						},
		{ "001" , "ICON_AWARD_NP"						},
		{ "001" , "ICON_AWARD_O_TICKET_G"				},
		{ "001" , "ICON_AWARD_O_TICKET_P"				},
		{ "001" , "ICON_AWARD_O_TICKET_S"				},
		{ "001" , "ICON_AWARD_PLAN"						},
		{ "001" , "ICON_AWARD_ACTIVITY"					},
		{ "001" , "ICON_AWARD_FOOD"						},
		{ "001" , "ICON_AWARD_MORAL"					},
		{ "001" , "ICON_AWARD_CREW"						},
		{ "001" , "ICON_AWARD_EXCAVATE"					},
		{ "001" , "ICON_AWARD_EXPANSION"				},
		{ "001" , "ICON_AWARD_EXPANSION02"				},
		{ "001" , "ICON_AWARD_EXPANSION03"              },
		{ "001" , "ICON_AWARD_ASTRAL"	                },							
		{ "001" , "ICON_SAILING_BASE"					},
		{ "001" , "ICON_SAILING01"						},
		{ "001" , "ICON_SAILING02"						},
		{ "001" , "ICON_SAILING03"						},
		{ "001" , "ICON_SAILING04"						},
		{ "001" , "ICON_SAILING05"						},
		{ "001" , "ICON_SAILING06"						},
		{ "001" , "ICON_SAILING_CLOUD01"				},
		{ "001" , "ICON_SAILING_CLOUD02"				},							
		{ "001" , "ICON_SAILING_CLOUD03"				},
		{ "001" , "ICON_SAILING_NUM01"					},
		{ "001" , "ICON_SAILING_NUM02"					},
		{ "001" , "ICON_SAILING_NUM03"					},
		{ "001" , "ICON_SAILING_NUM04"					},
		{ "001" , "ICON_SAILING_NUM05"					},
		{ "001" , "ICON_SAILING_NUM06"					},
		{ "001" , "ICON_SAILING_NUM07"					},
		{ "001" , "ICON_SAILING_NUM08"					},
		{ "001" , "ICON_SAILING_NUM09"					},
		{ "001" , "ICON_SAILING_NUM10"					},
		{ "001" , "ICON_SELECT_CORRECT"					},
		{ "001" , "ICON_SELECT_MISTAKE"					},
		{ "001" , "ICON_BTL_SHIP_A_1"					},
		{ "001" , "ICON_BTL_SHIP_A_2"					},
		{ "001" , "ICON_BTL_SHIP_A_3"					},
		{ "001" , "ICON_BTL_SHIP_A_4"					},
		{ "001" , "ICON_BTL_SHIP_A_5"					},
		{ "001" , "ICON_BTL_SHIP_E_1"					},
		{ "001" , "ICON_BTL_SHIP_E_2"					},
		{ "001" , "ICON_BTL_SHIP_E_3"					},
		{ "001" , "ICON_BTL_SHIP_E_4"					},
		{ "001" , "ICON_BTL_SHIP_E_5"					},
		{ "001" , "ICON_BTL_ARROW_LR"					},
		{ "001" , "ICON_BTL_ARROW_R"					},
		{ "001" , "ICON_BTL_ARROW_L"					},
		{ "001" , "ICON_NUM_BTL_TURN_1"					},
		{ "001" , "ICON_NUM_BTL_TURN_2"					},
		{ "001" , "ICON_NUM_BTL_TURN_3"					},
		{ "001" , "ICON_NUM_BTL_TURN_4"					},
		{ "001" , "ICON_NUM_BTL_TURN_5"					},
		{ "001" , "ICON_BTL_TURN_BG"					},
		{ "001" , "ICON_BTL_TURN_BLANK"					},
		{ "001" , "ICON_BTL_RELATIVE_ARROW_1"			},
		{ "001" , "ICON_BTL_RELATIVE_ARROW_2"			},
		{ "001" , "ICON_BTL_RELATIVE_ARROW_3"			},
		{ "001" , "ICON_BTL_LONG_BLUE"					},
		{ "001" , "ICON_BTL_MIDDLE_BLUE"				},
		{ "001" , "ICON_BTL_SHORT_BLUE"					},
		{ "001" , "ICON_BTL_LONG_RED"					},
		{ "001" , "ICON_BTL_MIDDLE_RED"					},
		{ "001" , "ICON_BTL_SHORT_RED"					},
		{ "001" , "ICON_BTL_LONG_S"						},
		{ "001" , "ICON_BTL_MIDDLE_S"					},
		{ "001" , "ICON_BTL_SHORT_S"					},
		{ "001" , "ICON_BANNER_STATE_E"					},
		{ "001" , "ICON_BANNER_STATE_S"					},
		{ "001" , "ICON_BANNER_STATE_P"					},
		{ "001" , "ICON_BANNER_STATE_R"					},
		{ "001" , "ICON_ACHIEVE"						},
		{ "001" , "ICIN_ACTION_POINT_ON"				},
		{ "001" , "ICIN_ACTION_POINT_OFF"				},
		{ "001" , "ICIN_ACTION_POINT_APPO"				},
			
		{ "002" , "ICON_CARD_BACK_N"					},
		{ "002" , "ICON_CARD_BACK_R"					},
		{ "002" , "ICON_CARD_BACK_S"					},
		{ "002" , "ICON_CARD_BACK_U"					},
		{ "002" , "ICON_FACE_BACK_A"					},
		{ "002" , "ICON_FACE_BACK_E"					},
		{ "002" , "ICON_CARD_REVERSE"					},
		{ "002" , "ICON_AWAKE_N_L1"						},
		{ "002" , "ICON_AWAKE_N_L2"						},
		{ "002" , "ICON_AWAKE_N_L3"						},
		{ "002" , "ICON_AWAKE_R_L1"						},
		{ "002" , "ICON_AWAKE_R_L2"						},
		{ "002" , "ICON_AWAKE_R_L3"						},
		{ "002" , "ICON_AWAKE_S_L1"						},
		{ "002" , "ICON_AWAKE_S_L2"						},
		{ "002" , "ICON_AWAKE_S_L3"						},
		{ "002" , "ICON_AWAKE_U_L1"						},
		{ "002" , "ICON_AWAKE_U_L2"						},
		{ "002" , "ICON_AWAKE_U_L3"						},
		{ "002" , "ICON_RANK_N"							},
		{ "002" , "ICON_RANK_N2"						},
		{ "002" , "ICON_RANK_HN"						},
		{ "002" , "ICON_RANK_R"							},
		{ "002" , "ICON_RANK_R2"						},
		{ "002" , "ICON_RANK_HR"						},
		{ "002" , "ICON_RANK_SR"						},
		{ "002" , "ICON_RANK_SR2"						},
		{ "002" , "ICON_RANK_SSR"						},
		{ "002" , "ICON_RANK_UR"						},
		{ "002" , "ICON_RANK_UR2"						},
		{ "002" , "ICON_RANK_SUR"						},
		{ "002" , "ICON_DIG_BASE"						},
		{ "002" , "ICON_FACE_ORDER5"					},
		{ "002" , "ICON_FACE_ORDER5_g"					},
		{ "002" , "ICON_FACE_SHIP_SKILL"				},
		{ "002" , "ICON_SHIP_SKILL"						},
		{ "002" , "ICON_DIG_BLOCK_FLAG"					},
		{ "002" , "ICON_DIG_TREASURE_MINE"				},
		{ "002" , "ICON_OFFICER_LOCK_ON"				},
		{ "002" , "ICON_OFFICER_LOCK_OFF"				},
		{ "002" , "ICON_FACE_OFFICER_LOCK_ON"			},
		{ "002" , "ICON_BTL_LINE"						},
		{ "002" , "ICON_FACE_ORDER1_g"					},
		{ "002" , "ICON_FACE_ORDER2_g"					},
		{ "002" , "ICON_FACE_ORDER3_g"					},
		{ "002" , "ICON_FACE_ORDER4_g"					},
		{ "002" , "ICON_SYMBOL_SUPPLY"					},
		{ "002" , "ICON_FACE_ORDER_BASE"				},
		{ "002" , "ICON_FACE_SET"						},
		{ "002" , "ICON_WIN_DECO_LD"					},
		{ "002" , "ICON_WIN_DECO_LU"					},
		{ "002" , "ICON_WIN_DECO_RD"					},
		{ "002" , "ICON_WIN_DECO_RU"					},
		{ "002" , "ICON_MENU_WORKSHOP"					},
		{ "002" , "ICON_QUEST_GET"						},
		{ "002" , "ICON_KEYMAP_BONUS_ON"					},
		{ "002" , "ICON_KEYMAP_BONUS_OFF"				},
		{ "002" , "ICON_MENU_KEYMAP"					},
		{ "002" , "ICON_QUEST_PROGRESS"					},
		{ "002" , "ICON_AWARD_EXPANSION04"			    },
		{ "002" , "ICON_AWARD_EXPANSION05"		        },
		{ "002" , "ICON_BANNER_STATE_N"					},
		{ "002" , "ICON_MOON_CAKE"						},
		{ "002" , "ICON_LUCKY_ITEM1"					},
		{ "002" , "ICON_LUCKY_ITEM2"					},
		{ "002" , "ICON_BREAKT_NUM"						},
		{ "002" , "ICON_SALVAGE_TARGET"					},
		{ "002" , "ICON_CHART_TOW"						},
		{ "002" , "ICON_SALVAGE_PT"						},
        { "002" , "ICON_AWARD_SALVAGE_PT"                },		
        { "002" , "ICON_SEASEARCH_TRESURE_BOX_BRONZE"    },
        { "002" , "ICON_SEASEARCH_TRESURE_BOX_GOLD"      },
		{ "002" , "ICON_SEASEARCH_TRESURE_BOX_SILVER"	 },
        { "002" , "ICON_GEN_ENCOUNTER"                   },
		{ "002" , "ICON_FRAGMENT"					  	 },
        { "002" , "ICON_FRAME_RIBBON_BASE"				 },
		{ "002" , "ICON_GUILDBOSS_01"					 },
		{ "002" , "ICON_GUILDBOSS_02"					 },
		{ "002" , "ICON_GUILDBOSS_03"					 },
        { "002" , "ICON_OFFICER_EVSP"                    },
		{ "002" , "ICON_CATE_RECIPE_EVO"				 },
		{ "002" , "ICON_CATE_SPEED_UP"					 },
		{ "002" , "ICON_CATE_SAUCE_RED"					 },
		{ "002" , "ICON_CATE_SAUCE_YELLOW"				 },
		{ "002" , "ICON_CATE_SAUCE_GREEN"				 },
		{ "003" , "ICON_IDOL_CHEEK_01"						 },
		{ "003" , "ICON_IDOL_CHEEK_02"						 },
		{ "003" , "ICON_IDOL_CHEEK_03"						 },
		{ "003" , "ICON_IDOL_CHEEK_04"						 },
		{ "003" , "ICON_IDOL_CHEEK_05"						 },
		{ "003" , "ICON_IDOL_CHEEK_06"						 },
		{ "003" , "ICON_IDOL_CHEEK_07"						 },
		{ "003" , "ICON_IDOL_CHEEK_08"						 },
		{ "003" , "ICON_IDOL_CHEEK_09"						 },
		{ "003" , "ICON_IDOL_CHEEK_10"						 },
		{ "003" , "ICON_IDOL_CHEEK_11"						 },
		{ "003" , "ICON_IDOL_CHEEK_12"						 },
		{ "003" , "ICON_IDOL_CHEEK_13"						 },
		{ "003" , "ICON_IDOL_CHEEK_14"						 },
		{ "003" , "ICON_IDOL_CHEEK_15"						 },
		{ "003" , "ICON_IDOL_CHEEK_16"						 },
		{ "003" , "ICON_IDOL_CHEEK_17"						 },
		{ "003" , "ICON_IDOL_CHEEK_18"						 },
		{ "003" , "ICON_IDOL_CHEEK_19"						 },
		{ "003" , "ICON_IDOL_CHEEK_20"						 },
	};

	// システムで使用するボタン用のアイコン
	string[,] TBL_BTN =
	{	
		// No									// ファイル名
		// Index(0:アトラス番号)				// Index(1:パス名)

		{ "" , ""												},
		{ "001" , "BTN_GENERIC_BLOCK"							},
		{ "001" , "BTN_GENERIC_BLOCK_PUSH"						},
		{ "001" , "BTN_GENERIC_SQU_COM"							},
		{ "001" , "BTN_GENERIC_SQU_COM_PUSH"					},
		{ "001" , "BTN_GENERIC_CIR_COM"							},
		{ "001" , "BTN_GENERIC_CIR_COM_PUSH"					},
		{ "001" , "BTN_GENERIC_DECO_COM"						},
		{ "001" , "BTN_GENERIC_DECO_COM_PUSH"					},
		{ "001" , "BTN_GENERIC_SQU_COMBO"						},
		{ "001" , "BTN_GENERIC_SQU_COMBO_PUSH"					},
		{ "001" , "BTN_GENERIC_SQU_LIST"						},
		{ "001" , "BTN_GENERIC_SQU_LIST_PUSH"					},
		{ "001" , "BTN_GENERIC_COM_LIST_"						},
		{ "001" , "BTN_GENERIC_COM_LIST_PUSH"					},
		{ "001" , "BTN_GENERIC_CIR_TAB"							},
		{ "001" , "BTN_GENERIC_CIR_TAB_PUSH"					},
		{ "001" , "BTN_GENERIC_CIR_TAB_10"						},
		{ "001" , "BTN_GENERIC_CIR_TAB_10_PUSH"					},
		{ "001" , "TGL_MENU_ATENSION_ON"						},
		{ "001" , "TGL_MENU_ATENSION_OFF"						},
		{ "001" , "BTN_CLOSE"									},
		{ "001" , "BTN_CLOSE_PUSH"								},
		{ "001" , "BTN_SCOUT"									},
		{ "001" , "BTN_SCOUT_PUSH"								},
		{ "001" , "BTN_START"									},
		{ "001" , "BTN_START_PUSH"								},
		{ "001" , "TGL_TITLE_SOUND_ON"							},
		{ "001" , "TGL_TITLE_SOUND_OFF"							},
		{ "001" , "BTN_NEWS_Sphone"								},
		{ "001" , "BTN_NEWS_Sphone_PUSH"						},
		{ "001" , "TGL_MENU_ATENSION_SPhone_ON"					},
		{ "001" , "TGL_MENU_ATENSION_SPhone_OFF"				},
		{ "001" , "BTN_STATUS"									},
		{ "001" , "BTN_STATUS"									},
		{ "001" , "TGL_VOLUME_ON"								},
		{ "001" , "TGL_VOLUME_OFF"								},
		{ "001" , "BTN_PATCHDEL_Sphone"							},
		{ "001" , "BTN_PATCHDEL_Sphone_PUSH"					},
		{ "001" , "BTN_GAME_NET_TAG"							},
		{ "001" , "BTN_GAME_NET_TAG_PUSH"						},

		{ "002" , "BTN_MENU_SHOP"								},
		{ "002" , "BTN_MENU_SHOP_PUSH"							},
		{ "002" , "BTN_MENU_SCOUT"								},
		{ "002" , "BTN_MENU_SCOUT_PUSH"							},
		{ "002" , "BTN_MENU_BRING"								},
		{ "002" , "BTN_MENU_BRING_PUSH"							},
		{ "002" , "BTN_MENU_STATE"								},
		{ "002" , "BTN_MENU_STATE_PUSH"							},
		{ "002" , "BTN_MENU_MENU"								},
		{ "002" , "BTN_MENU_MENU_PUSH"							},
		{ "002" , "BTN_MAIN_QUEST"								},
		{ "002" , "BTN_MAIN_QUEST_PUSH"							},
		{ "002" , "BTN_MAIN_DOCK"								},
		{ "002" , "BTN_MAIN_DOCK_PUSH"							},
		{ "002" , "BTN_MAIN_TRADE"								},
		{ "002" , "BTN_MAIN_TRADE_PUSH"							},
		{ "002" , "BTN_MAIN_DEPT"								},
		{ "002" , "BTN_MAIN_DEPT_PUSH"							},
		{ "002" , "BTN_CAMP_DEPT"								},
		{ "002" , "BTN_CAMP_DEPT_PUSH"							},
		{ "002" , "BTN_CAMP_PROVE"								},
		{ "002" , "BTN_CAMP_PROVE_PUSH"							},
		{ "002" , "BTN_CAMP_DIG"								},
		{ "002" , "BTN_CAMP_DIG_PUSH"							},
		{ "002" , "BTN_CAMP_INFO"								},
		{ "002" , "BTN_CAMP_INFO_PUSH"							},
		{ "002" , "BTN_CAMP_OBTAIN"								},
		{ "002" , "BTN_CAMP_OBTAIN_PUSH"						},
		{ "002" , "BTN_BTL_SKIP"								},
		{ "002" , "BTN_BTL_SKIP_PUSH"							},
		{ "002" , "BTN_COMMENT"									},
		{ "002" , "BTN_COMMENT_PUSH"							},
		{ "002" , "BTN_GENERIC_ARROW_R"							},
		{ "002" , "BTN_GENERIC_ARROW_R_PUSH"					},
		{ "002" , "BTN_GENERIC_ARROW_L"							},
		{ "002" , "BTN_GENERIC_ARROW_L_PUSH"					},
		{ "002" , "BTN_BTL_LONG"								},
		{ "002" , "BTN_BTL_LONG_PUSH"							},
		{ "002" , "BTN_BTL_MIDDLE"								},
		{ "002" , "BTN_BTL_MIDDLE_PUSH"							},
		{ "002" , "BTN_BTL_SHORT"								},
		{ "002" , "BTN_BTL_SHORT_PUSH"							},
		{ "002" , "BTN_FLEET_NUM"								},
		{ "002" , "BTN_FLEET_NUM_PUSH"							},
		{ "002" , "BTN_RENTAL_NUM"								},
		{ "002" , "BTN_RENTAL_NUM_PUSH"							},
		{ "002" , "BTN_PARTS_COMBO_ALLOW"						},
		{ "002" , "BTN_PARTS_COMBO_ALLOW_PUSH"					},
		{ "002" , "BTN_MENU_DEEDBOX"							},
		{ "002" , "BTN_MENU_DEEDBOX"							},
		{ "002" , "TGL_MENU_SOUND_ON"							},
		{ "002" , "TGL_MENU_SOUND_OFF"							},
		{ "002" , "BTN_RECOVERY"								},
		{ "002" , "BTN_RECOVERY_PUSH"							},
		{ "002" , "BTN_CHART_ENEMY"								},
		{ "002" , "BTN_CHART_ENEMY_PUSH"						},
		{ "002" , "BTN_CHART_LAND"								},
		{ "002" , "BTN_CHART_LAND_PUSH"							},
		{ "002" , "BTN_CHART_PIRATES"							},
		{ "002" , "BTN_CHART_PIRATES_PUSH"						},
		{ "002" , "BTN_CHART_PORT"								},
		{ "002" , "BTN_CHART_PORT_PUSH"							},
		{ "002" , "BTN_CHART_PIRATES_QUEST"						},
		{ "002" , "BTN_CHART_PIRATES_QUEST_PUSH"				},
		{ "002" , "BTN_CHART_ENEMY_QUEST"						},
		{ "002" , "BTN_CHART_ENEMY_QUEST_PUSH"					},
		{ "002" , "BTN_EMBLEM_COLOR"							},
		{ "002" , "BTN_EMBLEM_COLOR_PUSH"						},
		{ "002" , "BTN_TRADE_NOTFORSALE"						},
		{ "002" , "BTN_TRADE_NOTFORSALE_PUSH"					},
		{ "002" , "BTN_BACKLOG"									},
		{ "002" , "BTN_BACKLOG_PUSH"							},
		{ "002" , "BTN_SKIP"									},
		{ "002" , "BTN_SKIP_PUSH"								},
		{ "002" , "BTN_DIG_NOT"									},
		{ "002" , "BTN_DIG_NOT_PUSH"							},
		{ "002" , "BTN_CHART_BOSS"								},
		{ "002" , "BTN_CHART_BOSS_PUSH"							},
		{ "002" , "BTN_CHART_SEMIBOSS"							},
		{ "002" , "BTN_CHART_SEMIBOSS_PUSH"						},
		{ "002" , "BTN_MAIN_PALACE"								},
		{ "002" , "BTN_MAIN_PALACE_PUSH"						},
		{ "002" , "BTN_REPAIR_EVENT"							},
		{ "002" , "BTN_REPAIR_EVENT_PUSH"						},
		{ "002" , "BTN_START_EVENT"								},
		{ "002" , "BTN_START_EVENT_PUSH"						},
		{ "002" , "BTN_BACKMAIN_EVENT"							},
		{ "002" , "BTN_BACKMAIN_EVENT_PUSH"						},
		{ "002" , "BTN_RECOVERY_SPhone"							},
		{ "002" , "BTN_RECOVERY_SPhone_PUSH"					},
		{ "002" , "BTN_MENU_DEEDBOX_SPhone"						},
		{ "002" , "BTN_MENU_DEEDBOX_SPhone"						},
		{ "002" , "BTN_MENU_SCOUT_SPhone"						},
		{ "002" , "BTN_MENU_SCOUT_SPhone_PUSH"					},
		{ "002" , "BTN_MENU_STATE_SPhone"						},
		{ "002" , "BTN_MENU_STATE_SPhone_PUSH"					},
		{ "002" , "BTN_MENU_MENU_SPhone"						},
		{ "002" , "BTN_MENU_MENU_SPhone_PUSH"					},
		{ "002" , "BTN_BACKLOG_SPhone"							},
		{ "002" , "BTN_BACKLOG_SPhone_PUSH"						},
		{ "002" , "BTN_BTL_SKIP_SPhone"							},
		{ "002" , "BTN_BTL_SKIP_SPhone_PUSH"					},
		{ "002" , "BTN_COMMENT_SPhone"							},
		{ "002" , "BTN_COMMENT_SPhone_PUSH"						},
		{ "002" , "BTN_MENU_SOUND"								},
		{ "002" , "BTN_MENU_SOUND_PUSH"							},
		{ "002" , "BTN_MAIN_GUILD"								},
		{ "002" , "BTN_MAIN_GUILD_PUSH"							},
		{ "002" , "BTN_SWICHING"								},
		{ "002" , "BTN_SWICHING_PUSH"							},
		{ "002" , "BTN_SWICHING_SPhone"							},
		{ "002" , "BTN_SWICHING_SPhone_PUSH"					},
		{ "002" , "BTN_UNUSABLE"								},
		{ "002" , "BTN_UNUSABLE_PUSH"							},
		{ "002" , "BTN_MAIN_VS"									},
		{ "002" , "BTN_MAIN_VS_PUSH"							},
		{ "002" , "BTN_EVENT_DIGLIST"							},
		{ "002" , "BTN_EVENT_DIGLIST_PUSH"						},
		{ "002" , "BTN_CHAT"									},
		{ "002" , "BTN_CHAT_PUSH"								},
		{ "002" , "BTN_CHAT_SPhone"								},
		{ "002" , "BTN_CHAT_SPhone_PUSH"						},
		{ "002" , "BTN_MAIN_BASE"								},
		{ "002" , "BTN_MAIN_BASE_PUSH"							},
		{ "002" , "BTN_GENERIC_ARROW_R_S"						},
		{ "002" , "BTN_GENERIC_ARROW_R_PUSH_S"					},
		{ "002" , "BTN_GENERIC_ARROW_L_S"						},
		{ "002" , "BTN_GENERIC_ARROW_L_PUSH_S"					},
		{ "002" , "BTN_BTL_ALLATK"								},
		{ "002" , "BTN_BTL_ALLATK_PUSH"							},
		{ "002" , "BTN_BTL_SKLATK"								},
		{ "002" , "BTN_BTL_SKLATK_PUSH"							},
		{ "002" , "BTN_ORACLE"									},
		{ "002" , "BTN_ORACLE_PUSH"								},
		{ "002" , "BTN_MAIN_WARP"								},
		{ "002" , "BTN_MAIN_WARP_PUSH"							},
		{ "002" , "BTN_MAIN_WARP2"								},
		{ "002" , "BTN_MAIN_WARP2_PUSH"							},
		{ "002" , "BTN_SHIP_BONUS"								},
		{ "002" , "BTN_SHIP_BONUS_PUSH"							},
		{ "002" , "BTN_SEASEARCH_PROVE"						},
		{ "002" , "BTN_SEASEARCH_PROVE_PUSH"					},
		{ "002" , "BTN_EVENT_COOK"								},
		{ "002" , "BTN_EVENT_COOK_PUSH"						},
		{ "002" , "BTN_VILLAGE"									},
		{ "002" , "BTN_VILLAGE_PUSH"							},
	};

	// テキストCG用のリスト
	string[,] TBL_TEXTCG = 
	{												
		// ファイル名
		// Index(0:アトラス番号)
		// Index(1:パス名)
		{ "" , ""							},
		{ "001" , "TXTCG_BATTLE"			},
		{ "001" , "TXTCG_DEFEAT"			},
		{ "001" , "TXTCG_DROW"				},
		{ "001" , "TXTCG_LOSE"				},
		{ "001" , "TXTCG_PERFECT"			},
		{ "001" , "TXTCG_WIN"				},
		{ "001" , "TXTCG_BURST"				},
		{ "001" , "TXTCG_GOOD"				},
		{ "001" , "TXTCG_GREAT"				},
		{ "001" , "TXTCG_E"					},
		{ "001" , "TXTCG_D"					},
		{ "001" , "TXTCG_C"					},
		{ "001" , "TXTCG_B"					},
		{ "001" , "TXTCG_A"					},
		{ "001" , "TXTCG_S"					},
		{ "001" , "TXTCG_DISCOVER_BASE"		},
		{ "001" , "TXTCG_DISCOVER_PORT"		},
		{ "001" , "TXTCG_ENEMY_ATACK"		},
		{ "001" , "TXTCG_ENEMY_DISCOVER"	},
		{ "001" , "TXTCG_LOST"				},
		{ "001" , "TXTCG_RECOVERY"			},
		{ "001" , "TXTCG_GET"				},
		{ "001" , "TXTCG_DAMAGE"			},
		{ "001" , "TXTCG_REVOLT"			},
		{ "001" , "TXTCG_RUNOUT_FOOD"		},
		{ "001" , "TXTCG_USE_ITEM"			},
		{ "001" , "TXTCG_SINKING"			},
		{ "001" , "TXTCG_CREW"				},
		{ "001" , "TXTCG_DURABILITY"		},
		{ "001" , "TXTCG_BTL_EVEN"			},
		{ "001" , "TXTCG_BTL_GOOD"			},
		{ "001" , "TXTCG_BTL_BAD"			},
		{ "001" , "TXTCG_PRICE_UP"			},
		{ "001" , "TXTCG_PRICE_DOWN"		},
		{ "001" , "TXTCG_CLASS_GET"			},
		{ "001" , "TXTCG_CLASS_04"			},
		{ "001" , "TXTCG_CLASS_05"			},
		{ "001" , "TXTCG_CLASS_06"			},
		{ "001" , "TXTCG_CLASS_07"			},
		{ "001" , "TXTCG_CLASS_08"			},
		{ "001" , "TXTCG_CLASS_09"			},
		{ "001" , "TXTCG_CLASS_10"			},
		{ "001" , "TXTCG_CLASS_11"			},
		{ "001" , "TXTCG_NEWTRADEGOODS"		},
		{ "001" , "TXTCG_TRADEGOODS_PROGRESS"},
		{ "001" , "TXTCG_GET_OFFICER"		},
		{ "001" , "TXTCG_NEW"				},
		{ "001" , "TXTCG_PREMIUM_SERVICE"    },
		
		{ "002" , "TXTCG_DIG_FLOOR_CLEAR"	},
		{ "002" , "TXTCG_DIG_ALL_CLEAR"		},
		{ "002" , "TXTCG_FAILURE"			},
		{ "002" , "TXTCG_SUCCESS"			},
		{ "002" , "TXTCG_HISTORY_CLEAR"		},
		{ "002" , "TXTCG_HISTORY_CLEAR_FLARE"},
		{ "002" , "TXTCG_RARE"				},
		{ "002" , "TXTCG_SRARE"				},
		{ "002" , "TXTCG_MORAL_MAX"			},
		{ "002" , "TXTCG_SKIL_AQUIRE"		},
		{ "002" , "TXTCG_PRFECT_REPIR"		},
		{ "002" , "TXTCG_BIG_SUCCESS"		},
		{ "002" , "TXTCG_LOGIN_01"			},
		{ "002" , "TXTCG_LOGIN_02"			},
		{ "002" , "TXTCG_LOGIN_03"			},
		{ "002" , "TXTCG_LOGIN_04"			},
		{ "002" , "TXTCG_LOGIN_05"			},
		{ "002" , "TXTCG_LOGIN_06"			},
		{ "002" , "TXTCG_LOGIN_07"			},
		{ "002" , "TXTCG_LOGIN_08"			},
		{ "002" , "TXTCG_LOGIN_COLOR_01"	},
		{ "002" , "TXTCG_LOGIN_COLOR_02"	},
		{ "002" , "TXTCG_LOGIN_COLOR_03"	},
		{ "002" , "TXTCG_LOGIN_COLOR_04"	},
		{ "002" , "TXTCG_LOGIN_COLOR_05"	},
		{ "002" , "TXTCG_LOGIN_COLOR_06"	},
		{ "002" , "TXTCG_LOGIN_COLOR_07"	},
		{ "002" , "TXTCG_LOGIN_COLOR_08"	},
		{ "002" , "TXTCG_LVUP_STR_LVUP"		},
		{ "002" , "TXTCG_CHART_STR_GET"		},
		{ "002" , "TXTCG_SKILL_STR_EMIT"	},
		{ "002" , "TXTCG_Rank_X"			},
		{ "002" , "TXTCG_Rank_S"			},
		{ "002" , "TXTCG_Rank_A"			},
		{ "002" , "TXTCG_Rank_B"			},
		{ "002" , "TXTCG_Rank_C"			},
		{ "002" , "TXTCG_Rank_D"			},
		{ "002" , "TXTCG_stamp"				},
		{ "002" , "TXTCG_stamp_get"			},
		{ "002" , "TXTCG_stamp_flash"		},
		{ "002" , "TXTCG_stamp_get_flash"	},
		{ "002" , "TXTCG_SEAMAP_ALL_CLEAR"	},
		{ "002" , "TXTCG_SEAMAP_ALL_CLEAR_flash"},
		{ "002" , "TXTCG_GUILDBONUS"		},
		{ "002" , "TXTCG_BREAKT"            },

		{ "003" , "TXTCG_BARGAIN"          },
		{ "003" , "TXTCG_DISCOVER_BASE"	     },
		{ "003" , "TXTCG_DISCOVER_PORT"	     },
		{ "003" , "TXTCG_EVENT_COMPLETE"	     },
		{ "003" , "TXTCG_EVENT_LVCLEAR"	     },
		{ "003" , "TXTCG_FASHION"           },
		{ "003" , "TXTCG_GOLDRUSH"          },
		{ "003" , "TXTCG_RESERCH_FINISH"	     },
		{ "003" , "TXTCG_GOLDRUSH_S"         },
		{ "003" , "TXTCG_DISCOVER"          },
		{ "003" , "TXTCG_EVENT_BOSS_APPEAR" },
		{ "003" , "TXTCG_EVENT_RESULT_2WINS" },
		{ "003" , "TXTCG_EVENT_RESULT_3WINS" },
		{ "003" , "TXTCG_EVENT_RESULT_BOSS"  },
		{ "003" , "TXTCG_EVENT_RESULT_WINSBASE" },

		{ "003" , "TXTCG_V_CHANCE"        },
		{ "003" , "TXTCG_V_CHANCE_S"      },
		{ "003" , "TXTCG_DOUBLE_CHANCE"   },
		{ "003" , "TXTCG_DOUBLE_CHANCE_S" },
		{ "003" , "TXTCG_NEXT_CHANCE"     },
		{ "003" , "TXTCG_NEXT_CHANCE_S"   },
		{ "003" , "TXTCG_THREE_CHANCE"    },
		{ "003" , "TXTCG_THREE_CHANCE_S"  },
		{ "003" , "TXTCG_ZERO_CHANCE"     },
		{ "003" , "TXTCG_ZERO_CHANCE_S"   },

		{ "004" , "TXTCG_RECOVER_CHANCE"      },
		{ "004" , "TXTCG_RECOVER_CHANCE_S"    },
		{ "004" , "TXTCG_STRIKE_CHANCE"       },
		{ "004" , "TXTCG_STRIKE_CHANCE_S"     },
		{ "004" , "TXTCG_ECONOMY_CHANCE"      },
		{ "004" , "TXTCG_ECONOMY_CHANCE_S"    },
		{ "004" , "TXTCG_VS_STRIKE_CHANCE"    },
		{ "004" , "TXTCG_VS_STRIKE_CHANCE_S"  },
		{ "004" , "TXTCG_NP_CHANCE"           },
		{ "004" , "TXTCG_NP_CHANCE_S"         },
		{ "004" , "TXTCG_VS_DOUBLE_CHANCE"    },
		{ "004" , "TXTCG_VS_DOUBLE_CHANCE_S"  },
		{ "004" , "TXTCG_MERITS_CHANCE"       },
		{ "004" , "TXTCG_MERITS_CHANCE_S"     },

		{ "005" , "TXTCG_ASTRAL_CHANCE"      },
		{ "005" , "TXTCG_ASTRAL_CHANCE_S"    },
		{ "005" , "TXTCG_EV_ECONOMY_CHANCE"  },
		{ "005" , "TXTCG_EV_ECONOMY_CHANCE_S"},
		{ "005" , "TXTCG_GUILD_CHANCE"       },
		{ "005" , "TXTCG_GUILD_CHANCE_S"     },
		{ "005" , "TXTCG_SKILL_CHANCE"       },
		{ "005" , "TXTCG_SKILL_CHANCE_S"     },
		{ "005" , "TXTCG_CLASS_UP"           },
		{ "005" , "TXTCG_CLASS_DOWN"         },
		{ "005" , "TXTCG_COLOR_CHANCE"       },
		{ "005" , "TXTCG_COLOR_CHANCE_S"     },
		{ "005" , "TXTCG_POINT_CHANCE"       },
		{ "005" , "TXTCG_POINT_CHANCE_S"     },						
		{ "005" , "TXTCG_DURABILITY_2"       },
		{ "005" , "TXTCG_RAIDENEMY_HP"       },	
		{ "005" , "TXTCG_FINISHED"           },
		{ "005" , "TXTCG_CHARGE_MAX"         },	
	};

	// 商材CG用
	string[,] TBL_PRODUCTCG =
	{       
		// ファイル名
		// Index(0:アトラス番号)
		// Index(1:パス名)
		{ "" , ""								},
		{ "001" , "LVUP_LINE"					},
		{ "001" , "LVUP_SHIP"					},
		{ "001" , "LVUP_SHIP_MASK"				},
		{ "001" , "pyramid_01_flash"			},
		{ "001" , "pyramid_02_flash"			},
		{ "001" , "pyramid_03_flash"			},
		{ "001" , "pyramid_04_flash"			},
		{ "001" , "pyramid_05_flash"			},
		{ "001" , "pyramid_00"					},
		{ "001" , "pyramid_01"					},
		{ "001" , "pyramid_02"					},
		{ "001" , "pyramid_03"					},
		{ "001" , "pyramid_04"					},
		{ "001" , "pyramid_05"					},
		{ "001" , "LVUP_WIND_01"				},
		{ "001" , "LVUP_WIND_02"				},
		{ "001" , "LVUP_WIND_03"				},
		{ "001" , "LVUP_WIND_04"				},
		{ "001" , "LVUP_WIND_05"				},
		{ "001" , "LVUP_WIND_06"				},
		{ "001" , "LVUP_WIND_07"				},
		{ "001" , "LVUP_WIND_08"				},
		{ "001" , "LVUP_WIND_09"				},
		{ "001" , "LVUP_WIND_10"				},
		{ "001" , "LVUP_WIND_11"				},
		{ "001" , "LVUP_WIND_12"				},
		{ "001" , "LVUP_WIND_13"				},
		{ "001" , "LVUP_WIND_14"				},
		{ "001" , "LVUP_WIND_15"				},
		{ "001" , "LVUP_WIND_16"				},
		{ "001" , "LVUP_WIND_17"				},
		{ "001" , "LVUP_WIND_18"				},
		{ "001" , "LVUP_WIND_19"				},
		{ "001" , "LVUP_WIND_20"				},
		{ "001" , "LVUP_WIND_21"				},
		{ "001" , "LVUP_WIND_22"				},
		{ "001" , "LVUP_WIND_23"				},
		{ "001" , "LVUP_WIND_24"				},
		{ "001" , "SCOUT_BACK"					},
		{ "001" , "SCOUT_BACK_GRAD"				},
		{ "001" , "SCOUT_RING"					},
		{ "001" , "SCOUT_SPHERE"				},
		{ "001" , "bg_effect"					},
		{ "001" , "bg_cover_00"					},

		{ "002" , "DUEL_BACK"					},
		{ "002" , "DUEL_CHARA1_0"				},
		{ "002" , "DUEL_CHARA1_1"				},
		{ "002" , "DUEL_CHARA2_0"				},
		{ "002" , "DUEL_CHARA2_1"				},
		{ "002" , "DUEL_SWORD"					},
		{ "002" , "DUEL_SWORD01"				},
		{ "002" , "DUEL_SWORD02"				},
		{ "002" , "DUEL_SWORD03"				},
		{ "002" , "DUEL_SWORD04"				},
		{ "002" , "DUEL_SWORD05"				},
		{ "002" , "DUEL_SWORD06"				},
		{ "002" , "RING"						},
		{ "002" , "WND_FRAME_PARTITION"			},

		{ "003" , "SKILL_BACK01"				},
		{ "003" , "SKILL_BACK02"				},
		{ "003" , "TRE_BOX01"					},
		{ "003" , "TRE_BOX02"					},
		{ "003" , "TRE_BOX03"					},
		{ "003" , "TRE_BOX04"					},
		{ "003" , "TRE_BOX05"					},
		{ "003" , "TRE_BOX06"					},
		{ "003" , "TRE_BOX07"					},
		{ "003" , "TRE_FLARE"					},
		{ "003" , "LIGHT_BALL"					},
		{ "003" , "CHART_BASE"					},
		{ "003" , "CHART_GRAPHIC"				},
		{ "003" , "CHART_OPENING_ROLL"			},
		{ "003" , "CHART_ROLL"					},
		{ "003" , "eff_rada"					},
		{ "003" , "Light_01"					},
		{ "003" , "back_light_00"				},
		{ "003" , "back_light_01"				},

		{ "004" , "compass_00"					},
		{ "004" , "compass_01"					},
		{ "004" , "compass_flash"				},
		{ "004" , "stone_00"					},
		{ "004" , "stone_flash"					},
		{ "004" , "ship_all"					},
		{ "004" , "Venus_01"					},
		{ "004" , "Wind_00"						},
		{ "004" , "Wind_01"						},
		{ "004" , "BREAKT_ITEM_00"				},
		{ "004" , "BREAKT_ITEM_01"				},
		{ "004" , "BREAKT_ITEM_02"				},
		{ "004" , "BREAKT_ITEM_03"				},

		{ "005" , "ship_broken"					},
		{ "005" , "ship_broken_flash"			},
		{ "005" , "hammer"						},
		{ "005" , "attack_effect"				},
	};

	/// <summary>
	/// Unlike the other tables, rows here are matched to E_SYS_TUTORIAL_CG members by declaration
	/// order, so row k serves the k-th declared member whatever its numeric value. Row 0 goes to
	/// the first declared member, giving it the atlas name ATLAS_TUTORIAL_ with no number. Atlas
	/// numbers need not ascend because each row carries its own. Members that land on the "000"
	/// rows get atlas ATLAS_TUTORIAL_000 and an empty sprite name. Rows past the member count are
	/// never read.
	/// </summary>
	string[,] TBL_TUTORIAL = 
	{       
		// ファイル名
		// Index(0:アトラス番号)
		// Index(1:パス名)
		{ "" , ""								},
		{ "001" , "TUTORIAL_CG_ROUTE_00"		},
		{ "001" , "TUTORIAL_CG_ROUTE_01"		},
		{ "001" , "TUTORIAL_CG_DECK_00"			},
		{ "001" , "TUTORIAL_CG_DECK_01"			},
		{ "001" , "TUTORIAL_CG_TRADE_00"		},
		{ "001" , "TUTORIAL_CG_TRADE_01"		},
		{ "001" , "TUTORIAL_CG_BATTLE_00"		},

		{ "002" , "TUTORIAL_CG_CHARA_COMPOSITE_00"	},
		{ "002" , "TUTORIAL_CG_DOCK_REPAIR_00"		},
		{ "002" , "TUTORIAL_CG_DOCK_EQUIP_00"		},
		{ "002" , "TUTORIAL_CG_EXCAVATION_00"		},

		{ "003" , "TUTORIAL_CG_MAP_CHANGE_00"	},

		{ "002" , "TUTORIAL_CG_QUEST_REPORT_00"	},
		{ "002" , "TUTORIAL_CG_SEAGAME_00"		},
		{ "002" , "TUTORIAL_CG_COMPASS"			},
		{ "003" , "TUTORIAL_CG_BATTLE_01"		},
		{ "003" , "TUTORIAL_CG_BATTLE_02"		},
		{ "003" , "TUTORIAL_CG_BATTLE_03"		},
		{ "003" , "TUTORIAL_CG_CHART"			},
		{ "001" , "TUTORIAL_CG_TRADE_02"		},
		{ "003" , "TUTORIAL_CG_IBERIA"			},

		{ "004" , "TUTORIAL_CG_MEDITERRANEAN"	},
		{ "004" , "TUTORIAL_CG_CENTRALEUROPE"	},

		{ "004" , "TUTORIAL_CG_ROUTE_00_SP"		},
		{ "004" , "TUTORIAL_CG_ROUTE_01_SP"		},
		{ "004" , "TUTORIAL_CG_TRADE_00_SP"		},
		{ "004" , "TUTORIAL_CG_TRADE_01_SP"		},
		{ "004" , "TUTORIAL_CG_DOCK_EQUIP_00_SP"		},


		{ "000" , ""							},
		{ "000" , ""							},
		{ "000" , ""							},
		{ "000" , ""							},
		{ "000" , ""							},
		{ "000" , ""							},
		{ "000" , ""							},
		{ "000" , ""							},
	};

	/// <summary>
	/// Indexed by E_SYS_STILL_EVENT value. Rows 1–4 resolve to ATLAS_EVENT_STILL_001 and rows 5–7
	/// to ATLAS_EVENT_STILL_002. These are reached through AtlasStillEventCG, separately from the
	/// numbered ST_EVENT_ stills that AtlasStillEvent computes from a formula.
	/// </summary>
	string[,] TBL_STILL_EVENT = 
	{       
		// ファイル名
		// Index(0:アトラス番号)
		// Index(1:パス名)
		{ "" , ""								},
		{ "001" , "ST_EVENT_STILL_01"			},
		{ "001" , "ST_EVENT_STILL_02"			},
		{ "001" , "ST_EVENT_STILL_03"			},
		{ "001" , "ST_EVENT_STILL_04"			},

		{ "002" , "ST_EVENT_STILL_05"			},
		{ "002" , "ST_EVENT_STILL_06"			},
		{ "002" , "ST_EVENT_STILL_07"			},
	};

	// 村背景
	string[,] TBL_VILLAGE = 
	{ 
		// ファイル名
		// Index(0:アトラス番号)
		// Index(1:パス名)
		{ "" , ""						},
		{ "001" , "VILLAGE_BASE_01"		},
		{ "001" , "VILLAGE_CURSOR_01"	},
	};

	/// <summary>
	/// Same two-column layout, with an empty row 0 and then two rows with atlas numbers 001 and
	/// 002. The logo methods below use the fixed name ATLAS_LOGO as both atlas and sprite name.
	/// </summary>
	string[,] TBL_LOGOS =
	{					
		// ファイル名
		// Index(0:アトラス番号)
		// Index(1:パス名)
		{ "" , ""							},
		{ "001" , "d_logo"					},
		{ "002" , "cayenne_logo"			},
	};

	#endregion

	#region singleton object

	/// <summary>
	/// Backing field for Inst, null until the first access. Unity's overloaded equality makes a
	/// destroyed component compare equal to null, so after the object is destroyed Inst searches
	/// and initialises again.
	/// </summary>
	static MgrGVAtlas	instance;
	/// <summary>
	/// Cache keyed by atlas name, not by sprite name. InitInternal creates it, LocalLoad adds to
	/// it, and ClearAtlas removes entries. Table kinds with an unknown ID produce the key "", which
	/// is treated like any other name.
	/// </summary>
	Dictionary<string , UIAtlas>	m_htAtlas;
	/// <summary>
	/// Selects which static WWW dictionary GetWWWTexture reads. Values run 0 to 5 in declaration
	/// order.
	/// </summary>
	public enum E_WWW_TEXTURE
	{				//	タイプ名
		MENU	= 0 ,	//	メニュー
		ICON	 ,	//	アイコン
		EXP1	 ,	//	広告1
		EXP2	 ,	//	広告2
		EXP3	 ,	//	広告3
		/// <summary>
		/// BANNER maps to WWW_SP_BANNER, not to one of the WWW_EX_ dictionaries.
		/// </summary>
		BANNER	 ,	//	バナー
	} ;
	/// <summary>
	/// Static, so every instance shares it. Keys are whatever int the storing code chooses, and
	/// GetWWWTexture reads the texture of the stored WWW under that key. InitInternal replaces it
	/// with an empty dictionary.
	/// </summary>
	public static Dictionary<int , WWW> WWW_EX_MENU;		//	楽天メニュー
	public static Dictionary<int , WWW> WWW_EX_ICON;		//	楽天アイコン
	public static Dictionary<int , WWW> WWW_EX_EXP1;		//	楽天広告エリア１
	public static Dictionary<int , WWW> WWW_EX_EXP2;		//	楽天広告エリア２
	public static Dictionary<int , WWW> WWW_EX_EXP3;		//	楽天広告エリア３
	/// <summary>
	/// Read by GetWWWTexture for E_WWW_TEXTURE.BANNER.
	/// </summary>
	public static Dictionary<int , WWW> WWW_SP_BANNER;		//	施策面バナー
	/// <summary>
	/// Starts false. This class neither sets nor reads either download flag.
	/// </summary>
	public bool bWWWDownloadEnd = false;					//  バナーのダウンロード完了
	public bool bWWWBannerDownloadEnd = false;				// 施策面バナーのダウンロード
	/// <summary>
	/// Fixed event size returned by WidthEvent and HeightEvent without loading any atlas. These
	/// sizes are static and not readonly, so a change at run time affects every later call.
	/// </summary>
	public static int	WIDTH_EVENT 		= 960;
	public static int	HEIGHT_EVENT 		= 600;	
	/// <summary>
	/// Officer image size, returned by WidthOfficer and HeightOfficer for any ID.
	/// </summary>
	public static int	WIDTH_OFFICER 		= 340;
	public static int	HEIGHT_OFFICER 		= 452;
	/// <summary>
	/// Officer face size, returned for any ID, including IDs above 3000 that resolve to an icon
	/// sprite.
	/// </summary>
	public static int	WIDTH_OFFICER_FACE 	= 128;
	public static int	HEIGHT_OFFICER_FACE = 128;
	/// <summary>
	/// Item still size. Every item ID reports 64 by 64, whatever its atlas.
	/// </summary>
	public static int	WIDTH_STILL_ITEM 	= 64;
	public static int	HEIGHT_STILL_ITEM 	= 64;
	/// <summary>
	/// Event still size, 256 by 88, for the numbered ST_EVENT_ stills.
	/// </summary>
	public static int	WIDTH_STILL_EVENT 	= 256;
	public static int	HEIGHT_STILL_EVENT 	= 88;	
	/// <summary>
	/// Scout still size, 260 by 94.
	/// </summary>
	public static int	WIDTH_STILL_SCOUT 	= 260;
	public static int	HEIGHT_STILL_SCOUT 	= 94;
	/// <summary>
	/// Ship still size.
	/// </summary>
	public static int	WIDTH_STILL_SHIP 	= 64;
	public static int	HEIGHT_STILL_SHIP 	= 64;
	/// <summary>
	/// Trade goods still size.
	/// </summary>
	public static int	WIDTH_STILL_TRADE 	= 64;
	public static int	HEIGHT_STILL_TRADE 	= 64;
	/// <summary>
	/// Discovery still size, shared by the unique and the general series.
	/// </summary>
	public static int	WIDTH_STILL_DISCOVERY 	= 128;
	public static int	HEIGHT_STILL_DISCOVERY 	= 128;
	/// <summary>
	/// Ship part size, returned for all five part bands alike.
	/// </summary>
	public static int	WIDTH_SHIP_PART 	= 64;
	public static int	HEIGHT_SHIP_PART 	= 64;
	/// <summary>
	/// EX menu width. It pairs with HEIGHT_EX_MENU for a 220 by 70 area, returned by WidthExMenu
	/// and HeightExMenu.
	/// </summary>
	public static int	WIDTH_EX_MENU		= 220;
	/// <summary>
	/// EX small width. It pairs with HEIGHT_EX_SMALL for 210 by 100.
	/// </summary>
	public static int   WIDTH_EX_SMALL		= 210;
	/// <summary>
	/// EX large width. It pairs with HEIGHT_EX_LARGE for 492 by 320.
	/// </summary>
	public static int	WIDTH_EX_LARGE		= 492;
	/// <summary>
	/// EX icon width. It pairs with HEIGHT_EX_ICON for 138 by 34.
	/// </summary>
	public static int   WIDTH_EX_ICON		= 138;
	public static int	HEIGHT_EX_MENU		= 70;
	public static int	HEIGHT_EX_SMALL   	= 100;
	public static int	HEIGHT_EX_LARGE		= 320;
	public static int	HEIGHT_EX_ICON		= 34;
	/// <summary>
	/// Returned by WidthChartFog and HeightChartFog for every fog ID.
	/// </summary>
	public static int	WIDTH_CHART_FOG		= 320;		// 霧オブジェクトの横サイズ
	public static int	HEIGHT_CHART_FOG	= 320;		// 霧オブジェクトの縦サイズ
	/// <summary>
	/// Per-kind copies of the tables, keyed by enum value. Each holds an atlas number and a sprite
	/// name.
	/// </summary>
	private Dictionary<int , string[]>	m_htIcon; 
	/// <summary>
	/// Keyed by E_SYS_BTN value and filled by InitInternal. Each entry is a two-element array of
	/// atlas suffix and sprite name.
	/// </summary>
	private Dictionary<int , string[]>	m_htBtn;   
	/// <summary>
	/// Keyed by E_SYS_TEXTCG value.
	/// </summary>
	private Dictionary<int , string[]>	m_htTextCG;
	/// <summary>
	/// Keyed by E_SYS_PRODCUTCG value.
	/// </summary>
	private Dictionary<int , string[]>	m_htProductCG;
	/// <summary>
	/// Keyed by E_SYS_TUTORIAL_CG value, but filled by declaration position, as TBL_TUTORIAL
	/// describes.
	/// </summary>
	private Dictionary<int , string[]>	m_htTutorialCG;
	/// <summary>
	/// Keyed by E_SYS_STILL_EVENT value. AtlasStillEventCG and PathStillEventCG read it.
	/// </summary>
	private Dictionary<int , string[]>	m_htStillEvent;
	/// <summary>
	/// Keyed by E_SYS_VILLAGE value.
	/// </summary>
	private Dictionary<int , string[]>	m_htVillage;

	/// <summary>
	/// Item counts per atlas used by the grouping formulas. Changing one renumbers every atlas name
	/// for that kind.
	/// </summary>
	public static int	NUM_OFFICER_IN_ATLAS		= 6;
	/// <summary>
	/// Used by AtlasOfficerFacePath in all three face bands. For example, officer faces 1–49 share
	/// ATLAS_OFFICER_FACE_001.
	/// </summary>
	public static int	NUM_OFFICER_FACE_IN_ATLAS	= 49;
	/// <summary>
	/// Used for both discovery series. IDs 1–49 share atlas 001, and general IDs 5001–5049 share
	/// ATLAS_DISCOVERY_GENERAL_001.
	/// </summary>
	public static int	NUM_DISCOVERY_IN_ATLAS		= 49;
	public static int	NUM_EX_LARGE_IN_ATLAS		= 6;
	/// <summary>
	/// IDs 1–33 share ATLAS_ST_EVENT_001, and 34–66 share 002.
	/// </summary>
	public static int	NUM_ST_EVENT_IN_ATLAS		= 33;
	/// <summary>
	/// IDs 1–30 share ATLAS_ST_SCOUT_001, and 31 starts 002.
	/// </summary>
	public static int	NUM_ST_SCOUT_IN_ATLAS		= 30;
	/// <summary>
	/// IDs 1–100 share ATLAS_ST_ITEM_001.
	/// </summary>
	public static int	NUM_ST_ITEM_IN_ATLAS		= 100;
	/// <summary>
	/// IDs 1–49 share ATLAS_ST_SHIP_001, and 50 starts 002.
	/// </summary>
	public static int	NUM_ST_SHIP_IN_ATLAS		= 49;
	/// <summary>
	/// IDs 1–400 share ATLAS_ST_TRADE_001, and 401 starts 002.
	/// </summary>
	public static int	NUM_ST_TRADE_IN_ATLAS		= 400;
	public static int	NUM_ST_EX_MENU_IN_ATLAS		= 56;
	public static int	NUM_ST_EX_SMALL_IN_ATLAS	= 40;
	public static int	NUM_ST_EX_ICON_IN_ATLAS		= 42;

    /// <summary>
    /// Toggled by every AtlasExLargePath call. It is per instance and starts false, so the first
    /// call returns atlas 2.
    /// </summary>
    private bool m_bUseMainAtlasLarge = false;
    /// <summary>
    /// Toggled by every AtlasExSmallPath call. It starts false, so the first call picks from the
    /// set 4–6.
    /// </summary>
    private bool m_bUseMainAtlasSmall = false;

	public static MgrGVAtlas Inst	
	{												// プロパティ
		// Every static helper calls Inst, often twice in one expression. After the first access
		// this check is a single comparison, and initialisation is skipped.
		get
		{
			// The first access finds an existing component, then tries the prefab, and finally
			// creates a bare object. Init runs only here, so any instance found in the scene is
			// initialised on first use of Inst.
			if (instance == null)					// 空の時探す
			{										// インスタンスの探索
				// FindObjectOfType searches only active objects, so an inactive MgrGVAtlas in the
				// scene is passed over and a new one is made.
				instance = FindObjectOfType(typeof(MgrGVAtlas)) as MgrGVAtlas;
				if(instance == null)				// 探しても無い時
				{									// プレハブから生成
					// Clones the prefab under Resources path MgrApp/MgrGVAtlas and takes its
					// MgrGVAtlas component as the singleton.
					GameObject railsPrefab = (GameObject)Instantiate( Resources.Load( "MgrApp/MgrGVAtlas" ) );
					if ( railsPrefab != null )
					{
						instance = railsPrefab.GetComponent<MgrGVAtlas>();
					}
					// Reached when the clone carries no MgrGVAtlas component. A bare GameObject
					// named MgrGVAtlas is built and the component is added to it.
					if (instance == null)				// インスタンスが無い時
					{									// 新たなオブジェクトを生成 + インスタンスを登録
						GameObject	singleton = new GameObject("MgrGVAtlas");
						instance = singleton.AddComponent<MgrGVAtlas>();
					}
					
						// GameObject.Find matches active objects by name, so an inactive Managers
						// object is not found and a second one is created.
						GameObject	objManager = GameObject.Find("Managers");
									
						if( objManager == null )
						{
							objManager = new GameObject("Managers");
							// Only a newly created Managers object is marked to survive scene
							// loads. An existing one is used as it is.
							DontDestroyOnLoad(objManager);
						}//if
									
						// Parenting to Managers applies only to instances from the prefab or newly
						// created ones, not to one already found in the scene.
						instance.transform.parent = objManager.transform;
				}
					//初期化
					instance.InitInternal();
			}									
			// On later calls the instance is returned as is, without running InitInternal again.
			return instance;										// インスタンスを返す
		}
	}

	#endregion

	#region MonoBehaviour main functions

	/// <summary>
	/// No per-frame work. Setup happens through Inst.
	/// </summary>
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	#endregion

	#region Public Common Atlas

	// チャート用アトラス
	public static UIAtlas AtlasChart( int _id , int _type)
	{
		// Inst is read twice here, but only the first read can initialise. The same chart ID
		// always reaches the same cache key, so repeated calls share one UIAtlas.
		return Inst.Atlas( Inst.AtlasChartPath( _id , _type) );
	}

	// アイコン用アトラス
	public static UIAtlas AtlasIcon( int _id )
	{
		// An ID outside E_SYS_ICON gives an empty atlas name, which is passed to Atlas unchanged.
		return Inst.Atlas( Inst.AtlasIconPath(_id) );
	}

	// ボタン用アトラス
	public static UIAtlas AtlasBtn( int _id )
	{
		// Button atlases are ATLAS_BTN_001 or ATLAS_BTN_002, following the TBL_BTN row for the ID.
		return Inst.Atlas( Inst.AtlasBtnPath( _id ) );
	}

	// イベント用アトラス
	public static UIAtlas AtlasEvent( int _id )
	{
		// The atlas name is ATLAS_EVENT_MAIN_ plus the ID padded to three digits. For example, 7
		// gives ATLAS_EVENT_MAIN_007.
		return Inst.Atlas( Inst.AtlasEventPath( _id ) );
	}

	// 配下用アトラス
	public static UIAtlas AtlasOfficer( int _id )
	{
		// The atlas is chosen by ID band and grouped six to an atlas, as AtlasOfficerPath
		// computes.
		return Inst.Atlas( Inst.AtlasOfficerPath( _id ) );
	}

	// 配下フェイス用アトラス
	public static UIAtlas AtlasOfficerFace( int _id )
	{
		// IDs above 3000 load an icon atlas here, not a face atlas.
		return Inst.Atlas( Inst.AtlasOfficerFacePath( _id ) );
	}

	// 商材CG用アトラス
	public static UIAtlas AtlasProductCG( int _id )
	{
		// Resolves through TBL_PRODUCTCG to ATLAS_PRODUCT_001 through 005.
		return Inst.Atlas( Inst.AtlasProductCGPath( _id ) );
	}

	// イベントスチル用アトラス
	public static UIAtlas AtlasStillEvent( int _id )
	{
		// Computed from the ID in groups of 33, with no table lookup.
		return Inst.Atlas( Inst.AtlasStillEventPath( _id ) );
	}

	public static UIAtlas AtlasStillEventfromWWW( int _id )
	{
		// Always loads ATLAS_ST_EVENT_TMP_001, so every ID shares one cached atlas.
		return Inst.Atlas( Inst.AtlasStillEventfromWWWPath( _id ) );
	}

	// スカウト用アトラス
	public static UIAtlas AtlasStillScout( int _id )
	{
		// Scout atlases hold 30 IDs each.
		return Inst.Atlas( Inst.AtlasStillScoutPath( _id ) );
	}

	// アイテム用アトラス
	public static UIAtlas AtlasStillItem( int _id )
	{
		// Item atlases hold 100 IDs each.
		return Inst.Atlas( Inst.AtlasStillItemPath( _id ) );
	}

	// シップ用アトラス
	public static UIAtlas AtlasStillShip( int _id )
	{
		// Ship atlases hold 49 IDs each.
		return Inst.Atlas( Inst.AtlasStillShipPath( _id ) );
	}

	// 交易品用アトラス
	public static UIAtlas AtlasStillTrade( int _id )
	{
		// Trade atlases hold 400 IDs each.
		return Inst.Atlas( Inst.AtlasStillTradePath( _id ) );
	}

	// ディスカバリー用アトラス
	public static UIAtlas AtlasStillDiscovery( int _id )
	{
		// IDs from 5000 up go to the general series, and lower IDs go to the unique series.
		return Inst.Atlas( Inst.AtlasStillDiscoveryPath( _id ) );
	}

	// テキストCG用アトラス
	public static UIAtlas AtlasTextCG( int _id )
	{
		// Resolves through TBL_TEXTCG to ATLAS_TEXTCG_001 through 005.
		return Inst.Atlas( Inst.AtlasTextCGPath( _id ) );
	}

	// チュートリアルCG用アトラス
	public static UIAtlas AtlasTutorialCG( int _id )
	{
		// Resolves through the position-filled tutorial dictionary.
		return Inst.Atlas( Inst.AtlasTutorialCGPath( _id ) );
	}

	// イベントスチルCG用アトラス
	public static UIAtlas AtlasStillEventCG( int _id )
	{
		// Resolves through TBL_STILL_EVENT to ATLAS_EVENT_STILL_001 or 002.
		return Inst.Atlas( Inst.AtlasStillEventCGPath( _id ) );
	}

	// 施設情報用アトラス
	public static UIAtlas AtlasViewCapital( int _id )
	{
		// One atlas per capital ID, for example 3 gives ATLAS_CAPITAL_003.
		return Inst.Atlas( Inst.AtlasViewCapitalPath( _id ) );
	}

	// 施設情報用アトラス
	public static UIAtlas AtlasViewCulture( int _id , int _dev)
	{
		// The atlas number is the ID plus a development offset clamped to 0–2.
		return Inst.Atlas( Inst.AtlasViewCulturePath( _id , _dev) );
	}

	// 施設情報用アトラス
	public static UIAtlas AtlasViewFacility( int _id )
	{
		// One atlas per facility ID. ID 36 gives ATLAS_FACILITY_036, which ClearAtlas keeps.
		return Inst.Atlas( Inst.AtlasViewFacilityPath( _id ) );
	}

	// 村用アトラス
	public static UIAtlas AtlasVillage( int _id )
	{
		// Resolves through TBL_VILLAGE. Both shown rows use ATLAS_VILLAGE_001.
		return Inst.Atlas( Inst.AtlasVillagePath( _id ) );
	}

	// シップパーツ装飾
	public static UIAtlas AtlasShipCannon(int _id)
	{
		// The atlas name does not depend on the ID, so every cannon part shares one cached atlas.
		return Inst.Atlas( Inst.AtlasShipCannonPath(_id) );
	}

	/// <summary>
	/// Fixed name. All armor parts share ATLAS_ST_SHIP_ARMOR.
	/// </summary>
	public static UIAtlas AtlasShipArmor(int _id)
	{
		return Inst.Atlas( Inst.AtlasShipArmorPath(_id) );
	}
	
	/// <summary>
	/// Fixed name. All figure parts share ATLAS_ST_SHIP_FIGURE.
	/// </summary>
	public static UIAtlas AtlasShipFigure(int _id)
	{
		return Inst.Atlas( Inst.AtlasShipFigurePath(_id) );
	}

	/// <summary>
	/// Fixed name. All symbol parts share ATLAS_ST_SHIP_SYMBOL.
	/// </summary>
	public static UIAtlas AtlasShipSymbol(int _id)
	{
		return Inst.Atlas( Inst.AtlasShipSymbolPath(_id) );
	}

	/// <summary>
	/// Fixed name. All other parts share ATLAS_ST_SHIP_OTHER.
	/// </summary>
	public static UIAtlas AtlasShipOther(int _id)
	{
		return Inst.Atlas( Inst.AtlasShipOtherPath(_id) );
	}

	public static UIAtlas AtlasShipPart(int _id)
	{
		// Part IDs come in bands of 200: 0–199 figure, 200–399 symbol, 400–599 armor, 600–799
		// cannon, 800–999 other. IDs of 1000 and above return null. Negative IDs down to -199
		// still fall into case 0.
		int type = _id/200;

		// For example, ID 450 gives 450/200 = 2, which reaches the armor case. ID 199 gives 0, the
		// figure case.
		switch (type)
		{
		case 0:
			return Inst.Atlas( Inst.AtlasShipFigurePath(_id) );
		case 1:
			return Inst.Atlas( Inst.AtlasShipSymbolPath(_id) );
		case 2:
			return Inst.Atlas( Inst.AtlasShipArmorPath(_id) );
		case 3:
			return Inst.Atlas( Inst.AtlasShipCannonPath(_id) );
		case 4:
			return Inst.Atlas( Inst.AtlasShipOtherPath(_id) );
		// Reached for IDs of 1000 and above, or -200 and below. Callers then get null, as with a
		// failed load.
		default:
			return null;
		}
	}

	// EXメニュー用アトラス
	public static UIAtlas AtlasExMenu( int _id )
	{
		// The ID is the temp atlas number with no grouping, so each ID loads and caches its own
		// atlas.
		return Inst.Atlas( Inst.AtlasExMenuPath( _id ) );
	}

	// EXシステムニュース用アトラス
	public static UIAtlas AtlasExSmall( int _id )
	{
		// Each call advances the small-atlas alternation, so two calls for the same ID can return
		// different atlases.
		return Inst.Atlas( Inst.AtlasExSmallPath( _id ) );
	}

	// EX大用アトラス
	public static UIAtlas AtlasExLarge( int _id )
	{
		// Each call advances the large-atlas alternation. The ID has no effect on which atlas
		// comes back.
		return Inst.Atlas( Inst.AtlasExLargePath( _id ) );
	}

	// EXアイコン用アトラス
	public static UIAtlas AtlasExIcon( int _id )
	{
		// The ID is the temp icon atlas number directly.
		return Inst.Atlas( Inst.AtlasExIconPath( _id ) );
	}

	// メニュー用アトラス
	public static UIAtlas AtlasExMenuRakuten( int _id )
	{
		// Always ATLAS_ST_EX_MENU_001, whatever the ID.
		return Inst.Atlas( Inst.AtlasExMenuRakutenPath( _id ) );
	}
	
	// 大用アトラス
	public static UIAtlas AtlasExLargeRakuten( int _id )
	{
		// Always ATLAS_ST_EX_LARGE_001, whatever the ID.
		return Inst.Atlas( Inst.AtlasExLargeRakutenPath( _id ) );
	}

	// アライアンスロゴ用アトラス
	public static UIAtlas AtlasLogos( int _id )
	{
		// Always ATLAS_LOGO, whatever the ID.
		return Inst.Atlas( Inst.AtlasLogosPath( _id ) );
	}

	// チャート霧用アトラス
	public static UIAtlas AtlasChartFog( int _id )
	{
		// Always ATLAS_CHART_FOG_001, while the sprite name changes with the ID.
		return Inst.Atlas( Inst.AtlasChartFogPath( _id ) );
	}

	#endregion

	#region Public common atlas filename get

	// チャート用アトラス
	public static string AtlasChartFileName( int _id , int _type)
	{
		// Returns only the atlas name. Nothing is loaded and no cache entry is made.
		return Inst.AtlasChartPath( _id , _type);
	}

	// アイコン用アトラス
	public static string AtlasIconFileName( int _id )
	{
		// Returns "" for an ID outside E_SYS_ICON.
		return Inst.AtlasIconPath(_id);
	}

	// ボタン用アトラス
	public static string AtlasBtnFileName( int _id )
	{
		// Returns "" for an ID outside E_SYS_BTN.
		return Inst.AtlasBtnPath( _id );
	}

	// イベント用アトラス
	public static string AtlasEventFileName( int _id )
	{
		return Inst.AtlasEventPath( _id );
	}

	// 配下用アトラス
	public static string AtlasOfficerFileName( int _id )
	{
		// Returns a name such as ATLAS_IDLE_002, without loading.
		return Inst.AtlasOfficerPath( _id );
	}

	// 配下フェイス用アトラス
	public static string AtlasOfficerFaceFileName( int _id )
	{
		// For IDs above 3000 this returns an icon atlas name, ATLAS_ICON_ plus the OFFICER_EVSP
		// row's suffix.
		return Inst.AtlasOfficerFacePath( _id );
	}

	// 商材CG用アトラス
	public static string AtlasProductCGFileName( int _id )
	{
		return Inst.AtlasProductCGPath( _id );
	}

	// イベントスチル用アトラス
	public static string AtlasStillEventFileName( int _id )
	{
		// Same grouping as AtlasStillEvent, for example 34 gives ATLAS_ST_EVENT_002.
		return Inst.AtlasStillEventPath( _id );
	}

	// スカウト用アトラス
	public static string AtlasStillScoutFileName( int _id )
	{
		return Inst.AtlasStillScoutPath( _id );
	}

	// アイテム用アトラス
	public static string AtlasStillItemFileName( int _id )
	{
		return Inst.AtlasStillItemPath( _id );
	}

	// シップ用アトラス
	public static string AtlasStillShipFileName( int _id )
	{
		return Inst.AtlasStillShipPath( _id );
	}

	// 交易品用アトラス
	public static string AtlasStillTradeFileName( int _id )
	{
		return Inst.AtlasStillTradePath( _id );
	}

	// ディスカバリー用アトラス
	public static string AtlasStillDiscoveryFileName( int _id )
	{
		// For example, 5050 gives ATLAS_DISCOVERY_GENERAL_002 and 60 gives
		// ATLAS_DISCOVERY_UNIQUE_002.
		return Inst.AtlasStillDiscoveryPath( _id );
	}

	// テキストCG用アトラス
	public static string AtlasTextCGFileName( int _id )
	{
		return Inst.AtlasTextCGPath( _id );
	}

	// チュートリアルCG用アトラス
	public static string AtlasTutorialCGFileName( int _id )
	{
		return Inst.AtlasTutorialCGPath( _id );
	}

	// イベントスチルCG用アトラス
	public static string AtlasStillEventCGFileName( int _id )
	{
		return Inst.AtlasStillEventCGPath( _id );
	}

	// 施設情報用アトラス
	public static string AtlasViewCapitalFileName( int _id )
	{
		return Inst.AtlasViewCapitalPath( _id );
	}

	// 施設情報用アトラス
	public static string AtlasViewCultureFileName( int _id , int _dev)
	{
		// For example, ID 10 with _dev 2 gives ATLAS_CULTURE_011.
		return Inst.AtlasViewCulturePath( _id , _dev);
	}

	// 施設情報用アトラス
	public static string AtlasViewFacilityFileName( int _id )
	{
		return Inst.AtlasViewFacilityPath( _id );
	}

	// 村用アトラス
	public static string AtlasVillageName( int _id )
	{
		// Returns "" for an ID outside E_SYS_VILLAGE.
		return Inst.AtlasVillagePath( _id );
	}

	// シップパーツ装飾
	public static string AtlasShipCannonFileName(int _id)
	{
		// Returns the fixed cannon atlas name for any ID.
		return Inst.AtlasShipCannonPath(_id);
	}

	public static string AtlasShipArmorFileName(int _id)
	{
		return Inst.AtlasShipArmorPath(_id);
	}
	
	public static string AtlasShipFigureFileName(int _id)
	{
		return Inst.AtlasShipFigurePath(_id);
	}

	public static string AtlasShipSymbolFileName(int _id)
	{
		return Inst.AtlasShipSymbolPath(_id);
	}

	public static string AtlasShipOtherFileName(int _id)
	{
		return Inst.AtlasShipOtherPath(_id);
	}

	public static string AtlasShipPartFileName(int _id)
	{
		// Uses the same 200-wide bands as AtlasShipPart, and the two must be kept in step.
		int type = _id/200;

		switch (type)
		{
		// For example, ID 850 gives 850/200 = 4 and reaches the other case, ATLAS_ST_SHIP_OTHER.
		case 0:
			return Inst.AtlasShipFigurePath(_id);
		case 1:
			return Inst.AtlasShipSymbolPath(_id);
		case 2:
			return Inst.AtlasShipArmorPath(_id);
		case 3:
			return Inst.AtlasShipCannonPath(_id);
		case 4:
			return Inst.AtlasShipOtherPath(_id);
		// Returns null rather than "" for an ID outside the five bands.
		default:
			return null;
		}
	}

	// EXメニュー用アトラス
	public static string AtlasExMenuFileName( int _id )
	{
		// For example, 4 gives ATLAS_ST_EX_MENU_TMP_004.
		return Inst.AtlasExMenuPath( _id );
	}

	// EXシステムニュース用アトラス
	public static string AtlasExSmallFileName( int _id )
	{
		// This also flips the small-atlas flag. Calling it and then AtlasExSmall for the same ID
		// makes the two use different sets.
		return Inst.AtlasExSmallPath( _id );
	}

	// EX大用アトラス
	public static string AtlasExLargeFileName( int _id )
	{
		// This also flips the large-atlas flag. On a fresh instance it returns TMP_002, and a
		// following AtlasExLarge then loads TMP_001.
		return Inst.AtlasExLargePath( _id );
	}

	// EXアイコン用アトラス
	public static string AtlasExIconFileName( int _id )
	{
		// For example, 3 gives ATLAS_ST_EX_ICON_TMP_003.
		return Inst.AtlasExIconPath( _id );
	}

	// メニュー用アトラス
	public static string AtlasExMenuRakutenFileName( int _id )
	{
		return Inst.AtlasExMenuRakutenPath( _id );
	}

	// 大用アトラス
	public static string AtlasExLargeRakutenName( int _id )
	{
		return Inst.AtlasExLargeRakutenPath( _id );
	}

	// チャート霧用アトラス
	public static string AtlasChartFogFileName( int _id )
	{
		// Always ATLAS_CHART_FOG_001.
		return Inst.AtlasChartFogPath( _id );
	}

	#endregion

	#region Public common sprite path get

	// テキストパスを返す
	public static string PathText(int _id )
	{
		// Returns the fixed text ATLAS_TEST for every ID. With no placeholders, Format returns the
		// string unchanged.
		return string.Format("ATLAS_TEST");
	}

	// アイコン用パスを返す
	public static string PathIcon( int _id )
	{
		string	_path=string.Empty;
		
		// An unknown ID gives an empty sprite name, and the size lookups return 0 for it.
		if ( Inst.m_htIcon.ContainsKey(_id) )
		{
			// Column 1 of the entry copied from TBL_ICON, for example ICON_RANK_N for a row marked
			// "002".
			_path = Inst.m_htIcon[_id][IDX_PATH];
		}
		
		return _path;
	}

	// ボタン用パスを返す
	public static string PathBtn( int _id )
	{
		string	_path=string.Empty;
		
		if ( Inst.m_htBtn.ContainsKey(_id) )
		{
			// Returns "" when the ID is not in E_SYS_BTN, as PathIcon does for icons.
			_path = Inst.m_htBtn[_id][IDX_PATH];
		}
		
		return _path;
	}

	// チャート用パスを返す
	public static string PathChart( int _id , int _type)
	{
		// Formats with fixed widths. For example, id 12 with type 3 gives CHART_0012_003.
		return string.Format("CHART_{0:D4}_{1:D3}" , _id , _type);
	}

	// イベント用パスを返す
	public static string PathEvent( int _id )
	{
		// Gives the same text as AtlasEventPath for the same ID, so the sprite name equals the
		// atlas name.
		return string.Format("ATLAS_EVENT_MAIN_{0:D3}" , _id );
	}

	// 配下用パスを返す
	public static string PathOfficer( int _id )
	{
		// For example, 1005 gives IDLE_1005. ID 1000 gives OFFICER_1000 because the tests are
		// strict greater-than. There is no grouping, unlike the atlas name.
		string _path = string.Empty;
		
		// Uses the same 1000/2000 bands as AtlasOfficerPath. Each ID is printed in full, so 2005
		// becomes NPC_2005.
		if( _id > 2000 )
			_path = string.Format("NPC_{0:D4}" , _id);
		else if( _id > 1000 )
			_path = string.Format("IDLE_{0:D4}" , _id);
		else
			_path = string.Format("OFFICER_{0:D4}" , _id);
		
		return _path;
	}

	// 配下フェイス用パスを返す
	public static string PathOfficerFace( int _id )
	{
		string _path = string.Empty;

		if( _id > 3000 ) //空き缶
		{
			// No ContainsKey check is needed, because InitInternal adds every E_SYS_ICON value.
			// This matches the icon atlas that AtlasOfficerFacePath picks for the same IDs.
			_path = Inst.m_htIcon[(int)E_SYS_ICON.OFFICER_EVSP][IDX_PATH];
		}
		else if( _id > 2000 )
			_path = string.Format("NPC_FACE_{0:D4}" , _id);
		else if( _id > 1000 )
			_path = string.Format("IDLE_FACE_{0:D4}" , _id);
		else
			_path = string.Format("OFFICER_FACE_{0:D4}" , _id);

		return _path;
	}

	// 商材CG用パスを返す
	public static string PathProductCG( int _id )
	{
		string	_path=string.Empty;
		
		if ( Inst.m_htProductCG.ContainsKey(_id) )
		{
			// Returns "" for an ID outside E_SYS_PRODCUTCG. Width and Height then look up an empty
			// name.
			_path = Inst.m_htProductCG[_id][IDX_PATH];
		}

		return _path;
	}

	// イベントスチル用パスを返す
	public static string PathStillEvent( int _id )
	{
		// From 1000 up the ID is padded to four digits, and below that to two, so 5 becomes
		// ST_EVENT_05.
		if (_id >= 1000)
		{
			// For example, 1234 gives ST_EVENT_1234.
			return string.Format("ST_EVENT_{0:D4}" , _id);
		}
		else
		{
			// D2 is a minimum width, so IDs 100–999 print with three digits, for example 123 gives
			// ST_EVENT_123.
			return string.Format("ST_EVENT_{0:D2}" , _id);
		}
	}

	public static string PathStillEventfromWWW( int _id )
	{
		// Always returns ST_EVENT_01. The ID argument does not appear in the format.
		return string.Format("ST_EVENT_01" , _id );
	}

	// スカウト用パスを返す
	public static string PathStillScout( int _id )
	{
		// Two-digit minimum, for example 7 gives ST_SCOUT_07 and 31 gives ST_SCOUT_31.
		return string.Format("ST_SCOUT_{0:D2}" , _id);
	}

	// アイテム用パスを返す
	public static string PathStillItem( int _id )
	{
		// Padding is three digits below 1000, so 7 becomes ST_ITEM_007.
		if (_id >= 1000)
		{
			// For example, 1234 gives ST_ITEM_1234.
			return string.Format("ST_ITEM_{0:D4}" , _id);
		}
		else
		{
			return string.Format("ST_ITEM_{0:D3}" , _id);
		}
	}

	// シップ用パスを返す
	public static string PathStillShip( int _id )
	{
		// Three-digit minimum, for example 12 gives ST_SHIP_012.
		return string.Format("ST_SHIP_{0:D3}" , _id);
	}

	// 交易品用パスを返す
	public static string PathStillTrade( int _id )
	{
		// For example, 401 gives ST_TRADE_401, whose atlas is ATLAS_ST_TRADE_002.
		return string.Format("ST_TRADE_{0:D3}" , _id);
	}

	// ディスカバリー用パスを返す
	public static string PathStillDiscovery( int _id )
	{
		// The full ID is kept here, while the atlas uses the rebased ID. For example, 5050 gives
		// DISCOVERY_5050 in ATLAS_DISCOVERY_GENERAL_002.
		return string.Format("DISCOVERY_{0:D4}" , _id);
	}

	// テキストCG用パスを返す
	public static string PathTextCG( int _id )
	{
		string	_path=string.Empty;
		
		if ( Inst.m_htTextCG.ContainsKey(_id) )
		{
			// Returns "" for an ID outside E_SYS_TEXTCG.
			_path = Inst.m_htTextCG[_id][IDX_PATH];
		}
		
		return _path;
	}

	// チュートリアルCG用パスを返す
	public static string PathTutorialCG( int _id )
	{
		string	_path=string.Empty;
		
		if ( Inst.m_htTutorialCG.ContainsKey(_id) )
		{
			// Entries were filled by position, so this returns the row at the member's declaration
			// position.
			_path = Inst.m_htTutorialCG[_id][IDX_PATH];
		}
		
		return _path;
	}

	// イベントスチルCG用パスを返す
	public static string PathStillEventCG( int _id )
	{
		string	_path=string.Empty;
		
		if ( Inst.m_htStillEvent.ContainsKey(_id) )
		{
			// Returns "" for an ID outside E_SYS_STILL_EVENT.
			_path = Inst.m_htStillEvent[_id][IDX_PATH];
		}
		
		return _path;
	}

	// 施設情報用パスを返す
	public static string PathViewCapital( int _id )
	{
		// Adds the suffix _01. For example, 3 gives VIEW_CAPITAL_003_01 inside ATLAS_CAPITAL_003.
		return string.Format("VIEW_CAPITAL_{0:D3}_01" , _id);
	}

	// 施設情報用パスを返す
	public static string PathViewCulture( int _id , int _dev)
	{
		// Uses the same offset-and-clamp rule as AtlasViewCulturePath, so the sprite name and the
		// atlas name agree.
		int dev = _dev-1;
		// _dev 1 or less gives offset 0, 2 gives 1, and 3 or more gives 2. For example, ID 10 with
		// _dev 2 gives VIEW_CAPITAL_011, with the same prefix as capital sprites but no _01
		// suffix.
		dev = Mathf.Clamp(dev, 0, 2);
		return string.Format("VIEW_CAPITAL_{0:D3}" , _id + dev);
	}

	// 施設情報用パスを返す
	public static string PathViewFacility( int _id )
	{
		// For example, 36 gives VIEW_FACILITY_036 inside ATLAS_FACILITY_036.
		return string.Format("VIEW_FACILITY_{0:D3}" , _id);
	}

	// 村用パスを返す
	public static string PathVillage( int _id )
	{
		string	_path=string.Empty;
		
		if ( Inst.m_htVillage.ContainsKey(_id) )
		{
			// Returns "" for an ID outside E_SYS_VILLAGE.
			_path = Inst.m_htVillage[_id][IDX_PATH];
		}
		
		return _path;
	}

	// シップ装飾
	public static string PathShipPart( int _id )
	{
		// One naming scheme for every part band, for example 450 gives ST_SHIP_EQUIP_0450 inside
		// ATLAS_ST_SHIP_ARMOR.
		return string.Format("ST_SHIP_EQUIP_{0:D4}" , _id);
	}

	// EXメニュー用パスを返す
	public static string PathExMenu( int _id )
	{
	    string _path = string.Empty;
	    // The format has no placeholder, so _id is ignored and the name is fixed.
	    _path = string.Format("ST_EX_MENU_015", _id);
	    return _path;
	}

	// EXシステムニュース用パスを返す
	public static string PathExSmall( int _id )
	{
	    string _path = string.Empty;
	    // Fixed sprite name. The ID does not appear in the format, so every ID shows the same
	    // sprite.
	    _path = string.Format("ST_EX_SMALL_021", _id);
	    return _path;
	}

	// EX大用パスを返す
	public static string PathExLarge( int _id )
	{
	    string _path = string.Empty;
	    // Fixed sprite name for every ID, while the atlas alternates between two.
	    _path = string.Format("ST_EX_LARGE_007", _id);
	    return _path;
	}

	// EXアイコン用パスを返す
	public static string PathExIcon( int _id )
	{
	    string _path = string.Empty;
	    // Fixed sprite name, while the atlas number follows the ID.
	    _path = string.Format("ST_EX_ICON_003", _id);
	    return _path;
	}

	// メニュー用パスを返す
	public static string PathExMenuRakuten( int _id )
	{
		// Fixed sprite name. The ID does not appear in the format.
		return string.Format("ST_EX_MENU_032", _id);
	}

	// 大用パスを返す
	public static string PathExLargeRakuten( int _id )
	{
		// Fixed sprite name. The ID does not appear in the format.
		return string.Format("ST_EX_LARGE_005", _id);
	}

	// ロゴパスを返す
	public static string PathLogos( int _id )
	{
		// Same text as the atlas name AtlasLogosPath returns.
		return "ATLAS_LOGO";
	}

	// チャート霧用パスを返す
	public static string PathChartFog( int _id )
	{
		// For example, 3 gives CHART_FOG_03, always inside ATLAS_CHART_FOG_001.
		return string.Format("CHART_FOG_{0:D2}", _id );
	}

	// 幅を取得
	public static int WidthChart( int _id , int _type)
	{
		// Loads the chart atlas if it is not cached, then reads the sprite's outer width. It
		// returns 0 when either is missing.
		return Inst.Width( AtlasChart(_id , _type) , PathChart(_id , _type) );
	}

	// 幅を取得
	public static int WidthIcon( int _id )
	{
		// An ID outside E_SYS_ICON gives an empty atlas name and sprite name, and usually 0.
		return Inst.Width( AtlasIcon(_id) , PathIcon(_id) );
	}

	// 幅を取得
	public static int WidthIconSP( int _id )
	{
		// Scaled by 125/100 using integer arithmetic, so the result is truncated. For example, 30
		// gives 37.
		return Inst.Width( AtlasIcon(_id) , PathIcon(_id) ) * 125 / 100;
	}

	// 幅を取得
	public static int WidthBtn( int _id )
	{
		// Reads the sprite rectangle. Loading the button atlas is a side effect.
		return Inst.Width( AtlasBtn(_id) , PathBtn(_id) );
	}

	// 幅を取得
	public static int WidthEvent( int _id )
	{
		// Returns a constant. The ID is ignored and no atlas is touched.
		return WIDTH_EVENT;
	}

	// 幅を取得
	public static int WidthOfficer( int _id )
	{
		// Constant, no atlas load.
		return WIDTH_OFFICER;
	}

	// 幅を取得
	public static int WidthOfficerFace( int _id )
	{
		// Constant. It is also returned for IDs above 3000, whose image is an icon sprite.
		return WIDTH_OFFICER_FACE;
	}

	// 幅を取得
	public static int WidthProductCG( int _id )
	{
		// Reads the actual sprite size from the product atlas.
		return Inst.Width( AtlasProductCG(_id) , PathProductCG(_id) );
	}

	// 幅を取得
	public static int WidthStillEvent( int _id )
	{
		// Constant for every numbered event still.
		return WIDTH_STILL_EVENT;
	}

	// 幅を取得
	public static int WidthStillScout( int _id )
	{
		// Constant.
		return WIDTH_STILL_SCOUT;
	}

	// 幅を取得
	public static int WidthStillItem( int _id )
	{
		// Constant.
		return WIDTH_STILL_ITEM;
	}

	// 幅を取得
	public static int WidthStillShip( int _id )
	{
		// Constant.
		return WIDTH_STILL_SHIP;
	}

	// 幅を取得
	public static int WidthStillTrade( int _id )
	{
		// Constant.
		return WIDTH_STILL_TRADE;
	}

	// 幅を取得
	public static int WidthStillDiscovery( int _id )
	{
		// Constant for both discovery series.
		return WIDTH_STILL_DISCOVERY;
	}

	// 幅を取得
	public static int WidthTextCG( int _id )
	{
		// Same 1.25 integer scaling as the icon SP size. For example, 50 gives 62.
		return Inst.Width( AtlasTextCG(_id) , PathTextCG(_id) ) * 125 / 100;
	}

	// 幅を取得
	public static int WidthTutorialCG( int _id )
	{
		// Actual sprite width. Position-filled entries on the "000" rows have an empty sprite
		// name.
		return Inst.Width( AtlasTutorialCG(_id) , PathTutorialCG(_id) );
	}

	// 幅を取得
	public static int WidthStillEventCG( int _id )
	{
		// Actual sprite width from ATLAS_EVENT_STILL_001 or 002.
		return Inst.Width( AtlasStillEventCG(_id) , PathStillEventCG(_id) );
	}

	// 幅を取得
	public static int WidthViewCapital( int _id )
	{
		// The atlas and sprite names both derive from the same ID.
		return Inst.Width( AtlasViewCapital(_id) , PathViewCapital(_id) );
	}

	// 幅を取得
	public static int WidthViewCulture( int _id , int _dev)
	{
		// Both names use the same clamped offset, so they stay aligned for any _dev.
		return Inst.Width( AtlasViewCulture(_id , _dev) , PathViewCulture(_id , _dev) );
	}

	// 幅を取得
	public static int WidthViewFacility( int _id )
	{
		// Actual width of VIEW_FACILITY_ plus the ID inside its facility atlas.
		return Inst.Width( AtlasViewFacility(_id) , PathViewFacility(_id) );
	}

	// 幅を取得
	public static int WidthVillage( int _id )
	{
		// Actual sprite width from the village atlas.
		return Inst.Width( AtlasVillage(_id) , PathVillage(_id) );
	}

	// シップパーツ装飾
	public static int WidthShipPart( int _id )
	{
		// Constant for all part bands.
		return WIDTH_SHIP_PART;
	}

	// EXメニュー用幅を返す
	public static int WidthExMenu( int _id )
	{
		// Constant. The temp atlas for this ID is not loaded.
		return WIDTH_EX_MENU;
	}

	// EXシステムニュース用幅を返す
	public static int WidthExSmall( int _id )
	{
		// Constant. It does not call AtlasExSmallPath, so the alternation flag is left alone.
		return WIDTH_EX_SMALL;
	}

	//// EX大用幅を返す
	public static int WidthExLarge( int _id )
	{
		// Constant. It does not call AtlasExLargePath, so the alternation flag is left alone.
		return WIDTH_EX_LARGE;
	}

	// EXアイコン用幅を返す
	public static int WidthExIcon( int _id )
	{
		// Constant.
		return WIDTH_EX_ICON;
	}

	// 幅を取得
	public static int WidthLogos( int _id )
	{
		// 使用アトラスの種類に合わせて決定する
		return Inst.Width( AtlasLogos(_id) , PathLogos(_id) );
	}

	public static int WidthChartFog( int _id )
	{
		// Constant for every fog ID.
		return WIDTH_CHART_FOG;
	}

	// 高さを取得
	public static int HeightChart( int _id , int _type)
	{
		// Outer height of the chart sprite, or 0 when the atlas or sprite is missing.
		return Inst.Height( AtlasChart(_id , _type) , PathChart(_id , _type) );
	}

	// 高さを取得
	public static int HeightIcon( int _id )
	{
		// Outer height of the icon sprite, unscaled.
		return Inst.Height( AtlasIcon(_id) , PathIcon(_id) );
	}

	// 高さを取得
	public static int HeightIconSP( int _id )
	{
		// Truncating integer scale, for example 20 gives 25 and 33 gives 41.
		return Inst.Height( AtlasIcon(_id) , PathIcon(_id) ) * 125 / 100;
	}

	// 高さを取得
	public static int HeightBtn( int _id )
	{
		// Outer height of the button sprite.
		return Inst.Height( AtlasBtn(_id) , PathBtn(_id) );
	}

	// 高さを取得
	public static int HeightAtlas( int _id )
	{
		// Looks up the event sprite name in the button atlas for this id. This returns 0 whenever
		// that atlas has no such sprite.
		return Inst.Height( AtlasBtn(_id) , PathEvent(_id) );
	}

	// 高さを取得	
	public static int HeightEvent( int _id )
	{
		// Constant.
		return HEIGHT_EVENT;
	}

	// 高さを取得
	public static int HeightOfficer( int _id )
	{
		// Constant.
		return HEIGHT_OFFICER;
	}

	// 高さを取得
	public static int HeightOfficerFace( int _id )
	{
		// Constant.
		return HEIGHT_OFFICER_FACE;
	}

	// 高さを取得
	public static int HeightProductCG( int _id )
	{
		// Actual sprite height from the product atlas.
		return Inst.Height( AtlasProductCG(_id) , PathProductCG(_id) );
	}

	// 高さを取得
	public static int HeightStillEvent( int _id )
	{
		// Constant.
		return HEIGHT_STILL_EVENT;
	}

	// 高さを取得
	public static int HeightStillScout( int _id )
	{
		// Constant.
		return HEIGHT_STILL_SCOUT;
	}

	// 高さを取得
	public static int HeightStillItem( int _id )
	{
		// Constant.
		return HEIGHT_STILL_ITEM;
	}

	// 高さを取得
	public static int HeightStillShip( int _id )
	{
		// Constant.
		return HEIGHT_STILL_SHIP;
	}

	// 高さを取得
	public static int HeightStillTrade( int _id )
	{
		// Constant.
		return HEIGHT_STILL_TRADE;
	}

	// 高さを取得
	public static int HeightStillDiscovery( int _id )
	{
		// Constant.
		return HEIGHT_STILL_DISCOVERY;
	}

	// 高さを取得
	public static int HeightTextCG( int _id )
	{
		// Truncating integer scale, for example 41 gives 5125/100 = 51.
		return Inst.Height( AtlasTextCG(_id) , PathTextCG(_id) ) * 125 / 100;
	}

	// 高さを取得
	public static int HeightTutorialCG( int _id )
	{
		// Actual height from the tutorial atlas.
		return Inst.Height( AtlasTutorialCG(_id) , PathTutorialCG(_id) );
	}

	// 高さを取得
	public static int HeightStillEventCG( int _id )
	{
		// Actual height from the still event CG atlas.
		return Inst.Height( AtlasStillEventCG(_id) , PathStillEventCG(_id) );
	}

	// 高さを取得
	public static int HeightViewCapital( int _id )
	{
		// Actual height of VIEW_CAPITAL_ plus the ID plus _01.
		return Inst.Height( AtlasViewCapital(_id) , PathViewCapital(_id) );
	}

	// 高さを取得
	public static int HeightViewCulture( int _id , int _dev)
	{
		// Actual height of the culture sprite from the offset atlas.
		return Inst.Height( AtlasViewCulture(_id , _dev) , PathViewCulture(_id , _dev) );
	}

	// 高さを取得
	public static int HeightViewFacility( int _id )
	{
		// Actual height of the facility sprite.
		return Inst.Height( AtlasViewFacility(_id) , PathViewFacility(_id) );
	}

	// 高さを取得
	public static int HeightVillage( int _id )
	{
		// Actual height of the village sprite.
		return Inst.Height( AtlasVillage(_id) , PathVillage(_id) );
	}

	// シップパーツ装飾
	public static int HeightShipPart( int _id )
	{
		// Constant.
		return HEIGHT_SHIP_PART;
	}

	// EXメニュー用高さを返す
	public static int HeightExMenu( int _id )
	{
		// Constant.
		return HEIGHT_EX_MENU;
	}

	// EXシステムニュース用高さを返す
	public static int HeightExSmall( int _id )
	{
		// Constant. The alternation flag is left alone.
		return HEIGHT_EX_SMALL;
	}

	//// EX大用高さを返す
	public static int HeightExLarge( int _id )
	{
		// Constant. The alternation flag is left alone.
		return HEIGHT_EX_LARGE;
	}

	// EXアイコン用高さを返す
	public static int HeightExIcon( int _id )
	{
		// Constant.
		return HEIGHT_EX_ICON;
	}

	// 高さを取得
	public static int HeightLogos( int _id )
	{
		// 使用アトラスの種類に合わせて決定する
		return Inst.Height( AtlasLogos(_id) , PathLogos(_id) );
	}

	// 高さを取得
	public static int HeightChartFog( int _id )
	{
		// Constant.
		return HEIGHT_CHART_FOG;
	}

	#endregion

	#region アトラスのクリアを行う

	/// <summary>
	/// Frees cached atlas textures and drops them from the cache, so the next request loads them
	/// again through LocalLoad.
	/// </summary>
	public static void ClearAtlas()
    {
		// Reading Inst can run InitInternal first. In that case the cache is new and empty, and
		// nothing is cleared.
		if (Inst.m_htAtlas != null)
		{
			// Collects keys to drop, so the dictionary is not changed during the loop.
			List<string> need_remove = new List<string>();
			foreach (KeyValuePair<string, UIAtlas> uiObj in Inst.m_htAtlas)
			{
				// These three atlases are kept across clears and keep their textures.
				if (uiObj.Key == "ATLAS_ICON_001" || uiObj.Key == "ATLAS_BTN_001"
					|| uiObj.Key == "ATLAS_FACILITY_036")
				{
					// Kept atlases stay in the cache, so later lookups reuse them without
					// reloading.
					continue;
				}
				// An atlas with no material stays cached, since it has no texture to free.
				if (uiObj.Value.spriteMaterial == null)
				{
					continue;
				}
				// Passing true to DestroyImmediate also destroys the texture asset itself, so any
				// other holder of this atlas, including one loaded from Resources, loses its
				// texture until it is reloaded.
				DestroyImmediate(uiObj.Value.spriteMaterial.mainTexture, true);
				// Only atlases whose texture was destroyed are scheduled for removal.
				need_remove.Add(uiObj.Key);
			}
			// Keys are removed after the loop because changing a Dictionary while enumerating it
			// throws.
			foreach (string key in need_remove)
			{
				// Once removed, the next Atlas call for this name goes through LocalLoad again.
				Inst.m_htAtlas.Remove(key);
			}
		}
    }

	#endregion

    #region Download Texture get

    //  バナーテクスチャ取得
	public Texture2D GetWWWTexture( E_WWW_TEXTURE eType, int nKey )
	{
		// Returns the texture from an earlier download, or null if the type has no entry for nKey.
		switch( eType )
		{
			// Each WWW dictionary is created in InitInternal. A missing key returns null rather
			// than throwing.
			case E_WWW_TEXTURE.MENU : if( !WWW_EX_MENU.ContainsKey(nKey) ) { return null; } return WWW_EX_MENU[nKey].texture;
			// Requires that InitInternal has run on some instance. Before that, these static
			// dictionaries are null and ContainsKey throws.
			case E_WWW_TEXTURE.ICON : if( !WWW_EX_ICON.ContainsKey(nKey) ) { return null; } return WWW_EX_ICON[nKey].texture;
			case E_WWW_TEXTURE.EXP1 : if( !WWW_EX_EXP1.ContainsKey(nKey) ) { return null; } return WWW_EX_EXP1[nKey].texture;
			case E_WWW_TEXTURE.EXP2 : if( !WWW_EX_EXP2.ContainsKey(nKey) ) { return null; } return WWW_EX_EXP2[nKey].texture;
			case E_WWW_TEXTURE.EXP3 : if( !WWW_EX_EXP3.ContainsKey(nKey) ) { return null; } return WWW_EX_EXP3[nKey].texture;
			// BANNER reads the separate WWW_SP_BANNER dictionary.
			case E_WWW_TEXTURE.BANNER : if( !WWW_SP_BANNER.ContainsKey(nKey) ) { return null; } return WWW_SP_BANNER[nKey].texture;
		}
		// Reached only for a value outside the six named cases, for example (E_WWW_TEXTURE)6.
		return null;
	}

    #endregion

    #region Protected member method

	/// <summary>
	/// Calling it again replaces every dictionary, including the atlas cache, with new ones.
	/// Atlases in the old cache are not destroyed here.
	/// </summary>
	protected void InitInternal()
	{
		// アイコン用Table
		m_htIcon = new Dictionary<int , string[]>();

		// Dictionary.Add throws if two enum members share a numeric value, so every member of
		// these enums needs a distinct value.
		foreach (E_SYS_ICON _eType in System.Enum.GetValues(typeof(E_SYS_ICON)) )
		{
			// Each enum value is used directly as a row index into TBL_ICON, so row N must hold
			// the sprite for value N. Inserting a row shifts every later ID, and an enum value
			// past the last row throws during initialisation. Row 0 is the empty placeholder that
			// keeps the indexing one-based.
			m_htIcon.Add((int)_eType, new string[]{TBL_ICON[(int)_eType,IDX_ATLAS],TBL_ICON[(int)_eType,IDX_PATH]} );
		}

		// ボタン用Table
		m_htBtn = new Dictionary<int , string[]>();
		
		// A TBL_BTN row count below the highest E_SYS_BTN value plus one throws
		// IndexOutOfRangeException here.
		foreach (E_SYS_BTN _eType in System.Enum.GetValues(typeof(E_SYS_BTN)) )
		{
			// Same rule as the icon table: enum value equals row index in TBL_BTN, with row 0 left
			// empty.
			m_htBtn.Add((int)_eType, new string[]{TBL_BTN[(int)_eType,IDX_ATLAS],TBL_BTN[(int)_eType,IDX_PATH]} );
		}

		// システムで使用するアトラスの名称
		m_htTextCG = new Dictionary<int , string[]>();
		
		// The same sprite name appears in two atlases, for example TXTCG_DISCOVER_BASE under 001
		// and 003. Which one shows depends only on the row the enum value points at.
		foreach (E_SYS_TEXTCG _eType in System.Enum.GetValues(typeof(E_SYS_TEXTCG)) )
		{
			// Same rule for TBL_TEXTCG. Some sprite names appear in two atlases, so two enum
			// values can name the same sprite while pointing at different atlas numbers.
			m_htTextCG.Add((int)_eType, new string[]{TBL_TEXTCG[(int)_eType,IDX_ATLAS],TBL_TEXTCG[(int)_eType,IDX_PATH]} );
		}
	
		// システムで使用するアトラスの名称
		m_htProductCG = new Dictionary<int , string[]>();
		
		// The enum type name is used as it stands. Its values index TBL_PRODUCTCG rows.
		foreach (E_SYS_PRODCUTCG _eType in System.Enum.GetValues(typeof(E_SYS_PRODCUTCG)) )
		{
			// Same rule for TBL_PRODUCTCG.
			m_htProductCG.Add((int)_eType, new string[]{TBL_PRODUCTCG[(int)_eType,IDX_ATLAS],TBL_PRODUCTCG[(int)_eType,IDX_PATH]} );
		}

		// システムで使用するアトラスの名称
		int i = 0;
		// Position counter into TBL_TUTORIAL. It is independent of the enum values.
		m_htTutorialCG = new Dictionary<int , string[]>();
		
		foreach (E_SYS_TUTORIAL_CG _eType in System.Enum.GetValues(typeof(E_SYS_TUTORIAL_CG)) )
		{
			// The tutorial table is read by position i, not by the enum value, so its rows must
			// follow the declaration order of E_SYS_TUTORIAL_CG even if the enum values skip or
			// jump. A row count below the number of enum members throws IndexOutOfRangeException
			// here.
			m_htTutorialCG.Add((int)_eType, new string[]{TBL_TUTORIAL[i,IDX_ATLAS],TBL_TUTORIAL[i,IDX_PATH]} );
			// Advances one row per declared member, so the k-th member reads row k.
			i++;
		}

		// システムで使用するアトラスの名称
		m_htStillEvent = new Dictionary<int , string[]>();
		
		// Values index rows 0 to 7 of TBL_STILL_EVENT.
		foreach (E_SYS_STILL_EVENT _eType in System.Enum.GetValues(typeof(E_SYS_STILL_EVENT)) )
		{
			// Same rule for TBL_STILL_EVENT.
			m_htStillEvent.Add((int)_eType, new string[]{TBL_STILL_EVENT[(int)_eType,IDX_ATLAS],TBL_STILL_EVENT[(int)_eType,IDX_PATH]} );
		}

		// システムで使用するアトラスの名称
		m_htVillage = new Dictionary<int , string[]>();
		
		// Values index rows of TBL_VILLAGE, which has three rows.
		foreach (E_SYS_VILLAGE _eType in System.Enum.GetValues(typeof(E_SYS_VILLAGE)) )
		{
			// Same rule for TBL_VILLAGE.
			m_htVillage.Add((int)_eType, new string[]{TBL_VILLAGE[(int)_eType,IDX_ATLAS],TBL_VILLAGE[(int)_eType,IDX_PATH]} );
		}

        // アトラスの情報をクリア
        m_htAtlas        = new Dictionary<string,UIAtlas>();

		// Static dictionaries are replaced whenever an instance initialises, which drops any
		// downloads stored before that.
		WWW_EX_MENU		 = new Dictionary<int,WWW>();
		// Each of the six WWW dictionaries matches one E_WWW_TEXTURE case in GetWWWTexture.
		WWW_EX_ICON		 = new Dictionary<int,WWW>();
		WWW_EX_EXP1		 = new Dictionary<int,WWW>();
		WWW_EX_EXP2		 = new Dictionary<int,WWW>();
		WWW_EX_EXP3		 = new Dictionary<int,WWW>();
		WWW_SP_BANNER	 = new Dictionary<int,WWW>();
	}

	// テストアトラスを読み込むパスを返す
	protected string AtlasTestPath( int _id )
	{
		// Fixed name for every ID.
		return string.Format("ATLAS_TEST" );
	}

	// チャート用アトラスを読み込むパスを返す
	protected string AtlasChartPath( int _id , int _type)
	{
		// Only the ID chooses the atlas. _type affects only the sprite name, through PathChart.
		return string.Format("ATLAS_CHART_{0:D4}" , _id);
	}

	// アイコン用アトラスを読み込むパスを返す
	protected string AtlasIconPath( int _id )
	{
		string	_path=string.Empty;

		// An unknown ID gives an empty atlas name, which then goes to the loader and to the Width
		// and Height lookups.
		if( Inst.m_htIcon.ContainsKey(_id) )
		{	
			// For example, a row marked "002" gives ATLAS_ICON_002.
			_path = "ATLAS_ICON_" + Inst.m_htIcon[_id][IDX_ATLAS];
		}

		return _path;
	}

	// ボタン用アトラスを読み込むパスを返す
	protected string AtlasBtnPath( int _id )
	{
		string	_path=string.Empty;
		
		if( Inst.m_htBtn.ContainsKey(_id) )
		{	
			// For example, a row marked "001" gives ATLAS_BTN_001, which ClearAtlas never frees.
			_path = "ATLAS_BTN_" + Inst.m_htBtn[_id][IDX_ATLAS];
		}
		
		return _path;
	}

	// イベント用アトラスを読み込むパスを返す
	protected string AtlasEventPath( int _id )
	{
		// Three-digit minimum, so 1234 gives ATLAS_EVENT_MAIN_1234.
		return string.Format("ATLAS_EVENT_MAIN_{0:D3}" , _id);
	}

	// 配下用アトラスを読み込むパスを返す
	protected string AtlasOfficerPath( int _id )
	{
		string	_path=string.Empty;
		
		if( _id > 2000 )
		{
			// IDs are split into bands at 1000 and 2000. Within each band, IDs that start at 1 are
			// grouped six to an atlas. For example, id 2013 gives (12/6)+1 = atlas 3.
			int num = (_id-2001) / NUM_OFFICER_IN_ATLAS + 1;
			// Three-digit minimum. A large enough band offset prints more digits.
			_path = string.Format("ATLAS_NPC_{0:D3}" , num);
		}
		else if( _id > 1000 )
		{
			// For example, 1007 gives (6/6)+1 = 2, which is ATLAS_IDLE_002, and 1001–1006 share
			// ATLAS_IDLE_001.
			int num = (_id-1001) / NUM_OFFICER_IN_ATLAS + 1;		// *リターン分補正
			_path = string.Format("ATLAS_IDLE_{0:D3}" , num);
		}
		else
		{
			// IDs 1–6 share ATLAS_OFFICER_001. ID 0 gives (-1/6)+1 = 1 because division truncates
			// toward zero.
			int num = (_id - 1) / NUM_OFFICER_IN_ATLAS + 1;
			_path = string.Format("ATLAS_OFFICER_{0:D3}" , num);
		}

		return _path;
	}

	// 配下フェイス用を読み込むパスを返す
	protected string AtlasOfficerFacePath( int _id )
	{
		string _path = string.Empty;
		
		// IDs above 3000 all share one icon sprite, OFFICER_EVSP, in the icon atlas instead of a
		// face atlas. PathOfficerFace uses the same threshold, and the two must stay aligned.
		if( _id > 3000 ) //空き缶
		{
			// The indexer needs no check because every E_SYS_ICON value was added. If that row is
			// marked "001", the result is the icon atlas ClearAtlas keeps.
			_path = "ATLAS_ICON_"+Inst.m_htIcon[(int)E_SYS_ICON.OFFICER_EVSP][IDX_ATLAS];
		}
		else if( _id > 2000 )
		{
			// Faces are grouped 49 to an atlas. For example, id 1050 gives (49/49)+1 = atlas 2,
			// and id 1049 gives atlas 1.
			int num = (_id - 2001) / NUM_OFFICER_FACE_IN_ATLAS + 1;
			_path = string.Format("ATLAS_NPC_FACE_{0:D3}" , num);
		}
		else if( _id > 1000 )
		{
			// For example, 1049 gives (48/49)+1 = 1 and 1050 gives 2, which is
			// ATLAS_IDLE_FACE_002.
			int num = (_id - 1001) / NUM_OFFICER_FACE_IN_ATLAS + 1;
			_path = string.Format("ATLAS_IDLE_FACE_{0:D3}" , num);
		}
		else
		{
			// IDs 1–49 share ATLAS_OFFICER_FACE_001, and 50 starts 002.
			int num = (_id - 1) / NUM_OFFICER_FACE_IN_ATLAS + 1;
			_path = string.Format("ATLAS_OFFICER_FACE_{0:D3}" , num);
		}

		return _path;
	}

	// 商材CG用を読み込むパスを返す
	protected string AtlasProductCGPath( int _id )
	{
		string	_path=string.Empty;
		
		if ( Inst.m_htProductCG.ContainsKey(_id) )
		{	
			// Returns "" for an ID outside E_SYS_PRODCUTCG.
			_path = "ATLAS_PRODUCT_" + Inst.m_htProductCG[_id][IDX_ATLAS];
		}

		return _path;
	}

	// イベントスチル用アトラスを読み込むパスを返す
	protected string AtlasStillEventPath( int _id )
	{
		string	_path=string.Empty;
		
		// IDs start at 1 and are grouped 33 to an atlas. For example, id 34 gives atlas 2. An id
		// of 0 also gives atlas 1, because integer division truncates toward zero.
		int num = (_id - 1) / NUM_ST_EVENT_IN_ATLAS + 1;
		// Three-digit minimum, for example 34 gives ATLAS_ST_EVENT_002.
		_path = string.Format("ATLAS_ST_EVENT_{0:D3}", num);
		
		return _path;
	}

	// ダウンロードしたイベントスチル用アトラスを読み込むパスを返す
	protected string AtlasStillEventfromWWWPath( int _id )
	{
		string	_path=string.Empty;
		
		// Always uses temp atlas 1, whatever the ID.
		int num = 1;
		// Same single temp atlas for every ID, while the sprite name is always ST_EVENT_01.
		_path = string.Format("ATLAS_ST_EVENT_TMP_{0:D3}", num);
		
		return _path;
	}

	// スカウト用アトラスを読み込むパスを返す
	protected string AtlasStillScoutPath( int _id )
	{
		string	_path=string.Empty;
		
		// For example, 31 gives (30/30)+1 = 2, which is ATLAS_ST_SCOUT_002.
		int num = (_id - 1) / NUM_ST_SCOUT_IN_ATLAS + 1;
		_path = string.Format("ATLAS_ST_SCOUT_{0:D3}", num);
		
		return _path;
	}

	// アイテム用アトラスを読み込むパスを返す
	protected string AtlasStillItemPath( int _id )
	{
		string	_path=string.Empty;
		
		// Grouped 100 to an atlas, so ids 1–100 map to atlas 1 and 101 maps to atlas 2.
		int num = (_id - 1) / NUM_ST_ITEM_IN_ATLAS + 1;
		// For example, 250 gives (249/100)+1 = 3, which is ATLAS_ST_ITEM_003.
		_path = string.Format("ATLAS_ST_ITEM_{0:D3}", num);
		
		return _path;
	}

	// シップ用アトラスを読み込むパスを返す
	protected string AtlasStillShipPath( int _id )
	{
		string	_path=string.Empty;
		
		int num = (_id - 1) / NUM_ST_SHIP_IN_ATLAS + 1;
		// For example, 49 gives atlas 1 and 50 gives (49/49)+1 = 2.
		_path = string.Format("ATLAS_ST_SHIP_{0:D3}", num);
		
		return _path;
	}

	// 交易品用アトラスを読み込むパスを返す
	protected string AtlasStillTradePath( int _id )
	{
		string	_path=string.Empty;
		
		// Grouped 400 to an atlas.
		int num = (_id - 1) / NUM_ST_TRADE_IN_ATLAS + 1;
		// For example, 400 gives (399/400)+1 = 1 and 401 gives 2.
		_path = string.Format("ATLAS_ST_TRADE_{0:D3}", num);
		
		return _path;
	}

	// ディスカバリー用アトラスを読み込むパスを返す
	protected string AtlasStillDiscoveryPath( int _id )
	{
		// IDs from 5000 up are rebased to start from 1 in a separate general series. For example,
		// id 5050 becomes 50, giving (49/49)+1 = ATLAS_DISCOVERY_GENERAL_002.
		if (_id >= 5000)
		{
			// ID 5000 exactly becomes 0, and then (-1/49)+1 = 1 because of truncation, so it lands
			// in ATLAS_DISCOVERY_GENERAL_001.
			_id -= 5000;
			int num = (_id - 1) / NUM_DISCOVERY_IN_ATLAS + 1;
			return string.Format("ATLAS_DISCOVERY_GENERAL_{0:D3}", num);
		}
		else
		{
			// For example, 60 gives (59/49)+1 = 2, which is ATLAS_DISCOVERY_UNIQUE_002.
			int num = (_id - 1) / NUM_DISCOVERY_IN_ATLAS + 1;
			return string.Format("ATLAS_DISCOVERY_UNIQUE_{0:D3}", num);
		}
	}

	// テキストCGアトラスを読み込むパスを返す
	protected string AtlasTextCGPath( int _id )
	{
		string	_path=string.Empty;
		
		if ( Inst.m_htTextCG.ContainsKey(_id) )
		{	
			// Returns "" for an ID outside E_SYS_TEXTCG.
			_path = "ATLAS_TEXTCG_" + Inst.m_htTextCG[_id][IDX_ATLAS];
		}

		return _path;
	}

	// チュートリアルCGアトラスを読み込むパスを返す
	protected string AtlasTutorialCGPath( int _id )
	{
		string	_path=string.Empty;
		
		if ( Inst.m_htTutorialCG.ContainsKey(_id) )
		{	
			// Members that fall on the "000" rows get ATLAS_TUTORIAL_000.
			_path = "ATLAS_TUTORIAL_" + Inst.m_htTutorialCG[_id][IDX_ATLAS];
		}
		
		return _path;
	}


	// イベントスチルCG用アトラスを読み込むパスを返す
	protected string AtlasStillEventCGPath( int _id )
	{
		string	_path=string.Empty;
		
		if ( Inst.m_htStillEvent.ContainsKey(_id) )
		{	
			// Either ATLAS_EVENT_STILL_001 or 002 for the shown rows.
			_path = "ATLAS_EVENT_STILL_" + Inst.m_htStillEvent[_id][IDX_ATLAS];
		}

		return _path;
	}

	// 施設情報用アトラスを読み込むパスを返す
	protected string AtlasViewCapitalPath( int _id )
	{
		// For example, 3 gives ATLAS_CAPITAL_003.
		return string.Format("ATLAS_CAPITAL_{0:D3}" , _id);
	}
	
	// 施設情報用アトラスを読み込むパスを返す
	protected string AtlasViewCulturePath( int _id , int _dev)
	{
		// The development level is clamped to an offset of 0–2 and added to the ID. For example,
		// _id 10 with _dev 5 gives ATLAS_CULTURE_012, and _dev 0 gives 010. This must match
		// PathViewCulture.
		int dev = _dev-1;
		// Clamp keeps the offset within 0–2 for any _dev, including negative values.
		dev = Mathf.Clamp(dev, 0, 2);
		return string.Format("ATLAS_CULTURE_{0:D3}" , _id + dev);
	}

	// 施設情報用アトラスを読み込むパスを返す
	protected string AtlasViewFacilityPath( int _id )
	{
		// ID 36 gives ATLAS_FACILITY_036, one of the names ClearAtlas keeps.
		return string.Format("ATLAS_FACILITY_{0:D3}" , _id);
	}
	
	// 村用アトラスを読み込むパスを返す
	protected string AtlasVillagePath( int _id )
	{
		string	_path=string.Empty;
		
		if ( Inst.m_htVillage.ContainsKey(_id) )
		{	
			// Returns "" for an ID outside E_SYS_VILLAGE.
			_path = "ATLAS_VILLAGE_" + Inst.m_htVillage[_id][IDX_ATLAS];
		}

		return _path;
	}

	// シップデコレーション装飾パス
	protected string AtlasShipCannonPath(int _id)
	{
		// One cannon atlas for every ID.
		return "ATLAS_ST_SHIP_CANNON";
	}
	
	protected string AtlasShipArmorPath(int _id)
	{
		// One armor atlas for every ID.
		return "ATLAS_ST_SHIP_ARMOR";
	}
	
	protected string AtlasShipFigurePath(int _id)
	{
		// One figure atlas for every ID.
		return "ATLAS_ST_SHIP_FIGURE";
	}
	
	protected string AtlasShipSymbolPath(int _id)
	{
		// One symbol atlas for every ID.
		return "ATLAS_ST_SHIP_SYMBOL";
	}
	
	protected string AtlasShipOtherPath(int _id)
	{
		// One other-parts atlas for every ID.
		return "ATLAS_ST_SHIP_OTHER";
	}

	// EXメニュー用アトラスを読み込むパスを返す
	protected string AtlasExMenuPath( int _id )
	{
		string _path = string.Empty;
		// Copied without grouping or range check. For example, 0 gives ATLAS_ST_EX_MENU_TMP_000.
		int num=_id;
		// The ID is used directly as the temp atlas number, so 4 gives ATLAS_ST_EX_MENU_TMP_004.
		_path = string.Format("ATLAS_ST_EX_MENU_TMP_{0:D3}", num);

		return _path;
	}

	// EXシステムニュース用アトラスを読み込むパスを返す
	protected string AtlasExSmallPath( int _id )
	{
		string _path = string.Empty;
        // Each call switches between two sets of three atlases, 1–3 and 4–6, so the next load can
        // land in an atlas the previous caller isn't showing. For example, with id 7 the first
        // call gives (7%3)+4 = 5 and the second gives (7%3)+1 = 2. Because the flag lives on the
        // instance, calling twice for the same id returns different names; callers must keep the
        // name returned by the call they actually used.
        int num = m_bUseMainAtlasSmall ? ((_id % 3) + 1) : ((_id % 3) + 4);
		_path = string.Format("ATLAS_ST_EX_SMALL_TMP_{0:D3}", num);

        // The flag flips even when only the size lookup is wanted, so WidthExSmall and the
        // File-name getter also move the alternation forward.
        m_bUseMainAtlasSmall = !m_bUseMainAtlasSmall;

		// The name is returned after the flag has already moved on, so the next call takes the
		// other set.
		return _path;
	}

	// EX大用アトラスを読み込むパスを返す
	protected string AtlasExLargePath( int _id )
	{
        // Switches between large atlases 2 and 1 on each call and ignores _id. The first call
        // returns 2 because the flag starts false.
        int num = m_bUseMainAtlasLarge ? 1 : 2;
        string _path = string.Format("ATLAS_ST_EX_LARGE_TMP_{0:D3}", num);
        // Flipped after the name is built, so calls alternate 2, 1, 2, 1 on one instance.
        m_bUseMainAtlasLarge = !m_bUseMainAtlasLarge;

		return _path;
	}

	// EXアイコン用アトラスを読み込むパスを返す
	protected string AtlasExIconPath( int _id )
	{
		string _path = string.Empty;
		// Copied without grouping. For example, 3 gives ATLAS_ST_EX_ICON_TMP_003.
		int num = _id;
		_path = string.Format("ATLAS_ST_EX_ICON_TMP_{0:D3}", num);

		return _path;

	}

	// メニュー用アトラスを読み込むパスを返す
	protected string AtlasExMenuRakutenPath( int _id )
	{
		// Fixed name for every ID.
		return "ATLAS_ST_EX_MENU_001";
	}

	// 大用アトラスを読み込むパスを返す
	protected string AtlasExLargeRakutenPath( int _id )
	{
		// Fixed name for every ID.
		return "ATLAS_ST_EX_LARGE_001";
	}

	// ロゴ用アトラスを読み込むパスを返す
	protected string AtlasLogosPath( int _id )
	{
		// Fixed name for every ID.
		return "ATLAS_LOGO";
	}


	// チャート霧用アトラスを読み込むパスを返す
	protected string AtlasChartFogPath( int _id )
	{
		// Fixed name for every ID.
		return "ATLAS_CHART_FOG_001";
	}

	// アトラスを返す
	protected UIAtlas Atlas( string _path )
	{
		// A cache miss loads the atlas from disk. A failed load is not cached, so the load is
		// tried again on every call.
		if(m_htAtlas.ContainsKey(_path))
		{
			// The stored value can be null when LocalLoad cached an object without a UIAtlas
			// component.
			return m_htAtlas[_path];
		}
		else
		{
			// A successful load is cached there, so this branch runs once per name until
			// ClearAtlas removes it.
			return LocalLoad(_path);
		}
	}

	// 幅を取得
	protected int Width( UIAtlas _atlas , string _path )
	{
		// A missing atlas or sprite reports size 0 instead of throwing.
		if ( _atlas == null )
		{
			// A null atlas reports 0, for example after both load sources missed.
			return 0;
		}
		
		// Looks up the sprite by exact name. An empty name from an unknown table ID goes through
		// the same lookup.
		UIAtlas.Sprite sprite = _atlas.GetSprite (_path);
		if (sprite == null) 
		{
			return 0;
		}

		// The cast to int drops any fractional part of the outer rectangle's width.
		return (int)sprite.outer.width;
	}

	// 高さを取得
	protected int Height( UIAtlas _atlas , string _path )
	{
		if ( _atlas == null )
		{
			return 0;
		}
		
		UIAtlas.Sprite sprite = _atlas.GetSprite (_path);
		if (sprite == null) 
		{
			return 0;
		}

		// The cast to int drops any fractional part of the outer rectangle's height.
		return (int)sprite.outer.height;
	}

	// ローカルファイルからアトラスを返す
	protected UIAtlas LocalLoad( string _path )
	{
        // Holds the loaded prefab from whichever source succeeds first.
        GameObject tObject = null;

		// The common bundle is tried first, then Resources. Whichever succeeds is cached under the
		// same path key.
		tObject = MgrGVBundle.GetData<GameObject>("DataAtlas/ATLAS_COMMON/", _path);
		
		// 共通アトラス
		if( tObject != null )
		{
			// The bundle result wins, so a name present in both sources never reaches Resources.
			UIAtlas atlas = tObject.GetComponent<UIAtlas>();
			// The atlas is cached even if GetComponent returned null, so later lookups of this
			// path get null without loading again.
			m_htAtlas.Add(_path , atlas);
			return atlas;
		}

        // The Resources folder is DataAtlas/ATLAS/, not the bundle's ATLAS_COMMON folder.
        // Resources.Load returns null when nothing is there.
        tObject = (GameObject)Resources.Load("DataAtlas/ATLAS/" + _path, typeof(GameObject));
        if (tObject != null)
        {
            // As with the bundle path, a missing component still gets cached as null.
            UIAtlas atlas = tObject.GetComponent<UIAtlas>();
            // Dictionary.Add throws ArgumentException for an existing key. LocalLoad therefore
            // expects a name not yet cached, which Atlas ensures by checking first.
            m_htAtlas.Add(_path, atlas);
            return atlas;
        }

		// Returns null when both sources miss, and every Atlas* caller passes that on.
		Debug.Log( _path + " is not found." );
		
		// Nothing is cached on this path, so the next request for the same name tries both sources
		// again.
		return null;
	}

	#endregion
}
