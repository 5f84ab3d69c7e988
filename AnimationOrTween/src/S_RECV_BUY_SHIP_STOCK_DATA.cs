using System;

/// <summary>
/// Reply to a ship stock purchase, carrying the player's status. GET_PLAYER turns the flat fields
/// into a record.
/// </summary>
public class S_RECV_BUY_SHIP_STOCK_DATA : JSONPack
{
// [Server to Client] Response for "ShipStockBuyServer".
// player @ "S_UT_PLAYER[1]".
// "PLAYER" means you.
// "Name" means player's name.
// "Self_Introduction" means a self introduction wrote by Player.
// "Water_Now" P.
// "Water_Max" MAX P.
// "Food_Now" L
// "Food_Max" MAX L.
// "Silver" means G.
// "Mileage" Hired Mileage (total days of mileage).
// "Water_To_Recover" required time to recover 1P.
// "Lottery_Point" point stock of trade rot.
// "Card_Max_Num" maximum number of cards.
// "Card_Max" basic max number of cards when a player level is 1.
// "Level" player level.
// "Max_Level" max player level that the player reaches.
// "Exp" total Exp.
// "Exp_Add" added Exp by last battle.
// "Blue_Print" Num of blueprints that a player has.
// "Material_Ship" Num of materials for making ships.
// "Material_Ship_Max" Max of materials for making ships.
// "Material_Repair" Num of materials for repairing ships.
// "Dig_Point" Dig point (DPT).
// "Exec_Flag" The application has improved flag.
//             0:Not improved, 1:Improved.
// "Notice_Free_Lot" Flag: turntable is free or not.
//                   0:Not free, 1:Free.
// "Notice_Friend_Num" friend can send.
//                      0 to 999:friend number.
// "Notice_Present_Num" The number of presents that can be got.
//                    0 to 999:number.
// "Notice_Rental_Return" Flag: rental return flag.
//                        0:can't, 1:can.
// "Notice_Daily_Quest" Flag that daily mission is in progress.
//                      0:Outside of the period, 1:In the period.
// "Notice_Bundle_Reward_Num" Trade Quest: number of Bundle Reward that can be received.
// "Notice_Salvage_Shop_Reset" A flag of whether, if Salvage Shop is refreshed, new stocks exist.
//     0: No, 1: New stocks exist.
// "Fever_Ruin_ID" A fever ruin ID.
// "Fever_End_Date" A UNIX time that the fever ends.
// "TOTAL_LOGIN_DAY" Total Num of login date.
// "CARD_STOCK_MAX_NUM" Stock capacity of the card.
// "SHIP_STOCK_MAX_NUM" Stock capacity of the ship.
// "CARPENTER_POSITION" Position of a carpenter.
//                      100000001 : Carpenter in field
//                      10000*0SS : Ship stock space assignments
//                      0YYY0ZZZZ :
//                                - YY: Slot ship page number(1-100)
//                                - ZZZZ: Where ship belongs(0: ship stock, 1-500: fleets)
// "TUTORIAL_FLAG" Flag: Completed tutorial. 0: yet, 1: completed. 
// "SYSTEM_LEVEL_CAP" Current limit of player level.
// "LADDER_PVP_HINT" Hint notice for ranking match. 0: No, 1: Yes. 
// "VIP_LEVEL" VIP level. 
// "VIP_FREE_FLAG" VIP user: free creation of cards flag. 0: not free, 1: free.
// "FREE_VITAL_NUM" Num of free Vital. 
// "FREE_GACHA_NUM" Num of free gacha. 
// "FREE_DIG_NUM" Num of free dig cash. 
// "FREE_PVP_NUM" Num of free season ranking match. 
// "FIRST_CHARGE_FLAG" Flag that first time Bonus is given, 0:given or use-out, 1:given or before use.
// "BLUE_PRINT_UID" UID of BLUE_PRINT.
// "BLUE_PRINT_LOCKFLAG" LockFlag of BLUE_PRINT.
// "KEYMAP_COMMAND_STEP" Guide map tutorial working level.
// "BEGINNER_CHALLENGE_FLAG" Beginners race permission flag.
// "SHIP_PART_STOCK_MAX_NUM" Max number of ship parts.
// "BLUEPRINT_STOCK_MAX_NUM" Max number of blueprints.
// "JEWEL_FREE" Crystal value (an amount that you have).
// "JEWEL_PURCHASED" Purchased crystal value.
// "SHOW_DLG" A showable flag of the campaign period display dialog. 0 = not, 1 = Show. 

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
	public byte  PLAYER_LEVEL;
	public byte  PLAYER_MAX_LEVEL;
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

    /// <summary>
    /// The constructor takes no parameters, and every field starts at its default of 0 or null.
    /// </summary>
    public S_RECV_BUY_SHIP_STOCK_DATA()
    {
    }
    /// <summary>
    /// Maps the flat PLAYER_ fields onto an S_UT_PLAYER by dropping the prefix. This reply has no
    /// ASTRAL_PT field.
    /// </summary>
    public S_UT_PLAYER GET_PLAYER()
	{
		// Builds a new player record on each call. Scalar fields are copied by value, but the
		// three blueprint arrays are handed over by reference, so the record and this reply share
		// them. An array that was never set stays null in the record too.
		return new S_UT_PLAYER(){NAME = PLAYER_NAME, SELF_INTRODUCTION = PLAYER_SELF_INTRODUCTION, WATER_NOW = PLAYER_WATER_NOW, WATER_MAX = PLAYER_WATER_MAX, FOOD_NOW = PLAYER_FOOD_NOW, FOOD_MAX = PLAYER_FOOD_MAX, SILVER = PLAYER_SILVER, MILEAGE = PLAYER_MILEAGE, WATER_TO_RECOVER = PLAYER_WATER_TO_RECOVER, LOTTERY_POINT = PLAYER_LOTTERY_POINT, CARD_MAX_NUM = PLAYER_CARD_MAX_NUM, CARD_MAX = PLAYER_CARD_MAX, LEVEL = PLAYER_LEVEL, MAX_LEVEL = PLAYER_MAX_LEVEL, EXP = PLAYER_EXP, EXP_ADD = PLAYER_EXP_ADD, BLUE_PRINT = PLAYER_BLUE_PRINT, MATERIAL_SHIP = PLAYER_MATERIAL_SHIP, MATERIAL_SHIP_MAX = PLAYER_MATERIAL_SHIP_MAX, MATERIAL_REPAIR = PLAYER_MATERIAL_REPAIR, DIG_POINT = PLAYER_DIG_POINT, EXEC_FLAG = PLAYER_EXEC_FLAG, NOTICE_FREE_LOT = PLAYER_NOTICE_FREE_LOT, NOTICE_FRIEND_NUM = PLAYER_NOTICE_FRIEND_NUM, NOTICE_PRESENT_NUM = PLAYER_NOTICE_PRESENT_NUM, NOTICE_RENTAL_RETURN = PLAYER_NOTICE_RENTAL_RETURN, NOTICE_DAILY_QUEST = PLAYER_NOTICE_DAILY_QUEST, NOTICE_BUNDLE_REWARD_NUM = PLAYER_NOTICE_BUNDLE_REWARD_NUM, NOTICE_SALVAGE_SHOP_RESET = PLAYER_NOTICE_SALVAGE_SHOP_RESET, FEVER_RUIN_ID = PLAYER_FEVER_RUIN_ID, FEVER_END_DATE = PLAYER_FEVER_END_DATE, TOTAL_LOGIN_DAY = PLAYER_TOTAL_LOGIN_DAY, CARD_STOCK_MAX_NUM = PLAYER_CARD_STOCK_MAX_NUM, SHIP_STOCK_MAX_NUM = PLAYER_SHIP_STOCK_MAX_NUM, CARPENTER_POSITION = PLAYER_CARPENTER_POSITION, TUTORIAL_FLAG = PLAYER_TUTORIAL_FLAG, SYSTEM_LEVEL_CAP = PLAYER_SYSTEM_LEVEL_CAP, LADDER_PVP_HINT = PLAYER_LADDER_PVP_HINT, VIP_LEVEL = PLAYER_VIP_LEVEL, VIP_FREE_FLAG = PLAYER_VIP_FREE_FLAG, FREE_VITAL_NUM = PLAYER_FREE_VITAL_NUM, FREE_GACHA_NUM = PLAYER_FREE_GACHA_NUM, FREE_DIG_NUM = PLAYER_FREE_DIG_NUM, FREE_PVP_NUM = PLAYER_FREE_PVP_NUM, FIRST_CHARGE_FLAG = PLAYER_FIRST_CHARGE_FLAG, BLUE_PRINT_UID = PLAYER_BLUE_PRINT_UID, BLUE_PRINT_LOCKFLAG = PLAYER_BLUE_PRINT_LOCKFLAG, KEYMAP_COMMAND_STEP = PLAYER_KEYMAP_COMMAND_STEP, BEGINNER_CHALLENGE_FLAG = PLAYER_BEGINNER_CHALLENGE_FLAG, SHIP_PART_STOCK_MAX_NUM = PLAYER_SHIP_PART_STOCK_MAX_NUM, BLUEPRINT_STOCK_MAX_NUM = PLAYER_BLUEPRINT_STOCK_MAX_NUM, JEWEL_FREE = PLAYER_JEWEL_FREE, JEWEL_PURCHASED = PLAYER_JEWEL_PURCHASED, SHOW_DLG = PLAYER_SHOW_DLG};
	}
}
