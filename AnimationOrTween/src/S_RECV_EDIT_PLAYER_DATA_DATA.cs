using UnityEngine;
using LitJson;

/// <summary>
/// Holds one server reply to a player-data edit. Fields are filled by matching JSON keys to these
/// public field names, so renaming a field breaks the mapping for that key.
/// </summary>
public class S_RECV_EDIT_PLAYER_DATA_DATA : JSONPack
{
	public ushort EDIT_WATER;
	public byte EDIT_FOOD;
	public int EDIT_GOLD;
	public int EDIT_SILVER;
	public int EDIT_LOTTERY_POINT;
	public byte EDIT_PLAYER_LV;
	public int EDIT_FAME;
	public int EDIT_FAME_ADD;
	public int EDIT_DIG_POINT;
	public int EDIT_POINT_ID;
	public int EDIT_MATERIAL_SHIP;
	public byte EDIT_MORAL;
	public ushort EDIT_BLUEPRINT_ID;
	public byte EDIT_SEAMAP_ID;
	public byte EDIT_SEAMAP_IDENTIFY;
	public ulong EDIT_SHIP_PARTS_ID;
	public ushort EDIT_ITEM_ID;
	public int EDIT_ITEM_NUM;
	public string EDIT_COMMAND;
	public byte EDIT_LOGIN_INIT;
	/// <summary>
	/// Array fields arrive as JSON arrays; a reply that omits the key leaves the field null, and
	/// the GET_ methods pass that null through unchanged.
	/// </summary>
	public int[] EDIT_RANKING;
	public ushort[] EDIT_DANGER;
	/// <summary>
	/// The SHIP_ arrays are parallel: index i of each describes the same ship, so all of them must
	/// be read with the same index and are expected to have equal length.
	/// </summary>
	public ulong[] SHIP_UID;
	public ushort[] SHIP_KIND_ID;
	public string[] SHIP_NAME;
	public byte[] SHIP_CONDITION;
	public ushort[] SHIP_CREW;
	public byte[] SHIP_STATE;
	public byte[] SHIP_PRESET_FLAG;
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
	/// Unlike the other SHIP_ fields this is a single value, not one per ship, and it is copied as
	/// one value into every S_UT_SHIP built here.
	/// </summary>
	public int SHIP_REBUILD_LIMIT;
	public int FLEET_POINT_ID;
	public byte FLEET_SEAMAP_ID;
	public ushort FLEET_STAY_X;
	public ushort FLEET_STAY_Y;
	public byte FLEET_FORMATION;
	public byte FLEET_ACTIVE;
	/// <summary>
	/// FLEET_SHIP_UID and the three FLEET_CAP_UID_ arrays line up by index, one entry per ship slot
	/// in the fleet.
	/// </summary>
	public ulong[] FLEET_SHIP_UID;
	public ulong[] FLEET_CAP_UID_AP;
	public ulong[] FLEET_CAP_UID_CP;
	public ulong[] FLEET_CAP_UID_BP;
	public byte FLEET_MORAL;
	/// <summary>
	/// The name is kept as spelled because it must match the JSON key and the S_UT_FLEET member it
	/// fills.
	/// </summary>
	public int FLEET_LAST_PONT_ID;
	public byte FLEET_SNEAK_FLAG;
	public int[] FLEET_OFFICER_COLLECTION_ID;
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
	/// <summary>
	/// Kept as the raw string from the server; it is not parsed into a date here.
	/// </summary>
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
	/// JEWEL_FREE and JEWEL_PURCHASED sit outside the PLAYER_ group and are not copied by
	/// GET_PLAYER, which reads PLAYER_JEWEL_FREE and PLAYER_JEWEL_PURCHASED instead.
	/// </summary>
	public ushort JEWEL_FREE;
	public ushort JEWEL_PURCHASED;

	/// <summary>
	/// Copies the EDIT_ fields into an S_UT_EDIT. Arrays and strings are assigned by reference, so
	/// the result shares them with this packet.
	/// </summary>
	public S_UT_EDIT GET_EDIT()
	{
		return new S_UT_EDIT
		{
			WATER				= this.EDIT_WATER				,	/*	生命力										[unsigned short]	*/
			FOOD				= this.EDIT_FOOD				,	/*	兵糧量										[unsigned char]		*/
			GOLD				= this.EDIT_GOLD				,	/*	Goldの所持数									[unsigned int]		*/
			SILVER				= this.EDIT_SILVER				,	/*	Silverの所持数								[unsigned int]		*/
			LOTTERY_POINT		= this.EDIT_LOTTERY_POINT		,	/*	宝くじポイントの所持数						[unsigned int]		*/
			PLAYER_LV			= this.EDIT_PLAYER_LV			,	/*	プレイヤーのレベル							[unsigned char]		*/
			FAME				= this.EDIT_FAME				,	/*	知名度										[unsigned int]		*/
			FAME_ADD			= this.EDIT_FAME_ADD			,	/*	知名度(加算)									[unsigned int]		*/
			DIG_POINT			= this.EDIT_DIG_POINT			,	/*	修理ポイントの所持数							[unsigned int]		*/
			POINT_ID			= this.EDIT_POINT_ID			,	/*	現在の座標									[unsigned int]		*/
			MATERIAL_SHIP		= this.EDIT_MATERIAL_SHIP		,	/*	ゴーストシップ回復値							[unsigned int]		*/
			MORAL				= this.EDIT_MORAL				,	/*	オフィサー士気								[unsigned char]		*/
			BLUEPRINT_ID		= this.EDIT_BLUEPRINT_ID		,	/*	入手した設計図のID							[unsigned short]	*/
			SEAMAP_ID			= this.EDIT_SEAMAP_ID			,	/*	地方ID										[unsigned char]		*/
			SEAMAP_IDENTIFY		= this.EDIT_SEAMAP_IDENTIFY		,	/*	海図鑑の発見フラグ							[unsigned char]		*/
			SHIP_PARTS_ID		= this.EDIT_SHIP_PARTS_ID		,	/*	入手した船艤装のID							[unsigned __int64]		*/
			ITEM_ID				= this.EDIT_ITEM_ID				,	/*	入手したアイテムのID							[unsigned short]	*/
			ITEM_NUM			= this.EDIT_ITEM_NUM			,	/*	アイテムの所持数								[unsigned int]		*/
			COMMAND				= this.EDIT_COMMAND				,	/*	強制送信コマンド								[char *]			*/
			LOGIN_INIT			= this.EDIT_LOGIN_INIT			,	/*	ログイン時の初期化種別						[unsigned char]		*/
			RANKING				= this.EDIT_RANKING				,	/*	ランキング情報								[int n]				*/
			DANGER				= this.EDIT_DANGER				,	/*	危険度										[unsigned short n]	*/
		};
	}
	/// <summary>
	/// Builds one S_UT_SHIP whose members are the whole per-ship arrays, not a single ship; callers
	/// index into them. Arrays are shared, not copied.
	/// </summary>
	public S_UT_SHIP GET_SHIP()
	{
		return new S_UT_SHIP
		{
			UID				= this.SHIP_UID				,	/*	シリアル番号								[unsigned __int64]	*/
			KIND_ID			= this.SHIP_KIND_ID			,	/*	船ID										[unsigned short]	*/
			NAME			= this.SHIP_NAME			,	/*	船名										[string]			*/
			CONDITION		= this.SHIP_CONDITION		,	/*	船体コンディション							[unsigned char]		*/
			CREW			= this.SHIP_CREW			,	/*	人員数									[unsigned short]	*/
			STATE			= this.SHIP_STATE			,	/*	プレイヤー所持の等級							[unsigned char]		*/
			PRESET_FLAG		= this.SHIP_PRESET_FLAG		,	/*	編成フラグ									[unsigned char]		*/
			MAX__PARTS		= this.SHIP_MAX__PARTS		,	/*	装備スロット上限							[unsigned char]		*/
			PARTS1UID		= this.SHIP_PARTS1UID		,	/*	装備した１つ目の船艤装のシリアル番号			[unsigned __int64]	*/
			PARTS2UID		= this.SHIP_PARTS2UID		,	/*	装備した２つ目の船艤装のシリアル番号			[unsigned __int64]	*/
			PARTS3UID		= this.SHIP_PARTS3UID		,	/*	装備した３つ目の船艤装のシリアル番号			[unsigned __int64]	*/
			PARTS4UID		= this.SHIP_PARTS4UID		,	/*	装備した４つ目の船艤装のシリアル番号			[unsigned __int64]	*/
			PARTS5UID		= this.SHIP_PARTS5UID		,	/*	装備した５つ目の船艤装のシリアル番号			[unsigned __int64]	*/
			PARTS6UID		= this.SHIP_PARTS6UID		,	/*	装備した６つ目の船艤装のシリアル番号			[unsigned __int64]	*/
			PARTS7UID		= this.SHIP_PARTS7UID		,	/*	装備した７つ目の船艤装のシリアル番号			[unsigned __int64]	*/
			PARTS8UID		= this.SHIP_PARTS8UID		,	/*	装備した８つ目の船艤装のシリアル番号			[unsigned __int64]	*/
			SYMBOL_COL		= this.SHIP_SYMBOL_COL		,	/*	色(シンボル)										[int *]				*/
			SAIL_COL		= this.SHIP_SAIL_COL		,	/*	色(帆)										[int *]				*/
			BODY_COL		= this.SHIP_BODY_COL		,	/*	色(船体)										[int *]				*/
			MAX_CARGO		= this.SHIP_MAX_CARGO		,	/*	最大積み荷数									[unsigned short]	*/
			MAX_DURABILITY	= this.SHIP_MAX_DURABILITY	,	/*	最大耐久力									[unsigned short]	*/
			MAX_CREW		= this.SHIP_MAX_CREW		,	/*	最大人員数									[unsigned short]	*/
			MAX_CRUSERANGE	= this.SHIP_MAX_CRUSERANGE	,	/*	最大航続距離									[unsigned char]		*/
			ATTACK			= this.SHIP_ATTACK			,	/*	攻撃力										[unsigned short]	*/
			DEFENSE			= this.SHIP_DEFENSE			,	/*	防御力										[unsigned char]		*/
			ATTR			= this.SHIP_ATTR			,	/*	属性											[unsigned char]		*/
			CARGO			= this.SHIP_CARGO			,	/*	積み荷数										[unsigned short]	*/
			CRUSERANGE		= this.SHIP_CRUSERANGE		,	/*	航続距離										[unsigned short]	*/
			WAVE_RESIST_VAL	= this.SHIP_WAVE_RESIST_VAL	,	/*	荒波耐性										[unsigned char]		*/
			SKILL_ID1		= this.SHIP_SKILL_ID1		,	/*	船スキルＩＤ１								[unsigned short]	*/
			SKILL_ID2		= this.SHIP_SKILL_ID2		,	/*	船スキルＩＤ２								[unsigned short]	*/
			SKILL_ID3		= this.SHIP_SKILL_ID3		,	/*	船スキルＩＤ３								[unsigned short]	*/
			EMBLEM_UID		= this.SHIP_EMBLEM_UID		,	/*	アタッチした本家紋のシリアル番号				[unsigned __int64]	*/
			ENHANCE_NUM		= this.SHIP_ENHANCE_NUM		,	/*	改装回数										[int *]				*/
			ENHANCE_DUR		= this.SHIP_ENHANCE_DUR		,	/*	改装値(耐久)									[int *]				*/
			ENHANCE_CRUISE	= this.SHIP_ENHANCE_CRUISE	,	/*	改装値(航海)									[int *]				*/
			ENHANCE_CARGO	= this.SHIP_ENHANCE_CARGO	,	/*	改装値(積載)									[int *]				*/
			ENHANCE_CREW	= this.SHIP_ENHANCE_CREW	,	/*	改装値(乗員)									[int *]				*/
			ENHANCE_ATTACK	= this.SHIP_ENHANCE_ATTACK	,	/*	改装値(砲撃)									[int *]				*/
			ENHANCE_DEFENCE	= this.SHIP_ENHANCE_DEFENCE	,	/*	改装値(防御)									[int *]				*/
			ENHANCE_DEF_SHORT	= this.SHIP_ENHANCE_DEF_SHORT	,	/*	改装値(近距離防御)								[int *]				*/
			ENHANCE_DEF_MIDDLE	= this.SHIP_ENHANCE_DEF_MIDDLE	,	/*	改装値(中距離防御)								[int *]				*/
			ENHANCE_DEF_LONG	= this.SHIP_ENHANCE_DEF_LONG	,	/*	改装値(遠距離防御)								[int *]				*/
			REBUILD_LIMIT	= this.SHIP_REBUILD_LIMIT	,	/*	改装値上限									[int *]				*/
		};
	}
	/// <summary>
	/// Builds the fleet record from the FLEET_ fields. Scalars are copied by value and the UID
	/// arrays are shared with this packet.
	/// </summary>
	public S_UT_FLEET GET_FLEET()
	{
		return new S_UT_FLEET
		{
			POINT_ID			= this.FLEET_POINT_ID			,	/*	停泊地のポイントID							[unsigned int]		*/
			SEAMAP_ID			= this.FLEET_SEAMAP_ID			,	/*	地方ID										[unsigned char]		*/
			STAY_X				= this.FLEET_STAY_X				,	/*	艦隊の停泊X座標								[unsigned short]	*/
			STAY_Y				= this.FLEET_STAY_Y				,	/*	艦隊の停泊Y座標								[unsigned short]	*/
			FORMATION			= this.FLEET_FORMATION			,	/*	艦隊のフォーメーション種別					[unsigned char]		*/
			ACTIVE				= this.FLEET_ACTIVE				,	/*	艦隊の有効化フラグ							[unsigned char]		*/
			SHIP_UID			= this.FLEET_SHIP_UID			,	/*	艦に搭乗した船のシリアル番号					[unsigned __int64]	*/
			CAP_UID_AP			= this.FLEET_CAP_UID_AP			,	/*	艦に選択した船長のシリアル番号(AP)			[unsigned __int64]	*/
			CAP_UID_CP			= this.FLEET_CAP_UID_CP			,	/*	艦に選択した船長のシリアル番号(CP)			[unsigned __int64]	*/
			CAP_UID_BP			= this.FLEET_CAP_UID_BP			,	/*	艦に選択した船長のシリアル番号(BP)			[unsigned __int64]	*/
			MORAL				= this.FLEET_MORAL				,	/*	艦の船員（船長・乗員）の１０００当たりの士気	[unsigned char]		*/
			LAST_PONT_ID		= this.FLEET_LAST_PONT_ID		,	/*	最終寄港地のポイントID						[unsigned int]		*/
			SNEAK_FLAG			= this.FLEET_SNEAK_FLAG			,	/*	強襲揚陸フラグ								[unsigned char]		*/
			OFFICER_COLLECTION_ID	= this.FLEET_OFFICER_COLLECTION_ID	,	/*	オフィサーコレクションID						[int *]				*/
		};
	}
	/// <summary>
	/// Builds the player record from the PLAYER_ fields only. The key set matches GET_PLAYER in
	/// S_RECV_CHARGE_DATA, so a field added to one should be added to both.
	/// </summary>
	public S_UT_PLAYER GET_PLAYER()
	{
		return new S_UT_PLAYER
		{
			NAME					= this.PLAYER_NAME					,	/*	プレイヤー名									[string]			*/
			SELF_INTRODUCTION		= this.PLAYER_SELF_INTRODUCTION		,	/*	自己紹介文									[string]			*/
			WATER_NOW				= this.PLAYER_WATER_NOW				,	/*	生命力現在値									[unsigned short]	*/
			WATER_MAX				= this.PLAYER_WATER_MAX				,	/*	生命力最大値									[unsigned short]	*/
			FOOD_NOW				= this.PLAYER_FOOD_NOW				,	/*	兵糧現在値									[unsigned char]		*/
			FOOD_MAX				= this.PLAYER_FOOD_MAX				,	/*	兵糧最大値									[unsigned char]		*/
			SILVER					= this.PLAYER_SILVER				,	/*	Silverの所持数								[unsigned int]		*/
			MILEAGE					= this.PLAYER_MILEAGE				,	/*	航海マイレージ								[unsigned short]	*/
			WATER_TO_RECOVER		= this.PLAYER_WATER_TO_RECOVER		,	/*	生命力が1回復するまでの秒数					[unsigned int]		*/
			LOTTERY_POINT			= this.PLAYER_LOTTERY_POINT			,	/*	宝くじポイントの所持数						[unsigned int]		*/
			CARD_MAX_NUM			= this.PLAYER_CARD_MAX_NUM			,	/*	カードの最大所持数							[unsigned int]		*/
			CARD_MAX				= this.PLAYER_CARD_MAX				,	/*	カードの現在所持数							[unsigned int]		*/
			LEVEL					= this.PLAYER_LEVEL					,	/*	プレイヤーのレベル							[unsigned char]		*/
			MAX_LEVEL				= this.PLAYER_MAX_LEVEL				,	/*	プレイヤーの最大レベル						[unsigned char]		*/
			EXP						= this.PLAYER_EXP					,	/*	経験値の現在値								[unsigned int]		*/
			EXP_ADD					= this.PLAYER_EXP_ADD				,	/*	経験値の増加(ゲージ演出用)						[unsigned int]		*/
			BLUE_PRINT				= this.PLAYER_BLUE_PRINT			,	/*	プレイヤーが保有する設計図						[unsigned short n]	*/
			MATERIAL_SHIP			= this.PLAYER_MATERIAL_SHIP			,	/*	ゴーストシップ回復値現在値							[unsigned int]		*/
			MATERIAL_SHIP_MAX		= this.PLAYER_MATERIAL_SHIP_MAX		,	/*	ゴーストシップ回復値最大値							[unsigned int]		*/
			MATERIAL_REPAIR			= this.PLAYER_MATERIAL_REPAIR		,	/*	修理材料フラグ								[unsigned char]		*/
			DIG_POINT				= this.PLAYER_DIG_POINT				,	/*	修理ポイントの所持数							[unsigned int]		*/
			EXEC_FLAG				= this.PLAYER_EXEC_FLAG				,	/*	オフィサー行動要求フラグ						[unsigned char]		*/
			NOTICE_FREE_LOT			= this.PLAYER_NOTICE_FREE_LOT		,	/*	無料宝くじ販売フラグ							[unsigned char]		*/
			NOTICE_FRIEND_NUM		= this.PLAYER_NOTICE_FRIEND_NUM		,	/*	未承認フレンド件数							[unsigned short]	*/
			NOTICE_PRESENT_NUM		= this.PLAYER_NOTICE_PRESENT_NUM	,	/*	未受取プレゼント件数							[unsigned short]	*/
			NOTICE_RENTAL_RETURN	= this.PLAYER_NOTICE_RENTAL_RETURN	,	/*	借船返却フラグ								[unsigned char]		*/
			NOTICE_DAILY_QUEST		= this.PLAYER_NOTICE_DAILY_QUEST	,	/*	DAILYクエスト報酬受け取りフラグ				[unsigned char]		*/
			NOTICE_BUNDLE_REWARD_NUM	= this.PLAYER_NOTICE_BUNDLE_REWARD_NUM	,	/*	未受取バンドル報酬件数						[unsigned int]		*/
			NOTICE_SALVAGE_SHOP_RESET	= this.PLAYER_NOTICE_SALVAGE_SHOP_RESET	,	/*	サルベージショップの品目が入れ替わったかどうか	[unsigned char]		*/
			FEVER_RUIN_ID			= this.PLAYER_FEVER_RUIN_ID			,	/*	LADDER_PVPフィーバー対象遺跡ID				[unsigned int]		*/
			FEVER_END_DATE			= this.PLAYER_FEVER_END_DATE		,	/*	LADDER_PVPフィーバー終了時刻					[string]			*/
			TOTAL_LOGIN_DAY			= this.PLAYER_TOTAL_LOGIN_DAY		,	/*	総ログイン数									[unsigned int]		*/
			CARD_STOCK_MAX_NUM		= this.PLAYER_CARD_STOCK_MAX_NUM	,	/*	カード(所持設計図)の追加枠数					[unsigned char]		*/
			SHIP_STOCK_MAX_NUM		= this.PLAYER_SHIP_STOCK_MAX_NUM	,	/*	船(所持船)の追加枠数							[unsigned char]		*/
			CARPENTER_POSITION		= this.PLAYER_CARPENTER_POSITION	,	/*	船大工修理実施地点							[unsigned short]	*/
			TUTORIAL_FLAG			= this.PLAYER_TUTORIAL_FLAG			,	/*	チュートリアルフラグ							[unsigned char]		*/
			SYSTEM_LEVEL_CAP		= this.PLAYER_SYSTEM_LEVEL_CAP		,	/*	システム開放レベル							[unsigned char]		*/
			LADDER_PVP_HINT			= this.PLAYER_LADDER_PVP_HINT		,	/*	ラダー制PvPのヒントID							[unsigned char]		*/
			VIP_LEVEL				= this.PLAYER_VIP_LEVEL				,	/*	VIPレベル									[unsigned int]		*/
			VIP_FREE_FLAG			= this.PLAYER_VIP_FREE_FLAG			,	/*	無料制限のフリーフラグ						[unsigned char]		*/
			FREE_VITAL_NUM			= this.PLAYER_FREE_VITAL_NUM		,	/*	生命力無料回復の残り回数						[unsigned int]		*/
			FREE_GACHA_NUM			= this.PLAYER_FREE_GACHA_NUM		,	/*	酒場のくじ引き無料回数						[unsigned int]		*/
			FREE_DIG_NUM			= this.PLAYER_FREE_DIG_NUM			,	/*	海底引上げ無料回数							[unsigned int]		*/
			FREE_PVP_NUM			= this.PLAYER_FREE_PVP_NUM			,	/*	ラダー制PvP連続敗北での無料船回数				[unsigned int]		*/
			FIRST_CHARGE_FLAG		= this.PLAYER_FIRST_CHARGE_FLAG		,	/*	初回課金フラグ								[int]				*/
			BLUE_PRINT_UID			= this.PLAYER_BLUE_PRINT_UID		,	/*	プレイヤーが保有する設計図のシリアル番号			[unsigned __int64n]	*/
			BLUE_PRINT_LOCKFLAG		= this.PLAYER_BLUE_PRINT_LOCKFLAG	,	/*	プレイヤーが保有する設計図のロックフラグ			[unsigned charn]	*/
			KEYMAP_COMMAND_STEP		= this.PLAYER_KEYMAP_COMMAND_STEP	,	/*	キーマップ・コマンドミッション進行度			[unsigned char]		*/
			BEGINNER_CHALLENGE_FLAG	= this.PLAYER_BEGINNER_CHALLENGE_FLAG	,	/*	5日間限定クエスト挑戦回数					[int]				*/
			SHIP_PART_STOCK_MAX_NUM	= this.PLAYER_SHIP_PART_STOCK_MAX_NUM	,	/*	船艤装(所持部品)の追加枠数						[unsigned char]		*/
			BLUEPRINT_STOCK_MAX_NUM	= this.PLAYER_BLUEPRINT_STOCK_MAX_NUM	,	/*	船図面(所持設計図)の追加枠数						[unsigned char]		*/
			JEWEL_FREE				= this.PLAYER_JEWEL_FREE				,	/*	無料ジェム									[unsigned short]	*/
			JEWEL_PURCHASED			= this.PLAYER_JEWEL_PURCHASED			,	/*	有料ジェム									[unsigned short]	*/
			SHOW_DLG				= this.PLAYER_SHOW_DLG					,	/*	表示するダイアログ対応フラグ					[unsigned char]		*/
		};
	}
}
