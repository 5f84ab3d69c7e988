/*
 * Declares a data pack that carries only a player block, with the same fields as in
 * S_RECV_EXCURSION_RECV_DATA, and one getter, GET_PLAYER, that copies them into a new S_UT_PLAYER
 * on each call. No value is computed or checked. Because the constructor assigns nothing, an unset
 * string or array stays null and an unset number stays 0. Any change to the player layout has to
 * be repeated in S_RECV_EXCURSION_RECV_DATA to keep the two classes matching.
 */
using UnityEngine;

//From S

public class S_RECV_OFFICER_MAX_DATA : JSONPack {

	// player
	public string		PLAYER_NAME;						// キャプテン名（HN）
	public string		PLAYER_SELF_INTRODUCTION;			// コメント
	/// <summary>
	/// A ushort, so both water values lie between 0 and 65535, while the byte food pair below lies
	/// between 0 and 255.
	/// </summary>
	public ushort		PLAYER_WATER_NOW;					// 水
	public ushort		PLAYER_WATER_MAX;					// 水最大値
	public byte			PLAYER_FOOD_NOW;					// 食料
	public byte			PLAYER_FOOD_MAX;					// 食料最大値
	public int			PLAYER_SILVER;						// シルバー
	public ushort		PLAYER_MILEAGE;						// マイル
	public int			PLAYER_WATER_TO_RECOVER;	/* int */	// 最後に飲んだ水分を回復できるまでの秒数
	public int			PLAYER_LOTTERY_POINT;		/* int */	// 福引ポイント
	public int			PLAYER_CARD_MAX_NUM;				// カード枠拡張数
	public int			PLAYER_CARD_MAX;					// 最大所持枚数
	/// <summary>
	/// A byte caps both LEVEL and MAX_LEVEL at 255, and nothing here checks LEVEL against
	/// MAX_LEVEL.
	/// </summary>
	public byte			PLAYER_LEVEL;						// レベル
	public byte			PLAYER_MAX_LEVEL;					// レベルアップ可能なレベルの上限値
	public int			PLAYER_EXP;							// 経験値
	public int			PLAYER_EXP_ADD;						// 後経験値
	public ushort[]		PLAYER_BLUE_PRINT;					// 設計図
	public int			PLAYER_MATERIAL_SHIP;				// 保有木材
	public int			PLAYER_MATERIAL_SHIP_MAX;			// 保有木材最大値
	public byte			PLAYER_MATERIAL_REPAIR;				// 保有修理剤
	public ushort		PLAYER_DIG_POINT;					// 拾う回数
	public byte			PLAYER_EXEC_FLAG;			/* bool */// 遠征実行フラグ
	public byte			PLAYER_NOTICE_FREE_LOT;		/* bool */	// 無料福引チケット贈呈状態のフラグ
	public ushort		PLAYER_NOTICE_FRIEND_NUM;			// お知らせアイコン受注中の数
	public ushort		PLAYER_NOTICE_PRESENT_NUM;			// プレゼントボックス情報
	public byte			PLAYER_NOTICE_RENTAL_RETURN;/* bool */	// 帰・航海訓練所アイコン通知
	public byte			PLAYER_NOTICE_DAILY_QUEST;	/* bool */	// デイリークエスト⾧ボタンに「！」マークをつける処理
	/// <summary>
	/// Typed as int, so the noted range of 0 or 1 is a convention that this code does not enforce.
	/// </summary>
	public int			PLAYER_NOTICE_BUNDLE_REWARD_NUM;		// 今日貰えるお礼金の件数(0もしくは1)
	public byte			PLAYER_NOTICE_SALVAGE_SHOP_RESET;	// サルベージショップリセット間近かのフラグ
	public int			PLAYER_FEVER_RUIN_ID;		/* int */	// フィーバー遺跡のID(未設定なら0)
	public string		PLAYER_FEVER_END_DATE;				// フィーバー終了日
	public int			PLAYER_TOTAL_LOGIN_DAY;				// 累積ログイン日数
	public byte			PLAYER_CARD_STOCK_MAX_NUM;			// 貯蔵カード枠拡張数
	public byte			PLAYER_SHIP_STOCK_MAX_NUM;			// 貯蔵船枠拡張数
	public int		PLAYER_CARPENTER_POSITION;			// 大工の居場所情報
	public byte			PLAYER_TUTORIAL_FLAG;				// チュートリアル進行フラグ
	/// <summary>
	/// By the note, 0 is the starting state; as a byte, any value up to 255 can arrive.
	/// </summary>
	public byte			PLAYER_SYSTEM_LEVEL_CAP;			// システムレベルキャップ 0なら初期状態(未KETのPT自分）
	public byte			PLAYER_LADDER_PVP_HINT; /* bool */	// ベテラン以上PVPボタン付近のアイコン可否
	public int			PLAYER_VIP_LEVEL;					// VIPレベル VIPレベルが0の場合はVIP座可能ではない
	/// <summary>
	/// Test single bits with a mask: for a value of 3, the 0x01 and 0x02 bits are set and 0x04 is
	/// clear, so (flag &amp; 0x04) is 0.
	/// </summary>
	public byte			PLAYER_VIP_FREE_FLAG;	/* but */	// VIPフリーサービスが使用されているかどうか(0x01=VITALフリー使用, 0x02=ガチャフリー使用, 0x04ダイヴフリー使用)
	public int			PLAYER_FREE_VITAL_NUM;		/* int */	// VITAL 回復に使ったベル6以後からの無料消費回数
	public int			PLAYER_FREE_GACHA_NUM;		/* int */	// ガチャに使ったベル6以後からの無料消費回数
	public int			PLAYER_FREE_DIG_NUM;		/* int */	// ダイブに使ったベル6以後からの無料消費回数
	public int			PLAYER_FREE_PVP_NUM;		/* int */	// PVPに使ったベル6以後からの無料消費回数
	public int			PLAYER_FIRST_CHARGE_FLAG;	/* int */	// 初回チャージを配布済かどうか(0=未配布, 1=配布済)
	/// <summary>
	/// Uses ulong here against ushort in PLAYER_BLUE_PRINT; the one-to-one pairing in the note
	/// depends on equal lengths, which this code never checks.
	/// </summary>
	public ulong[]		PLAYER_BLUE_PRINT_UID;				// 設計図UID 設計図と１対１対応
	public byte[]		PLAYER_BLUE_PRINT_LOCKFLAG;			// 設計図ロック
	public byte			PLAYER_KEYMAP_COMMAND_STEP;			// キーマップ超スロ設定に関するオペレーションアドバイス
	public int			PLAYER_BEGINNER_CHALLENGE_FLAG;		// 新人ガチャお試し回数
	public byte			PLAYER_SHIP_PART_STOCK_MAX_NUM;		// 船パーツ貯蔵枠拡張数
	public byte			PLAYER_BLUEPRINT_STOCK_MAX_NUM;		// 設計図貯蔵枠拡張数
	public ushort		PLAYER_JEWEL_FREE;					// 無料宝玉
	public ushort		PLAYER_JEWEL_PURCHASED;				// 購入宝玉
	public byte			PLAYER_SHOW_DLG;	/* bool */		// 不正監視用チェックが完了しているかどうか
	// /player

	public S_RECV_OFFICER_MAX_DATA() {
	}

	/// <summary>
	/// Maps each PLAYER_ field to the same name without the prefix, in declaration order, and a
	/// field left out of this initializer never reaches the S_UT_PLAYER result.
	/// </summary>
	public S_UT_PLAYER GET_PLAYER() {
		return new S_UT_PLAYER() {
			NAME		= this.PLAYER_NAME,
			SELF_INTRODUCTION		= this.PLAYER_SELF_INTRODUCTION,
			WATER_NOW		= this.PLAYER_WATER_NOW,
			WATER_MAX		= this.PLAYER_WATER_MAX,
			FOOD_NOW		= this.PLAYER_FOOD_NOW,
			FOOD_MAX		= this.PLAYER_FOOD_MAX,
			SILVER		= this.PLAYER_SILVER,
			MILEAGE		= this.PLAYER_MILEAGE,
			WATER_TO_RECOVER		= this.PLAYER_WATER_TO_RECOVER,
			LOTTERY_POINT		= this.PLAYER_LOTTERY_POINT,
			CARD_MAX_NUM		= this.PLAYER_CARD_MAX_NUM,
			CARD_MAX		= this.PLAYER_CARD_MAX,
			LEVEL		= this.PLAYER_LEVEL,
			MAX_LEVEL		= this.PLAYER_MAX_LEVEL,
			EXP		= this.PLAYER_EXP,
			EXP_ADD		= this.PLAYER_EXP_ADD,
			BLUE_PRINT		= this.PLAYER_BLUE_PRINT,
			MATERIAL_SHIP		= this.PLAYER_MATERIAL_SHIP,
			MATERIAL_SHIP_MAX		= this.PLAYER_MATERIAL_SHIP_MAX,
			MATERIAL_REPAIR		= this.PLAYER_MATERIAL_REPAIR,
			DIG_POINT		= this.PLAYER_DIG_POINT,
			EXEC_FLAG		= this.PLAYER_EXEC_FLAG,
			NOTICE_FREE_LOT		= this.PLAYER_NOTICE_FREE_LOT,
			NOTICE_FRIEND_NUM		= this.PLAYER_NOTICE_FRIEND_NUM,
			NOTICE_PRESENT_NUM		= this.PLAYER_NOTICE_PRESENT_NUM,
			NOTICE_RENTAL_RETURN		= this.PLAYER_NOTICE_RENTAL_RETURN,
			NOTICE_DAILY_QUEST		= this.PLAYER_NOTICE_DAILY_QUEST,
			NOTICE_BUNDLE_REWARD_NUM		= this.PLAYER_NOTICE_BUNDLE_REWARD_NUM,
			NOTICE_SALVAGE_SHOP_RESET		= this.PLAYER_NOTICE_SALVAGE_SHOP_RESET,
			FEVER_RUIN_ID		= this.PLAYER_FEVER_RUIN_ID,
			FEVER_END_DATE		= this.PLAYER_FEVER_END_DATE,
			TOTAL_LOGIN_DAY		= this.PLAYER_TOTAL_LOGIN_DAY,
			CARD_STOCK_MAX_NUM		= this.PLAYER_CARD_STOCK_MAX_NUM,
			SHIP_STOCK_MAX_NUM		= this.PLAYER_SHIP_STOCK_MAX_NUM,
			CARPENTER_POSITION		= this.PLAYER_CARPENTER_POSITION,
			TUTORIAL_FLAG		= this.PLAYER_TUTORIAL_FLAG,
			SYSTEM_LEVEL_CAP		= this.PLAYER_SYSTEM_LEVEL_CAP,
			LADDER_PVP_HINT		= this.PLAYER_LADDER_PVP_HINT,
			VIP_LEVEL		= this.PLAYER_VIP_LEVEL,
			VIP_FREE_FLAG		= this.PLAYER_VIP_FREE_FLAG,
			FREE_VITAL_NUM		= this.PLAYER_FREE_VITAL_NUM,
			FREE_GACHA_NUM		= this.PLAYER_FREE_GACHA_NUM,
			FREE_DIG_NUM		= this.PLAYER_FREE_DIG_NUM,
			FREE_PVP_NUM		= this.PLAYER_FREE_PVP_NUM,
			FIRST_CHARGE_FLAG		= this.PLAYER_FIRST_CHARGE_FLAG,
			BLUE_PRINT_UID		= this.PLAYER_BLUE_PRINT_UID,
			BLUE_PRINT_LOCKFLAG		= this.PLAYER_BLUE_PRINT_LOCKFLAG,
			KEYMAP_COMMAND_STEP		= this.PLAYER_KEYMAP_COMMAND_STEP,
			BEGINNER_CHALLENGE_FLAG		= this.PLAYER_BEGINNER_CHALLENGE_FLAG,
			SHIP_PART_STOCK_MAX_NUM		= this.PLAYER_SHIP_PART_STOCK_MAX_NUM,
			BLUEPRINT_STOCK_MAX_NUM		= this.PLAYER_BLUEPRINT_STOCK_MAX_NUM,
			JEWEL_FREE		= this.PLAYER_JEWEL_FREE,
			JEWEL_PURCHASED		= this.PLAYER_JEWEL_PURCHASED,
			SHOW_DLG		= this.PLAYER_SHOW_DLG,
		};
	}
}
