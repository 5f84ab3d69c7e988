using UnityEngine;

/// <summary>
/// Carries a ship edit as one array per ship attribute. It then adds scalar and array fields for
/// boss presence, ranking, event state, chart opening and trade goods. The ship block uses eight
/// separate part-UID arrays rather than one nested array, so each part slot is its own field.
/// </summary>
public class S_SEND_EDIT_SHIP_DATA:JSONPack
{
	public ulong[] SHIP_UID;
	public ushort[] SHIP_KIND_ID;
	public string[] SHIP_NAME;
	public byte[]   SHIP_CONDITION;
	public ushort[] SHIP_CREW;
	public byte[] SHIP_STATE;
	public byte[] SHIP_PRESET_FLAG;

	/// <summary>
	/// The double underscore in SHIP_MAX__PARTS is part of the name and must be written that way.
	/// </summary>
	public byte[] SHIP_MAX__PARTS;	
	public ulong[] SHIP_PARTS1UID;
	public ulong[] SHIP_PARTS2UID;
	public ulong[] SHIP_PARTS3UID;
	public ulong[] SHIP_PARTS4UID;
	public ulong[] SHIP_PARTS5UID;
	public ulong[] SHIP_PARTS6UID;
	public ulong[] SHIP_PARTS7UID;
	public ulong[] SHIP_PARTS8UID;
	public int[] SHIP_SYMBOL_COL;
	public int[] SHIP_SAIL_COL;
	public int[] SHIP_BODY_COL;
	public ushort[] SHIP_MAX_CARGO;
	public ushort[] SHIP_MAX_DURABILITY;
	public ushort[] SHIP_MAX_CREW;
	public byte[] SHIP_MAX_CRUSERANGE;
	public ushort[] SHIP_ATTACK;
	public byte[] SHIP_DEFENSE;
	public byte[] SHIP_ATTR;
	public ushort[] SHIP_CARGO;
	public ushort[] SHIP_CRUSERANGE;
	public byte[] SHIP_WAVE_RESIST_VAL;
	public ushort[] SHIP_SKILL_ID1;
	public ushort[] SHIP_SKILL_ID2;
	public ushort[] SHIP_SKILL_ID3;
	public ulong[] SHIP_EMBLEM_UID;
	/// <summary>
	/// The enhancement values are int arrays, unlike the byte and ushort base stats declared above
	/// them.
	/// </summary>
	public int[] SHIP_ENHANCE_NUM;
	public int[] SHIP_ENHANCE_DUR;
	public int[] SHIP_ENHANCE_CRUISE;
	public int[] SHIP_ENHANCE_CARGO;
	public int[] SHIP_ENHANCE_CREW;
	public int[] SHIP_ENHANCE_ATTACK;
	public int[] SHIP_ENHANCE_DEFENCE;
	public int[] SHIP_ENHANCE_DEF_SHORT;
	public int[] SHIP_ENHANCE_DEF_MIDDLE;
	public int[] SHIP_ENHANCE_DEF_LONG;
	/// <summary>
	/// SHIP_REBUILD_LIMIT is a single int, not a per-ship array like the fields around it.
	/// </summary>
	public int SHIP_REBUILD_LIMIT;

	public byte[] BOSS_EXIST;
	public int[] RANKING;
	/// <summary>
	/// The event state fields are single values for one event, except for the clear step and clear
	/// degree arrays.
	/// </summary>
	public ushort EVENT_STATE_EVENT_ID;
	public int EVENT_STATE_RANK_TOTAL;
	public int EVENT_STATE_RANK_DEFEAT;
	public int EVENT_STATE_RANK_TREASURE;
	public int EVENT_STATE_RANK_INVEST;
	public int EVENT_STATE_RANK_CATE;
	public int EVENT_STATE_POINT_DEFEAT;
	public int EVENT_STATE_POINT_TREASURE;
	public int EVENT_STATE_POINT_INVEST;
	public int EVENT_STATE_POINT_CATE;
	public byte EVENT_STATE_REWARD_DEFEAT;
	public byte EVENT_STATE_REWARD_TREASURE;
	public byte EVENT_STATE_REWARD_INVEST;
	public byte EVENT_STATE_REWARD_CATE;
	public ushort[] EVENT_STATE_CLEAR_STEP;
	public byte[] EVENT_STATE_CLEAR_DEGREE;
	public byte EVENT_STATE_REWARD_RANKING;
	public byte EVENT_STATE_V_COUNTER;
	public ushort EVENT_STATE_EVENT_LOT_POINT;
	public byte EVENT_STATE_BOX_STEP;
	public ushort EVENT_STATE_LIMITED_ITEM_NUM;
	public byte EVENT_STATE_RAID_BOSS_REWARD;
	public byte EVENT_STATE_ENHANCE_FLAG;
	public byte CHART_OPEN;
	/// <summary>
	/// The trade arrays use ushort for ids, counts and capacity, but int for sell and purchase
	/// values.
	/// </summary>
	public ushort[] TRADE_ID;
	public ushort[] TRADE_NUM;
	public int[] TRADE_SELL;
	public int[] TRADE_PURCHASE;
	public ushort[] TRADE_MAX_CAPACITY;
}
