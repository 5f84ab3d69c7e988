/// <summary>
/// Carries the public fields of one received pack, grouped by prefix: LOT_ fields for the draw,
/// PLAYER_ fields for the player's status, ITEM_ fields for item counts, and unprefixed fields such
/// as CARD_NUM and the sale and price arrays. GET_LOT, GET_PLAYER and GET_ITEM each build a new
/// S_UT_ object from one group by dropping the prefix. Unprefixed fields, and LOT_TYPE, LOT_SALE
/// and LOT_SALE_PRICE, reach no getter and must be read directly. No method changes state, so the
/// getters may be called in any order and more than once.
/// </summary>
public class S_RECV_EXEC_RETRY_CARD_LOTTERY_DATA : JSONPack {
	
	/// <summary>
	/// LOT_TYPE shares the LOT_ prefix, but GET_LOT does not copy it, so a caller that needs it
	/// must read this field.
	/// </summary>
	public int LOT_TYPE;
	public int[] LOT_CARD_ID;
	public byte[] LOT_PARTS_KIND;
	public byte[] LOT_NEW_FLAG;
	public byte LOT_RETRY_LEFT;
	public int LOT_ID;
	public byte[] LOT_UR_FLAG;
	/// <summary>
	/// CARD_NUM and PRESENT_NUM belong to no getter group and are read only from these fields.
	/// </summary>
	public int CARD_NUM;
	public int PRESENT_NUM;
	public string PLAYER_NAME;
	public string PLAYER_SELF_INTRODUCTION;
	public ushort PLAYER_WATER_NOW;
	public ushort PLAYER_WATER_MAX;
	public byte PLAYER_FOOD_NOW;
	public byte PLAYER_FOOD_MAX;
	public int PLAYER_SILVER;
	public ushort PLAYER_MILEAGE;
	public int PLAYER_WATER_TO_RECOVER;
	public int PLAYER_LOTTERY_POINT;
	public int PLAYER_CARD_MAX_NUM;
	public int PLAYER_CARD_MAX;
	public byte PLAYER_LEVEL;
	public byte PLAYER_MAX_LEVEL;
	public int PLAYER_EXP;
	public int PLAYER_EXP_ADD;
	public ushort[] PLAYER_BLUE_PRINT;
	public int PLAYER_MATERIAL_SHIP;
	public int PLAYER_MATERIAL_SHIP_MAX;
	public byte PLAYER_MATERIAL_REPAIR;
	public ushort PLAYER_DIG_POINT;
	public byte PLAYER_EXEC_FLAG;
	public byte PLAYER_NOTICE_FREE_LOT;
	public ushort PLAYER_NOTICE_FRIEND_NUM;
	public ushort PLAYER_NOTICE_PRESENT_NUM;
	public byte PLAYER_NOTICE_RENTAL_RETURN;
	public byte PLAYER_NOTICE_DAILY_QUEST;
	public int PLAYER_NOTICE_BUNDLE_REWARD_NUM;
	public byte PLAYER_NOTICE_SALVAGE_SHOP_RESET;
	public int PLAYER_FEVER_RUIN_ID;
	public string PLAYER_FEVER_END_DATE;
	public int PLAYER_TOTAL_LOGIN_DAY;
	public byte PLAYER_CARD_STOCK_MAX_NUM;
	public byte PLAYER_SHIP_STOCK_MAX_NUM;
	public int PLAYER_CARPENTER_POSITION;
	public byte PLAYER_TUTORIAL_FLAG;
	public byte PLAYER_SYSTEM_LEVEL_CAP;
	public byte PLAYER_LADDER_PVP_HINT;
	public int PLAYER_VIP_LEVEL;
	public byte PLAYER_VIP_FREE_FLAG;
	public int PLAYER_FREE_VITAL_NUM;
	public int PLAYER_FREE_GACHA_NUM;
	public int PLAYER_FREE_DIG_NUM;
	public int PLAYER_FREE_PVP_NUM;
	public int PLAYER_FIRST_CHARGE_FLAG;
	public ulong[] PLAYER_BLUE_PRINT_UID;
	public byte[] PLAYER_BLUE_PRINT_LOCKFLAG;
	public byte PLAYER_KEYMAP_COMMAND_STEP;
	public int PLAYER_BEGINNER_CHALLENGE_FLAG;
	public byte PLAYER_SHIP_PART_STOCK_MAX_NUM;
	public byte PLAYER_BLUEPRINT_STOCK_MAX_NUM;
	public ushort PLAYER_JEWEL_FREE;
	public ushort PLAYER_JEWEL_PURCHASED;
	public byte PLAYER_SHOW_DLG;
	public ushort[] ITEM_ID;
	public ushort[] ITEM_NUM;
	/// <summary>
	/// These sale arrays and the matching price arrays below are returned by no getter, even though
	/// LOT_SALE carries the LOT_ prefix.
	/// </summary>
	public ushort[] SCOUT_SALE;
	public ushort[] LOT_SALE;
	/// <summary>
	/// EVENT_TYPE and RETRY_TYPE are scalars outside every getter group. Of the two, only
	/// RETRY_TYPE also exists in the parts lottery pack.
	/// </summary>
	public byte EVENT_TYPE;
	public byte RETRY_TYPE;
	public int[] SCOUT_SALE_PRICE;
	public int[] LOT_SALE_PRICE;
	/// <summary>
	/// DEMO_CARD_ID and the two PRIVILEGE_SCOUT arrays appear only in this pack, not in the parts
	/// lottery pack, and no getter returns them.
	/// </summary>
	public int[] DEMO_CARD_ID;
	public int[] PRIVILEGE_SCOUT;
	public int[] PRIVILEGE_SCOUT_PRICE;
	
	

	public S_RECV_EXEC_RETRY_CARD_LOTTERY_DATA () {
	}

	/// <summary>
	/// Builds a fresh S_UT_LOT from the draw fields with the LOT_ prefix removed, so that, for
	/// example, LOT_RETRY_LEFT becomes RETRY_LEFT. The arrays pass through without copy or length
	/// check, so a null array stays null.
	/// </summary>
	public S_UT_LOT GET_LOT () {

		return new S_UT_LOT () {
			CARD_ID = this.LOT_CARD_ID, 
			PARTS_KIND = this.LOT_PARTS_KIND, 
			NEW_FLAG = this.LOT_NEW_FLAG, 
			RETRY_LEFT = this.LOT_RETRY_LEFT, 
			ID = this.LOT_ID, 
			UR_FLAG = this.LOT_UR_FLAG, 
		};
	}

	/// <summary>
	/// Copies every PLAYER_ field, in declaration order, to the member of the same name without the
	/// prefix. A new PLAYER_ field needs its own line in this initializer, or the value never
	/// reaches S_UT_PLAYER.
	/// </summary>
	public S_UT_PLAYER GET_PLAYER () {

		return new S_UT_PLAYER () {
			NAME = this.PLAYER_NAME, 
			SELF_INTRODUCTION = this.PLAYER_SELF_INTRODUCTION, 
			WATER_NOW = this.PLAYER_WATER_NOW, 
			WATER_MAX = this.PLAYER_WATER_MAX, 
			FOOD_NOW = this.PLAYER_FOOD_NOW, 
			FOOD_MAX = this.PLAYER_FOOD_MAX, 
			SILVER = this.PLAYER_SILVER, 
			MILEAGE = this.PLAYER_MILEAGE, 
			WATER_TO_RECOVER = this.PLAYER_WATER_TO_RECOVER, 
			LOTTERY_POINT = this.PLAYER_LOTTERY_POINT, 
			CARD_MAX_NUM = this.PLAYER_CARD_MAX_NUM, 
			CARD_MAX = this.PLAYER_CARD_MAX, 
			LEVEL = this.PLAYER_LEVEL, 
			MAX_LEVEL = this.PLAYER_MAX_LEVEL, 
			EXP = this.PLAYER_EXP, 
			EXP_ADD = this.PLAYER_EXP_ADD, 
			BLUE_PRINT = this.PLAYER_BLUE_PRINT, 
			MATERIAL_SHIP = this.PLAYER_MATERIAL_SHIP, 
			MATERIAL_SHIP_MAX = this.PLAYER_MATERIAL_SHIP_MAX, 
			MATERIAL_REPAIR = this.PLAYER_MATERIAL_REPAIR, 
			DIG_POINT = this.PLAYER_DIG_POINT, 
			EXEC_FLAG = this.PLAYER_EXEC_FLAG, 
			NOTICE_FREE_LOT = this.PLAYER_NOTICE_FREE_LOT, 
			NOTICE_FRIEND_NUM = this.PLAYER_NOTICE_FRIEND_NUM, 
			NOTICE_PRESENT_NUM = this.PLAYER_NOTICE_PRESENT_NUM, 
			NOTICE_RENTAL_RETURN = this.PLAYER_NOTICE_RENTAL_RETURN, 
			NOTICE_DAILY_QUEST = this.PLAYER_NOTICE_DAILY_QUEST, 
			NOTICE_BUNDLE_REWARD_NUM = this.PLAYER_NOTICE_BUNDLE_REWARD_NUM, 
			NOTICE_SALVAGE_SHOP_RESET = this.PLAYER_NOTICE_SALVAGE_SHOP_RESET, 
			FEVER_RUIN_ID = this.PLAYER_FEVER_RUIN_ID, 
			FEVER_END_DATE = this.PLAYER_FEVER_END_DATE, 
			TOTAL_LOGIN_DAY = this.PLAYER_TOTAL_LOGIN_DAY, 
			CARD_STOCK_MAX_NUM = this.PLAYER_CARD_STOCK_MAX_NUM, 
			SHIP_STOCK_MAX_NUM = this.PLAYER_SHIP_STOCK_MAX_NUM, 
			CARPENTER_POSITION = this.PLAYER_CARPENTER_POSITION, 
			TUTORIAL_FLAG = this.PLAYER_TUTORIAL_FLAG, 
			SYSTEM_LEVEL_CAP = this.PLAYER_SYSTEM_LEVEL_CAP, 
			LADDER_PVP_HINT = this.PLAYER_LADDER_PVP_HINT, 
			VIP_LEVEL = this.PLAYER_VIP_LEVEL, 
			VIP_FREE_FLAG = this.PLAYER_VIP_FREE_FLAG, 
			FREE_VITAL_NUM = this.PLAYER_FREE_VITAL_NUM, 
			FREE_GACHA_NUM = this.PLAYER_FREE_GACHA_NUM, 
			FREE_DIG_NUM = this.PLAYER_FREE_DIG_NUM, 
			FREE_PVP_NUM = this.PLAYER_FREE_PVP_NUM, 
			FIRST_CHARGE_FLAG = this.PLAYER_FIRST_CHARGE_FLAG, 
			BLUE_PRINT_UID = this.PLAYER_BLUE_PRINT_UID, 
			BLUE_PRINT_LOCKFLAG = this.PLAYER_BLUE_PRINT_LOCKFLAG, 
			KEYMAP_COMMAND_STEP = this.PLAYER_KEYMAP_COMMAND_STEP, 
			BEGINNER_CHALLENGE_FLAG = this.PLAYER_BEGINNER_CHALLENGE_FLAG, 
			SHIP_PART_STOCK_MAX_NUM = this.PLAYER_SHIP_PART_STOCK_MAX_NUM, 
			BLUEPRINT_STOCK_MAX_NUM = this.PLAYER_BLUEPRINT_STOCK_MAX_NUM, 
			JEWEL_FREE = this.PLAYER_JEWEL_FREE, 
			JEWEL_PURCHASED = this.PLAYER_JEWEL_PURCHASED, 
			SHOW_DLG = this.PLAYER_SHOW_DLG, 
		};
	}

	/// <summary>
	/// Puts ITEM_ID and ITEM_NUM into a new S_UT_ITEM without checking that their lengths match.
	/// </summary>
	public S_UT_ITEM GET_ITEM () {

		return new S_UT_ITEM () {
			ID = this.ITEM_ID, 
			NUM = this.ITEM_NUM, 
		};
	}
}
