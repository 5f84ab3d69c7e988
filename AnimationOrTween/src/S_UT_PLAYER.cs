/*
 * Serializable snapshot of player state: name strings, water and food, currencies, level and
 * experience, material stocks, notice counters, free-use counters, VIP fields and storage caps.
 * The constructor assigns nothing, so strings and arrays start null and numbers zero. Print logs
 * all fifty-four fields, one call each in declaration order, so a new field needs its own
 * Debug.Log line to appear.
 */
using UnityEngine;

[System.Serializable]
public class S_UT_PLAYER
{
	public string NAME; // 提督名
	public string SELF_INTRODUCTION;	// 自己紹介
	/// <summary>
	/// WATER_NOW and WATER_MAX are ushort (0–65535) while WATER_TO_RECOVER is int, and an int like
	/// 70000 cast into either wraps to 4464.
	/// </summary>
	public ushort WATER_NOW;	// 現在の水
	public ushort WATER_MAX;	// 最大の水
	/// <summary>
	/// Food is byte-sized here, so FOOD_NOW and FOOD_MAX stay within 0–255.
	/// </summary>
	public byte FOOD_NOW;	// 現在の食料
	public byte FOOD_MAX;  	// 最大の食料
	public int SILVER;	// 銀
	public ushort MILEAGE;	// マイレージ
	public int WATER_TO_RECOVER;  	// 回復までの時間
	public int LOTTERY_POINT;	// ガチャポイント  
	/// <summary>
	/// CARD_MAX_NUM and CARD_MAX are both int, so comparing one against the other needs no
	/// conversion.
	/// </summary>
	public int CARD_MAX_NUM;  	// 所持カードの現在数
	public int CARD_MAX;  	// 所持できるカードの最大数
	public byte LEVEL;	// 提督レベル  
	public byte MAX_LEVEL;	// 提督レベルの上限
	/// <summary>
	/// EXP and EXP_ADD are separate ints, and nothing here relates them to LEVEL or MAX_LEVEL,
	/// which are bytes capped at 255.
	/// </summary>
	public int EXP;	// 今のレベルの経験値
	public int EXP_ADD;	// 次のレベルまでに必要な経験値
	/// <summary>
	/// BLUE_PRINT, BLUE_PRINT_UID and BLUE_PRINT_LOCKFLAG are independent arrays, and the class
	/// does not keep their lengths in step.
	/// </summary>
	public ushort[] BLUE_PRINT;	// 所持素材ブループリント  
	public int MATERIAL_SHIP;  	// 所持素材
	public int MATERIAL_SHIP_MAX;	// 所持素材の最大数
	public byte MATERIAL_REPAIR;  	// 修理で使う素材の数
	public ushort DIG_POINT;  	// 発掘ポイント
	public byte EXEC_FLAG;	// 遠征できるかどうかのフラグ
	public byte NOTICE_FREE_LOT;	// お知らせフラグの項目
	public ushort NOTICE_FRIEND_NUM;  	// 同上
	public ushort NOTICE_PRESENT_NUM; 	// 同上
	public byte NOTICE_RENTAL_RETURN; 	// 同上
	public byte NOTICE_DAILY_QUEST;	// 同上
	public int NOTICE_BUNDLE_REWARD_NUM;	// 大型支給の報酬カード
	public byte NOTICE_SALVAGE_SHOP_RESET;	// お知らせフラグの項目
	public int FEVER_RUIN_ID;	// フィーバーアイドルの遺跡ID（なければ0）
	/// <summary>
	/// FEVER_END_DATE is a string that starts null, so it must be parsed before any time
	/// comparison.
	/// </summary>
	public string FEVER_END_DATE;	// フィーバーが終了する日時
	public int TOTAL_LOGIN_DAY;	// トータルログイン日数
	public byte CARD_STOCK_MAX_NUM;	// カードの預り残数
	public byte SHIP_STOCK_MAX_NUM;	// 船の預り残数
	public int CARPENTER_POSITION; 	// カーペンターの配置先
	public byte TUTORIAL_FLAG;	// チュートリアルをプレーしたかのフラグ
	public byte SYSTEM_LEVEL_CAP;  	// 提督レベル上限開放フラグ
	public byte LADDER_PVP_HINT;	// 昇格戦ダイアログ表示フラグ
	public int VIP_LEVEL;	// VIPレベル
	public byte VIP_FREE_FLAG;	// VIP無料受け取りフラグ
	public int FREE_VITAL_NUM;	// 無料で回復出来る残数
	public int FREE_GACHA_NUM;	// 無料でガチャが引ける残数
	public int FREE_DIG_NUM;	// 無料で発掘出来る残り回数
	public int FREE_PVP_NUM;	// 無料でPVP出来る残り回数
	public int FIRST_CHARGE_FLAG;	// 初回課金しているかどうかのフラグ
	public ulong[] BLUE_PRINT_UID;	// 素材のUID
	public byte[] BLUE_PRINT_LOCKFLAG;	// 素材のロックフラグ
	public byte KEYMAP_COMMAND_STEP;	// キーマップ、コマンドのアンロックフラグ
	public int BEGINNER_CHALLENGE_FLAG; // 初心冒険
	public byte SHIP_PART_STOCK_MAX_NUM;	// 船パーツの預り所容量数
	public byte BLUEPRINT_STOCK_MAX_NUM;	// 設計図の預り所容量数
	/// <summary>
	/// JEWEL_FREE and JEWEL_PURCHASED are each capped at 65535, but adding two ushorts in C# yields
	/// an int, so their sum can pass 65535 without wrapping.
	/// </summary>
	public ushort JEWEL_FREE; // 無料ジュエル
	public ushort JEWEL_PURCHASED; // 購入ジュエル
	public byte SHOW_DLG; // 初回課金ダイアログ

	public S_UT_PLAYER()
	{
	}

	public void Print()
	{
		Debug.Log(NAME);
		Debug.Log(SELF_INTRODUCTION);
		Debug.Log(WATER_NOW);
		Debug.Log(WATER_MAX);
		Debug.Log(FOOD_NOW);
		Debug.Log(FOOD_MAX);
		Debug.Log(SILVER);
		Debug.Log(MILEAGE);
		Debug.Log(WATER_TO_RECOVER);
		Debug.Log(LOTTERY_POINT);
		Debug.Log(CARD_MAX_NUM);
		Debug.Log(CARD_MAX);
		Debug.Log(LEVEL);
		Debug.Log(MAX_LEVEL);
		Debug.Log(EXP);
		Debug.Log(EXP_ADD);
		Debug.Log(BLUE_PRINT);
		Debug.Log(MATERIAL_SHIP);
		Debug.Log(MATERIAL_SHIP_MAX);
		Debug.Log(MATERIAL_REPAIR);
		Debug.Log(DIG_POINT);
		Debug.Log(EXEC_FLAG);
		Debug.Log(NOTICE_FREE_LOT);
		Debug.Log(NOTICE_FRIEND_NUM);
		Debug.Log(NOTICE_PRESENT_NUM);
		Debug.Log(NOTICE_RENTAL_RETURN);
		Debug.Log(NOTICE_DAILY_QUEST);
		Debug.Log(NOTICE_BUNDLE_REWARD_NUM);
		Debug.Log(NOTICE_SALVAGE_SHOP_RESET);
		Debug.Log(FEVER_RUIN_ID);
		Debug.Log(FEVER_END_DATE);
		Debug.Log(TOTAL_LOGIN_DAY);
		Debug.Log(CARD_STOCK_MAX_NUM);
		Debug.Log(SHIP_STOCK_MAX_NUM);
		Debug.Log(CARPENTER_POSITION);
		Debug.Log(TUTORIAL_FLAG);
		Debug.Log(SYSTEM_LEVEL_CAP);
		Debug.Log(LADDER_PVP_HINT);
		Debug.Log(VIP_LEVEL);
		Debug.Log(VIP_FREE_FLAG);
		Debug.Log(FREE_VITAL_NUM);
		Debug.Log(FREE_GACHA_NUM);
		Debug.Log(FREE_DIG_NUM);
		Debug.Log(FREE_PVP_NUM);
		Debug.Log(FIRST_CHARGE_FLAG);
		Debug.Log(BLUE_PRINT_UID);
		Debug.Log(BLUE_PRINT_LOCKFLAG);
		Debug.Log(KEYMAP_COMMAND_STEP);
		Debug.Log(BEGINNER_CHALLENGE_FLAG);
		Debug.Log(SHIP_PART_STOCK_MAX_NUM);
		Debug.Log(BLUEPRINT_STOCK_MAX_NUM);
		Debug.Log(JEWEL_FREE);
		Debug.Log(JEWEL_PURCHASED);
		Debug.Log(SHOW_DLG);
	}
}
