/// <summary>
/// Holds a raid-boss event reply as flat public fields, one run per table, told apart by prefix:
/// RAID_BOSS_REWARD_, RAID_BOSS_LOG_, EVENT_REWARD_ and EVENT_STATE_, plus the lone
/// EVENT_TOTAL_POINT. The constructor sets nothing, so the fields must be filled before any GET_
/// method is called. Each of the four GET_ methods builds a new S_UT_ structure from one prefix
/// group and drops the prefix, so RAID_BOSS_LOG_BOSS_HP becomes BOSS_HP. EVENT_TOTAL_POINT belongs
/// to no group, so callers read it from this object directly.
/// </summary>
public class S_RECV_EVENT_RAID_BOSS_REWARD_DATA : JSONPack
{
	// 【イベント】総力戦報酬テーブル
	// 報酬アイテムID
	public ushort[] RAID_BOSS_REWARD_REWARD_ID;
	// 報酬アイテム数
	public int[] RAID_BOSS_REWARD_REWARD_NUM;
	// ポイントランク獲得ポイント
	public int RAID_BOSS_REWARD_GET_POINT;

	// 【イベント】総力戦ログ管理テーブル
	// UID
	public ulong[] RAID_BOSS_LOG_RAID_BOSS_ID;
	// 海賊船ID
	public ushort[] RAID_BOSS_LOG_FIX_ID;
	// 船レベル
	public ushort[] RAID_BOSS_LOG_BOSS_LV;
	// 終了日時
	public string[] RAID_BOSS_LOG_END_DATE;
	// 撃破日時
	public string[] RAID_BOSS_LOG_DEFEAT_DATE;
	// 発見者
	public string[] RAID_BOSS_LOG_FIND_PLAYER_NAME;
	// 発見済フラグ
	public byte[] RAID_BOSS_LOG_FIND_FLAG;
	// 残りHP
	public int[] RAID_BOSS_LOG_BOSS_HP;
	// 最大HP
	public int[] RAID_BOSS_LOG_BOSS_HP_MAX;
	// 生存提督数
	public byte[] RAID_BOSS_LOG_ALIVE_COUNT;
	// 最大ダメージフラグ
	public byte[] RAID_BOSS_LOG_MOST_DAMAGE_FLAG;
	// HPフラグ
	public byte[] RAID_BOSS_LOG_HP_FLAG;
	// 状態
	public byte[] RAID_BOSS_LOG_STATE;
	// 報酬フラグ
	public byte[] RAID_BOSS_LOG_REWARD_FLAG;
	// 救援者数
	public byte[] RAID_BOSS_LOG_HELP_COUNT;

	// 【イベント】総力戦報酬アイテムテーブル
	// ボス撃破報酬フラグ
	public ushort[] EVENT_REWARD_DEFEAT;
	// ランキング入賞報酬フラグ
	public ushort[] EVENT_REWARD_RANKING;
	// 限定アイテム報酬フラグ
	public ushort EVENT_REWARD_LIMITED_ITEM;

	// 【イベント】海域イベント累計ポイント (※ﾎｰﾑで取得中の累計イベントポイント)
	public int EVENT_TOTAL_POINT;

	// 【イベント】状態管理テーブル
	// 【イベント】イベントID
	public ushort EVENT_STATE_EVENT_ID;
	// ★敵国（旧鎮守府）報復戦2021 は使用停止★ 対象イベント期間中の「累計」提督決戦＆呉鎮守府突入貢献率ランキングの順位
	public int EVENT_STATE_RANK_TOTAL;
	// 【イベント】対象イベント期間中の「累計」敵艦隊撃破ランキングの順位
	public int EVENT_STATE_RANK_DEFEAT;
	// 【イベント】対象イベント期間中の「累計」宝箱獲得ランキングの順位
	public int EVENT_STATE_RANK_TREASURE;
	// 【イベント】対象イベント期間中の「累計」鎮守府の長期投資艦隊 戦果ランキングの順位
	public int EVENT_STATE_RANK_INVEST;
	// 【イベント】対象イベント期間中の「累計」提督決戦＆呉鎮守府突入 戦果ランキングの順位
	public int EVENT_STATE_RANK_CATE;
	// 【イベント】対象イベント期間中の「累計」敵艦隊撃破ランキングの回収ポイント
	public int EVENT_STATE_POINT_DEFEAT;
	// 【イベント】対象イベント期間中の「累計」宝箱獲得ランキングの回収ポイント
	public int EVENT_STATE_POINT_TREASURE;
	// 【イベント】対象イベント期間中の「累計」鎮守府の長期投資艦隊 戦果ランキングの回収ポイント
	public int EVENT_STATE_POINT_INVEST;
	// 【イベント】対象イベント期間中の「累計」提督決戦＆呉鎮守府突入 戦果ランキングの「累計」回収ポイント
	public int EVENT_STATE_POINT_CATE;
	// 【イベント】敵艦隊撃破ランキング情報取得可能状態 1:取得可能 0:取得不可
	public byte EVENT_STATE_REWARD_DEFEAT;
	// 【イベント】宝箱獲得ランキング情報取得可能状態 1:取得可能 0:取得不可
	public byte EVENT_STATE_REWARD_TREASURE;
	// 【イベント】鎮守府の長期投資艦隊 戦果ランキング情報取得可能状態 1:取得可能 0:取得不可
	public byte EVENT_STATE_REWARD_INVEST;
	// 【イベント】★敵国（旧鎮守府）報復戦2021 を使用停止★ 提督決戦＆呉鎮守府突入 戦果ランキング情報取得可能状態 1:取得可能 0:取得不可
	public byte EVENT_STATE_REWARD_CATE;
	// 【イベント】実施済みイベント海域の段階 未実施0 （中略） 最終段階15 1段階以上であれば海域再選択可アイテム使用可能（回）
	public ushort[] EVENT_STATE_CLEAR_STEP;
	// 【イベント】実施済みイベント海域の到達度 未実施0 到達1 最終段階であれば踏破2
	public byte[] EVENT_STATE_CLEAR_DEGREE;
	// 【イベント】対象イベント期間中のランキング報酬状態を保持 1:未受取 2:ランキング/海域踏破報酬受取済
	public byte EVENT_STATE_REWARD_RANKING;
	// 【イベント】v2ﾗﾝｷﾝｸﾞ更新カウンター (BOX評価ランキングのリセット条件管理に利用)
	public byte EVENT_STATE_V_COUNTER;
	// 【イベント】海域イベントポイント
	public ushort EVENT_STATE_EVENT_LOT_POINT;
	// 【イベント】宝箱出現が途切れてしまう現象の回避用（10になったら強制出現）
	public byte EVENT_STATE_BOX_STEP;
	// 【イベント】【臨時】参加記念品数
	public ushort EVENT_STATE_LIMITED_ITEM_NUM;
	// 【イベント】【臨時】総力戦状態フラグ 0:未参加 1:遠征参加済 2:鎮守府防衛参加済
	public byte EVENT_STATE_RAID_BOSS_REWARD;
	// 【イベント】（改）海賊船開発報酬一回受取フラグ 無し:0 済み:1
	public byte EVENT_STATE_ENHANCE_FLAG;

	/// <summary>
	/// Sets nothing, so until the reply data is filled in every array and string is null and every
	/// number is 0; a GET_ call at that point returns a structure holding those defaults.
	/// </summary>
	public S_RECV_EVENT_RAID_BOSS_REWARD_DATA()
	{
		// 空コンストラクタ
	}

	/*------------------------------------------------------------------
	前後編構造体構築用関数群
	------------------------------------------------------------------*/

	// S_UT_RAID_BOSS_REWARD構築用関数
	public S_UT_RAID_BOSS_REWARD GET_RAID_BOSS_REWARD()
	{
		// Builds a new S_UT_RAID_BOSS_REWARD on each call. The two arrays are handed over as they
		// stand, with no length check, so a caller that pairs them by index relies on the sender
		// keeping them aligned: REWARD_ID {101, 205} with REWARD_NUM {3, 1} gives count 1 for item
		// 205. GET_POINT is one value for the whole reply, not one per entry.
		return new S_UT_RAID_BOSS_REWARD()
		{
			REWARD_ID = this.RAID_BOSS_REWARD_REWARD_ID,
			REWARD_NUM = this.RAID_BOSS_REWARD_REWARD_NUM,
			GET_POINT = this.RAID_BOSS_REWARD_GET_POINT,
		};
	}
	// S_UT_RAID_BOSS_LOG構築用関数
	public S_UT_RAID_BOSS_LOG GET_RAID_BOSS_LOG()
	{
		// Maps all fifteen RAID_BOSS_LOG_ arrays onto S_UT_RAID_BOSS_LOG under their unprefixed
		// names. The arrays have different element types (ulong ids, ushort levels, string dates
		// and names, int HP, byte flags and counts), and this method neither checks that their
		// lengths agree nor parses the date strings. With BOSS_HP {0, 1200} and BOSS_HP_MAX {5000,
		// 5000}, index 1 reads as a boss with 1200 of 5000 HP left.
		return new S_UT_RAID_BOSS_LOG()
		{
			RAID_BOSS_ID = this.RAID_BOSS_LOG_RAID_BOSS_ID,
			FIX_ID = this.RAID_BOSS_LOG_FIX_ID,
			BOSS_LV = this.RAID_BOSS_LOG_BOSS_LV,
			END_DATE = this.RAID_BOSS_LOG_END_DATE,
			DEFEAT_DATE = this.RAID_BOSS_LOG_DEFEAT_DATE,
			FIND_PLAYER_NAME = this.RAID_BOSS_LOG_FIND_PLAYER_NAME,
			FIND_FLAG = this.RAID_BOSS_LOG_FIND_FLAG,
			BOSS_HP = this.RAID_BOSS_LOG_BOSS_HP,
			BOSS_HP_MAX = this.RAID_BOSS_LOG_BOSS_HP_MAX,
			ALIVE_COUNT = this.RAID_BOSS_LOG_ALIVE_COUNT,
			MOST_DAMAGE_FLAG = this.RAID_BOSS_LOG_MOST_DAMAGE_FLAG,
			HP_FLAG = this.RAID_BOSS_LOG_HP_FLAG,
			STATE = this.RAID_BOSS_LOG_STATE,
			REWARD_FLAG = this.RAID_BOSS_LOG_REWARD_FLAG,
			HELP_COUNT = this.RAID_BOSS_LOG_HELP_COUNT,
		};
	}
	// S_UT_EVENT_REWARD構築用関数
	public S_UT_EVENT_REWARD GET_EVENT_REWARD()
	{
		// DEFEAT and RANKING are arrays while LIMITED_ITEM is a single ushort, so the new
		// S_UT_EVENT_REWARD mixes per-entry and single values; an unfilled reply yields two null
		// arrays and a LIMITED_ITEM of 0.
		return new S_UT_EVENT_REWARD()
		{
			DEFEAT = this.EVENT_REWARD_DEFEAT,
			RANKING = this.EVENT_REWARD_RANKING,
			LIMITED_ITEM = this.EVENT_REWARD_LIMITED_ITEM,
		};
	}
	// S_UT_EVENT_STATE構築用関数
	public S_UT_EVENT_STATE GET_EVENT_STATE()
	{
		// Copies every EVENT_STATE_ field into a new S_UT_EVENT_STATE, including the two arrays
		// CLEAR_STEP and CLEAR_DEGREE. RANK_TOTAL and REWARD_CATE are copied as well, even though
		// their field comments mark them as no longer used. Scalar values are read at call time,
		// so a later call after the fields change returns the new values, while a structure built
		// earlier keeps the old ones.
		return new S_UT_EVENT_STATE()
		{
			EVENT_ID = this.EVENT_STATE_EVENT_ID,
			RANK_TOTAL = this.EVENT_STATE_RANK_TOTAL,
			RANK_DEFEAT = this.EVENT_STATE_RANK_DEFEAT,
			RANK_TREASURE = this.EVENT_STATE_RANK_TREASURE,
			RANK_INVEST = this.EVENT_STATE_RANK_INVEST,
			RANK_CATE = this.EVENT_STATE_RANK_CATE,
			POINT_DEFEAT = this.EVENT_STATE_POINT_DEFEAT,
			POINT_TREASURE = this.EVENT_STATE_POINT_TREASURE,
			POINT_INVEST = this.EVENT_STATE_POINT_INVEST,
			POINT_CATE = this.EVENT_STATE_POINT_CATE,
			REWARD_DEFEAT = this.EVENT_STATE_REWARD_DEFEAT,
			REWARD_TREASURE = this.EVENT_STATE_REWARD_TREASURE,
			REWARD_INVEST = this.EVENT_STATE_REWARD_INVEST,
			REWARD_CATE = this.EVENT_STATE_REWARD_CATE,
			CLEAR_STEP = this.EVENT_STATE_CLEAR_STEP,
			CLEAR_DEGREE = this.EVENT_STATE_CLEAR_DEGREE,
			REWARD_RANKING = this.EVENT_STATE_REWARD_RANKING,
			V_COUNTER = this.EVENT_STATE_V_COUNTER,
			EVENT_LOT_POINT = this.EVENT_STATE_EVENT_LOT_POINT,
			BOX_STEP = this.EVENT_STATE_BOX_STEP,
			LIMITED_ITEM_NUM = this.EVENT_STATE_LIMITED_ITEM_NUM,
			RAID_BOSS_REWARD = this.EVENT_STATE_RAID_BOSS_REWARD,
			ENHANCE_FLAG = this.EVENT_STATE_ENHANCE_FLAG,
		};
	}
}
