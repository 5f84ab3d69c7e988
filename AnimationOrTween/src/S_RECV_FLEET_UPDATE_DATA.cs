using UnityEngine;
using System;
using System.Security.Cryptography;

/// <summary>
/// Flat packet from the server's fleet update; each group of prefixed fields (FLEET_, QUEST_,
/// CARD_, SHIP_, PRESET_, PLAYER_) is copied by its matching GET_ method into the client's own
/// structure. The field names are the keys the payload is read into, so renaming one here loses
/// that value.
/// </summary>
public class S_RECV_FLEET_UPDATE_DATA : JSONPack
{
    /// <summary>
    /// 艦隊マスタ
    /// </summary>
	public int        FLEET_POINT_ID;            //艦隊座標ID
	public byte       FLEET_SEAMAP_ID;           //海図ID
	public ushort     FLEET_STAY_X;              //停止X
	public ushort     FLEET_STAY_Y;              //停止Y
	public byte       FLEET_FORMATION;           //陣形ID
	public byte       FLEET_ACTIVE;              //アクティブフラグ (0:艦隊編成可 1:座礁中)
	/// <summary>
	/// The fleet arrays are indexed by slot from 0. The three captain arrays hold one captain per
	/// action pattern, so they are read side by side with this array.
	/// </summary>
	public UInt64[]   FLEET_SHIP_UID;            //配属艦船（UID）0オリジン
	public UInt64[]   FLEET_CAP_UID_AP;          //艦長（UID）0オリジン 行動パターンごと
	public UInt64[]   FLEET_CAP_UID_CP;          //艦長（UID）0オリジン 行動パターンごと
	public UInt64[]   FLEET_CAP_UID_BP;          //艦長（UID）0オリジン 行動パターンごと
	public byte       FLEET_MORAL;               //兵の士気 0-100
	public int        FLEET_LAST_PONT_ID;        //最寄りの船泊ID
	public byte       FLEET_SNEAK_FLAG;          //隠密フラグ 敵に見つかるかどうか
	public int[]      FLEET_OFFICER_COLLECTION_ID;//乗船オフィサーのコレクションID 0オリジン

    /// <summary>
    /// クエストマスタ
    /// </summary>
	public int[]      QUEST_ID;
    /// <summary>
    /// The QUEST_ arrays are parallel: index i of each describes the same quest. QUEST_CLEAR_ID is
    /// the exception and is a separate list of cleared IDs.
    /// </summary>
    public byte[]     QUEST_PROC;
	public byte[]     QUEST_RESULT;
	public ushort[]   QUEST_PARAM;
	public int[]      QUEST_CLEAR_ID;            //過去受けたクエストのクリア済みID
	public string[]   QUEST_ACCEPT_DATE;

	/// <summary>
	///  船員マスタ
	/// </summary>
	public UInt64[]   CARD_UID;                  //0オリジン
	/// <summary>
	/// All CARD_ arrays are parallel to CARD_UID. Index i in any of them belongs to the card whose
	/// UID is CARD_UID[i], so they must keep the same length and order.
	/// </summary>
	public int[]      CARD_ID;                   //0オリジン
	public byte[]     CARD_LV;                   //レベル（加算レベル）
	public byte[]     CARD_BREAK_COUNT;          //限界突破回数 (unused)
	public byte[]     CARD_DEEDS;                //功勲レベル　（加算レベル）
	public ushort[]   CARD_EXP;                  //    今レベル経験値
	public ushort[]   CARD_SKILL;                //    現スキル繰り上がった分が反映できない。次ランクに繰り上がらないように
	public byte[]     CARD_SKILL_LV;             //    スキルレベル（マスタLVを含む)
	/// <summary>
	/// The values here are the ones listed in the comment above. Other screens also read this field
	/// as a shop status ID.
	/// </summary>
	public byte[]     CARD_FLAG;                 //    状態(起用、不用。施設（酒場、酒場経営_部長）  1 使われている船員,2 不使用,3 酒場,4 酒場カウンター前,5 酒場テーブル前,6 事務所)
	                                             //　status id in shop ctrl
	public byte[]     CARD_BONUS;                //　追加効果（値は、武道大会も含んだ獲得ボーナス）：
	public byte[]     CARD_BRING_COST;           //    起用コスト（マスタ＋付帯効果）
	public int[]      CARD_AWAKE_COST;           //    grewth cost using silver
	public ushort[]   CARD_FIRE_NP;              //　解雇金（将来のために・・・ローカルは0)
	public byte[]     CARD_LOCK_FLAG;            //    ロックフラグ
	public byte[]     CARD_SKILL_POINT;          //    スキルポイントレベル（99まで）
	/// <summary>
	/// Bit flags that mark which presets use this card. The same layout is used by
	/// SHIP_PRESET_FLAG.
	/// </summary>
	public byte[]     CARD_PRESET_FLAG;          //　プリセット時に使う船員を判別するビットフラグ（PRESET01フラグ）
	public int[]      CARD_TMSTAMP;



	/// <summary>
	/// 船体マスタ
	/// </summary>
	public UInt64[]   SHIP_UID;                  //0オリジン
	/// <summary>
	/// All SHIP_ arrays are parallel to SHIP_UID, so index i of each describes the same ship.
	/// </summary>
	public ushort[]   SHIP_KIND_ID;              //種別ID // ship ID at shipyard
	public string[]   SHIP_NAME;                 //船名　//ship name at shipyard
	public byte[]     SHIP_CONDITION;            //  コンディション(0:良好,1:曳航へ,2:座礁へ,3:沈没へ,4:曳航中,5:座礁中,6:沈没中,7:航海大会へ,8:航海大会中,9:破砕海域へ,10:破砕海域中) 
	public ushort[]   SHIP_CREW;                 //   乗組員数
	public byte[]     SHIP_STATE;                //　ステータス(未使用。将来のため)
	public byte[]     SHIP_PRESET_FLAG;          //　プリセット時に使う船体を判別するビットフラグ（PRESET01フラグ）
	/// <summary>
	/// The MAX_ fields are not used when stats come from the ship master, so their values only
	/// matter when no master is looked up.
	/// </summary>
	public byte[]     SHIP_MAX__PARTS;           //　パーツ最大数（船マスタ取得する場合使われない）
	/// <summary>
	/// There are eight fixed part slots, one array per slot, each indexed like SHIP_UID.
	/// </summary>
	public UInt64[]   SHIP_PARTS1UID;            //   装備パーツUID スロット1
	public UInt64[]   SHIP_PARTS2UID;            //   装備パーツUID スロット2
	public UInt64[]   SHIP_PARTS3UID;            //   装備パーツUID スロット3
	public UInt64[]   SHIP_PARTS4UID;            //   装備パーツUID スロット4
	public UInt64[]   SHIP_PARTS5UID;            //   装備パーツUID スロット5
	public UInt64[]   SHIP_PARTS6UID;            //   装備パーツUID スロット6
	public UInt64[]   SHIP_PARTS7UID;            //   装備パーツUID スロット7
	public UInt64[]   SHIP_PARTS8UID;            //   装備パーツUID スロット8
	public int[]      SHIP_SYMBOL_COL;           //　 マーク色  mark color
	public int[]      SHIP_SAIL_COL;             //　 帆カラー  ship sail color
	public int[]      SHIP_BODY_COL;             //　 船体カラー  ship body color
	public ushort[]   SHIP_MAX_CARGO;            //　最大荷物量（船マスタ取得する場合使われない) max capacity
	public ushort[]   SHIP_MAX_DURABILITY;       //　最大船体強度（船マスタ取得する場合使われない） max life
	public ushort[]   SHIP_MAX_CREW;             //　最大クルー数（船マスタ取得する場合使われない） max crew number
	public byte[]     SHIP_MAX_CRUSERANGE;       //　最大航海距離（仮）（船マスタ取得する場合使われない） max cruise distance
	public ushort[]   SHIP_ATTACK;               //　船体攻撃力　ship attack power
	public byte[]     SHIP_DEFENSE;              //　船体防御力   ship defence power
	public byte[]     SHIP_ATTR;                 //    属性  ship attribute
	public ushort[]   SHIP_CARGO;                //    現荷物量  current cargo
	public ushort[]   SHIP_CRUSERANGE;           //    現航海距離（仮）  current cruse distance
	public byte[]     SHIP_WAVE_RESIST_VAL;      //    波で流される抵抗値   wave resist value
	public ushort[]   SHIP_SKILL_ID1;            //    メイン関数の船員id（初期＋船員獲得したパラ）  main crew id
    public ushort[]   SHIP_SKILL_ID2;            //    サブ関数の船員id（初期＋船員獲得したパラ）  sub crew1 id
	public ushort[]   SHIP_SKILL_ID3;            //    サブ関数の船員id（初期＋船員獲得したパラ）　sub crew2 id
	public UInt64[]   SHIP_EMBLEM_UID;           //    エンブレムUID
	/// <summary>
	/// The refit count can be negative, within -999 to 999, so it needs a signed type.
	/// </summary>
	public int[]      SHIP_ENHANCE_NUM;          //    改修回数　(-999 - 999)  refitting number
	public int[]      SHIP_ENHANCE_DUR;          //    改修強化値　durability
	public int[]      SHIP_ENHANCE_CRUISE;       //    改修強化値　cruise distance
	public int[]      SHIP_ENHANCE_CARGO;        //    改修強化値　capacity
	public int[]      SHIP_ENHANCE_CREW;         //    改修強化値　crew number (limit)
	public int[]      SHIP_ENHANCE_ATTACK;       //    改修強化値　attack power
	public int[]      SHIP_ENHANCE_DEFENCE;      //    改修強化値　defence power
	public int[]      SHIP_ENHANCE_DEF_SHORT;    //    改修強化値　defence close power
	public int[]      SHIP_ENHANCE_DEF_MIDDLE;   //    改修強化値　defence middle power
	public int[]      SHIP_ENHANCE_DEF_LONG;     //    改修強化値　defence long power
	/// <summary>
	/// A single value for the whole packet, not one per ship.
	/// </summary>
	public int        SHIP_REBUILD_LIMIT;        //    現在改装限界値


	/// <summary>
	///  プリセットマスタ
	/// </summary>
	public byte       PRESET_IS_ENABLE;          //    プリセット適用してよいか  (実質不要になり不要。0がセットされている)
	/// <summary>
	/// The stock, limit and current number are counted from 1, but PRESET_INDEX is counted from 0.
	/// Convert between them when using one to index the other.
	/// </summary>
	public byte       PRESET_PRESET_STOCK;       //   プリセット数量　1オリジン
	public byte       PRESET_PRESET_STOCK_LIMIT; //   プリセット保持限界値　1オリジン
	public byte       PRESET_PRESET_NO;          //   使用しているプリセット番号　1オリジン
	public byte[]     PRESET_INDEX;              //   プリセットのインデックス番号　0オリジン
	public string[]   PRESET_NAME;               //    プリセット名（20文字）
    public UInt64[]   PRESET_SHIP_UID;           //    編成艦船（UID）0オリジン
    public UInt64[]   PRESET_CAP_UID_AP;         //    艦長（UID）0オリジン armor oriented
    public UInt64[]   PRESET_CAP_UID_CP;         //    艦長（UID）0オリジン  cargo, freight oriented
    public UInt64[]   PRESET_CAP_UID_BP;         //    艦長（UID）0オリジン  pirate captain oriented

    /// <summary>
    /// Player管理
    /// </summary>
    public string     PLAYER_NAME;               //    商人名
	public string     PLAYER_SELF_INTRODUCTION;  //    自己紹介
	public ushort     PLAYER_WATER_NOW;          //    現在持っている飲料水
	public ushort     PLAYER_WATER_MAX;          //    飲料水最大値
	public byte       PLAYER_FOOD_NOW;           //    今持っている飯
	public byte       PLAYER_FOOD_MAX;           //    飯最大値
	public int        PLAYER_SILVER;             //    お小遣い
	public ushort     PLAYER_MILEAGE;            //    飲料水回復するまでの航海DIST
	/// <summary>
	/// Time is in seconds, while PLAYER_MILEAGE counts the voyage distance until water recovers.
	/// </summary>
	public int        PLAYER_WATER_TO_RECOVER;   //  飲料水回復するまでの残り時間 (Seconds)
	public int        PLAYER_LOTTERY_POINT;      //    点数
	public int        PLAYER_CARD_MAX_NUM;       //    現保持船員数
	public int        PLAYER_CARD_MAX;           //    船員最大保持可能数
	public byte       PLAYER_LEVEL;              //    レベル
	public byte       PLAYER_MAX_LEVEL;          //    最大レベル
	public int        PLAYER_EXP;                //    経験値　cumulative EXP
	public int        PLAYER_EXP_ADD;            //    EXP添加値
	public ushort[]   PLAYER_BLUE_PRINT;         //    設計図ID  shipyard blueprint id
	public int        PLAYER_MATERIAL_SHIP;      //    材木所持数　wood
	public int        PLAYER_MATERIAL_SHIP_MAX;  //    材木所持上限　wood max possible
	public byte       PLAYER_MATERIAL_REPAIR;    //    マスターリパー（万能修理材)　
	public ushort     PLAYER_DIG_POINT;          //    調査ゲージ   discover gauge current value
	public byte       PLAYER_EXEC_FLAG;          //    実行画面フラグ realtime flag
	public byte       PLAYER_NOTICE_FREE_LOT;    //    エンジン通知フラグ cached flag for server notice about free lottery count
	public ushort     PLAYER_NOTICE_FRIEND_NUM;  //    フレンド通知数    new friend notfications when reload initial data
	public ushort     PLAYER_NOTICE_PRESENT_NUM; //    プレゼント通知数  new present notifications when reload initial data
	public byte       PLAYER_NOTICE_RENTAL_RETURN;
	public byte       PLAYER_NOTICE_DAILY_QUEST;
	public int        PLAYER_NOTICE_BUNDLE_REWARD_NUM;
	public byte       PLAYER_NOTICE_SALVAGE_SHOP_RESET;
	/// <summary>
	/// A value of 0 means no fever effect is active.
	/// </summary>
	public int        PLAYER_FEVER_RUIN_ID;      //    fever time(ruin), content = id, if 0 no effect
	public string     PLAYER_FEVER_END_DATE;     //    fever time(exp log input)
	public int        PLAYER_TOTAL_LOGIN_DAY;    //    total logged in days
	public byte       PLAYER_CARD_STOCK_MAX_NUM; //    max crew card holding num
	public byte       PLAYER_SHIP_STOCK_MAX_NUM; //    max ship holding num
	public int     PLAYER_CARPENTER_POSITION; //    user's position of shipyard
	public byte       PLAYER_TUTORIAL_FLAG;      //    if this user needs tutorial
	public byte       PLAYER_SYSTEM_LEVEL_CAP;   //    maximum level of this app
	public byte       PLAYER_LADDER_PVP_HINT;    //    whether show ladder hint
	public int        PLAYER_VIP_LEVEL;          //    vip level
	public byte       PLAYER_VIP_FREE_FLAG;      //    vip bonus reward gained today
	public int        PLAYER_FREE_VITAL_NUM;     //    time left for free refreshing of water and food, second
	public int        PLAYER_FREE_GACHA_NUM;     //    time left for free gacha, second
	public int        PLAYER_FREE_DIG_NUM;       //    time left for free exploring gauge recovery, second
	public int        PLAYER_FREE_PVP_NUM;       //    time left for free PVP, pirates, second
	/// <summary>
	/// A value of 0 means the first-charge bonus has already been collected.
	/// </summary>
	public int        PLAYER_FIRST_CHARGE_FLAG;  //    first charge bonus , 0 means already fetched
	public UInt64[]   PLAYER_BLUE_PRINT_UID;     //    ship blueprint uids
	public byte[]     PLAYER_BLUE_PRINT_LOCKFLAG;//    blueprint lock flags
	public byte       PLAYER_KEYMAP_COMMAND_STEP; //    command step of tutorial
	public int        PLAYER_BEGINNER_CHALLENGE_FLAG;//   school mission progress  
	public byte       PLAYER_SHIP_PART_STOCK_MAX_NUM; //   max ship part holding num
	public byte       PLAYER_BLUEPRINT_STOCK_MAX_NUM;   //  max ship blueprint num
	public ushort     PLAYER_JEWEL_FREE;          //    free jewel count
	public ushort     PLAYER_JEWEL_PURCHASED;     //    purchased jewel count
	public byte       PLAYER_SHOW_DLG;            //    banner notification once more flag

    /// <summary>
    /// Fields are filled after construction, so nothing needs to be set up here.
    /// </summary>
    public S_RECV_FLEET_UPDATE_DATA():base()
    {
    }

    /// <summary>
    /// 元の構造体に直す
    /// </summary>
    /// <returns></returns>
    public S_UT_FLEET GET_FLEET()
    {
        // The arrays are assigned by reference, not copied. The returned struct and this packet
        // share them, so a change through one is seen through the other.
        S_UT_FLEET newData = new S_UT_FLEET();
        newData.POINT_ID = FLEET_POINT_ID;
        newData.SEAMAP_ID = FLEET_SEAMAP_ID;
        newData.STAY_X = FLEET_STAY_X;
        newData.STAY_Y = FLEET_STAY_Y;
        newData.FORMATION = FLEET_FORMATION;
        newData.ACTIVE = FLEET_ACTIVE;
        newData.SHIP_UID = FLEET_SHIP_UID;
        newData.CAP_UID_AP= FLEET_CAP_UID_AP;
        newData.CAP_UID_CP= FLEET_CAP_UID_CP;
        newData.CAP_UID_BP= FLEET_CAP_UID_BP;
        newData.MORAL = FLEET_MORAL;
        newData.LAST_PONT_ID = FLEET_LAST_PONT_ID;
        newData.SNEAK_FLAG = FLEET_SNEAK_FLAG;
        newData.OFFICER_COLLECTION_ID = FLEET_OFFICER_COLLECTION_ID;
        return newData;
    }

    /// <summary>
    /// 元の構造体に直す
    /// </summary>
    /// <returns></returns>
    public S_UT_QUEST GET_QUEST()
    {
        // Like the other GET_ methods, arrays are shared rather than copied, and a field missing
        // from the payload comes through as null.
        S_UT_QUEST newData = new S_UT_QUEST();
        newData.ID = QUEST_ID;
        newData.PROC = QUEST_PROC;
        newData.RESULT = QUEST_RESULT;
        newData.PARAM= QUEST_PARAM;
        newData.CLEAR_ID = QUEST_CLEAR_ID;
        newData.ACCEPT_DATE = QUEST_ACCEPT_DATE;
        return newData;
    }
    /// <summary>
    /// 元の構造体に直す
    /// </summary>
    /// <returns></returns>
    public S_UT_CARD GET_CARD()
    {
        S_UT_CARD newData = new S_UT_CARD();
        newData.UID = CARD_UID;
        newData.ID = CARD_ID;
        newData.LV = CARD_LV;
        newData.BREAK_COUNT = CARD_BREAK_COUNT;
        newData.DEEDS = CARD_DEEDS;
        newData.EXP= CARD_EXP;
        newData.SKILL = CARD_SKILL;
        newData.SKILL_LV = CARD_SKILL_LV;
        newData.FLAG = CARD_FLAG;
        newData.BONUS = CARD_BONUS;
        newData.BRING_COST = CARD_BRING_COST;
        newData.AWAKE_COST = CARD_AWAKE_COST;
        newData.FIRE_NP= CARD_FIRE_NP;
        newData.LOCK_FLAG  = CARD_LOCK_FLAG;
        newData.SKILL_POINT= CARD_SKILL_POINT;
        newData.PRESET_FLAG= CARD_PRESET_FLAG;
        newData.TMSTAMP = CARD_TMSTAMP;
        return newData;
    }
    /// <summary>
    /// 元の構造体に直す
    /// </summary>
    /// <returns></returns>
    public S_UT_SHIP GET_SHIP()
    {
        // Every SHIP_ array is passed through unchanged, including the MAX_ fields that are
        // ignored when the ship master is used.
        S_UT_SHIP newData = new S_UT_SHIP();

        newData.UID = SHIP_UID;
        newData.KIND_ID = SHIP_KIND_ID;
        newData.NAME = SHIP_NAME;
        newData.CONDITION = SHIP_CONDITION;
        newData.CREW = SHIP_CREW;
        newData.STATE = SHIP_STATE;
        newData.PRESET_FLAG = SHIP_PRESET_FLAG;
        newData.MAX__PARTS = SHIP_MAX__PARTS;
        newData.PARTS1UID = SHIP_PARTS1UID;
        newData.PARTS2UID = SHIP_PARTS2UID;
        newData.PARTS3UID = SHIP_PARTS3UID;
        newData.PARTS4UID = SHIP_PARTS4UID;
        newData.PARTS5UID = SHIP_PARTS5UID;
        newData.PARTS6UID = SHIP_PARTS6UID;
        newData.PARTS7UID = SHIP_PARTS7UID;
        newData.PARTS8UID = SHIP_PARTS8UID;
        newData.SYMBOL_COL = SHIP_SYMBOL_COL;
        newData.SAIL_COL = SHIP_SAIL_COL;
        newData.BODY_COL = SHIP_BODY_COL;
        newData.MAX_CARGO = SHIP_MAX_CARGO;
        newData.MAX_DURABILITY = SHIP_MAX_DURABILITY;
        newData.MAX_CREW = SHIP_MAX_CREW;
        newData.MAX_CRUSERANGE = SHIP_MAX_CRUSERANGE;
        newData.ATTACK = SHIP_ATTACK;
        newData.DEFENSE = SHIP_DEFENSE;
        newData.ATTR = SHIP_ATTR;
        newData.CARGO = SHIP_CARGO;
        newData.CRUSERANGE = SHIP_CRUSERANGE;
        newData.WAVE_RESIST_VAL = SHIP_WAVE_RESIST_VAL;
        newData.SKILL_ID1 = SHIP_SKILL_ID1;
        newData.SKILL_ID2= SHIP_SKILL_ID2;
        newData.SKILL_ID3 = SHIP_SKILL_ID3;
        newData.EMBLEM_UID = SHIP_EMBLEM_UID;
        newData.ENHANCE_NUM = SHIP_ENHANCE_NUM;
        newData.ENHANCE_DUR = SHIP_ENHANCE_DUR;
        newData.ENHANCE_CRUISE = SHIP_ENHANCE_CRUISE;
        newData.ENHANCE_CARGO = SHIP_ENHANCE_CARGO;
        newData.ENHANCE_CREW = SHIP_ENHANCE_CREW;
        newData.ENHANCE_ATTACK = SHIP_ENHANCE_ATTACK;
        newData.ENHANCE_DEFENCE = SHIP_ENHANCE_DEFENCE;
        newData.ENHANCE_DEF_SHORT = SHIP_ENHANCE_DEF_SHORT;
        newData.ENHANCE_DEF_MIDDLE = SHIP_ENHANCE_DEF_MIDDLE;
        newData.ENHANCE_DEF_LONG= SHIP_ENHANCE_DEF_LONG;
        newData.REBUILD_LIMIT = SHIP_REBUILD_LIMIT;
        return newData;
    }
    /// <summary>
    /// 元の構造体に直す
    /// </summary>
    /// <returns></returns>
    public S_UT_PRESET GET_PRESET()
    {
        // The counts from 1 and the index from 0 are passed on unchanged, with no conversion.
        S_UT_PRESET newData = new S_UT_PRESET();

        newData.IS_ENABLE = PRESET_IS_ENABLE;
        newData.PRESET_STOCK = PRESET_PRESET_STOCK;
        newData.PRESET_STOCK_LIMIT  = PRESET_PRESET_STOCK_LIMIT;
        newData.PRESET_NO = PRESET_PRESET_NO;
        newData.INDEX     = PRESET_INDEX;
        newData.NAME      = PRESET_NAME;
        newData.SHIP_UID  = PRESET_SHIP_UID;
        newData.CAP_UID_AP= PRESET_CAP_UID_AP;
        newData.CAP_UID_CP= PRESET_CAP_UID_CP;
        newData.CAP_UID_BP = PRESET_CAP_UID_BP;
        return newData;
    }
    /// <summary>
    /// Copies every PLAYER_ field into the player struct. The arrays, such as blueprint IDs, UIDs
    /// and lock flags, are shared by reference.
    /// </summary>
    public S_UT_PLAYER GET_PLAYER()
    {
		S_UT_PLAYER newData = new S_UT_PLAYER (); 
		newData.NAME = PLAYER_NAME;
		newData.SELF_INTRODUCTION = PLAYER_SELF_INTRODUCTION;
		newData.WATER_NOW = PLAYER_WATER_NOW;
		newData.WATER_MAX = PLAYER_WATER_MAX;
		newData.FOOD_NOW = PLAYER_FOOD_NOW;
		newData.FOOD_MAX = PLAYER_FOOD_MAX;
		newData.SILVER = PLAYER_SILVER;
		newData.MILEAGE = PLAYER_MILEAGE;
        newData.WATER_TO_RECOVER = PLAYER_WATER_TO_RECOVER;
		newData.LOTTERY_POINT = PLAYER_LOTTERY_POINT;
		newData.CARD_MAX_NUM = PLAYER_CARD_MAX_NUM;
		newData.CARD_MAX = PLAYER_CARD_MAX;
		newData.LEVEL = PLAYER_LEVEL;
		newData.MAX_LEVEL = PLAYER_MAX_LEVEL;
		newData.EXP = PLAYER_EXP;
		newData.EXP_ADD = PLAYER_EXP_ADD;
		newData.BLUE_PRINT = PLAYER_BLUE_PRINT;
		newData.MATERIAL_SHIP = PLAYER_MATERIAL_SHIP;
		newData.MATERIAL_SHIP_MAX = PLAYER_MATERIAL_SHIP_MAX;
		newData.MATERIAL_REPAIR = PLAYER_MATERIAL_REPAIR;
		newData.DIG_POINT = PLAYER_DIG_POINT;
		newData.EXEC_FLAG = PLAYER_EXEC_FLAG;
		newData.NOTICE_FREE_LOT = PLAYER_NOTICE_FREE_LOT;
		newData.NOTICE_FRIEND_NUM = PLAYER_NOTICE_FRIEND_NUM;
		newData.NOTICE_PRESENT_NUM = PLAYER_NOTICE_PRESENT_NUM;
		newData.NOTICE_RENTAL_RETURN = PLAYER_NOTICE_RENTAL_RETURN;
		newData.NOTICE_DAILY_QUEST = PLAYER_NOTICE_DAILY_QUEST;
		newData.NOTICE_BUNDLE_REWARD_NUM = PLAYER_NOTICE_BUNDLE_REWARD_NUM;
		newData.NOTICE_SALVAGE_SHOP_RESET = PLAYER_NOTICE_SALVAGE_SHOP_RESET;
		newData.FEVER_RUIN_ID = PLAYER_FEVER_RUIN_ID;
		newData.FEVER_END_DATE = PLAYER_FEVER_END_DATE;
		newData.TOTAL_LOGIN_DAY = PLAYER_TOTAL_LOGIN_DAY;
		newData.CARD_STOCK_MAX_NUM = PLAYER_CARD_STOCK_MAX_NUM;
		newData.SHIP_STOCK_MAX_NUM = PLAYER_SHIP_STOCK_MAX_NUM;
		newData.CARPENTER_POSITION = PLAYER_CARPENTER_POSITION;
		newData.TUTORIAL_FLAG = PLAYER_TUTORIAL_FLAG;
		newData.SYSTEM_LEVEL_CAP = PLAYER_SYSTEM_LEVEL_CAP;
		newData.LADDER_PVP_HINT = PLAYER_LADDER_PVP_HINT;
		newData.VIP_LEVEL = PLAYER_VIP_LEVEL;
		newData.VIP_FREE_FLAG = PLAYER_VIP_FREE_FLAG;
		newData.FREE_VITAL_NUM = PLAYER_FREE_VITAL_NUM;
		newData.FREE_GACHA_NUM = PLAYER_FREE_GACHA_NUM;
		newData.FREE_DIG_NUM = PLAYER_FREE_DIG_NUM;
		newData.FREE_PVP_NUM = PLAYER_FREE_PVP_NUM;
		newData.FIRST_CHARGE_FLAG = PLAYER_FIRST_CHARGE_FLAG;
		newData.BLUE_PRINT_UID = PLAYER_BLUE_PRINT_UID;
		newData.BLUE_PRINT_LOCKFLAG = PLAYER_BLUE_PRINT_LOCKFLAG;
		newData.KEYMAP_COMMAND_STEP = PLAYER_KEYMAP_COMMAND_STEP;
		newData.BEGINNER_CHALLENGE_FLAG = PLAYER_BEGINNER_CHALLENGE_FLAG;
		newData.SHIP_PART_STOCK_MAX_NUM = PLAYER_SHIP_PART_STOCK_MAX_NUM;
		newData.BLUEPRINT_STOCK_MAX_NUM = PLAYER_BLUEPRINT_STOCK_MAX_NUM;
		newData.JEWEL_FREE = PLAYER_JEWEL_FREE;
		newData.JEWEL_PURCHASED = PLAYER_JEWEL_PURCHASED;
		newData.SHOW_DLG = PLAYER_SHOW_DLG;
		
        return newData;
    }
}
