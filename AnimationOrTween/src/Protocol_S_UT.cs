using UnityEngine;

/// <summary>
/// 戦闘開始プレイヤーステータス
/// </summary>
public class S_UT_MATCH_BASIC
{
    /// <summary>
    /// 戦闘PT
    /// </summary>
    public byte BTL_PT;
    /// <summary>
    /// 戦闘PT回復値
    /// </summary>
    public int BTL_PT_RECOVER;
    /// <summary>
    /// 戦闘レーティング
    /// </summary>
    public int RATING;
    /// <summary>
    /// フィーバー種類
    /// </summary>
    public byte FERVER_KIND;
    /// <summary>
    /// フィーバー終了時刻（UnixTime）
    /// </summary>
    public int FERVER_END;
    /// <summary>
    /// 戦闘スコア
    /// </summary>
    public int BTL_SCORE;
    /// <summary>
    /// 戦闘回数
    /// </summary>
    public int BTL_COUNT;
    /// <summary>
    /// 戦闘勝利数
    /// </summary>
    public int BTL_WIN;
    /// <summary>
    /// 戦闘敗北数
    /// </summary>
    public int BTL_LOSE;
    /// <summary>
    /// デバッグ出力処理
    /// </summary>
    public void Print()
    {
        // Every Print logs its fields one per entry, unlabeled, in the order they are declared.
        // When a field is added or moved, the matching line should move with it, or the log no
        // longer lines up with the class. BTL_PT is a byte, so it appears as a number from 0 to
        // 255.
        Debug.Log( BTL_PT );
        Debug.Log( BTL_PT_RECOVER );
        Debug.Log( RATING );
        // FERVER_KIND is a byte and is logged as its numeric value, not as a character.
        Debug.Log( FERVER_KIND );
        // FERVER_END is a signed 32-bit int. As a Unix time in seconds it can reach at most
        // 2147483647. It is logged as that raw number, not as a formatted time.
        Debug.Log( FERVER_END );
        Debug.Log( BTL_SCORE );
        Debug.Log( BTL_COUNT );
        Debug.Log( BTL_WIN );
        Debug.Log( BTL_LOSE );
    }
}
/// <summary>
/// 告知情報
/// </summary>
public class S_UT_TOOLCAMPAIGN
{
    /// <summary>
    /// 告知ID
    /// </summary>
    public int[] ID;
    /// <summary>
    /// 告知向け情報種類
    /// </summary>
    public byte[] TYPE;
    /// <summary>
    /// タイトル
    /// </summary>
    public string[] TITLE;
    /// <summary>
    /// 説明
    /// </summary>
    public string[] EXPLAIN;
    /// <summary>
    /// 特殊画像ID
    /// </summary>
    public int[] SPECIAL_IMAGE_ID;
    /// <summary>
    /// 表示開始日時
    /// </summary>
    public string[] DATE_NOTICE;
    /// <summary>
    /// 開始日
    /// </summary>
    public string[] DATE_BEGIN;
    /// <summary>
    /// 終了日
    /// </summary>
    public string[] DATE_END;
    /// <summary>
    /// もうすぐ
    /// </summary>
    public string[] DATE_FINAL;
    /// <summary>
    /// 更新日
    /// </summary>
    public string[] DATE_UPDATE;
    /// <summary>
    /// 特殊通知
    /// </summary>
    public int[] SPECIAL_NOTICE;
    /// <summary>
    /// グループ指定
    /// </summary>
    public int[] GROUP_ID;
    /// <summary>
    /// 通常優先度
    /// </summary>
    public int[] PRIORITY;
    /// <summary>
    /// アイテム優先度
    /// </summary>
    public int[] ITEM_PRIORITY;
    /// <summary>
    /// イベント、復刻検索ID
    /// </summary>
    public int[] TARGET1;
    /// <summary>
    /// イベント、復刻検索ID
    /// </summary>
    public int[] TARGET2;
    /// <summary>
    /// イベント、復刻検索ID
    /// </summary>
    public int[] TARGET3;
    /// <summary>
    /// イベント、復刻検索ID
    /// </summary>
    public int[] TARGET4;
    /// <summary>
    /// イベント、復刻検索ID
    /// </summary>
    public int[] TARGET5;
    /// <summary>
    /// イベント、復刻検索ID
    /// </summary>
    public int[] TARGET6;
    /// <summary>
    /// イベント、復刻検索ID
    /// </summary>
    public int[] TARGET7;
    /// <summary>
    /// イベント、復刻検索ID
    /// </summary>
    public int[] TARGET8;
    /// <summary>
    /// 報酬種類1
    /// </summary>
    public byte[] REWARD_TYPE1;
    /// <summary>
    /// 報酬ID1
    /// </summary>
    public ushort[] REWARD_ID1;
    /// <summary>
    /// 報酬数1
    /// </summary>
    public int[] REWARD_NUM1;
    /// <summary>
    /// 当選確率1
    /// </summary>
    public ushort[] REWARD_PROB1;
    /// <summary>
    /// 報酬種類2
    /// </summary>
    public byte[] REWARD_TYPE2;
    /// <summary>
    /// 報酬ID2
    /// </summary>
    public ushort[] REWARD_ID2;
    /// <summary>
    /// 報酬数2
    /// </summary>
    public int[] REWARD_NUM2;
    /// <summary>
    /// 当選確率2
    /// </summary>
    public ushort[] REWARD_PROB2;
    /// <summary>
    /// 報酬種類3
    /// </summary>
    public byte[] REWARD_TYPE3;
    /// <summary>
    /// 報酬ID3
    /// </summary>
    public ushort[] REWARD_ID3;
    /// <summary>
    /// 報酬数3
    /// </summary>
    public int[] REWARD_NUM3;
    /// <summary>
    /// 当選確率3
    /// </summary>
    public ushort[] REWARD_PROB3;
    /// <summary>
    /// 報酬種類4
    /// </summary>
    public byte[] REWARD_TYPE4;
    /// <summary>
    /// 報酬ID4
    /// </summary>
    public ushort[] REWARD_ID4;
    /// <summary>
    /// 報酬数4
    /// </summary>
    public int[] REWARD_NUM4;
    /// <summary>
    /// 当選確率4
    /// </summary>
    public ushort[] REWARD_PROB4;
    /// <summary>
    /// 報酬種類5
    /// </summary>
    public byte[] REWARD_TYPE5;
    /// <summary>
    /// 報酬ID5
    /// </summary>
    public ushort[] REWARD_ID5;
    /// <summary>
    /// 報酬数5
    /// </summary>
    public int[] REWARD_NUM5;
    /// <summary>
    /// 当選確率5
    /// </summary>
    public ushort[] REWARD_PROB5;
    /// <summary>
    /// 報酬種類6
    /// </summary>
    public byte[] REWARD_TYPE6;
    /// <summary>
    /// 報酬ID6
    /// </summary>
    public ushort[] REWARD_ID6;
    /// <summary>
    /// 報酬数6
    /// </summary>
    public int[] REWARD_NUM6;
    /// <summary>
    /// 当選確率6
    /// </summary>
    public ushort[] REWARD_PROB6;
    /// <summary>
    /// 報酬種類7
    /// </summary>
    public byte[] REWARD_TYPE7;
    /// <summary>
    /// 報酬ID7
    /// </summary>
    public ushort[] REWARD_ID7;
    /// <summary>
    /// 報酬数7
    /// </summary>
    public int[] REWARD_NUM7;
    /// <summary>
    /// 当選確率7
    /// </summary>
    public ushort[] REWARD_PROB7;
    /// <summary>
    /// 報酬種類8
    /// </summary>
    public byte[] REWARD_TYPE8;
    /// <summary>
    /// 報酬ID8
    /// </summary>
    public ushort[] REWARD_ID8;
    /// <summary>
    /// 報酬数8
    /// </summary>
    public int[] REWARD_NUM8;
    /// <summary>
    /// 当選確率8
    /// </summary>
    public ushort[] REWARD_PROB8;
    /// <summary>
    /// 即時遷移
    /// </summary>
    public byte[] DIRECT_TRANSIT;
    /// <summary>
    /// 遷移ボタン1
    /// </summary>
    public byte[] BTN_TRANSIT1;
    /// <summary>
    /// 遷移ボタン2
    /// </summary>
    public byte[] BTN_TRANSIT2;
    /// <summary>
    /// 遷移ボタン3
    /// </summary>
    public byte[] BTN_TRANSIT3;
    /// <summary>
    /// デバッグ出力処理
    /// </summary>
    public void Print()
    {
        // Each value goes out as its own log entry with no field name, so the entries can only be
        // matched to fields by position. Here there are 58 entries, from ID through BTN_TRANSIT3,
        // in declaration order.
        Debug.Log( ID );
        Debug.Log( TYPE );
        Debug.Log( TITLE );
        Debug.Log( EXPLAIN );
        Debug.Log( SPECIAL_IMAGE_ID );
        Debug.Log( DATE_NOTICE );
        Debug.Log( DATE_BEGIN );
        Debug.Log( DATE_END );
        Debug.Log( DATE_FINAL );
        Debug.Log( DATE_UPDATE );
        Debug.Log( SPECIAL_NOTICE );
        Debug.Log( GROUP_ID );
        Debug.Log( PRIORITY );
        Debug.Log( ITEM_PRIORITY );
        // TARGET1 to TARGET8 share one summary, so in the log they are told apart only by
        // position, as entries 15 to 22.
        Debug.Log( TARGET1 );
        Debug.Log( TARGET2 );
        Debug.Log( TARGET3 );
        Debug.Log( TARGET4 );
        Debug.Log( TARGET5 );
        Debug.Log( TARGET6 );
        Debug.Log( TARGET7 );
        Debug.Log( TARGET8 );
        // Each reward slot is logged as four entries in the order type, ID, number, probability.
        // Slot n starts at entry 23 + 4 × (n − 1), so slot 3 starts at entry 31.
        Debug.Log( REWARD_TYPE1 );
        Debug.Log( REWARD_ID1 );
        Debug.Log( REWARD_NUM1 );
        // The REWARD_PROB arrays hold ushort, so each probability is a whole number from 0 to
        // 65535.
        Debug.Log( REWARD_PROB1 );
        Debug.Log( REWARD_TYPE2 );
        Debug.Log( REWARD_ID2 );
        Debug.Log( REWARD_NUM2 );
        Debug.Log( REWARD_PROB2 );
        Debug.Log( REWARD_TYPE3 );
        Debug.Log( REWARD_ID3 );
        Debug.Log( REWARD_NUM3 );
        Debug.Log( REWARD_PROB3 );
        Debug.Log( REWARD_TYPE4 );
        Debug.Log( REWARD_ID4 );
        Debug.Log( REWARD_NUM4 );
        Debug.Log( REWARD_PROB4 );
        Debug.Log( REWARD_TYPE5 );
        Debug.Log( REWARD_ID5 );
        Debug.Log( REWARD_NUM5 );
        Debug.Log( REWARD_PROB5 );
        Debug.Log( REWARD_TYPE6 );
        Debug.Log( REWARD_ID6 );
        Debug.Log( REWARD_NUM6 );
        Debug.Log( REWARD_PROB6 );
        Debug.Log( REWARD_TYPE7 );
        Debug.Log( REWARD_ID7 );
        Debug.Log( REWARD_NUM7 );
        Debug.Log( REWARD_PROB7 );
        Debug.Log( REWARD_TYPE8 );
        Debug.Log( REWARD_ID8 );
        Debug.Log( REWARD_NUM8 );
        Debug.Log( REWARD_PROB8 );
        // DIRECT_TRANSIT and the three BTN_TRANSIT arrays close the output as entries 55 to 58,
        // after the eighth reward slot.
        Debug.Log( DIRECT_TRANSIT );
        Debug.Log( BTN_TRANSIT1 );
        Debug.Log( BTN_TRANSIT2 );
        Debug.Log( BTN_TRANSIT3 );
    }
}
/// <summary>
/// 報酬情報
/// </summary>
public class S_UT_REWARD_INFO
{
    /// <summary>
    /// 報酬種類
    /// </summary>
    public int[] TYPE;
    /// <summary>
    /// 報酬ID
    /// </summary>
    public int[] ID;
    /// <summary>
    /// 報酬数
    /// </summary>
    public int[] NUM;
    /// <summary>
    /// var1
    /// </summary>
    public int[] VAR1;
    /// <summary>
    /// var2
    /// </summary>
    public int[] VAR2;
    /// <summary>
    /// var3
    /// </summary>
    public int[] VAR3;
    /// <summary>
    /// デバッグ出力処理
    /// </summary>
    public void Print()
    {
        // TYPE, ID and NUM come first, then VAR1 to VAR3, all int arrays, giving six entries in
        // declaration order.
        Debug.Log( TYPE );
        Debug.Log( ID );
        Debug.Log( NUM );
        Debug.Log( VAR1 );
        Debug.Log( VAR2 );
        Debug.Log( VAR3 );
    }
}
/// <summary>
/// 戦闘結果プレイヤーステータス
/// </summary>
public class S_UT_MATCH_RESULT
{
    /// <summary>
    /// 獲得スコア
    /// </summary>
    public int SCORE_GET;
    /// <summary>
    /// 全体スコア
    /// </summary>
    public int SCORE_TOTAL;
    /// <summary>
    /// フィーバー中フラグ
    /// </summary>
    public byte FERVER_NOW;
    /// <summary>
    /// 今回フィーバー発生有無
    /// </summary>
    public byte FERVER_OCCUR;
    /// <summary>
    /// デバッグ出力処理
    /// </summary>
    public void Print()
    {
        // SCORE_GET is logged before SCORE_TOTAL. FERVER_NOW and FERVER_OCCUR are bytes and appear
        // as numbers from 0 to 255.
        Debug.Log( SCORE_GET );
        Debug.Log( SCORE_TOTAL );
        Debug.Log( FERVER_NOW );
        Debug.Log( FERVER_OCCUR );
    }
}
/// <summary>
/// アクティブクジ一覧
/// </summary>
public class S_UT_ACTIVE_LOT
{
    /// <summary>
    /// ID
    /// </summary>
    public int[] ID;
    /// <summary>
    /// 種類
    /// </summary>
    public int[] CATEGORY;
    /// <summary>
    /// 必要個数（金額）
    /// </summary>
    public int[] PRICE;
    /// <summary>
    /// 終了日時
    /// </summary>
    public string[] DATE_END;
    /// <summary>
    /// デバッグ出力処理
    /// </summary>
    public void Print()
    {
        // Four entries in declaration order. PRICE is an int array, so each amount is signed
        // 32-bit.
        Debug.Log( ID );
        Debug.Log( CATEGORY );
        Debug.Log( PRICE );
        Debug.Log( DATE_END );
    }
}
/// <summary>
/// ギルド基本情報取得
/// </summary>
public class S_UT_GUILD_STD
{
    /// <summary>
    /// ギルドID
    /// </summary>
    public int ID;
    /// <summary>
    /// ギルド名
    /// </summary>
    public string NAME;
    /// <summary>
    /// 自身のステータス
    /// </summary>
    public int MYSELF_ID;
    /// <summary>
    /// 非公開フラグ
    /// </summary>
    public int PRIVATE_FLAG;
    /// <summary>
    /// 許可制フラグ
    /// </summary>
    public byte OFFER_PERMIT_FLAG;
    /// <summary>
    /// ギルド通知フラグ
    /// </summary>
    public byte NOTICE_FLAG;
    /// <summary>
    /// ギルドマスターID
    /// </summary>
    public int LEADER_ID;
    /// <summary>
    /// ギルドマスタープレイヤー名
    /// </summary>
    public string LEADER_NAME;
    /// <summary>
    /// サブマスターID
    /// </summary>
    public int DELEGATE_PLAYER_ID;
    /// <summary>
    /// サブマスター名
    /// </summary>
    public string DELEGATE_PLAYER_NAME;
    /// <summary>
    /// ギルドメンバーID
    /// </summary>
    public int[] MEMBER_ID;
    /// <summary>
    /// ギルドメンバー名
    /// </summary>
    public string[] MEMBER_NAME;
    /// <summary>
    /// ギルドメンバーレベル
    /// </summary>
    public byte[] MEMBER_LV;
    /// <summary>
    /// 方針
    /// </summary>
    public int POLICY;
    /// <summary>
    /// ギルドプロフィール
    /// </summary>
    public string PROFILE;
    /// <summary>
    /// ギルドレベル
    /// </summary>
    public int LEVEL;
    /// <summary>
    /// ギルド所持ラピス
    /// </summary>
    public int DONATION;
    /// <summary>
    /// リーダーフラグ
    /// </summary>
    public int LEADER_FLAG;
    /// <summary>
    /// タイトルメッセージ表示フラグ
    /// </summary>
    public int TITLE;
    /// <summary>
    /// 申請プレイヤーID
    /// </summary>
    public int[] REQUEST_ID;
    /// <summary>
    /// 申請プレイヤー名
    /// </summary>
    public string[] REQUEST_NAME;
    /// <summary>
    /// 申請プレイヤーLv
    /// </summary>
    public byte[] REQUEST_LEVEL;
    /// <summary>
    /// オファープレイヤーID
    /// </summary>
    public int[] OFFER_PLAYER_ID;
    /// <summary>
    /// オファープレイヤー名
    /// </summary>
    public string[] OFFER_PLAYER_NAME;
    /// <summary>
    /// オファーギルドID
    /// </summary>
    public int[] OFFER_GUILD_ID;
    /// <summary>
    /// オファーギルド名
    /// </summary>
    public string[] OFFER_GUILD_NAME;
    /// <summary>
    /// オファーギルド方針
    /// </summary>
    public byte[] OFFER_GUILD_POLICY;
    /// <summary>
    /// オファーギルドレベル
    /// </summary>
    public byte[] OFFER_GUILD_LEVEL;
    /// <summary>
    /// オファーギルドメンバー数
    /// </summary>
    public byte[] OFFER_GUILD_MEMBER_NUM;
    /// <summary>
    /// オファーギルド寄付額
    /// </summary>
    public int[] OFFER_GUILD_DONATION;
    /// <summary>
    /// オファーギルドリーダー名
    /// </summary>
    public string[] OFFER_GUILD_LEADER;
    /// <summary>
    /// オファーギルドプロフィール
    /// </summary>
    public string[] OFFER_GUILD_PROFILE;
    /// <summary>
    /// 招待プレイヤーターゲットID
    /// </summary>
    public int[] INVITE_PLAYER_ID;
    /// <summary>
    /// 招待プレイヤー名
    /// </summary>
    public string[] INVITE_PLAYER_NAME;
    /// <summary>
    /// 招待プレイヤーレベル
    /// </summary>
    public byte[] INVITE_PLAYER_LEVEL;
    /// <summary>
    /// 作成日
    /// </summary>
    public string CREATE_DATE;
    /// <summary>
    /// 期限日
    /// </summary>
    public string JOIN_LIMIT;
    /// <summary>
    /// サブリーダーID
    /// </summary>
    public int[] SUBLEADER_ID;
    /// <summary>
    /// デバッグ出力処理
    /// </summary>
    public void Print()
    {
        // This class gives 38 entries that mix single values and arrays. Entry 11 is MEMBER_ID,
        // the first array.
        Debug.Log( ID );
        Debug.Log( NAME );
        Debug.Log( MYSELF_ID );
        Debug.Log( PRIVATE_FLAG );
        Debug.Log( OFFER_PERMIT_FLAG );
        Debug.Log( NOTICE_FLAG );
        Debug.Log( LEADER_ID );
        Debug.Log( LEADER_NAME );
        Debug.Log( DELEGATE_PLAYER_ID );
        Debug.Log( DELEGATE_PLAYER_NAME );
        // MEMBER_ID, MEMBER_NAME and MEMBER_LV are logged back to back. MEMBER_LV here is byte[],
        // so each level is 0 to 255, while S_UT_GUILD_INFO declares its MEMBER_LV as int[].
        Debug.Log( MEMBER_ID );
        Debug.Log( MEMBER_NAME );
        Debug.Log( MEMBER_LV );
        Debug.Log( POLICY );
        Debug.Log( PROFILE );
        Debug.Log( LEVEL );
        Debug.Log( DONATION );
        Debug.Log( LEADER_FLAG );
        Debug.Log( TITLE );
        Debug.Log( REQUEST_ID );
        Debug.Log( REQUEST_NAME );
        Debug.Log( REQUEST_LEVEL );
        // The offer block runs from OFFER_PLAYER_ID to OFFER_GUILD_PROFILE, entries 23 to 32, in
        // declaration order.
        Debug.Log( OFFER_PLAYER_ID );
        Debug.Log( OFFER_PLAYER_NAME );
        Debug.Log( OFFER_GUILD_ID );
        Debug.Log( OFFER_GUILD_NAME );
        Debug.Log( OFFER_GUILD_POLICY );
        Debug.Log( OFFER_GUILD_LEVEL );
        // OFFER_GUILD_MEMBER_NUM, OFFER_GUILD_LEVEL and OFFER_GUILD_POLICY are byte arrays, so
        // each value is 0 to 255. OFFER_GUILD_DONATION is a signed int array.
        Debug.Log( OFFER_GUILD_MEMBER_NUM );
        Debug.Log( OFFER_GUILD_DONATION );
        Debug.Log( OFFER_GUILD_LEADER );
        Debug.Log( OFFER_GUILD_PROFILE );
        Debug.Log( INVITE_PLAYER_ID );
        Debug.Log( INVITE_PLAYER_NAME );
        Debug.Log( INVITE_PLAYER_LEVEL );
        // CREATE_DATE and JOIN_LIMIT are single strings logged as text. SUBLEADER_ID, an int
        // array, is the last entry.
        Debug.Log( CREATE_DATE );
        Debug.Log( JOIN_LIMIT );
        Debug.Log( SUBLEADER_ID );
    }
}
/// <summary>
/// ギルド検索結果取得
/// </summary>
public class S_UT_GUILD_SEARCH
{
    /// <summary>
    /// ギルドID
    /// </summary>
    public int[] ID;
    /// <summary>
    /// ギルド名
    /// </summary>
    public string[] NAME;
    /// <summary>
    /// 方針
    /// </summary>
    public byte[] POLICY;
    /// <summary>
    /// ギルドレベル
    /// </summary>
    public byte[] LEVEL;
    /// <summary>
    /// ギルドメンバー数
    /// </summary>
    public byte[] MEMBER_NUM;
    /// <summary>
    /// ギルド所持ラピス
    /// </summary>
    public int[] DONATION;
    /// <summary>
    /// ギルドマスター名
    /// </summary>
    public string[] LEADER;
    /// <summary>
    /// ギルドプロフィール
    /// </summary>
    public string[] PROFILE;
    /// <summary>
    /// デバッグ出力処理
    /// </summary>
    public void Print()
    {
        // Eight entries. POLICY, LEVEL and MEMBER_NUM are byte arrays holding 0 to 255 each, while
        // DONATION is an int array.
        Debug.Log( ID );
        Debug.Log( NAME );
        Debug.Log( POLICY );
        Debug.Log( LEVEL );
        Debug.Log( MEMBER_NUM );
        Debug.Log( DONATION );
        Debug.Log( LEADER );
        Debug.Log( PROFILE );
    }
}
/// <summary>
/// ギルド貢献履歴レスポンス
/// </summary>
public class S_UT_GUILD_LAPIS_HISTORY
{
    /// <summary>
    /// 貢献者ID
    /// </summary>
    public int[] PLAYER_ID;
    /// <summary>
    /// 貢献者名
    /// </summary>
    public string[] PLAYER_NAME;
    /// <summary>
    /// 日付
    /// </summary>
    public string[] DATE;
    /// <summary>
    /// 寄付/消費フラグ
    /// </summary>
    public int[] TYPE;
    /// <summary>
    /// 増減値
    /// </summary>
    public int[] VALUE;
    /// <summary>
    /// デバッグ出力処理
    /// </summary>
    public void Print()
    {
        // TYPE and VALUE are int arrays logged last. VALUE is signed, so it can hold negative
        // amounts.
        Debug.Log( PLAYER_ID );
        Debug.Log( PLAYER_NAME );
        Debug.Log( DATE );
        Debug.Log( TYPE );
        Debug.Log( VALUE );
    }
}
/// <summary>
/// ギルド掲示板情報取得
/// </summary>
public class S_UT_GUILD_BBS
{
    /// <summary>
    /// 自身のステータス
    /// </summary>
    public int MYSELF_ID;
    /// <summary>
    /// 掲示板書き込みID
    /// </summary>
    public ulong[] BBS_ID;
    /// <summary>
    /// 投稿者ID
    /// </summary>
    public int[] PLAYER_ID;
    /// <summary>
    /// 投稿者名
    /// </summary>
    public string[] PLAYER_NAME;
    /// <summary>
    /// 投稿日時
    /// </summary>
    public string[] DATE;
    /// <summary>
    /// 投稿タイプ
    /// </summary>
    public int[] TYPE;
    /// <summary>
    /// パラメータ
    /// </summary>
    public int[] PARAM;
    /// <summary>
    /// 書き込みコメント
    /// </summary>
    public string[] TEXT;
    /// <summary>
    /// デバッグ出力処理
    /// </summary>
    public void Print()
    {
        // MYSELF_ID is the only single value here and comes first, ahead of seven arrays.
        Debug.Log( MYSELF_ID );
        // BBS_ID is a ulong array, so each ID can reach 18446744073709551615, far wider than the
        // int PLAYER_ID logged next.
        Debug.Log( BBS_ID );
        Debug.Log( PLAYER_ID );
        Debug.Log( PLAYER_NAME );
        Debug.Log( DATE );
        Debug.Log( TYPE );
        Debug.Log( PARAM );
        Debug.Log( TEXT );
    }
}
/// <summary>
/// ギルドランキング取得
/// </summary>
public class S_UT_GUILD_RANKING
{
    /// <summary>
    /// 現在の順位
    /// </summary>
    public int[] CUR_RANK;
    /// <summary>
    /// 前回の順位
    /// </summary>
    public int[] BEFORE_RANK;
    /// <summary>
    /// 現在のポイント
    /// </summary>
    public ulong[] CUR_POINT;
    /// <summary>
    /// 報酬受取有無フラグ（二進数）
    /// </summary>
    public byte REWARD_FLAG;
    /// <summary>
    /// 時間ランキング開催日（範囲）
    /// </summary>
    public string HOUR_UPDATE_DATE;
    /// <summary>
    /// 週間ランキング開催日（範囲）
    /// </summary>
    public string WEEK_UPDATE_DATE;
    /// <summary>
    /// デバッグ出力処理
    /// </summary>
    public void Print()
    {
        // CUR_RANK and BEFORE_RANK are int arrays, while CUR_POINT is a ulong array, so points can
        // exceed 2147483647 where ranks cannot.
        Debug.Log( CUR_RANK );
        Debug.Log( BEFORE_RANK );
        Debug.Log( CUR_POINT );
        // REWARD_FLAG is one byte, so any flags packed into it fit in eight bits. Bit 0 is worth 1
        // and bit 7 is worth 128, so a value of 5 means bits 0 and 2 are set.
        Debug.Log( REWARD_FLAG );
        // HOUR_UPDATE_DATE and WEEK_UPDATE_DATE are single strings and are logged as text.
        Debug.Log( HOUR_UPDATE_DATE );
        Debug.Log( WEEK_UPDATE_DATE );
    }
}
/// <summary>
/// デイリーイベントランキング情報取得
/// </summary>
public class S_UT_EVENT_DAILY
{
    /// <summary>
    /// 今日のランキング
    /// </summary>
    public string[] TODAY_NAME;
    /// <summary>
    /// 今日のランキングのポイント
    /// </summary>
    public int[] TODAY_POINT;
    /// <summary>
    /// 前日のランキング
    /// </summary>
    public string[] PREV_NAME;
    /// <summary>
    /// 前日のランキングのポイント
    /// </summary>
    public int[] PREV_POINT;
    /// <summary>
    /// 報酬受取有無フラグ
    /// </summary>
    public byte[] REWARD_FLAG;
    /// <summary>
    /// ランキング報酬順位フラグ
    /// </summary>
    public byte[] DAILY_RANKING;
    /// <summary>
    /// 今日の自身のランキング
    /// </summary>
    public byte SELF_RANK_TODAY;
    /// <summary>
    /// 前日の自身のランキング
    /// </summary>
    public byte SELF_RANK_PREV;
    /// <summary>
    /// 本日リーグデータ
    /// </summary>
    public byte TODAY_LEAGUE;
    /// <summary>
    /// 昨日リーグデータ
    /// </summary>
    public byte[] PREV_LEAGUE;
    /// <summary>
    /// 次回リーグアップ判定テーブル
    /// </summary>
    public byte[] RANK_UP_TABLE;
    /// <summary>
    /// 次回リーグダウン判定テーブル
    /// </summary>
    public byte[] RANK_DOWN_TABLE;
    /// <summary>
    /// デバッグ出力処理
    /// </summary>
    public void Print()
    {
        // Twelve entries in declaration order. REWARD_FLAG here is a byte array, unlike the single
        // byte of the same name in S_UT_GUILD_RANKING.
        Debug.Log( TODAY_NAME );
        Debug.Log( TODAY_POINT );
        Debug.Log( PREV_NAME );
        Debug.Log( PREV_POINT );
        Debug.Log( REWARD_FLAG );
        Debug.Log( DAILY_RANKING );
        // SELF_RANK_TODAY and SELF_RANK_PREV are bytes, so each rank logged is 0 to 255.
        Debug.Log( SELF_RANK_TODAY );
        Debug.Log( SELF_RANK_PREV );
        // TODAY_LEAGUE is a single byte, while PREV_LEAGUE, RANK_UP_TABLE and RANK_DOWN_TABLE are
        // byte arrays.
        Debug.Log( TODAY_LEAGUE );
        Debug.Log( PREV_LEAGUE );
        Debug.Log( RANK_UP_TABLE );
        Debug.Log( RANK_DOWN_TABLE );
    }
}
/// <summary>
/// ジュエル購入情報取得
/// </summary>
public class S_UT_JEWEL_SHOP
{
    /// <summary>
    /// ジュエルID
    /// </summary>
    public int[] ID;
    /// <summary>
    /// 個数
    /// </summary>
    public int[] NUM;
    /// <summary>
    /// ボーナス額
    /// </summary>
    public int[] BONUS;
    /// <summary>
    /// 金額
    /// </summary>
    public int[] PRICE;
    /// <summary>
    /// 初回購入フラグ
    /// </summary>
    public int FIRST_CHARGE_FLAG;
    /// <summary>
    /// ジュエル購入ボーナスカウンタ
    /// </summary>
    public byte JEWEL_BONUS_CNT;
    /// <summary>
    /// ジュエル購入ボーナスカウンタ上限
    /// </summary>
    public byte JEWEL_BONUS_LIMIT;
    /// <summary>
    /// デバッグ出力処理
    /// </summary>
    public void Print()
    {
        // The four int arrays come first, then FIRST_CHARGE_FLAG, then the two byte counters.
        Debug.Log( ID );
        Debug.Log( NUM );
        Debug.Log( BONUS );
        Debug.Log( PRICE );
        Debug.Log( FIRST_CHARGE_FLAG );
        // JEWEL_BONUS_CNT and JEWEL_BONUS_LIMIT are logged next to each other. Both are bytes, so
        // each is 0 to 255.
        Debug.Log( JEWEL_BONUS_CNT );
        Debug.Log( JEWEL_BONUS_LIMIT );
    }
}
/// <summary>
/// ギルド詳細情報
/// </summary>
public class S_UT_GUILD_INFO
{
    /// <summary>
    /// ギルドID
    /// </summary>
    public int GUILD_ID;
    /// <summary>
    /// ギルド名称
    /// </summary>
    public string GUILD_NAME;
    /// <summary>
    /// ギルド方針
    /// </summary>
    public int GUILD_POLICY;
    /// <summary>
    /// ギルドレベル
    /// </summary>
    public int GUILD_LV;
    /// <summary>
    /// ギルドマスター
    /// </summary>
    public int GUILD_LEADER;
    /// <summary>
    /// ギルド所属メンバーID
    /// </summary>
    public int[] MEMBER_ID;
    /// <summary>
    /// ギルド所属メンバーレベル
    /// </summary>
    public int[] MEMBER_LV;
    /// <summary>
    /// ギルド所属メンバー名
    /// </summary>
    public string[] MEMBER_NAME;
    /// <summary>
    /// デバッグ出力処理
    /// </summary>
    public void Print()
    {
        // Five single values come first, then three member arrays. MEMBER_LV here is an int array.
        Debug.Log( GUILD_ID );
        Debug.Log( GUILD_NAME );
        Debug.Log( GUILD_POLICY );
        Debug.Log( GUILD_LV );
        Debug.Log( GUILD_LEADER );
        Debug.Log( MEMBER_ID );
        Debug.Log( MEMBER_LV );
        Debug.Log( MEMBER_NAME );
    }
}
/// <summary>
/// VIP報酬取得
/// </summary>
public class S_UT_VIP_REWARD
{
    /// <summary>
    /// VIPレベル
    /// </summary>
    public int[] LEVEL;
    /// <summary>
    /// 報酬種類
    /// </summary>
    public int[] TYPE;
    /// <summary>
    /// 報酬アイテムID
    /// </summary>
    public int[] ITEM_ID;
    /// <summary>
    /// 報酬数
    /// </summary>
    public int[] NUM;
    /// <summary>
    /// デバッグ出力処理
    /// </summary>
    public void Print()
    {
        Debug.Log( LEVEL );
        Debug.Log( TYPE );
        Debug.Log( ITEM_ID );
        Debug.Log( NUM );
    }
}
/// <summary>
/// ランクマッチイベント追加情報
/// </summary>
public class S_UT_MATCH_EVENT_BASIC
{
    /// <summary>
    /// リーグステータス
    /// </summary>
    public byte LEAGUE;
    /// <summary>
    /// ボス登場確率
    /// </summary>
    public byte BOSS_PROB;
    /// <summary>
    /// 戦闘順位
    /// </summary>
    public byte RANK;
    /// <summary>
    /// デバッグ出力処理
    /// </summary>
    public void Print()
    {
        // LEAGUE, BOSS_PROB and RANK are all bytes, so BOSS_PROB can be at most 255.
        Debug.Log( LEAGUE );
        Debug.Log( BOSS_PROB );
        Debug.Log( RANK );
    }
}
/// <summary>
/// BOXガチャ一覧
/// </summary>
public class S_UT_BOX_LOT_LIST
{
    /// <summary>
    /// 箱番号
    /// </summary>
    public ushort BOX_NO;
    /// <summary>
    /// 中の箱番号
    /// </summary>
    public byte[] IN_BOX_NO;
    /// <summary>
    /// この箱の個数
    /// </summary>
    public byte[] COUNT;
    /// <summary>
    /// デバッグ出力処理
    /// </summary>
    public void Print()
    {
        // BOX_NO is a single ushort (0 to 65535), followed by the byte arrays IN_BOX_NO and COUNT.
        Debug.Log( BOX_NO );
        Debug.Log( IN_BOX_NO );
        Debug.Log( COUNT );
    }
}
/// <summary>
/// BOXガチャクジ結果
/// </summary>
public class S_UT_BOX_LOT_RESULT
{
    /// <summary>
    /// 箱アイテムID
    /// </summary>
    public int[] BoxItemID;
    /// <summary>
    /// デバッグ出力処理
    /// </summary>
    public void Print()
    {
        // BoxItemID is the only field, so this Print writes a single entry.
        Debug.Log( BoxItemID );
    }
}
/// <summary>
/// 招待状況一覧結果取得
/// </summary>
public class S_UT_INVITE_LIST
{
    /// <summary>
    /// 成功結果
    /// </summary>
    public int INVITE_SUCCESS;
    /// <summary>
    /// 招待中
    /// </summary>
    public int INVITE_ING;
    /// <summary>
    /// These six arrays carry no summaries. Print logs them in this order after INVITE_SUCCESS and
    /// INVITE_ING.
    /// </summary>
    public int[] ID;
    public string[] NAME;
    public int[] LV;
    public int[] ONLINE;
    public int[] FRIEND;
    public int[] INVITE_STATE;
    /// <summary>
    /// デバッグ出力処理
    /// </summary>
    public void Print()
    {
        // Eight entries. The two int counters come first, then the six arrays in declaration
        // order.
        Debug.Log( INVITE_SUCCESS );
        Debug.Log( INVITE_ING );
        Debug.Log( ID );
        Debug.Log( NAME );
        Debug.Log( LV );
        Debug.Log( ONLINE );
        Debug.Log( FRIEND );
        Debug.Log( INVITE_STATE );
    }
}
/// <summary>
/// ギルドイベント情報取得
/// </summary>
public class S_UT_EVENT_GUILD
{
    /// <summary>
    /// ギルド名
    /// </summary>
    public string[] GUILD_NAME;
    /// <summary>
    /// ポイント
    /// </summary>
    public ulong[] POINT;
    /// <summary>
    /// ランキング
    /// </summary>
    public int[] RANKING;
    /// <summary>
    /// 自身のランキング
    /// </summary>
    public int SELF_RANKING;
    /// <summary>
    /// 報酬取得済みフラグ
    /// </summary>
    public byte REWARD_GET_FLAG;
    /// <summary>
    /// デバッグ出力処理
    /// </summary>
    public void Print()
    {
        // POINT is a ulong array, wider than the int RANKING array logged after it.
        Debug.Log( GUILD_NAME );
        Debug.Log( POINT );
        Debug.Log( RANKING );
        // SELF_RANKING is an int and REWARD_GET_FLAG is a byte. They are the two single values
        // that close this output.
        Debug.Log( SELF_RANKING );
        Debug.Log( REWARD_GET_FLAG );
    }
}
/// <summary>
/// 発掘イベント基本情報取得
/// </summary>
public class S_UT_EVENT_DIG_STD
{
    /// <summary>
    /// お宝ID
    /// </summary>
    public int[] TREASURE_ID;
    /// <summary>
    /// お宝入手状況
    /// </summary>
    public int[] TREASURE_NUM;
    /// <summary>
    /// リセットに必要なジュエル
    /// </summary>
    public int RESET_JEWEL;
    /// <summary>
    /// 保有お宝数
    /// </summary>
    public int[] TREASURE;
    /// <summary>
    /// 報告用フラグ
    /// </summary>
    public byte REPORT_FLAG;
    /// <summary>
    /// 被験者UDフラグ
    /// </summary>
    public byte SUBJECT_UD_FLAG;
    /// <summary>
    /// 発掘に必要なスタミナ
    /// </summary>
    public int REQUIRE_VITAL;
    /// <summary>
    /// 罠
    /// </summary>
    public int[] TRAP;
    /// <summary>
    /// 好きな色のインデックス
    /// </summary>
    public int[] FAV_COLOR_INDEX;
    /// <summary>
    /// デバッグ出力処理
    /// </summary>
    public void Print()
    {
        // Nine entries. RESET_JEWEL, REPORT_FLAG, SUBJECT_UD_FLAG and REQUIRE_VITAL are single
        // values set between the arrays.
        Debug.Log( TREASURE_ID );
        Debug.Log( TREASURE_NUM );
        Debug.Log( RESET_JEWEL );
        Debug.Log( TREASURE );
        // REPORT_FLAG and SUBJECT_UD_FLAG are bytes, so each is 0 to 255.
        Debug.Log( REPORT_FLAG );
        Debug.Log( SUBJECT_UD_FLAG );
        Debug.Log( REQUIRE_VITAL );
        Debug.Log( TRAP );
        Debug.Log( FAV_COLOR_INDEX );
    }
}
/// <summary>
/// シリアル出力レスポンス
/// </summary>
public class S_UT_SERIAL_OUTPUT
{
    /// <summary>
    /// 対象ID
    /// </summary>
    public int[] SUBJECT_ID;
    /// <summary>
    /// 報酬送付先指定
    /// </summary>
    public byte[] TARGET;
    /// <summary>
    /// アーカイブ
    /// </summary>
    public byte[] ARCHIVE;
    /// <summary>
    /// 受取
    /// </summary>
    public byte[] RECEIPT;
    /// <summary>
    /// シリアルコード
    /// </summary>
    public string[] SERIAL_CODE;
    /// <summary>
    /// デバッグ出力処理
    /// </summary>
    public void Print()
    {
        // SUBJECT_ID is an int array. TARGET, ARCHIVE and RECEIPT are byte arrays. SERIAL_CODE, a
        // string array, is the last entry.
        Debug.Log( SUBJECT_ID );
        Debug.Log( TARGET );
        Debug.Log( ARCHIVE );
        Debug.Log( RECEIPT );
        Debug.Log( SERIAL_CODE );
    }
}
/// <summary>
/// 発掘イベント結果取得
/// </summary>
public class S_UT_EVENT_DIG_RESULT
{
    /// <summary>
    /// お宝ID
    /// </summary>
    public int[] TREASURE_ID;
    /// <summary>
    /// 入手数
    /// </summary>
    public int[] TREASURE_NUM;
    /// <summary>
    /// デバッグ出力処理
    /// </summary>
    public void Print()
    {
        // Two int arrays, TREASURE_ID then TREASURE_NUM.
        Debug.Log( TREASURE_ID );
        Debug.Log( TREASURE_NUM );
    }
}
/// <summary>
/// 戦闘逃走結果
/// </summary>
public class S_UT_BTL_RUNAWAY
{
    /// <summary>
    /// 逃走成功フラグ
    /// </summary>
    public byte FLAG;
    /// <summary>
    /// パラメータ
    /// </summary>
    public int PARAM;
    /// <summary>
    /// デバッグ出力処理
    /// </summary>
    public void Print()
    {
        // FLAG is a byte and PARAM is an int. Both are single values.
        Debug.Log( FLAG );
        Debug.Log( PARAM );
    }
}
/// <summary>
/// 発掘イベント履歴取得
/// </summary>
public class S_UT_EVENT_DIG_HISTORY
{
    /// <summary>
    /// 発掘日時
    /// </summary>
    public string[] DATE;
    /// <summary>
    /// お友達名
    /// </summary>
    public string[] NAME;
    /// <summary>
    /// 発掘結果
    /// </summary>
    public int[] RESULT;
    /// <summary>
    /// お宝ID
    /// </summary>
    public int[] TREASURE_ID;
    /// <summary>
    /// お宝入手数
    /// </summary>
    public int[] TREASURE_NUM;
    /// <summary>
    /// デバッグ出力処理
    /// </summary>
    public void Print()
    {
        // DATE and NAME are string arrays. RESULT, TREASURE_ID and TREASURE_NUM are int arrays.
        Debug.Log( DATE );
        Debug.Log( NAME );
        Debug.Log( RESULT );
        Debug.Log( TREASURE_ID );
        Debug.Log( TREASURE_NUM );
    }
}
/// <summary>
/// サーバー対戦ランキング情報取得結果
/// </summary>
public class S_UT_PVP_RANKING
{
    /// <summary>
    /// ランキング
    /// </summary>
    public int[] RANKING;
    /// <summary>
    /// プレイヤー名
    /// </summary>
    public string[] NAME;
    /// <summary>
    /// ワールドID
    /// </summary>
    public ushort[] WORLD_ID;
    /// <summary>
    /// レーティング
    /// </summary>
    public int[] RATING;
    /// <summary>
    /// 自身のランキング
    /// </summary>
    public int SELF_RANK;
    /// <summary>
    /// プレイヤーID
    /// </summary>
    public int[] PLAYER_ID;
    /// <summary>
    /// プレイヤーレベル
    /// </summary>
    public byte[] LV;
    /// <summary>
    /// デバッグ出力処理
    /// </summary>
    public void Print()
    {
        // SELF_RANK is the only single value and lands at entry 5, between RATING and PLAYER_ID.
        Debug.Log( RANKING );
        Debug.Log( NAME );
        // WORLD_ID is a ushort array, so each world ID is 0 to 65535.
        Debug.Log( WORLD_ID );
        // RATING here is an int array, while TARGET_RATE in S_UT_MATCH_HISTORY is declared as
        // ushort[].
        Debug.Log( RATING );
        Debug.Log( SELF_RANK );
        Debug.Log( PLAYER_ID );
        Debug.Log( LV );
    }
}
/// <summary>
/// サーバー対戦基本情報取得結果
/// </summary>
public class S_UT_PVP_BASIC_INFO
{
    /// <summary>
    /// プレイヤーレーティング
    /// </summary>
    public int PLAYER_RATING;
    /// <summary>
    /// 対戦相手レーティング
    /// </summary>
    public int TARGET_RATING;
    /// <summary>
    /// プレイヤー順位
    /// </summary>
    public byte PLAYER_RANK;
    /// <summary>
    /// 対戦相手順位
    /// </summary>
    public byte TARGET_RANK;
    /// <summary>
    /// 対戦相手変更回数
    /// </summary>
    public byte CHANGE_CNT;
    /// <summary>
    /// プレイヤー総合順位
    /// </summary>
    public int PLAYER_RANKING;
    /// <summary>
    /// 対戦相手総合順位
    /// </summary>
    public int TARGET_RANKING;
    /// <summary>
    /// 戦闘ポイント
    /// </summary>
    public byte BTL_PT;
    /// <summary>
    /// 戦闘ポイント回復所用時間
    /// </summary>
    public int BTL_PT_RECOVER;
    /// <summary>
    /// 戦闘回数
    /// </summary>
    public int BTL_COUNT;
    /// <summary>
    /// 戦闘勝利数
    /// </summary>
    public int BTL_WIN;
    /// <summary>
    /// 戦闘敗北数
    /// </summary>
    public int BTL_LOSE;
    /// <summary>
    /// 戦闘引き分け数
    /// </summary>
    public int BTL_DRAW;
    /// <summary>
    /// ヒント表示フラグ
    /// </summary>
    public byte HINT_FLAG;
    /// <summary>
    /// 対戦相手変更の回数制限
    /// </summary>
    public int CHANGE_DAILY_LIMIT;
    /// <summary>
    /// デバッグ出力処理
    /// </summary>
    public void Print()
    {
        // Fifteen entries in declaration order, all single values.
        Debug.Log( PLAYER_RATING );
        Debug.Log( TARGET_RATING );
        Debug.Log( PLAYER_RANK );
        Debug.Log( TARGET_RANK );
        // CHANGE_CNT is a byte (0 to 255), while CHANGE_DAILY_LIMIT, logged last, is an int.
        Debug.Log( CHANGE_CNT );
        Debug.Log( PLAYER_RANKING );
        Debug.Log( TARGET_RANKING );
        // BTL_PT is a byte here, as in S_UT_MATCH_BASIC, and BTL_PT_RECOVER is an int.
        Debug.Log( BTL_PT );
        Debug.Log( BTL_PT_RECOVER );
        Debug.Log( BTL_COUNT );
        Debug.Log( BTL_WIN );
        Debug.Log( BTL_LOSE );
        Debug.Log( BTL_DRAW );
        Debug.Log( HINT_FLAG );
        Debug.Log( CHANGE_DAILY_LIMIT );
    }
}
/// <summary>
/// サーバー対戦戦闘結果取得結果
/// </summary>
public class S_UT_PVP_BTL_RESULT
{
    /// <summary>
    /// 戦闘開始可否フラグ
    /// </summary>
    public byte FLAG;
    /// <summary>
    /// ランキング更新可能フラグ
    /// </summary>
    public byte RANK_FLAG;
    /// <summary>
    /// レーティング変動値
    /// </summary>
    public int DIFF_RATING;
    /// <summary>
    /// 獲得スコア
    /// </summary>
    public int GET_SCORE;
    /// <summary>
    /// デバッグ出力処理
    /// </summary>
    public void Print()
    {
        // FLAG and RANK_FLAG are bytes. DIFF_RATING is a signed int, so it can be negative.
        Debug.Log( FLAG );
        Debug.Log( RANK_FLAG );
        Debug.Log( DIFF_RATING );
        Debug.Log( GET_SCORE );
    }
}
/// <summary>
/// サーバー対戦履歴情報
/// </summary>
public class S_UT_MATCH_HISTORY
{
    /// <summary>
    /// 履歴数
    /// </summary>
    public byte NUM;
    /// <summary>
    /// 自分の攻撃フラグ
    /// </summary>
    public byte[] ATTACK;
    /// <summary>
    /// 対戦相手プレイヤーID
    /// </summary>
    public int[] TARGET_ID;
    /// <summary>
    /// 対戦相手ワールドID
    /// </summary>
    public ushort[] TARGET_WORLD_ID;
    /// <summary>
    /// 対戦相手のレーティング
    /// </summary>
    public ushort[] TARGET_RATE;
    /// <summary>
    /// 対戦相手名
    /// </summary>
    public string[] NAME;
    /// <summary>
    /// 対戦相手のレベル
    /// </summary>
    public int[] LEVEL;
    /// <summary>
    /// 勝敗フラグ
    /// </summary>
    public byte[] RESULT;
    /// <summary>
    /// 実行日時
    /// </summary>
    public string[] DATE;
    /// <summary>
    /// デバッグ出力処理
    /// </summary>
    public void Print()
    {
        // NUM is a byte, so it can be at most 255. It is logged first, ahead of the eight arrays.
        Debug.Log( NUM );
        Debug.Log( ATTACK );
        Debug.Log( TARGET_ID );
        Debug.Log( TARGET_WORLD_ID );
        // TARGET_RATE is a ushort array, so each rating is 0 to 65535.
        Debug.Log( TARGET_RATE );
        Debug.Log( NAME );
        Debug.Log( LEVEL );
        Debug.Log( RESULT );
        Debug.Log( DATE );
    }
}
/// <summary>
/// 魔獣宝箱スカウト確率一覧取得
/// </summary>
public class S_UT_SCOUT_PROB
{
    /// <summary>
    /// 魔獣ID
    /// </summary>
    public int[] ID;
    /// <summary>
    /// 段階レート
    /// </summary>
    public byte[] RANK;
    /// <summary>
    /// スカウト確率（百分比）
    /// </summary>
    public ushort[] PROB;
    /// <summary>
    /// 時点確率最大値
    /// </summary>
    public ushort MAX_PROB;
    /// <summary>
    /// 累計確率（百分比）
    /// </summary>
    public ushort[] TOTAL_PROB;
    /// <summary>
    /// 必要スキルポイント
    /// </summary>
    public byte[] SKILL_POINT;
    /// <summary>
    /// デバッグ出力処理
    /// </summary>
    public void Print()
    {
        // PROB and TOTAL_PROB are ushort arrays. MAX_PROB is a single ushort logged between them.
        Debug.Log( ID );
        Debug.Log( RANK );
        Debug.Log( PROB );
        Debug.Log( MAX_PROB );
        Debug.Log( TOTAL_PROB );
        // SKILL_POINT is a byte array, so each value is 0 to 255.
        Debug.Log( SKILL_POINT );
    }
}
/// <summary>
/// システム受信チャット情報取得
/// </summary>
public class S_UT_CHAT_SYSTEM
{
    /// <summary>
    /// 送信者ID
    /// </summary>
    public ulong[] SENDER_ID;
    /// <summary>
    /// 内容
    /// </summary>
    public string[] CONTENT;
    /// <summary>
    /// 時刻
    /// </summary>
    public string[] TIME;
    /// <summary>
    /// 既読フラグ
    /// </summary>
    public byte[] READFLAG;
    /// <summary>
    /// デバッグ出力処理
    /// </summary>
    public void Print()
    {
        // SENDER_ID is a ulong array. CONTENT and TIME are string arrays, and READFLAG is a byte
        // array.
        Debug.Log( SENDER_ID );
        Debug.Log( CONTENT );
        Debug.Log( TIME );
        Debug.Log( READFLAG );
    }
}
/// <summary>
/// ガチャクジ確率一覧
/// </summary>
public class S_UT_LOT_PROB
{
    /// <summary>
    /// 項目ごとのID
    /// </summary>
    public int[] ID;
    /// <summary>
    /// ガチャ種類
    /// </summary>
    public byte[] TYPE;
    /// <summary>
    /// 段階レート
    /// </summary>
    public byte[] RANK;
    /// <summary>
    /// 当選確率（百分比）
    /// </summary>
    public ushort[] PROB;
    /// <summary>
    /// 最大値
    /// </summary>
    public ushort MAX_PROB;
    /// <summary>
    /// 累計確率（百分比）
    /// </summary>
    public ushort[] TOTAL_PROB;
    /// <summary>
    /// デバッグ出力処理
    /// </summary>
    public void Print()
    {
        // Same layout as S_UT_SCOUT_PROB, except that TYPE comes after ID and there is no
        // SKILL_POINT. That gives six entries.
        Debug.Log( ID );
        Debug.Log( TYPE );
        Debug.Log( RANK );
        Debug.Log( PROB );
        // MAX_PROB is a single ushort, so at most 65535, and is logged between the PROB and
        // TOTAL_PROB arrays.
        Debug.Log( MAX_PROB );
        Debug.Log( TOTAL_PROB );
    }
}
