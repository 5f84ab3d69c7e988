/// <summary>
/// Holds a server reply as public fields and regroups them into two result objects.
/// GET_TREASURE_MAP moves the TREASURE_MAP_ arrays into an S_UT_TREASURE_MAP, and GET_PLAYER moves
/// the PLAYER_ values into an S_UT_PLAYER. Each target member takes the field's name without its
/// prefix. The class does no parsing, checking or arithmetic itself; the fields are set from
/// outside, and then either getter may be called any number of times and in any order. Both getters
/// read the fields at call time, so a call made before the fields are set passes along whatever
/// defaults they still hold.
/// </summary>
public class S_RECV_BUY_TREASURE_MAP_HINT_DATA : JSONPack
{
	/// <summary>お宝地図配列 ランダム値</summary>
	public ushort[] TREASURE_MAP_ID;

	/// <summary> 海域ID </summary>
	public ushort[] TREASURE_MAP_CHART_ID;

	/// <summary> ランク </summary>
	public byte[] TREASURE_MAP_GRADE;

	/// <summary> お宝種別 0:海図, 1:文化財, 2:キーアイテム </summary>
	public byte[] TREASURE_MAP_TREASURE_KIND;

	/// <summary> お宝ID1（排他で指定ID、ランダムの2種類） </summary>
	public ushort[] TREASURE_MAP_TREASURE_ID1;

	/// <summary> お宝ID2（排他で指定ID、ランダムの2種類） </summary>
	public ushort[] TREASURE_MAP_TREASURE_ID2;

	/// <summary> お宝ID3（排他で指定ID、ランダムの2種類） </summary>
	public ushort[] TREASURE_MAP_TREASURE_ID3;

	/// <summary> お宝ID4（排他で指定ID、ランダムの2種類） </summary>
	public ushort[] TREASURE_MAP_TREASURE_ID4;

	/// <summary> お宝ID5（排他で指定ID、ランダムの2種類） </summary>
	public ushort[] TREASURE_MAP_TREASURE_ID5;

	/// <summary> フェイク（2022/11/25追加）
	/// 2：引き揚げ中の偽掲示板
	/// 3：掲示期間終了されたお宝地図
	/// 4：解読成功率低下中のお宝地図
	/// 5：解読に必要な素材数増加中のお宝地図
	/// 6：何かがいる海域のお宝地図 </summary>
	public byte[] TREASURE_MAP_FAKE_FLAG;

	/// <summary> お宝地図ステータス 0:未解読, 1:引き揚げ中(発見された地図), 2:引き揚げ完了(入手済み), 3:期限切れ </summary>
	public byte[] TREASURE_MAP_STATUS;

	/// <summary> お宝発見日 </summary>
	public string[] TREASURE_MAP_FIND_DATE;

	/// <summary> 掲示場ID </summary>
	public ushort[] TREASURE_MAP_POINT_ID;

	/// <summary> サルベ進捗度(何かを引き上げた順番0～) </summary>
	public byte[] TREASURE_MAP_SALVAGE_PROGRESS;

	/// <summary> 取得理由ID  0:ゲームで発見, 1:ショップで購入, 2:プレゼント未受取で取得, 3:クエストで入手 </summary>
	public byte[] TREASURE_MAP_OBTAIN_REASON_ID;

	/// <summary> 最新フラグ 発見された地図、フェイク地図、期限切れの地図などで引き揚げ（ひょっこり）した場合に、一番最後に引き上げた物の最新フラグを1にして、一つ前に引き上げた物を0に。    1:最新、0:過去ログ </summary>
	public byte[] TREASURE_MAP_LATEST_FLAG;

	/// <summary> 地図に紐づくクエストID </summary>
	public int[] TREASURE_MAP_QUEST_ID;

	/// <summary>プレイヤー名</summary>
	public string PLAYER_NAME;
	/// <summary>自己紹介</summary>
	public string PLAYER_SELF_INTRODUCTION;
	/// <summary>現在の水</summary>
	public ushort PLAYER_WATER_NOW;
	/// <summary>水のMAX値</summary>
	public ushort PLAYER_WATER_MAX;
	/// <summary>現在の食料</summary>
	public byte PLAYER_FOOD_NOW;
	/// <summary>食料のMAX値</summary>
	public byte PLAYER_FOOD_MAX;
	/// <summary>所持銀貨</summary>
	public int PLAYER_SILVER;
	/// <summary>マイレージ</summary>
	public ushort PLAYER_MILEAGE;
	/// <summary>水復活除算回数</summary>
	public int PLAYER_WATER_TO_RECOVER;
	/// <summary>おみくじポイント</summary>
	public int PLAYER_LOTTERY_POINT;
	/// <summary>保有カード数</summary>
	public int PLAYER_CARD_MAX_NUM;
	/// <summary>カード所持上限</summary>
	public int PLAYER_CARD_MAX;
	/// <summary>プレイヤーのレベル</summary>
	public byte PLAYER_LEVEL;
	/// <summary>プレイヤーの最大レベル</summary>
	public byte PLAYER_MAX_LEVEL;
	/// <summary>提督経験値</summary>
	public int PLAYER_EXP;
	/// <summary>次のレベルまでの経験値</summary>
	public int PLAYER_EXP_ADD;
	/// <summary>所持設計図配列</summary>
	public ushort[] PLAYER_BLUE_PRINT;
	/// <summary>造船資材</summary>
	public int PLAYER_MATERIAL_SHIP;
	/// <summary>造船資材上限</summary>
	public int PLAYER_MATERIAL_SHIP_MAX;
	/// <summary>修復資材</summary>
	public byte PLAYER_MATERIAL_REPAIR;
	/// <summary>ハンターシステムの現在ポイント</summary>
	public ushort PLAYER_DIG_POINT;
	/// <summary>遠征実行中フラグ</summary>
	public byte PLAYER_EXEC_FLAG;
	/// <summary>無料ロット通知フラグ</summary>
	public byte PLAYER_NOTICE_FREE_LOT;
	/// <summary>フレンド数通知</summary>
	public ushort PLAYER_NOTICE_FRIEND_NUM;
	/// <summary>プレゼント数通知</summary>
	public ushort PLAYER_NOTICE_PRESENT_NUM;
	/// <summary>レンタルカード返却通知</summary>
	public byte PLAYER_NOTICE_RENTAL_RETURN;
	/// <summary>デイリークエスト通知</summary>
	public byte PLAYER_NOTICE_DAILY_QUEST;
	/// <summary>調査達成報酬用通知フラグ</summary>
	public int PLAYER_NOTICE_BUNDLE_REWARD_NUM;
	/// <summary>敵サルベージショップResetフラグ 0:操作済み(リセット状態) 1:要操作 ※現在は有効期限の切れた引き上げ済み木箱を開けた時だけフラグが立ちます。</summary>
	public byte PLAYER_NOTICE_SALVAGE_SHOP_RESET;
	/// <summary>フィーバー版権ID</summary>
	public int PLAYER_FEVER_RUIN_ID;
	/// <summary>フィーバー終了日時</summary>
	public string PLAYER_FEVER_END_DATE;
	/// <summary>累計ログイン日数</summary>
	public int PLAYER_TOTAL_LOGIN_DAY;
	/// <summary>カード管理の格納できるカード数</summary>
	public byte PLAYER_CARD_STOCK_MAX_NUM;
	/// <summary>司令部艦の格納できる艦数。</summary>
	public byte PLAYER_SHIP_STOCK_MAX_NUM;
	/// <summary>造船ドックで演出上に表示している大工の現在位置。102:第1ドック、201:第1儀装ドック  101と201はどちらか必ずくる。</summary>
	public int PLAYER_CARPENTER_POSITION;
	/// <summary>チュートリアルが終了しているか。未終了の場合のみ終了フラグをクリアできる。0：未終了　1：終了  フラグの区切りは各処理でハンドリングします。</summary>
	public byte PLAYER_TUTORIAL_FLAG;
	/// <summary>【案】プレイヤーのレベルキャップ。バージョン最後で一斉解禁など</summary>
	public byte PLAYER_SYSTEM_LEVEL_CAP;
	/// <summary>韋駄天戦：ランクダウンヒント単体画面表示判定フラグ</summary>
	public byte PLAYER_LADDER_PVP_HINT;
	/// <summary>VIPレベル</summary>
	public int PLAYER_VIP_LEVEL;
	/// <summary>一度でも改造チケットを使ったフラグ</summary>
	public byte PLAYER_VIP_FREE_FLAG;
	/// <summary>無課金修復使用回数</summary>
	public int PLAYER_FREE_VITAL_NUM;
	/// <summary>無課金建造使用回数</summary>
	public int PLAYER_FREE_GACHA_NUM;
	/// <summary>無課金ハンティング使用回数</summary>
	public int PLAYER_FREE_DIG_NUM;
	/// <summary>無課金対戦使用回数</summary>
	public int PLAYER_FREE_PVP_NUM;
	/// <summary>初回課金報酬管理</summary>
	public int PLAYER_FIRST_CHARGE_FLAG;
	/// <summary>設計図配列（UID値のみ）</summary>
	public ulong[] PLAYER_BLUE_PRINT_UID;
	/// <summary>設計図配列（ロック管理フラグ）1:ロック中 0:未ロック</summary>
	public byte[] PLAYER_BLUE_PRINT_LOCKFLAG;
	/// <summary>キーマップ配置用進捗</summary>
	public byte PLAYER_KEYMAP_COMMAND_STEP;
	/// <summary>初心者練習フラグ 0:未受領 1:受領済み</summary>
	public int PLAYER_BEGINNER_CHALLENGE_FLAG;
	/// <summary>パース単位で管理できる箱の最大数 //カード管理のストレッチ数。カード管理と同様にストレッチ上限が存在。</summary>
	public byte PLAYER_SHIP_PART_STOCK_MAX_NUM;
	/// <summary>PLAYER_BLUEPRINT_STOCK_MAX_NUM 箱という概念はないが、設計図管理上限を計算するために保持しておく。クライアントでは未使用</summary>
	public byte PLAYER_BLUEPRINT_STOCK_MAX_NUM;
	/// <summary>無償ジュエル数</summary>
	public ushort PLAYER_JEWEL_FREE;
	/// <summary>有償ジュエル数</summary>
	public ushort PLAYER_JEWEL_PURCHASED;
	/// <summary>ダイアログを表示するか 0:表示しない 1:表示する</summary>
	public byte PLAYER_SHOW_DLG;

	/// <summary>
	/// Does nothing beyond running the JSONPack constructor, so each field keeps its C# default
	/// (null for arrays and strings, 0 for numbers) unless that base constructor or later code sets
	/// it. The getters below do not replace a null with an empty array, so callers of
	/// GET_TREASURE_MAP or GET_PLAYER must allow for null members when a field was never set.
	/// </summary>
	public S_RECV_BUY_TREASURE_MAP_HINT_DATA() : base() { }

	/// <summary>
	/// お宝地図構造体の取得
	/// </summary>
	/// <returns></returns>
	public S_UT_TREASURE_MAP GET_TREASURE_MAP()
	{
		// Builds a new object on each call but copies only array references, not elements. The
		// result's ID, GRADE, STATUS and other arrays are the very arrays this packet holds, so
		// writing result.STATUS[0] = 2 also changes TREASURE_MAP_STATUS[0] here, and two calls
		// return objects that share storage. Lengths are never compared: if TREASURE_MAP_ID has 3
		// entries and TREASURE_MAP_QUEST_ID has 2, that mismatch is carried over and reading
		// QUEST_ID at index 2 throws.
		return new S_UT_TREASURE_MAP()
		{
			ID						= TREASURE_MAP_ID,
			CHART_ID				= TREASURE_MAP_CHART_ID,
			GRADE					= TREASURE_MAP_GRADE,
			TREASURE_KIND			= TREASURE_MAP_TREASURE_KIND,
			TREASURE_ID1			= TREASURE_MAP_TREASURE_ID1,
			TREASURE_ID2			= TREASURE_MAP_TREASURE_ID2,
			TREASURE_ID3			= TREASURE_MAP_TREASURE_ID3,
			TREASURE_ID4			= TREASURE_MAP_TREASURE_ID4,
			TREASURE_ID5			= TREASURE_MAP_TREASURE_ID5,
			FAKE_FLAG				= TREASURE_MAP_FAKE_FLAG,
			STATUS					= TREASURE_MAP_STATUS,
			FIND_DATE				= TREASURE_MAP_FIND_DATE,
			POINT_ID				= TREASURE_MAP_POINT_ID,
			SALVAGE_PROGRESS		= TREASURE_MAP_SALVAGE_PROGRESS,
			OBTAIN_REASON_ID		= TREASURE_MAP_OBTAIN_REASON_ID,
			LATEST_FLAG				= TREASURE_MAP_LATEST_FLAG,
			QUEST_ID				= TREASURE_MAP_QUEST_ID,
		};
	}

	/// <summary>
	/// プレイヤー構造体の取得
	/// </summary>
	/// <returns></returns>
	public S_UT_PLAYER GET_PLAYER()
	{
		// Copies each PLAYER_ value into the new S_UT_PLAYER unchanged; nothing is derived, so
		// totals and remaining room are left to callers. For example, free and purchased jewels
		// stay apart, and adding PLAYER_JEWEL_FREE and PLAYER_JEWEL_PURCHASED, both ushort, yields
		// an int in C#, so 65535 + 1 gives 65536 rather than wrapping. BLUE_PRINT, BLUE_PRINT_UID
		// and BLUE_PRINT_LOCKFLAG are passed as references, as in GET_TREASURE_MAP, so edits
		// through the result reach this packet.
		return new S_UT_PLAYER()
		{
			NAME					= PLAYER_NAME,
			SELF_INTRODUCTION		= PLAYER_SELF_INTRODUCTION,
			WATER_NOW				= PLAYER_WATER_NOW,
			WATER_MAX				= PLAYER_WATER_MAX,
			FOOD_NOW				= PLAYER_FOOD_NOW,
			FOOD_MAX				= PLAYER_FOOD_MAX,
			SILVER					= PLAYER_SILVER,
			MILEAGE					= PLAYER_MILEAGE,
			WATER_TO_RECOVER		= PLAYER_WATER_TO_RECOVER,
			LOTTERY_POINT			= PLAYER_LOTTERY_POINT,
			CARD_MAX_NUM			= PLAYER_CARD_MAX_NUM,
			CARD_MAX				= PLAYER_CARD_MAX,
			LEVEL					= PLAYER_LEVEL,
			MAX_LEVEL				= PLAYER_MAX_LEVEL,
			EXP						= PLAYER_EXP,
			EXP_ADD					= PLAYER_EXP_ADD,
			BLUE_PRINT				= PLAYER_BLUE_PRINT,
			MATERIAL_SHIP			= PLAYER_MATERIAL_SHIP,
			MATERIAL_SHIP_MAX		= PLAYER_MATERIAL_SHIP_MAX,
			MATERIAL_REPAIR			= PLAYER_MATERIAL_REPAIR,
			DIG_POINT				= PLAYER_DIG_POINT,
			EXEC_FLAG				= PLAYER_EXEC_FLAG,
			NOTICE_FREE_LOT			= PLAYER_NOTICE_FREE_LOT,
			NOTICE_FRIEND_NUM		= PLAYER_NOTICE_FRIEND_NUM,
			NOTICE_PRESENT_NUM		= PLAYER_NOTICE_PRESENT_NUM,
			NOTICE_RENTAL_RETURN	= PLAYER_NOTICE_RENTAL_RETURN,
			NOTICE_DAILY_QUEST		= PLAYER_NOTICE_DAILY_QUEST,
			NOTICE_BUNDLE_REWARD_NUM = PLAYER_NOTICE_BUNDLE_REWARD_NUM,
			NOTICE_SALVAGE_SHOP_RESET = PLAYER_NOTICE_SALVAGE_SHOP_RESET,
			FEVER_RUIN_ID					= PLAYER_FEVER_RUIN_ID,
			FEVER_END_DATE					= PLAYER_FEVER_END_DATE,
			TOTAL_LOGIN_DAY					= PLAYER_TOTAL_LOGIN_DAY,
			CARD_STOCK_MAX_NUM				= PLAYER_CARD_STOCK_MAX_NUM,
			SHIP_STOCK_MAX_NUM				= PLAYER_SHIP_STOCK_MAX_NUM,
			CARPENTER_POSITION				= PLAYER_CARPENTER_POSITION,
			TUTORIAL_FLAG					= PLAYER_TUTORIAL_FLAG,
			SYSTEM_LEVEL_CAP				= PLAYER_SYSTEM_LEVEL_CAP,
			LADDER_PVP_HINT					= PLAYER_LADDER_PVP_HINT,
			VIP_LEVEL                       = PLAYER_VIP_LEVEL,
			VIP_FREE_FLAG                   = PLAYER_VIP_FREE_FLAG,
			FREE_VITAL_NUM 					= PLAYER_FREE_VITAL_NUM,
			FREE_GACHA_NUM 					= PLAYER_FREE_GACHA_NUM,
			FREE_DIG_NUM 					= PLAYER_FREE_DIG_NUM,
			FREE_PVP_NUM 					= PLAYER_FREE_PVP_NUM,
			FIRST_CHARGE_FLAG				= PLAYER_FIRST_CHARGE_FLAG,
			BLUE_PRINT_UID					= PLAYER_BLUE_PRINT_UID,
			BLUE_PRINT_LOCKFLAG				= PLAYER_BLUE_PRINT_LOCKFLAG,
			KEYMAP_COMMAND_STEP				= PLAYER_KEYMAP_COMMAND_STEP,
			BEGINNER_CHALLENGE_FLAG			= PLAYER_BEGINNER_CHALLENGE_FLAG,
			SHIP_PART_STOCK_MAX_NUM			= PLAYER_SHIP_PART_STOCK_MAX_NUM,
			BLUEPRINT_STOCK_MAX_NUM			= PLAYER_BLUEPRINT_STOCK_MAX_NUM,
			JEWEL_FREE				= PLAYER_JEWEL_FREE,
			JEWEL_PURCHASED			= PLAYER_JEWEL_PURCHASED,
			SHOW_DLG				= PLAYER_SHOW_DLG,
		};
	}
}
