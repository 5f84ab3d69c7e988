/*
 * Holds two server response payloads as flat public fields, one class for the shop-ready data and
 * one for the lottery-ready data, each deriving from JSONPack. Fields share prefixes such as
 * ITEM_, SYSTEM_, TOOLCAMPAIGN_ or PLAYER_. Each GET_ function gathers one prefix group into a new
 * S_UT_ object whose members carry the same names with the prefix dropped. Both constructors are
 * empty, so every field keeps its default (null for arrays and strings, zero for numbers) until
 * something assigns it, and the getters only pass real values on when called after that filling.
 * Fields outside any getter group are read straight off the class.
 */
using Ionic.Zlib;
using System.Security.Cryptography;
using UnityEngine;

/// <summary>
/// Shop-ready payload. Getters cover the item, system, jewel shop, campaign, account, point mall
/// and reward info groups. MONTH_FEE, LIMIT_FEE, PORTAL_POINT, SALE_ID, the jewel pack fields, the
/// LIMIT_ITEM_ lists and the top-level jewel counts have no getter and are read directly.
/// </summary>
public class S_RECV_BANNER_JUMP_SHOP_READY_DATA : JSONPack
{
	/// <summary>
	/// Elements are ushort, 0 to 65535 each. GET_ITEM assigns this array to S_UT_ITEM.ID, so that
	/// member must take the same element type, because a ushort[] has no implicit conversion to an
	/// int[].
	/// </summary>
	public ushort[] ITEM_ID;									// アイテムID
	public ushort[] ITEM_NUM;									// アイテム数
	
	/// <summary>
	/// Kept as a signed int so the -1 case fits beside the day counts. Callers need to test for -1
	/// before treating the value as a count, and no getter wraps it.
	/// </summary>
	public int MONTH_FEE;										// 月額アイテムの残り日数 月額に加入していない場合 -1
	/// <summary>
	/// Same signed layout and -1 case as MONTH_FEE, and it is also read directly rather than
	/// through a getter.
	/// </summary>
	public int LIMIT_FEE;										// 超過引落し回数の残りの回数 超過引落し機能がない場合 -1
	
	/// <summary>
	/// A single int outside every getter group.
	/// </summary>
	public int PORTAL_POINT;									// ポータルポイント
	
	/// <summary>
	/// Server time arrives as a string, not a parsed date. GET_SYSTEM assigns it to SERVER_TIME
	/// without parsing it here.
	/// </summary>
	public string SYSTEM_SERVER_TIME;							// サーバー現在時刻
	/// <summary>
	/// Both SYSTEM_ flags are single bytes, so GET_SYSTEM needs byte-compatible members on
	/// S_UT_SYSTEM.
	/// </summary>
	public byte SYSTEM_SERIAL_ENABLE;							// シリアライズ制限
	public byte SYSTEM_CPU_32BIT_LIMIT;							// CPU32bit限定デバイス

	/// <summary>
	/// Byte elements range from 0 to 255, and no getter groups this list.
	/// </summary>
	public byte[] SALE_ID;										// セール情報のサンプルID
	
	/// <summary>
	/// GET_JEWEL_SHOP takes all four JEWEL_SHOP_ arrays together. Nothing here checks that they
	/// share a length, so code indexing one array by another's index has to check bounds itself.
	/// </summary>
	public int[] JEWEL_SHOP_ID;									// ジュエルショップID
	public int[] JEWEL_SHOP_NUM;								// ジュエル数
	public int[] JEWEL_SHOP_BONUS;								// ジュエルボーナス
	public int[] JEWEL_SHOP_PRICE;								// ジュエル価格
	
	/// <summary>
	/// The scalars of the JEWEL_SHOP_ group go into the same S_UT_JEWEL_SHOP as the arrays above.
	/// </summary>
	public int JEWEL_SHOP_FIRST_CHARGE_FLAG;					// 初回課金フラグ
	/// <summary>
	/// Count and limit are bytes, so each tops out at 255.
	/// </summary>
	public byte JEWEL_SHOP_JEWEL_BONUS_CNT;						//ジュエル購入数
	public byte JEWEL_SHOP_JEWEL_BONUS_LIMIT;					//ジュエル購入制限
	/// <summary>
	/// This field and the two JEWPACK_ fields use a different prefix from JEWEL_SHOP_, so
	/// GET_JEWEL_SHOP leaves them out.
	/// </summary>
	public int JEWELPACK_REMAIN_DAYS;							//ジュエルパック残り日数
	public int JEWPACK_STATUS;									// ジュエルパック状態
	
	/// <summary>
	/// The campaign block is 58 arrays, and GET_TOOLCAMPAIGN maps every one of them. The lottery
	/// class declares the same 58 with the same mapping, so an added campaign field has to be added
	/// to both classes and both getters.
	/// </summary>
	public int[] TOOLCAMPAIGN_ID;								// ツールキャンペーンID
	public byte[] TOOLCAMPAIGN_TYPE;							// キャンペーン種別
	public string[] TOOLCAMPAIGN_TITLE;							// キャンペーンタイトル
	public string[] TOOLCAMPAIGN_EXPLAIN;						// キャンペーン説明
	public int[] TOOLCAMPAIGN_SPECIAL_IMAGE_ID;					// 特別画像ID
	/// <summary>
	/// The five campaign date arrays hold raw strings, and nothing in this class parses them.
	/// </summary>
	public string[] TOOLCAMPAIGN_DATE_NOTICE;					// 特別告知日時
	public string[] TOOLCAMPAIGN_DATE_BEGIN;					// 開始日時
	public string[] TOOLCAMPAIGN_DATE_END;						// 終了日時
	public string[] TOOLCAMPAIGN_DATE_FINAL;					// 終了日時(リザルトまで受取できる期限)
	public string[] TOOLCAMPAIGN_DATE_UPDATE;					// 更新日時
	public int[] TOOLCAMPAIGN_SPECIAL_NOTICE;					// 更新フラグ
	public int[] TOOLCAMPAIGN_GROUP_ID;							// グループID
	public int[] TOOLCAMPAIGN_PRIORITY;							// 優先度
	public int[] TOOLCAMPAIGN_ITEM_PRIORITY;						// マーキング優先度
	/// <summary>
	/// There are eight target arrays, numbered 1 to 8, each mapped to the S_UT member with the same
	/// number. A ninth would need a field, a getter entry and a matching member.
	/// </summary>
	public int[] TOOLCAMPAIGN_TARGET1;							// 達成カウント1
	public int[] TOOLCAMPAIGN_TARGET2;							// 達成カウント2
	public int[] TOOLCAMPAIGN_TARGET3;							// 達成カウント3
	public int[] TOOLCAMPAIGN_TARGET4;							// 達成カウント4
	public int[] TOOLCAMPAIGN_TARGET5;							// 達成カウント5
	public int[] TOOLCAMPAIGN_TARGET6;							// 達成カウント6
	public int[] TOOLCAMPAIGN_TARGET7;							// 達成カウント7
	public int[] TOOLCAMPAIGN_TARGET8;							// 達成カウント8
	/// <summary>
	/// Each reward slot n uses four arrays: TYPE n (byte), ID n (ushort), NUM n (int) and PROB n
	/// (ushort). Slot 1 starts here and slots 2 to 8 repeat the pattern, giving 32 arrays in all.
	/// </summary>
	public byte[] TOOLCAMPAIGN_REWARD_TYPE1;					// 報酬種別1
	public ushort[] TOOLCAMPAIGN_REWARD_ID1;					// 報酬アイテムID1
	/// <summary>
	/// The count is an int while the ID is a ushort, so a reward count can go past 65535 where an
	/// ID cannot.
	/// </summary>
	public int[] TOOLCAMPAIGN_REWARD_NUM1;						// 報酬アイテム個数1
	public ushort[] TOOLCAMPAIGN_REWARD_PROB1;					// 報酬抽選指定キー1
	public byte[] TOOLCAMPAIGN_REWARD_TYPE2;					// 報酬種別2
	public ushort[] TOOLCAMPAIGN_REWARD_ID2;					// 報酬アイテムID2
	public int[] TOOLCAMPAIGN_REWARD_NUM2;						// 報酬アイテム個数2
	public ushort[] TOOLCAMPAIGN_REWARD_PROB2;					// 報酬抽選指定キー2
	public byte[] TOOLCAMPAIGN_REWARD_TYPE3;					// 報酬種別3
	public ushort[] TOOLCAMPAIGN_REWARD_ID3;					// 報酬アイテムID3
	public int[] TOOLCAMPAIGN_REWARD_NUM3;						// 報酬アイテム個数3
	public ushort[] TOOLCAMPAIGN_REWARD_PROB3;					// 報酬抽選指定キー3
	public byte[] TOOLCAMPAIGN_REWARD_TYPE4;					// 報酬種別4
	public ushort[] TOOLCAMPAIGN_REWARD_ID4;					// 報酬アイテムID4
	public int[] TOOLCAMPAIGN_REWARD_NUM4;						// 報酬アイテム個数4
	public ushort[] TOOLCAMPAIGN_REWARD_PROB4;					// 報酬抽選指定キー4
	public byte[] TOOLCAMPAIGN_REWARD_TYPE5;					// 報酬種別5
	public ushort[] TOOLCAMPAIGN_REWARD_ID5;					// 報酬アイテムID5
	public int[] TOOLCAMPAIGN_REWARD_NUM5;						// 報酬アイテム個数5
	public ushort[] TOOLCAMPAIGN_REWARD_PROB5;					// 報酬抽選指定キー5
	public byte[] TOOLCAMPAIGN_REWARD_TYPE6;					// 報酬種別6
	public ushort[] TOOLCAMPAIGN_REWARD_ID6;					// 報酬アイテムID6
	public int[] TOOLCAMPAIGN_REWARD_NUM6;						// 報酬アイテム個数6
	public ushort[] TOOLCAMPAIGN_REWARD_PROB6;					// 報酬抽選指定キー6
	public byte[] TOOLCAMPAIGN_REWARD_TYPE7;					// 報酬種別7
	public ushort[] TOOLCAMPAIGN_REWARD_ID7;					// 報酬アイテムID7
	public int[] TOOLCAMPAIGN_REWARD_NUM7;						// 報酬アイテム個数7
	public ushort[] TOOLCAMPAIGN_REWARD_PROB7;					// 報酬抽選指定キー7
	public byte[] TOOLCAMPAIGN_REWARD_TYPE8;					// 報酬種別8
	public ushort[] TOOLCAMPAIGN_REWARD_ID8;					// 報酬アイテムID8
	public int[] TOOLCAMPAIGN_REWARD_NUM8;						// 報酬アイテム個数8
	public ushort[] TOOLCAMPAIGN_REWARD_PROB8;					// 報酬抽選指定キー8
	/// <summary>
	/// The last four campaign arrays are byte flags, and like the rest they are assigned to
	/// S_UT_TOOLCAMPAIGN by name.
	/// </summary>
	public byte[] TOOLCAMPAIGN_DIRECT_TRANSIT;					// 即遷移処理
	public byte[] TOOLCAMPAIGN_BTN_TRANSIT1;					// BUTTON_TRANSIT_ID1_flag
	public byte[] TOOLCAMPAIGN_BTN_TRANSIT2;					// BUTTON_TRANSIT_ID2_flag
	public byte[] TOOLCAMPAIGN_BTN_TRANSIT3;					// BUTTON_TRANSIT_ID3_flag

	/// <summary>
	/// The account creation date stays a raw string, and GET_ACCOUNT wraps only this one field.
	/// </summary>
	public string ACCOUNT_CREATE_DATE;							// アカウント作成日時
	/// <summary>
	/// This field sits outside both the JEWEL_SHOP_ and POINTMALL_ groups, so no getter covers it.
	/// </summary>
	public int JEWPACK_TYPE;									// あみだのパック種別
	public int[] POINTMALL_ID;						// 福袋
	/// <summary>
	/// GET_POINTMALL maps this array to INDEX, next to ID, TYPE and FIX_ID.
	/// </summary>
	public int[] POINTMALL_INDEX;
	public int[] POINTMALL_TYPE;						// 福袋
	public int[] POINTMALL_FIX_ID;								// 福袋ID
	/// <summary>
	/// This is a single int, unlike the four POINTMALL_ arrays, yet GET_POINTMALL puts it in the
	/// same object as SALVAGE_PT.
	/// </summary>
	public int POINTMALL_SALVAGE_PT;							// 福袋ポイント
	
	/// <summary>
	/// GET_REWARD_INFO maps all six int arrays, and nothing here ties their lengths together.
	/// </summary>
	public int[] REWARD_INFO_TYPE;								// 報酬情報 種別
	public int[] REWARD_INFO_ID;								// 報酬情報 ID
	public int[] REWARD_INFO_NUM;								// 報酬情報 各数
	public int[] REWARD_INFO_VAR1;								// 報酬情報 バリエーション1
	public int[] REWARD_INFO_VAR2;								// 報酬情報 バリエーション2
	public int[] REWARD_INFO_VAR3;								// 報酬情報 バリエーション3
	
	/// <summary>
	/// Both lists are outside every getter, so callers read them directly.
	/// </summary>
	public int[] LIMIT_ITEM_LIST;								// 配置済み制限付き記念アイテムのリスト
	public int[] LIMIT_ITEM_COUNT;								// 配置済み制限付き記念アイテムに対する残りあと何回表示・再生できるかの数のリスト
	
	/// <summary>
	/// These are ushort, 0 to 65535, and are not part of any getter in this class.
	/// </summary>
	public ushort JEWEL_FREE;									// 無償ジュエル数
	public ushort JEWEL_PURCHASED;								// 有償ジュエル数

	//--------------------------
	//  生成、シリアライズ
	//--------------------------
	
	public S_RECV_BANNER_JUMP_SHOP_READY_DATA() {}
	
	// GET関数
	public S_UT_ITEM GET_ITEM() { return new S_UT_ITEM(){ ID = ITEM_ID, NUM = ITEM_NUM }; }
	/// <summary>
	/// Builds a new S_UT_SYSTEM from the three SYSTEM_ fields on each call. It reads the fields at
	/// call time, so a call made before they are filled yields a null SERVER_TIME and zero flags.
	/// </summary>
	public S_UT_SYSTEM GET_SYSTEM() { return new S_UT_SYSTEM(){ SERVER_TIME = SYSTEM_SERVER_TIME, SERIAL_ENABLE = SYSTEM_SERIAL_ENABLE, CPU_32BIT_LIMIT = SYSTEM_CPU_32BIT_LIMIT }; }
	/// <summary>
	/// Maps the four arrays and three scalars of the JEWEL_SHOP_ group. If JEWEL_SHOP_ID has length
	/// 3 and JEWEL_SHOP_PRICE has length 2, the object still builds, since no length check is made.
	/// </summary>
	public S_UT_JEWEL_SHOP GET_JEWEL_SHOP() { return new S_UT_JEWEL_SHOP(){ ID = JEWEL_SHOP_ID, NUM = JEWEL_SHOP_NUM, BONUS = JEWEL_SHOP_BONUS, PRICE = JEWEL_SHOP_PRICE, FIRST_CHARGE_FLAG = JEWEL_SHOP_FIRST_CHARGE_FLAG, JEWEL_BONUS_CNT = JEWEL_SHOP_JEWEL_BONUS_CNT, JEWEL_BONUS_LIMIT = JEWEL_SHOP_JEWEL_BONUS_LIMIT }; }
	/// <summary>
	/// Maps all 58 campaign arrays by name with the TOOLCAMPAIGN_ prefix dropped. The identical
	/// mapping in the lottery class has to be kept in step by hand.
	/// </summary>
	public S_UT_TOOLCAMPAIGN GET_TOOLCAMPAIGN() { return new S_UT_TOOLCAMPAIGN(){ ID = TOOLCAMPAIGN_ID, TYPE = TOOLCAMPAIGN_TYPE, TITLE = TOOLCAMPAIGN_TITLE, EXPLAIN = TOOLCAMPAIGN_EXPLAIN, SPECIAL_IMAGE_ID = TOOLCAMPAIGN_SPECIAL_IMAGE_ID, DATE_NOTICE = TOOLCAMPAIGN_DATE_NOTICE, DATE_BEGIN = TOOLCAMPAIGN_DATE_BEGIN, DATE_END = TOOLCAMPAIGN_DATE_END, DATE_FINAL = TOOLCAMPAIGN_DATE_FINAL, DATE_UPDATE = TOOLCAMPAIGN_DATE_UPDATE, SPECIAL_NOTICE = TOOLCAMPAIGN_SPECIAL_NOTICE, GROUP_ID = TOOLCAMPAIGN_GROUP_ID, PRIORITY = TOOLCAMPAIGN_PRIORITY, ITEM_PRIORITY = TOOLCAMPAIGN_ITEM_PRIORITY, TARGET1 = TOOLCAMPAIGN_TARGET1, TARGET2 = TOOLCAMPAIGN_TARGET2, TARGET3 = TOOLCAMPAIGN_TARGET3, TARGET4 = TOOLCAMPAIGN_TARGET4, TARGET5 = TOOLCAMPAIGN_TARGET5, TARGET6 = TOOLCAMPAIGN_TARGET6, TARGET7 = TOOLCAMPAIGN_TARGET7, TARGET8 = TOOLCAMPAIGN_TARGET8, REWARD_TYPE1 = TOOLCAMPAIGN_REWARD_TYPE1, REWARD_ID1 = TOOLCAMPAIGN_REWARD_ID1, REWARD_NUM1 = TOOLCAMPAIGN_REWARD_NUM1, REWARD_PROB1 = TOOLCAMPAIGN_REWARD_PROB1, REWARD_TYPE2 = TOOLCAMPAIGN_REWARD_TYPE2, REWARD_ID2 = TOOLCAMPAIGN_REWARD_ID2, REWARD_NUM2 = TOOLCAMPAIGN_REWARD_NUM2, REWARD_PROB2 = TOOLCAMPAIGN_REWARD_PROB2, REWARD_TYPE3 = TOOLCAMPAIGN_REWARD_TYPE3, REWARD_ID3 = TOOLCAMPAIGN_REWARD_ID3, REWARD_NUM3 = TOOLCAMPAIGN_REWARD_NUM3, REWARD_PROB3 = TOOLCAMPAIGN_REWARD_PROB3, REWARD_TYPE4 = TOOLCAMPAIGN_REWARD_TYPE4, REWARD_ID4 = TOOLCAMPAIGN_REWARD_ID4, REWARD_NUM4 = TOOLCAMPAIGN_REWARD_NUM4, REWARD_PROB4 = TOOLCAMPAIGN_REWARD_PROB4, REWARD_TYPE5 = TOOLCAMPAIGN_REWARD_TYPE5, REWARD_ID5 = TOOLCAMPAIGN_REWARD_ID5, REWARD_NUM5 = TOOLCAMPAIGN_REWARD_NUM5, REWARD_PROB5 = TOOLCAMPAIGN_REWARD_PROB5, REWARD_TYPE6 = TOOLCAMPAIGN_REWARD_TYPE6, REWARD_ID6 = TOOLCAMPAIGN_REWARD_ID6, REWARD_NUM6 = TOOLCAMPAIGN_REWARD_NUM6, REWARD_PROB6 = TOOLCAMPAIGN_REWARD_PROB6, REWARD_TYPE7 = TOOLCAMPAIGN_REWARD_TYPE7, REWARD_ID7 = TOOLCAMPAIGN_REWARD_ID7, REWARD_NUM7 = TOOLCAMPAIGN_REWARD_NUM7, REWARD_PROB7 = TOOLCAMPAIGN_REWARD_PROB7, REWARD_TYPE8 = TOOLCAMPAIGN_REWARD_TYPE8, REWARD_ID8 = TOOLCAMPAIGN_REWARD_ID8, REWARD_NUM8 = TOOLCAMPAIGN_REWARD_NUM8, REWARD_PROB8 = TOOLCAMPAIGN_REWARD_PROB8, DIRECT_TRANSIT = TOOLCAMPAIGN_DIRECT_TRANSIT, BTN_TRANSIT1 = TOOLCAMPAIGN_BTN_TRANSIT1, BTN_TRANSIT2 = TOOLCAMPAIGN_BTN_TRANSIT2, BTN_TRANSIT3 = TOOLCAMPAIGN_BTN_TRANSIT3 }; }
	/// <summary>
	/// Wraps a single string, ACCOUNT_CREATE_DATE, as CREATE_DATE.
	/// </summary>
	public S_UT_ACCOUNT GET_ACCOUNT() { return new S_UT_ACCOUNT(){ CREATE_DATE = ACCOUNT_CREATE_DATE }; }
	/// <summary>
	/// Takes the four POINTMALL_ arrays plus the SALVAGE_PT scalar, so the object mixes list data
	/// with one total.
	/// </summary>
	public S_UT_POINTMALL GET_POINTMALL() { return new S_UT_POINTMALL(){ ID = POINTMALL_ID, INDEX = POINTMALL_INDEX, TYPE = POINTMALL_TYPE, FIX_ID = POINTMALL_FIX_ID, SALVAGE_PT = POINTMALL_SALVAGE_PT }; }
	/// <summary>
	/// Maps the six REWARD_INFO_ arrays by name. With no data assigned, all six arrive as null.
	/// </summary>
	public S_UT_REWARD_INFO GET_REWARD_INFO() { return new S_UT_REWARD_INFO(){ TYPE = REWARD_INFO_TYPE, ID = REWARD_INFO_ID, NUM = REWARD_INFO_NUM, VAR1 = REWARD_INFO_VAR1, VAR2 = REWARD_INFO_VAR2, VAR3 = REWARD_INFO_VAR3 }; }
}

/// <summary>
/// Lottery-ready payload. Getters cover items, system, active lotteries, player, campaigns and
/// charge scout. The counts at the top, the sale lines, the event fields, the daily reset pair, the
/// top-level jewel counts and the PRIVILEGE_SCOUT lists have no getter.
/// </summary>
public class S_RECV_BANNER_JUMP_LOTTERY_READY_DATA : JSONPack
{
	/// <summary>
	/// GOLD through CARD_NUM are plain int counts that no getter includes.
	/// </summary>
	public int GOLD;													// 所持ゴールド
	/// <summary>
	/// This is separate from PLAYER_LOTTERY_POINT and EVENT_LOT_POINT, and GET_PLAYER carries only
	/// the PLAYER_ one.
	/// </summary>
	public int LOTTERY_POINT;											// 抽選ポイント
	public int BLUEPRINTS_NUM;											// 図面詳細のアイテム数
	public int SHIP_PARTS_NUM;											// 船体開発セットの所持数
	public int PRESENT_NUM;												// プレゼントの所持数
	public int CARD_NUM;												// カード数
	
	/// <summary>
	/// The same ITEM_ pair as in the shop class, mapped by an identical GET_ITEM.
	/// </summary>
	public ushort[] ITEM_ID;											// アイテムID
	public ushort[] ITEM_NUM;											// アイテム所持数
	
	public string SYSTEM_SERVER_TIME;									// サーバー現在時刻
	public byte SYSTEM_SERIAL_ENABLE;									// シリアライズ制限
	public byte SYSTEM_CPU_32BIT_LIMIT;									// CPU32bit限定デバイス

	/// <summary>
	/// The sale data is split across SCOUT_SALE with SCOUT_SALE_PRICE and LOT_SALE with
	/// LOT_SALE_PRICE. The lines are ushort and the prices int, and no getter groups them.
	/// </summary>
	public ushort[] SCOUT_SALE;											// 限定適性検査ガチャ対象ライン
	public ushort[] LOT_SALE;											// 枠数拡張対象ライン
	
	/// <summary>
	/// GET_ACTIVE_LOT takes the four ACTIVE_LOT_ arrays together, and no length check ties them to
	/// one another.
	/// </summary>
	public int[] ACTIVE_LOT_ID;											// 実行可能な限定適性検査IDのリスト
	public int[] ACTIVE_LOT_CATEGORY;									// カテゴリのリスト
	public int[] ACTIVE_LOT_PRICE;										// 適性検査にかかるコストのリスト
	public string[] ACTIVE_LOT_DATE_END;								// 期限終了時刻のリスト
	
	/// <summary>
	/// Two ushorts that are read directly, since no getter exists for the EVENT_ prefix.
	/// </summary>
	public ushort EVENT_ID;												// イベントID
	public ushort EVENT_LOT_POINT;										// 抽選ポイント
	
	public int[] SCOUT_SALE_PRICE;										// 割引額
	public int[] LOT_SALE_PRICE;										// 割引額
	
	/// <summary>
	/// Start of the 54-field PLAYER_ block, every one of which GET_PLAYER maps.
	/// </summary>
	public string PLAYER_NAME;											// 自分の名前
	public string PLAYER_SELF_INTRODUCTION;								// プレイヤー一言コメント
	/// <summary>
	/// Current and maximum water are ushort, 0 to 65535 each. Nothing here checks that NOW stays at
	/// or below MAX.
	/// </summary>
	public ushort PLAYER_WATER_NOW;										// 所持造水
	public ushort PLAYER_WATER_MAX;										// 最大造水
	/// <summary>
	/// Both food counts are bytes, so each tops out at 255.
	/// </summary>
	public byte PLAYER_FOOD_NOW;										// レーション所持量
	public byte PLAYER_FOOD_MAX;										// レーション最大量
	public int PLAYER_SILVER;											// 所持シルバー
	public ushort PLAYER_MILEAGE;										// マイレージ
	public int PLAYER_WATER_TO_RECOVER;									// 造水回復値
	public int PLAYER_LOTTERY_POINT;									// 抽選ポイント
	public int PLAYER_CARD_MAX_NUM;										// 現在のカード枠数
	public int PLAYER_CARD_MAX;											// カードを持てる最大数
	/// <summary>
	/// Level and max level are bytes (0 to 255), while EXP and EXP_ADD beside them are int.
	/// </summary>
	public byte PLAYER_LEVEL;											// プレイヤーLv
	public byte PLAYER_MAX_LEVEL;										// プレイヤーLv 最大
	public int PLAYER_EXP;												// プレイヤーの現在の経験値
	public int PLAYER_EXP_ADD;											// 次のレベルアップに必要なEXP
	/// <summary>
	/// The three BluePrint arrays have different element types: ushort here, ulong for the UIDs and
	/// byte for the lock flags. GET_PLAYER passes all three by name.
	/// </summary>
	public ushort[] PLAYER_BLUE_PRINT;									// BluePrint
	public int PLAYER_MATERIAL_SHIP;									// 誘導挺材料
	public int PLAYER_MATERIAL_SHIP_MAX;								// 誘導挺材料最大数
	public byte PLAYER_MATERIAL_REPAIR;									// 修理材材料
	public ushort PLAYER_DIG_POINT;										// 探索プラチナ
	public byte PLAYER_EXEC_FLAG;										// 探索フラグ
	public byte PLAYER_NOTICE_FREE_LOT;									// 無料ガチャ告知
	public ushort PLAYER_NOTICE_FRIEND_NUM;								// フレンド未読メッセージ
	public ushort PLAYER_NOTICE_PRESENT_NUM;							// プレゼント未取得量
	public byte PLAYER_NOTICE_RENTAL_RETURN;							// レンタル返却概要
	public byte PLAYER_NOTICE_DAILY_QUEST;								// 本日のクエストが更新された
	public int PLAYER_NOTICE_BUNDLE_REWARD_NUM;							// 一括受取可能アイテム数
	public byte PLAYER_NOTICE_SALVAGE_SHOP_RESET;						// 資源交換所が更新
	public int PLAYER_FEVER_RUIN_ID;									// フィーバーID
	public string PLAYER_FEVER_END_DATE;								// フィーバー終了時刻
	public int PLAYER_TOTAL_LOGIN_DAY;									// 累計ログイン日数
	public byte PLAYER_CARD_STOCK_MAX_NUM;								// 艦娘カードストック最大数
	public byte PLAYER_SHIP_STOCK_MAX_NUM;								// 船体パーツストック最大数
	public int PLAYER_CARPENTER_POSITION;							// 現在設定されている大工が建造担当する枠
	public byte PLAYER_TUTORIAL_FLAG;									// チュートリアル進捗
	public byte PLAYER_SYSTEM_LEVEL_CAP;								// システム上限開放レベル
	public byte PLAYER_LADDER_PVP_HINT;									// p―ブル通知数
	public int PLAYER_VIP_LEVEL;										// VIPレベル
	public byte PLAYER_VIP_FREE_FLAG;									// 報酬受取済みフラグ
	public int PLAYER_FREE_VITAL_NUM;									// お料理スキップのみで実行できる数
	public int PLAYER_FREE_GACHA_NUM;									// ガチャスキップのみで実行できる数
	public int PLAYER_FREE_DIG_NUM;										// 発掘スキップのみで実行できる数
	public int PLAYER_FREE_PVP_NUM;										// 演習スキップのみで実行できる数
	public int PLAYER_FIRST_CHARGE_FLAG;								// 初回課金フラグ
	/// <summary>
	/// Each ulong element is a 64-bit unsigned value, up to 18446744073709551615.
	/// </summary>
	public ulong[] PLAYER_BLUE_PRINT_UID;								// BluePrintUID
	public byte[] PLAYER_BLUE_PRINT_LOCKFLAG;							// BluePrintLOCK
	public byte PLAYER_KEYMAP_COMMAND_STEP;								// キーマップコマンド入力時のステップ
	public int PLAYER_BEGINNER_CHALLENGE_FLAG;							// ビギナーチャレンジ開放フラグ
	public byte PLAYER_SHIP_PART_STOCK_MAX_NUM;							// 船体パーツストック最大数
	public byte PLAYER_BLUEPRINT_STOCK_MAX_NUM;							// 装備ストック最大数
	/// <summary>
	/// GET_PLAYER uses these PLAYER_JEWEL_ fields, not the top-level JEWEL_FREE and JEWEL_PURCHASED
	/// further down, which stay outside every getter.
	/// </summary>
	public ushort PLAYER_JEWEL_FREE;									// 無償ジュエル数
	public ushort PLAYER_JEWEL_PURCHASED;								// 有償ジュエル数
	public byte PLAYER_SHOW_DLG;										// 始動用ダイアログ表示
	
	/// <summary>
	/// Read directly, since no getter covers the DAILY_ pair and this class never compares the
	/// count against the limit.
	/// </summary>
	public int DAILY_COUNT;												// 毎日リセット回数 現在
	public int DAILY_LIMIT;												// 毎日リセット回数 リミット
	
	/// <summary>
	/// The same 58 campaign arrays as in the shop class, mapped by an identical GET_TOOLCAMPAIGN.
	/// </summary>
	public int[] TOOLCAMPAIGN_ID;										// ツールキャンペーンID
	public byte[] TOOLCAMPAIGN_TYPE;									// キャンペーン種別
	public string[] TOOLCAMPAIGN_TITLE;									// キャンペーンタイトル
	public string[] TOOLCAMPAIGN_EXPLAIN;								// キャンペーン説明
	public int[] TOOLCAMPAIGN_SPECIAL_IMAGE_ID;							// 特別画像ID
	public string[] TOOLCAMPAIGN_DATE_NOTICE;							// 特別告知日時
	public string[] TOOLCAMPAIGN_DATE_BEGIN;							// 開始日時
	public string[] TOOLCAMPAIGN_DATE_END;								// 終了日時
	public string[] TOOLCAMPAIGN_DATE_FINAL;							// 終了日時(リザルトまで受取できる期限)
	public string[] TOOLCAMPAIGN_DATE_UPDATE;							// 更新日時
	public int[] TOOLCAMPAIGN_SPECIAL_NOTICE;							// 更新フラグ
	public int[] TOOLCAMPAIGN_GROUP_ID;									// グループID
	public int[] TOOLCAMPAIGN_PRIORITY;									// 優先度
	public int[] TOOLCAMPAIGN_ITEM_PRIORITY;							// マーキング優先度
	public int[] TOOLCAMPAIGN_TARGET1;									// 達成カウント1
	public int[] TOOLCAMPAIGN_TARGET2;									// 達成カウント2
	public int[] TOOLCAMPAIGN_TARGET3;									// 達成カウント3
	public int[] TOOLCAMPAIGN_TARGET4;									// 達成カウント4
	public int[] TOOLCAMPAIGN_TARGET5;									// 達成カウント5
	public int[] TOOLCAMPAIGN_TARGET6;									// 達成カウント6
	public int[] TOOLCAMPAIGN_TARGET7;									// 達成カウント7
	public int[] TOOLCAMPAIGN_TARGET8;									// 達成カウント8
	public byte[] TOOLCAMPAIGN_REWARD_TYPE1;							// 報酬種別1
	public ushort[] TOOLCAMPAIGN_REWARD_ID1;							// 報酬アイテムID1
	public int[] TOOLCAMPAIGN_REWARD_NUM1;								// 報酬アイテム個数1
	public ushort[] TOOLCAMPAIGN_REWARD_PROB1;							// 報酬抽選指定キー1
	public byte[] TOOLCAMPAIGN_REWARD_TYPE2;							// 報酬種別2
	public ushort[] TOOLCAMPAIGN_REWARD_ID2;							// 報酬アイテムID2
	public int[] TOOLCAMPAIGN_REWARD_NUM2;								// 報酬アイテム個数2
	public ushort[] TOOLCAMPAIGN_REWARD_PROB2;							// 報酬抽選指定キー2
	public byte[] TOOLCAMPAIGN_REWARD_TYPE3;							// 報酬種別3
	public ushort[] TOOLCAMPAIGN_REWARD_ID3;							// 報酬アイテムID3
	public int[] TOOLCAMPAIGN_REWARD_NUM3;								// 報酬アイテム個数3
	public ushort[] TOOLCAMPAIGN_REWARD_PROB3;							// 報酬抽選指定キー3
	public byte[] TOOLCAMPAIGN_REWARD_TYPE4;							// 報酬種別4
	public ushort[] TOOLCAMPAIGN_REWARD_ID4;							// 報酬アイテムID4
	public int[] TOOLCAMPAIGN_REWARD_NUM4;								// 報酬アイテム個数4
	public ushort[] TOOLCAMPAIGN_REWARD_PROB4;							// 報酬抽選指定キー4
	public byte[] TOOLCAMPAIGN_REWARD_TYPE5;							// 報酬種別5
	public ushort[] TOOLCAMPAIGN_REWARD_ID5;							// 報酬アイテムID5
	public int[] TOOLCAMPAIGN_REWARD_NUM5;								// 報酬アイテム個数5
	public ushort[] TOOLCAMPAIGN_REWARD_PROB5;							// 報酬抽選指定キー5
	public byte[] TOOLCAMPAIGN_REWARD_TYPE6;							// 報酬種別6
	public ushort[] TOOLCAMPAIGN_REWARD_ID6;							// 報酬アイテムID6
	public int[] TOOLCAMPAIGN_REWARD_NUM6;								// 報酬アイテム個数6
	public ushort[] TOOLCAMPAIGN_REWARD_PROB6;							// 報酬抽選指定キー6
	public byte[] TOOLCAMPAIGN_REWARD_TYPE7;							// 報酬種別7
	public ushort[] TOOLCAMPAIGN_REWARD_ID7;							// 報酬アイテムID7
	public int[] TOOLCAMPAIGN_REWARD_NUM7;								// 報酬アイテム個数7
	public ushort[] TOOLCAMPAIGN_REWARD_PROB7;							// 報酬抽選指定キー7
	public byte[] TOOLCAMPAIGN_REWARD_TYPE8;							// 報酬種別8
	public ushort[] TOOLCAMPAIGN_REWARD_ID8;							// 報酬アイテムID8
	public int[] TOOLCAMPAIGN_REWARD_NUM8;								// 報酬アイテム個数8
	public ushort[] TOOLCAMPAIGN_REWARD_PROB8;							// 報酬抽選指定キー8
	public byte[] TOOLCAMPAIGN_DIRECT_TRANSIT;							// 即遷移処理
	public byte[] TOOLCAMPAIGN_BTN_TRANSIT1;								// BUTTON_TRANSIT_ID1_flag
	public byte[] TOOLCAMPAIGN_BTN_TRANSIT2;								// BUTTON_TRANSIT_ID2_flag
	public byte[] TOOLCAMPAIGN_BTN_TRANSIT3;								// BUTTON_TRANSIT_ID3_flag
	
	/// <summary>
	/// Group IDs are ushort and points are int. GET_CHARGE_SCOUT takes these two arrays plus the
	/// two scalars below.
	/// </summary>
	public ushort[] CHARGE_SCOUT_GROUP_ID;								// 追加報酬ID
	public int[] CHARGE_SCOUT_POINT;									// 累計人材ポイント
	public int CHARGE_SCOUT_TARGET_LOT_ID;								// キャンペーン対象の枠ID
	public int CHARGE_SCOUT_ADD_POINT;									// 適性検査対象のキャンペーン時の追加ポイント
	/// <summary>
	/// Top-level jewel counts, separate from the PLAYER_JEWEL_ pair and read directly.
	/// </summary>
	public ushort JEWEL_FREE;											// 無償ジュエル数
	public ushort JEWEL_PURCHASED;										// 有償ジュエル数
	
	/// <summary>
	/// No getter covers PRIVILEGE_SCOUT, so both lists are read directly.
	/// </summary>
	public int[] PRIVILEGE_SCOUT;										// 特務ガチャ
	public int[] PRIVILEGE_SCOUT_PRICE;									// 特務ガチャ割引額リスト
	
	//--------------------------
	//  生成、シリアライズ
	//--------------------------
	
	public S_RECV_BANNER_JUMP_LOTTERY_READY_DATA() {}
	
	// GET関数
	public S_UT_ITEM GET_ITEM() { return new S_UT_ITEM(){ ID = ITEM_ID, NUM = ITEM_NUM }; }
	/// <summary>
	/// Same three-field SYSTEM_ mapping as in the shop class, building a new object on each call.
	/// </summary>
	public S_UT_SYSTEM GET_SYSTEM() { return new S_UT_SYSTEM(){ SERVER_TIME = SYSTEM_SERVER_TIME, SERIAL_ENABLE = SYSTEM_SERIAL_ENABLE, CPU_32BIT_LIMIT = SYSTEM_CPU_32BIT_LIMIT }; }
	/// <summary>
	/// Maps the four ACTIVE_LOT_ arrays, and DATE_END stays a string array.
	/// </summary>
	public S_UT_ACTIVE_LOT GET_ACTIVE_LOT() { return new S_UT_ACTIVE_LOT(){ ID = ACTIVE_LOT_ID, CATEGORY = ACTIVE_LOT_CATEGORY, PRICE = ACTIVE_LOT_PRICE, DATE_END = ACTIVE_LOT_DATE_END }; }
	/// <summary>
	/// Maps all 54 PLAYER_ fields into S_UT_PLAYER. A player field added above has to be added here
	/// too, or the object never receives it.
	/// </summary>
	public S_UT_PLAYER GET_PLAYER() { return new S_UT_PLAYER(){ NAME = PLAYER_NAME, SELF_INTRODUCTION = PLAYER_SELF_INTRODUCTION, WATER_NOW = PLAYER_WATER_NOW, WATER_MAX = PLAYER_WATER_MAX, FOOD_NOW = PLAYER_FOOD_NOW, FOOD_MAX = PLAYER_FOOD_MAX, SILVER = PLAYER_SILVER, MILEAGE = PLAYER_MILEAGE, WATER_TO_RECOVER = PLAYER_WATER_TO_RECOVER, LOTTERY_POINT = PLAYER_LOTTERY_POINT, CARD_MAX_NUM = PLAYER_CARD_MAX_NUM, CARD_MAX = PLAYER_CARD_MAX, LEVEL = PLAYER_LEVEL, MAX_LEVEL = PLAYER_MAX_LEVEL, EXP = PLAYER_EXP, EXP_ADD = PLAYER_EXP_ADD, BLUE_PRINT = PLAYER_BLUE_PRINT, MATERIAL_SHIP = PLAYER_MATERIAL_SHIP, MATERIAL_SHIP_MAX = PLAYER_MATERIAL_SHIP_MAX, MATERIAL_REPAIR = PLAYER_MATERIAL_REPAIR, DIG_POINT = PLAYER_DIG_POINT, EXEC_FLAG = PLAYER_EXEC_FLAG, NOTICE_FREE_LOT = PLAYER_NOTICE_FREE_LOT, NOTICE_FRIEND_NUM = PLAYER_NOTICE_FRIEND_NUM, NOTICE_PRESENT_NUM = PLAYER_NOTICE_PRESENT_NUM, NOTICE_RENTAL_RETURN = PLAYER_NOTICE_RENTAL_RETURN, NOTICE_DAILY_QUEST = PLAYER_NOTICE_DAILY_QUEST, NOTICE_BUNDLE_REWARD_NUM = PLAYER_NOTICE_BUNDLE_REWARD_NUM, NOTICE_SALVAGE_SHOP_RESET = PLAYER_NOTICE_SALVAGE_SHOP_RESET, FEVER_RUIN_ID = PLAYER_FEVER_RUIN_ID, FEVER_END_DATE = PLAYER_FEVER_END_DATE, TOTAL_LOGIN_DAY = PLAYER_TOTAL_LOGIN_DAY, CARD_STOCK_MAX_NUM = PLAYER_CARD_STOCK_MAX_NUM, SHIP_STOCK_MAX_NUM = PLAYER_SHIP_STOCK_MAX_NUM, CARPENTER_POSITION = PLAYER_CARPENTER_POSITION, TUTORIAL_FLAG = PLAYER_TUTORIAL_FLAG, SYSTEM_LEVEL_CAP = PLAYER_SYSTEM_LEVEL_CAP, LADDER_PVP_HINT = PLAYER_LADDER_PVP_HINT, VIP_LEVEL = PLAYER_VIP_LEVEL, VIP_FREE_FLAG = PLAYER_VIP_FREE_FLAG, FREE_VITAL_NUM = PLAYER_FREE_VITAL_NUM, FREE_GACHA_NUM = PLAYER_FREE_GACHA_NUM, FREE_DIG_NUM = PLAYER_FREE_DIG_NUM, FREE_PVP_NUM = PLAYER_FREE_PVP_NUM, FIRST_CHARGE_FLAG = PLAYER_FIRST_CHARGE_FLAG, BLUE_PRINT_UID = PLAYER_BLUE_PRINT_UID, BLUE_PRINT_LOCKFLAG = PLAYER_BLUE_PRINT_LOCKFLAG, KEYMAP_COMMAND_STEP = PLAYER_KEYMAP_COMMAND_STEP, BEGINNER_CHALLENGE_FLAG = PLAYER_BEGINNER_CHALLENGE_FLAG, SHIP_PART_STOCK_MAX_NUM = PLAYER_SHIP_PART_STOCK_MAX_NUM, BLUEPRINT_STOCK_MAX_NUM = PLAYER_BLUEPRINT_STOCK_MAX_NUM, JEWEL_FREE = PLAYER_JEWEL_FREE, JEWEL_PURCHASED = PLAYER_JEWEL_PURCHASED, SHOW_DLG = PLAYER_SHOW_DLG}; }
	/// <summary>
	/// Maps the same 58 campaign arrays as the shop class's getter, field for field.
	/// </summary>
	public S_UT_TOOLCAMPAIGN GET_TOOLCAMPAIGN() { return new S_UT_TOOLCAMPAIGN(){ ID = TOOLCAMPAIGN_ID, TYPE = TOOLCAMPAIGN_TYPE, TITLE = TOOLCAMPAIGN_TITLE, EXPLAIN = TOOLCAMPAIGN_EXPLAIN, SPECIAL_IMAGE_ID = TOOLCAMPAIGN_SPECIAL_IMAGE_ID, DATE_NOTICE = TOOLCAMPAIGN_DATE_NOTICE, DATE_BEGIN = TOOLCAMPAIGN_DATE_BEGIN, DATE_END = TOOLCAMPAIGN_DATE_END, DATE_FINAL = TOOLCAMPAIGN_DATE_FINAL, DATE_UPDATE = TOOLCAMPAIGN_DATE_UPDATE, SPECIAL_NOTICE = TOOLCAMPAIGN_SPECIAL_NOTICE, GROUP_ID = TOOLCAMPAIGN_GROUP_ID, PRIORITY = TOOLCAMPAIGN_PRIORITY, ITEM_PRIORITY = TOOLCAMPAIGN_ITEM_PRIORITY, TARGET1 = TOOLCAMPAIGN_TARGET1, TARGET2 = TOOLCAMPAIGN_TARGET2, TARGET3 = TOOLCAMPAIGN_TARGET3, TARGET4 = TOOLCAMPAIGN_TARGET4, TARGET5 = TOOLCAMPAIGN_TARGET5, TARGET6 = TOOLCAMPAIGN_TARGET6, TARGET7 = TOOLCAMPAIGN_TARGET7, TARGET8 = TOOLCAMPAIGN_TARGET8, REWARD_TYPE1 = TOOLCAMPAIGN_REWARD_TYPE1, REWARD_ID1 = TOOLCAMPAIGN_REWARD_ID1, REWARD_NUM1 = TOOLCAMPAIGN_REWARD_NUM1, REWARD_PROB1 = TOOLCAMPAIGN_REWARD_PROB1, REWARD_TYPE2 = TOOLCAMPAIGN_REWARD_TYPE2, REWARD_ID2 = TOOLCAMPAIGN_REWARD_ID2, REWARD_NUM2 = TOOLCAMPAIGN_REWARD_NUM2, REWARD_PROB2 = TOOLCAMPAIGN_REWARD_PROB2, REWARD_TYPE3 = TOOLCAMPAIGN_REWARD_TYPE3, REWARD_ID3 = TOOLCAMPAIGN_REWARD_ID3, REWARD_NUM3 = TOOLCAMPAIGN_REWARD_NUM3, REWARD_PROB3 = TOOLCAMPAIGN_REWARD_PROB3, REWARD_TYPE4 = TOOLCAMPAIGN_REWARD_TYPE4, REWARD_ID4 = TOOLCAMPAIGN_REWARD_ID4, REWARD_NUM4 = TOOLCAMPAIGN_REWARD_NUM4, REWARD_PROB4 = TOOLCAMPAIGN_REWARD_PROB4, REWARD_TYPE5 = TOOLCAMPAIGN_REWARD_TYPE5, REWARD_ID5 = TOOLCAMPAIGN_REWARD_ID5, REWARD_NUM5 = TOOLCAMPAIGN_REWARD_NUM5, REWARD_PROB5 = TOOLCAMPAIGN_REWARD_PROB5, REWARD_TYPE6 = TOOLCAMPAIGN_REWARD_TYPE6, REWARD_ID6 = TOOLCAMPAIGN_REWARD_ID6, REWARD_NUM6 = TOOLCAMPAIGN_REWARD_NUM6, REWARD_PROB6 = TOOLCAMPAIGN_REWARD_PROB6, REWARD_TYPE7 = TOOLCAMPAIGN_REWARD_TYPE7, REWARD_ID7 = TOOLCAMPAIGN_REWARD_ID7, REWARD_NUM7 = TOOLCAMPAIGN_REWARD_NUM7, REWARD_PROB7 = TOOLCAMPAIGN_REWARD_PROB7, REWARD_TYPE8 = TOOLCAMPAIGN_REWARD_TYPE8, REWARD_ID8 = TOOLCAMPAIGN_REWARD_ID8, REWARD_NUM8 = TOOLCAMPAIGN_REWARD_NUM8, REWARD_PROB8 = TOOLCAMPAIGN_REWARD_PROB8, DIRECT_TRANSIT = TOOLCAMPAIGN_DIRECT_TRANSIT, BTN_TRANSIT1 = TOOLCAMPAIGN_BTN_TRANSIT1, BTN_TRANSIT2 = TOOLCAMPAIGN_BTN_TRANSIT2, BTN_TRANSIT3 = TOOLCAMPAIGN_BTN_TRANSIT3}; }
	/// <summary>
	/// Maps two arrays and two scalars of the CHARGE_SCOUT_ group. Called before filling, it yields
	/// null GROUP_ID and POINT and zero for both scalars.
	/// </summary>
	public S_UT_CHARGE_SCOUT GET_CHARGE_SCOUT() { return new S_UT_CHARGE_SCOUT(){ GROUP_ID = CHARGE_SCOUT_GROUP_ID, POINT = CHARGE_SCOUT_POINT, TARGET_LOT_ID = CHARGE_SCOUT_TARGET_LOT_ID, ADD_POINT = CHARGE_SCOUT_ADD_POINT}; }
}
