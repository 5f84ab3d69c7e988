/// <summary>
/// Holds the data that starts a manually fought battle as flat public fields, grouped by name
/// prefix (FLEET_, SHIP_, BATTLE_REPORT_, CARD_, EVENT_ENEMY_), plus a few loose scalars. The class
/// derives from JSONPack and does no parsing of its own here. Five getters each build a fresh unit
/// object and assign the fields of one prefix group to it, dropping the prefix from each name. The
/// getters only read fields and change nothing, so they can be called in any order and more than
/// once. Each one sees only what the fields hold at the moment it is called.
/// </summary>
public class S_RECV_BATTLE_MANUAL_START_DATA : JSONPack {
        /// <summary>バトルの種別</summary>
    public int BATTLE_TYPE;
        /// <summary>処理をしたログの試行番後</summary>
    public int LOG_INDEX;
        /// <summary>艦隊 現在のポイントID</summary>
    public int FLEET_POINT_ID;
        /// <summary>艦隊 シーマップのID</summary>
    public byte FLEET_SEAMAP_ID;
        /// <summary>艦隊 滞在エリアX</summary>
    public ushort FLEET_STAY_X;
        /// <summary>艦隊 滞在エリアY</summary>
    public ushort FLEET_STAY_Y;
        /// <summary>艦隊 陣形</summary>
    public byte FLEET_FORMATION;
        /// <summary>艦隊 アクティブ</summary>
    public byte FLEET_ACTIVE;
        /// <summary>艦隊 艦船UID</summary>
    public ulong[] FLEET_SHIP_UID;
        /// <summary>艦隊 艦長UID 偵察</summary>
    public ulong[] FLEET_CAP_UID_AP;
        /// <summary>艦隊 艦長UID 通商</summary>
    public ulong[] FLEET_CAP_UID_CP;
        /// <summary>艦隊 艦長UID 冒険</summary>
    public ulong[] FLEET_CAP_UID_BP;
        /// <summary>艦隊 モラル</summary>
    public byte FLEET_MORAL;
        /// <summary>艦隊 直前いたID</summary>
    public int FLEET_LAST_PONT_ID;
        /// <summary>艦隊行動フラグ 00000 = 00  新たに更新された艦隊 左=待機中退避状態/中央=連合艦隊に参加/右＝連合可能</summary>
    public byte FLEET_SNEAK_FLAG;
        /// <summary>艦隊 艦隊全体でのオフィサーコレクションIDs</summary>
    public int[] FLEET_OFFICER_COLLECTION_ID;
        /// <summary>艦船 UID</summary>
    public ulong[] SHIP_UID;
        /// <summary>艦船 種別ID</summary>
    public ushort[] SHIP_KIND_ID;
        /// <summary>艦船 艦船名</summary>
    public string[] SHIP_NAME;
        /// <summary>艦船 状態</summary>
    public byte[] SHIP_CONDITION;
        /// <summary>艦船 現在のクルー数</summary>
    public ushort[] SHIP_CREW;
        /// <summary>艦船 ステータス</summary>
    public byte[] SHIP_STATE;
        /// <summary>艦隊セットフラグ</summary>
    public byte[] SHIP_PRESET_FLAG;
        /// <summary>艦船部品 スロット最大数</summary>
    public byte[] SHIP_MAX__PARTS;
        /// <summary>艦船部品 部品ユニークID1</summary>
    public ulong[] SHIP_PARTS1UID;
        /// <summary>艦船部品 部品ユニークID2</summary>
    public ulong[] SHIP_PARTS2UID;
        /// <summary>艦船部品 部品ユニークID3</summary>
    public ulong[] SHIP_PARTS3UID;
        /// <summary>艦船部品 部品ユニークID4</summary>
    public ulong[] SHIP_PARTS4UID;
        /// <summary>艦船部品 部品ユニークID5</summary>
    public ulong[] SHIP_PARTS5UID;
        /// <summary>艦船部品 部品ユニークID6</summary>
    public ulong[] SHIP_PARTS6UID;
        /// <summary>艦船部品 部品ユニークID7</summary>
    public ulong[] SHIP_PARTS7UID;
        /// <summary>艦船部品 部品ユニークID8</summary>
    public ulong[] SHIP_PARTS8UID;
        /// <summary>艦船部品 艦章色StyleID カスタム艦では用途が変わる</summary>
    public int[] SHIP_SYMBOL_COL;
        /// <summary>艦船部品 帆色StyleID カスタム艦では用途が変わる</summary>
    public int[] SHIP_SAIL_COL;
        /// <summary>艦船部品 船体色StyleID カスタム艦では用途が変わる</summary>
    public int[] SHIP_BODY_COL;
        /// <summary>艦船値(最大値) 最大積載量(オリジナル艦の場合は装備・迷彩塗装不可能部品の分は引かれている)</summary>
    public ushort[] SHIP_MAX_CARGO;
        /// <summary>艦船値(最大値) 最大耐久力</summary>
    public ushort[] SHIP_MAX_DURABILITY;
        /// <summary>艦船値(最大値) 最大UG</summary>
    public ushort[] SHIP_MAX_CREW;
        /// <summary>艦船値(最大値) 最大航続距離 ※航海日数なのでペナ時点で減ってます</summary>
    public byte[] SHIP_MAX_CRUSERANGE;
        /// <summary>艦船値(素の値) 素の攻撃力</summary>
    public ushort[] SHIP_ATTACK;
        /// <summary>艦船値(素の値) 素の防御力</summary>
    public byte[] SHIP_DEFENSE;
        /// <summary>艦船値(素の値) 種別属性(添え字0) [0:帆,1:櫂,2:櫓,3:圏外,4:?,5:火薬,6:安全]</summary>
    public byte[] SHIP_ATTR;
        /// <summary>艦船値(素の値) 素の積載量</summary>
    public ushort[] SHIP_CARGO;
        /// <summary>艦船値(素の値) 素の航続距離</summary>
    public ushort[] SHIP_CRUSERANGE;
        /// <summary>艦船値(素の値) 波耐性元の値</summary>
    public byte[] SHIP_WAVE_RESIST_VAL;
        /// <summary>艦船 セットされているスキルIDx3</summary>
    public ushort[] SHIP_SKILL_ID1;
        /// <summary>艦船 セットされているスキルIDx3</summary>
    public ushort[] SHIP_SKILL_ID2;
        /// <summary>艦船 セットされているスキルIDx3</summary>
    public ushort[] SHIP_SKILL_ID3;
        /// <summary>艦船紋章部品ユニークID</summary>
    public ulong[] SHIP_EMBLEM_UID;
        /// <summary>艦船カスタム強化 カスタム回数</summary>
    public int[] SHIP_ENHANCE_NUM;
        /// <summary>艦船カスタム強化 耐久</summary>
    public int[] SHIP_ENHANCE_DUR;
        /// <summary>艦船カスタム強化 航続距離</summary>
    public int[] SHIP_ENHANCE_CRUISE;
        /// <summary>艦船カスタム強化 積載量</summary>
    public int[] SHIP_ENHANCE_CARGO;
        /// <summary>艦船カスタム強化 UGランク倍率</summary>
    public int[] SHIP_ENHANCE_CREW;
        /// <summary>艦船カスタム強化 攻撃倍率</summary>
    public int[] SHIP_ENHANCE_ATTACK;
        /// <summary>艦船カスタム強化 守備倍率</summary>
    public int[] SHIP_ENHANCE_DEFENCE;
        /// <summary>艦船カスタム強化 近距離防御倍率</summary>
    public int[] SHIP_ENHANCE_DEF_SHORT;
        /// <summary>艦船カスタム強化 中距離防御倍率</summary>
    public int[] SHIP_ENHANCE_DEF_MIDDLE;
        /// <summary>艦船カスタム強化 遠距離防御倍率</summary>
    public int[] SHIP_ENHANCE_DEF_LONG;
        /// <summary>補充不可能回数(リビルド使用時の不具合対策で追加された項目)</summary>
    public int SHIP_REBUILD_LIMIT;
        /// <summary>戦闘報告 種別</summary>
    public byte BATTLE_REPORT_KIND;
        /// <summary>戦闘報告 ターゲットID</summary>
    public int BATTLE_REPORT_ID_TARGET;
        /// <summary>戦闘報告 結果</summary>
    public byte BATTLE_REPORT_RESULT;
        /// <summary>オフィサーカード uid</summary>
    public ulong[] CARD_UID;
        /// <summary>オフィサーカード ID</summary>
    public int[] CARD_ID;
        /// <summary>オフィサーカード レベル（スキルポイントから再計算が必要）</summary>
    public byte[] CARD_LV;
        /// <summary>オフィサーカード ブレイクカウント</summary>
    public byte[] CARD_BREAK_COUNT;
        /// <summary>オフィサーカード 総戦功（スキルポイントから再計算が必要）</summary>
    public byte[] CARD_DEEDS;
        /// <summary>オフィサーカード 経験値</summary>
    public ushort[] CARD_EXP;
        /// <summary>オフィサーカード スキル</summary>
    public ushort[] CARD_SKILL;
        /// <summary>オフィサーカード スキルLV</summary>
    public byte[] CARD_SKILL_LV;
        /// <summary>オフィサーカード フラグ</summary>
    public byte[] CARD_FLAG;
        /// <summary>オフィサーカード 交易ボーナス</summary>
    public byte[] CARD_BONUS;
        /// <summary>オフィサーカード 配置コスト</summary>
    public byte[] CARD_BRING_COST;
        /// <summary>オフィサーカード 目覚める際に必要とする経験値の合計値</summary>
    public int[] CARD_AWAKE_COST;
        /// <summary>オフィサーカード FIRE_NP</summary>
    public ushort[] CARD_FIRE_NP;
        /// <summary>オフィサーカード ロック状態</summary>
    public byte[] CARD_LOCK_FLAG;
        /// <summary>オフィサーカード スキルポイント</summary>
    public byte[] CARD_SKILL_POINT;
        /// <summary>オフィサーカード プリセットフラグ</summary>
    public byte[] CARD_PRESET_FLAG;
        /// <summary>オフィサーカード タイムスタンプ</summary>
    public int[] CARD_TMSTAMP;
        /// <summary>ｲﾍﾞﾝﾄ敵艦 デッキID</summary>
    public int EVENT_ENEMY_DECKID;
        /// <summary>イベント敵艦 耐久値</summary>
    public ushort[] EVENT_ENEMY_DURABILITY;
        /// <summary>イベント敵艦 クルー数(人)</summary>
    public ushort[] EVENT_ENEMY_CREW;
        /// <summary>ｲﾍﾞﾝﾄ敵艦 クリア段階</summary>
    public ushort EVENT_ENEMY_CLEAR_STEP;
        /// <summary>ドライブ艦関連フラグ bit0 ポイント使用状況：0:未使用 1:使用中 bit1 ドライブ艦サーバレンタル状態:0:未送信 1:送信中 </summary>
    public byte USE_DRIVE_POINT;
        /// <summary>サーバ送信用波耐性レンタル値 理由は{波耐性分岐処理をCSVから移行した為}</summary>
    public byte RENTAL_WAVE_RESIST;
        /// <summary>クエストStartModel ギルドボーナス情報</summary>
    public byte GUILD_BONUS;

    /// <summary>
    /// The constructor sets nothing, so until the fields are filled every array is null and every
    /// number is zero, and a getter called early hands those defaults on. BATTLE_TYPE, LOG_INDEX,
    /// USE_DRIVE_POINT, RENTAL_WAVE_RESIST and GUILD_BONUS belong to no prefix group, and no getter
    /// below carries them, so they can be read only as fields of this object. USE_DRIVE_POINT is a
    /// bit field: following its own comment, a value of 3 sets bit0 and bit1, meaning the point is
    /// in use and the rental is being sent, while 1 sets only bit0.
    /// </summary>
    public S_RECV_BATTLE_MANUAL_START_DATA() {
    }

    //convert
    public S_UT_FLEET GET_FLEET() {
        // Each call returns a new S_UT_FLEET, so changing a scalar on one result never changes
        // another result or this object. The assignments do not depend on one another, so their
        // order does not matter.
        var _ut = new S_UT_FLEET();
            _ut.POINT_ID = FLEET_POINT_ID;
            _ut.SEAMAP_ID = FLEET_SEAMAP_ID;
            _ut.STAY_X = FLEET_STAY_X;
            _ut.STAY_Y = FLEET_STAY_Y;
            _ut.FORMATION = FLEET_FORMATION;
            _ut.ACTIVE = FLEET_ACTIVE;
            // The ship UID array and the three captain UID arrays are handed on as they stand,
            // with no null check and no check that their lengths agree; if a caller indexes them
            // together, it has to match the lengths itself.
            _ut.SHIP_UID = FLEET_SHIP_UID;
            _ut.CAP_UID_AP = FLEET_CAP_UID_AP;
            _ut.CAP_UID_CP = FLEET_CAP_UID_CP;
            _ut.CAP_UID_BP = FLEET_CAP_UID_BP;
            _ut.MORAL = FLEET_MORAL;
            // LAST_PONT_ID is spelled the same way on both sides, so renaming the field in only
            // one of the two types breaks the build here.
            _ut.LAST_PONT_ID = FLEET_LAST_PONT_ID;
            _ut.SNEAK_FLAG = FLEET_SNEAK_FLAG;
            _ut.OFFICER_COLLECTION_ID = FLEET_OFFICER_COLLECTION_ID;
        return _ut;
    }
    public S_UT_SHIP GET_SHIP() {
        // Nearly every ship value arrives as its own array, one entry per ship, and this getter
        // only forwards them. Nothing checks that the arrays are the same length or non-null, so a
        // caller that reads index i across several arrays has to guard against a shorter or
        // missing array.
        var _ut = new S_UT_SHIP();
            _ut.UID = SHIP_UID;
            _ut.KIND_ID = SHIP_KIND_ID;
            _ut.NAME = SHIP_NAME;
            _ut.CONDITION = SHIP_CONDITION;
            _ut.CREW = SHIP_CREW;
            _ut.STATE = SHIP_STATE;
            _ut.PRESET_FLAG = SHIP_PRESET_FLAG;
            // The double underscore in MAX__PARTS is kept on both sides, as with LAST_PONT_ID.
            _ut.MAX__PARTS = SHIP_MAX__PARTS;
            // The eight part slots travel as eight separate arrays, PARTS1UID to PARTS8UID, rather
            // than one nested array. Adding a slot means adding a field to both types and an
            // assignment here.
            _ut.PARTS1UID = SHIP_PARTS1UID;
            _ut.PARTS2UID = SHIP_PARTS2UID;
            _ut.PARTS3UID = SHIP_PARTS3UID;
            _ut.PARTS4UID = SHIP_PARTS4UID;
            _ut.PARTS5UID = SHIP_PARTS5UID;
            _ut.PARTS6UID = SHIP_PARTS6UID;
            _ut.PARTS7UID = SHIP_PARTS7UID;
            _ut.PARTS8UID = SHIP_PARTS8UID;
            _ut.SYMBOL_COL = SHIP_SYMBOL_COL;
            _ut.SAIL_COL = SHIP_SAIL_COL;
            _ut.BODY_COL = SHIP_BODY_COL;
            _ut.MAX_CARGO = SHIP_MAX_CARGO;
            _ut.MAX_DURABILITY = SHIP_MAX_DURABILITY;
            _ut.MAX_CREW = SHIP_MAX_CREW;
            _ut.MAX_CRUSERANGE = SHIP_MAX_CRUSERANGE;
            // Element types differ from field to field: ATTACK is ushort[] but DEFENSE is byte[].
            // C# has no implicit conversion between array types, so each S_UT_SHIP field has to
            // keep exactly the element type of its source, or this assignment stops compiling.
            _ut.ATTACK = SHIP_ATTACK;
            _ut.DEFENSE = SHIP_DEFENSE;
            _ut.ATTR = SHIP_ATTR;
            _ut.CARGO = SHIP_CARGO;
            _ut.CRUSERANGE = SHIP_CRUSERANGE;
            _ut.WAVE_RESIST_VAL = SHIP_WAVE_RESIST_VAL;
            _ut.SKILL_ID1 = SHIP_SKILL_ID1;
            _ut.SKILL_ID2 = SHIP_SKILL_ID2;
            _ut.SKILL_ID3 = SHIP_SKILL_ID3;
            _ut.EMBLEM_UID = SHIP_EMBLEM_UID;
            // The ten ENHANCE_ arrays are all int[], wider than the ushort and byte base values
            // above. Any scaling they stand for is applied elsewhere, not here.
            _ut.ENHANCE_NUM = SHIP_ENHANCE_NUM;
            _ut.ENHANCE_DUR = SHIP_ENHANCE_DUR;
            _ut.ENHANCE_CRUISE = SHIP_ENHANCE_CRUISE;
            _ut.ENHANCE_CARGO = SHIP_ENHANCE_CARGO;
            _ut.ENHANCE_CREW = SHIP_ENHANCE_CREW;
            _ut.ENHANCE_ATTACK = SHIP_ENHANCE_ATTACK;
            _ut.ENHANCE_DEFENCE = SHIP_ENHANCE_DEFENCE;
            _ut.ENHANCE_DEF_SHORT = SHIP_ENHANCE_DEF_SHORT;
            _ut.ENHANCE_DEF_MIDDLE = SHIP_ENHANCE_DEF_MIDDLE;
            _ut.ENHANCE_DEF_LONG = SHIP_ENHANCE_DEF_LONG;
            // REBUILD_LIMIT is one int for the whole message, not a per-ship array, even though it
            // sits among the per-ship values.
            _ut.REBUILD_LIMIT = SHIP_REBUILD_LIMIT;
        return _ut;
    }
    public S_UT_BATTLE_REPORT GET_BATTLE_REPORT() {
        // All three report values are scalars, so the result gets its own copies. If the report
        // fields were never set, KIND, ID_TARGET and RESULT all come out as 0.
        var _ut = new S_UT_BATTLE_REPORT();
            _ut.KIND = BATTLE_REPORT_KIND;
            _ut.ID_TARGET = BATTLE_REPORT_ID_TARGET;
            _ut.RESULT = BATTLE_REPORT_RESULT;
        return _ut;
    }
    public S_UT_CARD GET_CARD() {
        // LV and DEEDS are forwarded exactly as received. The field comments say both must be
        // recalculated from the skill points, and nothing in this getter does that, so a caller
        // that needs true values has to work them out from SKILL_POINT.
        var _ut = new S_UT_CARD();
            _ut.UID = CARD_UID;
            _ut.ID = CARD_ID;
            _ut.LV = CARD_LV;
            _ut.BREAK_COUNT = CARD_BREAK_COUNT;
            _ut.DEEDS = CARD_DEEDS;
            _ut.EXP = CARD_EXP;
            _ut.SKILL = CARD_SKILL;
            _ut.SKILL_LV = CARD_SKILL_LV;
            _ut.FLAG = CARD_FLAG;
            _ut.BONUS = CARD_BONUS;
            _ut.BRING_COST = CARD_BRING_COST;
            // AWAKE_COST and TMSTAMP are int[] while most other card values are byte[] or
            // ushort[]; as with the ship values, the target field types have to match exactly.
            _ut.AWAKE_COST = CARD_AWAKE_COST;
            _ut.FIRE_NP = CARD_FIRE_NP;
            _ut.LOCK_FLAG = CARD_LOCK_FLAG;
            _ut.SKILL_POINT = CARD_SKILL_POINT;
            _ut.PRESET_FLAG = CARD_PRESET_FLAG;
            _ut.TMSTAMP = CARD_TMSTAMP;
        return _ut;
    }
    public S_UT_EVENT_ENEMY GET_EVENT_ENEMY() {
        // DECKID and CLEAR_STEP are single values for the event enemy as a whole, while DURABILITY
        // and CREW are arrays, one entry per enemy ship. No lengths are checked.
        var _ut = new S_UT_EVENT_ENEMY();
            _ut.DECKID = EVENT_ENEMY_DECKID;
            _ut.DURABILITY = EVENT_ENEMY_DURABILITY;
            _ut.CREW = EVENT_ENEMY_CREW;
            _ut.CLEAR_STEP = EVENT_ENEMY_CLEAR_STEP;
        return _ut;
    }
}
