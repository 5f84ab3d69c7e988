/// <summary>
/// Carries a friend-request payload made of two groups of public fields and one extra flag.
/// GET_FRIEND bundles the FRIEND_ arrays into an S_UT_FRIEND, and GET_PLAYER bundles the player's
/// own PLAYER_ fields into an S_UT_PLAYER. In both cases each field goes to the member of the same
/// name without the prefix. The getters only read fields, so once the fields are filled they can be
/// called in any order and any number of times, and each call builds a new object.
/// </summary>
public class S_RECV_FRIEND_REQUEST_DATA : JSONPack
{
	/// <summary>
	/// GET_FRIEND hands these five FRIEND_ arrays to S_UT_FRIEND as they stand; nothing in this
	/// class checks that they are non-null or of equal length.
	/// </summary>
	public ulong[] FRIEND_PLAYER_ID; //	フレンドのプレイヤーID
	public string[] FRIEND_NAME; //	フレンドのプレイヤー名
	public ushort[] FRIEND_LEVEL; //	フレンドのプレイヤーレベル
	public byte[] FRIEND_STATUS; //	フレンドのステータス
	public byte[] FRIEND_ONLINE_STATUS; //	フレンドのオンラインステータス
	/// <summary>
	/// Every PLAYER_ field from here through PLAYER_SHOW_DLG maps one-to-one onto the S_UT_PLAYER
	/// member of the same name without the prefix. A new PLAYER_ field needs a matching line in
	/// GET_PLAYER, or the S_UT_PLAYER built there will not carry it.
	/// </summary>
	public string PLAYER_NAME; //	プレイヤー名
	public string PLAYER_SELF_INTRODUCTION; //	自己紹介文
	/// <summary>
	/// Water is held as a ushort (0 to 65535), while the food values below are bytes (0 to 255), so
	/// a food value above 255 cannot be stored in this class.
	/// </summary>
	public ushort PLAYER_WATER_NOW; //	体力現在値
	public ushort PLAYER_WATER_MAX; //	体力最大値
	public byte PLAYER_FOOD_NOW; //	食料現在値
	public byte PLAYER_FOOD_MAX; //	食料最大値
	public int PLAYER_SILVER; //	シルバー
	public ushort PLAYER_MILEAGE; //	距離
	public int PLAYER_WATER_TO_RECOVER; //	体力回復時間
	public int PLAYER_LOTTERY_POINT; //	ガチャポイント
	public int PLAYER_CARD_MAX_NUM; //	カード最大設置数
	public int PLAYER_CARD_MAX; //	カード最大所持数
	public byte PLAYER_LEVEL; //	レベル
	public byte PLAYER_MAX_LEVEL; //	最大到達レベル
	public int PLAYER_EXP; //	現レベルの経験値
	public int PLAYER_EXP_ADD; //	今回の探索で加算した経験値
	/// <summary>
	/// This array holds blueprint IDs as ushort. The unique IDs and lock flags sit in the separate
	/// PLAYER_BLUE_PRINT_UID and PLAYER_BLUE_PRINT_LOCKFLAG arrays further down, and all three
	/// reach S_UT_PLAYER as independent arrays.
	/// </summary>
	public ushort[] PLAYER_BLUE_PRINT; //	所持している設計図
	public int PLAYER_MATERIAL_SHIP; //	建造材料
	public int PLAYER_MATERIAL_SHIP_MAX; //	建造材料最大数
	public byte PLAYER_MATERIAL_REPAIR; //	修理の素
	public ushort PLAYER_DIG_POINT; //	現在のDIGポイント
	public byte PLAYER_EXEC_FLAG; //	決定ボタン変更フラグ
	public byte PLAYER_NOTICE_FREE_LOT; //	無料ガチャ通知フラグ
	public ushort PLAYER_NOTICE_FRIEND_NUM; //	フレンド申請の通知件数
	public ushort PLAYER_NOTICE_PRESENT_NUM; //	プレゼント申請の通知件数
	public byte PLAYER_NOTICE_RENTAL_RETURN; //	レンタル返却通知フラグ
	public byte PLAYER_NOTICE_DAILY_QUEST; //	日課お知らせフラグ
	public int PLAYER_NOTICE_BUNDLE_REWARD_NUM; //	未受取りのオークションリワード
	public byte PLAYER_NOTICE_SALVAGE_SHOP_RESET; //	スクラップショップ再入荷通知フラグ
	public int PLAYER_FEVER_RUIN_ID; //	現在フィーバー中の遺跡ID
	/// <summary>
	/// The fever end date stays a raw string and is passed on unparsed; no date parsing happens in
	/// this class.
	/// </summary>
	public string PLAYER_FEVER_END_DATE; //	フィーバー終了日時
	public int PLAYER_TOTAL_LOGIN_DAY; //	総ログイン日数
	public byte PLAYER_CARD_STOCK_MAX_NUM; //	カードストック最大数
	public byte PLAYER_SHIP_STOCK_MAX_NUM; //	船ストック最大数
	public int PLAYER_CARPENTER_POSITION; //	大工ボタンの表示位置
	public byte PLAYER_TUTORIAL_FLAG; //	チュートリアルが完了しているかどうか
	public byte PLAYER_SYSTEM_LEVEL_CAP; //	現在の戦闘レベルキャップ
	public byte PLAYER_LADDER_PVP_HINT; //	ヒント枠を受け取ったかどうか
	public int PLAYER_VIP_LEVEL; //	現在のVIPレベル
	public byte PLAYER_VIP_FREE_FLAG; //	毎日無料フラグ
	public int PLAYER_FREE_VITAL_NUM; //	消費活力を減らすチケットの数
	public int PLAYER_FREE_GACHA_NUM; //	ガチャポイントが不足しても引けるチケットの回数
	public int PLAYER_FREE_DIG_NUM; //	発掘時に消費する水が0になるチケットの回数
	public int PLAYER_FREE_PVP_NUM; //	フリーデュエルに勝つとSランク取得になるチケットの回数
	public int PLAYER_FIRST_CHARGE_FLAG; //	初回課金受け取り完了フラグ
	public ulong[] PLAYER_BLUE_PRINT_UID; //	ブループリント固有ID for 船体
	public byte[] PLAYER_BLUE_PRINT_LOCKFLAG; //	ブループリントロックフラグ for 船体
	public byte PLAYER_KEYMAP_COMMAND_STEP; //	キーマップ設定をONにするかのステップ
	public int PLAYER_BEGINNER_CHALLENGE_FLAG; //	初心者チャレンジ受け取りフラグ
	public byte PLAYER_SHIP_PART_STOCK_MAX_NUM; //	船部品ストック最大数
	public byte PLAYER_BLUEPRINT_STOCK_MAX_NUM; //	設計図ストック最大数
	/// <summary>
	/// Free and purchased jewels are two separate counts, and nothing here sums them. A reader
	/// needing a total must add them itself, for example 120 free plus 30 purchased gives 150.
	/// </summary>
	public ushort PLAYER_JEWEL_FREE; //	無料ジュエル所持数
	public ushort PLAYER_JEWEL_PURCHASED; //	有料ジュエル所持数
	public byte PLAYER_SHOW_DLG; //	初回起動以外でもダイアログを表示するかどうか
	/// <summary>
	/// Unlike the PLAYER_ fields, this flag has no prefix and neither getter copies it, so code
	/// that needs it must read this field directly.
	/// </summary>
	public int BEGINNER_CHALLENGE_NINA_FLAG; //	NINAを選んだかどうか//0:設定されていない 1:NINAを選んだ

	public S_RECV_FRIEND_REQUEST_DATA()
	{
	}

	/// <summary>
	/// Builds a new S_UT_FRIEND by assigning each FRIEND_ array to its unprefixed member. No
	/// defaulting is done here, so a null array is passed on as null.
	/// </summary>
	public S_UT_FRIEND GET_FRIEND()
	{
		return new S_UT_FRIEND()
		{
			PLAYER_ID = FRIEND_PLAYER_ID,
			NAME = FRIEND_NAME,
			LEVEL = FRIEND_LEVEL,
			STATUS = FRIEND_STATUS,
			ONLINE_STATUS = FRIEND_ONLINE_STATUS,
		};
	}

	/// <summary>
	/// Assigns each PLAYER_ field to the same-named S_UT_PLAYER member.
	/// S_RECV_PROFILE_RANKING_REWARD_DATA.GET_PLAYER repeats this mapping, so any change to
	/// S_UT_PLAYER's members needs both methods updated.
	/// </summary>
	public S_UT_PLAYER GET_PLAYER()
	{
		return new S_UT_PLAYER()
		{
			NAME = PLAYER_NAME,
			SELF_INTRODUCTION = PLAYER_SELF_INTRODUCTION,
			WATER_NOW = PLAYER_WATER_NOW,
			WATER_MAX = PLAYER_WATER_MAX,
			FOOD_NOW = PLAYER_FOOD_NOW,
			FOOD_MAX = PLAYER_FOOD_MAX,
			SILVER = PLAYER_SILVER,
			MILEAGE = PLAYER_MILEAGE,
			WATER_TO_RECOVER = PLAYER_WATER_TO_RECOVER,
			LOTTERY_POINT = PLAYER_LOTTERY_POINT,
			CARD_MAX_NUM = PLAYER_CARD_MAX_NUM,
			CARD_MAX = PLAYER_CARD_MAX,
			LEVEL = PLAYER_LEVEL,
			MAX_LEVEL = PLAYER_MAX_LEVEL,
			EXP = PLAYER_EXP,
			EXP_ADD = PLAYER_EXP_ADD,
			BLUE_PRINT = PLAYER_BLUE_PRINT,
			MATERIAL_SHIP = PLAYER_MATERIAL_SHIP,
			MATERIAL_SHIP_MAX = PLAYER_MATERIAL_SHIP_MAX,
			MATERIAL_REPAIR = PLAYER_MATERIAL_REPAIR,
			DIG_POINT = PLAYER_DIG_POINT,
			EXEC_FLAG = PLAYER_EXEC_FLAG,
			NOTICE_FREE_LOT = PLAYER_NOTICE_FREE_LOT,
			NOTICE_FRIEND_NUM = PLAYER_NOTICE_FRIEND_NUM,
			NOTICE_PRESENT_NUM = PLAYER_NOTICE_PRESENT_NUM,
			NOTICE_RENTAL_RETURN = PLAYER_NOTICE_RENTAL_RETURN,
			NOTICE_DAILY_QUEST = PLAYER_NOTICE_DAILY_QUEST,
			NOTICE_BUNDLE_REWARD_NUM = PLAYER_NOTICE_BUNDLE_REWARD_NUM,
			NOTICE_SALVAGE_SHOP_RESET = PLAYER_NOTICE_SALVAGE_SHOP_RESET,
			FEVER_RUIN_ID = PLAYER_FEVER_RUIN_ID,
			FEVER_END_DATE = PLAYER_FEVER_END_DATE,
			TOTAL_LOGIN_DAY = PLAYER_TOTAL_LOGIN_DAY,
			CARD_STOCK_MAX_NUM = PLAYER_CARD_STOCK_MAX_NUM,
			SHIP_STOCK_MAX_NUM = PLAYER_SHIP_STOCK_MAX_NUM,
			CARPENTER_POSITION = PLAYER_CARPENTER_POSITION,
			TUTORIAL_FLAG = PLAYER_TUTORIAL_FLAG,
			SYSTEM_LEVEL_CAP = PLAYER_SYSTEM_LEVEL_CAP,
			LADDER_PVP_HINT = PLAYER_LADDER_PVP_HINT,
			VIP_LEVEL = PLAYER_VIP_LEVEL,
			VIP_FREE_FLAG = PLAYER_VIP_FREE_FLAG,
			FREE_VITAL_NUM = PLAYER_FREE_VITAL_NUM,
			FREE_GACHA_NUM = PLAYER_FREE_GACHA_NUM,
			FREE_DIG_NUM = PLAYER_FREE_DIG_NUM,
			FREE_PVP_NUM = PLAYER_FREE_PVP_NUM,
			FIRST_CHARGE_FLAG = PLAYER_FIRST_CHARGE_FLAG,
			BLUE_PRINT_UID = PLAYER_BLUE_PRINT_UID,
			BLUE_PRINT_LOCKFLAG = PLAYER_BLUE_PRINT_LOCKFLAG,
			KEYMAP_COMMAND_STEP = PLAYER_KEYMAP_COMMAND_STEP,
			BEGINNER_CHALLENGE_FLAG = PLAYER_BEGINNER_CHALLENGE_FLAG,
			SHIP_PART_STOCK_MAX_NUM = PLAYER_SHIP_PART_STOCK_MAX_NUM,
			BLUEPRINT_STOCK_MAX_NUM = PLAYER_BLUEPRINT_STOCK_MAX_NUM,
			JEWEL_FREE = PLAYER_JEWEL_FREE,
			JEWEL_PURCHASED = PLAYER_JEWEL_PURCHASED,
			SHOW_DLG = PLAYER_SHOW_DLG
		};
	}

}
