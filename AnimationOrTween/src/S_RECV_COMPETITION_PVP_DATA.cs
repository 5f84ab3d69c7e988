//■■■■■■■■■■■■■■■■■■■■
//■　自動生成クラス　■
//■■■■■■■■■■■■■■■■■■■■
public class S_RECV_COMPETITION_PVP_DATA : JSONPack{
	
	//●●●●●●　ここからメンバ宣言　●●●●●●
	
	public int[] MATCH_TARGET_PLAYER_ID;  //相手プレイヤーID
	/// <summary>
	/// GET_MATCH_TARGET assigns this array to PLAYER_LV. Renaming a field here or a member on the
	/// result side means editing the matching initializer line as well, because the pairing is
	/// written out by hand for each field.
	/// </summary>
	public int[] MATCH_TARGET_PLAYER_LV;  //相手プレイヤーレベル
	/// <summary>
	/// The elements of a string array can each be null even when the array itself exists. Entries
	/// here and in the four ship NAME arrays need a null check before string operations.
	/// </summary>
	public string[] MATCH_TARGET_PLAYER_NAME;  //相手プレイヤー名
	/// <summary>
	/// This is an int array, unlike TARGET_FORCE_ID at the end of the class, which is a byte array.
	/// The two are separate fields, and only this one is copied into the GET_MATCH_TARGET result.
	/// </summary>
	public int[] MATCH_TARGET_PLAYER_NATION;  //相手プレイヤー国籍ID
	/// <summary>
	/// This starts the first of four ship blocks. Each block declares the same 58 fields in the
	/// same order and with the same types, so ships 2 to 4 differ from ship 1 only in the digit
	/// after SHIP. The four initializer sections in GET_MATCH_TARGET follow the same order.
	/// </summary>
	public ushort[] MATCH_TARGET_SHIP1_KIND;  //対戦相手船1船種
	/// <summary>
	/// As with the player name array, single entries may be null.
	/// </summary>
	public string[] MATCH_TARGET_SHIP1_NAME;  //対戦相手船1船名
	/// <summary>
	/// A ushort holds 0 to 65535 per entry, so a durability of 70000 cannot be stored here.
	/// MAX_CREW and ATTACK on the next lines have the same bound.
	/// </summary>
	public ushort[] MATCH_TARGET_SHIP1_MAX_DURABILITY;  //対戦相手船1最大耐久値
	public ushort[] MATCH_TARGET_SHIP1_MAX_CREW;  //対戦相手船1最大乗組員
	public ushort[] MATCH_TARGET_SHIP1_ATTACK;  //対戦相手船1攻撃力
	/// <summary>
	/// This is narrower than ATTACK. A byte holds only 0 to 255 per entry, so a value of 300 fits
	/// the ushort ATTACK array but not this one.
	/// </summary>
	public byte[] MATCH_TARGET_SHIP1_DEFENSE;  //対戦相手船1防御力
	/// <summary>
	/// These are raw byte codes. The class passes them on to SHIP1_ATTR unchanged, with no mapping
	/// or range check.
	/// </summary>
	public byte[] MATCH_TARGET_SHIP1_ATTR;  //対戦相手船1属性
	/// <summary>
	/// The three color fields are int arrays. This class does no conversion and passes each value
	/// to the result as-is.
	/// </summary>
	public int[] MATCH_TARGET_SHIP1_SYMBOL_COLOR;  //対戦相手船1船種色
	public int[] MATCH_TARGET_SHIP1_SAIL_COLOR;  //対戦相手船1用色
	public int[] MATCH_TARGET_SHIP1_BODY_COLOR;  //対戦相手船1船体色
	/// <summary>
	/// Each ship has eight part slots, PARTS1 to PARTS8, stored as ushort arrays. Slot n pairs by
	/// name with PARTSn_ADDITION further down, which is an int array, so the part entry and its
	/// added effect use different widths.
	/// </summary>
	public ushort[] MATCH_TARGET_SHIP1_PARTS1;  //対戦相手船1部位1
	public ushort[] MATCH_TARGET_SHIP1_PARTS2;  //対戦相手船1部位2
	public ushort[] MATCH_TARGET_SHIP1_PARTS3;  //対戦相手船1部位3
	public ushort[] MATCH_TARGET_SHIP1_PARTS4;  //対戦相手船1部位4
	public ushort[] MATCH_TARGET_SHIP1_PARTS5;  //対戦相手船1部位5
	public ushort[] MATCH_TARGET_SHIP1_PARTS6;  //対戦相手船1部位6
	public ushort[] MATCH_TARGET_SHIP1_PARTS7;  //対戦相手船1部位7
	public ushort[] MATCH_TARGET_SHIP1_PARTS8;  //対戦相手船1部位8
	/// <summary>
	/// Equipment slots A, B and C (AP, BP, CP) each use the same seven fields: ID, level, skill ID,
	/// skill level, hidden skill ID, bonus and break count. IDs are ushort and the other four are
	/// byte.
	/// </summary>
	public ushort[] MATCH_TARGET_SHIP1_AP_ID;  //対戦相手船1装備A　部品ID
	/// <summary>
	/// A byte caps each level at 255. The skill level, bonus and break count of this slot share
	/// that 0 to 255 range.
	/// </summary>
	public byte[] MATCH_TARGET_SHIP1_AP_LV;  //対戦相手船1装備A　レベル
	public ushort[] MATCH_TARGET_SHIP1_AP_SKILL_ID;  //対戦相手船1装備A　スキルID
	public byte[] MATCH_TARGET_SHIP1_AP_SKILL_LV;  //対戦相手船1装備A　スキルレベル
	/// <summary>
	/// This has the same ushort width as the visible skill ID two lines up, so both ID ranges run
	/// from 0 to 65535.
	/// </summary>
	public ushort[] MATCH_TARGET_SHIP1_AP_HIDDEN_SKILL_ID;  //対戦相手船1装備A　隠しスキルID
	/// <summary>
	/// This is a byte array, so a bonus of 256 or more cannot be held.
	/// </summary>
	public byte[] MATCH_TARGET_SHIP1_AP_BONUS;  //対戦相手船1装備A　奮起値
	public byte[] MATCH_TARGET_SHIP1_AP_BREAK_COUNT;  //対戦相手船1装備A　熟練値
	/// <summary>
	/// Slot B repeats slot A's seven fields with the same order and types.
	/// </summary>
	public ushort[] MATCH_TARGET_SHIP1_BP_ID;  //対戦相手船1装備B　部品ID
	public byte[] MATCH_TARGET_SHIP1_BP_LV;  //対戦相手船1装備B　部品レベル
	public ushort[] MATCH_TARGET_SHIP1_BP_SKILL_ID;  //対戦相手船1装備B　スキルID
	public byte[] MATCH_TARGET_SHIP1_BP_SKILL_LV;  //対戦相手船1装備B　スキルレベル
	public ushort[] MATCH_TARGET_SHIP1_BP_HIDDEN_SKILL_ID;  //対戦相手船1装備B　隠しスキルID
	public byte[] MATCH_TARGET_SHIP1_BP_BONUS;  //対戦相手船1装備B　奮起値
	public byte[] MATCH_TARGET_SHIP1_BP_BREAK_COUNT;  //対戦相手船1装備B　熟練値
	/// <summary>
	/// Slot C closes the equipment group. After it come the emblem ID, the ten enhancement arrays
	/// and the eight part additions.
	/// </summary>
	public ushort[] MATCH_TARGET_SHIP1_CP_ID;  //対戦相手船1装備C　部品ID
	public byte[] MATCH_TARGET_SHIP1_CP_LV;  //対戦相手船1装備C　レベル
	public ushort[] MATCH_TARGET_SHIP1_CP_SKILL_ID;  //対戦相手船1装備C　スキルID
	public byte[] MATCH_TARGET_SHIP1_CP_SKILL_LV;  //対戦相手船1装備C　スキルレベル
	public ushort[] MATCH_TARGET_SHIP1_CP_HIDDEN_SKILL_ID;  //対戦相手船1装備C　隠しスキルID
	public byte[] MATCH_TARGET_SHIP1_CP_BONUS;  //対戦相手船1装備C　奮起値
	public byte[] MATCH_TARGET_SHIP1_CP_BREAK_COUNT;  //対戦相手船1装備C　熟練値
	/// <summary>
	/// This is int rather than ushort like the part and equipment IDs, so its range is wider than
	/// theirs.
	/// </summary>
	public int[] MATCH_TARGET_SHIP1_EMBLEM_ID;  //対戦相手船1船章ID
	/// <summary>
	/// The enhancement count and the nine enhancement values that follow are all int arrays.
	/// Nothing in this class ties the count to those values or checks one against the other.
	/// </summary>
	public int[] MATCH_TARGET_SHIP1_ENHANCE_NUM;  //対戦相手船1強化回数
	/// <summary>
	/// As an int, this can hold negative values. Nothing here restricts the sign or range.
	/// </summary>
	public int[] MATCH_TARGET_SHIP1_ENHANCE_DUR;  //対戦相手船1強化値 耐久力
	public int[] MATCH_TARGET_SHIP1_ENHANCE_CRUISE;  //対戦相手船1強化値 航続
	public int[] MATCH_TARGET_SHIP1_ENHANCE_CARGO;  //対戦相手船1強化値 積載
	public int[] MATCH_TARGET_SHIP1_ENHANCE_CREW;  //対戦相手船1強化値 乗員
	public int[] MATCH_TARGET_SHIP1_ENHANCE_ATTACK;  //対戦相手船1強化値 攻撃
	/// <summary>
	/// The field name is spelled DEFENCE here but DEFENSE in the base stat field above.
	/// GET_MATCH_TARGET keeps each spelling as it is in the target names, so searches for one
	/// spelling miss the other.
	/// </summary>
	public int[] MATCH_TARGET_SHIP1_ENHANCE_DEFENCE;  //対戦相手船1強化値 防御
	/// <summary>
	/// Three range-specific defense enhancements (short, middle, long) follow the general one. All
	/// are int arrays with no link between them enforced here.
	/// </summary>
	public int[] MATCH_TARGET_SHIP1_ENHANCE_DEF_SHORT;  //対戦相手船1強化値 防御(近)
	public int[] MATCH_TARGET_SHIP1_ENHANCE_DEF_MIDDLE;  //対戦相手船1強化値 防御(中)
	public int[] MATCH_TARGET_SHIP1_ENHANCE_DEF_LONG;  //対戦相手船1強化値 防御(遠)
	/// <summary>
	/// This is the first of eight int arrays that pair by number with the ushort PARTS1 to PARTS8
	/// slots of the same ship.
	/// </summary>
	public int[] MATCH_TARGET_SHIP1_PARTS1_ADDITION;  //対戦相手船1部位1【付加効果】
	public int[] MATCH_TARGET_SHIP1_PARTS2_ADDITION;  //対戦相手船1部位2【付加効果】
	public int[] MATCH_TARGET_SHIP1_PARTS3_ADDITION;  //対戦相手船1部位3【付加効果】
	public int[] MATCH_TARGET_SHIP1_PARTS4_ADDITION;  //対戦相手船1部位4【付加効果】
	public int[] MATCH_TARGET_SHIP1_PARTS5_ADDITION;  //対戦相手船1部位5【付加効果】
	public int[] MATCH_TARGET_SHIP1_PARTS6_ADDITION;  //対戦相手船1部位6【付加効果】
	public int[] MATCH_TARGET_SHIP1_PARTS7_ADDITION;  //対戦相手船1部位7【付加効果】
	/// <summary>
	/// This is the last of ship 1's 58 fields. The next line begins ship 2 with KIND again.
	/// </summary>
	public int[] MATCH_TARGET_SHIP1_PARTS8_ADDITION;  //対戦相手船1部位8【付加効果】
	/// <summary>
	/// This is the ship 2 block: the same 58 fields as ship 1, copied into the SHIP2_ members of
	/// the result.
	/// </summary>
	public ushort[] MATCH_TARGET_SHIP2_KIND;  //対戦相手船2船種
	/// <summary>
	/// Single entries may be null, as with every string array in this class.
	/// </summary>
	public string[] MATCH_TARGET_SHIP2_NAME;  //対戦相手船2船名
	public ushort[] MATCH_TARGET_SHIP2_MAX_DURABILITY;  //対戦相手船2最大耐久値
	public ushort[] MATCH_TARGET_SHIP2_MAX_CREW;  //対戦相手船2最大乗組員
	public ushort[] MATCH_TARGET_SHIP2_ATTACK;  //対戦相手船2攻撃力
	/// <summary>
	/// As in ship 1, defense is a byte (0 to 255) while attack is a ushort (0 to 65535).
	/// </summary>
	public byte[] MATCH_TARGET_SHIP2_DEFENSE;  //対戦相手船2防御力
	public byte[] MATCH_TARGET_SHIP2_ATTR;  //対戦相手船2属性
	public int[] MATCH_TARGET_SHIP2_SYMBOL_COLOR;  //対戦相手船2船種色
	public int[] MATCH_TARGET_SHIP2_SAIL_COLOR;  //対戦相手船2用色
	public int[] MATCH_TARGET_SHIP2_BODY_COLOR;  //対戦相手船2船体色
	/// <summary>
	/// These are ship 2's eight ushort part slots. Each pairs with the int PARTSn_ADDITION field of
	/// ship 2.
	/// </summary>
	public ushort[] MATCH_TARGET_SHIP2_PARTS1;  //対戦相手船2部位1
	public ushort[] MATCH_TARGET_SHIP2_PARTS2;  //対戦相手船2部位2
	public ushort[] MATCH_TARGET_SHIP2_PARTS3;  //対戦相手船2部位3
	public ushort[] MATCH_TARGET_SHIP2_PARTS4;  //対戦相手船2部位4
	public ushort[] MATCH_TARGET_SHIP2_PARTS5;  //対戦相手船2部位5
	public ushort[] MATCH_TARGET_SHIP2_PARTS6;  //対戦相手船2部位6
	public ushort[] MATCH_TARGET_SHIP2_PARTS7;  //対戦相手船2部位7
	public ushort[] MATCH_TARGET_SHIP2_PARTS8;  //対戦相手船2部位8
	/// <summary>
	/// Ship 2's equipment slots A, B and C keep the same seven-field pattern of ushort IDs and byte
	/// levels and counts.
	/// </summary>
	public ushort[] MATCH_TARGET_SHIP2_AP_ID;  //対戦相手船2装備A　部品ID
	public byte[] MATCH_TARGET_SHIP2_AP_LV;  //対戦相手船2装備A　レベル
	public ushort[] MATCH_TARGET_SHIP2_AP_SKILL_ID;  //対戦相手船2装備A　スキルID
	public byte[] MATCH_TARGET_SHIP2_AP_SKILL_LV;  //対戦相手船2装備A　スキルレベル
	public ushort[] MATCH_TARGET_SHIP2_AP_HIDDEN_SKILL_ID;  //対戦相手船2装備A　隠しスキルID
	public byte[] MATCH_TARGET_SHIP2_AP_BONUS;  //対戦相手船2装備A　奮起値
	public byte[] MATCH_TARGET_SHIP2_AP_BREAK_COUNT;  //対戦相手船2装備A　熟練値
	public ushort[] MATCH_TARGET_SHIP2_BP_ID;  //対戦相手船2装備B　部品ID
	public byte[] MATCH_TARGET_SHIP2_BP_LV;  //対戦相手船2装備B　部品レベル
	public ushort[] MATCH_TARGET_SHIP2_BP_SKILL_ID;  //対戦相手船2装備B　スキルID
	public byte[] MATCH_TARGET_SHIP2_BP_SKILL_LV;  //対戦相手船2装備B　スキルレベル
	public ushort[] MATCH_TARGET_SHIP2_BP_HIDDEN_SKILL_ID;  //対戦相手船2装備B　隠しスキルID
	public byte[] MATCH_TARGET_SHIP2_BP_BONUS;  //対戦相手船2装備B　奮起値
	public byte[] MATCH_TARGET_SHIP2_BP_BREAK_COUNT;  //対戦相手船2装備B　熟練値
	public ushort[] MATCH_TARGET_SHIP2_CP_ID;  //対戦相手船2装備C　部品ID
	public byte[] MATCH_TARGET_SHIP2_CP_LV;  //対戦相手船2装備C　レベル
	public ushort[] MATCH_TARGET_SHIP2_CP_SKILL_ID;  //対戦相手船2装備C　スキルID
	public byte[] MATCH_TARGET_SHIP2_CP_SKILL_LV;  //対戦相手船2装備C　スキルレベル
	public ushort[] MATCH_TARGET_SHIP2_CP_HIDDEN_SKILL_ID;  //対戦相手船2装備C　隠しスキルID
	public byte[] MATCH_TARGET_SHIP2_CP_BONUS;  //対戦相手船2装備C　奮起値
	public byte[] MATCH_TARGET_SHIP2_CP_BREAK_COUNT;  //対戦相手船2装備C　熟練値
	/// <summary>
	/// This is an int ID, wider than the ushort part IDs of the same ship.
	/// </summary>
	public int[] MATCH_TARGET_SHIP2_EMBLEM_ID;  //対戦相手船2船章ID
	/// <summary>
	/// This is the count, followed by ship 2's nine int enhancement values. They are not
	/// cross-checked.
	/// </summary>
	public int[] MATCH_TARGET_SHIP2_ENHANCE_NUM;  //対戦相手船2強化回数
	public int[] MATCH_TARGET_SHIP2_ENHANCE_DUR;  //対戦相手船2強化値 耐久力
	public int[] MATCH_TARGET_SHIP2_ENHANCE_CRUISE;  //対戦相手船2強化値 航続
	public int[] MATCH_TARGET_SHIP2_ENHANCE_CARGO;  //対戦相手船2強化値 積載
	public int[] MATCH_TARGET_SHIP2_ENHANCE_CREW;  //対戦相手船2強化値 乗員
	public int[] MATCH_TARGET_SHIP2_ENHANCE_ATTACK;  //対戦相手船2強化値 攻撃
	/// <summary>
	/// This uses the DEFENCE spelling, as in ship 1, and maps to SHIP2_ENHANCE_DEFENCE in the
	/// result.
	/// </summary>
	public int[] MATCH_TARGET_SHIP2_ENHANCE_DEFENCE;  //対戦相手船2強化値 防御
	public int[] MATCH_TARGET_SHIP2_ENHANCE_DEF_SHORT;  //対戦相手船2強化値 防御(近)
	public int[] MATCH_TARGET_SHIP2_ENHANCE_DEF_MIDDLE;  //対戦相手船2強化値 防御(中)
	public int[] MATCH_TARGET_SHIP2_ENHANCE_DEF_LONG;  //対戦相手船2強化値 防御(遠)
	/// <summary>
	/// This is the first of ship 2's eight int addition arrays, one for each part slot.
	/// </summary>
	public int[] MATCH_TARGET_SHIP2_PARTS1_ADDITION;  //対戦相手船2部位1【付加効果】
	public int[] MATCH_TARGET_SHIP2_PARTS2_ADDITION;  //対戦相手船2部位2【付加効果】
	public int[] MATCH_TARGET_SHIP2_PARTS3_ADDITION;  //対戦相手船2部位3【付加効果】
	public int[] MATCH_TARGET_SHIP2_PARTS4_ADDITION;  //対戦相手船2部位4【付加効果】
	public int[] MATCH_TARGET_SHIP2_PARTS5_ADDITION;  //対戦相手船2部位5【付加効果】
	public int[] MATCH_TARGET_SHIP2_PARTS6_ADDITION;  //対戦相手船2部位6【付加効果】
	public int[] MATCH_TARGET_SHIP2_PARTS7_ADDITION;  //対戦相手船2部位7【付加効果】
	public int[] MATCH_TARGET_SHIP2_PARTS8_ADDITION;  //対戦相手船2部位8【付加効果】
	/// <summary>
	/// This is the ship 3 block: the same 58 fields, mapped to the SHIP3_ members of the result.
	/// </summary>
	public ushort[] MATCH_TARGET_SHIP3_KIND;  //対戦相手船3船種
	public string[] MATCH_TARGET_SHIP3_NAME;  //対戦相手船3船名
	public ushort[] MATCH_TARGET_SHIP3_MAX_DURABILITY;  //対戦相手船3最大耐久値
	public ushort[] MATCH_TARGET_SHIP3_MAX_CREW;  //対戦相手船3最大乗組員
	public ushort[] MATCH_TARGET_SHIP3_ATTACK;  //対戦相手船3攻撃力
	/// <summary>
	/// This is a byte like ship 1's defense, so the same 0 to 255 bound applies.
	/// </summary>
	public byte[] MATCH_TARGET_SHIP3_DEFENSE;  //対戦相手船3防御力
	public byte[] MATCH_TARGET_SHIP3_ATTR;  //対戦相手船3属性
	public int[] MATCH_TARGET_SHIP3_SYMBOL_COLOR;  //対戦相手船3船種色
	public int[] MATCH_TARGET_SHIP3_SAIL_COLOR;  //対戦相手船3用色
	public int[] MATCH_TARGET_SHIP3_BODY_COLOR;  //対戦相手船3船体色
	/// <summary>
	/// These are ship 3's ushort part slots, PARTS1 to PARTS8.
	/// </summary>
	public ushort[] MATCH_TARGET_SHIP3_PARTS1;  //対戦相手船3部位1
	public ushort[] MATCH_TARGET_SHIP3_PARTS2;  //対戦相手船3部位2
	public ushort[] MATCH_TARGET_SHIP3_PARTS3;  //対戦相手船3部位3
	public ushort[] MATCH_TARGET_SHIP3_PARTS4;  //対戦相手船3部位4
	public ushort[] MATCH_TARGET_SHIP3_PARTS5;  //対戦相手船3部位5
	public ushort[] MATCH_TARGET_SHIP3_PARTS6;  //対戦相手船3部位6
	public ushort[] MATCH_TARGET_SHIP3_PARTS7;  //対戦相手船3部位7
	public ushort[] MATCH_TARGET_SHIP3_PARTS8;  //対戦相手船3部位8
	/// <summary>
	/// Ship 3's equipment slots A, B and C follow the same seven-field layout as the other ships.
	/// </summary>
	public ushort[] MATCH_TARGET_SHIP3_AP_ID;  //対戦相手船3装備A　部品ID
	public byte[] MATCH_TARGET_SHIP3_AP_LV;  //対戦相手船3装備A　レベル
	public ushort[] MATCH_TARGET_SHIP3_AP_SKILL_ID;  //対戦相手船3装備A　スキルID
	public byte[] MATCH_TARGET_SHIP3_AP_SKILL_LV;  //対戦相手船3装備A　スキルレベル
	public ushort[] MATCH_TARGET_SHIP3_AP_HIDDEN_SKILL_ID;  //対戦相手船3装備A　隠しスキルID
	public byte[] MATCH_TARGET_SHIP3_AP_BONUS;  //対戦相手船3装備A　奮起値
	/// <summary>
	/// This is a byte break count, capped at 255 per entry.
	/// </summary>
	public byte[] MATCH_TARGET_SHIP3_AP_BREAK_COUNT;  //対戦相手船3装備A　熟練値
	public ushort[] MATCH_TARGET_SHIP3_BP_ID;  //対戦相手船3装備B　部品ID
	public byte[] MATCH_TARGET_SHIP3_BP_LV;  //対戦相手船3装備B　部品レベル
	public ushort[] MATCH_TARGET_SHIP3_BP_SKILL_ID;  //対戦相手船3装備B　スキルID
	public byte[] MATCH_TARGET_SHIP3_BP_SKILL_LV;  //対戦相手船3装備B　スキルレベル
	public ushort[] MATCH_TARGET_SHIP3_BP_HIDDEN_SKILL_ID;  //対戦相手船3装備B　隠しスキルID
	public byte[] MATCH_TARGET_SHIP3_BP_BONUS;  //対戦相手船3装備B　奮起値
	public byte[] MATCH_TARGET_SHIP3_BP_BREAK_COUNT;  //対戦相手船3装備B　熟練値
	public ushort[] MATCH_TARGET_SHIP3_CP_ID;  //対戦相手船3装備C　部品ID
	public byte[] MATCH_TARGET_SHIP3_CP_LV;  //対戦相手船3装備C　レベル
	public ushort[] MATCH_TARGET_SHIP3_CP_SKILL_ID;  //対戦相手船3装備C　スキルID
	public byte[] MATCH_TARGET_SHIP3_CP_SKILL_LV;  //対戦相手船3装備C　スキルレベル
	public ushort[] MATCH_TARGET_SHIP3_CP_HIDDEN_SKILL_ID;  //対戦相手船3装備C　隠しスキルID
	public byte[] MATCH_TARGET_SHIP3_CP_BONUS;  //対戦相手船3装備C　奮起値
	public byte[] MATCH_TARGET_SHIP3_CP_BREAK_COUNT;  //対戦相手船3装備C　熟練値
	/// <summary>
	/// This is the emblem ID, an int, followed by ship 3's enhancement count and values.
	/// </summary>
	public int[] MATCH_TARGET_SHIP3_EMBLEM_ID;  //対戦相手船3船章ID
	public int[] MATCH_TARGET_SHIP3_ENHANCE_NUM;  //対戦相手船3強化回数
	public int[] MATCH_TARGET_SHIP3_ENHANCE_DUR;  //対戦相手船3強化値 耐久力
	public int[] MATCH_TARGET_SHIP3_ENHANCE_CRUISE;  //対戦相手船3強化値 航続
	public int[] MATCH_TARGET_SHIP3_ENHANCE_CARGO;  //対戦相手船3強化値 積載
	public int[] MATCH_TARGET_SHIP3_ENHANCE_CREW;  //対戦相手船3強化値 乗員
	public int[] MATCH_TARGET_SHIP3_ENHANCE_ATTACK;  //対戦相手船3強化値 攻撃
	public int[] MATCH_TARGET_SHIP3_ENHANCE_DEFENCE;  //対戦相手船3強化値 防御
	public int[] MATCH_TARGET_SHIP3_ENHANCE_DEF_SHORT;  //対戦相手船3強化値 防御(近)
	public int[] MATCH_TARGET_SHIP3_ENHANCE_DEF_MIDDLE;  //対戦相手船3強化値 防御(中)
	public int[] MATCH_TARGET_SHIP3_ENHANCE_DEF_LONG;  //対戦相手船3強化値 防御(遠)
	/// <summary>
	/// These are ship 3's int addition arrays, which pair by number with its part slots.
	/// </summary>
	public int[] MATCH_TARGET_SHIP3_PARTS1_ADDITION;  //対戦相手船3部位1【付加効果】
	public int[] MATCH_TARGET_SHIP3_PARTS2_ADDITION;  //対戦相手船3部位2【付加効果】
	public int[] MATCH_TARGET_SHIP3_PARTS3_ADDITION;  //対戦相手船3部位3【付加効果】
	public int[] MATCH_TARGET_SHIP3_PARTS4_ADDITION;  //対戦相手船3部位4【付加効果】
	public int[] MATCH_TARGET_SHIP3_PARTS5_ADDITION;  //対戦相手船3部位5【付加効果】
	public int[] MATCH_TARGET_SHIP3_PARTS6_ADDITION;  //対戦相手船3部位6【付加効果】
	public int[] MATCH_TARGET_SHIP3_PARTS7_ADDITION;  //対戦相手船3部位7【付加効果】
	public int[] MATCH_TARGET_SHIP3_PARTS8_ADDITION;  //対戦相手船3部位8【付加効果】
	/// <summary>
	/// This is the ship 4 block, the last of the four. Its 58 fields map to the SHIP4_ members of
	/// the result.
	/// </summary>
	public ushort[] MATCH_TARGET_SHIP4_KIND;  //対戦相手船4船種
	public string[] MATCH_TARGET_SHIP4_NAME;  //対戦相手船4船名
	public ushort[] MATCH_TARGET_SHIP4_MAX_DURABILITY;  //対戦相手船4最大耐久値
	public ushort[] MATCH_TARGET_SHIP4_MAX_CREW;  //対戦相手船4最大乗組員
	public ushort[] MATCH_TARGET_SHIP4_ATTACK;  //対戦相手船4攻撃力
	/// <summary>
	/// This is the byte defense, capped at 255, like the other three ships.
	/// </summary>
	public byte[] MATCH_TARGET_SHIP4_DEFENSE;  //対戦相手船4防御力
	public byte[] MATCH_TARGET_SHIP4_ATTR;  //対戦相手船4属性
	public int[] MATCH_TARGET_SHIP4_SYMBOL_COLOR;  //対戦相手船4船種色
	public int[] MATCH_TARGET_SHIP4_SAIL_COLOR;  //対戦相手船4用色
	public int[] MATCH_TARGET_SHIP4_BODY_COLOR;  //対戦相手船4船体色
	/// <summary>
	/// These are ship 4's ushort part slots, PARTS1 to PARTS8.
	/// </summary>
	public ushort[] MATCH_TARGET_SHIP4_PARTS1;  //対戦相手船4部位1
	public ushort[] MATCH_TARGET_SHIP4_PARTS2;  //対戦相手船4部位2
	public ushort[] MATCH_TARGET_SHIP4_PARTS3;  //対戦相手船4部位3
	public ushort[] MATCH_TARGET_SHIP4_PARTS4;  //対戦相手船4部位4
	public ushort[] MATCH_TARGET_SHIP4_PARTS5;  //対戦相手船4部位5
	public ushort[] MATCH_TARGET_SHIP4_PARTS6;  //対戦相手船4部位6
	public ushort[] MATCH_TARGET_SHIP4_PARTS7;  //対戦相手船4部位7
	public ushort[] MATCH_TARGET_SHIP4_PARTS8;  //対戦相手船4部位8
	/// <summary>
	/// Ship 4's equipment slots follow the same seven-field pattern.
	/// </summary>
	public ushort[] MATCH_TARGET_SHIP4_AP_ID;  //対戦相手船4装備A　部品ID
	public byte[] MATCH_TARGET_SHIP4_AP_LV;  //対戦相手船4装備A　レベル
	public ushort[] MATCH_TARGET_SHIP4_AP_SKILL_ID;  //対戦相手船4装備A　スキルID
	public byte[] MATCH_TARGET_SHIP4_AP_SKILL_LV;  //対戦相手船4装備A　スキルレベル
	public ushort[] MATCH_TARGET_SHIP4_AP_HIDDEN_SKILL_ID;  //対戦相手船4装備A　隠しスキルID
	public byte[] MATCH_TARGET_SHIP4_AP_BONUS;  //対戦相手船4装備A　奮起値
	public byte[] MATCH_TARGET_SHIP4_AP_BREAK_COUNT;  //対戦相手船4装備A　熟練値
	public ushort[] MATCH_TARGET_SHIP4_BP_ID;  //対戦相手船4装備B　部品ID
	public byte[] MATCH_TARGET_SHIP4_BP_LV;  //対戦相手船4装備B　部品レベル
	public ushort[] MATCH_TARGET_SHIP4_BP_SKILL_ID;  //対戦相手船4装備B　スキルID
	public byte[] MATCH_TARGET_SHIP4_BP_SKILL_LV;  //対戦相手船4装備B　スキルレベル
	public ushort[] MATCH_TARGET_SHIP4_BP_HIDDEN_SKILL_ID;  //対戦相手船4装備B　隠しスキルID
	public byte[] MATCH_TARGET_SHIP4_BP_BONUS;  //対戦相手船4装備B　奮起値
	public byte[] MATCH_TARGET_SHIP4_BP_BREAK_COUNT;  //対戦相手船4装備B　熟練値
	public ushort[] MATCH_TARGET_SHIP4_CP_ID;  //対戦相手船4装備C　部品ID
	public byte[] MATCH_TARGET_SHIP4_CP_LV;  //対戦相手船4装備C　レベル
	public ushort[] MATCH_TARGET_SHIP4_CP_SKILL_ID;  //対戦相手船4装備C　スキルID
	public byte[] MATCH_TARGET_SHIP4_CP_SKILL_LV;  //対戦相手船4装備C　スキルレベル
	public ushort[] MATCH_TARGET_SHIP4_CP_HIDDEN_SKILL_ID;  //対戦相手船4装備C　隠しスキルID
	public byte[] MATCH_TARGET_SHIP4_CP_BONUS;  //対戦相手船4装備C　奮起値
	public byte[] MATCH_TARGET_SHIP4_CP_BREAK_COUNT;  //対戦相手船4装備C　熟練値
	/// <summary>
	/// This is the int emblem ID for ship 4.
	/// </summary>
	public int[] MATCH_TARGET_SHIP4_EMBLEM_ID;  //対戦相手船4船章ID
	public int[] MATCH_TARGET_SHIP4_ENHANCE_NUM;  //対戦相手船4強化回数
	public int[] MATCH_TARGET_SHIP4_ENHANCE_DUR;  //対戦相手船4強化値 耐久力
	public int[] MATCH_TARGET_SHIP4_ENHANCE_CRUISE;  //対戦相手船4強化値 航続
	public int[] MATCH_TARGET_SHIP4_ENHANCE_CARGO;  //対戦相手船4強化値 積載
	public int[] MATCH_TARGET_SHIP4_ENHANCE_CREW;  //対戦相手船4強化値 乗員
	public int[] MATCH_TARGET_SHIP4_ENHANCE_ATTACK;  //対戦相手船4強化値 攻撃
	/// <summary>
	/// This uses the DEFENCE spelling here as well, mapping to SHIP4_ENHANCE_DEFENCE.
	/// </summary>
	public int[] MATCH_TARGET_SHIP4_ENHANCE_DEFENCE;  //対戦相手船4強化値 防御
	public int[] MATCH_TARGET_SHIP4_ENHANCE_DEF_SHORT;  //対戦相手船4強化値 防御(近)
	public int[] MATCH_TARGET_SHIP4_ENHANCE_DEF_MIDDLE;  //対戦相手船4強化値 防御(中)
	public int[] MATCH_TARGET_SHIP4_ENHANCE_DEF_LONG;  //対戦相手船4強化値 防御(遠)
	/// <summary>
	/// These are ship 4's int addition arrays, one for each part slot.
	/// </summary>
	public int[] MATCH_TARGET_SHIP4_PARTS1_ADDITION;  //対戦相手船4部位1【付加効果】
	public int[] MATCH_TARGET_SHIP4_PARTS2_ADDITION;  //対戦相手船4部位2【付加効果】
	public int[] MATCH_TARGET_SHIP4_PARTS3_ADDITION;  //対戦相手船4部位3【付加効果】
	public int[] MATCH_TARGET_SHIP4_PARTS4_ADDITION;  //対戦相手船4部位4【付加効果】
	public int[] MATCH_TARGET_SHIP4_PARTS5_ADDITION;  //対戦相手船4部位5【付加効果】
	public int[] MATCH_TARGET_SHIP4_PARTS6_ADDITION;  //対戦相手船4部位6【付加効果】
	public int[] MATCH_TARGET_SHIP4_PARTS7_ADDITION;  //対戦相手船4部位7【付加効果】
	/// <summary>
	/// This is the final MATCH_TARGET_ array. Every field from PLAYER_ID through this one is copied
	/// by GET_MATCH_TARGET, and none of the fields below it are.
	/// </summary>
	public int[] MATCH_TARGET_SHIP4_PARTS8_ADDITION;  //対戦相手船4部位8【付加効果】
	
	/// <summary>
	/// This is a single byte, not an array, so it holds one value from 0 to 255 for the whole
	/// object. It stays 0 until assigned and is not part of the GET_MATCH_TARGET result.
	/// </summary>
	public byte BTL_PT;  //戦功数
	/// <summary>
	/// This is a single int. This class fixes no unit or range for it, and it stays 0 until
	/// assigned. It is not copied into the result, so read it from this object directly.
	/// </summary>
	public int BTL_PT_RECOVER;  //戦功回復時間
	/// <summary>
	/// This is a byte array, yet GET_MATCH_TARGET leaves it out, unlike the MATCH_TARGET_ arrays.
	/// Callers needing it read it here, and like the other arrays it is null until assigned.
	/// </summary>
	public byte[] TARGET_FORCE_ID;  //相手の国籍勢力
	
	//●●●●●●　ここまでメンバ宣言　●●●●●●
	
	//コンストラクタ
	public S_RECV_COMPETITION_PVP_DATA(){
		
	}
	
	
	/// <summary>
	/// 対戦相手情報を取得する
	/// </summary>
	/// <returns> S_UT_MATCH_TARGETで返します </returns>
	public S_UT_MATCH_TARGET GET_MATCH_TARGET()
	{
		// This builds the result with one object initializer. Each member of the new
		// S_UT_MATCH_TARGET receives the field whose name is that member's name prefixed with
		// MATCH_TARGET_; for example, SHIP3_AP_LV gets MATCH_TARGET_SHIP3_AP_LV. That is 4 player
		// members, then 58 for each of ships 1 to 4, for 236 assignments in all. The method makes
		// no arrays and validates nothing. Fields not yet set are passed through as null, so
		// calling it early gives a result filled with nulls.
		return new S_UT_MATCH_TARGET
		{
			PLAYER_ID  = MATCH_TARGET_PLAYER_ID,
			PLAYER_LV  = MATCH_TARGET_PLAYER_LV,
			PLAYER_NAME  = MATCH_TARGET_PLAYER_NAME,
			PLAYER_NATION  = MATCH_TARGET_PLAYER_NATION,
			SHIP1_KIND  = MATCH_TARGET_SHIP1_KIND,
			SHIP1_NAME  = MATCH_TARGET_SHIP1_NAME,
			SHIP1_MAX_DURABILITY  = MATCH_TARGET_SHIP1_MAX_DURABILITY,
			SHIP1_MAX_CREW  = MATCH_TARGET_SHIP1_MAX_CREW,
			SHIP1_ATTACK  = MATCH_TARGET_SHIP1_ATTACK,
			SHIP1_DEFENSE  = MATCH_TARGET_SHIP1_DEFENSE,
			SHIP1_ATTR  = MATCH_TARGET_SHIP1_ATTR,
			SHIP1_SYMBOL_COLOR  = MATCH_TARGET_SHIP1_SYMBOL_COLOR,
			SHIP1_SAIL_COLOR  = MATCH_TARGET_SHIP1_SAIL_COLOR,
			SHIP1_BODY_COLOR  = MATCH_TARGET_SHIP1_BODY_COLOR,
			SHIP1_PARTS1  = MATCH_TARGET_SHIP1_PARTS1,
			SHIP1_PARTS2  = MATCH_TARGET_SHIP1_PARTS2,
			SHIP1_PARTS3  = MATCH_TARGET_SHIP1_PARTS3,
			SHIP1_PARTS4  = MATCH_TARGET_SHIP1_PARTS4,
			SHIP1_PARTS5  = MATCH_TARGET_SHIP1_PARTS5,
			SHIP1_PARTS6  = MATCH_TARGET_SHIP1_PARTS6,
			SHIP1_PARTS7  = MATCH_TARGET_SHIP1_PARTS7,
			SHIP1_PARTS8  = MATCH_TARGET_SHIP1_PARTS8,
			SHIP1_AP_ID  = MATCH_TARGET_SHIP1_AP_ID,
			SHIP1_AP_LV  = MATCH_TARGET_SHIP1_AP_LV,
			SHIP1_AP_SKILL_ID  = MATCH_TARGET_SHIP1_AP_SKILL_ID,
			SHIP1_AP_SKILL_LV  = MATCH_TARGET_SHIP1_AP_SKILL_LV,
			SHIP1_AP_HIDDEN_SKILL_ID  = MATCH_TARGET_SHIP1_AP_HIDDEN_SKILL_ID,
			SHIP1_AP_BONUS  = MATCH_TARGET_SHIP1_AP_BONUS,
			SHIP1_AP_BREAK_COUNT  = MATCH_TARGET_SHIP1_AP_BREAK_COUNT,
			SHIP1_BP_ID  = MATCH_TARGET_SHIP1_BP_ID,
			SHIP1_BP_LV  = MATCH_TARGET_SHIP1_BP_LV,
			SHIP1_BP_SKILL_ID  = MATCH_TARGET_SHIP1_BP_SKILL_ID,
			SHIP1_BP_SKILL_LV  = MATCH_TARGET_SHIP1_BP_SKILL_LV,
			SHIP1_BP_HIDDEN_SKILL_ID  = MATCH_TARGET_SHIP1_BP_HIDDEN_SKILL_ID,
			SHIP1_BP_BONUS  = MATCH_TARGET_SHIP1_BP_BONUS,
			SHIP1_BP_BREAK_COUNT  = MATCH_TARGET_SHIP1_BP_BREAK_COUNT,
			SHIP1_CP_ID  = MATCH_TARGET_SHIP1_CP_ID,
			SHIP1_CP_LV  = MATCH_TARGET_SHIP1_CP_LV,
			SHIP1_CP_SKILL_ID  = MATCH_TARGET_SHIP1_CP_SKILL_ID,
			SHIP1_CP_SKILL_LV  = MATCH_TARGET_SHIP1_CP_SKILL_LV,
			SHIP1_CP_HIDDEN_SKILL_ID  = MATCH_TARGET_SHIP1_CP_HIDDEN_SKILL_ID,
			SHIP1_CP_BONUS  = MATCH_TARGET_SHIP1_CP_BONUS,
			SHIP1_CP_BREAK_COUNT  = MATCH_TARGET_SHIP1_CP_BREAK_COUNT,
			SHIP1_EMBLEM_ID  = MATCH_TARGET_SHIP1_EMBLEM_ID,
			SHIP1_ENHANCE_NUM  = MATCH_TARGET_SHIP1_ENHANCE_NUM,
			SHIP1_ENHANCE_DUR  = MATCH_TARGET_SHIP1_ENHANCE_DUR,
			SHIP1_ENHANCE_CRUISE  = MATCH_TARGET_SHIP1_ENHANCE_CRUISE,
			SHIP1_ENHANCE_CARGO  = MATCH_TARGET_SHIP1_ENHANCE_CARGO,
			SHIP1_ENHANCE_CREW  = MATCH_TARGET_SHIP1_ENHANCE_CREW,
			SHIP1_ENHANCE_ATTACK  = MATCH_TARGET_SHIP1_ENHANCE_ATTACK,
			SHIP1_ENHANCE_DEFENCE  = MATCH_TARGET_SHIP1_ENHANCE_DEFENCE,
			SHIP1_ENHANCE_DEF_SHORT  = MATCH_TARGET_SHIP1_ENHANCE_DEF_SHORT,
			SHIP1_ENHANCE_DEF_MIDDLE  = MATCH_TARGET_SHIP1_ENHANCE_DEF_MIDDLE,
			SHIP1_ENHANCE_DEF_LONG  = MATCH_TARGET_SHIP1_ENHANCE_DEF_LONG,
			SHIP1_PARTS1_ADDITION  = MATCH_TARGET_SHIP1_PARTS1_ADDITION,
			SHIP1_PARTS2_ADDITION  = MATCH_TARGET_SHIP1_PARTS2_ADDITION,
			SHIP1_PARTS3_ADDITION  = MATCH_TARGET_SHIP1_PARTS3_ADDITION,
			SHIP1_PARTS4_ADDITION  = MATCH_TARGET_SHIP1_PARTS4_ADDITION,
			SHIP1_PARTS5_ADDITION  = MATCH_TARGET_SHIP1_PARTS5_ADDITION,
			SHIP1_PARTS6_ADDITION  = MATCH_TARGET_SHIP1_PARTS6_ADDITION,
			SHIP1_PARTS7_ADDITION  = MATCH_TARGET_SHIP1_PARTS7_ADDITION,
			SHIP1_PARTS8_ADDITION  = MATCH_TARGET_SHIP1_PARTS8_ADDITION,
			SHIP2_KIND  = MATCH_TARGET_SHIP2_KIND,
			SHIP2_NAME  = MATCH_TARGET_SHIP2_NAME,
			SHIP2_MAX_DURABILITY  = MATCH_TARGET_SHIP2_MAX_DURABILITY,
			SHIP2_MAX_CREW  = MATCH_TARGET_SHIP2_MAX_CREW,
			SHIP2_ATTACK  = MATCH_TARGET_SHIP2_ATTACK,
			SHIP2_DEFENSE  = MATCH_TARGET_SHIP2_DEFENSE,
			SHIP2_ATTR  = MATCH_TARGET_SHIP2_ATTR,
			SHIP2_SYMBOL_COLOR  = MATCH_TARGET_SHIP2_SYMBOL_COLOR,
			SHIP2_SAIL_COLOR  = MATCH_TARGET_SHIP2_SAIL_COLOR,
			SHIP2_BODY_COLOR  = MATCH_TARGET_SHIP2_BODY_COLOR,
			SHIP2_PARTS1  = MATCH_TARGET_SHIP2_PARTS1,
			SHIP2_PARTS2  = MATCH_TARGET_SHIP2_PARTS2,
			SHIP2_PARTS3  = MATCH_TARGET_SHIP2_PARTS3,
			SHIP2_PARTS4  = MATCH_TARGET_SHIP2_PARTS4,
			SHIP2_PARTS5  = MATCH_TARGET_SHIP2_PARTS5,
			SHIP2_PARTS6  = MATCH_TARGET_SHIP2_PARTS6,
			SHIP2_PARTS7  = MATCH_TARGET_SHIP2_PARTS7,
			SHIP2_PARTS8  = MATCH_TARGET_SHIP2_PARTS8,
			SHIP2_AP_ID  = MATCH_TARGET_SHIP2_AP_ID,
			SHIP2_AP_LV  = MATCH_TARGET_SHIP2_AP_LV,
			SHIP2_AP_SKILL_ID  = MATCH_TARGET_SHIP2_AP_SKILL_ID,
			SHIP2_AP_SKILL_LV  = MATCH_TARGET_SHIP2_AP_SKILL_LV,
			SHIP2_AP_HIDDEN_SKILL_ID  = MATCH_TARGET_SHIP2_AP_HIDDEN_SKILL_ID,
			SHIP2_AP_BONUS  = MATCH_TARGET_SHIP2_AP_BONUS,
			SHIP2_AP_BREAK_COUNT  = MATCH_TARGET_SHIP2_AP_BREAK_COUNT,
			SHIP2_BP_ID  = MATCH_TARGET_SHIP2_BP_ID,
			SHIP2_BP_LV  = MATCH_TARGET_SHIP2_BP_LV,
			SHIP2_BP_SKILL_ID  = MATCH_TARGET_SHIP2_BP_SKILL_ID,
			SHIP2_BP_SKILL_LV  = MATCH_TARGET_SHIP2_BP_SKILL_LV,
			SHIP2_BP_HIDDEN_SKILL_ID  = MATCH_TARGET_SHIP2_BP_HIDDEN_SKILL_ID,
			SHIP2_BP_BONUS  = MATCH_TARGET_SHIP2_BP_BONUS,
			SHIP2_BP_BREAK_COUNT  = MATCH_TARGET_SHIP2_BP_BREAK_COUNT,
			SHIP2_CP_ID  = MATCH_TARGET_SHIP2_CP_ID,
			SHIP2_CP_LV  = MATCH_TARGET_SHIP2_CP_LV,
			SHIP2_CP_SKILL_ID  = MATCH_TARGET_SHIP2_CP_SKILL_ID,
			SHIP2_CP_SKILL_LV  = MATCH_TARGET_SHIP2_CP_SKILL_LV,
			SHIP2_CP_HIDDEN_SKILL_ID  = MATCH_TARGET_SHIP2_CP_HIDDEN_SKILL_ID,
			SHIP2_CP_BONUS  = MATCH_TARGET_SHIP2_CP_BONUS,
			SHIP2_CP_BREAK_COUNT  = MATCH_TARGET_SHIP2_CP_BREAK_COUNT,
			SHIP2_EMBLEM_ID  = MATCH_TARGET_SHIP2_EMBLEM_ID,
			SHIP2_ENHANCE_NUM  = MATCH_TARGET_SHIP2_ENHANCE_NUM,
			SHIP2_ENHANCE_DUR  = MATCH_TARGET_SHIP2_ENHANCE_DUR,
			SHIP2_ENHANCE_CRUISE  = MATCH_TARGET_SHIP2_ENHANCE_CRUISE,
			SHIP2_ENHANCE_CARGO  = MATCH_TARGET_SHIP2_ENHANCE_CARGO,
			SHIP2_ENHANCE_CREW  = MATCH_TARGET_SHIP2_ENHANCE_CREW,
			SHIP2_ENHANCE_ATTACK  = MATCH_TARGET_SHIP2_ENHANCE_ATTACK,
			SHIP2_ENHANCE_DEFENCE  = MATCH_TARGET_SHIP2_ENHANCE_DEFENCE,
			SHIP2_ENHANCE_DEF_SHORT  = MATCH_TARGET_SHIP2_ENHANCE_DEF_SHORT,
			SHIP2_ENHANCE_DEF_MIDDLE  = MATCH_TARGET_SHIP2_ENHANCE_DEF_MIDDLE,
			SHIP2_ENHANCE_DEF_LONG  = MATCH_TARGET_SHIP2_ENHANCE_DEF_LONG,
			SHIP2_PARTS1_ADDITION  = MATCH_TARGET_SHIP2_PARTS1_ADDITION,
			SHIP2_PARTS2_ADDITION  = MATCH_TARGET_SHIP2_PARTS2_ADDITION,
			SHIP2_PARTS3_ADDITION  = MATCH_TARGET_SHIP2_PARTS3_ADDITION,
			SHIP2_PARTS4_ADDITION  = MATCH_TARGET_SHIP2_PARTS4_ADDITION,
			SHIP2_PARTS5_ADDITION  = MATCH_TARGET_SHIP2_PARTS5_ADDITION,
			SHIP2_PARTS6_ADDITION  = MATCH_TARGET_SHIP2_PARTS6_ADDITION,
			SHIP2_PARTS7_ADDITION  = MATCH_TARGET_SHIP2_PARTS7_ADDITION,
			SHIP2_PARTS8_ADDITION  = MATCH_TARGET_SHIP2_PARTS8_ADDITION,
			SHIP3_KIND  = MATCH_TARGET_SHIP3_KIND,
			SHIP3_NAME  = MATCH_TARGET_SHIP3_NAME,
			SHIP3_MAX_DURABILITY  = MATCH_TARGET_SHIP3_MAX_DURABILITY,
			SHIP3_MAX_CREW  = MATCH_TARGET_SHIP3_MAX_CREW,
			SHIP3_ATTACK  = MATCH_TARGET_SHIP3_ATTACK,
			SHIP3_DEFENSE  = MATCH_TARGET_SHIP3_DEFENSE,
			SHIP3_ATTR  = MATCH_TARGET_SHIP3_ATTR,
			SHIP3_SYMBOL_COLOR  = MATCH_TARGET_SHIP3_SYMBOL_COLOR,
			SHIP3_SAIL_COLOR  = MATCH_TARGET_SHIP3_SAIL_COLOR,
			SHIP3_BODY_COLOR  = MATCH_TARGET_SHIP3_BODY_COLOR,
			SHIP3_PARTS1  = MATCH_TARGET_SHIP3_PARTS1,
			SHIP3_PARTS2  = MATCH_TARGET_SHIP3_PARTS2,
			SHIP3_PARTS3  = MATCH_TARGET_SHIP3_PARTS3,
			SHIP3_PARTS4  = MATCH_TARGET_SHIP3_PARTS4,
			SHIP3_PARTS5  = MATCH_TARGET_SHIP3_PARTS5,
			SHIP3_PARTS6  = MATCH_TARGET_SHIP3_PARTS6,
			SHIP3_PARTS7  = MATCH_TARGET_SHIP3_PARTS7,
			SHIP3_PARTS8  = MATCH_TARGET_SHIP3_PARTS8,
			SHIP3_AP_ID  = MATCH_TARGET_SHIP3_AP_ID,
			SHIP3_AP_LV  = MATCH_TARGET_SHIP3_AP_LV,
			SHIP3_AP_SKILL_ID  = MATCH_TARGET_SHIP3_AP_SKILL_ID,
			SHIP3_AP_SKILL_LV  = MATCH_TARGET_SHIP3_AP_SKILL_LV,
			SHIP3_AP_HIDDEN_SKILL_ID  = MATCH_TARGET_SHIP3_AP_HIDDEN_SKILL_ID,
			SHIP3_AP_BONUS  = MATCH_TARGET_SHIP3_AP_BONUS,
			SHIP3_AP_BREAK_COUNT  = MATCH_TARGET_SHIP3_AP_BREAK_COUNT,
			SHIP3_BP_ID  = MATCH_TARGET_SHIP3_BP_ID,
			SHIP3_BP_LV  = MATCH_TARGET_SHIP3_BP_LV,
			SHIP3_BP_SKILL_ID  = MATCH_TARGET_SHIP3_BP_SKILL_ID,
			SHIP3_BP_SKILL_LV  = MATCH_TARGET_SHIP3_BP_SKILL_LV,
			SHIP3_BP_HIDDEN_SKILL_ID  = MATCH_TARGET_SHIP3_BP_HIDDEN_SKILL_ID,
			SHIP3_BP_BONUS  = MATCH_TARGET_SHIP3_BP_BONUS,
			SHIP3_BP_BREAK_COUNT  = MATCH_TARGET_SHIP3_BP_BREAK_COUNT,
			SHIP3_CP_ID  = MATCH_TARGET_SHIP3_CP_ID,
			SHIP3_CP_LV  = MATCH_TARGET_SHIP3_CP_LV,
			SHIP3_CP_SKILL_ID  = MATCH_TARGET_SHIP3_CP_SKILL_ID,
			SHIP3_CP_SKILL_LV  = MATCH_TARGET_SHIP3_CP_SKILL_LV,
			SHIP3_CP_HIDDEN_SKILL_ID  = MATCH_TARGET_SHIP3_CP_HIDDEN_SKILL_ID,
			SHIP3_CP_BONUS  = MATCH_TARGET_SHIP3_CP_BONUS,
			SHIP3_CP_BREAK_COUNT  = MATCH_TARGET_SHIP3_CP_BREAK_COUNT,
			SHIP3_EMBLEM_ID  = MATCH_TARGET_SHIP3_EMBLEM_ID,
			SHIP3_ENHANCE_NUM  = MATCH_TARGET_SHIP3_ENHANCE_NUM,
			SHIP3_ENHANCE_DUR  = MATCH_TARGET_SHIP3_ENHANCE_DUR,
			SHIP3_ENHANCE_CRUISE  = MATCH_TARGET_SHIP3_ENHANCE_CRUISE,
			SHIP3_ENHANCE_CARGO  = MATCH_TARGET_SHIP3_ENHANCE_CARGO,
			SHIP3_ENHANCE_CREW  = MATCH_TARGET_SHIP3_ENHANCE_CREW,
			SHIP3_ENHANCE_ATTACK  = MATCH_TARGET_SHIP3_ENHANCE_ATTACK,
			SHIP3_ENHANCE_DEFENCE  = MATCH_TARGET_SHIP3_ENHANCE_DEFENCE,
			SHIP3_ENHANCE_DEF_SHORT  = MATCH_TARGET_SHIP3_ENHANCE_DEF_SHORT,
			SHIP3_ENHANCE_DEF_MIDDLE  = MATCH_TARGET_SHIP3_ENHANCE_DEF_MIDDLE,
			SHIP3_ENHANCE_DEF_LONG  = MATCH_TARGET_SHIP3_ENHANCE_DEF_LONG,
			SHIP3_PARTS1_ADDITION  = MATCH_TARGET_SHIP3_PARTS1_ADDITION,
			SHIP3_PARTS2_ADDITION  = MATCH_TARGET_SHIP3_PARTS2_ADDITION,
			SHIP3_PARTS3_ADDITION  = MATCH_TARGET_SHIP3_PARTS3_ADDITION,
			SHIP3_PARTS4_ADDITION  = MATCH_TARGET_SHIP3_PARTS4_ADDITION,
			SHIP3_PARTS5_ADDITION  = MATCH_TARGET_SHIP3_PARTS5_ADDITION,
			SHIP3_PARTS6_ADDITION  = MATCH_TARGET_SHIP3_PARTS6_ADDITION,
			SHIP3_PARTS7_ADDITION  = MATCH_TARGET_SHIP3_PARTS7_ADDITION,
			SHIP3_PARTS8_ADDITION  = MATCH_TARGET_SHIP3_PARTS8_ADDITION,
			SHIP4_KIND  = MATCH_TARGET_SHIP4_KIND,
			SHIP4_NAME  = MATCH_TARGET_SHIP4_NAME,
			SHIP4_MAX_DURABILITY  = MATCH_TARGET_SHIP4_MAX_DURABILITY,
			SHIP4_MAX_CREW  = MATCH_TARGET_SHIP4_MAX_CREW,
			SHIP4_ATTACK  = MATCH_TARGET_SHIP4_ATTACK,
			SHIP4_DEFENSE  = MATCH_TARGET_SHIP4_DEFENSE,
			SHIP4_ATTR  = MATCH_TARGET_SHIP4_ATTR,
			SHIP4_SYMBOL_COLOR  = MATCH_TARGET_SHIP4_SYMBOL_COLOR,
			SHIP4_SAIL_COLOR  = MATCH_TARGET_SHIP4_SAIL_COLOR,
			SHIP4_BODY_COLOR  = MATCH_TARGET_SHIP4_BODY_COLOR,
			SHIP4_PARTS1  = MATCH_TARGET_SHIP4_PARTS1,
			SHIP4_PARTS2  = MATCH_TARGET_SHIP4_PARTS2,
			SHIP4_PARTS3  = MATCH_TARGET_SHIP4_PARTS3,
			SHIP4_PARTS4  = MATCH_TARGET_SHIP4_PARTS4,
			SHIP4_PARTS5  = MATCH_TARGET_SHIP4_PARTS5,
			SHIP4_PARTS6  = MATCH_TARGET_SHIP4_PARTS6,
			SHIP4_PARTS7  = MATCH_TARGET_SHIP4_PARTS7,
			SHIP4_PARTS8  = MATCH_TARGET_SHIP4_PARTS8,
			SHIP4_AP_ID  = MATCH_TARGET_SHIP4_AP_ID,
			SHIP4_AP_LV  = MATCH_TARGET_SHIP4_AP_LV,
			SHIP4_AP_SKILL_ID  = MATCH_TARGET_SHIP4_AP_SKILL_ID,
			SHIP4_AP_SKILL_LV  = MATCH_TARGET_SHIP4_AP_SKILL_LV,
			SHIP4_AP_HIDDEN_SKILL_ID  = MATCH_TARGET_SHIP4_AP_HIDDEN_SKILL_ID,
			SHIP4_AP_BONUS  = MATCH_TARGET_SHIP4_AP_BONUS,
			SHIP4_AP_BREAK_COUNT  = MATCH_TARGET_SHIP4_AP_BREAK_COUNT,
			SHIP4_BP_ID  = MATCH_TARGET_SHIP4_BP_ID,
			SHIP4_BP_LV  = MATCH_TARGET_SHIP4_BP_LV,
			SHIP4_BP_SKILL_ID  = MATCH_TARGET_SHIP4_BP_SKILL_ID,
			SHIP4_BP_SKILL_LV  = MATCH_TARGET_SHIP4_BP_SKILL_LV,
			SHIP4_BP_HIDDEN_SKILL_ID  = MATCH_TARGET_SHIP4_BP_HIDDEN_SKILL_ID,
			SHIP4_BP_BONUS  = MATCH_TARGET_SHIP4_BP_BONUS,
			SHIP4_BP_BREAK_COUNT  = MATCH_TARGET_SHIP4_BP_BREAK_COUNT,
			SHIP4_CP_ID  = MATCH_TARGET_SHIP4_CP_ID,
			SHIP4_CP_LV  = MATCH_TARGET_SHIP4_CP_LV,
			SHIP4_CP_SKILL_ID  = MATCH_TARGET_SHIP4_CP_SKILL_ID,
			SHIP4_CP_SKILL_LV  = MATCH_TARGET_SHIP4_CP_SKILL_LV,
			SHIP4_CP_HIDDEN_SKILL_ID  = MATCH_TARGET_SHIP4_CP_HIDDEN_SKILL_ID,
			SHIP4_CP_BONUS  = MATCH_TARGET_SHIP4_CP_BONUS,
			SHIP4_CP_BREAK_COUNT  = MATCH_TARGET_SHIP4_CP_BREAK_COUNT,
			SHIP4_EMBLEM_ID  = MATCH_TARGET_SHIP4_EMBLEM_ID,
			SHIP4_ENHANCE_NUM  = MATCH_TARGET_SHIP4_ENHANCE_NUM,
			SHIP4_ENHANCE_DUR  = MATCH_TARGET_SHIP4_ENHANCE_DUR,
			SHIP4_ENHANCE_CRUISE  = MATCH_TARGET_SHIP4_ENHANCE_CRUISE,
			SHIP4_ENHANCE_CARGO  = MATCH_TARGET_SHIP4_ENHANCE_CARGO,
			SHIP4_ENHANCE_CREW  = MATCH_TARGET_SHIP4_ENHANCE_CREW,
			SHIP4_ENHANCE_ATTACK  = MATCH_TARGET_SHIP4_ENHANCE_ATTACK,
			SHIP4_ENHANCE_DEFENCE  = MATCH_TARGET_SHIP4_ENHANCE_DEFENCE,
			SHIP4_ENHANCE_DEF_SHORT  = MATCH_TARGET_SHIP4_ENHANCE_DEF_SHORT,
			SHIP4_ENHANCE_DEF_MIDDLE  = MATCH_TARGET_SHIP4_ENHANCE_DEF_MIDDLE,
			SHIP4_ENHANCE_DEF_LONG  = MATCH_TARGET_SHIP4_ENHANCE_DEF_LONG,
			SHIP4_PARTS1_ADDITION  = MATCH_TARGET_SHIP4_PARTS1_ADDITION,
			SHIP4_PARTS2_ADDITION  = MATCH_TARGET_SHIP4_PARTS2_ADDITION,
			SHIP4_PARTS3_ADDITION  = MATCH_TARGET_SHIP4_PARTS3_ADDITION,
			SHIP4_PARTS4_ADDITION  = MATCH_TARGET_SHIP4_PARTS4_ADDITION,
			SHIP4_PARTS5_ADDITION  = MATCH_TARGET_SHIP4_PARTS5_ADDITION,
			SHIP4_PARTS6_ADDITION  = MATCH_TARGET_SHIP4_PARTS6_ADDITION,
			SHIP4_PARTS7_ADDITION  = MATCH_TARGET_SHIP4_PARTS7_ADDITION,
			SHIP4_PARTS8_ADDITION  = MATCH_TARGET_SHIP4_PARTS8_ADDITION
		};
	}
}
