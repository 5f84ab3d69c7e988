/*
 * Declares two data packs built around the same excursion block, which holds per-subject arrays
 * plus a reward group whose arrays are marked as three long. GET_EXCURSION gathers the subject
 * arrays into a new S_UT_EXCURSION, and GET_EXCURSION_REWARD gathers the reward arrays into a new
 * S_UT_EXCURSION_REWARD, both by plain assignment with no checks. The second class adds a long
 * player block, which GET_PLAYER copies field by field into a new S_UT_PLAYER. Fields that no
 * getter maps, such as TITLE_ID and the two title strings, are read directly from the pack.
 */
using UnityEngine;

//From S

public class S_RECV_EXCURSION_READY_DATA : JSONPack {

	// excursion
	public byte			TITLE_ID;								// 変更前の遠征御題配列
	/// <summary>
	/// Declared as int[], while the other ID arrays here are ushort[], so a value above 65535 fits
	/// in this array but would not fit in those.
	/// </summary>
	public int[]		EXCURSION_SUBJECT_ID;		/* int */		// 変更前の遠征御題ID
	/// <summary>
	/// Stored as bytes; by the note, 1 means reached and 0 means not, but nothing here limits
	/// values to those two.
	/// </summary>
	public byte[]		EXCURSION_TARGET;						// 遠征達成値(1なら達成、0なら未達成)※カウンタメソッドで更新をかける
	public byte[]		EXCURSION_ARCHIVE;			/* bool */		// 完了状態：1なら完了（回収済み）、0なら未完了
	public byte[]		EXCURSION_RECEIPT;			/* bool */		// 遠征完了
	public ushort[]		EXCURSION_ID;									// 遠征ID(未使用)
	public string[]		EXCURSION_SUBJECT_NAME;						// 御題名
	public ushort[]		EXCURSION_SUBJECT_REWARD_ID;				// 報酬ID(未使用)
	public ushort[]		EXCURSION_SUBJECT_SBJ_ID;					// 御題ID(未使用)
	/// <summary>
	/// The [3] mark is only a comment, because a C# array type fixes no length, so code that reads
	/// indexes 0 to 2 must check Length first.
	/// </summary>
	public ushort[]		EXCURSION_REWARD_TITLE_ID;		/* [3] */	// 称号報酬
	/// <summary>
	/// A type code outside 0 to 3 is not rejected here; the byte type only bounds it to 0 through
	/// 255.
	/// </summary>
	public byte[]		EXCURSION_REWARD_REWARD_TYPE;	/* [3] */	// 0:なし, 1:カード, 2:ステータス, 3:交換アイテム
	public ushort[]		EXCURSION_REWARD_REWARD_ID;		/* [3] */	// 遠征報酬として出た時にマスターから探してくるID
	public int[]		EXCURSION_REWARD_REWARD_NUM;	/* [3] */	// 遠征報酬の個数
	// /excursion

	// title
	public string		STILL_ICON_URL;		// 完成称号アイコン
	/// <summary>
	/// Both title strings stay null when never set, since the constructor assigns nothing.
	/// </summary>
	public string		TITLE_NAME;			// 完成称号名
	// /title

	public S_RECV_EXCURSION_READY_DATA() {
	}

	/// <summary>
	/// Copies only the eight subject arrays and leaves out TITLE_ID and the reward arrays; a new
	/// object is made on each call.
	/// </summary>
	public S_UT_EXCURSION GET_EXCURSION() {
		return new S_UT_EXCURSION() {
			SUBJECT_ID		= this.EXCURSION_SUBJECT_ID,
			TARGET		= this.EXCURSION_TARGET,
			ARCHIVE		= this.EXCURSION_ARCHIVE,
			RECEIPT		= this.EXCURSION_RECEIPT,
			ID		= this.EXCURSION_ID,
			SUBJECT_NAME		= this.EXCURSION_SUBJECT_NAME,
			SUBJECT_REWARD_ID		= this.EXCURSION_SUBJECT_REWARD_ID,
			SUBJECT_SBJ_ID		= this.EXCURSION_SUBJECT_SBJ_ID,
		};
	}

	/// <summary>
	/// Strips the EXCURSION_REWARD_ prefix from each name, so EXCURSION_REWARD_REWARD_NUM maps to
	/// REWARD_NUM.
	/// </summary>
	public S_UT_EXCURSION_REWARD GET_EXCURSION_REWARD() {
		return new S_UT_EXCURSION_REWARD() {
			TITLE_ID		= this.EXCURSION_REWARD_TITLE_ID,
			REWARD_TYPE		= this.EXCURSION_REWARD_REWARD_TYPE,
			REWARD_ID		= this.EXCURSION_REWARD_REWARD_ID,
			REWARD_NUM		= this.EXCURSION_REWARD_REWARD_NUM,
		};
	}
}

/// <summary>
/// Has no title fields, unlike the pack above, but pairs a player block with the same excursion
/// block and the same two excursion getters.
/// </summary>
public class S_RECV_EXCURSION_RECV_DATA : JSONPack {

	// player
	public string		PLAYER_NAME;						// キャプテン名（HN）
	public string		PLAYER_SELF_INTRODUCTION;			// コメント
	/// <summary>
	/// A ushort holds 0 to 65535 and a byte such as PLAYER_FOOD_NOW holds 0 to 255, so current and
	/// maximum values in this block can never go beyond those bounds.
	/// </summary>
	public ushort		PLAYER_WATER_NOW;					// 水
	public ushort		PLAYER_WATER_MAX;					// 水最大値
	public byte			PLAYER_FOOD_NOW;					// 食料
	public byte			PLAYER_FOOD_MAX;					// 食料最大値
	public int			PLAYER_SILVER;						// シルバー
	public ushort		PLAYER_MILEAGE;						// マイル
	/// <summary>
	/// A number of seconds held as an int, unlike the string date in PLAYER_FEVER_END_DATE, so it
	/// can be used in arithmetic without parsing.
	/// </summary>
	public int			PLAYER_WATER_TO_RECOVER;	/* int */	// 最後に飲んだ水分を回復できるまでの秒数
	public int			PLAYER_LOTTERY_POINT;		/* int */	// 福引ポイント
	public int			PLAYER_CARD_MAX_NUM;				// カード枠拡張数
	public int			PLAYER_CARD_MAX;					// 最大所持枚数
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
	/// Typed as int, so the type itself does not limit it to the noted 0 or 1.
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
	public byte			PLAYER_SYSTEM_LEVEL_CAP;			// システムレベルキャップ 0なら初期状態(未KETのPT自分）
	public byte			PLAYER_LADDER_PVP_HINT; /* bool */	// ベテラン以上PVPボタン付近のアイコン可否
	public int			PLAYER_VIP_LEVEL;					// VIPレベル VIPレベルが0の場合はVIP座可能ではない
	/// <summary>
	/// A bit mask: a value of 5 has the 0x01 and 0x04 bits set, so (PLAYER_VIP_FREE_FLAG &amp;
	/// 0x02) is 0, and only the 0x02 service reads as unused.
	/// </summary>
	public byte			PLAYER_VIP_FREE_FLAG;	/* but */	// VIPフリーサービスが使用されているかどうか(0x01=VITALフリー使用, 0x02=ガチャフリー使用, 0x04ダイヴフリー使用)
	public int			PLAYER_FREE_VITAL_NUM;		/* int */	// VITAL 回復に使ったベル6以後からの無料消費回数
	public int			PLAYER_FREE_GACHA_NUM;		/* int */	// ガチャに使ったベル6以後からの無料消費回数
	public int			PLAYER_FREE_DIG_NUM;		/* int */	// ダイブに使ったベル6以後からの無料消費回数
	public int			PLAYER_FREE_PVP_NUM;		/* int */	// PVPに使ったベル6以後からの無料消費回数
	public int			PLAYER_FIRST_CHARGE_FLAG;	/* int */	// 初回チャージを配布済かどうか(0=未配布, 1=配布済)
	/// <summary>
	/// Nothing here checks that this array, PLAYER_BLUE_PRINT and PLAYER_BLUE_PRINT_LOCKFLAG have
	/// the same length, though the note pairs them one to one.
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

	// excursion
	public byte			TITLE_ID;								// 変更前の遠征御題配列
	/// <summary>
	/// Matches the excursion block of S_RECV_EXCURSION_READY_DATA field for field, so the two
	/// excursion getters below produce the same shapes in both classes.
	/// </summary>
	public int[]		EXCURSION_SUBJECT_ID;		/* int */		// 変更前の遠征御題ID
	public byte[]		EXCURSION_TARGET;						// 遠征達成値(1なら達成、0なら未達成)※カウンタメソッドで更新をかける
	public byte[]		EXCURSION_ARCHIVE;			/* bool */		// 完了状態：1なら完了（回収済み）、0なら未完了
	public byte[]		EXCURSION_RECEIPT;			/* bool */		// 遠征完了
	public ushort[]		EXCURSION_ID;									// 遠征ID(未使用)
	public string[]		EXCURSION_SUBJECT_NAME;						// 御題名
	public ushort[]		EXCURSION_SUBJECT_REWARD_ID;				// 報酬ID(未使用)
	public ushort[]		EXCURSION_SUBJECT_SBJ_ID;					// 御題ID(未使用)
	public ushort[]		EXCURSION_REWARD_TITLE_ID;		/* [3] */	// 称号報酬
	public byte[]		EXCURSION_REWARD_REWARD_TYPE;	/* [3] */	// 0:なし, 1:カード, 2:ステータス, 3:交換アイテム
	public ushort[]		EXCURSION_REWARD_REWARD_ID;		/* [3] */	// 遠征報酬として出た時にマスターから探してくるID
	public int[]		EXCURSION_REWARD_REWARD_NUM;	/* [3] */	// 遠征報酬の個数
	// /excursion

	public S_RECV_EXCURSION_RECV_DATA() {
	}

	/// <summary>
	/// Drops the PLAYER_ prefix on each target, for example PLAYER_JEWEL_FREE goes to JEWEL_FREE; a
	/// newly declared player field reaches the result only if a line for it is added here.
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

	/// <summary>
	/// Same body as GET_EXCURSION in S_RECV_EXCURSION_READY_DATA, so any change must be made in
	/// both.
	/// </summary>
	public S_UT_EXCURSION GET_EXCURSION() {
		return new S_UT_EXCURSION() {
			SUBJECT_ID		= this.EXCURSION_SUBJECT_ID,
			TARGET		= this.EXCURSION_TARGET,
			ARCHIVE		= this.EXCURSION_ARCHIVE,
			RECEIPT		= this.EXCURSION_RECEIPT,
			ID		= this.EXCURSION_ID,
			SUBJECT_NAME		= this.EXCURSION_SUBJECT_NAME,
			SUBJECT_REWARD_ID		= this.EXCURSION_SUBJECT_REWARD_ID,
			SUBJECT_SBJ_ID		= this.EXCURSION_SUBJECT_SBJ_ID,
		};
	}

	/// <summary>
	/// Same body as the reward getter in S_RECV_EXCURSION_READY_DATA, and TITLE_ID is again left
	/// out.
	/// </summary>
	public S_UT_EXCURSION_REWARD GET_EXCURSION_REWARD() {
		return new S_UT_EXCURSION_REWARD() {
			TITLE_ID		= this.EXCURSION_REWARD_TITLE_ID,
			REWARD_TYPE		= this.EXCURSION_REWARD_REWARD_TYPE,
			REWARD_ID		= this.EXCURSION_REWARD_REWARD_ID,
			REWARD_NUM		= this.EXCURSION_REWARD_REWARD_NUM,
		};
	}
}
