/// <summary>
/// system icon
/// </summary>
public enum E_SYS_ICON
{
  /// <summary>
  /// Values are implicit and sequential from 0, so each member's number depends on its position.
  /// Inserting, removing or reordering a member shifts every later value and breaks any stored
  /// number, data file or table indexed by it. Add new icons only at the end.
  /// </summary>
  INVALID        =   0  ,//invalid
  /// <summary>
  /// Values 1 to 6 are the chart marker icons, in the order own position, large city, region, base,
  /// enemy base, hint.
  /// </summary>
  CHART_MYSELF          ,//自分
  CHART_PORT          ,//大都市
  CHART_LAND          ,//地方
  CHART_PIRATES          ,//根拠地
  CHART_ENEMY          ,//敵野武根拠
  CHART_HINT          ,//ヒント
  /// <summary>
  /// NUM_1 to NUM_9 come first and NUM_0 after them, so digit d is not NUM_1 + d - 1 for d = 0.
  /// Code that builds a digit icon from a number must treat 0 separately, e.g. 7 gives NUM_1 + 6
  /// but 0 gives NUM_0. The same order holds for NUM_BTL_1 to NUM_BTL_0.
  /// </summary>
  NUM_1          ,//数値数字
  NUM_2        ,//数値数字
  NUM_3          ,//数値数字
  NUM_4          ,//数値数字
  NUM_5          ,//数値数字
  NUM_6          ,//数値数字
  NUM_7          ,//数値数字
  NUM_8          ,//数値数字
  NUM_9          ,//数値数字
  NUM_0          ,//数値数字
  NUM_SLASH          ,//数値数字 中黒
  NUM_BTL_1        ,//数値数字 バトル用
  NUM_BTL_2          ,//数値数字 バトル用
  NUM_BTL_3          ,//数値数字 バトル用
  NUM_BTL_4          ,//数値数字 バトル用
  NUM_BTL_5          ,//数値数字 バトル用
  NUM_BTL_6          ,//数値数字 バトル用
  NUM_BTL_7          ,//数値数字 バトル用
  NUM_BTL_8          ,//数値数字 バトル用
  NUM_BTL_9          ,//数値数字 バトル用
  NUM_BTL_0          ,//数値数字 バトル用
  NUM_BTL_PLUS       ,//数値数字 バトル用(+)
  NUM_BTL_MINUS      ,//数値数字 バトル用(-)
  /// <summary>
  /// The order levels stop at 6 while the count digits below run to 10. A value past either range
  /// lands on the next group instead of a digit.
  /// </summary>
  NUM_ORDER_1        ,//数値数字 加護LV
  NUM_ORDER_2        ,//数値数字 加護LV
  NUM_ORDER_3        ,//数値数字 加護LV
  NUM_ORDER_4        ,//数値数字 加護LV
  NUM_ORDER_5        ,//数値数字 加護LV
  NUM_ORDER_6        ,//数値数字 加護LV
  NUM_COUNT1        ,//数値数字 名前選択
  NUM_COUNT2        ,//数値数字 名前選択
  NUM_COUNT3        ,//数値数字 名前選択
  NUM_COUNT4        ,//数値数字 名前選択
  NUM_COUNT5        ,//数値数字 名前選択
  NUM_COUNT6        ,//数値数字 名前選択
  NUM_COUNT7        ,//数値数字 名前選択
  NUM_COUNT8        ,//数値数字 名前選択
  NUM_COUNT9        ,//数値数字 名前選択
  NUM_COUNT10        ,//数値数字 名前選択
  GEN_ACTION        ,//ゲージ アクションポイント
  GEN_GEM        ,//ゲージ エメラルド
  GEN_GOLD        ,//ゲージ ゴールド
  GEN_STAR        ,//ゲージ 名声
  GEN_FOOD        ,//ゲージ 食料
  GEN_LEVEL        ,//ゲージ LV
  GEN_LARGESTAR        ,//ゲージ 現在のRAMP数字付き星
  GEN_ADV        ,//ゲージ 冒険経験値
  GEN_TRD        ,//ゲージ 商売経験値
  GEN_BTL        ,//ゲージ 海戦経験値
  GEN_UP        ,//ゲージ アップマーク
  GEN_DOWN        ,//ゲージ ダウンマーク
  GEN_WING_L        ,//ゲージ 翼
  GEN_WING_R        ,//ゲージ 翼
  GEN_CHECK        ,//ゲージ チェック
  GEN_LEVELUP        ,//ゲージ レベルアップ
  GEN_CLEAR        ,//ゲージ クリア
  GEN_HISTORY        ,//ゲージ 履歴
  GEN_ATTENSION        ,//ゲージ 注意
  GEN_NEW        ,//ゲージ NEW
  PAGE_L        ,//ページ切替
  PAGE_LL        ,//ページ切替
  PAGE_R        ,//ページ切替
  PAGE_RR        ,//ページ切替
  LOADING        ,//ローディング
  TUTORIAL_ALLOW        ,//チュートリアル矢印
  PROFILE_ARROW        ,//アイコン 矢印(プロフィール)
  TWOWAY_ARROW        ,//アイコン 矢印(双方向)
  FRIEND        ,//アイコン 友達
  FRIEND_LOGIN        ,//アイコン ログイン中の友達
  CARD_PICKUP        ,//アイコン ピックアップ
  /// <summary>
  /// The single-frame face backs use the suffixes N, R, S and U, where S stands for SR and U for
  /// UR. The rank frames after them spell the rank out in full.
  /// </summary>
  FACE_BACK_N        ,//顔背景 単枠N
  FACE_BACK_R        ,//顔背景 単枠R
  FACE_BACK_S        ,//顔背景 単枠SR
  FACE_BACK_U        ,//顔背景 単枠UR
  FACE_RANK_N        ,//顔背景 顔枠N
  FACE_RANK_N2        ,//顔背景 顔枠N2
  FACE_RANK_HN        ,//顔背景 顔枠HN
  FACE_RANK_R        ,//顔背景 顔枠R
  FACE_RANK_R2        ,//顔背景 顔枠R2
  FACE_RANK_HR        ,//顔背景 顔枠HR
  FACE_RANK_SR        ,//顔背景 顔枠SR
  FACE_RANK_SR2        ,//顔背景 顔枠SR2
  FACE_RANK_SSR        ,//顔背景 顔枠SSR
  FACE_RANK_UR        ,//顔背景 顔枠UR
  FACE_RANK_UR2        ,//顔背景 顔枠UR2
  FACE_RANK_SUR        ,//顔背景 顔枠SUR
  FACE_ORDER1        ,//顔背景 加護1
  FACE_ORDER2        ,//顔背景 加護2
  FACE_ORDER3        ,//顔背景 加護3
  FACE_ORDER4        ,//顔背景 加護4
  MENU_ORGANIZE        ,//メニュー アイコン 所属
  MENU_PRESENT        ,//メニュー アイコン プレゼント
  MENU_CHANGE_CHART        ,//メニュー アイコン 航路
  MENU_ALBUM        ,//メニュー アイコン アルバム
  MENU_WORLDMAP        ,//メニュー アイコン 世界地図
  MENU_OFFICER        ,//メニュー アイコン オフィサー
  MENU_PROFILE        ,//メニュー アイコン 通行証
  MENU_SERIAL        ,//メニュー アイコン シリアルコード
  MENU_RENTAL        ,//メニュー アイコン レンタル
  MENU_INFORMATION        ,//メニュー アイコン 方向
  MENU_TREND        ,//メニュー アイコン 交易
  MENU_ITEM        ,//メニュー アイコン アイテム
  MENU_LOGOUT        ,//メニュー アイコン ログアウト
  MENU_EX        ,//メニュー アイコン 制圧戦
  MENU_INQUIRE        ,//メニュー アイコン お問い合わせ
  MENU_IXDALOR        ,//メニュー アイコン 誕生日
  MENU_BRING        ,//メニュー アイコン 遠征
  MENU_SHOP        ,//メニュー アイコン 商会
  JUDGE_LAND        ,//判定 上陸
  JUDGE_VOYAGE        ,//判定 航海
  POLICY_OPPOSE        ,//外交 敵対
  POLICY_FRIEND        ,//外交 友好
  FLAG_PRT        ,//所属旗 ポルトガル
  FLAG_ESP        ,//所属旗 スペイン
  FLAG_ENG        ,//所属旗 イギリス
  FLAG_FRA        ,//所属旗 フランス
  FLAG_NDL        ,//所属旗 オランダ
  FLAG_PIRATE        ,//ｔ所属旗　野武
  SYMBOL_CAPITAL        ,//アイコン シンボル 首都
  SYMBOL_DEPT        ,//アイコン シンボル デパート
  SYMBOL_DOCK        ,//アイコン シンボル 造船所
  SYMBOL_QUEST        ,//アイコン シンボル クエスト
  SYMBOL_MARKET        ,//アイコン シンボル マーケット
  SYMBOL_DIG        ,//アイコン シンボル 宝探し
  SYMBOL_INFO        ,//アイコン シンボル 情報屋
  SYMBOL_OBTAIN        ,//アイコン シンボル 入手
  SYMBOL_PROVE        ,//アイコン シンボル エムドット
  SYMBOL_TOWN        ,//アイコン シンボル 街
  PARTS_HLINE_L        ,// 横線
  PARTS_HLINE_C        ,// 横線
  PARTS_HLINE_R        ,// 横線
  MSG_ENTER        ,//メッセージ エンター待ち
  MSG_L        ,//メッセージウィンドウ 目の形L
  MSG_R        ,//メッセージウィンドウ 目の形R
  /// <summary>
  /// This member is spelled BTR, not BTL, unlike its L partner. Lookups by name must use it as
  /// written.
  /// </summary>
  MSG_BTL_L        ,//メッセージウィンドウ 戦闘用 弓矢L
  MSG_BTR_R        ,//メッセージウィンドウ 戦闘用 弓矢R
  QUEST_COMPLETE        ,//クエスト 達成
  QUEST_DIFFICULTY        ,//クエスト 難易度
  QUEST_CROWN        ,//クエスト 王冠
  QUEST_REPORT        ,//クエスト 報告
  /// <summary>
  /// This member is spelled HISOTRY; use the name exactly as written.
  /// </summary>
  QUEST_HISOTRY        ,//クエスト 履歴
  QUEST_DAILY        ,//クエスト 期間限定
  QUEST_STORY        ,//クエスト ストーリー
  QUEST_LIMIT        ,//クエスト 期間限定
  QUEST_COMP        ,//クエスト 達成
  QUEST_COMP_SIGNAL        ,//クエスト 達成信号
  QUEST_TARGET        ,//クエスト 攻略目標
  DIG_PICK        ,//宝探し ピッケル
  DIG_BLOCK_A        ,//宝探し ブロックA
  DIG_BLOCK_A_BREAK        ,//宝探し ブロックA破片
  DIG_BLOCK_B        ,//宝探し ブロックB
  DIG_BLOCK_B_BREAK        ,//宝探し ブロックB破片
  DIG_EMPTY        ,//宝探し からぶり
  DIG_TREASURE        ,//宝探し 宝箱
  DIG_TREASURE_OPEN        ,//宝探し 宝箱開封
  DIG_ITEM        ,//宝探し アイテム
  DIG_TRAP        ,//宝探し 罠
  DIG_BATTLE        ,//宝探し 海賊
  DIG_TRAP_OMINOUS        ,//宝探し 不穏な影
  DIG_SIGNAL_DANGER        ,//宝探し 信号 危険
  DIG_SIGNAL_HIT        ,//宝探し 信号 ヒット
  TRADE_TREND        ,//交易品相場 相場
  TRADE_SALE        ,//交易品相場 売り
  TRADE_SOLDOUT        ,//交易品相場 売り切れ
  INVEST_SALE        ,//投資 売買
  INVEST_DEVELOP        ,//投資 開発
  INVEST_DISTRIB        ,//投資 流通
  /// <summary>
  /// The card number icons run NUM0 to NUM9 starting from zero. Here digit d maps to
  /// INVEST_CARD_NUM0 + d, unlike NUM_1 above.
  /// </summary>
  INVEST_CARD_REVERSE        ,//投資カード 裏
  INVEST_CARD_BLACK        ,//投資カード クローバー/スペード
  INVEST_CARD_WHITE        ,//投資カード クローバー/スペード
  INVEST_CARD_RED        ,//投資カード ダイヤ/ハート
  INVEST_CARD_BLUE        ,//投資カード ダイヤ/ハート
  INVEST_CARD_HEAD        ,//投資カード 人物
  INVEST_CARD_NUM0        ,//投資カード 数値
  INVEST_CARD_NUM1        ,//投資カード 数値
  INVEST_CARD_NUM2        ,//投資カード 数値
  INVEST_CARD_NUM3        ,//投資カード 数値
  INVEST_CARD_NUM4        ,//投資カード 数値
  INVEST_CARD_NUM5        ,//投資カード 数値
  INVEST_CARD_NUM6        ,//投資カード 数値
  INVEST_CARD_NUM7        ,//投資カード 数値
  INVEST_CARD_NUM8        ,//投資カード 数値
  INVEST_CARD_NUM9        ,//投資カード 数値
  /// <summary>
  /// The amount digits stop at NUM8, with no 9 or 0 entry in this group.
  /// </summary>
  INVEST_NUM1        ,//投資 金額数値
  INVEST_NUM2        ,//投資 金額数値
  INVEST_NUM3        ,//投資 金額数値
  INVEST_NUM4        ,//投資 金額数値
  INVEST_NUM5        ,//投資 金額数値
  INVEST_NUM6        ,//投資 金額数値
  INVEST_NUM7        ,//投資 金額数値
  INVEST_NUM8        ,//投資 金額数値
  INVEST_5PER        ,//投資 固定%数値
  INVEST_50PER        ,//投資 固定%数値
  INVEST_100PER        ,//投資 固定%数値
  INVEST_150PER        ,//投資 固定%数値
  AWARD_CHART        ,//景品アイコン 航路
  AWARD_E_TICKET_G        ,//景品アイコン 英雄ガムチケット
  AWARD_E_TICKET_P        ,//景品アイコン 英雄ガチャチケット
  AWARD_E_TICKET_S        ,//景品アイコン 英雄スタミナドリンクチケット
  AWARD_GOLD        ,//景品アイコン ゴールド
  AWARD_JEWEL        ,//景品アイコン エメラルド
  AWARD_MATERIAL        ,//景品アイコン 素材
  AWARD_MILE        ,//景品アイコン マイル
  AWARD_NP        ,//景品アイコン NP
  AWARD_O_TICKET_G        ,//景品アイコン 士官ガムチケット
  AWARD_O_TICKET_P        ,//景品アイコン 士官ガチャチケット
  AWARD_O_TICKET_S        ,//景品アイコン 士官スタミナドリンクチケット
  AWARD_PLAN        ,//景品アイコン 設計図
  AWARD_ACTION        ,//景品アイコン アクションポイント
  AWARD_FOOD        ,//景品アイコン 食料
  AWARD_MORAL        ,//景品アイコン 士気
  AWARD_CREW        ,//景品アイコン 船員
  AWARD_DIGPOINT        ,//景品アイコン 採掘ポイント
  AWARD_EXPANSION        ,//景品アイコン 拡張チケット
  AWARD_EXPANSION2       ,//景品アイコン 英雄拡張チケット
  AWARD_EXPANSION3       ,//景品アイコン 士官拡張チケット
  AWARD_ASTRAL        ,//景品アイコン アストラルポイント
  SAILING_BASE        ,//船 丸
  SAILING_SAIL1        ,//船 帆1
  SAILING_SAIL2        ,//船 帆2
  SAILING_SAIL3        ,//船 帆3
  SAILING_SAIL4        ,//船 帆4
  SAILING_SAIL5        ,//船 帆5
  SAILING_SAIL6        ,//船 帆6
  SAILING_CLOUD1        ,//船 雲1
  SAILING_CLOUD2        ,//船 雲2
  SAILING_CLOUD3        ,//船 雲3
  SAILING_NUM1        ,//船 航海道番号1
  SAILING_NUM2        ,//船 航海道番号2
  SAILING_NUM3        ,//船 航海道番号3
  SAILING_NUM4        ,//船 航海道番号4
  SAILING_NUM5        ,//船 航海道番号5
  SAILING_NUM6        ,//船 航海道番号6
  SAILING_NUM7        ,//船 航海道番号7
  SAILING_NUM8        ,//船 航海道番号8
  SAILING_NUM9        ,//船 航海道番号9
  SAILING_NUM10        ,//船 航海道番号10
  SAILING_CORRECT       ,//船 正解○
  SAILING_MISTAKE        ,//船 不正解×
  /// <summary>
  /// The five own-side flags are followed directly by the five enemy flags. Index i of an enemy
  /// flag is BTL_FLAG_E1 + (i - 1).
  /// </summary>
  BTL_FLAG_A1       ,//海戦 味方の旗1
  BTL_FLAG_A2       ,//海戦 味方の旗2
  BTL_FLAG_A3       ,//海戦 味方の旗3
  BTL_FLAG_A4       ,//海戦 味方の旗4
  BTL_FLAG_A5       ,//海戦 味方の旗5
  BTL_FLAG_E1        ,//海戦 敵の旗1
  BTL_FLAG_E2        ,//海戦 敵の旗2
  BTL_FLAG_E3        ,//海戦 敵の旗3
  BTL_FLAG_E4        ,//海戦 敵の旗4
  BTL_FLAG_E5        ,//海戦 敵の旗5
  BTL_ARROW_D        ,//海戦 優勢矢印
  BTL_ARROW_W        ,//海戦 劣勢矢印
  BTL_ARROW_L        ,//海戦 横
  BTL_NUM_TURN1        ,//海戦 数値数字
  BTL_NUM_TURN2        ,//海戦 数値数字
  BTL_NUM_TURN3        ,//海戦 数値数字
  BTL_NUM_TURN4        ,//海戦 数値数字
  BTL_NUM_TURN5        ,//海戦 数値数字
  BTL_TURN_BACK        ,//海戦 背景
  BTL_TURN_BLANK        ,//海戦 空白
  BTL_ATTR_ARROW1        ,//海戦 属性矢印1
  BTL_ATTR_ARROW2        ,//海戦 属性矢印2
  BTL_ATTR_ARROW3        ,//海戦 属性矢印3
  BTL_ATTR_LONG_A        ,//海戦 属性得意 遠距離
  BTL_ATTR_MIDDLE_A        ,//海戦 属性得意 中距離
  BTL_ATTR_SHORT_A        ,//海戦 属性得意 近距離
  BTL_ATTR_LONG_E        ,//海戦 属性不得意 遠距離
  BTL_ATTR_MIDDLE_E        ,//海戦 属性不得意 中距離
  BTL_ATTR_SHORT_E        ,//海戦 属性不得意 近距離
  BTL_ATTR_LONG_S        ,//海戦 属性スキル 遠距離
  BTL_ATTR_MIDDLE_S        ,//海戦 属性スキル 中距離
  BTL_ATTR_SHORT_S        ,//海戦 属性スキル 近距離
  EVENT_STATE_E        ,//冒険ステータス 通常イベント
  EVENT_STATE_S        ,//冒険ステータス 特殊イベント
  EVENT_STATE_P        ,//冒険ステータス ポイント
  EVENT_STATE_R        ,//冒険ステータス ランキング
  ACHIVE        ,//詳細 達成マーク
  ACTION_POINT_ON        ,//詳細 行動力 残りあり
  ACTION_POINT_OFF        ,//詳細 行動力 残りなし
  ACTION_POINT_APPO        ,//詳細 行動力 アポのみ
  /// <summary>
  /// The N and R comments say these two images are swapped. The member names may not match the
  /// image shown.
  /// </summary>
  CARD_BACK_N        ,//カード 単枠N(2014/9/3 N<>R反転)
  CARD_BACK_R        ,//カード 単枠R(2014/9/3 N<>R反転)
  CARD_BACK_S        ,//カード 単枠SR
  CARD_BACK_U        ,//カード 単枠UR
  /// <summary>
  /// These two face backs are separate from the FACE_BACK_N to FACE_BACK_U run near the top.
  /// Arithmetic over that run does not reach them.
  /// </summary>
  FACE_BACK_A        ,//顔背景 _A 特殊背景
  FACE_BACK_E        ,//顔背景 _E 総督用
  CARD_REVERSE        ,//カード 裏
  /// <summary>
  /// Each rarity has three awake stages, numbered 1 to 3 in the member name and 0 to 2 in the
  /// comment. Stage s of a rarity is its first member + s.
  /// </summary>
  CARD_AWAKE_N1        ,//カード覚醒 N進化0
  CARD_AWAKE_N2        ,//カード覚醒 N進化1
  CARD_AWAKE_N3        ,//カード覚醒 N進化2
  CARD_AWAKE_R1        ,//カード覚醒 R進化0
  CARD_AWAKE_R2        ,//カード覚醒 R進化1
  CARD_AWAKE_R3        ,//カード覚醒 R進化2
  CARD_AWAKE_S1        ,//カード覚醒 SR進化0
  CARD_AWAKE_S2        ,//カード覚醒 SR進化1
  CARD_AWAKE_S3        ,//カード覚醒 SR進化2
  CARD_AWAKE_U1        ,//カード覚醒 UR進化0
  CARD_AWAKE_U2        ,//カード覚醒 UR進化1
  CARD_AWAKE_U3        ,//カード覚醒 UR進化2
  /// <summary>
  /// This sequence mirrors FACE_RANK_N to FACE_RANK_SUR in the same order, 12 members each. Code
  /// that maps one to the other by offset relies on both lists staying aligned.
  /// </summary>
  CARD_RANK_N        ,//カードランク N
  CARD_RANK_N2       , //カードランク N
  CARD_RANK_HN        ,//カードランク N
  CARD_RANK_R       , //カードランク R
  CARD_RANK_R2        ,//カードランク R
  CARD_RANK_HR        ,//カードランク R
  CARD_RANK_SR        ,//カードランク SR
  CARD_RANK_SR2        ,//カードランク SR
  CARD_RANK_SSR        ,//カードランク SSR
  CARD_RANK_UR        ,//カードランク UR
  CARD_RANK_UR2        ,//カードランク UR
  CARD_RANK_SUR        ,//カードランク SUR
  DIG_BASE        ,//船パーツ 土台
  FACE_ORDER_5        ,// 加護覚醒 
  FACE_ORDER_5_GRAY        ,// 加護覚醒非表示 
  SHIP_SKILL_FACE        ,// 企業スキル時の英雄顔
  SHIP_SKILL        ,// 企業スキル時の横長背景
  DIG_FLAG        ,// 宝探し ！旗
  DIG_MINE        ,// 宝探し 採掘材料
  OFFICER_LOCK_ON        ,// アイコン 鍵白
  OFFICER_LOCK_OFF        ,// アイコン 鍵黒
  OFFICER_LOCK_ON_FACE        ,// 英雄画像付き鍵
  BTL_LINE        ,// 海戦中の戦闘ログ用の線
  FACE_ORDER_GRAY1, // 加護灰
  FACE_ORDER_GRAY2, // 加護灰
  FACE_ORDER_GRAY3, // 加護灰
  FACE_ORDER_GRAY4, // 加護灰
  SYMBOL_SUPPLY,//シンボルアイコン　提督詰所
  FACE_ORDER_BASE,//加護枠
  FACE_ORDER_SET,//加護枠
  WIN_DECO_LD,//窓　装飾
  WIN_DECO_LU,//窓　装飾
  WIN_DECO_RD,//窓　装飾
  WIN_DECO_RU,//窓　装飾
  MENU_WORKSHOP,//メニュー アイコン 造船
  QUEST_GET,//クエスト 収集
  KEYMAP_BONUS_ON,//キーマップボーナス　適用 ON
  KEYMAP_BONUS_OFF,//キーマップボーナス　適用 OFF
  MENU_KEYMAP,//メニュー アイコン キーマップボーナス
  QUEST_PROGRESS,//クエスト 進行中
  /// <summary>
  /// These two repeat the labels of AWARD_EXPANSION2 and AWARD_EXPANSION3 but have different
  /// values. They are separate icons, not aliases.
  /// </summary>
  AWARD_EXPANSION4, //景品アイコン 英雄拡張チケット
  AWARD_EXPANSION5, //景品アイコン 士官拡張チケット
  BANNER_STATE_N,//バナー 通常
  SEASON_CP_ITEM,//お年玉交換 アイテム
  SEASON_CP_PROB_ITEM_S,//お年玉交換 インパチャンス！アイテムランクS
  SEASON_CP_PROB_ITEM_B,//お年玉交換 インパチャンス！アイテムランクB
  LEVEL_BREAK,//LV限界突破
  SALVAGE_TARGET,//サルベージ 船アイコン
  CHART_TOW,//航路地図アイコン タウン
  SALVAGE_PT,//サルベージ 産出ポイント
  AWARD_SALVAGE_PT,//景品アイコン 産出ポイント
  SEASEARCH_TRESURE_BOX_BRONZE,//シーサーチ「宝箱」表示 銅
  SEASEARCH_TRESURE_BOX_GOLD,//シーサーチ「宝箱」 表示 金
  SEASEARCH_TRESURE_BOX_SILVER,//シーサーチ「宝箱」 表示 銀
  GEN_ENCOUNTER,//ゲージ:遭遇確率
  /// <summary>
  /// This value is also used in quest file data and battle CSVs. Its number must stay fixed.
  /// </summary>
  GUILD_BOSS_BOSS_PIECE, //ギルドボス討伐詳細:船首フレーム(Questのfiledata,battle_all.csvで利用)
  GUILD_BOSS_RIBBON, // ギルドボス討伐詳細:ギルド貢献度名称枠(Questのfiledata,battle_all.csvで利用)
  GUILD_BOSS_BADGE01, // ギルドボス討伐詳細:貢献度バッジ 上
  GUILD_BOSS_BADGE02, // ギルドボス討伐詳細:貢献度バッジ 中
  GUILD_BOSS_BADGE03, // ギルドボス討伐詳細:貢献度バッジ 下
  /// <summary>
  /// Several screens use this icon, so renaming or moving it affects all of them.
  /// </summary>
  OFFICER_EVSP, // 士官EV(Mylist、OfficerDetail、Guild/GuildOfficerSelectで利用)
  CATE_RECIPE_EVO, // きゃてぴら用 レシピ:進化素材
  CATE_SPEED_UP, // きゃてぴら用 よもぎカレー:速度アップ
  CATE_SAUCE_RED, // きゃてぴら用 にんじんソース：赤
  CATE_SAUCE_YELLOW,// きゃてぴら用 にんじんソース：黄
  CATE_SAUCE_GREEN,// きゃてぴら用 にんじんソース：緑
  /// <summary>
  /// The cheek icons are a contiguous run of 20. CHEEK01 + (n - 1) gives cheek n for n from 1 to
  /// 20.
  /// </summary>
  CHEEK01, // 頬 1
  CHEEK02, // 頬 2
  CHEEK03, // 頬 3
  CHEEK04, // 頬 4
  CHEEK05, // 頬 5
  CHEEK06, // 頬 6
  CHEEK07, // 頬 7
  CHEEK08, // 頬 8
  CHEEK09, // 頬 9
  CHEEK10, // 頬 10
  CHEEK11, // 頬 11
  CHEEK12, // 頬 12
  CHEEK13, // 頬 13
  CHEEK14, // 頬 14
  CHEEK15, // 頬 15
  CHEEK16, // 頬 16
  CHEEK17, // 頬 17
  CHEEK18, // 頬 18
  CHEEK19, // 頬 19
  CHEEK20, // 頬 20
};
