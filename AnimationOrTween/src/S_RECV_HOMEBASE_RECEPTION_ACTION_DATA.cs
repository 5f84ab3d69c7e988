/// <summary>
/// Carries the reply to a homebase reception action as flat public fields: RESULT and ACTION_TYPE
/// at the top, a visitor-event group, a large PLAYER_ group and the same SHIP_ group as the
/// raid-boss start reply. The constructor sets nothing, so the fields must be filled before
/// GET_HOMEBASE_VISITOR_EVENT, GET_PLAYER or GET_SHIP is called. Each of these builds a fresh S_UT_
/// structure from one group by dropping the prefix. None of them copies RESULT or ACTION_TYPE, so
/// callers read those directly; for example, ACTION_TYPE 4 selects trade according to its field
/// comment.
/// </summary>
public class S_RECV_HOMEBASE_RECEPTION_ACTION_DATA : JSONPack
{
	/// <summary>
	/// A single ushort with no description; no GET_ method copies it, so code that needs it must
	/// read it from this object.
	/// </summary>
	public ushort RESULT;
	// 処理種別　1:挨拶　2:報酬　3:強奪　4:交易　5:クエスト　6:シークレット　7:だるまさんがころんだ　8:お茶会
	public byte ACTION_TYPE;
	// 訪問イベント情報　挨拶/報酬/強奪
	public byte HOMEBASE_VISITOR_EVENT_TYPE;
	// 訪問イベント情報　挨拶/報酬/強奪
	public int HOMEBASE_VISITOR_EVENT_ID;
	// 訪問イベント情報　挨拶/報酬/強奪
	public byte HOMEBASE_VISITOR_EVENT_STATE;
	// 訪問イベント情報　挨拶/報酬/強奪
	public ushort HOMEBASE_VISITOR_EVENT_DA_VINCI_BONUS_PROB;
	// ユーザ情報送信構造体
	public string PLAYER_NAME;
	// 自己紹介文
	public string PLAYER_SELF_INTRODUCTION;
	// 現在水
	public ushort PLAYER_WATER_NOW;
	// 現在最大水
	public ushort PLAYER_WATER_MAX;
	// 現在食料
	public byte PLAYER_FOOD_NOW;
	// 現在最大食料
	public byte PLAYER_FOOD_MAX;
	// 所持金
	public int PLAYER_SILVER;
	/// <summary>
	/// Has no comment of its own; GET_PLAYER copies it as MILEAGE, and GET_PLAYER copies every
	/// PLAYER_ field in the same way.
	/// </summary>
	public ushort PLAYER_MILEAGE;
	/// <summary>
	/// An int, while the water amounts beside it (WATER_NOW and WATER_MAX) are ushort; GET_PLAYER
	/// copies it unchanged as WATER_TO_RECOVER, and no range is enforced here.
	/// </summary>
	public int PLAYER_WATER_TO_RECOVER;
	// くじ引きポイント
	public int PLAYER_LOTTERY_POINT;
	// フリーE-MA枠
	public int PLAYER_CARD_MAX_NUM;
	// E-MA保有可能最大数(=初期値+超サブ枠)
	public int PLAYER_CARD_MAX;
	// レベル
	public byte PLAYER_LEVEL;
	// 最大レベル
	public byte PLAYER_MAX_LEVEL;
	// 獲得経験
	public int PLAYER_EXP;
	// 獲得経験増加係数
	public int PLAYER_EXP_ADD;
	// 設計図保有フラグ[設計図リストINDEX]
	public ushort[] PLAYER_BLUE_PRINT;
	// 積み替え用物資
	public int PLAYER_MATERIAL_SHIP;
	/// <summary>
	/// Paired by name with PLAYER_MATERIAL_SHIP above; GET_PLAYER copies both as they are, and
	/// nothing here keeps MATERIAL_SHIP at or below this value.
	/// </summary>
	public int PLAYER_MATERIAL_SHIP_MAX;
	// 修理ツール
	public byte PLAYER_MATERIAL_REPAIR;
	/// <summary>
	/// A ushort with no description, copied as DIG_POINT.
	/// </summary>
	public ushort PLAYER_DIG_POINT;
	// データベース操作アクセス時の多重起動防止フラグ
	public byte PLAYER_EXEC_FLAG;
	// ガチャ1回無料フラグ　0:残り0回　1:残り1回
	public byte PLAYER_NOTICE_FREE_LOT;
	// フレンドポイント受取数
	public ushort PLAYER_NOTICE_FRIEND_NUM;
	// プレゼントボックス受取数
	public ushort PLAYER_NOTICE_PRESENT_NUM;
	/// <summary>
	/// The next three notice fields arrive with no comment of their own: two bytes and an int
	/// count, which GET_PLAYER copies as NOTICE_RENTAL_RETURN, NOTICE_DAILY_QUEST and
	/// NOTICE_BUNDLE_REWARD_NUM.
	/// </summary>
	public byte PLAYER_NOTICE_RENTAL_RETURN;
	/// <summary>
	/// Copied as NOTICE_DAILY_QUEST.
	/// </summary>
	public byte PLAYER_NOTICE_DAILY_QUEST;
	/// <summary>
	/// An int, unlike the byte and ushort notice fields around it; copied as
	/// NOTICE_BUNDLE_REWARD_NUM.
	/// </summary>
	public int PLAYER_NOTICE_BUNDLE_REWARD_NUM;
	// 廃船の墓所リセットフラグ
	public byte PLAYER_NOTICE_SALVAGE_SHOP_RESET;
	// フィーバーゾーンID フィーバー中でない場合は0
	public int PLAYER_FEVER_RUIN_ID;
	// フィーバー終了日時
	public string PLAYER_FEVER_END_DATE;
	// 累計ログイン日数
	public int PLAYER_TOTAL_LOGIN_DAY;
	// E-MA所持上限拡張数
	public byte PLAYER_CARD_STOCK_MAX_NUM;
	// 船保管数上限拡張数
	public byte PLAYER_SHIP_STOCK_MAX_NUM;
	// 工作艦の配置位置
	public int PLAYER_CARPENTER_POSITION;
	// チュートリアルで何を完了したのかのフラグ
	public byte PLAYER_TUTORIAL_FLAG;
	// システムレベルキャップ
	public byte PLAYER_SYSTEM_LEVEL_CAP;
	// ラダー対戦ヒント表示数
	public byte PLAYER_LADDER_PVP_HINT;
	// VIPレベル
	public int PLAYER_VIP_LEVEL;
	// VIP無料受け取り未受取フラグ
	public byte PLAYER_VIP_FREE_FLAG;
	// 体力の無料回復残り回数
	public int PLAYER_FREE_VITAL_NUM;
	// ガチャの無料残り回数
	public int PLAYER_FREE_GACHA_NUM;
	// 探索の無料残り回数
	public int PLAYER_FREE_DIG_NUM;
	// PVP(ネレイド)の無料残り回数
	public int PLAYER_FREE_PVP_NUM;
	// 初回課金フラグ 0:未解除 1:解除済み
	public int PLAYER_FIRST_CHARGE_FLAG;
	/// <summary>
	/// A ulong array next to PLAYER_BLUE_PRINT_LOCKFLAG and apart from the ushort PLAYER_BLUE_PRINT
	/// list; GET_PLAYER hands over all three without checking their lengths against one another.
	/// </summary>
	public ulong[] PLAYER_BLUE_PRINT_UID;
	// 生産品ロックフラグ ランタイム用
	public byte[] PLAYER_BLUE_PRINT_LOCKFLAG;
	// 行動指示の進捗度パターン
	public byte PLAYER_KEYMAP_COMMAND_STEP;
	// プレイヤー初心者クエスト完了フラグ
	public int PLAYER_BEGINNER_CHALLENGE_FLAG;
	// 船部品保管数上限拡張数
	public byte PLAYER_SHIP_PART_STOCK_MAX_NUM;
	// 設計図保有上限拡張数
	public byte PLAYER_BLUEPRINT_STOCK_MAX_NUM;
	// 現在ジュエル無償
	public ushort PLAYER_JEWEL_FREE;
	// 現在ジュエル有償
	public ushort PLAYER_JEWEL_PURCHASED;
	// ダイアログ表示 0:非表示　1:表示 ※サーバは利用せず、クライアント側を利用
	public byte PLAYER_SHOW_DLG;

	// S_UT_SHIP送信構造体
	// 船固有ID
	public ulong[] SHIP_UID;
	// 船ID
	public ushort[] SHIP_KIND_ID;
	// 船名
	public string[] SHIP_NAME;
	// 船状態 0：良好 1:中破 2:行動不能大破 3:轟沈
	public byte[] SHIP_CONDITION;
	// 乗員数
	public ushort[] SHIP_CREW;
	// 船ステータス 0:派遣可 1:鎮守府所属 2：鎮守府出撃中 3：遠征中 4：艦隊戦闘中 5：鎮守府防衛戦闘中 6：宿営地 9：遠征帰還報告待ち
	public byte[] SHIP_STATE;
	// プリセット紐づけフラグ 0:プリセット未使用 1:プリセットで使用中
	public byte[] SHIP_PRESET_FLAG;
	// 搭載可能な船部品数　0パーツなし
	public byte[] SHIP_MAX__PARTS;
	// 船部品スロット１_UID スロット5:艤装　スロット6:装飾品　0:部品未搭載
	public ulong[] SHIP_PARTS1UID;
	// 船部品スロット２_UID
	public ulong[] SHIP_PARTS2UID;
	// 船部品スロット３_UID
	public ulong[] SHIP_PARTS3UID;
	// 船部品スロット４_UID
	public ulong[] SHIP_PARTS4UID;
	// 船部品スロット５_UID
	public ulong[] SHIP_PARTS5UID;
	// 船部品スロット６_UID
	public ulong[] SHIP_PARTS6UID;
	// 船部品スロット７_UID
	public ulong[] SHIP_PARTS7UID;
	// 船部品スロット８_UID
	public ulong[] SHIP_PARTS8UID;
	// 帆艤装部品ID ※船部品スロット４又は５部品と一致箇所に表示される名称の色
	public int[] SHIP_SYMBOL_COL;
	// 帆マスク部品ID ※船部品スロット２部品と一致箇所に表示される名称の色
	public int[] SHIP_SAIL_COL;
	// 船体色部品ID ※船部品スロット３部品と一致箇所のロゴ色
	public int[] SHIP_BODY_COL;
	// 積載量最大値
	public ushort[] SHIP_MAX_CARGO;
	// 耐久値最大値
	public ushort[] SHIP_MAX_DURABILITY;
	// 乗員数最大値
	public ushort[] SHIP_MAX_CREW;
	// 巡航距離最大値
	public byte[] SHIP_MAX_CRUSERANGE;
	// 攻撃力
	public ushort[] SHIP_ATTACK;
	// 防御力
	public byte[] SHIP_DEFENSE;
	// 精度
	public byte[] SHIP_ATTR;
	// 積載量現在値
	public ushort[] SHIP_CARGO;
	// 巡航距離残値
	public ushort[] SHIP_CRUSERANGE;
	// 波切りの技
	public byte[] SHIP_WAVE_RESIST_VAL;
	// 艤装装備スキル1(※詳細はｼｽﾃﾑ各論の船専用ｽｷﾙ仕様の処理ﾌﾛｰ参照)
	public ushort[] SHIP_SKILL_ID1;
	// 艤装装備スキル2(※詳細はｼｽﾃﾑ各論の船専用ｽｷﾙ仕様の処理ﾌﾛｰ参照)
	public ushort[] SHIP_SKILL_ID2;
	// 艤装装備スキル3(※詳細はｼｽﾃﾑ各論の船専用ｽｷﾙ仕様の処理ﾌﾛｰ参照)
	public ushort[] SHIP_SKILL_ID3;
	// エンブレム
	public ulong[] SHIP_EMBLEM_UID;
	// 改良回数
	public int[] SHIP_ENHANCE_NUM;
	// 改良による耐久増加値
	public int[] SHIP_ENHANCE_DUR;
	// 改良による巡航距離増加値
	public int[] SHIP_ENHANCE_CRUISE;
	// 改良による積載量増加値
	public int[] SHIP_ENHANCE_CARGO;
	// 改良による乗員数増加値
	public int[] SHIP_ENHANCE_CREW;
	// 改良による攻撃力増加値
	public int[] SHIP_ENHANCE_ATTACK;
	// 改良による防御力増加値
	public int[] SHIP_ENHANCE_DEFENCE;
	// 改良による被弾軽減率増加値_至近
	public int[] SHIP_ENHANCE_DEF_SHORT;
	/// <summary>
	/// A per-ship int array in the same layout as SHIP_ENHANCE_DEF_SHORT above; GET_SHIP passes it
	/// on as ENHANCE_DEF_MIDDLE.
	/// </summary>
	public int[] SHIP_ENHANCE_DEF_MIDDLE;
	/// <summary>
	/// Passed on as ENHANCE_DEF_LONG; SHIP_REBUILD_LIMIT just below is the only single value in the
	/// SHIP_ group.
	/// </summary>
	public int[] SHIP_ENHANCE_DEF_LONG;
	// 改修ショップの改修回数情報
	public int SHIP_REBUILD_LIMIT;

	/// <summary>
	/// Leaves every field at its default, null for arrays and strings and 0 for numbers, so RESULT
	/// and ACTION_TYPE read 0 until the reply data is filled in.
	/// </summary>
	public S_RECV_HOMEBASE_RECEPTION_ACTION_DATA()
	{
		// 空コンストラクタ
	}

	/*------------------------------------------------------------------
	前後編構造体構築用関数群
	------------------------------------------------------------------*/

	// S_UT_HOMEBASE_VISITOR_EVENT構築用関数
	public S_UT_HOMEBASE_VISITOR_EVENT GET_HOMEBASE_VISITOR_EVENT()
	{
		// Builds S_UT_HOMEBASE_VISITOR_EVENT from the four HOMEBASE_VISITOR_EVENT_ scalars. TYPE,
		// ID, STATE and DA_VINCI_BONUS_PROB keep their field types (byte, int, byte, ushort), and
		// because there are no arrays, an unfilled reply simply gives four zeros.
		return new S_UT_HOMEBASE_VISITOR_EVENT()
		{
			TYPE = this.HOMEBASE_VISITOR_EVENT_TYPE,
			ID = this.HOMEBASE_VISITOR_EVENT_ID,
			STATE = this.HOMEBASE_VISITOR_EVENT_STATE,
			DA_VINCI_BONUS_PROB = this.HOMEBASE_VISITOR_EVENT_DA_VINCI_BONUS_PROB,
		};
	}
	// S_UT_PLAYER構築用関数
	public S_UT_PLAYER GET_PLAYER()
	{
		// Copies every PLAYER_ field into S_UT_PLAYER, including the three blueprint arrays and
		// the string FEVER_END_DATE, which is passed on unparsed. Values are taken as they stand,
		// so any combined amount is left to the caller: a total of jewels from JEWEL_FREE 120 and
		// JEWEL_PURCHASED 30 would be 150. SHOW_DLG is copied even though its field comment says
		// the server does not use it.
		return new S_UT_PLAYER()
		{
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
	// S_UT_SHIP構築用関数
	public S_UT_SHIP GET_SHIP()
	{
		// Assigns the same member list as GET_SHIP in S_RECV_EVENT_RAID_BOSS_START_DATA, so a
		// member added to S_UT_SHIP stays at its default unless both methods assign it.
		// SHIP_REBUILD_LIMIT is the only scalar among the arrays handed over here.
		return new S_UT_SHIP()
		{
			UID = this.SHIP_UID,
			KIND_ID = this.SHIP_KIND_ID,
			NAME = this.SHIP_NAME,
			CONDITION = this.SHIP_CONDITION,
			CREW = this.SHIP_CREW,
			STATE = this.SHIP_STATE,
			PRESET_FLAG = this.SHIP_PRESET_FLAG,
			MAX__PARTS = this.SHIP_MAX__PARTS,
			PARTS1UID = this.SHIP_PARTS1UID,
			PARTS2UID = this.SHIP_PARTS2UID,
			PARTS3UID = this.SHIP_PARTS3UID,
			PARTS4UID = this.SHIP_PARTS4UID,
			PARTS5UID = this.SHIP_PARTS5UID,
			PARTS6UID = this.SHIP_PARTS6UID,
			PARTS7UID = this.SHIP_PARTS7UID,
			PARTS8UID = this.SHIP_PARTS8UID,
			SYMBOL_COL = this.SHIP_SYMBOL_COL,
			SAIL_COL = this.SHIP_SAIL_COL,
			BODY_COL = this.SHIP_BODY_COL,
			MAX_CARGO = this.SHIP_MAX_CARGO,
			MAX_DURABILITY = this.SHIP_MAX_DURABILITY,
			MAX_CREW = this.SHIP_MAX_CREW,
			MAX_CRUSERANGE = this.SHIP_MAX_CRUSERANGE,
			ATTACK = this.SHIP_ATTACK,
			DEFENSE = this.SHIP_DEFENSE,
			ATTR = this.SHIP_ATTR,
			CARGO = this.SHIP_CARGO,
			CRUSERANGE = this.SHIP_CRUSERANGE,
			WAVE_RESIST_VAL = this.SHIP_WAVE_RESIST_VAL,
			SKILL_ID1 = this.SHIP_SKILL_ID1,
			SKILL_ID2 = this.SHIP_SKILL_ID2,
			SKILL_ID3 = this.SHIP_SKILL_ID3,
			EMBLEM_UID = this.SHIP_EMBLEM_UID,
			ENHANCE_NUM = this.SHIP_ENHANCE_NUM,
			ENHANCE_DUR = this.SHIP_ENHANCE_DUR,
			ENHANCE_CRUISE = this.SHIP_ENHANCE_CRUISE,
			ENHANCE_CARGO = this.SHIP_ENHANCE_CARGO,
			ENHANCE_CREW = this.SHIP_ENHANCE_CREW,
			ENHANCE_ATTACK = this.SHIP_ENHANCE_ATTACK,
			ENHANCE_DEFENCE = this.SHIP_ENHANCE_DEFENCE,
			ENHANCE_DEF_SHORT = this.SHIP_ENHANCE_DEF_SHORT,
			ENHANCE_DEF_MIDDLE = this.SHIP_ENHANCE_DEF_MIDDLE,
			ENHANCE_DEF_LONG = this.SHIP_ENHANCE_DEF_LONG,
			REBUILD_LIMIT = this.SHIP_REBUILD_LIMIT,
		};
	}
}
