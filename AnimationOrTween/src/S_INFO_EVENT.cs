/*
 * Holds one event's client-side record: its type, ID, image, name and restriction, the
 * notice/begin/end/final schedule, a daily cooldown window, raid round deadlines, and per-category
 * rank, point and reward-step values. A constructor or SetEventInfo copies row nIndex of a server
 * event list and parses its date strings. SetState then copies the player's progress.
 * SetCompetitionInfo, SetToolCampaignInfo and SetDateInfo can overwrite the schedule from other
 * sources. Time checks compare against MgrGVPlayer.SYSTEM.SERVER_TIME, so GetState and the Is...
 * queries answer live, while m_eState keeps the value stored when the data was loaded. Type
 * predicates and MgrGVFix message lookups turn the stored enums into display decisions and text.
 */
using System;
using UnityEngine;

//-------------------------------------------------
//イベント
//-------------------------------------------------
public class S_INFO_EVENT
{
	public const int FREE_LOT_IMAGE = 1;
	public const int DAILY_MISSION_IMAGE = 3;
	public const int CAMPAIGN_IMAGE = 12;
	public const int CAMPAIGN_NEWYEAR_IMAGE = 14;
	public const int CAMPAIGN_VALENTINE_IMAGE = 15;
	public const int CAMPAIGN_ANNIVERSARY_IMAGE = 16;
	public const int CAMPAIGN_USER_100 = 18;
	public const int CAMPAIGN_25_ANNIVERSARY = 19;
	/// <summary>
	/// Same value as CAMPAIGN_ANNIVERSARY_IMAGE, so an image ID of 16 equals both constants and the
	/// two cannot be told apart by value.
	/// </summary>
	public const int CAMPAIGN_SUMMER = 16;
	public const int BEGINNER_PACK = 25;
	public const int FIRST_CHARGE_IMAGE = 6;
	public const int MIDAUTUMN_IMAGE = 7;
	public const int GUILD_BOSS_IMAGE = 1001;

	protected E_EVENT_TYPE m_eType;
	protected E_EVENT_STATE m_eState;
	protected int m_nEventID;
	protected int m_nImageID;
	protected string m_strName = string.Empty;
	protected bool m_bRewardOpen;
    protected bool m_bGuildRewardOpen;

	protected int m_nWindowID;
	protected int m_nIdentify;
	/// <summary>
	/// Start at the local clock when the object is built; SetEventInfo replaces them with parsed
	/// values or MinValue, while the parameterless constructor leaves them as they are.
	/// </summary>
	protected DateTime m_dtNotice = DateTime.Now;
	protected DateTime m_dtBegin = DateTime.Now;
	protected DateTime m_dtEnd = DateTime.Now;
	protected DateTime m_dtFinal = DateTime.Now;
	protected DateTime m_dtCoolDownBegin = DateTime.Now;
	protected DateTime m_dtCoolDownEnd = DateTime.Now;
	/// <summary>
	/// MinValue means no round deadline; IsNextRound and IsEndTimeCurrentRound test against it, and
	/// SetEventInfo replaces it only when the server string is non-empty.
	/// </summary>
	protected DateTime m_dtNextRound = DateTime.MinValue;			// レイドバトル次のラウンドまでの受付終了時間
	protected DateTime m_dtEndTimeCurrentRound = DateTime.MinValue;	// レイドバトル現在ラウンドの戦闘受付終了時間
	protected int m_nRankTotal;
	protected int m_nRankDefeat;
	protected int m_nRankInvest;//投資(案 配置コストイベント)
	protected int m_nRankTreasure;
	protected int m_nRankCate;
	protected int m_nPointTotal;
	protected int m_nPointDefeat;
	protected int m_nPointInvest;
	protected int m_nPointTreasure;
	protected int m_nPointCate;
	protected int m_nRewardStepDefeat;
	protected int m_nRewardStepTreasure;
	protected int m_nRewardStepInvest;
	protected int m_nRewardStepCate;
	protected bool m_bRewardRankingTaken;
	protected int m_nEventLotPoint;
	/// <summary>
	/// Fixed four-slot arrays filled by SetState; slots the server doesn't send keep their previous
	/// values, zero on a new instance.
	/// </summary>
	protected ushort[] m_nClearStep = new ushort[4];
	protected byte[] m_nClearDegree = new byte[4];
	protected byte m_nConsecutiveLose;
	protected byte m_nVCounter;
	protected int m_nEnterCounter;		// イベント入口回数
	protected byte m_nBoxStep;
	protected ushort m_nLimitedItemNum;
	protected byte m_nRaidBossReward;
	protected byte m_nEnhanceFlag;
	protected int m_nToolCampaignGroup;
	protected E_EVENT_BONUS_CONDITION m_eRestriction;
	
	public E_EVENT_TYPE TYPE { get { return m_eType; } }
	public E_EVENT_STATE STATE { get { return m_eState; } }
	public bool REWARD_OPEN { get { return m_bRewardOpen; } }

	public bool GUILD_REWARD_OPEN { get { return m_bGuildRewardOpen; } }

	public DateTime NOTICE { get { return m_dtNotice; } }
	public DateTime BEGIN { get { return m_dtBegin; } }
	public DateTime END  { get { return m_dtEnd; } }
	public DateTime FINAL  { get { return m_dtFinal; } }
	public DateTime COOLDOWN_BEGIN  { get { return m_dtCoolDownBegin; } }
	public DateTime COOLDOWN_END  { get { return m_dtCoolDownEnd; } }
	public DateTime NEXT_ROUND  { get { return m_dtNextRound; } }		// レイドバトル次のラウンドまでの受付終了時間
	public DateTime END_TIME_CURRENT_ROUND  { get { return m_dtEndTimeCurrentRound; } }	// レイドバトル現在ラウンドの戦闘受付終了時間
	
	public int EVENT_ID { get { return m_nEventID; } }
	public int IMAGE_ID { get { return m_nImageID; } }
	public string NAME { get { return m_strName; } }
	
	public int WINDOW_ID
	{
		get { return m_nWindowID; }
		set { m_nWindowID = value; }
	}
	public int IDENTIFY
	{
		get { return m_nIdentify; }
		set { m_nIdentify = value; }
	}
	public int RANK_TOTAL { get { return m_nRankTotal; } }
	public int RANK_DEFEAT { get { return m_nRankDefeat; } }
	public int RANK_TREASURE { get { return m_nRankTreasure; } }
	public int RANK_INVEST{ get { return m_nRankInvest; } }
	public int RANK_CATE{ get { return m_nRankCate; } }
	public int POINT_TOTAL { get { return m_nPointTotal; } }
	public int POINT_DEFEAT { get { return m_nPointDefeat; } }
	public int POINT_TREASURE { get { return m_nPointTreasure; } }
	public int POINT_INVEST{ get { return m_nPointInvest; } }
	public int POINT_CATE{ get { return m_nPointCate; } }
	public int REWARD_STEP_DEFEAT { get { return m_nRewardStepDefeat; } }
	public int REWARD_STEP_TREASURE { get { return m_nRewardStepTreasure; } }
	public int REWARD_STEP_INVEST{ get { return m_nRewardStepInvest; } }
	public int REWARD_STEP_CATE{ get { return m_nRewardStepCate; } }
	public bool REWARD_RANKING_TAKEN { get { return m_bRewardRankingTaken; } }
	public int EVENT_LOT_POINT
	{
		get { return m_nEventLotPoint; }
		set { m_nEventLotPoint = value; }
	}
	public ushort[] CLEAR_STEP { get { return m_nClearStep; } }
	public byte[] CLEAR_DEGREE { get { return m_nClearDegree; } }
	public byte CONSECUTIVE_LOSE
	{
		get { return m_nConsecutiveLose; }
		set { m_nConsecutiveLose = value; }
	}
	public byte V_COUNTER
	{
		get { return m_nVCounter; }
		set { m_nVCounter = value; }
	}
	public int ENTER_COUNTER
	{
		get { return m_nEnterCounter; }
		set { m_nEnterCounter = value; }
	}
	public byte BOX_STEP
	{
		get { return m_nBoxStep; }
		set { m_nBoxStep = value; }
	}
	public ushort LIMITED_ITEM_NUM
	{
		get { return m_nLimitedItemNum; }
		set { m_nLimitedItemNum = value; }
	}
	public byte RAID_BOSS_REWARD { get { return m_nRaidBossReward; } }
	public byte ENHANCE_FLAG { get { return m_nEnhanceFlag; } }
	public int TOOL_CAMPAIGN_GROUP
	{
		get { return m_nToolCampaignGroup; }
		set { m_nToolCampaignGroup = value; }
	}
	public E_EVENT_BONUS_CONDITION RESTRICTION { get { return m_eRestriction; } }

	/// <summary>
	/// Leaves type, ID, points and ranks at their defaults; SetInfo, SetCompetitionInfo or
	/// SetToolCampaignInfo can fill it afterwards.
	/// </summary>
	public S_INFO_EVENT()
	{
	}

	public S_INFO_EVENT(S_UT_EVENT_LIST rInfo, int nIndex)
	{
		SetEventInfo(rInfo, nIndex);
	}

	/// <summary>
	/// Row data first, then player progress; SetState only writes progress fields, not schedule or
	/// type.
	/// </summary>
	public S_INFO_EVENT(S_UT_EVENT_LIST rInfo, S_UT_EVENT_STATE rState, int nIndex)
	{
		SetEventInfo(rInfo, nIndex);
		SetState(rState);
	}
	
	/// <summary>
	/// Sets only type, state, ID and image. For a nonzero ID, GetState still derives the state from
	/// the schedule dates rather than returning eState.
	/// </summary>
	public void SetInfo(E_EVENT_TYPE eType, E_EVENT_STATE eState, int nEventID, int nImageID)
	{
		m_eType = eType;
		m_eState = eState;
		m_nEventID = nEventID;
		m_nImageID = nImageID;
	}

	/// <summary>
	/// コンペ配置コストを設定する
	/// </summary>
	public void SetCompetitionInfo()
	{
		// Stores START in m_eState, but because EVENT_ID is then nonzero, GetState recomputes the
		// state from the four copied dates; cooldown and round times are left untouched.
		m_eType = E_EVENT_TYPE.COMPETITION;
		m_eState = E_EVENT_STATE.START;

		m_nEventID = MgrGVPlayer.COMPETITION.COMPETITON_ID;
		m_nImageID = MgrGVPlayer.COMPETITION.IMAGE_ID;

		m_dtNotice = MgrGVPlayer.COMPETITION.NOTICE;
		m_dtBegin = MgrGVPlayer.COMPETITION.BEGIN;
		m_dtEnd = MgrGVPlayer.COMPETITION.END;
		m_dtFinal = MgrGVPlayer.COMPETITION.FINAL;
	}

	public void SetState(S_UT_EVENT_STATE rState)
	{
		m_nRankTotal = rState.RANK_TOTAL;
		m_nRankDefeat = rState.RANK_DEFEAT;
		m_nRankTreasure = rState.RANK_TREASURE;
		m_nRankInvest = rState.RANK_INVEST;
		m_nRankCate = rState.RANK_CATE;

		m_nPointDefeat = rState.POINT_DEFEAT;
		m_nPointTreasure = rState.POINT_TREASURE;
		m_nPointInvest = rState.POINT_INVEST;
		m_nPointCate = rState.POINT_CATE;
		// Derived as the sum of the four category points, e.g. 100 defeat + 50 treasure + 0 invest
		// + 25 cate = 175.
		m_nPointTotal = m_nPointDefeat + m_nPointTreasure + m_nPointInvest + m_nPointCate;

		m_nRewardStepDefeat = rState.REWARD_DEFEAT;
		m_nRewardStepTreasure = rState.REWARD_TREASURE;
		m_nRewardStepInvest = rState.REWARD_INVEST;
		m_nRewardStepCate = rState.REWARD_CATE;
		// Any positive REWARD_RANKING counts as taken; 0 or negative as not taken.
		m_bRewardRankingTaken = rState.REWARD_RANKING > 0;
		m_nVCounter = rState.V_COUNTER;
		m_nEventLotPoint = rState.EVENT_LOT_POINT;
		m_nBoxStep = rState.BOX_STEP;
		m_nLimitedItemNum = rState.LIMITED_ITEM_NUM;
		m_nRaidBossReward = rState.RAID_BOSS_REWARD;
		m_nEnhanceFlag = rState.ENHANCE_FLAG;

		for (int i = 0; i < 4; ++i)
		{
			// A null or short CLEAR_STEP skips slots: with a two-entry array, slots 0 and 1 are
			// copied while 2 and 3 keep prior values. CLEAR_DEGREE is read at the same index
			// without a check of its own, so it needs at least as many entries as the CLEAR_STEP
			// slots used.
			if (rState.CLEAR_STEP == null || rState.CLEAR_STEP.Length < i + 1)
				continue;

			m_nClearStep[i] = rState.CLEAR_STEP[i];
			m_nClearDegree[i] = rState.CLEAR_DEGREE[i];
		}
	}

	public void SetRewardTakenFlag(bool bTaken)
	{
		m_bRewardRankingTaken = bTaken;
	}

	public bool IsFixType()
	{
		// True for the four types that GetState treats as always running when EVENT_ID is 0, plus
		// SP_EXCURSION, whose state GetState takes from the player's member grade.
		switch (m_eType)
		{
			case E_EVENT_TYPE.CHARA_BRING:
			case E_EVENT_TYPE.ITEM_BONUS:
			case E_EVENT_TYPE.FIRST_LOT:
			case E_EVENT_TYPE.LOT11:
			case E_EVENT_TYPE.SP_EXCURSION:		// SPスペシャル探索
				return true;
		}

		return false;
	}

	public bool IsEnableMove()
	{
		DateTime date = MgrGVPlayer.SYSTEM.SERVER_TIME;

		// Both bounds are exclusive, so at exactly BEGIN or END this returns false; IsEventTerm
		// applies the same test.
		if (date > m_dtBegin && date < m_dtEnd)
			return true;

		return false;
	}

	public bool IsFinalDay()
	{
		DateTime date = MgrGVPlayer.SYSTEM.SERVER_TIME;

		// True only inside the event term, on END's calendar day, from hour 9 of server time
		// onward. The days are compared as yyyy/MM/dd strings, which ignores time of day. Example:
		// with END at 23:59, a server time of 10:00 that day gives true and 08:59 gives false.
		if (date > m_dtBegin && date < m_dtEnd)
		{
			string nowDate = date.ToString("yyyy/MM/dd");
			string endDate = END.ToString("yyyy/MM/dd");
			if (string.Compare(nowDate, endDate) == 0 && date.Hour >= 9)
				return true;
		}

		return false;
	}

	public bool IsNextRound()
	{
		return (m_dtNextRound != DateTime.MinValue);
	}

	public bool IsEndTimeCurrentRound()
	{
		return (m_dtEndTimeCurrentRound != DateTime.MinValue);
	}

	public bool IsEventTerm()
	{
		DateTime date = MgrGVPlayer.SYSTEM.SERVER_TIME;

		if (date > m_dtBegin && date < m_dtEnd)
			return true;

		return false;
	}

	public bool IsAfterBegin()
	{
		DateTime date = MgrGVPlayer.SYSTEM.SERVER_TIME;

		if (date > m_dtBegin)
			return true;

		return false;
	}

	public bool IsBeforeEnd()
	{
		DateTime date = MgrGVPlayer.SYSTEM.SERVER_TIME;

		// The window opens at NOTICE rather than BEGIN, so an announced event that hasn't started
		// also counts.
		if (date > m_dtNotice && date < m_dtEnd)
			return true;

		return false;
	}
	
	public E_EVENT_STATE GetState()
	{
		// SPスペシャル探索
		if (m_eType == E_EVENT_TYPE.SP_EXCURSION)
		{
			// For SP_EXCURSION, dates and ID are ignored: the result depends only on the player's
			// platform member grade.
			if (!MgrGVPlayer.STATUS.IsPlatformMemberGradeRegular())
				return E_EVENT_STATE.INVALID;

			return E_EVENT_STATE.START;
		}

		//固定報酬系タイプエンド日時を持たないためID=0なら常時開催 ランダム報酬のランキングイベントはIDを持つが継続期間無制限の存在するのでLADDER_PVPも同様
		if (m_eType != E_EVENT_TYPE.LADDER_PVP && EVENT_ID == 0)
		{
			// Reached only when EVENT_ID is 0 and the type isn't LADDER_PVP: the four fixed-reward
			// types are always START, and any other type returns the stored m_eState with no date
			// check.
			switch (m_eType)
			{
				case E_EVENT_TYPE.CHARA_BRING:
				case E_EVENT_TYPE.ITEM_BONUS:
				case E_EVENT_TYPE.FIRST_LOT:
				case E_EVENT_TYPE.LOT11:
					return E_EVENT_STATE.START;
				default:
					return m_eState;
			}
		}

		DateTime date = MgrGVPlayer.SYSTEM.SERVER_TIME;

		// The phases are tested in order with exclusive bounds, so a time exactly equal to NOTICE,
		// BEGIN, END or FINAL, or one outside NOTICE to FINAL, falls through to INVALID. Example:
		// a server time between END and FINAL gives END, the state IsShowReward requires.
		if (date > m_dtNotice && date < m_dtBegin)
		{
			return E_EVENT_STATE.NOTICE;
		}
		else if (date > m_dtBegin && date < m_dtEnd)
		{
			return E_EVENT_STATE.START;
		}
		else if (date > m_dtEnd && date < m_dtFinal)
		{
			return E_EVENT_STATE.END;
		}
		
		return E_EVENT_STATE.INVALID;
	}

	public bool IsCoolDownTime()
	{
		// Rebuilt from the server time's fields, which drops sub-second ticks; only time of day is
		// compared, so the cooldown window repeats every day whatever the date parts of the
		// cooldown values are.
		DateTime now = new DateTime(MgrGVPlayer.SYSTEM.SERVER_TIME.Year, MgrGVPlayer.SYSTEM.SERVER_TIME.Month, MgrGVPlayer.SYSTEM.SERVER_TIME.Day, MgrGVPlayer.SYSTEM.SERVER_TIME.Hour, MgrGVPlayer.SYSTEM.SERVER_TIME.Minute, MgrGVPlayer.SYSTEM.SERVER_TIME.Second);

		// Inclusive at both ends. With both bounds at MinValue, the SetEventInfo fallback, both
		// are midnight, so only 00:00:00 counts as cooldown.
		if (now.TimeOfDay < m_dtCoolDownBegin.TimeOfDay)
			return false;

		if (now.TimeOfDay > m_dtCoolDownEnd.TimeOfDay)
			return false;
		
		return true;
	}

	public string GetCoolDownBeginLabel()
	{
		string timeFormat = "HH:mm";
		return m_dtCoolDownBegin.ToString(timeFormat);
	}

	public string GetCoolDownEndLabel()
	{
		string timeFormat = "HH:mm";
		return m_dtCoolDownEnd.ToString(timeFormat);
	}

	public string GetTerm()
	{
		// Begin and end, each formatted as yyyy/MM/dd HH:mm, joined by a full-width wave dash; "/"
		// in a custom format uses the current culture's date separator.
		string dateFormat = "yyyy/MM/dd HH:mm";
		string strSTime = BEGIN.ToString(dateFormat);
		string strETime = END.ToString(dateFormat);

		return strSTime + "～" + strETime;
	}

	/// <summary>
	/// These setters don't update POINT_TOTAL, which keeps the sum from the last SetState call.
	/// </summary>
	public void SetPointDefeat(int nPointDefeat) { m_nPointDefeat = nPointDefeat; }
	public void SetPointInvest(int nPointInvest) { m_nPointInvest = nPointInvest; }
	public void SetPointTreasure(int nPointTreasure) { m_nPointTreasure = nPointTreasure; }
	public void SetPointCate(int nPointCate) { m_nPointCate = nPointCate; }

	public bool IsShowReward()
	{
		// Requires an open reward, a nonzero rank no worse than the last rewarded rank for this
		// event, and GetState returning END. Example: with a last rewarded rank of 100, RANK_TOTAL
		// 50 gives true, while 150 or 0 gives false.
		int nLast = MgrGVFix.GetArrayEventRankingReward().GetLastRewardRank(EVENT_ID);
		if(REWARD_OPEN == false || RANK_TOTAL > nLast || RANK_TOTAL == 0 || GetState() != E_EVENT_STATE.END)
			return false;

		return true;
	}

	public bool IsShowGuildReward()
	{
		// Same test against the player's guild rank in MgrGVPlayer.EVENT_LIST, but a rank of 0 is
		// not excluded here.
		int nLast = MgrGVFix.GetArrayEventGuildRankingReward().GetLastRewardRank(EVENT_ID);
		if (GUILD_REWARD_OPEN == false || MgrGVPlayer.EVENT_LIST.GUILDRANK_MYRANK > nLast || GetState() != E_EVENT_STATE.END)
			return false;

		return true;
	}

	public int GetRewardStep()
	{
		// Picks the reward-step field for the type's category; unlisted types, BTL_DIG among them,
		// return 0.
		switch(TYPE)
		{
			case E_EVENT_TYPE.BTL:
			case E_EVENT_TYPE.MATCH:
				return REWARD_STEP_DEFEAT;
			
			case E_EVENT_TYPE.INVEST:
			case E_EVENT_TYPE.BTL_INVEST:
				return REWARD_STEP_INVEST;
			
			// DIG reads the treasure step.
			case E_EVENT_TYPE.DIG:
				return REWARD_STEP_TREASURE;
			
			case E_EVENT_TYPE.GLOBAL_CATE:
				return REWARD_STEP_CATE;
		}

		return 0;
	}

	public static int GetDifficultyByLeague(int nLeague) 
	{
		int nDifficulty = 0;
		// Leagues 1 and 2 map to 1, 3 maps to 2, and 4 and 5 map to 3; any other value logs an
		// error and falls back to 1. The result is then passed through Util.IDtoIDX, so the method
		// returns that call's output, not the raw 1 to 3.
		switch(nLeague)
		{
			case 1: // D
			case 2: // C
				nDifficulty = 1; break;
			case 3: // B
				nDifficulty = 2; break;
			case 4: // A
			case 5: // S
				nDifficulty = 3; break;
			default:
				Debug.LogError("Does not setting nLeague");
				nDifficulty = 1;
				break;
		}

		nDifficulty = Util.IDtoIDX(nDifficulty);

		return nDifficulty;
	}

	public static string GetRankByLeague(int nLeague) 
	{
		// Out-of-range leagues return an empty string without logging, unlike
		// GetDifficultyByLeague.
		switch(nLeague)
		{
			case 1: return MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_DAIRY_RANK_D);
			case 2: return MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_DAIRY_RANK_C);
			case 3: return MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_DAIRY_RANK_B);
			case 4: return MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_DAIRY_RANK_A);
			case 5: return MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_DAIRY_RANK_S);
		}
			
		return string.Empty;
	}
	
	/// <summary>
	/// イベント条件テキスト取得
	/// </summary>
	public string GetEventCondition()
	{
		// m_eRestriction comes from the event row in SetEventInfo; any value other than these four
		// yields an empty string.
		switch (m_eRestriction)
		{
		case E_EVENT_BONUS_CONDITION.HR_OR_LOWER:
			//ホーリーレア以下用
			return MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_CONDITION01);
		case E_EVENT_BONUS_CONDITION.HN_OR_LOWER:
			//ホーリーノーマル以下用
			return MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_CONDITION02);
		case E_EVENT_BONUS_CONDITION.MALE_ONLY:
			//男性用
			return MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_CONDITION03);
		case E_EVENT_BONUS_CONDITION.FEMALE_ONLY:
			//女性用
			return MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_CONDITION04);
		}
		return string.Empty;
	}
	
	/// <summary>
	/// イベント条件テキスト取得(イベントに入ろうとした)
	/// </summary>
	public string GetEventConditionEnterHint()
	{
		// Same four restrictions as GetEventCondition, mapped to entry-refusal messages whose HEAD
		// numbers run in a different order from GetEventCondition's CONDITION numbers.
		switch (m_eRestriction)
		{
		case E_EVENT_BONUS_CONDITION.HR_OR_LOWER:
			//ホーリーレア以下用
			return MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_CONDITION_NOT_SATISFY_HEAD03);
		case E_EVENT_BONUS_CONDITION.HN_OR_LOWER:
			//ホーリーノーマル以下用
			return MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_CONDITION_NOT_SATISFY_HEAD04);
		case E_EVENT_BONUS_CONDITION.MALE_ONLY:
			//男性用
			return MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_CONDITION_NOT_SATISFY_HEAD01);
		case E_EVENT_BONUS_CONDITION.FEMALE_ONLY:
			//女性用
			return MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_CONDITION_NOT_SATISFY_HEAD02);
		}
		return string.Empty;
	}
	
	public bool IsBattleEvent()
	{
		// BTL_DIG counts as a battle event here, but it is not a dig event in IsDigEvent and gets
		// no reward step from GetRewardStep.
		switch (m_eType)
		{
			case E_EVENT_TYPE.BTL:
			case E_EVENT_TYPE.BTL_DIG:
				return true;
		}
		
		return false;
	}

	public bool IsTradeEvent()
	{
		switch (m_eType)
		{
			case E_EVENT_TYPE.INVEST:
			case E_EVENT_TYPE.BTL_INVEST:
				return true;
		}

		return false;
	}

	public bool IsMatchEvent()
	{
		switch (m_eType)
		{
			case E_EVENT_TYPE.MATCH:
				return true;
		}

		return false;
	}

	public bool IsDigEvent()
	{
		switch (m_eType)
		{
			case E_EVENT_TYPE.DIG:
				return true;
		}
		
		return false;
	}

	public bool IsCateEvent()
	{
		switch (m_eType)
		{
			case E_EVENT_TYPE.GLOBAL_CATE:
				return true;
		}
		return false;
	}

	protected void SetEventInfo(S_UT_EVENT_LIST rInfo, int nIndex)
	{
		// Every per-event array in rInfo is indexed by the same nIndex, so each one must have an
		// entry at that index.
		m_nEventID = rInfo.ID[nIndex];
		m_eType = (E_EVENT_TYPE)rInfo.TYPE[nIndex];
		m_bRewardOpen = rInfo.REWARD_OPEN[nIndex] > 0;
		m_bGuildRewardOpen = rInfo.GUILD_REWARD_OPEN[nIndex] > 0;

		//　固定アイテムは終了時間を見ず開催していればOK
		//　ランダム報酬は終了時間も確認する必要がある

		m_dtNotice = DateTime.MinValue;
		m_dtBegin = DateTime.MinValue;
		m_dtEnd = DateTime.MinValue;
		m_dtFinal = DateTime.MinValue;
		m_dtCoolDownBegin = DateTime.MinValue;
		m_dtCoolDownEnd = DateTime.MinValue;

		try
		{
			// DateTime.Parse uses the current culture. If any parse or array access throws, the
			// catch resets all six schedule and cooldown times to MinValue, while a round time
			// parsed before the throw is kept.
			m_dtNotice = DateTime.Parse(rInfo.NOTICE[nIndex]);
			m_dtBegin = DateTime.Parse(rInfo.BEGIN[nIndex]);
			m_dtEnd = DateTime.Parse(rInfo.END[nIndex]);
			m_dtFinal = DateTime.Parse(rInfo.FINAL[nIndex]);
			m_dtCoolDownBegin = DateTime.Parse(rInfo.COOLDOWN_BEGIN[nIndex]);
			m_dtCoolDownEnd = DateTime.Parse(rInfo.COOLDOWN_END[nIndex]);
			// Null or empty round strings leave the previous round values in place (MinValue on a
			// new instance), which IsNextRound reads as no round.
			if (!string.IsNullOrEmpty(rInfo.NEXT_ROUND[nIndex]))
			{
				m_dtNextRound = DateTime.Parse(rInfo.NEXT_ROUND[nIndex]);
			}
			if (!string.IsNullOrEmpty(rInfo.END_TIME_CURRENT_ROUND[nIndex]))
			{
				m_dtEndTimeCurrentRound = DateTime.Parse(rInfo.END_TIME_CURRENT_ROUND[nIndex]);
			}
		}
		catch
		{
			m_dtNotice = DateTime.MinValue;
			m_dtBegin = DateTime.MinValue;
			m_dtEnd = DateTime.MinValue;
			m_dtFinal = DateTime.MinValue;
			m_dtCoolDownBegin = DateTime.MinValue;
			m_dtCoolDownEnd = DateTime.MinValue;
		}

		// GetState needs m_eType and m_nEventID, which are set above; with every date at MinValue
		// and a nonzero ID, it yields INVALID.
		m_eState = GetState();

		m_nImageID = rInfo.IMAGE[nIndex];
		m_strName = rInfo.NAME[nIndex];
		m_eRestriction = (E_EVENT_BONUS_CONDITION)rInfo.RESTRICTION[nIndex];
	}

	// ツールイベント
	public void SetToolCampaignInfo (S_INFO_CAMPAIGN rInfo)
   {
   		// Only notice, begin, end and final are replaced; cooldown and round times keep their
   		// earlier values, and m_eState is recomputed afterwards from the new dates.
   		m_dtNotice = DateTime.MinValue;
		m_dtBegin = DateTime.MinValue;
		m_dtEnd = DateTime.MinValue;
		m_dtFinal = DateTime.MinValue;
		
		try
		{
			m_dtNotice = rInfo.NOTICE;
			m_dtBegin = rInfo.BEGIN;
			m_dtEnd = rInfo.END;
			m_dtFinal = rInfo.FINAL;
		}
		catch
		{
			m_dtNotice = DateTime.MinValue;
			m_dtBegin = DateTime.MinValue;
			m_dtEnd = DateTime.MinValue;
			m_dtFinal = DateTime.MinValue;
		}

		m_eState = GetState();
   }

   // イベント
   public void SetDateInfo(DateTime dtBegin, DateTime dtEnd)
   {
		// Sets begin and end only; notice and final stay as they were and m_eState is not
		// recomputed, though GetState reads the new dates live.
		m_dtBegin = DateTime.MinValue;
		m_dtEnd = DateTime.MinValue;
		
		try
		{
			m_dtBegin = dtBegin;
			m_dtEnd = dtEnd;
		}
		catch
		{
			m_dtBegin = DateTime.MinValue;
			m_dtEnd = DateTime.MinValue;
		}
	}
}
