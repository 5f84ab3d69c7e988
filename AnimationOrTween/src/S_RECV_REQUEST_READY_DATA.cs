/*
 * Holds a large flat snapshot covering quests, key maps, key-map bonuses, key-map officers and
 * cards, plus a few loose scalars. Five GET_ methods each build a new S_UT_ object from one
 * name-prefix group. Each reads only its own group's fields and changes none, so any subset can be
 * requested in any order. TYPE, ID, DAILY_STAMP, STAMP_FIX_ID, KEYMAP_COMMAND_STEP and
 * TRIP_REPORT_FLAG belong to no group.
 */
using UnityEngine;
public class S_RECV_REQUEST_READY_DATA : JSONPack
{
	public byte TYPE;
	/// <summary>
	/// An array here, unlike the single int ID in the quest messages, and GET_QUEST does not use
	/// it.
	/// </summary>
	public int[] ID;
	public int[] QUEST_ID;
	public byte[] QUEST_PROC;
	public byte[] QUEST_RESULT;
	public ushort[] QUEST_PARAM;
	public int[] QUEST_CLEAR_ID;
	public string[] QUEST_ACCEPT_DATE;
	/// <summary>
	/// DAILY_STAMP and STAMP_FIX_ID have no getter and stay as plain fields.
	/// </summary>
	public byte DAILY_STAMP;
	public ushort[] STAMP_FIX_ID;
	public byte[] KEYMAP_MAP_ID;
	public byte[] KEYMAP_MAP_STATE;
	public int[] KEYMAP_SURVEY_POINT;
	public ushort[] KEYMAP_SUBJECT_LIST;
	public byte[] KEYMAP_SUBJECT_KEYMAP;
	public int[] KEYMAP_SUBJECT_QUESTID;
	public byte[] KEYMAP_SUBJECT_STATE;
	public byte[] KEYMAP_SUBJECT_FIRST;
	public int[] KEYMAP_SUBJECT_ACCEPTABLE;
	public byte KEYMAP_SUBJECT_MAX;
	/// <summary>
	/// The KEYMAP_BONUS_ fields share the KEYMAP_ prefix but go to GET_KEYMAP_BONUS, not
	/// GET_KEYMAP; when adding a KEYMAP_ field, pick the getter by the full prefix.
	/// </summary>
	public ushort[] KEYMAP_BONUS_BONUS_ID;
	public string[] KEYMAP_BONUS_END_DATE;
	public ushort[] KEYMAP_BONUS_ENABLE_BONUS_ID;
	public byte KEYMAP_BONUS_BONUS_MAX;
	public int KEYMAP_BONUS_HAVE_POINT;
	/// <summary>
	/// Has the KEYMAP_ prefix but is not read by any of the three key-map getters.
	/// </summary>
	public byte KEYMAP_COMMAND_STEP;
	/// <summary>
	/// The KEYMAP_OFFICER_ arrays use three integer widths for their ids: byte map ids, uint
	/// officer ids and ulong base officer ids; GET_KEYMAP_OFFICER passes them on unchanged.
	/// </summary>
	public byte[] KEYMAP_OFFICER_MAP_ID;
	public uint[] KEYMAP_OFFICER_OFFICER_ID;
	public ulong[] KEYMAP_OFFICER_BASE_OFFICER_ID;
	public ushort[] KEYMAP_OFFICER_POINT;
	public ushort[] KEYMAP_OFFICER_OPEN_FLAG_ID;
	public byte[] KEYMAP_OFFICER_OPEN_FLAG;
	/// <summary>
	/// Seventeen CARD_ arrays feed GET_CARD, each mapped to the same name without the prefix.
	/// </summary>
	public ulong[] CARD_UID;
	public int[] CARD_ID;
	public byte[] CARD_LV;
	public byte[] CARD_BREAK_COUNT;
	public byte[] CARD_DEEDS;
	public ushort[] CARD_EXP;
	public ushort[] CARD_SKILL;
	public byte[] CARD_SKILL_LV;
	public byte[] CARD_FLAG;
	public byte[] CARD_BONUS;
	public byte[] CARD_BRING_COST;
	public int[] CARD_AWAKE_COST;
	public ushort[] CARD_FIRE_NP;
	public byte[] CARD_LOCK_FLAG;
	public byte[] CARD_SKILL_POINT;
	public byte[] CARD_PRESET_FLAG;
	public int[] CARD_TMSTAMP;
	/// <summary>
	/// Has no getter.
	/// </summary>
	public byte TRIP_REPORT_FLAG;
	public S_UT_QUEST GET_QUEST(){
		S_UT_QUEST data = new S_UT_QUEST(){
			ID = QUEST_ID,
			PROC = QUEST_PROC,
			RESULT = QUEST_RESULT,
			PARAM = QUEST_PARAM,
			CLEAR_ID = QUEST_CLEAR_ID,
			ACCEPT_DATE = QUEST_ACCEPT_DATE
		};
		return data;
	}
	/// <summary>
	/// The same ten-field mapping as GET_KEYMAP in the quest-cancel message; the KEYMAP_BONUS_ and
	/// KEYMAP_OFFICER_ groups are left to their own getters.
	/// </summary>
	public S_UT_KEYMAP GET_KEYMAP(){
		S_UT_KEYMAP data = new S_UT_KEYMAP(){
			MAP_ID = KEYMAP_MAP_ID,
			MAP_STATE = KEYMAP_MAP_STATE,
			SURVEY_POINT = KEYMAP_SURVEY_POINT,
			SUBJECT_LIST = KEYMAP_SUBJECT_LIST,
			SUBJECT_KEYMAP = KEYMAP_SUBJECT_KEYMAP,
			SUBJECT_QUESTID = KEYMAP_SUBJECT_QUESTID,
			SUBJECT_STATE = KEYMAP_SUBJECT_STATE,
			SUBJECT_FIRST = KEYMAP_SUBJECT_FIRST,
			SUBJECT_ACCEPTABLE = KEYMAP_SUBJECT_ACCEPTABLE,
			SUBJECT_MAX = KEYMAP_SUBJECT_MAX
		};
		return data;
	}
	/// <summary>
	/// BONUS_MAX and HAVE_POINT are scalars copied by value, while the three arrays are assigned as
	/// they stand.
	/// </summary>
	public S_UT_KEYMAP_BONUS GET_KEYMAP_BONUS(){
		S_UT_KEYMAP_BONUS data = new S_UT_KEYMAP_BONUS(){
			BONUS_ID = KEYMAP_BONUS_BONUS_ID,
			END_DATE = KEYMAP_BONUS_END_DATE,
			ENABLE_BONUS_ID = KEYMAP_BONUS_ENABLE_BONUS_ID,
			BONUS_MAX = KEYMAP_BONUS_BONUS_MAX,
			HAVE_POINT = KEYMAP_BONUS_HAVE_POINT
		};
		return data;
	}
	public S_UT_KEYMAP_OFFICER GET_KEYMAP_OFFICER(){
		S_UT_KEYMAP_OFFICER data = new S_UT_KEYMAP_OFFICER(){
			MAP_ID = KEYMAP_OFFICER_MAP_ID,
			OFFICER_ID = KEYMAP_OFFICER_OFFICER_ID,
			BASE_OFFICER_ID = KEYMAP_OFFICER_BASE_OFFICER_ID,
			POINT = KEYMAP_OFFICER_POINT,
			OPEN_FLAG_ID = KEYMAP_OFFICER_OPEN_FLAG_ID,
			OPEN_FLAG = KEYMAP_OFFICER_OPEN_FLAG
		};
		return data;
	}
	/// <summary>
	/// No null or length check is made: a null CARD_ array reaches S_UT_CARD as null.
	/// </summary>
	public S_UT_CARD GET_CARD(){
		S_UT_CARD data = new S_UT_CARD(){
			UID = CARD_UID,
			ID = CARD_ID,
			LV = CARD_LV,
			BREAK_COUNT = CARD_BREAK_COUNT,
			DEEDS = CARD_DEEDS,
			EXP = CARD_EXP,
			SKILL = CARD_SKILL,
			SKILL_LV = CARD_SKILL_LV,
			FLAG = CARD_FLAG,
			BONUS = CARD_BONUS,
			BRING_COST = CARD_BRING_COST,
			AWAKE_COST = CARD_AWAKE_COST,
			FIRE_NP = CARD_FIRE_NP,
			LOCK_FLAG = CARD_LOCK_FLAG,
			SKILL_POINT = CARD_SKILL_POINT,
			PRESET_FLAG = CARD_PRESET_FLAG,
			TMSTAMP = CARD_TMSTAMP
		};
		return data;
	}
}
