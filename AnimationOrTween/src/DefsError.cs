/// <summary>
/// エラー番号
/// </summary>
public class DefsError {
	/// <summary>
	/// : 失敗
	/// </summary>
	public const int GENERAL_ERR_GENERAL = -10001;
	/// <summary>
	/// : アクセスエラー
	/// </summary>
	public const int GENERAL_ERR_ACCESS = -10002;
	/// <summary>
	/// : リクエスト失敗
	/// </summary>
	public const int GENERAL_ERR_REQUEST_FAIL = -10003;
	/// <summary>
	/// : 送信者が見つからない
	/// </summary>
	public const int GENERAL_ERR_SENDER_NOTFOUND = -10004;
	/// <summary>
	/// : 受信者が見つからない
	/// </summary>
	public const int GENERAL_ERR_RECVER_NOTFOUND = -10005;
	/// <summary>
	/// : ドロップできない
	/// </summary>
	public const int GENERAL_ERR_CANNOTDROP = -10006;
	/// <summary>
	/// : 不正なデータ
	/// </summary>
	public const int GENERAL_ERR_INVALID_DATA = -10007;
	/// <summary>
	/// : エントリできない
	/// </summary>
	public const int GENERAL_ERR_CANNOTENTRY = -10008;
	/// <summary>
	/// : 対象キャラがオンラインだったぞ
	/// </summary>
	public const int GENERAL_ERR_CHARA_ONLINE = -10009;
	/// <summary>
	/// : 対象キャラがオフラインだったぞ
	/// </summary>
	public const int GENERAL_ERR_CHARA_OFFLINE = -10010;
	/// <summary>
	/// : 除外リストに運営を登録しようとしたぞ
	/// </summary>
	public const int GENERAL_ERR_IGNORE_GM_NAME = -10011;
	/// <summary>
	/// : サーバ情報設定失敗
	/// </summary>
	public const int GENERAL_ERR_SET_SERVER_INFO = -10012;
	/// <summary>
	/// : 送信失敗
	/// </summary>
	public const int GENERAL_ERR_SEND_FAILED = -10013;
	/// <summary>
	/// : 対象オブジェクトが正しくない
	/// </summary>
	public const int GENERAL_ERR_TARGET_IS_NULL = -10014;
	/// <summary>
	/// : 送信失敗
	/// </summary>
	public const int GENERAL_ERR_CONN_ERR = -10015;
	/// <summary>
	/// : シリアライズ失敗
	/// </summary>
	public const int GENERAL_ERR_SERIAL_FAIL = -10016;
	/// <summary>
	/// : パック失敗
	/// </summary>
	public const int GENERAL_ERR_PACK_FAIL = -10017;
	/// <summary>
	/// : 既に登録済みのコネクション
	/// </summary>
	public const int GENERAL_ERR_DUP_CONN_ENTRY = -10018;
	/// <summary>
	/// ：クエリで取得するデータサイズが変更になった
	/// </summary>
	public const int GENERAL_ERR_QUERY_DATA_SIZE_CHANGED = -10019;
	/// <summary>
	/// : サポートされていない処理である
	/// </summary>
	public const int GENERAL_ERR_NOT_SUPPORT = -10020;
	/// <summary>
	/// ：未実装処理である
	/// </summary>
	public const int GENERAL_ERR_NOT_IMPLEMENTED = -10021;
	/// <summary>
	///：バージョン不正
	/// </summary>
	public const int GENERAL_ERR_INVALID_VERSION = -10022;
	/// <summary>
	/// ：想定外エラー
	/// </summary>
	public const int GENERAL_ERR_UNEXPECTED = -10023;
	/// <summary>
	/// ：通常エラーTOPページに遷移する
	/// </summary>
	public const int GENERAL_ERR_ERROR_00 = -10024;
	/// <summary>
	/// ：通常エラー 無操作ログアウト
	/// </summary>
	public const int GENERAL_ERR_ERROR_01 = -10025;
	/// <summary>
	/// ：想定外エラー 無操作ログアウト
	/// </summary>
	public const int GENERAL_ERR_ERROR_02 = -10026;
	/// <summary>
	/// ：通常エラー リロード
	/// </summary>
	public const int GENERAL_ERR_ERROR_03 = -10027;
	/// <summary>
	/// ：テスト用エラー TOPページに遷移する
	/// </summary>
	public const int GENERAL_ERR_ERROR_04 = -10028;
	/// <summary>
	/// ：テスト用エラー 無操作ログアウト
	/// </summary>
	public const int GENERAL_ERR_ERROR_05 = -10029;
	/// <summary>
	/// ：テスト用エラー 想定外エラー無操作ログアウト
	/// </summary>
	public const int GENERAL_ERR_ERROR_06 = -10030;
	/// <summary>
	/// ：テスト用エラー リロード
	/// </summary>
	public const int GENERAL_ERR_ERROR_07 = -10031;
	/// <summary>
	/// ：予期せぬエラー
	/// </summary>
	public const int GENERAL_ERR_ERROR_08 = -10032;
	/// <summary>
	/// ：不正なパラメータ
	/// </summary>
	public const int GENERAL_ERR_INVALID_PARAM = -10033;
	/// <summary>
	/// : アイテム所持上限
	/// </summary>
	public const int GENERAL_ERR_OVER_POSSESSION = -10034;
	/// <summary>
	/// : 資源が足りないだよ
	/// </summary>
	public const int GENERAL_ERR_LACK_OF_NUM = -10035;
	/// <summary>
	/// : 1日の処理実行回数制限
	/// </summary>
	public const int GENERAL_ERR_COMMAND_EXECUTE_LIMIT = -10036;
	/// <summary>
	/// : メンテナンス中(メンテナンス発動中) 「?」内はメンテ開始日時の表示
	/// </summary>
	public const int GENERAL_ERR_MAINTENANCE_00 = -10037;
	/// <summary>
	/// : メンテナンス終了後にアクセスあり(メンテ明け初回アクセス) 「?」内はメンテ終了(予定)日時の表示
	/// </summary>
	public const int GENERAL_ERR_MAINTENANCE_01 = -10038;
	/// <summary>
	/// ： SQLのサイズを越えたぞ
	/// </summary>
	public const int MYSQL_ERR_SQL_TOO_LONG_TAG = -10101;
	/// <summary>
	/// ： データのサイズを越えたぞ
	/// </summary>
	public const int MYSQL_ERR_SQL_TOO_LONG_DATA = -10102;
	/// <summary>
	/// ： クエリを実行したが失敗だったぞ
	/// </summary>
	public const int MYSQL_ERR_SQL_QUERY_FAIL = -10103;
	/// <summary>
	/// ： 結果取得に失敗したぞ
	/// </summary>
	public const int MYSQL_ERR_SQL_NO_SUCH_ENTRY = -10104;
	/// <summary>
	/// ： バッファが足りないぞ
	/// </summary>
	public const int MYSQL_ERR_SQL_BUFFER_TOO_SHORT = -10105;
	/// <summary>
	/// ： UIDの整合性チェック失敗
	/// </summary>
	public const int MYSQL_ERR_SQL_UID_SANITY_FAIL = -10106;
	/// <summary>
	/// ： 空きスロットなかったぞ
	/// </summary>
	public const int MYSQL_ERR_SQL_NO_BLANK_SLOT = -10107;
	/// <summary>
	/// ： DBにテーブルがねーぞ
	/// </summary>
	public const int MYSQL_ERR_SQL_DUP_ENTRY = -10108;
	/// <summary>
	/// ：データフラグが不正だぞ
	/// </summary>
	public const int MYSQL_ERR_SQL_INVALID_DATAFLAG = -10109;
	/// <summary>
	/// : 著しく不適切な名称を使用しないでくれ
	/// </summary>
	public const int MYSQL_ERR_SQL_RESTRICTED_NAME = -10110;
	/// <summary>
	/// ：データ長を取得できなかったぞ
	/// </summary>
	public const int MYSQL_ERR_SQL_FETCH_LENGTHS_FAIL = -10111;
	/// <summary>
	/// ： 有効なメムキャッシュがねーぞ
	/// </summary>
	public const int MEMCACHE_ERR_MEMCACHE_INVALID = -10201;
	/// <summary>
	/// ： データサイズが小さいみたいだぞ
	/// </summary>
	public const int MEMCACHE_ERR_MEMCACHE_SHORT_BUFFER = -10202;
	/// <summary>
	/// ： データがNULLだぞ
	/// </summary>
	public const int MEMCACHE_ERR_MEMCACHE_DATA_NULL = -10203;
	/// <summary>
	/// ： 有効なAPCがねーぞ
	/// </summary>
	public const int APC_ERR_APC_INVALID = -10301;
	/// <summary>
	/// ： データサイズが小さいみたいだぞ
	/// </summary>
	public const int APC_ERR_APC_SHORT_BUFFER = -10302;
	/// <summary>
	/// ： データがNULLみたいだぞ
	/// </summary>
	public const int APC_ERR_APC_DATA_NULL = -10303;
	/// <summary>
	/// ：ゲームコードに対するバージョンテーブルが存在しないぞ
	/// </summary>
	public const int VERSION_ERR_VERSION_UNKNOWN_GAMECODE = -10401;
	/// <summary>
	///：クライアントのバージョンがサーバが要求するバージョンではないぞ
	/// </summary>
	public const int VERSION_ERR_VERSION_UNMATCH_VERSION = -10402;
	/// <summary>
	///：クライアントのバージョンは古くないが、再ロードせよ
	/// </summary>
	public const int VERSION_ERR_VERSION_PATCH_RELOADED = -10403;
	/// <summary>
	/// ：バージョン取得用サーバ輻輳
	/// </summary>
	public const int VERSION_ERR_VERSION_SERVER_BUSY = -10404;
	/// <summary>
	/// ：バージョン取得用サーバ異常
	/// </summary>
	public const int VERSION_ERR_VERSION_SERVER_ERROR = -10405;
	/// <summary>
	/// ：バージョン取得用サーバ障害
	/// </summary>
	public const int VERSION_ERR_VERSION_SERVER_DOWN = -10406;
	/// <summary>
	/// ：深刻なエラー
	/// </summary>
	public const int AUTH_ERR_AUTH_FATAL = -10501;
	/// <summary>
	/// ：HTTPエラー
	/// </summary>
	public const int AUTH_ERR_AUTH_HTTP_ERROR = -10502;
	/// <summary>
	/// ：認証できなかった
	/// </summary>
	public const int AUTH_ERR_AUTH_UNAUTHORIZED = -10503;
	/// <summary>
	/// ：認可されなかった
	/// </summary>
	public const int AUTH_ERR_AUTH_FORBIDDEN = -10504;
	/// <summary>
	/// ：不明なコマンド
	/// </summary>
	public const int AUTH_ERR_AUTH_INVALID_COMMAND = -10505;
	/// <summary>
	/// ：パラメータが不正
	/// </summary>
	public const int AUTH_ERR_AUTH_SYNTAX_ERROR = -10506;
	/// <summary>
	/// ：パラメータが不正
	/// </summary>
	public const int AUTH_ERR_AUTH_INVALID_PARAM = -10507;
	/// <summary>
	/// ：ネットカフェ回線から多重にアクセスした
	/// </summary>
	public const int AUTH_ERR_AUTH_NETCAFE_OVER_ACCESS = -10508;
	/// <summary>
	/// ：DB障害発生、アクセスが集中
	/// </summary>
	public const int AUTH_ERR_AUTH_DB_ERROR = -10509;
	/// <summary>
	/// ：DB障害発生、アクセスが集中
	/// </summary>
	public const int AUTH_ERR_AUTH_DB_BUSY = -10510;
	/// <summary>
	/// ：著しく不適切な名称を使用した
	/// </summary>
	public const int AUTH_ERR_AUTH_VIOLATION = -10511;
	/// <summary>
	/// ：ユニーク制限エラー（同じ名称が既にデータベースに存在する）
	/// </summary>
	public const int AUTH_ERR_AUTH_UNIQUENESS_VIOLATION = -10512;
	/// <summary>
	/// ：新規作成モードでアクセスしていない一般アカウント
	/// </summary>
	public const int AUTH_ERR_AUTH_NOT_FOUND = -10513;
	/// <summary>
	/// ：外部サーバ障害
	/// </summary>
	public const int AUTH_ERR_AUTH_SERVER_BUSY = -10514;
	/// <summary>
	/// ：原因不明
	/// </summary>
	public const int AUTH_ERR_AUTH_UNKNOWN = -10515;
	/// <summary>
	/// ：アカウント凍結中
	/// </summary>
	public const int AUTH_ERR_AUTH_ACCOUNT_SUSPENDED = -10516;
	/// <summary>
	/// ：未払い保留中
	/// </summary>
	public const int AUTH_ERR_AUTH_ACCOUNT_NONPAYMENT = -10517;
	/// <summary>
	/// ：有効期限が切れている
	/// </summary>
	public const int AUTH_ERR_AUTH_ACCOUNT_EXPIRED = -10518;
	/// <summary>
	/// ：アカウント機能許可リンケージエラー
	/// </summary>
	public const int AUTH_ERR_AUTH_LINKAGE_ERROR = -10519;
	/// <summary>
	/// ：サービス停止
	/// </summary>
	public const int AUTH_ERR_AUTH_OUT_OF_SERVICE = -10520;
	/// <summary>
	/// ：ビックポイント会社コード不正
	/// </summary>
	public const int AUTH_ERR_AUTH_COMPANY_CODE_ERROR = -10521;
	/// <summary>
	/// ：ビックポイントサインの整合性不正
	/// </summary>
	public const int AUTH_ERR_AUTH_SIGNATURE_ERROR = -10522;
	/// <summary>
	/// ：ビックポイントクッキー不正
	/// </summary>
	public const int AUTH_ERR_AUTH_INVALID_CP_COOKIE = -10523;
	/// <summary>
	/// ：ビックポイントCN不正
	/// </summary>
	public const int AUTH_ERR_AUTH_ERROR_INVALID_CN = -10524;
	/// <summary>
	/// ：ビックポイントCPTS不正
	/// </summary>
	public const int AUTH_ERR_AUTH_ERROR_INVALID_CPTS = -10525;
	/// <summary>
	/// ：ビックポイントIP不正
	/// </summary>
	public const int AUTH_ERR_AUTH_ERROR_INVALID_IP = -10526;
	/// <summary>
	/// ：ビックポイントネットカフェエラー
	/// </summary>
	public const int AUTH_ERR_AUTH_ERROR_NETCAFE = -10527;
	/// <summary>
	/// ：ビックポイントCPTS復号エラー
	/// </summary>
	public const int AUTH_ERR_AUTH_ERROR_DECODING_CPTS = -10528;
	/// <summary>
	/// ：ビックポイント非対象年齢
	/// </summary>
	public const int AUTH_ERR_AUTH_ERROR_UNPLAYABLE_AGE = -10529;
	/// <summary>
	/// ：ビックポイント重複ログイン
	/// </summary>
	public const int AUTH_ERR_AUTH_ERROR_DUAL_LOGIN = -10530;
	/// <summary>
	/// ：ビックポイント一時凍結中
	/// </summary>
	public const int AUTH_ERR_AUTH_ACCOUNT_SUSPENDED_TEMP = -10531;
	/// <summary>
	/// ：ビックポイントアカウントロック中
	/// </summary>
	public const int AUTH_ERR_AUTH_USER_IS_LOCKED = -10532;
	/// <summary>
	/// ：ビックポイント参加不可国からの認証
	/// </summary>
	public const int AUTH_ERR_AUTH_USER_INACTIVATED_GAMEAREA = -10533;
	/// <summary>
	/// ：ビックポイント傍受IPの認証
	/// </summary>
	public const int AUTH_ERR_AUTH_ERROR_INTERCEPTION_IP = -10534;
	/// <summary>
	/// ：ビックポイント他サーバ認証済み
	/// </summary>
	public const int AUTH_ERR_AUTH_ERROR_ANOTHER_SERVER_REGISTRATION_ID = -10535;
	/// <summary>
	/// ：ビックポイント未払い保留中
	/// </summary>
	public const int AUTH_ERR_AUTH_ERROR_NPTCM = -10536;
	/// <summary>
	/// ：サーバ側に【ログインIDに相当する】アカウントが存在しないため、ログイン処理失敗
	/// </summary>
	public const int AUTH_ERR_AUTH_NO_ACCOUNT = -10537;
	/// <summary>
	/// ：動的二段階PW認証が必要である
	/// </summary>
	public const int AUTH_ERR_AUTH_NEED_2ND_PASSWORD = -10538;
	/// <summary>
	/// ：動的二段階PWが間違っているため、ログイン処理失敗
	/// </summary>
	public const int AUTH_ERR_AUTH_WRONG_2ND_PASSWORD = -10539;
	/// <summary>
	/// ：パスワード変更が必要
	/// </summary>
	public const int AUTH_ERR_AUTH_NEED_CHANGE_PASSWORD = -10540;
	/// <summary>
	/// GM call codes occupy the -106xx block. These values come back from the server, so they must
	/// stay equal to the server's numbers and must not be renumbered.
	/// </summary>
	public const int GM_ERR_GM_FATAL = -10601;
	public const int GM_ERR_GM_CALL_FAIL = -10602;
	public const int GM_ERR_GM_CALL_NOT_SUPPORTED = -10603;
	public const int GM_ERR_GM_CALL_EMPTYCALL = -10604;
	/// <summary>
	/// Mail codes occupy the -107xx block. The earlier blocks run general -100xx, database -101xx,
	/// memcache -102xx, APC -103xx, version -104xx and auth -105xx, and every code is negative.
	/// </summary>
	public const int MAIL_ERR_MAIL_REJECTED = -10701;
	public const int MAIL_ERR_MAIL_NO_MORE_RECEIVE = -10702;
	public const int MAIL_ERR_MAIL_ALREADY_RECEIVED_ITEM = -10703;
	public const int MAIL_ERR_MAIL_INCLUDING_UNRECEIVABLE = -10704;
	public const int MAIL_ERR_MAIL_NO_MORE_LOCK = -10705;
	public const int MAIL_ERR_MAIL_ANOTHER_KINGDOM = -10706;
	public const int MAIL_ERR_MAIL_NO_CHECK = -10707;
	public const int MAIL_ERR_MAIL_BODY_TOO_LONG = -10708;
	/// <summary>
	/// All members are const and read through the type name, so no instance is needed to use them.
	/// </summary>
	public DefsError() {
	}
}
