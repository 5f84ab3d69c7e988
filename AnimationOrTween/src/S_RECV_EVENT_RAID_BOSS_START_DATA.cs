/// <summary>
/// Carries the reply for starting a raid-boss battle as flat public fields in five groups:
/// discovered bosses (RAID_BOSS_ACTIVE_), the fleet (FLEET_), ships (SHIP_), E-MA cards (CARD_) and
/// two TOP_MAP values. Most group fields are arrays, one entry per boss, ship or card going by
/// their comments, while a few, such as FLEET_MORAL or SHIP_REBUILD_LIMIT, are single values. Once
/// the fields are filled, GET_RAID_BOSS_ACTIVE, GET_FLEET, GET_SHIP and GET_CARD each build a fresh
/// S_UT_ structure from their group by dropping the prefix. USE_DRIVE_POINT and GUILD_BONUS belong
/// to no group, so callers read them from this object directly.
/// </summary>
public class S_RECV_EVENT_RAID_BOSS_START_DATA : JSONPack
{
	// 【イベント】総力戦発見済ボス管理テーブル
	// UID
	public ulong[] RAID_BOSS_ACTIVE_RAID_BOSS_ID;
	// 海賊船ID
	public ushort[] RAID_BOSS_ACTIVE_FIX_ID;
	// 船レベル
	public ushort[] RAID_BOSS_ACTIVE_BOSS_LV;
	// 終了日時
	public string[] RAID_BOSS_ACTIVE_END_DATE;
	// 発見者
	public string[] RAID_BOSS_ACTIVE_FIND_PLAYER_NAME;
	// 発見済フラグ
	public byte[] RAID_BOSS_ACTIVE_FIND_FLAG;
	// 残りHP
	public int[] RAID_BOSS_ACTIVE_BOSS_HP;
	// 最大HP
	public int[] RAID_BOSS_ACTIVE_BOSS_HP_MAX;
	// 状態
	public byte[] RAID_BOSS_ACTIVE_STATE;

	// 艦隊情報送信構造体
	// 出撃先ポイントID
	public int FLEET_POINT_ID;
	// 出撃先シーマップID
	public byte FLEET_SEAMAP_ID;
	// 現在のX座標
	public ushort FLEET_STAY_X;
	// 現在のY座標
	public ushort FLEET_STAY_Y;
	// 現在の陣形
	public byte FLEET_FORMATION;
	// 活動状況 0：遠征宿営地  1：活動中
	public byte FLEET_ACTIVE;
	// 乗船している船のuid ※最大12隻まで取得（艦隊情報送信構造体で取得する構成船とは意味が異なります) ※誰も乗船していない場合は、船ID: 0で埋められる。
	public ulong[] FLEET_SHIP_UID;
	// 本隊艦隊艦長 現在乗船しているE-MAを取得する場合は提督情報送信構造体から取得可能
	public ulong[] FLEET_CAP_UID_AP;
	// 分隊A艦隊艦長 現在乗船しているE-MAを取得する場合は提督情報送信構造体から取得可能
	public ulong[] FLEET_CAP_UID_CP;
	// 分隊B艦隊艦長 現在乗船しているE-MAを取得する場合は提督情報送信構造体から取得可能
	public ulong[] FLEET_CAP_UID_BP;
	// 士気 0～100
	public byte FLEET_MORAL;
	// 直近に立ち寄ったマスのid
	public int FLEET_LAST_PONT_ID;
	/// <summary>
	/// A single byte with no description of its own; GET_FLEET copies it into SNEAK_FLAG unchanged,
	/// and nothing else in this class reads it.
	/// </summary>
	public byte FLEET_SNEAK_FLAG;
	// 船に乗船している将校コレクションID
	public int[] FLEET_OFFICER_COLLECTION_ID;

	// 船送信構造体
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
	/// Also a per-ship array, passed on as ENHANCE_DEF_LONG; unlike the arrays around it,
	/// SHIP_REBUILD_LIMIT just below is a single int.
	/// </summary>
	public int[] SHIP_ENHANCE_DEF_LONG;
	// 改修ショップの改修回数情報
	public int SHIP_REBUILD_LIMIT;

	// E-MA集送信構造体
	// UID
	public ulong[] CARD_UID;
	// ID
	public int[] CARD_ID;
	// LV
	public byte[] CARD_LV;
	// 凸数
	public byte[] CARD_BREAK_COUNT;
	// 艦メモ
	public byte[] CARD_DEEDS;
	// 経験値
	public ushort[] CARD_EXP;
	// スキルID
	public ushort[] CARD_SKILL;
	// スキルLv
	public byte[] CARD_SKILL_LV;
	// 状態(0:通常 1:ロスト(派遣中)
	public byte[] CARD_FLAG;
	// 部隊ボーナス追加効果有無 1：Bonus有 0:Bonus無
	public byte[] CARD_BONUS;
	// 搭乗費用
	public byte[] CARD_BRING_COST;
	// 覚醒コスト
	public int[] CARD_AWAKE_COST;
	// 火力値ボーナス㌫
	public ushort[] CARD_FIRE_NP;
	// ロックフラグ 1でロック
	public byte[] CARD_LOCK_FLAG;
	// 割り振り済みスキルポイント
	public byte[] CARD_SKILL_POINT;
	// プリセット紐づけフラグ 0:プリセット未使用 1:プリセットで使用中
	public byte[] CARD_PRESET_FLAG;
	// 時限消滅用の時刻形式データ ※無期限の場合0
	public int[] CARD_TMSTAMP;

	// TOP_MAP送信構造体
	// 遠征/艦隊戦ドライブ消費済みなら1
	public byte USE_DRIVE_POINT;
	// ギルド評価値[%] GUILD_BONUSが0の場合取得値
	public byte GUILD_BONUS;

	/// <summary>
	/// Leaves every field at its default, null for arrays and strings and 0 for numbers, so
	/// FLEET_ACTIVE reads 0 and GET_FLEET returns a null SHIP_UID until the reply data is filled
	/// in.
	/// </summary>
	public S_RECV_EVENT_RAID_BOSS_START_DATA()
	{
		// 空コンストラクタ
	}

	/*------------------------------------------------------------------
	前後編構造体構築用関数群
	------------------------------------------------------------------*/

	// S_UT_RAID_BOSS_ACTIVE構築用関数
	public S_UT_RAID_BOSS_ACTIVE GET_RAID_BOSS_ACTIVE()
	{
		// Copies the nine RAID_BOSS_ACTIVE_ arrays. Unlike the log group of the reward reply, this
		// group has no DEFEAT_DATE, ALIVE_COUNT or HELP_COUNT. The arrays are not checked against
		// each other, so the boss at index 2 has its finder at FIND_PLAYER_NAME[2] only if the
		// sender kept every array the same length.
		return new S_UT_RAID_BOSS_ACTIVE()
		{
			RAID_BOSS_ID = this.RAID_BOSS_ACTIVE_RAID_BOSS_ID,
			FIX_ID = this.RAID_BOSS_ACTIVE_FIX_ID,
			BOSS_LV = this.RAID_BOSS_ACTIVE_BOSS_LV,
			END_DATE = this.RAID_BOSS_ACTIVE_END_DATE,
			FIND_PLAYER_NAME = this.RAID_BOSS_ACTIVE_FIND_PLAYER_NAME,
			FIND_FLAG = this.RAID_BOSS_ACTIVE_FIND_FLAG,
			BOSS_HP = this.RAID_BOSS_ACTIVE_BOSS_HP,
			BOSS_HP_MAX = this.RAID_BOSS_ACTIVE_BOSS_HP_MAX,
			STATE = this.RAID_BOSS_ACTIVE_STATE,
		};
	}
	// S_UT_FLEET構築用関数
	public S_UT_FLEET GET_FLEET()
	{
		// Builds S_UT_FLEET from one fleet. Position, formation, morale and the flags are scalars,
		// while SHIP_UID, the three captain arrays and OFFICER_COLLECTION_ID are arrays. Going by
		// the field comments, SHIP_UID holds up to 12 entries with 0 for an empty seat, so a fleet
		// with 3 ships aboard can arrive as 3 uids followed by zeros; this method passes that list
		// through without filtering it.
		return new S_UT_FLEET()
		{
			POINT_ID = this.FLEET_POINT_ID,
			SEAMAP_ID = this.FLEET_SEAMAP_ID,
			STAY_X = this.FLEET_STAY_X,
			STAY_Y = this.FLEET_STAY_Y,
			FORMATION = this.FLEET_FORMATION,
			ACTIVE = this.FLEET_ACTIVE,
			SHIP_UID = this.FLEET_SHIP_UID,
			CAP_UID_AP = this.FLEET_CAP_UID_AP,
			CAP_UID_CP = this.FLEET_CAP_UID_CP,
			CAP_UID_BP = this.FLEET_CAP_UID_BP,
			MORAL = this.FLEET_MORAL,
			LAST_PONT_ID = this.FLEET_LAST_PONT_ID,
			SNEAK_FLAG = this.FLEET_SNEAK_FLAG,
			OFFICER_COLLECTION_ID = this.FLEET_OFFICER_COLLECTION_ID,
		};
	}
	// S_UT_SHIP構築用関数
	public S_UT_SHIP GET_SHIP()
	{
		// Maps every SHIP_ field to S_UT_SHIP; SHIP_REBUILD_LIMIT is the only scalar, and the rest
		// are per-ship arrays. The ENHANCE_ arrays are handed over separately from the base stats,
		// so MAX_DURABILITY 300 with ENHANCE_DUR 20 stays as two values and no sum is made here.
		// GET_SHIP of S_RECV_HOMEBASE_RECEPTION_ACTION_DATA assigns the same member list, so a
		// member added to S_UT_SHIP stays at its default unless both methods assign it.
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
	// S_UT_CARD構築用関数
	public S_UT_CARD GET_CARD()
	{
		// Copies the seventeen CARD_ arrays into S_UT_CARD. By the field comments, CARD_TMSTAMP is
		// 0 for a card with no time limit and CARD_FLAG 1 marks a lost card, but this method
		// passes those values through without looking at them.
		return new S_UT_CARD()
		{
			UID = this.CARD_UID,
			ID = this.CARD_ID,
			LV = this.CARD_LV,
			BREAK_COUNT = this.CARD_BREAK_COUNT,
			DEEDS = this.CARD_DEEDS,
			EXP = this.CARD_EXP,
			SKILL = this.CARD_SKILL,
			SKILL_LV = this.CARD_SKILL_LV,
			FLAG = this.CARD_FLAG,
			BONUS = this.CARD_BONUS,
			BRING_COST = this.CARD_BRING_COST,
			AWAKE_COST = this.CARD_AWAKE_COST,
			FIRE_NP = this.CARD_FIRE_NP,
			LOCK_FLAG = this.CARD_LOCK_FLAG,
			SKILL_POINT = this.CARD_SKILL_POINT,
			PRESET_FLAG = this.CARD_PRESET_FLAG,
			TMSTAMP = this.CARD_TMSTAMP,
		};
	}
}
