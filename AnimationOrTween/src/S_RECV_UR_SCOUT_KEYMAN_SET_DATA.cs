/// <summary>
/// Holds the reply to a keyman set action: one UID, a set of KEYMAP_OFFICER_ arrays and a set of
/// CARD_ arrays. GET_KEYMAP_OFFICER and GET_CARD each wrap one array group in a new S_UT_ object.
/// UID has no getter and is read directly.
/// </summary>
public class S_RECV_UR_SCOUT_KEYMAN_SET_DATA : JSONPack{
	/// <summary>
	/// UID is outside both getters, so callers read it straight from this field.
	/// </summary>
	public ulong UID;	//設計図UID　※処理後Oから振り直しされる
	/// <summary>
	/// The six KEYMAP_OFFICER_ arrays are handed to GET_KEYMAP_OFFICER together, and their lengths
	/// are not checked against each other.
	/// </summary>
	public byte[] KEYMAP_OFFICER_MAP_ID;	//海域ID
	public uint[] KEYMAP_OFFICER_OFFICER_ID;	//提督ID
	public ulong[] KEYMAP_OFFICER_BASE_OFFICER_ID;	//専用艦艇UID
	public ushort[] KEYMAP_OFFICER_POINT;	//配置位置
	public ushort[] KEYMAP_OFFICER_OPEN_FLAG_ID;	//開放フラグID
	public byte[] KEYMAP_OFFICER_OPEN_FLAG;	//開放フラグ
	/// <summary>
	/// The seventeen CARD_ arrays all go into GET_CARD, and mixed element types such as ulong UIDs
	/// and int IDs are kept as they are.
	/// </summary>
	public ulong[] CARD_UID;	//カードUID
	public int[] CARD_ID;	//カードID
	public byte[] CARD_LV;	//レベル
	public byte[] CARD_BREAK_COUNT;	//解体回数
	public byte[] CARD_DEEDS;	//加点戦功
	public ushort[] CARD_EXP;	//経験値
	public ushort[] CARD_SKILL;	//スキル
	public byte[] CARD_SKILL_LV;	//スキルレベル
	public byte[] CARD_FLAG;	//フラグ
	public byte[] CARD_BONUS;	//ボーナス
	public byte[] CARD_BRING_COST;	//配備コスト
	public int[] CARD_AWAKE_COST;	//目覚めコスト
	public ushort[] CARD_FIRE_NP;	//投入時捨て札枚数
	public byte[] CARD_LOCK_FLAG;	//ロック
	public byte[] CARD_SKILL_POINT;	//スキルポイント
	public byte[] CARD_PRESET_FLAG;	//プリセット使用可
	public int[] CARD_TMSTAMP;	//タイムスタンプ

	/// <summary>
	/// Wraps the six officer arrays in one S_UT_KEYMAP_OFFICER.
	/// </summary>
	public S_UT_KEYMAP_OFFICER GET_KEYMAP_OFFICER(){
		return(new S_UT_KEYMAP_OFFICER(){
			MAP_ID				= KEYMAP_OFFICER_MAP_ID,
			OFFICER_ID				= KEYMAP_OFFICER_OFFICER_ID,
			BASE_OFFICER_ID				= KEYMAP_OFFICER_BASE_OFFICER_ID,
			POINT				= KEYMAP_OFFICER_POINT,
			OPEN_FLAG_ID				= KEYMAP_OFFICER_OPEN_FLAG_ID,
			OPEN_FLAG				= KEYMAP_OFFICER_OPEN_FLAG
		});
	}
	/// <summary>
	/// Wraps the seventeen card arrays in one S_UT_CARD with no filtering or reordering.
	/// </summary>
	public S_UT_CARD GET_CARD(){
		return(new S_UT_CARD(){
			UID				= CARD_UID,
			ID				= CARD_ID,
			LV				= CARD_LV,
			BREAK_COUNT				= CARD_BREAK_COUNT,
			DEEDS				= CARD_DEEDS,
			EXP				= CARD_EXP,
			SKILL				= CARD_SKILL,
			SKILL_LV				= CARD_SKILL_LV,
			FLAG				= CARD_FLAG,
			BONUS				= CARD_BONUS,
			BRING_COST				= CARD_BRING_COST,
			AWAKE_COST				= CARD_AWAKE_COST,
			FIRE_NP				= CARD_FIRE_NP,
			LOCK_FLAG				= CARD_LOCK_FLAG,
			SKILL_POINT				= CARD_SKILL_POINT,
			PRESET_FLAG				= CARD_PRESET_FLAG,
			TMSTAMP				= CARD_TMSTAMP
		});
	}
}
