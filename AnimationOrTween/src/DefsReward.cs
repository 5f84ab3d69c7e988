/// <summary>
/// Turns a reward, given as a reward-type number plus an id and sometimes a count, into what the UI
/// shows for it: an icon sprite, a name, a name with count, or an explanation text. Each of these
/// methods switches on the type. Types backed by master data look the id up through MgrGVFix and
/// fall back when the lookup fails, while the other types use fixed icon numbers or system
/// messages. LIMITED_ITEM is resolved from the type of the event that
/// MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent returns, so its result follows the player's event
/// list. ConvLumpToReward and IsPresentBoxType convert or classify a type without any lookup.
/// </summary>
public static class DefsReward {
	/// <summary>
	/// Width and height given to every icon by the SetRect call at the end of GetRewardIcon, and
	/// also passed to the officer-card and discovery sprite constructors.
	/// </summary>
	const int nIconSizeX		= 64;
	const int nIconSizeY		= 64;
	/// <summary>
	/// Size passed to the face sprite built for items of CATEGORY 9; GetRewardIcon still calls
	/// SetRect with 64 by 64 on that sprite afterwards.
	/// </summary>
	const int nOfficerCardIconSize = 58;

	/// <summary>
	/// Builds the icon sprite for a reward under _rParent. Every path assigns spr, because each
	/// failed lookup jumps with goto default to the fallback IWItemSpr(18). This means the SetRect
	/// after the switch always has a sprite to size.
	/// </summary>
	public static InfoWndSprite GetRewardIcon(int _nType, int _nID, WndBase _rParent) {
		InfoWndSprite spr = null;

		switch( _nType ) {
		case (int)E_REWARD_TYPE.ITEM:
		{
			S_FIX_ITEM item = MgrGVFix.FindDataItem(_nID);
			if( item == null )
				goto default;
			// Items of category 9 are drawn as an officer face carrying a GVWPFFace parameter
			// built from the item's IMAGE_ID and POWER, instead of as a plain item sprite.
			if( item.CATEGORY == 9 ) {// Fixな時があったので．
				IWOfficerFaceSpr iOFS = new IWOfficerFaceSpr(item.IMAGE_ID, 0, 0, nOfficerCardIconSize, nOfficerCardIconSize, _rParent);
				iOFS.PARAM = new GVWPFFace(item.IMAGE_ID, item.POWER, 0, 0, true, false, E_BATTLE_SIDE.INVALID);
				spr = iOFS;
			} else {
				spr = new IWItemSpr(item.IMAGE_ID, _rParent);
			}
			break;
		}
		case (int)E_REWARD_TYPE.OFFICER:
		{
			S_FIX_CARD card = MgrGVFix.FindDataCard(_nID);
			if( card == null )
				goto default;
			spr = new IWOfficerFaceSpr(card.IMAGE_ID, 0, 0, nIconSizeX, nIconSizeY, _rParent);
			break;
		}
		// Trade goods and discoveries hand the raw id straight to their sprite with no lookup
		// here, so an unknown id never reaches the fallback branch of this switch.
		case (int)E_REWARD_TYPE.TRADEGOODS:
			spr = new IWTradeSpr(_nID, _rParent);
			break;
		case (int)E_REWARD_TYPE.LOT_POINT:
			spr = new IWIconSpr(210, _rParent);	// 210	航海ポイント
			break;
		case (int)E_REWARD_TYPE.BLUEPRINT:
			spr = new IWIconSpr(214, _rParent);	// 214	設計図
			break;
		case (int)E_REWARD_TYPE.CHART:
			spr = new IWIconSpr(202, _rParent);
			break;
		case (int)E_REWARD_TYPE.MATERIAL:
			spr = new IWIconSpr(208, _rParent);
			break;
		case (int)E_REWARD_TYPE.PARTS:
		{
			S_FIX_SHIP_PARTS sp = MgrGVFix.FindDataShipParts(_nID);
			if( sp == null )
				goto default;
			spr = new IWShipPartSpr(sp.IMAGE_ID, _rParent);// 船の部位
			break;
		}
		case (int)E_REWARD_TYPE.CHARGES:
			spr = new IWIconSpr(207, _rParent);
			break;
		case (int)E_REWARD_TYPE.SILVER:
			spr = new IWIconSpr(206, _rParent);	// 206	ゴールド
			break;
		case (int)E_REWARD_TYPE.DISCOVERY:
		{
			spr = new IWDiscoverySpr(_nID, 0, 0, nIconSizeX, nIconSizeY, _rParent);
			break;
		}
		case (int)E_REWARD_TYPE.ASTRAL_PT:
			spr = new IWIconSpr(223, _rParent);	// 223	生クリーム
			break;
		case (int)E_REWARD_TYPE.BOSS_PIECE:
			spr = new IWIconSpr(360, _rParent);	// 第２ギルドイベントで使用するギルド戦ポイントのアイコン
			break;
		case (int)E_REWARD_TYPE.LIMITED_ITEM:
			// The image id depends on the type of the first event in the player's event list.
			// Event types without a case here, BTL_INVEST among them, get the same image 18 as the
			// outer fallback.
			switch(MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent().TYPE) {
			case E_EVENT_TYPE.MATCH:
				spr = new IWItemSpr(41+20, _rParent);
				break;
			case E_EVENT_TYPE.BTL:
				spr = new IWItemSpr(41+1, _rParent);
				break;
			case E_EVENT_TYPE.INVEST:
				spr = new IWItemSpr(41+23, _rParent);
				break;
			default:
				spr = new IWItemSpr(18, _rParent);	// 逆さ星
				break;
			}
			break;
		case (int)E_REWARD_TYPE.CATE_SAUCE1:
			spr = new IWIconSpr(368, _rParent); // ソース【赤】のアイコン
			break;
		case (int)E_REWARD_TYPE.CATE_SAUCE2:
			spr = new IWIconSpr(369, _rParent); // ソース【黄】のアイコン
			break;
		case (int)E_REWARD_TYPE.CATE_SAUCE3:
			spr = new IWIconSpr(370, _rParent); // ソース【緑】のアイコン
			break;
		case (int)E_REWARD_TYPE.CATE_BOOK:
			spr = new IWIconSpr(367, _rParent); // 瑠壊アイテムのアイコン
			break;
		case (int)E_REWARD_TYPE.CATE_BRIGHT:
			spr = new IWIconSpr(366, _rParent); // 瑠壊アイテム欠片のアイコン
			break;
		default:
			spr = new IWItemSpr(18, _rParent);	// 逆さ星
			break;
			
		}
		// Runs after the switch for every reward type, so it is the last rect set on the sprite
		// before it is returned.
		spr.SetRect(0, 0, nIconSizeX, nIconSizeY);
		
		return spr;
	}
	
	/// <summary>
	/// Returns the display name of a reward, or an empty string when the type has no case or a
	/// lookup fails. Each failed lookup writes an unknown_ line with _nID to the Unity log. bShort
	/// matters only for ITEM, where it picks SHORT_NAME over NAME.
	/// </summary>
	public static string GetRewardName(int _nType, int _nID, bool bShort=false) {

		string ret = string.Empty;
		
		switch( _nType ) {
		case (int)E_REWARD_TYPE.ITEM:
		{
			S_FIX_ITEM item = MgrGVFix.FindDataItem(_nID);
			if( item == null )
				UnityEngine.Debug.Log("unknown_item:" + _nID);
			else {
				if(bShort == false) {
					ret = item.NAME;
				} else {
					ret = item.SHORT_NAME;		
				}
				break;
			}
			break;
		}
		case (int)E_REWARD_TYPE.OFFICER:
		{
			S_FIX_CARD card = MgrGVFix.FindDataCard(_nID);
			if( card == null ) {
				UnityEngine.Debug.Log("unknown_card:" + _nID);
			} else {
				// Officer rewards are named through two lookups: _nID gives a card, and the card's
				// OFFICER_ID gives the officer whose NAME is returned.
				S_FIX_OFFICER officer = MgrGVFix.FindDataOfficer(card.OFFICER_ID);
				if( officer == null )
					UnityEngine.Debug.Log("unknown_officer:" + _nID);
				else {
					ret = officer.NAME;
					break;
				}
			}
			break;
		}
		case (int)E_REWARD_TYPE.TRADEGOODS:
		{
			S_FIX_TRADE_GOODS trade = MgrGVFix.FindDataTradeGoods(_nID);
			if( trade == null )
				UnityEngine.Debug.Log("unknown_TradeGoods:" + _nID);
			else {
				ret = trade.NAME;
				break;
			}
			break;
		}
		case (int)E_REWARD_TYPE.LOT_POINT:
			ret = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_NAVIGATION_POINT);
			break;
		case (int)E_REWARD_TYPE.BLUEPRINT:
		{
			S_FIX_BLUE_PRINT bp = MgrGVFix.FindDataBluePrint(_nID);
			if( bp == null )
				UnityEngine.Debug.Log("unknown_BluePrint:" + _nID);
			else {
				S_FIX_SHIP_BASE ship = MgrGVFix.FindDataShipBase(bp.SHIP_ID);
				if( ship == null )
					UnityEngine.Debug.Log("unknown_ShipBase :" + _nID);
				else {
					string n = ship.NAME;
					// The blueprint name is the ship base name followed directly by the
					// blueprint's RANK_NAME, with no separator between them.
					ret = n + bp.RANK_NAME;
					break;
				}
			}
			break;
		}
		case (int)E_REWARD_TYPE.MATERIAL:
			ret = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_MATERIALS);
			break;
		case (int)E_REWARD_TYPE.CHART:
		{
			S_FIX_CHART chart = MgrGVFix.FindDataChart(_nID);
			if( chart == null )
				UnityEngine.Debug.Log("unknown_Chart:" + _nID);
			else {
				S_FIX_SEA sea = MgrGVFix.FindDataSea(chart.SEAMAP_ID);
				if( sea == null )
					UnityEngine.Debug.Log("unknown_Sea:" + _nID);
				else {
					
					// The chart label is the sea name, a hyphen, then the chart's IDENTIFY. This
					// label is passed as the argument of the Quest_MSG_QUEST_CHART message.
					string s = sea.NAME + "-" + chart.IDENTIFY;
					ret = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_CHART,(object)s);
					break;
				}
			}
			break;
		}
		case (int)E_REWARD_TYPE.PARTS:
		{
			S_FIX_SHIP_PARTS parts = MgrGVFix.FindDataShipParts(_nID);
			if( parts == null )
				UnityEngine.Debug.Log("unknown_ShipParts:" + _nID);
			else {
				ret = parts.NAME;
				break;
			}
			break;
		}
		case (int)E_REWARD_TYPE.CHARGES:
			ret = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_GEM);
			break;
		case (int)E_REWARD_TYPE.SILVER:
			ret = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_GOLD);
			break;
		case (int)E_REWARD_TYPE.DISCOVERY:
		{
			S_FIX_DISCOVERY discovery = MgrGVFix.FindDataDiscovery(_nID);
			if( discovery == null )
				UnityEngine.Debug.Log("unknown_Discovery:" + _nID);
			else {
				ret = discovery.NAME;
				break;
			}
			break;
		}
		case (int)E_REWARD_TYPE.ASTRAL_PT:
			ret = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_EVDSPN_POINT_00);
			break;
		case (int)E_REWARD_TYPE.BOSS_PIECE:
			ret = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_BOSS_PIECE);
			break;
		case (int)E_REWARD_TYPE.LIMITED_ITEM:
			// Limited items take their name from the first event's type. INVEST and BTL_INVEST
			// share the hourglass message, and any other event type leaves the name empty.
			switch(MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent().TYPE) {
			case E_EVENT_TYPE.MATCH:
				ret = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_TAIEVENT_LIMITED_BISCUIT_NAME);
				break;
			case E_EVENT_TYPE.BTL:
				ret = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_LIMITED_SOMA_NAME);
				break;
			case E_EVENT_TYPE.INVEST:
				ret = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_COMEVENT_LIMITED_HOURGLASS_NAME);
				break;
			case E_EVENT_TYPE.BTL_INVEST:
				ret = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_COMEVENT_LIMITED_HOURGLASS_NAME);
				break;
			default:
				break;
			}
			break;
		case (int)E_REWARD_TYPE.CATE_SAUCE1:
			ret = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_SAUCE_RED);
			break;
		case (int)E_REWARD_TYPE.CATE_SAUCE2:
			ret = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_SAUCE_YELLOW);
			break;
		case (int)E_REWARD_TYPE.CATE_SAUCE3:
			ret = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_SAUCE_GREEN);
			break;
		case (int)E_REWARD_TYPE.CATE_BOOK:
			ret = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_RUIN_ITEM_HURRY);
			break;
		default:				// 逆さ星
			break;			
		}
		return ret;
	}
	
	/// <summary>
	/// Works like GetRewardName but also formats _nNum with Util.NumToFormatedString. Most types
	/// build the name, then the General_MSG_GENERAL_MULTI text, then the count. LOT_POINT, SILVER,
	/// MATERIAL and CHARGES append the count right after the message with no multiplier text.
	/// TRADEGOODS, CHART and DISCOVERY return the name without any count.
	/// </summary>
	public static string GetRewardNameWithNum(int _nType, int _nID, int _nNum, bool bShort=false) {

		string ret = string.Empty;
		
		switch( _nType ) {
		case (int)E_REWARD_TYPE.ITEM:
		{
			S_FIX_ITEM item = MgrGVFix.FindDataItem(_nID);
			if( item == null )
				UnityEngine.Debug.Log("unknown_item:" + _nID);
			else {
				string strMulti = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_MULTI);
				if(bShort == false) {
					ret = item.NAME + strMulti + Util.NumToFormatedString(_nNum);
				}
				else {
					ret = item.SHORT_NAME + strMulti + Util.NumToFormatedString(_nNum);		
				}
				break;
			}
			break;
		}
		case (int)E_REWARD_TYPE.OFFICER:
		{
			S_FIX_CARD card = MgrGVFix.FindDataCard(_nID);
			if( card == null ) {
				UnityEngine.Debug.Log("unknown_card:" + _nID);
			} else {
				S_FIX_OFFICER officer = MgrGVFix.FindDataOfficer(card.OFFICER_ID);
				if( officer == null )
					UnityEngine.Debug.Log("unknown_officer:" + _nID);
				else {
					string strMulti = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_MULTI);
					ret = string.Empty;
					// Officer entries are prefixed with the card's GetAwakeRankStr result, which
					// comes before the officer name, the multiplier text and the count.
					ret += card.GetAwakeRankStr();
					ret += officer.NAME;
					ret += strMulti;
					ret += Util.NumToFormatedString(_nNum);
					break;
				}
			}
			break;
		}
		case (int)E_REWARD_TYPE.TRADEGOODS:
		{
			S_FIX_TRADE_GOODS trade = MgrGVFix.FindDataTradeGoods(_nID);
			if( trade == null )
				UnityEngine.Debug.Log("unknown_TradeGoods:" + _nID);
			else  {
				ret = trade.NAME;
				break;
			}
			break;
		}
		case (int)E_REWARD_TYPE.LOT_POINT:
			ret = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_NAVIGATION_POINT);
			ret += Util.NumToFormatedString(_nNum);
			break;
		case (int)E_REWARD_TYPE.SILVER:
			ret = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_GOLD);
			ret += Util.NumToFormatedString(_nNum);
			break;
		case (int)E_REWARD_TYPE.BLUEPRINT:
		{
			S_FIX_BLUE_PRINT bp = MgrGVFix.FindDataBluePrint(_nID);
			if( bp == null ) {
				UnityEngine.Debug.Log("unknown_BluePrint:" + _nID);
				break;
			}

			// Like the officer and item branches, this branch and the chart, ship-part and
			// discovery branches stop after a failed lookup and leave the name empty.
			S_FIX_SHIP_BASE ship = MgrGVFix.FindDataShipBase(bp.SHIP_ID);
			if( ship == null ) {
				UnityEngine.Debug.Log("unknown_ShipBase :" + _nID);
				break;
			}
			
			string n = ship.NAME + bp.RANK_NAME;
			string strMulti = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_MULTI);
			ret = n;
			ret += strMulti;
			ret += Util.NumToFormatedString(_nNum);
			break;
		}
		case (int)E_REWARD_TYPE.CHART:
		{
			S_FIX_CHART chart = MgrGVFix.FindDataChart(_nID);
			if( chart == null ) {
				UnityEngine.Debug.Log("unknown_Chart:" + _nID);
				break;
			}
			
			S_FIX_SEA sea = MgrGVFix.FindDataSea(chart.SEAMAP_ID);
			if( sea == null ) {
				UnityEngine.Debug.Log("unknown_Sea:" + _nID);
				break;
			}
			
			string s = sea.NAME + "-" + chart.IDENTIFY;
			ret = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_CHART,(object)s);
			break;
		}
		case (int)E_REWARD_TYPE.MATERIAL:
			ret = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_MATERIALS);
			ret += Util.NumToFormatedString(_nNum);
			break;
		case (int)E_REWARD_TYPE.PARTS:
		{
			S_FIX_SHIP_PARTS parts = MgrGVFix.FindDataShipParts(_nID);
			if( parts == null ) {
				UnityEngine.Debug.Log("unknown_ShipParts:" + _nID);
				break;
			}
			string strMulti = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_MULTI);
			ret = parts.NAME;
			ret += strMulti;
			ret += Util.NumToFormatedString(_nNum);
			break;
		}
		case (int)E_REWARD_TYPE.CHARGES:
			ret = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_GEM);
			ret += Util.NumToFormatedString(_nNum);
			break;
			
		case (int)E_REWARD_TYPE.DISCOVERY:
		{
			S_FIX_DISCOVERY discovery = MgrGVFix.FindDataDiscovery(_nID);
			if( discovery == null ) {
				UnityEngine.Debug.Log("unknown_Discovery:" + _nID);
				break;
			}
			ret = discovery.NAME;
			break;
		}
		case (int)E_REWARD_TYPE.ASTRAL_PT:
		{
			string stNum = Util.NumToFormatedString(_nNum);
			// Astral points pass the formatted count into the EVDSPN_POINT_02 message as its
			// argument instead of concatenating it.
			ret = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_EVDSPN_POINT_02, (object)stNum);
			break;
		}
		case (int)E_REWARD_TYPE.BOSS_PIECE:
		{
			string stNum = Util.NumToFormatedString(_nNum);
			string strMulti = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_MULTI);
			ret = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_BOSS_PIECE) + strMulti + stNum;
			break;
		}
		case (int)E_REWARD_TYPE.LIMITED_ITEM:
			// Uses the same event-type mapping as GetRewardName, with INVEST and BTL_INVEST
			// sharing one case label here.
			switch(MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent().TYPE) {
			case E_EVENT_TYPE.MATCH:
				ret = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_TAIEVENT_LIMITED_BISCUIT_NAME) + MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_MULTI) + Util.NumToFormatedString(_nNum);
				break;
			case E_EVENT_TYPE.BTL:
				ret = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_LIMITED_SOMA_NAME) + MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_MULTI) + Util.NumToFormatedString(_nNum);
				break;
			case E_EVENT_TYPE.INVEST:
			case E_EVENT_TYPE.BTL_INVEST:
				ret = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_COMEVENT_LIMITED_HOURGLASS_NAME) + MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_MULTI) + Util.NumToFormatedString(_nNum);
				break;
			default:
				break;
			}
			break;
		case (int)E_REWARD_TYPE.CATE_SAUCE1:
		{
			string stNum = Util.NumToFormatedString(_nNum);
			string strMulti = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_MULTI);
			ret = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_SAUCE_RED) + strMulti + stNum;
			break;
		}
		case (int)E_REWARD_TYPE.CATE_SAUCE2:
		{
			string stNum = Util.NumToFormatedString(_nNum);
			string strMulti = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_MULTI);
			ret = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_SAUCE_YELLOW) + strMulti + stNum;
			break;
		}
		case (int)E_REWARD_TYPE.CATE_SAUCE3:
		{
			string stNum = Util.NumToFormatedString(_nNum);
			string strMulti = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_MULTI);
			ret = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_SAUCE_GREEN) + strMulti + stNum;
			break;
		}
		case (int)E_REWARD_TYPE.CATE_BOOK:
		{
			string stNum = Util.NumToFormatedString(_nNum);
			string strMulti = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_MULTI);
			ret = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_RUIN_ITEM_HURRY) + strMulti + stNum;
			break;
		}
		default:
			break;			
		}
		return ret;	
	}
	
	
	/// <summary>
	/// Returns explanation text for a reward. Unlike the name methods, a failed lookup here returns
	/// empty without writing to the log.
	/// </summary>
	public static string GetRewardExplain(int _nType, int _nID) {

		string ret = string.Empty;
		
		switch( _nType ) {
		case (int)E_REWARD_TYPE.ITEM:
		{
			S_FIX_ITEM item = MgrGVFix.FindDataItem(_nID);
			if( item != null ) {
				ret = item.COMMENT;
			}
			break;
		}
		case (int)E_REWARD_TYPE.OFFICER:
		{
			S_FIX_CARD card = MgrGVFix.FindDataCard(_nID);
			if( card == null ) {
				ret = string.Empty;
			}
			else {
				S_FIX_OFFICER officer = MgrGVFix.FindDataOfficer(card.OFFICER_ID);
				if( officer == null ) {
					ret = string.Empty;
				}
				else {
					// The officer explanation is the officer's NAME_FULL rather than a comment
					// field.
					ret = officer.NAME_FULL;
					break;
				}
			}
			break;
		}
		case (int)E_REWARD_TYPE.TRADEGOODS:
		{
			S_FIX_TRADE_GOODS trade = MgrGVFix.FindDataTradeGoods(_nID);
			if( trade != null ) {
				ret = trade.COMMENT;
			}
			break;
		}
		case (int)E_REWARD_TYPE.LOT_POINT:
			ret = MgrGVFix.GetMes(E_SYS_MES.Presentbox_MSG_PBOX_EXPN_004);
			break;
		case (int)E_REWARD_TYPE.BLUEPRINT:
		{
			S_FIX_BLUE_PRINT bp = MgrGVFix.FindDataBluePrint(_nID);
			if( bp != null ) {
				// The blueprint explanation is the same ship name plus RANK_NAME text that
				// GetRewardName builds.
				S_FIX_SHIP_BASE ship = MgrGVFix.FindDataShipBase(bp.SHIP_ID);
				if( ship != null ) {
					string n = ship.NAME;
					ret = n + bp.RANK_NAME;
				}
			}
			break;
		}
		case (int)E_REWARD_TYPE.CHART:
		{
			S_FIX_CHART chart = MgrGVFix.FindDataChart(_nID);
			if( chart != null ) {
				// The chart and sea lookups only decide whether the fixed PBOX_EXPN_006 message is
				// returned; no field of either record appears in the text.
				S_FIX_SEA sea = MgrGVFix.FindDataSea(chart.SEAMAP_ID);
				if( sea != null ) {
					ret = MgrGVFix.GetMes(E_SYS_MES.Presentbox_MSG_PBOX_EXPN_006);
				}
			}
			break;
		}
		case (int)E_REWARD_TYPE.MATERIAL:
			ret = MgrGVFix.GetMes(E_SYS_MES.Presentbox_MSG_PBOX_EXPN_007);
			break;
		case (int)E_REWARD_TYPE.PARTS:
		{
			// Parts get a fixed message without a lookup, so every id yields the same text.
			ret = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_PARTS);
			break;
		}
		case (int)E_REWARD_TYPE.CHARGES:
			ret = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_GEM);
			break;
		case (int)E_REWARD_TYPE.FLAG_SET:
			// FLAG_SET returns the id itself as decimal text.
			ret = _nID.ToString();
			break;
		case (int)E_REWARD_TYPE.TIME_EFFECT:
			ret = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_TIME_LIMITED_EFFECT);
			break;
		case (int)E_REWARD_TYPE.INVALID:
		default:
			break;			
		}
		return ret;	
		
	}	
	
	/// <summary>
	/// Splits one lump value into an id and a count by reward type. LOT_POINT, MATERIAL, CHARGES
	/// and SILVER put _nVal in nNum with id 0. CHART puts it in nID with count 0. Every other type
	/// puts it in nID with count 1. The ushort casts keep only the low 16 bits in an unchecked
	/// context, so 70000 becomes 4464.
	/// </summary>
	public static void ConvLumpToReward(int _nType, int _nVal, ref ushort nID, ref ushort nNum) {

		// INVALID is handled before the switch because the default branch would otherwise give it
		// a count of 1; here both outputs become 0.
		if( _nType == (int)E_REWARD_TYPE.INVALID ) {
			nID = 0;
			nNum = 0;
			return;
		}

		switch( _nType ) {
		case (int)E_REWARD_TYPE.LOT_POINT:
		case (int)E_REWARD_TYPE.MATERIAL:
		case (int)E_REWARD_TYPE.CHARGES:
		case (int)E_REWARD_TYPE.SILVER:
			nID = 0;
			nNum = (ushort)_nVal;
			break;
		case (int)E_REWARD_TYPE.CHART:
			nID = (ushort)_nVal;
			nNum = 0;
			break;
		case (int)E_REWARD_TYPE.OFFICER:
		case (int)E_REWARD_TYPE.TRADEGOODS:
		default:
			nID = (ushort)_nVal;
			nNum = 1;
			break;
		}
	}

	//--------------------------------
	// プレゼントボックスで中身を見れるかどうかの判定
	//--------------------------------
	public static bool IsPresentBoxType(E_REWARD_TYPE eType)
	{
		switch(eType)
		{
		// Only these two types return false; every other value, INVALID included, returns true.
		case E_REWARD_TYPE.ASTRAL_PT:
		case E_REWARD_TYPE.LIMITED_ITEM:
			return false;
		default:
			return true;
		}
	}

	/// <summary>
	/// Explanation variant for item packs. Only ITEM (its COMMENT), BLUEPRINT (the ship base's EXP)
	/// and PARTS (its COMMENTS) yield text. Every other listed type, unknown types and failed
	/// lookups return empty.
	/// </summary>
	public static string GetRewardExplainForItemPack(int _nType, int _nID) {
		
		string ret = string.Empty;
		
		switch( _nType ) {
		case (int)E_REWARD_TYPE.ITEM:
		{
			S_FIX_ITEM item = MgrGVFix.FindDataItem(_nID);
			if( item != null ) {
				ret = item.COMMENT;
			}
			break;
		}
		case (int)E_REWARD_TYPE.OFFICER:
		{

			break;
		}
		case (int)E_REWARD_TYPE.TRADEGOODS:
		{
			
			break;
		}
		case (int)E_REWARD_TYPE.LOT_POINT:
			
			break;
		case (int)E_REWARD_TYPE.BLUEPRINT:
		{
			S_FIX_BLUE_PRINT bp = MgrGVFix.FindDataBluePrint(_nID);
			if( bp != null ) {
				S_FIX_SHIP_BASE ship = MgrGVFix.FindDataShipBase(bp.SHIP_ID);
				if( ship != null ) {
					ret = ship.EXP;
				}
			}
			break;
		}
		case (int)E_REWARD_TYPE.CHART:
		{
			
			break;
		}
		case (int)E_REWARD_TYPE.MATERIAL:
			
			break;
		case (int)E_REWARD_TYPE.PARTS:
		{
			S_FIX_SHIP_PARTS parts = MgrGVFix.FindDataShipParts(_nID);
			if( parts != null ) {
				ret = parts.COMMENTS;
			}
			break;
		}
		case (int)E_REWARD_TYPE.CHARGES:
			
			break;
		case (int)E_REWARD_TYPE.FLAG_SET:
			break;
		case (int)E_REWARD_TYPE.TIME_EFFECT:
			break;
		case (int)E_REWARD_TYPE.INVALID:
		default:
			break;			
		}
		return ret;	
		
	}	
	
}
