/// <summary>
/// Most buttons come as a normal member followed by its _PUSH member, so the pressed form is always
/// one above the normal one; keep each pair adjacent.
/// </summary>
public enum E_SYS_BTN
{
        INVALID = 0,
        GENERIC_BLOCK,                    // 汎用ブロック  追加文言最大 7
        GENERIC_BLOCK_PUSH,               // 汎用ブロック(押下画像)  追加文言最大 7
        GENERIC_SQU,                      // 汎用四角  追加文言最大 7
        GENERIC_SQU_PUSH,                 // 汎用四角(押下画像)  追加文言最大 7
        GENERIC_CIR,                      // 汎用円  追加文言最大 7
        GENERIC_CIR_PUSH,                 // 汎用円(押下画像)  追加文言最大 7
        GENERIC_DECO,                     // 汎用装飾  追加文言最大 7
        GENERIC_DECO_PUSH,                // 汎用装飾(押下画像)  追加文言最大 7
        GENERIC_COMBO,
        GENERIC_COMBO_PUSH,               // コンボ選択ボタン
        GENERIC_LIST,
        GENERIC_LIST_PUSH,                // リスト選択ボタン
        GENERIC_LIST_COM,
        GENERIC_LIST_COM_PUSH,            // コンボ(リスト?)選択ボタン
        GENERIC_TAB,
        GENERIC_TAB_PUSH,                 // ルーチン後タブ用ボタン
        GENERIC_CIR_TAB_10,
        GENERIC_CIR_TAB_10_PUSH,          // 10個だけ表示主砲交換するやつ
        /// <summary>
        /// ATENSION_ON and ATENSION_OFF are a state pair rather than a normal and pressed pair, so
        /// the plus-one rule does not hold here.
        /// </summary>
        ATENSION_ON,            // ON
        ATENSION_OFF,           // OFF
        CLOSE,
        CLOSE_PUSH,             // 閉じる
        SCOUT_EXEC,
        SCOUT_EXEC_PUSH,        // 探索実行
        GAMESTART,
        GAMESTART_PUSH,         // ゲームスタート
        /// <summary>
        /// SOUND_ON_SP and SOUND_OFF_SP are likewise a state pair with no _PUSH member.
        /// </summary>
        SOUND_ON_SP,
        SOUND_OFF_SP,           //ミュート指定解除文言なし
        INFO_SP,
        INFO_SP_PUSH,           // ヘルプ
        ATENSION_SP,
        ATENSION_SP_PUSH,       // 注目武将
        STATUS,
        STATUS_PUSH,            // ステータス表示
        /// <summary>
        /// VOLUME_ON and VOLUME_OFF form another state pair without a pressed member.
        /// </summary>
        VOLUME_ON,              // ON
        VOLUME_OFF,             // OFF
        PATCH_DEL,
        PATCH_DEL_PUSH,         // 外交でパッチ当て削除
        BTN_GAME_NET_TAG,
        BTN_GAME_NET_TAG_PUSH,  //ターゲッティングチャレンジ
        // ロングタップ部分ここまで
        SHOP,
        SHOP_PUSH,              // 停泊形態｣ショップ
        SCOUT,              // 探索形態
        SCOUT_PUSH,
        BRING,
        BRING_PUSH,             // 積荷管理
        STATE,
        STATE_PUSH,             // 外交
        MENU,
        MENU_PUSH,              // 各メニュー
        QUEST,
        QUEST_PUSH,             // 依頼に関するボタン
        DOCK,
        DOCK_PUSH,              // 酒場
        MARKET,
        MARKET_PUSH,            // 市場
        DEPT,
        DEPT_PUSH,              // デパート
        SAIL,
        SAIL_PUSH,              // 出航
        INVESTIGATE,
        INVESTIGATE_PUSH,       // 財宝調査
        DIG,
        DIG_PUSH,               // 財宝発掘
        RUIN_INFO,
        RUIN_INFO_PUSH,         // 遺跡詳細
        OBTAIN,
        OBTAIN_PUSH,            // ル－トインベントリ
        SKIP,
        SKIP_PUSH,              // メッセージスキップ改頁
        COMMENT,
        COMMENT_PUSH,           // 解説表示ボタン
        GENERIC_ALLOW_R,
        GENERIC_ALLOW_R_PUSH,   // 汎用右矢印ボタン
        GENERIC_ALLOW_L,
        GENERIC_ALLOW_L_PUSH,   // 汎用左矢印ボタン
        BTL_LONG,
        BTL_LONG_PUSH,       //戦闘に関するボタン 射長
        BTL_MIDDLE,
        BTL_MIDDLE_PUSH,     //戦闘に関するボタン 射中
        BTL_SHORT,
        BTL_SHORT_PUSH,      //戦闘に関するボタン 射短
        FLEET_NUM,
        FLEET_NUM_PUSH,      // ボートボタン
        RENTAL_NUM,
        RENTAL_NUM_PUSH,     // ボートボタン
        COMBO_ALLOW,
        COMBO_ALLOW_PUSH,    // コンボ矢印
        DEEDBOX,
        DEEDBOX_PUSH,        // 逸話ボタン
        /// <summary>
        /// SOUND_ON and SOUND_OFF are a state pair, not a normal and pressed pair.
        /// </summary>
        SOUND_ON,
        SOUND_OFF,           // ON OFF
        RECOVERY,
        RECOVERY_PUSH,       // 治療ボタン
        CHART_ENEMY,
        CHART_ENEMY_PUSH,    // 海図 敵ボタン
        CHART_LAND,
        CHART_LAND_PUSH,    // 海図 陸地ボタン
        CHART_PIRATES,
        CHART_PIRATES_PUSH, // 海図 海賊ボタン
        CHART_PORT,
        CHART_PORT_PUSH,    // 海図 港ボタン
        CHART_QUEST_PIRATES,
        CHART_QUEST_PIRATES_PUSH,       // 海図 依頼海賊ボタン
        CHART_QUEST_ENEMY,
        CHART_QUEST_ENEMY_PUSH,          // 海図 依頼敵ボタン
        SYMBOL_COLOR,
        SYMBOL_COLOR_PUSH,               // 停泊地ボタン
        MARKET_NOT,
        MARKET_NOT_PUSH,                //Þ市場停泊地外
		/// <summary>
		/// BACKLOG and BACKLOG_PUSH keep the normal then pressed order despite sharing one comment.
		/// </summary>
		BACKLOG,				// ○○話をログに戻す～文言なし
		BACKLOG_PUSH,			// ○○話をログに戻す～文言なし
		GEN_SKIP,				//ゲーム中開始ボタン
		GEN_SKIP_PUSH,			//ゲーム中開始ボタン
        DIG_NOT,
        DIG_NOT_PUSH,                   // 発掘済
        CHART_BOSS,
        CHART_BOSS_PUSH,                // 海図 外洋艦隊ボタン
        CHART_SEMIBOSS,
        CHART_SEMIBOSS_PUSH,            // 海図 艦隊ボタン
        PALACE,
        PALACE_PUSH,                    // 王宮
        REPAIR,
        REPAIR_PUSH,                    // 修理
        EVENTSTART,
        EVENTSTART_PUSH,                // イベント開始
        BACKEVENT,
        BACKEVENT_PUSH,                 // イベントメッセージ戻る～文言なし
                                        // 汎用スペシャルブロック  追加文言
        RECOVERY_SP,
        RECOVERY_SP_PUSH,               // 海賊襲撃とかに使用
        DEEDBOX_SP,
        DEEDBOX_SP_PUSH,                // スペースの仕様上連結の　x より
        SCOUT_SP,
        SCOUT_SP_PUSH,                  // スペースの仕様上連結の　x より
        STATE_SP,
        STATE_SP_PUSH,                  // スペースの仕様上連結の　x より
        MENU_SP,
        MENU_SP_PUSH,                   // スペースの仕様上連結の　x より
        BACKLOG_SP,
        BACKLOG_SP_PUSH,                // スペースの仕様上連結の　x より
        SKIP_SP,
        SKIP_SP_PUSH,                   // スペースの仕様上連結の　x より
        COMMENT_SP,
        COMMENT_SP_PUSH,                // スペースの仕様上連結の　x より
        SOUND,
        SOUND_PUSH,                     // 音楽サウンド SE を含むボタン 最大文字追加
        GUILD,
        GUILD_PUSH,                     // 海事ギルド
        SWITCH_BTN,
        SWITCH_BTN_PUSH,                // 切替打ち消し
        SWITCH_BTN_SP,
        SWITCH_BTN_SP_PUSH,             // 切替打ち消し とすると H文が6で鍵となる
        //Þ停泊地外ボタン等
        BTN_NOT,
        BTN_NOT_PUSH,                   // 汎用押下不可ボタン（見た目）～NOTの文言必須
        MATCH,
        MATCH_PUSH,                     // 命令ボタン ～船隊EVENT番号時に使用
        EVENTDIG_LIST,
        EVENTDIG_LIST_PUSH,             // イベント一覧確認
        CHAT,
        CHAT_PUSH,                      // 会話
        CHAT_SP,
        CHAT_SP_PUSH,                   // 会話 急造
        HOMEBASE,
        HOMEBASE_PUSH,                  // 拠点タブ
        GENERIC_ALLOW_R_S,
        GENERIC_ALLOW_R_S_PUSH,         // 汎用右矢印ボタン		        SPスペース入りなので文言遡れ
        GENERIC_ALLOW_L_S,
        GENERIC_ALLOW_L_S_PUSH,         // 汎用左矢印ボタン            ＳＰスペース入りなので文言遡れ
        BTL_ALLATK,
        BTL_ALLATK_PUSH,                // スキップ押下時の全部叩く
        BTL_SKLATK,
        BTL_SKLATK_PUSH,                // スキップ押下時のスキルだけ叩く
        ORACLE,
        ORACLE_PUSH,                       //冒険タブ宣託ボタン
        BTN_MAIN_WARP,
        BTN_MAIN_WARP_PUSH,             //主計長　ワープボタン
        BTN_MAIN_WARP2,
        BTN_MAIN_WARP2_PUSH,                //主計長　短距離ワープボタン
        BTN_SHIP_BONUS,
        BTN_SHIP_BONUS_PUSH,                //艦隊ボーナス
        BTN_SEASEARCH_PROVE,
        BTN_SEASEARCH_PROVE_PUSH,       //戦術予測ボタン
		/// <summary>
		/// New buttons appended after it keep all earlier values unchanged.
		/// </summary>
		BTL_COOKING_ROOM,				// うまいメシだー
		BTL_COOKING_ROOM_PUSH,			// うまいメシだー
		VILLAGE,
		VILLAGE_PUSH,					// 村キングリスト
};
