/*
 * Builds the talk lines that an idle character or a bar master speaks, each returned as a list of
 * strings. GetIdleTalk handles received idle-talk data: it picks a ranking, politics, sea or
 * city-count line, a quest hint, or random small talk. For a hint, QuestHint scans the player's
 * unfinished quests and picks one with weighted random draws. CreateQuestHint then hands the quest
 * to a per-kind Get_ builder. Each builder resolves IDs through MgrGVFix, chooses a template by
 * idle/bar-master mode and intimacy level, and fills it either through MgrGVPlayer.IDLE.GetTalk or
 * through ShiftMaster's placeholder replacement. A failed lookup makes a builder return null, and
 * that null travels back up to QuestHint's caller.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

/// <summary>
/// Has no fields of its own. Every method reads the global player state in MgrGVPlayer and the
/// fixed tables in MgrGVFix at call time, so results follow that state as it changes.
/// </summary>
public static class DefsBarTalk
{
	/// <summary>
	/// メッセージの変更
	/// </summary>
	/// <returns>変換後の文字列</returns>
	public static string ShiftMaster( E_QUEST_BAR_MASTER_TALK_KIND eKind, E_QUEST_BAR_MASTER_NATION eCulture, object rParam1=null, object rParam2=null, object rParam3=null )
	{
		// Without the bar talk table there is nothing to look up, so an empty string is returned
		// in place of a template.
		S_FIX_ARRAY_BAR_TALK rBarTalk = MgrGVFix.GetArrayBarTalk();
		if( rBarTalk == null ) { return string.Empty; }

		// The enums are cast to int because the table is searched by numeric culture and kind. The
		// template found may contain the placeholders {0}, {1} and {2}.
		string strMessage = rBarTalk.FindStrByCultureAndKind( (int)eCulture, (int)eKind );

		// Each placeholder is replaced only when its argument is non-null and the template
		// contains it. Replace swaps every occurrence, so a template using {0} twice gets the
		// value in both places. A null argument leaves its placeholder text in the output: with
		// the template "{0} near {1}" and only the first argument "Alpha", the result is "Alpha
		// near {1}".
		if( rParam1 != null && strMessage.Contains("{0}") )
			{ strMessage = strMessage.Replace( "{0}", rParam1.ToString() ); }

		if( rParam2 != null && strMessage.Contains("{1}") )
			{ strMessage = strMessage.Replace( "{1}", rParam2.ToString() ); }

		if( rParam3 != null && strMessage.Contains("{2}") )
			{ strMessage = strMessage.Replace( "{2}", rParam3.ToString() ); }

		return strMessage;
	}


	/*========================================*/
	public static E_SYS_MES ShiftIdle( E_SYS_MES _eMes )
	{
		// Offsets the message enum by the current idle index minus one. NOW_IDLE 1 returns _eMes
		// unchanged, and NOW_IDLE 3 returns the member two values later. This relies on the
		// per-idle messages being consecutive enum values.
		return (E_SYS_MES)( (int)_eMes + MgrGVPlayer.IDLE.NOW_IDLE - 1 );
	
	}


	/*========================================*/
	public static List<string> GetIdleTalk( S_RECV_IDLE_TALK_DATA rRecv )
	{
		// IDLE_TALK_TYPE is an int, so each enum case is cast. NORMAL and any value matching no
		// case both end in random small talk.
		switch( rRecv.IDLE_TALK_TYPE )
		{
			// The received fields are passed in different orders: RankingSelf takes NUM_VAL1 then
			// STR_VAL, while RankingTop takes STR_VAL then NUM_VAL1. Both use NUM_VAL3 to pick the
			// ranking category.
			case (int)E_INSTITUTION_IDLE_TALK.RANKING_SELF:	return RankingSelf	( rRecv.IDLE_TALK_NUM_VAL1, rRecv.IDLE_TALK_STR_VAL, rRecv.IDLE_TALK_NUM_VAL3 );
			case (int)E_INSTITUTION_IDLE_TALK.RANKING_OTHER:	return RankingTop		( rRecv.IDLE_TALK_STR_VAL, rRecv.IDLE_TALK_NUM_VAL1, rRecv.IDLE_TALK_NUM_VAL3 );
			case (int)E_INSTITUTION_IDLE_TALK.POLITICS:			return Politics		( rRecv.IDLE_TALK_NUM_VAL1, rRecv.IDLE_TALK_NUM_VAL2, rRecv.IDLE_TALK_NUM_VAL3 );
			case (int)E_INSTITUTION_IDLE_TALK.SEA_INFO:			return SeaInfo			( rRecv.IDLE_TALK_NUM_VAL1, rRecv.IDLE_TALK_NUM_VAL2 );
			case (int)E_INSTITUTION_IDLE_TALK.CITY_NUM:			return CityNum		( rRecv.IDLE_TALK_NUM_VAL1 );
			case (int)E_INSTITUTION_IDLE_TALK.QUEST_HINT:
			{
				// QuestHint runs in idle mode. It returns null when no quest qualifies or the
				// chosen quest's hint cannot be built, and small talk is used instead, so this
				// case never yields null.
				List<string> list = QuestHint( true );
				if( list != null ) { return list; }
				return NormalTalkIdle();	
			}
			case (int)E_INSTITUTION_IDLE_TALK.NORMAL:
			default:														return NormalTalkIdle();
		}
	}


	/*========================================*/
	private static List<string> RankingSelf( ulong _nVal1, string _strVal2, byte _nVal3 )
	{
		List<string> res = new List<string>();
		// Category codes map as 1 distance, 2 battle, 3 buy and 4 help, with _nVal1 and _strVal2
		// filling the first two slots. Any other code leaves the list empty rather than falling
		// back to small talk, so the caller can receive zero lines.
		switch( _nVal3 )
		{
			case 2:	res.Add( MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.RANK_BATTLE_A,		_nVal1, _strVal2, null ) );	break;
			case 1:	res.Add( MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.RANK_DISTANCE_A,	_nVal1, _strVal2, null ) );	break;
			case 3:	res.Add( MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.RANK_BUY_A,		_nVal1, _strVal2, null ) );	break;
			case 4:	res.Add( MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.RANK_HELP_A,		_nVal1, _strVal2, null ) );	break;
			default:																						break;
		}
		return res;
	}


	/*========================================*/
	private static List<string> RankingTop( string strVal, ulong _nVal1, byte _nVal3 )
	{
		List<string> res = new List<string>();
		// A value of 1 in _nVal1 selects the _TOP variants, which take no arguments. Any other
		// value uses the plain variants with strVal as the only argument. Category codes map as in
		// RankingSelf, and unknown codes give an empty list.
		if( _nVal1 == 1 )
		{
			switch( _nVal3 )
			{
				case 2:	res.Add( MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.RANK_BATTLE_B_TOP,	null, null, null ) );	break;
				case 1:	res.Add( MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.RANK_DISTANCE_B_TOP,	null, null, null ) );	break;
				case 3:	res.Add( MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.RANK_BUY_B_TOP,		null, null, null ) );	break;
				case 4:	res.Add( MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.RANK_HELP_B_TOP,		null, null, null ) );	break;
				default:																										break;
			}
		}
		else
		{
			switch( _nVal3 )
			{
				case 2:	res.Add( MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.RANK_BATTLE_B,		strVal, null, null ) );	break;
				case 1:	res.Add( MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.RANK_DISTANCE_B,	strVal, null, null ) );	break;
				case 3:	res.Add( MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.RANK_BUY_B,		strVal, null, null ) );	break;
				case 4:	res.Add( MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.RANK_HELP_B,		strVal, null, null ) );	break;
				default:																										break;
			}
		}
		return res;
	}


	/*========================================*/
	private static List<string> Politics( ulong _nVal1, ushort _nVal2, byte _nVal3 )
	{
		List<string> list = new List<string>();
		// The ulong is cast to ushort, which keeps only the low 16 bits, so 65537 would look up
		// nation 1. Either nation missing sends the whole talk to the small-talk fallback.
		S_FIX_NATION rNation1 = MgrGVFix.FindDataNation( (ushort)_nVal1 );
		if( rNation1 == null )		{ return NormalTalkIdle(); }
		S_FIX_NATION rNation2 = MgrGVFix.FindDataNation( _nVal2 );
		if( rNation2 == null )		{ return NormalTalkIdle(); }

		// The second nation's name fills the first slot and the first nation's name the second.
		// _nVal3 2 selects NATION_POLICY_B, 1 selects NATION_POLICY_A, and any other value falls
		// back to small talk.
		if( _nVal3 == 2 )			{ list.Add( MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.NATION_POLICY_B, rNation2.NAME, rNation1.NAME, null ) ); }
		else if( _nVal3 == 1 )		{ list.Add( MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.NATION_POLICY_A, rNation2.NAME, rNation1.NAME, null ) ); }
		else						{ return NormalTalkIdle(); }
		return list;
	}


	/*========================================*/
	private static List<string> SeaInfo( ulong _nVal1, ushort _nVal2 )
	{
		// The sea ID is narrowed from ulong to ushort as in Politics. An unknown sea falls back to
		// small talk.
		S_FIX_SEA rSea = MgrGVFix.FindDataSea( (ushort)_nVal1 );
		if( rSea == null ) { return NormalTalkIdle(); }

		List<string> list = new List<string>();
		// Values 0 to 69 pick the low-danger line and 70 or more the high-danger line, so 69 gives
		// LOW and 70 gives HIGH.
		if( _nVal2 < 70 )
			{ list.Add( MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.OCEANSPACE_DANGER_LOW,		rSea.NAME, null, null ) ); }
		else
			{ list.Add( MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.OCEANSPACE_DANGER_HIGH,	rSea.NAME, null, null ) ); }

		return list;
	}


	/*========================================*/
	private static List<string> CityNum( ulong _nVal1 )
	{
		// Builds one MOST_TOWNNUMBER line naming the nation. An unknown nation ID falls back to
		// small talk.
		S_FIX_NATION rNation = MgrGVFix.FindDataNation( (ushort)_nVal1 );
		if( rNation == null ) { return NormalTalkIdle(); }

		List<string> list = new List<string>();
		list.Add( MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.MOST_TOWNNUMBER, rNation.NAME, null, null ) );
		return list;
	}

	
	/*========================================*/
	public static List<string> QuestHint( bool _bIdle, E_QUEST_BAR_MASTER_NATION _eCul = E_QUEST_BAR_MASTER_NATION.MSG_BAR_MASTER_EUROPE )
	{ 
		// 進行中クエストからヒントを探す
		List<S_FIX_QUEST> listQuest = new List<S_FIX_QUEST>();
		foreach( S_INFO_QUEST rQ in MgrGVPlayer.QUEST_LIST.QUEST_ARRAY )
		{
			// Only quests still in progress are considered. Entries in ACHIEVE, COMPLETE or
			// DAILY_COMPLETE are logged and skipped.
			if( rQ.PROC == E_QUEST_STEP.ACHIEVE ||
				rQ.PROC == E_QUEST_STEP.COMPLETE ||
				rQ.PROC == E_QUEST_STEP.DAILY_COMPLETE )
			{
				Debug.Log( "クリアQUEST:ID"+rQ.ID );
				continue;
			}

			// Quests without fixed data, or whose kind is not one of the ten kinds CreateQuestHint
			// dispatches, are dropped, so every entry in listQuest has a builder.
			S_FIX_QUEST rFixQuest = MgrGVFix.FindDataQuest( rQ.ID );
			if( rFixQuest == null )					{ continue; }
			if( rFixQuest.KIND != E_QUEST_KIND.DISCOVERY &&
				rFixQuest.KIND != E_QUEST_KIND.RUIN_SURVEY &&
				rFixQuest.KIND != E_QUEST_KIND.TREASURE &&
				rFixQuest.KIND != E_QUEST_KIND.SEARCH &&
				rFixQuest.KIND != E_QUEST_KIND.DEBT_COLLECTION &&
				rFixQuest.KIND != E_QUEST_KIND.FASHION &&
				rFixQuest.KIND != E_QUEST_KIND.BAD_REPTATION &&
				rFixQuest.KIND != E_QUEST_KIND.INVEST &&
				rFixQuest.KIND != E_QUEST_KIND.ALLIANCE &&
				rFixQuest.KIND != E_QUEST_KIND.TRADE )
			{
				continue;
			}
			listQuest.Add( rFixQuest );
		}


		// 重み付けすべく、クエスト種類に分類
		List<S_FIX_QUEST> list_debt = new List<S_FIX_QUEST>();
		List<S_FIX_QUEST> list_trade = new List<S_FIX_QUEST>();
		List<S_FIX_QUEST> list_takara = new List<S_FIX_QUEST>();
		// Debt collection, trade and treasure quests are copied into their own lists. They also
		// stay in listQuest, so the final uniform draw can pick them too.
		for( int i = 0; i < listQuest.Count; i++ )
		{
			if( listQuest[i].KIND == E_QUEST_KIND.DEBT_COLLECTION )
				{ list_debt.Add( listQuest[i] ); }

			else if( listQuest[i].KIND == E_QUEST_KIND.TRADE )
				{ list_trade.Add( listQuest[i] ); }

			else if( listQuest[i].KIND == E_QUEST_KIND.TREASURE )
				{ list_takara.Add( listQuest[i] ); }
		}


		// 50%でいずれから表示
		for( int i = 0; i < list_debt.Count; i++ )
		{
			// Random.Range with ints excludes 100, so rand is 0 to 99 and each debt quest in turn
			// gets an independent 50% chance. With two debt quests, the first is chosen half the
			// time, the second a quarter, and in the remaining quarter the trade list is tried.
			// This fixed debt, trade, treasure order gives those kinds priority.
			int rand = UnityEngine.Random.Range( 0, 100 );
			if( rand < 50 ) { return CreateQuestHint( list_debt[i], _bIdle, _eCul ); }
		}

		// Reached only after every debt quest was passed over. Trade quests get the same 50%
		// chance each, and treasure quests are tried last.
		for( int i = 0; i < list_trade.Count; i++ )
		{
			int rand = UnityEngine.Random.Range( 0, 100 );
			if( rand < 50 ) { return CreateQuestHint( list_trade[i], _bIdle, _eCul ); }
		}

		for( int i = 0; i < list_takara.Count; i++ )
		{
			int rand = UnityEngine.Random.Range( 0, 100 );
			if( rand < 50 ) { return CreateQuestHint( list_takara[i], _bIdle, _eCul ); }
		}



		// 現在出ているクエストの中からランダム
		for( int i = 0; i < listQuest.Count; i++ )
		{
			// Step i draws from (Count - i) * 20 values, so it stops with chance 1/(Count - i).
			// With three quests, the first is taken with 1/3, the second with 1/2 of what remains,
			// and the last with certainty, which gives each quest 1/3 overall. A non-empty list
			// therefore always ends in a pick here.
			int nArrow = UnityEngine.Random.Range( 0, ( listQuest.Count - i ) * 20 );
			// The chosen quest's hint is returned as is, so a null from CreateQuestHint becomes
			// the result and no other quest is tried.
			if( nArrow < 20 ) { return CreateQuestHint( listQuest[i], _bIdle, _eCul ); }
		}

		// Reached only when listQuest is empty.
		return null;
	}

	/*========================================*/
	public static List<string> QuestHintIdleFailed()
	{
		List<string> list = new List<string>() ;
		// Returns exactly one HINT_BLANK idle line, built with no template arguments.
		list.Add( MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.HINT_BLANK, null, null, null ) );
		return list;
	}
	/*============================================*/
	private static List<string> CreateQuestHint( S_FIX_QUEST _rFixQuest, bool _bIdle, E_QUEST_BAR_MASTER_NATION _eCul )
	{
		// Bar master hints keep LOW because each builder reads the intimacy level only in its idle
		// branch. Idle hints use the player's current level.
		S_INFO_IDLE.E_INTIMACY_LV eLv = S_INFO_IDLE.E_INTIMACY_LV.LOW;
		if( _bIdle ) { eLv = MgrGVPlayer.IDLE.GetIntimacyLevel(); }

		switch( _rFixQuest.KIND )
		{
			case E_QUEST_KIND.DISCOVERY:		return Get_DISCOVERY	 ( _rFixQuest, eLv, _bIdle, _eCul );
			case E_QUEST_KIND.RUIN_SURVEY:		return Get_RUIN_SURVEY	 ( _rFixQuest, eLv, _bIdle, _eCul );
			case E_QUEST_KIND.TREASURE:			return Get_TREASURE		 ( _rFixQuest, eLv, _bIdle, _eCul );
			case E_QUEST_KIND.SEARCH:			return Get_SEARCH		 ( _rFixQuest, eLv, _bIdle, _eCul );
			case E_QUEST_KIND.DEBT_COLLECTION:	return Get_DEBT_COLLECTION( _rFixQuest, eLv, _bIdle, _eCul );
			case E_QUEST_KIND.TRADE:			return Get_TRADE		 ( _rFixQuest, eLv, _bIdle, _eCul );
			case E_QUEST_KIND.INVEST:			return Get_INVEST		 ( _rFixQuest, eLv, _bIdle, _eCul );
			case E_QUEST_KIND.ALLIANCE:			return Get_ALLIANCE		 ( _rFixQuest, eLv, _bIdle, _eCul );
			case E_QUEST_KIND.FASHION:			return Get_FASHION		 ( _rFixQuest, eLv, _bIdle, _eCul );
			case E_QUEST_KIND.BAD_REPTATION:	return Get_BAD_REPTATION ( _rFixQuest, eLv, _bIdle, _eCul );
			// Kinds outside the ten handled ones are logged as errors and give null. QuestHint
			// already filters them out before calling.
			default :							Debug.LogError( "not_set_kind ="+_rFixQuest.KIND );	break;
		}
		return null;
	}

	/*============================================*/
	private static List<string> NormalTalkIdle()
	{
		List<string> list = new List<string>();

		List<string> listTmp = new List<string>();
		// The eleven base lines are always candidates, and every line is fetched before one is
		// picked.
		listTmp.Add( MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.IDLE_ETC_00, null, null, null ) );
		listTmp.Add( MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.IDLE_ETC_01, null, null, null ) );
		listTmp.Add( MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.IDLE_ETC_02, null, null, null ) );
		listTmp.Add( MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.IDLE_ETC_03, null, null, null ) );
		listTmp.Add( MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.IDLE_ETC_04, null, null, null ) );
		listTmp.Add( MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.IDLE_ETC_05, null, null, null ) );
		listTmp.Add( MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.IDLE_ETC_06, null, null, null ) );
		listTmp.Add( MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.IDLE_ETC_07, null, null, null ) );
		listTmp.Add( MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.IDLE_ETC_08, null, null, null ) );
		listTmp.Add( MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.IDLE_ETC_09, null, null, null ) );
		listTmp.Add( MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.IDLE_ETC_10, null, null, null ) );

		S_INFO_IDLE.E_INTIMACY_LV eLv = MgrGVPlayer.IDLE.GetIntimacyLevel();
		// MAX and HIGH intimacy each add two lines of their own, so the pool holds 11 or 13
		// entries; other levels add nothing.
		if( eLv == S_INFO_IDLE.E_INTIMACY_LV.MAX )
		{
			listTmp.Add( MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.IDLE_ETC_MAX_00, null, null, null ) );
			listTmp.Add( MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.IDLE_ETC_MAX_01, null, null, null ) );
		}
		else if( eLv == S_INFO_IDLE.E_INTIMACY_LV.HIGH )
		{
			listTmp.Add( MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.IDLE_ETC_HIGH_00, null, null, null ) );
			listTmp.Add( MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.IDLE_ETC_HIGH_01, null, null, null ) );
		}

		// Random.Range with ints excludes the upper bound, so nRnd is always a valid index. Each
		// line has a 1 in 11 or 1 in 13 chance, and the result holds exactly one string.
		int nRnd = UnityEngine.Random.Range( 0, listTmp.Count );
		list.Add( listTmp[nRnd] );
		return list;
	}


	/*============================================*/
	private static List<string> Get_DISCOVERY( S_FIX_QUEST _rFixQuest, S_INFO_IDLE.E_INTIMACY_LV eLv, bool _bIdle, E_QUEST_BAR_MASTER_NATION _eCul )
	{
		// TARGET_A is a ruin base ID, and its point base supplies the sea map, culture and area.
		// Every failed lookup returns null.
		S_FIX_RUIN_BASE rRuin = MgrGVFix.FindDataRuinBase( _rFixQuest.TARGET_A );
		if( rRuin == null )											{ return null; }

		S_FIX_POINT_BASE rPoint = MgrGVFix.FindDataPointBase( rRuin.POINT_BASE_ID );
		if( rPoint == null )										{ return null; }

		string strTarget = rRuin.NAME;
		string strTalk = string.Empty;
		if( _bIdle )
		{
			// Higher intimacy gives a more precise place. MAX names the sea, HIGH the culture,
			// NORMAL the area found by sea map ID, and the lowest level only the target.
			if( eLv == S_INFO_IDLE.E_INTIMACY_LV.MAX )
			{
				S_FIX_SEA rSea = MgrGVFix.FindDataSea( rPoint.SEAMAP_ID );
				if( rSea == null )									{ return null; }
				strTalk = MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.HINT_DISCOVERY_MAX, strTarget, rSea.NAME, null );
			}
			else if( eLv == S_INFO_IDLE.E_INTIMACY_LV.HIGH )
			{
				string strArea = MgrGVFix.GetCulture( rPoint.CULTURE );
				// GetCulture is treated as failed when it returns an empty string.
				if( strArea == string.Empty )						{ return null; }
				strTalk = MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.HINT_DISCOVERY_HIGH, strTarget, strArea, null );
			}
			else if( eLv == S_INFO_IDLE.E_INTIMACY_LV.NORMAL )
			{
				S_FIX_AREA rFixArea = MgrGVFix.GetArrayArea().FindBySeaMapID( rPoint.SEAMAP_ID );
				if( rFixArea == null )								{ return null; }
				strTalk = MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.HINT_DISCOVERY_NORMAL, strTarget, rFixArea.NAME, null );
			}
			else
			{
				strTalk = MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.HINT_DISCOVERY_LOW, strTarget, null, null );
			}
		}
		else
		{
			// The bar master always gives the area-level hint, whatever the intimacy.
			S_FIX_AREA rFixArea = MgrGVFix.GetArrayArea().FindBySeaMapID( rPoint.SEAMAP_ID );
			if( rFixArea == null )									{ return null; }
			strTalk = ShiftMaster( E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_MASTER_HINT_DISCOVERY, _eCul, strTarget, rFixArea.NAME );
		}

		List<string> list = new List<string>();
		list.Add( strTalk );
		return list;
	}


	/*============================================*/
	private static List<string> Get_RUIN_SURVEY( S_FIX_QUEST _rFixQuest, S_INFO_IDLE.E_INTIMACY_LV eLv, bool _bIdle, E_QUEST_BAR_MASTER_NATION _eCul )
	{
		// Resolves the ruin and its point base as Get_DISCOVERY does. Here MAX names the point
		// itself, HIGH the sea, NORMAL the culture and the lowest level the area.
		S_FIX_RUIN_BASE rRuin = MgrGVFix.FindDataRuinBase( _rFixQuest.TARGET_A );
		if( rRuin == null )											{ return null; }

		S_FIX_POINT_BASE rPoint = MgrGVFix.FindDataPointBase( rRuin.POINT_BASE_ID );
		if( rPoint == null )										{ return null; }

		string strTarget = rRuin.NAME;
		string strTalk = string.Empty;
		if( _bIdle )
		{
			if( eLv == S_INFO_IDLE.E_INTIMACY_LV.MAX )
			{
				strTalk = MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.HINT_RUIN_SURVEY_MAX, strTarget, rPoint.NAME, null );
			}
			else if( eLv == S_INFO_IDLE.E_INTIMACY_LV.HIGH )
			{
				S_FIX_SEA rSea = MgrGVFix.FindDataSea( rPoint.SEAMAP_ID );
				if( rSea == null )									{ return null; }
				strTalk = MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.HINT_RUIN_SURVEY_HIGH, strTarget, rSea.NAME, null );
			}
			else if( eLv == S_INFO_IDLE.E_INTIMACY_LV.NORMAL )
			{
				string strArea = MgrGVFix.GetCulture( rPoint.CULTURE );
				if( strArea == string.Empty )						{ return null; }
				// NORMAL and the lowest level both use the HINT_RUIN_SURVEY_LOW template. They
				// differ only in whether the second argument is the culture or the area name.
				strTalk = MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.HINT_RUIN_SURVEY_LOW, strTarget, strArea, null );
			}
			else
			{
				S_FIX_AREA rFixArea = MgrGVFix.GetArrayArea().FindBySeaMapID( rPoint.SEAMAP_ID );
				if( rFixArea == null )								{ return null; }

				strTalk = MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.HINT_RUIN_SURVEY_LOW, strTarget, rFixArea.NAME, null );
			}
		}
		else
		{
			// Bar master ruin hints name the culture, where the other bar master hints here name
			// the area.
			string strArea = MgrGVFix.GetCulture( rPoint.CULTURE );
			if( strArea == string.Empty )							{ return null; }
			strTalk = ShiftMaster( E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_MASTER_HINT_RUIN_SURVEY, _eCul, strTarget, strArea );
		}

		List<string> list = new List<string>();
		list.Add( strTalk );
		return list;
	}


	/*============================================*/
	private static List<string> Get_TREASURE( S_FIX_QUEST _rFixQuest, S_INFO_IDLE.E_INTIMACY_LV eLv, bool _bIdle, E_QUEST_BAR_MASTER_NATION _eCul )
	{
		// Only quests whose TARGET_A equals 13 yield a hint. TARGET_B is then read as a discovery
		// ID.
		if( _rFixQuest.TARGET_A != 13 )								{ return null; }

		S_FIX_DISCOVERY rDisc = MgrGVFix.FindDataDiscovery( _rFixQuest.TARGET_B );
		if( rDisc == null )											{ return null; }

		string strPointName = string.Empty;
		int nPointID = 0;
		// A discovery with a non-zero POINT_ID is placed at that point and later named after its
		// point base. With POINT_ID 0, its ruin supplies both the point base ID and the name, and
		// a missing ruin returns null.
		if( rDisc.POINT_ID != 0 )
		{
			nPointID = rDisc.POINT_ID;
		}
		else
		{ 
			S_FIX_RUIN_BASE rRuin = MgrGVFix.FindDataRuinBase( rDisc.RUIN_ID );
			if( rRuin == null )										{ return null; }

			nPointID = rRuin.POINT_BASE_ID;
			strPointName = rRuin.NAME;
		}	

		S_FIX_POINT_BASE rPoint = MgrGVFix.FindDataPointBase( nPointID );
		if( rPoint == null )										{ return null; }
		// The point base name is used only when the ruin branch left the name empty.
		if( strPointName == string.Empty )							{ strPointName = rPoint.NAME; }

		string strTarget = rDisc.NAME;
		string strTalk = string.Empty;
		if( _bIdle )
		{
			// MAX names the point or ruin, HIGH the sea, NORMAL the area, and the lowest level
			// only the discovery. The bar master always names the area.
			if( eLv == S_INFO_IDLE.E_INTIMACY_LV.MAX )
			{
				strTalk = MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.HINT_TREASURE_MAX, strTarget, strPointName, null );
			}
			else if( eLv == S_INFO_IDLE.E_INTIMACY_LV.HIGH )
			{
				S_FIX_SEA rSea = MgrGVFix.FindDataSea( rPoint.SEAMAP_ID );
				if( rSea == null )									{ return null; }
				strTalk = MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.HINT_TREASURE_HIGH, strTarget, rSea.NAME, null );
			}
			else if( eLv == S_INFO_IDLE.E_INTIMACY_LV.NORMAL )
			{
				S_FIX_AREA rFixArea = MgrGVFix.GetArrayArea().FindBySeaMapID( rPoint.SEAMAP_ID );
				if( rFixArea == null )								{ return null; }
				strTalk = MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.HINT_TREASURE_NORMAL, strTarget, rFixArea.NAME, null );
			}
			else
			{
				strTalk = MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.HINT_TREASURE_LOW, strTarget, null, null );
			}
		}
		else
		{
			S_FIX_AREA rFixArea = MgrGVFix.GetArrayArea().FindBySeaMapID( rPoint.SEAMAP_ID );
			if( rFixArea == null )									{ return null; }
			strTalk = ShiftMaster( E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_MASTER_HINT_TREASURE, _eCul, strTarget, rFixArea.NAME );
		}

		List<string> list = new List<string>();
		list.Add( strTalk );
		return list;
	}


	/*============================================*/
	private static List<string> Get_SEARCH( S_FIX_QUEST _rFixQuest, S_INFO_IDLE.E_INTIMACY_LV eLv, bool _bIdle, E_QUEST_BAR_MASTER_NATION _eCul )
	{ 
		// A TARGET_A of 0 is rejected before the NPC lookup, so no hint is built.
		if( _rFixQuest.TARGET_A == 0 ) { return null; }
		S_FIX_NPC rNpc = MgrGVFix.FindDataNPC( _rFixQuest.TARGET_A );
		if( rNpc == null )
			{ return null; }

		// TARGET_B is the default point. For auto-created search quests it is replaced by the
		// PARAM of the first matching entry in the player's quest list, with null entries skipped.
		// It stays TARGET_B if no entry matches.
		int nPointID = _rFixQuest.TARGET_B;


		if( _rFixQuest.IsAutoCreateSearch() ) 
		{
			foreach( S_INFO_QUEST rInfoQuest in MgrGVPlayer.QUEST_LIST.QUEST_ARRAY ) 
			{
				if( rInfoQuest == null ) 
				{
					continue;
				}

				if( rInfoQuest.ID == _rFixQuest.ID ) 
				{
					nPointID = rInfoQuest.PARAM;
					break;
				}
			}
		}


		S_FIX_POINT_BASE rPointBase = MgrGVFix.FindDataPointBase( nPointID );
		if( rPointBase == null )
			{ return null; }

		string strTarget = rNpc.GetShortName();
		string strTalk = string.Empty;
		if( _bIdle )
		{
			// MAX names the point base directly, and the lowest level names only the area. HIGH
			// and NORMAL add the point type as a third argument, and a null point type aborts the
			// hint.
			if( eLv == S_INFO_IDLE.E_INTIMACY_LV.MAX )
			{
				strTalk = MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.HINT_SEARCH_MAX, strTarget, rPointBase.NAME, null );
			}
			else if( eLv == S_INFO_IDLE.E_INTIMACY_LV.HIGH )
			{
				S_FIX_SEA rSea = MgrGVFix.FindDataSea( rPointBase.SEAMAP_ID );
				if( rSea == null )									{ return null; }

				string strPointType = MgrGVFix.GetPointType( rPointBase.TYPE );
				if( strPointType == null )							{ return null; }

				strTalk = MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.HINT_SEARCH_HIGH, strTarget, rSea.NAME, strPointType );
			}
			else if( eLv == S_INFO_IDLE.E_INTIMACY_LV.NORMAL )
			{
				S_FIX_AREA rFixArea = MgrGVFix.GetArrayArea().FindBySeaMapID( rPointBase.SEAMAP_ID );
				if( rFixArea == null )								{ return null; }

				string strPointType = MgrGVFix.GetPointType( rPointBase.TYPE );
				if( strPointType == null )							{ return null; }

				strTalk = MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.HINT_SEARCH_NORMAL, strTarget, rFixArea.NAME, strPointType );
			}
			else
			{
				S_FIX_AREA rFixArea = MgrGVFix.GetArrayArea().FindBySeaMapID( rPointBase.SEAMAP_ID );
				if( rFixArea == null )								{ return null; }

				strTalk = MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.HINT_SEARCH_LOW, strTarget, rFixArea.NAME, null );
			}
		}
		else
		{
			S_FIX_AREA rFixArea = MgrGVFix.GetArrayArea().FindBySeaMapID( rPointBase.SEAMAP_ID );
			if( rFixArea == null )									{ return null; }

			string strPointType = MgrGVFix.GetPointType( rPointBase.TYPE );
			if( strPointType == null )								{ return null; }

			// The bar master version passes area and point type, filling all three placeholders.
			strTalk = ShiftMaster( E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_MASTER_HINT_SEARCH, _eCul, strTarget, rFixArea.NAME, strPointType );
		}

		List<string> list = new List<string>();
		list.Add( strTalk );
		return list;
	}


	/*============================================*/
	private static List<string> Get_DEBT_COLLECTION( S_FIX_QUEST _rFixQuest, S_INFO_IDLE.E_INTIMACY_LV eLv, bool _bIdle, E_QUEST_BAR_MASTER_NATION _eCul )
	{
		// TARGET_B is the NPC and TARGET_A the point base. The name shown comes from the officer
		// linked through the card whose ID matches the NPC's ID, so all four lookups must succeed.
		S_FIX_NPC rNpc = MgrGVFix.FindDataNPC( _rFixQuest.TARGET_B );
		if( rNpc == null )																	{ return null; }

		S_FIX_POINT_BASE rPointBase = MgrGVFix.FindDataPointBase( _rFixQuest.TARGET_A );
		if( rPointBase == null )															{ return null; }

		S_FIX_CARD rFixCard = MgrGVFix.FindDataCard( rNpc.ID );
		if( rFixCard == null )																{ return null; }

		S_FIX_OFFICER rOffi = MgrGVFix.FindDataOfficer( rFixCard.OFFICER_ID );
		if( rOffi == null )																	{ return null; }
		
		string strTarget = rOffi.NAME;
		string strTalk = string.Empty;
		if( _bIdle )
		{
			if( eLv == S_INFO_IDLE.E_INTIMACY_LV.MAX )
			{
				strTalk = MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.HINT_DEBT_COLLECTION_MAX, strTarget, rPointBase.NAME, null );
			}
			else if( eLv == S_INFO_IDLE.E_INTIMACY_LV.HIGH )
			{
				S_FIX_SEA rSea = MgrGVFix.FindDataSea( rPointBase.SEAMAP_ID );
				if( rSea == null )															{ return null; }

				string strPointType = MgrGVFix.GetPointType( rPointBase.TYPE );
				if( strPointType == null )													{ return null; }
				strTalk = MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.HINT_DEBT_COLLECTION_HIGH, strTarget, rSea.NAME, strPointType );
			}
			else if( eLv == S_INFO_IDLE.E_INTIMACY_LV.NORMAL )
			{
				S_FIX_AREA rFixArea = MgrGVFix.GetArrayArea().FindBySeaMapID( rPointBase.SEAMAP_ID );
				if( rFixArea == null )														{ return null; }

				string strPointType = MgrGVFix.GetPointType( rPointBase.TYPE );
				if( strPointType == null )													{ return null; }

				strTalk = MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.HINT_DEBT_COLLECTION_NORMAL, strTarget, rFixArea.NAME, strPointType  );
			}
			else
			{
				S_FIX_AREA rFixArea = MgrGVFix.GetArrayArea().FindBySeaMapID( rPointBase.SEAMAP_ID );
				if( rFixArea == null )														{ return null; }

				// The lowest level still requires a point type, though its template is not given
				// one, so a point base without a point type gives null here too.
				string strPointType = MgrGVFix.GetPointType( rPointBase.TYPE );
				if( strPointType == null )													{ return null; }

				strTalk = MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.HINT_DEBT_COLLECTION_LOW, strTarget, rFixArea.NAME, null  );
			}
		}
		else
		{
			S_FIX_AREA rFixArea = MgrGVFix.GetArrayArea().FindBySeaMapID( rPointBase.SEAMAP_ID );
			if( rFixArea == null )															{ return null; }

			string strPointType = MgrGVFix.GetPointType( rPointBase.TYPE );
			if( strPointType == null )														{ return null; }

			strTalk = ShiftMaster( E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_MASTER_HINT_DEBT_COLLECTION, _eCul, strTarget, rFixArea.NAME, strPointType  );
		}

		List<string> list = new List<string>();
		list.Add( strTalk );
		return list;
	}


	/*============================================*/
	private static List<string> Get_TRADE( S_FIX_QUEST _rFixQuest, S_INFO_IDLE.E_INTIMACY_LV eLv, bool _bIdle, E_QUEST_BAR_MASTER_NATION _eCul )
	{
		// nHaveNum starts from the PARAM of the first player quest with this ID. It then adds the
		// NUM of every held trade goods entry for TARGET_A, so PARAM 3 plus holdings of 5 and 2
		// gives 10.
		int nHaveNum = 0;

		foreach( S_INFO_QUEST rInfoQ in MgrGVPlayer.QUEST_LIST.QUEST_ARRAY )
		{
			if( rInfoQ.ID != _rFixQuest.ID )										{ continue; }
			nHaveNum = rInfoQ.PARAM;
			break;
		}

		foreach( S_INFO_TRADE_HAVE rHave in MgrGVPlayer.TRADEGOODS_LIST.TRADEGOODS_ARRAY )
		{
			if( rHave.TRADE_GOODS_ID != _rFixQuest.TARGET_A )					{ continue; }
			nHaveNum += rHave.NUM;
		}

		S_FIX_TRADE_GOODS rTrade = MgrGVFix.FindDataTradeGoods( _rFixQuest.TARGET_A );
		if( rTrade == null )													{ return null; }

		bool bNowSale = MgrGVPlayer.POINT_BASE_LIST.IsSaleTradeGoods( _rFixQuest.TARGET_A );

		string strTarget = string.Empty;
		string strTalk = string.Empty;

		strTarget = rTrade.NAME;
		if( _bIdle )
		{
			// When nHaveNum reaches TARGET_C (10 against a TARGET_C of 10 qualifies), the hint
			// points to the point base TARGET_B. Otherwise, goods on sale now get a short on-sale
			// line, and failing both a selling point is looked up.
			if( nHaveNum >= _rFixQuest.TARGET_C )
			{
				S_FIX_POINT_BASE rPoint = MgrGVFix.FindDataPointBase( _rFixQuest.TARGET_B );
				if( rPoint == null )														{ return null; }
				strTalk = MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.HINT_TRADE_B, strTarget, rPoint.NAME, null );
			}
			else if( bNowSale )
			{
				strTalk = MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.HINT_TRADE_NOW_ON_SALE, strTarget, null, null );
			}
			else
			{
				// GetItemSalePointID returns 0 when it finds no point, and that ends the hint. A
				// found ID is mapped through the point to its point base, and the place is then
				// described by intimacy as in the other builders.
				int nPointId = MgrGVFix.GetArrayPoint().GetItemSalePointID( _rFixQuest.TARGET_A, true );
				if( nPointId == 0 )															{ return null; }

				S_FIX_POINT rPoint = MgrGVFix.FindDataPoint( nPointId );
				if( rPoint == null )														{ return null; }

				S_FIX_POINT_BASE rPointbase = MgrGVFix.FindDataPointBase( rPoint.POINT_BASE_ID );
				if( rPointbase == null )													{ return null; }

				if( eLv == S_INFO_IDLE.E_INTIMACY_LV.MAX )
				{
					strTalk = MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.HINT_TRADE_MAX_A, strTarget, rPointbase.NAME, null );
				}
				else if( eLv == S_INFO_IDLE.E_INTIMACY_LV.HIGH )
				{
					S_FIX_SEA rSea = MgrGVFix.FindDataSea( rPointbase.SEAMAP_ID );
					if( rSea == null )														{ return null; }

					string strPointType = MgrGVFix.GetPointType( rPointbase.TYPE );
					if( strPointType == null )												{ return null; }
					strTalk = MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.HINT_TRADE_HIGH_A, strTarget, rSea.NAME, strPointType );
				}
				else if( eLv == S_INFO_IDLE.E_INTIMACY_LV.NORMAL )
				{
					S_FIX_AREA rFixArea = MgrGVFix.GetArrayArea().FindBySeaMapID( rPointbase.SEAMAP_ID );
					if( rFixArea == null )													{ return null; }

					string strPointType = MgrGVFix.GetPointType( rPointbase.TYPE );
					if( strPointType == null )												{ return null; }

					strTalk = MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.HINT_TRADE_NORMAL_A, strTarget, rFixArea.NAME, strPointType );
				}
				else
				{
					S_FIX_AREA rFixArea = MgrGVFix.GetArrayArea().FindBySeaMapID( rPointbase.SEAMAP_ID );
					if( rFixArea == null )													{ return null; }
					strTalk = MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.HINT_TRADE_LOW_A, strTarget, rFixArea.NAME, null );
				}
			}
		}
		else
		{
			// The bar master follows the same three cases in the same order. When describing the
			// selling point, it always uses area and point type.
			if( nHaveNum >= _rFixQuest.TARGET_C )
			{
				S_FIX_POINT_BASE rPoint = MgrGVFix.FindDataPointBase( _rFixQuest.TARGET_B );
				if( rPoint == null )														{ return null; }
				strTalk = ShiftMaster( E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_MASTER_HINT_TRADE_B, _eCul, strTarget, rPoint.NAME );
			}
			else if( bNowSale )
			{
				strTalk = ShiftMaster( E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_MASTER_HINT_TRADE_NOW_ON_SALE, _eCul, strTarget );
			}
			else
			{
				int nPointId = MgrGVFix.GetArrayPoint().GetItemSalePointID( _rFixQuest.TARGET_A, true );
				if( nPointId == 0 )															{ return null; }

				S_FIX_POINT rPoint = MgrGVFix.FindDataPoint( nPointId );
				if( rPoint == null )														{ return null; }

				S_FIX_POINT_BASE rPointbase = MgrGVFix.FindDataPointBase( rPoint.POINT_BASE_ID );
				if( rPointbase == null )													{ return null; }

				S_FIX_AREA rFixArea = MgrGVFix.GetArrayArea().FindBySeaMapID( rPointbase.SEAMAP_ID );
				if( rFixArea == null )														{ return null; }
				string strPointType = MgrGVFix.GetPointType( rPointbase.TYPE );
				if( strPointType == null )													{ return null; }

				strTalk = ShiftMaster( E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_MASTER_HINT_TRADE_A, _eCul, strTarget, rFixArea.NAME, strPointType );
			}	
		}

		List<string> list = new List<string>();
		list.Add( strTalk );
		return list;
	}


	/*============================================*/
	private static List<string> Get_INVEST( S_FIX_QUEST _rFixQuest, S_INFO_IDLE.E_INTIMACY_LV eLv, bool _bIdle, E_QUEST_BAR_MASTER_NATION _eCul )
	{
		// Names only the point base in TARGET_A. Intimacy does not change the line.
		S_FIX_POINT_BASE rPoint = MgrGVFix.FindDataPointBase( _rFixQuest.TARGET_A );
		if( rPoint == null )																{ return null; }

		string strTarget = rPoint.NAME;
		string strTalk = string.Empty;

		if( _bIdle )
		{
			strTalk = MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.HINT_INVEST, strTarget, null, null );
		}
		else
		{
			strTalk = ShiftMaster( E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_MASTER_HINT_INVEST, _eCul, strTarget );
		}

		List<string> list = new List<string>();
		list.Add( strTalk );
		return list;
	}


	/*============================================*/
	private static List<string> Get_ALLIANCE( S_FIX_QUEST _rFixQuest, S_INFO_IDLE.E_INTIMACY_LV eLv, bool _bIdle, E_QUEST_BAR_MASTER_NATION _eCul )
	{
		string szTalk = string.Empty;

		// クエストで指定の港と、現在地の港をそれぞれ港エリアを取得し				
		int nNowPointID = MgrGVPlayer.FLEET.POINT_ID;
		// The fleet's current point is resolved to its point base. If that base is TARGET_A, the
		// hint names the player's own nation with the C template.
		S_FIX_POINT rFixCurrentPoint = MgrGVFix.FindDataPoint( nNowPointID );
		if( rFixCurrentPoint.POINT_BASE_ID == _rFixQuest.TARGET_A )
		{
			S_FIX_NATION rFixMyNation = MgrGVFix.FindDataNation( MgrGVPlayer.KINGDOM.ID );
			if( rFixMyNation == null )					{ return null; }
			if( _bIdle )
			{
				szTalk = MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.HINT_ALLIANCE_C, rFixMyNation.NAME, null, null );
			}
			else
			{
				szTalk = ShiftMaster( E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_MASTER_HINT_ALLIANCE_C, _eCul, rFixMyNation.NAME );
			}
		}
		else
		{
			// The remaining cases compare ports, so a quest with PORT_BASE_ID 0 gives no hint.
			if( _rFixQuest.PORT_BASE_ID == 0 )					{ return null; }

			// 現地点での港エリア
			S_INFO_POINT_BASE rHavePointNow = MgrGVPlayer.POINT_BASE_LIST.FindFromBase( rFixCurrentPoint.POINT_BASE_ID );

			// クエスト地点での港エリア
			S_INFO_POINT_BASE rHavePointQuest = MgrGVPlayer.POINT_BASE_LIST.FindFromBase( _rFixQuest.PORT_BASE_ID );

			// 対象箇所での港エリア
			S_INFO_POINT_BASE rHavePointTarget = MgrGVPlayer.POINT_BASE_LIST.FindFromBase( _rFixQuest.TARGET_A );
			// Each of the three alliance port values is read from the player's point-base list
			// when the base is there. Otherwise it comes from the fixed point-base data.
			S_FIX_POINT_BASE rTarget = MgrGVFix.FindDataPointBase( _rFixQuest.TARGET_A );
			if( rTarget == null )			{ return null; }

			// もし取得できない場合は相手の盟約エリア加入状況を確認する
			int nPortAllianceNow = 0;
			int nPortAllianceQuest = 0;
			int nPortAllianceTarget = 0;
			if( rHavePointNow != null )
			{
				nPortAllianceNow = rHavePointNow.ALLIANCE_PORT;
			}
			else
			{
				S_FIX_POINT_BASE rPoint = MgrGVFix.FindDataPointBase( rFixCurrentPoint.POINT_BASE_ID );
				nPortAllianceNow = rPoint.ALLIANCE_PORT;
			}

			if( rHavePointQuest != null )
			{
				nPortAllianceQuest = rHavePointQuest.ALLIANCE_PORT;
			}
			else
			{
				S_FIX_POINT_BASE rPoint = MgrGVFix.FindDataPointBase( _rFixQuest.PORT_BASE_ID );
				nPortAllianceQuest = rPoint.ALLIANCE_PORT;
			}

			if( rHavePointTarget != null )
			{
				nPortAllianceTarget = rHavePointTarget.ALLIANCE_PORT;
			}
			else
			{
				S_FIX_POINT_BASE rPoint = MgrGVFix.FindDataPointBase( _rFixQuest.TARGET_A );
				nPortAllianceTarget = rPoint.ALLIANCE_PORT;
			}

			// 出力
			if( nPortAllianceNow != nPortAllianceQuest && nPortAllianceNow == nPortAllianceTarget )
			{
				// The B template is chosen when the current port's alliance value differs from the
				// quest port's but equals the target's, as with now 5, quest 7, target 5. Now 5
				// with quest 5, or with target 6, selects A.
				if( _bIdle )
				{
					szTalk = MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.HINT_ALLIANCE_B, rTarget.NAME, null, null );
				}
				else
				{
					// The explicit null second argument means ShiftMaster performs no {1}
					// replacement for this template.
					szTalk = ShiftMaster( E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_MASTER_HINT_ALLIANCE_B, _eCul, rTarget.NAME, null );
				}
			}
			else
			{
				S_FIX_NATION rFixMyNation = MgrGVFix.FindDataNation( MgrGVPlayer.KINGDOM.ID );
				if( rFixMyNation == null )					{ return null; }

				if( _bIdle )
				{
					// The idle A line names both the target and the player's nation, while the bar
					// master A line below passes only the target.
					szTalk = MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.HINT_ALLIANCE_A, rTarget.NAME, rFixMyNation.NAME, null );
				}
				else
				{
					szTalk = ShiftMaster( E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_MASTER_HINT_ALLIANCE_A, _eCul, rTarget.NAME, null );
				}
			}
		}

		List<string> list = new List<string>();
		list.Add( szTalk );
		return list;
	}


	/*============================================*/
	private static List<string> Get_FASHION( S_FIX_QUEST _rFixQuest, S_INFO_IDLE.E_INTIMACY_LV eLv, bool _bIdle, E_QUEST_BAR_MASTER_NATION _eCul )
	{
		string strTalk = string.Empty;

		// TARGET_B is a trade goods ID. Its name is the only argument, the same at every intimacy
		// level.
		S_FIX_TRADE_GOODS rFixTradeGoods = MgrGVFix.FindDataTradeGoods( _rFixQuest.TARGET_B );
		if( rFixTradeGoods == null )						{ return null; }

		if( _bIdle )
		{
			strTalk = MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.HINT_FASHION, rFixTradeGoods.NAME, null, null );
		}
		else
		{
			strTalk = ShiftMaster( E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_MASTER_HINT_FASHION, _eCul, rFixTradeGoods.NAME );
		}

		List<string> list = new List<string>();
		list.Add( strTalk );
		return list;
	}


	/*============================================*/
	private static List<string> Get_BAD_REPTATION( S_FIX_QUEST _rFixQuest, S_INFO_IDLE.E_INTIMACY_LV eLv, bool _bIdle, E_QUEST_BAR_MASTER_NATION _eCul )
	{
		string strTalk = string.Empty;

		// Same shape as Get_FASHION, with TARGET_B naming the trade goods and
		// IDLE_HINT_BAD_REPTATION as the idle kind.
		S_FIX_TRADE_GOODS rFixTradeGoods = MgrGVFix.FindDataTradeGoods( _rFixQuest.TARGET_B );
		if( rFixTradeGoods == null )							{ return null; }

		if( _bIdle )
		{
			strTalk = MgrGVPlayer.IDLE.GetTalk( E_QUEST_IDLE_TALK_KIND.IDLE_HINT_BAD_REPTATION, rFixTradeGoods.NAME, null, null );
		}
		else
		{
			strTalk = ShiftMaster( E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_MASTER_HINT_BAD_REPTATION, _eCul, rFixTradeGoods.NAME );
		}

		List<string> list = new List<string>();
		list.Add( strTalk );
		return list;
	}
}
