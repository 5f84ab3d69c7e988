///@file DefineEnum.cs
///@brief 列挙型定義
/// 列挙型を一か所にまとめています
///---------------------------------------


/// アルバム報酬ボーナスのフラグ
public enum E_ALBUM_BONUS_FLAG
{
    /// <summary>
    /// Zero is INVALID here and in most enums below, so an unset field reads as INVALID. These are
    /// plain states, not bits; ACQUIRED | AVAILABLE gives 3, which no member names.
    /// </summary>
    INVALID = 0,           /// 無効
    ACQUIRED = 1,           /// 達成済み
    AVAILABLE = 2,          /// 未達成
}

/// アルバム被写体種別
public enum E_ALBUM_SUBJECT_KIND
{
    INVALID = 0,           /// 無効
    ALBUM_EMPLOYEE,        /// 部下
    ALBUM_P_AWAKEN,        /// 海賊覚醒
    ALBUM_H_AWAKEN,        /// 君主在籍
    ALBUM_DUKE,            /// 公爵依頼
    ALBUM_TOWN_FOUND,      /// 都市発見
    ALBUM_DISCOVERY_FOUND, /// 未知の物発見
    ALBUM_TRADE,           /// 珍品取引
    ALBUM_ITEM,            /// アイテム取得
    ALBUM_SHIP,            /// 船取得
}

/// アルバム種別
public enum E_ALBUM_TYPE
{
    INVALID = 0,    /// 無効
    OFFICER,        /// 部下
    CITY,           /// 都市
    DISCOVERY,      /// ディスカバリー
    TRADE,          /// 交易品
    ITEM,           /// アイテム
    SHIP,           /// 船
}

/// <summary>
/// フォントカラー
/// </summary>
public enum E_ATTR
{
    /// <summary>
    /// Single bits meant to be combined with |. Bits 2 and 3 are unassigned and no member is 0, so
    /// default(E_ATTR) and an empty set have no name.
    /// </summary>
    DECO         = (1 << 0),
    INFO         = (1 << 1),
    RECEIVE      = (1 << 4),
    SCROLL       = (1 << 5),
    MODAL        = (1 << 6),
    CURSOR       = (1 << 7),
    IGNORE_COL   = (1 << 8),
}

/// <summary>
/// 戦闘距離属性
/// </summary>
public enum E_BATTLE_ATTR
{
    INVALID = 0,    /// 無効
    LONG,           /// 遠距離
    MIDDLE,         /// 中距離
    SHORT,          /// 近距離
}

/// <summary>
/// 戦闘指定部下適用条件
/// </summary>
public enum E_BATTLE_GROUP
{
    INVALID   = 0,      /// 無効
    NONE,               /// 自由
    SPECIFY,            /// 指定
    RANDOM,             /// ランダム
}

/// 戦闘種別
public enum E_BATTLE_KIND
{
	INVALID = 0,          /// 不正値
	NONE,                 /// なし
	QUEST,                /// クエスト
	PVP,                  /// PVP
	EVENT,                /// イベント
	OTHER,                /// その他
	PLUNDER,              /// 略奪
	LADDER,               /// 階級戦
    RAIDBOSS,             /// レイドボス戦
    COMPETITION_PVP,      /// 大海戦
    /// <summary>
    /// Numbering is implicit from INVALID (0), so TUTORIAL is 10; inserting above it shifts later
    /// values.
    /// </summary>
    TUTORIAL,             /// チュートリアル

}

/// スキル発動割合上限値
public enum E_BATTLE_MATCH_FERVER
{
	INVALID = 0,          /// 不正値
	/// <summary>
	/// Explicit 1 here; later members continue at 2 through 5 (DEED).
	/// </summary>
	ECHONOMY = 1,         /// 節約
	STRIKE,               /// 強撃
	NP,                   /// NP
	DOUBLE,               /// ダブル
	DEED,                 /// ディード
}

/// 戦闘ポイント段階
public enum E_BATTLE_POINT_LEVEL
{
    INVALID = 0,           /// 無効
    POINT_1 = 1,           /// □□□□
    POINT_2 = 2,           /// ■□□□
    POINT_3 = 3,           /// ■■□□
    POINT_4 = 4,           /// ■■■□
    /// <summary>
    /// There is no 5: the fourth level jumps from 4 to 6, and a cast from 5 yields an unnamed
    /// value.
    /// </summary>
    POINT_6 = 6,           /// ■■■■
}

/// PVPランク
public enum E_BATTLE_PVP_RANK
{
    INVALID = 0,           /// 無効
    UP,                    /// 上昇
    DOWN,                  /// 下落
}

/// 戦闘結果
public enum E_BATTLE_RESULT
{
    INVALID = 0,           /// 無効
    NONE,                  /// 引き分け
    WIN_COMPLETE,          /// 勝利(完勝)
    WIN_SUPERIORITY,       /// 勝利(辛勝)
    DRAW,                  /// 辛くも共倒れ
    LOSE_INFERIORITY,      /// 敗北(惜敗)
    LOSE_COMPLETE,         /// 敗北(惨敗)
}

/// 戦闘結果発生要因
public enum E_BATTLE_RESULT_FACTOR
{
    INVALID = 0,           /// 無効
    NONE,                  /// なし
    DOWN_FLAGSHIP,         /// 旗艦撃破
    TIMEOUT,               /// ターン切れ
}

/// 戦闘陣営
public enum E_BATTLE_SIDE
{
    INVALID = 0,           /// 無効
    /// <summary>
    /// Values are explicit, so reordering members keeps their numbers.
    /// </summary>
    ALLY = 1,              /// 自軍
    ENEMY = 2,             /// 敵軍
    OTHER = 3,             /// その他(昔の味わい)
    GUILD_BOSS = 4,        /// ギルドボス
}

/// 部下戦略
public enum E_BATTLE_STRATEGY
{
    INVALID = 0,           /// 無効
    /// <summary>
    /// Attack strategies are 1 to 3 and defence strategies 4 to 6, in the same cannon, combat,
    /// mobile order, so each DEF value is its ATK value plus 3.
    /// </summary>
    CANNON_ATK,            /// 砲撃
    COMBAT_ATK,            /// 白兵
    MOBILE_ATK,            /// 機動
    CANNON_DEF,            /// 砲撃
    COMBAT_DEF,            /// 白兵
    MOBILE_DEF,            /// 機動
}

/// 戦闘タイプ
public enum E_BATTLE_TYPE
{
    INVALID = 0,           /// 不正値
    NONE,                  /// なし
    PIRATES,               /// 海賊
    NAVY,                  /// 帆水
    CHART_MISSION_ENEMY_S_BOSS, /// 海図ミッション_敵船大ボス
    CHART_MISSION_ENEMY_L_BOSS, /// 海図ミッション_敵船大ボス
    EV_ENEMY_S_BOSS,            /// イベント戦闘_敵船大ボス
    EV_ENEMY_L_BOSS,            /// イベント戦闘_敵船超大ボス
}

/// BGM
public enum E_BGM
{
    INVALID = 0,           /// 無効
    /// <summary>
    /// Numbering starts explicitly at 1 and runs to 7 (ORIENT).
    /// </summary>
    TOWN = 1,	           /// 都市
    SEA,       	           /// 海
    BATTLE,    	           /// 戦闘
    NEW,                   /// シーンBGM一元化
    CARIB,                 /// カリブ(公爵)
    INDIA,                 /// インド(公爵)
    ORIENT,                /// オリエント(公爵)
}

/// 点滅タイプ
public enum E_BLINK_TYPE
{
    /// <summary>
    /// Unlike most enums here there is no INVALID; 0 is NORMAL, so default(E_BLINK_TYPE) is NORMAL.
    /// </summary>
    NORMAL = 0,      // 小さく大きくを繰り返す
    SIN = 1,         // sin関数で変形変化させる
    ALPHA_SIN = 2,   // ExperimentalSceneで使っているやつ
}

/// 遮断リクエストのタイプ
public enum E_BLOCK_REQUEST_TYPE
{
    INVALID = 0,            /// 不正値
    BLOCK_ADD = 1,          /// 遮断
    BLOCK_REMOVE = 2,       /// 解除
}

/// 遮断状態
public enum E_BLOCK_STATUS
{
    INVALID = 0,            /// 不正値
    BLOCK = 1,              /// 遮断中
}

/// 課金種別
public enum E_CHARGE_KIND
{
	INVALID = 0,      /// 不正値
	VITAL = 1,        /// 体力
	FOOD = 2,         /// 食料
	CREW = 3,         /// 乗員
    VITAL_50 = 4,     /// 体力50%
    CREW_BAR = 5,     /// 乗員バー
}

/// 課金料金区分
public enum E_CHARGE_PAY_TYPE
{
    INVALID = 0,           /// 不正値
    JEWEL = 1,             /// ジュエル
    SILVERCOIN = 2,        /// シルバーコイン
}

/// 施設ページ種別
public enum E_CHATSYSTEM_TYPE
{
    INVALID = 0,     /// 初期値
    CHAT_WORLD,      /// ワールドチャット
    CHAT_GUILD,      /// ギルドチャット
    CHAT_PRIVATE,    /// プライベートチャット
}

/// <summary>
/// チャットページエフェクトの種類
/// </summary>
public enum E_CHAT_EFFECT
{
    INVALID   = 0,
    /// <summary>
    /// Each effect is its own bit so they can be combined, e.g. ZOOM | LEFT_IN is 3; INVALID is the
    /// value with no bits set.
    /// </summary>
    ZOOM      = (1 << 0),  /// 拡縮
    LEFT_IN   = (1 << 1),  /// 左からのスライドイン
    RIGHT_IN  = (1 << 2),  /// 右からのスライドイン
    LEFT_OUT  = (1 << 3),  /// 左へのスライドアウト
    RIGHT_OUT = (1 << 4),  /// 右へのスライドアウト
}

/// <summary>
/// チャットページの種類
/// </summary>
public enum E_CHAT_TYPE
{
    INVALID = 0,             /// 初期値
    GREETING,                /// 挨拶チャット
    QUEST_ACCEPT,            /// クエスト受託チャット
    QUEST_CLEAR,             /// クエスト完了チャット
    QUEST_CANCEL,            /// クエスト中断チャット
    QOEST_CANCEL_YES,        /// クエスト中断_「はい」チャット
    QUEST_CANCEL_NO,         /// クエスト中断_「いいえ」チャット
    QUEST_TARGET,            /// クエスト対象者チャット
    MENU,                    /// メニューチャット
    FREE_TALK,               /// 部下チャンネル 雑談
    OFFICER,                 /// 部下チャンネル 部下
    DIRECT,                  /// 部下チャンネル がん首会議
    DIG_END,                 /// 宝探し終了（宝あり / 敵船）
    FASHION_INTERVENTION,    /// 部下チャンネル 干渉
    DISABLE_ENTER,           /// 不可侵宣言中の沿岸部侵入不可
	BTL_ESCAPE,			     /// 戦闘からの撤退
	DAILY_CONFIRM,		     /// 任務更新確認
	DAILY_CANCEL,		     /// 任務更新キャンセル
    /// <summary>
    /// Members after INVALID are numbered implicitly from 1 to 18, so inserting one shifts every
    /// later value; new members go at the end.
    /// </summary>
    QUEST_CANCEL_CAREFUL,    /// クエスト中断中_注意
}

/// 色
public enum E_COL
{	//--------------------
	// フォントカラー
	//--------------------
	WHITE = 0,									// 白
	BLACK,										// 黒
	RED,										// 赤
	GREEN,										// 緑
	YELLOW,										// 黄
	BROWN,										// 茶
	BLUE,										// 青
	SKY_BLUE,									// 空
	DARK_GRAY,									// 暗いグレー
	LIGHT_BROWN,								// 薄い茶(黒茶)

	AP,											// AP
	CP,											// CP
	BP,											// BP

	//--------------------
	// UIカスタム色
	//--------------------
	FONT_UI,									// 黒ベース 黒縁
	FONT_UI_RED,								// 赤ベース 黒縁
	FONT_UI_BLUE,								// 青ベース 白縁
	FONT_BTN,									// ボタン黒
	FONT_BTNB,									// ボタン白

	FONT_SEA_HEADER,							// 海ヘッダーフォント

	//--------------------
	// システムカスタム色
	//--------------------
	FONT_SYS = WHITE,							// システムフォント
	/// <summary>
	/// FONT_SYS above equals WHITE, so the implicit next value would be 1, which is BLACK's; the
	/// explicit + 1 puts FRAME_TRD at 19, right after FONT_SEA_HEADER (18).
	/// </summary>
	FRAME_TRD = FONT_SEA_HEADER + 1,			// 交易リング
	FRAME_ALLY_SHIP,							// 自軍リング
	FRAME_ENEMY_SHIP,							// 敵軍リング
	/// <summary>
	/// WHITE, FONT_SYS and FONT_HEADER all equal 0, so they cannot be separate cases in one switch,
	/// and 0 may format as any of the three names.
	/// </summary>
	FONT_HEADER = WHITE,						// ヘッダーフォント
	/// <summary>
	/// FONT_HEADER would otherwise make the next value 1, so numbering restarts after
	/// FRAME_ENEMY_SHIP (21) and RIBBON_EVENT is 22.
	/// </summary>
	RIBBON_EVENT = FRAME_ENEMY_SHIP + 1,		// イベントリボン
	RIBBON_BTL,									// 戦闘リボン
	BTN_RED,									// ボタン赤

	SEL_ODD,									// 選択リストOdd
	SEL_EVEN,									// 選択リストEven

	SHIP_HP,									// 艦HP
	SHIP_SAILOR,								// 乗員数

	BATTLE_ALLY,                                // 戦闘味方艦
	BATTLE_ENEMY,                               // 戦闘敵艦

	SKILL_ADV,									// 冒険スキル
	SKILL_BTL,									// 戦闘スキル
	SKILL_TRD,									// 交易スキル

	RANK_N,										// レアリティN
	RANK_R,										// レアリティSR（R）
	RANK_S,										// レアリティSSR（S）
	RANK_U,                                     // レアリティMAX

	CHAPTER,                                    // 戦闘微成績：大成功
	RATIO_UP,                                   // 戦闘微成績：上昇
	RATIO_DOWN,                                 // 戦闘微成績：下落
	RATIO_UP_SUB,								// 戦闘微成績：儂導（マッチ）
	
	TWEET_TIPS,                                 // ツイートウインドウティップ
	TWEET_MANAGE,                               // ツイートウインドウ警告

	CHART_BLUE,                                 // 海図：空
	CHART_RED,                                  // 海図：空

	MSG_NAME,                                   // ダイアログ名前

	INACTIVE,                                   // 不活性色

	EMERGENCY_SP,                               // 戦闘緊急度：特大
	CRITICAL_SHIP,                              // 戦闘クリティカル：味方艦
	CRITICAL_EMENY,                             // 戦闘クリティカル：敵艦

	VOYAGE_SELECT,                              // 航路選択未挑戦難易度

	/// <summary>
	/// Members are numbered in order, so inserting one shifts every later value; LEVEL_BREAK_BLUE
	/// is 52.
	/// </summary>
	LEVEL_BREAK_BLUE,							// 青ベース色(レベルブレイク)

}

/// コレクション効果種別
public enum E_COLLECTION_EFFECT_KIND
{
    INVALID = 0,        /// 無効
    POINT_UP,           /// ポイント上昇
    ACTION_DOWN,        /// 行動減少
    DAMAGE_DOWN,        /// ダメージ軽減
    ITEM_DOWN,          /// アイテム減少
    BATTLE_UP,          /// 戦闘上昇
    ADVENTURE_UP,       /// 冒険上昇
    COMMERCE_UP,        /// 商戦上昇
}

/// コレクション効果サブ種別
public enum E_COLLECTION_EFFECT_SUB_TYPE
{
    INVALID     = 0,    /// 無効
    /// <summary>
    /// Values repeat: POINT, ACTION, DAMAGE and BATTLE are all 1, and ITEM and ADVENTURE are both
    /// 2. A value alone cannot tell them apart, and ToString may give any name that shares it.
    /// BATTLE, ADVENTURE and COMMERCE carry the same numbers as in E_COLLECTION_EFFECT_TYPE.
    /// </summary>
    POINT       = 1,    /// ポイント
    ACTION      = 1,    /// 行動
    DAMAGE      = 1,    /// ダメージ
    ITEM        = 2,    /// アイテム
    BATTLE      = 1,    /// 戦闘
    ADVENTURE   = 2,    /// 冒険
    COMMERCE    = 3,    /// 商戦
}

/// コレクション効果種別
public enum E_COLLECTION_EFFECT_TYPE
{
    INVALID     = 0,    /// 無効
    BATTLE      = 1,    /// 戦闘
    ADVENTURE   = 2,    /// 冒険
    COMMERCE    = 3,    /// 商戦
    SAIL        = 4,    /// 行動
    ENHANCE     = 5,    /// エンハンス
}

// アイコン操作定義
public enum E_COMMAND_TYPE
{
    COMMAND = 0,        // 通常
    OVER_ON,
    OVER_OFF,
    PRESS,
    RELEASE,
    DRAG,
    DRAG_MOVABLE,
    FLICK,
    SCROLL_PRESS,
    SCROLL_CHANGE,
    LIST_SELECT,
    GRID_SELECT,
    RECEIVE,            // 受け取り側の実装
    COMBO_OPEN,
    COMBO_CLOSE,
    COMBO_CHANGE,
    YESNO_YES,
    YESNO_NO,
    ZOOM_ZOOMIN,
    ZOOM_ZOOMOUT,
    DRAG_RELEASE,
	LONG_PRESS,
	/// <summary>
	/// HIGHEST follows LONG_PRESS (20), so it is 21, the count of members before it; new members
	/// belong above it to keep that true.
	/// </summary>
	HIGHEST
};

/// 参加種別
public enum E_COMPETITION_JOIN_TYPE
{
    INVALID = 0,    /// 無効
    SELECT,         /// 選択
    CHANGE,         /// 変更
}

/// 海域種別
public enum E_COMPETITION_SEA_AREA_BONUS
{
    INVALID = 0,    /// 無効
    QUEST,          /// 冒険
    TRADE,          /// 交易
    BATTLE,         /// 戦闘
}

/// 物語種別
public enum E_COMPETITION_STORY_TYPE
{
    INVALID = 0,    /// 無効
    QUEST_1,        /// 冒険物語1
    QUEST_2,        /// 冒険物語2
    QUEST_3,        /// 冒険物語3
    TRADE_1,        /// 交易物語1
    TRADE_2,        /// 交易物語2
    TRADE_3,        /// 交易物語3
    BATTLE_1,       /// 戦闘物語1
    BATTLE_2,       /// 戦闘物語2
    BATTLE_3,       /// 戦闘物語3
}

/// 勝利特典種別
public enum E_COMPETITION_VICTORY_BONUS
{
    INVALID = 0,        /// 無効
    BTL_REWARD,         /// 戦利品上乗せ獲得
    TRADE_SELL_UP,      /// 売却価格上昇
    FREE_PASS,          /// 通行料無料
    NO_BAD_EVENT,       /// 悪天候イベントからの被害無効
}

/// 予約種別
public enum E_COM_RESERVE
{
    INVALID             =  0,   /// 無効
    OFFICER_LOTTERY_PREMIUM,    /// 部下プレミアム
    OFFICER_LOTTERY_TICKET,     /// 部下チケット
    OFFICER_LOTTERY_NP,         /// 部下NP
    STATE,                      /// 軍歴
    MENU,                       /// メニュー
    PIER_ORGANIZATION,          /// 港改装
    CHARACTER_LIST,             /// 登用リスト
    PARTS_LOTTERY_PREMIUM,      /// 招待所プレミアム
    PARTS_LOTTERY_TICKET,       /// 招待所チケット
    PARTS_LOTTERY_MATERIAL,     /// 招待所素材
    POINT_MALL,                 /// インモール
    PRESENT,                    /// プレゼント
    SHOP_ITEM,                  /// 取引（素材・装備品）
    SHOP_OTHERS,                /// 取引（その他）
    GUILD,                      /// ギルド機能
    SCENARIO_PLAY_BACK,         /// シナリオ再生
    ENHANCE,                    /// 強化
    COMPETITION_PVP,            /// 大海戦
    TREASURE_MAP,               /// 宝の地図
    /// <summary>
    /// SALVAGE_POINT_MALL is 20; any insertion above it renumbers all later members.
    /// </summary>
    SALVAGE_POINT_MALL,         /// サルベージポイントショップ

}

/// 接続状態
public enum E_CONNECT
{
	INVALID = 0,      /// 無効
	LOGIN,            /// ログイン通信中
}

/// 表示制御状況
public enum E_CTRL
{
	INVALID   = 0,    /// 無効
	SYS_OBSERVE,      /// システム監視
    LOCK,             /// ロック
	/// <summary>
	/// HIGHEST is 3, the count of members before it; new members belong above it.
	/// </summary>
	HIGHEST,          /// 定数終端
}

/// 文化都市種別
public enum E_CULTURE_CITY_KIND
{
    INVALID          =  0,   /// 無効
    TRADITION,               /// 伝統
    COMMERCE,                /// 商業
    POLITIC,                 /// 政治
    MILITARY,                /// 軍事
    RELIGION,                /// 宗教
    ART,                     /// 芸術
    LAND,                    /// 土地
    /// <summary>
    /// DEPOT is 8, the highest kind; numbering is implicit from INVALID.
    /// </summary>
    DEPOT                    /// 倉庫
};

/// 文化発展種別
public enum E_CULTURE_CULTURE_AREA
{
    INVALID          =  0,   /// 無効
    /// <summary>
    /// Values are explicit and run from 1 to 41 without gaps; the numbers in the trailing comments
    /// are not these values.
    /// </summary>
    NORTHERN_EUROPE  =  1,   /// 10 
    GERMANY          =  2,   /// 11
    NEDERLAND        =  3,   /// 12
    BRITISH_ISLES    =  4,   /// 13
    NORTHERN_FRANCE  =  5,   /// 14
    IBERIA           =  6,   /// 15
    SOUTHERN_FRANCE  =  7,   /// 16
    BALKANS          =  8,   /// 17
    TURKY            =  9,   /// 20
    MIDDLE_EAST      = 10,   /// 21
    NORTH_AFRICA     = 11,   /// 22
    WEST_AFRICA      = 12,   /// 24
    EAST_AFRICA      = 13,   /// 25
    MIDDLE_AMERICA   = 14,   /// 26
    SIBERIA          = 15,   /// 27
    SOUTH_INDIA      = 16,   /// 30
    INDOCHINA        = 17,   /// 31
    SOUTHEAST_ASIA   = 18,   /// 32
    OCEANIA          = 19,   /// 33
    SOUTH_CHINA      = 20,   /// 34
    KOREA            = 21,   /// 35
    JAPAN            = 22,   /// 36
    CARIBBEAN_SEA    = 23,   /// 37
    NORTH_AMERICA    = 24,   /// 40
    EAST_LATIN_AMERICA  = 25,   /// 41
    WEST_LATIN_AMERICA  = 26,   /// 42
    ATLANTIC_OCEAN   = 27,   /// 46
    TAIWAN           = 28,   /// 47
    EAST_EUROPE      = 29,   /// 50
    NEW_GUINEA       = 30,   /// 55
    NORTH_CHINA      = 31,   /// 56
    MONGOLIA_UIGHR   = 32,   /// 57
    MIDDLE_ASIA      = 33,   /// 60
    ALASKA_CANADA    = 34,   /// 61
    AMAZON           = 35,   /// 62
    NORTH_INDIA      = 36,   /// 65
    PACIFIC_OCEAN    = 37,   /// 67
    SOUTH_AFRICA     = 38,   /// 70
    MIDDLE_AFRICA    = 39,   /// 71
    RUSSIA           = 40,   /// 72
    INDIAN_OCEAN     = 41,   /// 73
}

/// 文化確立種別
public enum E_CULTURE_ESTABLISH
{
    INVALID          =  0,   /// 無効
    /// <summary>
    /// The explicit values 1 to 7 match the region numbers in the trailing comments.
    /// </summary>
    EUROPE           =  1,   /// 1地域（欧州）
    AFRICA           =  2,   /// 2地域（アフリカ）
    LATIN_AMERICA    =  3,   /// 3地域（中南米）
    INDIA            =  4,   /// 4地域（印度）
    CHINA            =  5,   /// 5地域（中華）
    SOUTHEAST_ASIA   =  6,   /// 6地域（東南アジア）
    JAPAN            =  7    /// 7地域（日本）
}

/// 文化、言語種別
public enum E_CULTURE_LANGUAGE
{
    INVALID          =  0,   /// 無効
    /// <summary>
    /// Explicit and contiguous from 1 to 32; OTHER_LANGUAGE holds the highest value.
    /// </summary>
    ENGLISH          =  1,   /// 英語
    GERMAN           =  2,   /// 独語
    DUTCH            =  3,   /// 蘭語
    NOLD             =  4,   /// 北欧語
    SPANISH          =  5,   /// 西語
    PORTUGUESE       =  6,   /// 葡語
    FRENCH           =  7,   /// 仏語
    ITALIAN          =  8,   /// 伊語
    LATIN            =  9,   /// 羅語
    SLAV             = 10,   /// スラブ語
    GREEK            = 11,   /// 希語
    CELTIC           = 12,   /// ケルト語
    ARABIC           = 13,   /// 亜拉語
    HEBREW           = 14,   /// 希伯来語
    EGYPTIAN         = 15,   /// エジプト語
    TURKISH          = 16,   /// 土語
    KOREAN           = 17,   /// 朝鮮語
    INDIAN           = 18,   /// 印語
    PERSIAN          = 19,   /// ペルシャ語
    CHINESE          = 20,   /// 支那語
    THAI             = 21,   /// タイ語
    TAGALO           = 22,   /// タガログ語
    OCEANIAN_STUDIES = 23,   /// 大洋州語
    MONKHOMER        = 24,   /// モンクメル語
    SWAHILI          = 25,   /// スワヒリ語
    WEST_AFRICAN     = 26,   /// 西亜語
    NORTH_AMERICA    = 27,   /// 北亜語
    MAYA             = 28,   /// マヤ語
    INCAN            = 29,   /// インヵ語
    JAPANESE         = 30,   /// 和語
    NAHUATL          = 31,   /// ナワトル語
    OTHER_LANGUAGE   = 32    /// 他言語
}

/// 文化、海区分
public enum E_CULTURE_OCEAN
{
    INVALID          =  0,   /// 無効
    NORTH_EUROPE     =  1,   /// 北欧海
    IBERIA           =  2,   /// 伊比利半島沖
    MEDITERRANEAN    =  3,   /// 地中海
    MIDDLE_EAST      =  4,   /// 中東海
    AFRICA           =  5,   /// 亜細海
    RUSSIA           =  6,   /// 露西海
    INDIA            =  7,   /// 執扶海
    CENTER_ASIA      =  8,   /// 中央亜細海
    EAST_ASIA        =  9,   /// 東亜細海
    CHINA            = 10,   /// 支那海
    PACIFIC          = 11,   /// 太平海
    JAPAN            = 12,   /// 日ノ本
    CARIBBEAN        = 13,   /// 加里人海
    NORTH_AMERICA    = 14,   /// 北亜米利加海
}

/// 文化、港の背景種別
public enum E_CULTURE_PORT_BG
{
    INVALID          =  0,   /// 無効
    IBERIA           =  1,   /// イベリア
    ITALIA           =  2,   /// イタリア
    NORTH_SEA        =  3,   /// 北海
    AFRICA           =  4,   /// アフリカ
    NEAR_EAST        =  5,   /// 近東
    CENTRAL_ASIA     =  6,   /// 中央アジア
    INDIA            =  7,   /// インド
    CHINA            =  8,   /// 中華
    SOUTHEAST_ASIA   =  9,   /// 東南アジア
    JAPAN            = 10,   /// 日本
    LATIN_AMERICA    = 11    /// 中南米
}
