/// <summary>
/// The game event that triggers output of a serial code.
/// </summary>
public enum E_SERIAL_OUTPUT_SUBJECT_KIND {
	INVALID, // 不正値
	GAMESTART, // ゲーム開始時
	TUTORIAL, // チュートリアル中
	LEVEL, // レベル
	/// <summary>
	/// The N, R and SR awakenings are in rising order of rarity.
	/// </summary>
	N_AWAKE, // 通常覚醒
	R_AWAKE, // レア覚醒
	SR_AWAKE, // 超レア覚醒
	DOMINATE_SEAMAP, // 海域制覇
	DISCOVERY, // 発見
	FINDPORT, // 港発見
	PEERAGE_OFFICER, // 士官陞爵
	PEERAGE_KNIGHT, // 騎士陞爵
	BATTLE, // 海戦
	BAR_IDOL, // 酒場のお姉さん
	CHARGE, // チャージ金
	LOGIN_COUNT, // ログイン日数
	INVEST_EVENT_POINT, // 投資イベント倍率
	BTL_EVENT_POINT, // 海戦イベント倍率
	LOGIN, //ログイン
}

public enum E_SERIAL_OUTPUT_FIX_TITLE_ID {
	INVALID, // 不正値
	GURUNYAGA, // グルーニャーガ
	KAGEROU_TRAP, // 陽炎の罠
}
