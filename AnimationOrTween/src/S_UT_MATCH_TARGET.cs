// ignore all these warnings
#pragma warning disable 0168
#pragma warning disable 0219
#pragma warning disable 0414

using UnityEngine;

/// <summary>
/// Holds one set of values as public arrays: four player arrays, then four ship blocks with the
/// same 58 fields under the prefixes SHIP1 to SHIP4, followed by a Print method that writes every
/// array to the Unity console. There is no constructor and no field initializer, so every array
/// stays null until something assigns it. Nothing here checks that the arrays share a length or
/// line up by index. Print only reads the fields, one Debug.Log call per field in declaration
/// order, and changes nothing.
/// </summary>
public class S_UT_MATCH_TARGET {
	/// <summary>
	/// Player block, four arrays of mixed element types. The class does not tie position i in one
	/// array to position i in another, so any such pairing holds only if the arrays are filled that
	/// way.
	/// </summary>
	public int[]	PLAYER_ID;
	public int[]	PLAYER_LV;
	public string[]	PLAYER_NAME;
	public int[]	PLAYER_NATION;
	/// <summary>
	/// Start of the first ship block, which runs through SHIP1_PARTS8_ADDITION. KIND,
	/// MAX_DURABILITY, MAX_CREW and ATTACK are ushort, so each element holds 0 to 65535. An int
	/// cast down to ushort in the default unchecked context wraps; for example, 70000 is stored as
	/// 4464.
	/// </summary>
	public ushort[]	SHIP1_KIND;
	public string[]	SHIP1_NAME;
	public ushort[]	SHIP1_MAX_DURABILITY;
	public ushort[]	SHIP1_MAX_CREW;
	public ushort[]	SHIP1_ATTACK;
	/// <summary>
	/// DEFENSE and ATTR are byte, which narrows the range to 0 to 255. A cast from int wraps the
	/// same way, so 300 becomes 44.
	/// </summary>
	public byte[]	SHIP1_DEFENSE;
	public byte[]	SHIP1_ATTR;
	/// <summary>
	/// The three colour fields are int arrays, wider than the stat fields above. That lets them
	/// carry a full 32-bit value with no narrowing.
	/// </summary>
	public int[]	SHIP1_SYMBOL_COLOR;
	public int[]	SHIP1_SAIL_COLOR;
	public int[]	SHIP1_BODY_COLOR;
	/// <summary>
	/// Eight numbered parts arrays of ushort. Their numbers pair by name with the eight int
	/// *_ADDITION arrays further down.
	/// </summary>
	public ushort[]	SHIP1_PARTS1;
	public ushort[]	SHIP1_PARTS2;
	public ushort[]	SHIP1_PARTS3;
	public ushort[]	SHIP1_PARTS4;
	public ushort[]	SHIP1_PARTS5;
	public ushort[]	SHIP1_PARTS6;
	public ushort[]	SHIP1_PARTS7;
	public ushort[]	SHIP1_PARTS8;
	/// <summary>
	/// AP, BP and CP each form a group of seven fields in the same order: ID, LV, SKILL_ID,
	/// SKILL_LV, HIDDEN_SKILL_ID, BONUS, BREAK_COUNT. The IDs are ushort and the levels, bonus and
	/// break count are byte. A change to one group's layout has to be made to the other two to keep
	/// them symmetric.
	/// </summary>
	public ushort[]	SHIP1_AP_ID;
	public byte[]	SHIP1_AP_LV;
	public ushort[]	SHIP1_AP_SKILL_ID;
	public byte[]	SHIP1_AP_SKILL_LV;
	public ushort[]	SHIP1_AP_HIDDEN_SKILL_ID;
	public byte[]	SHIP1_AP_BONUS;
	public byte[]	SHIP1_AP_BREAK_COUNT;
	/// <summary>
	/// The BP group repeats the AP layout and element types exactly.
	/// </summary>
	public ushort[]	SHIP1_BP_ID;
	public byte[]	SHIP1_BP_LV;
	public ushort[]	SHIP1_BP_SKILL_ID;
	public byte[]	SHIP1_BP_SKILL_LV;
	public ushort[]	SHIP1_BP_HIDDEN_SKILL_ID;
	public byte[]	SHIP1_BP_BONUS;
	public byte[]	SHIP1_BP_BREAK_COUNT;
	/// <summary>
	/// The CP group repeats the same seven-field layout once more.
	/// </summary>
	public ushort[]	SHIP1_CP_ID;
	public byte[]	SHIP1_CP_LV;
	public ushort[]	SHIP1_CP_SKILL_ID;
	public byte[]	SHIP1_CP_SKILL_LV;
	public ushort[]	SHIP1_CP_HIDDEN_SKILL_ID;
	public byte[]	SHIP1_CP_BONUS;
	public byte[]	SHIP1_CP_BREAK_COUNT;
	/// <summary>
	/// From the emblem onward, every field in the block is an int array. Values here are not
	/// limited to the ushort or byte ranges used earlier in the block.
	/// </summary>
	public int[]	SHIP1_EMBLEM_ID;
	/// <summary>
	/// Ten ENHANCE arrays, all int. Note the spelling DEFENCE in ENHANCE_DEFENCE against DEFENSE in
	/// the stat field above. A search for one spelling will not find the other.
	/// </summary>
	public int[]	SHIP1_ENHANCE_NUM;
	public int[]	SHIP1_ENHANCE_DUR;
	public int[]	SHIP1_ENHANCE_CRUISE;
	public int[]	SHIP1_ENHANCE_CARGO;
	public int[]	SHIP1_ENHANCE_CREW;
	public int[]	SHIP1_ENHANCE_ATTACK;
	public int[]	SHIP1_ENHANCE_DEFENCE;
	public int[]	SHIP1_ENHANCE_DEF_SHORT;
	public int[]	SHIP1_ENHANCE_DEF_MIDDLE;
	public int[]	SHIP1_ENHANCE_DEF_LONG;
	/// <summary>
	/// Eight int addition arrays, numbered to match SHIP1_PARTS1 to SHIP1_PARTS8. The element type
	/// differs from the parts arrays (int versus ushort), so copying between a pair needs a cast.
	/// </summary>
	public int[]	SHIP1_PARTS1_ADDITION;
	public int[]	SHIP1_PARTS2_ADDITION;
	public int[]	SHIP1_PARTS3_ADDITION;
	public int[]	SHIP1_PARTS4_ADDITION;
	public int[]	SHIP1_PARTS5_ADDITION;
	public int[]	SHIP1_PARTS6_ADDITION;
	public int[]	SHIP1_PARTS7_ADDITION;
	public int[]	SHIP1_PARTS8_ADDITION;
	/// <summary>
	/// The second ship block is a copy of the first under the SHIP2 prefix, with the same 58
	/// fields, order and element types. Adding a field to one ship block means adding it to all
	/// four and adding a matching Debug.Log call in Print.
	/// </summary>
	public ushort[]	SHIP2_KIND;
	public string[]	SHIP2_NAME;
	public ushort[]	SHIP2_MAX_DURABILITY;
	public ushort[]	SHIP2_MAX_CREW;
	public ushort[]	SHIP2_ATTACK;
	public byte[]	SHIP2_DEFENSE;
	public byte[]	SHIP2_ATTR;
	public int[]	SHIP2_SYMBOL_COLOR;
	public int[]	SHIP2_SAIL_COLOR;
	public int[]	SHIP2_BODY_COLOR;
	public ushort[]	SHIP2_PARTS1;
	public ushort[]	SHIP2_PARTS2;
	public ushort[]	SHIP2_PARTS3;
	public ushort[]	SHIP2_PARTS4;
	public ushort[]	SHIP2_PARTS5;
	public ushort[]	SHIP2_PARTS6;
	public ushort[]	SHIP2_PARTS7;
	public ushort[]	SHIP2_PARTS8;
	public ushort[]	SHIP2_AP_ID;
	public byte[]	SHIP2_AP_LV;
	public ushort[]	SHIP2_AP_SKILL_ID;
	public byte[]	SHIP2_AP_SKILL_LV;
	public ushort[]	SHIP2_AP_HIDDEN_SKILL_ID;
	public byte[]	SHIP2_AP_BONUS;
	public byte[]	SHIP2_AP_BREAK_COUNT;
	public ushort[]	SHIP2_BP_ID;
	public byte[]	SHIP2_BP_LV;
	public ushort[]	SHIP2_BP_SKILL_ID;
	public byte[]	SHIP2_BP_SKILL_LV;
	public ushort[]	SHIP2_BP_HIDDEN_SKILL_ID;
	public byte[]	SHIP2_BP_BONUS;
	public byte[]	SHIP2_BP_BREAK_COUNT;
	public ushort[]	SHIP2_CP_ID;
	public byte[]	SHIP2_CP_LV;
	public ushort[]	SHIP2_CP_SKILL_ID;
	public byte[]	SHIP2_CP_SKILL_LV;
	public ushort[]	SHIP2_CP_HIDDEN_SKILL_ID;
	public byte[]	SHIP2_CP_BONUS;
	public byte[]	SHIP2_CP_BREAK_COUNT;
	public int[]	SHIP2_EMBLEM_ID;
	public int[]	SHIP2_ENHANCE_NUM;
	public int[]	SHIP2_ENHANCE_DUR;
	public int[]	SHIP2_ENHANCE_CRUISE;
	public int[]	SHIP2_ENHANCE_CARGO;
	public int[]	SHIP2_ENHANCE_CREW;
	public int[]	SHIP2_ENHANCE_ATTACK;
	public int[]	SHIP2_ENHANCE_DEFENCE;
	public int[]	SHIP2_ENHANCE_DEF_SHORT;
	public int[]	SHIP2_ENHANCE_DEF_MIDDLE;
	public int[]	SHIP2_ENHANCE_DEF_LONG;
	public int[]	SHIP2_PARTS1_ADDITION;
	public int[]	SHIP2_PARTS2_ADDITION;
	public int[]	SHIP2_PARTS3_ADDITION;
	public int[]	SHIP2_PARTS4_ADDITION;
	public int[]	SHIP2_PARTS5_ADDITION;
	public int[]	SHIP2_PARTS6_ADDITION;
	public int[]	SHIP2_PARTS7_ADDITION;
	public int[]	SHIP2_PARTS8_ADDITION;
	/// <summary>
	/// The third ship block keeps the same layout under the SHIP3 prefix. Its fields are
	/// independent arrays with no link to SHIP1 or SHIP2 beyond their names.
	/// </summary>
	public ushort[]	SHIP3_KIND;
	public string[]	SHIP3_NAME;
	public ushort[]	SHIP3_MAX_DURABILITY;
	public ushort[]	SHIP3_MAX_CREW;
	public ushort[]	SHIP3_ATTACK;
	public byte[]	SHIP3_DEFENSE;
	public byte[]	SHIP3_ATTR;
	public int[]	SHIP3_SYMBOL_COLOR;
	public int[]	SHIP3_SAIL_COLOR;
	public int[]	SHIP3_BODY_COLOR;
	public ushort[]	SHIP3_PARTS1;
	public ushort[]	SHIP3_PARTS2;
	public ushort[]	SHIP3_PARTS3;
	public ushort[]	SHIP3_PARTS4;
	public ushort[]	SHIP3_PARTS5;
	public ushort[]	SHIP3_PARTS6;
	public ushort[]	SHIP3_PARTS7;
	public ushort[]	SHIP3_PARTS8;
	public ushort[]	SHIP3_AP_ID;
	public byte[]	SHIP3_AP_LV;
	public ushort[]	SHIP3_AP_SKILL_ID;
	public byte[]	SHIP3_AP_SKILL_LV;
	public ushort[]	SHIP3_AP_HIDDEN_SKILL_ID;
	public byte[]	SHIP3_AP_BONUS;
	public byte[]	SHIP3_AP_BREAK_COUNT;
	public ushort[]	SHIP3_BP_ID;
	public byte[]	SHIP3_BP_LV;
	public ushort[]	SHIP3_BP_SKILL_ID;
	public byte[]	SHIP3_BP_SKILL_LV;
	public ushort[]	SHIP3_BP_HIDDEN_SKILL_ID;
	public byte[]	SHIP3_BP_BONUS;
	public byte[]	SHIP3_BP_BREAK_COUNT;
	public ushort[]	SHIP3_CP_ID;
	public byte[]	SHIP3_CP_LV;
	public ushort[]	SHIP3_CP_SKILL_ID;
	public byte[]	SHIP3_CP_SKILL_LV;
	public ushort[]	SHIP3_CP_HIDDEN_SKILL_ID;
	public byte[]	SHIP3_CP_BONUS;
	public byte[]	SHIP3_CP_BREAK_COUNT;
	public int[]	SHIP3_EMBLEM_ID;
	public int[]	SHIP3_ENHANCE_NUM;
	public int[]	SHIP3_ENHANCE_DUR;
	public int[]	SHIP3_ENHANCE_CRUISE;
	public int[]	SHIP3_ENHANCE_CARGO;
	public int[]	SHIP3_ENHANCE_CREW;
	public int[]	SHIP3_ENHANCE_ATTACK;
	public int[]	SHIP3_ENHANCE_DEFENCE;
	public int[]	SHIP3_ENHANCE_DEF_SHORT;
	public int[]	SHIP3_ENHANCE_DEF_MIDDLE;
	public int[]	SHIP3_ENHANCE_DEF_LONG;
	public int[]	SHIP3_PARTS1_ADDITION;
	public int[]	SHIP3_PARTS2_ADDITION;
	public int[]	SHIP3_PARTS3_ADDITION;
	public int[]	SHIP3_PARTS4_ADDITION;
	public int[]	SHIP3_PARTS5_ADDITION;
	public int[]	SHIP3_PARTS6_ADDITION;
	public int[]	SHIP3_PARTS7_ADDITION;
	public int[]	SHIP3_PARTS8_ADDITION;
	/// <summary>
	/// The fourth and last ship block uses the same layout under the SHIP4 prefix. It ends with
	/// SHIP4_PARTS8_ADDITION, the last field of the class.
	/// </summary>
	public ushort[]	SHIP4_KIND;
	public string[]	SHIP4_NAME;
	public ushort[]	SHIP4_MAX_DURABILITY;
	public ushort[]	SHIP4_MAX_CREW;
	public ushort[]	SHIP4_ATTACK;
	public byte[]	SHIP4_DEFENSE;
	public byte[]	SHIP4_ATTR;
	public int[]	SHIP4_SYMBOL_COLOR;
	public int[]	SHIP4_SAIL_COLOR;
	public int[]	SHIP4_BODY_COLOR;
	public ushort[]	SHIP4_PARTS1;
	public ushort[]	SHIP4_PARTS2;
	public ushort[]	SHIP4_PARTS3;
	public ushort[]	SHIP4_PARTS4;
	public ushort[]	SHIP4_PARTS5;
	public ushort[]	SHIP4_PARTS6;
	public ushort[]	SHIP4_PARTS7;
	public ushort[]	SHIP4_PARTS8;
	public ushort[]	SHIP4_AP_ID;
	public byte[]	SHIP4_AP_LV;
	public ushort[]	SHIP4_AP_SKILL_ID;
	public byte[]	SHIP4_AP_SKILL_LV;
	public ushort[]	SHIP4_AP_HIDDEN_SKILL_ID;
	public byte[]	SHIP4_AP_BONUS;
	public byte[]	SHIP4_AP_BREAK_COUNT;
	public ushort[]	SHIP4_BP_ID;
	public byte[]	SHIP4_BP_LV;
	public ushort[]	SHIP4_BP_SKILL_ID;
	public byte[]	SHIP4_BP_SKILL_LV;
	public ushort[]	SHIP4_BP_HIDDEN_SKILL_ID;
	public byte[]	SHIP4_BP_BONUS;
	public byte[]	SHIP4_BP_BREAK_COUNT;
	public ushort[]	SHIP4_CP_ID;
	public byte[]	SHIP4_CP_LV;
	public ushort[]	SHIP4_CP_SKILL_ID;
	public byte[]	SHIP4_CP_SKILL_LV;
	public ushort[]	SHIP4_CP_HIDDEN_SKILL_ID;
	public byte[]	SHIP4_CP_BONUS;
	public byte[]	SHIP4_CP_BREAK_COUNT;
	public int[]	SHIP4_EMBLEM_ID;
	public int[]	SHIP4_ENHANCE_NUM;
	public int[]	SHIP4_ENHANCE_DUR;
	public int[]	SHIP4_ENHANCE_CRUISE;
	public int[]	SHIP4_ENHANCE_CARGO;
	public int[]	SHIP4_ENHANCE_CREW;
	public int[]	SHIP4_ENHANCE_ATTACK;
	public int[]	SHIP4_ENHANCE_DEFENCE;
	public int[]	SHIP4_ENHANCE_DEF_SHORT;
	public int[]	SHIP4_ENHANCE_DEF_MIDDLE;
	public int[]	SHIP4_ENHANCE_DEF_LONG;
	public int[]	SHIP4_PARTS1_ADDITION;
	public int[]	SHIP4_PARTS2_ADDITION;
	public int[]	SHIP4_PARTS3_ADDITION;
	public int[]	SHIP4_PARTS4_ADDITION;
	public int[]	SHIP4_PARTS5_ADDITION;
	public int[]	SHIP4_PARTS6_ADDITION;
	public int[]	SHIP4_PARTS7_ADDITION;
	public int[]	SHIP4_PARTS8_ADDITION;
	/// <summary>
	/// Makes 236 Debug.Log calls, one for each field, in the order the fields are declared. No
	/// message carries a field name, so a console entry is identified only by its position. Each
	/// call passes a whole array as an object, so the console text comes from that array's
	/// ToString. For a .NET array, ToString returns its type name, for example System.UInt16[] for
	/// a ushort field.
	/// </summary>
	public void Print() {
		// Entries 1 to 4 are the player arrays. An entry's position maps to a field by counting: 4
		// player entries, then 58 per ship block.
		Debug.Log(PLAYER_ID);
		Debug.Log(PLAYER_LV);
		Debug.Log(PLAYER_NAME);
		Debug.Log(PLAYER_NATION);
		// Entry 5 is SHIP1_KIND, which starts the first ship's run of 58 entries. That run ends at
		// entry 62 with SHIP1_PARTS8_ADDITION.
		Debug.Log(SHIP1_KIND);
		Debug.Log(SHIP1_NAME);
		Debug.Log(SHIP1_MAX_DURABILITY);
		Debug.Log(SHIP1_MAX_CREW);
		Debug.Log(SHIP1_ATTACK);
		Debug.Log(SHIP1_DEFENSE);
		Debug.Log(SHIP1_ATTR);
		Debug.Log(SHIP1_SYMBOL_COLOR);
		Debug.Log(SHIP1_SAIL_COLOR);
		Debug.Log(SHIP1_BODY_COLOR);
		Debug.Log(SHIP1_PARTS1);
		Debug.Log(SHIP1_PARTS2);
		Debug.Log(SHIP1_PARTS3);
		Debug.Log(SHIP1_PARTS4);
		Debug.Log(SHIP1_PARTS5);
		Debug.Log(SHIP1_PARTS6);
		Debug.Log(SHIP1_PARTS7);
		Debug.Log(SHIP1_PARTS8);
		// The AP, BP and CP groups are logged in the same seven-field order in which they are
		// declared. For ship 1, AP takes entries 23 to 29, BP 30 to 36 and CP 37 to 43.
		Debug.Log(SHIP1_AP_ID);
		Debug.Log(SHIP1_AP_LV);
		Debug.Log(SHIP1_AP_SKILL_ID);
		Debug.Log(SHIP1_AP_SKILL_LV);
		Debug.Log(SHIP1_AP_HIDDEN_SKILL_ID);
		Debug.Log(SHIP1_AP_BONUS);
		Debug.Log(SHIP1_AP_BREAK_COUNT);
		Debug.Log(SHIP1_BP_ID);
		Debug.Log(SHIP1_BP_LV);
		Debug.Log(SHIP1_BP_SKILL_ID);
		Debug.Log(SHIP1_BP_SKILL_LV);
		Debug.Log(SHIP1_BP_HIDDEN_SKILL_ID);
		Debug.Log(SHIP1_BP_BONUS);
		Debug.Log(SHIP1_BP_BREAK_COUNT);
		Debug.Log(SHIP1_CP_ID);
		Debug.Log(SHIP1_CP_LV);
		Debug.Log(SHIP1_CP_SKILL_ID);
		Debug.Log(SHIP1_CP_SKILL_LV);
		Debug.Log(SHIP1_CP_HIDDEN_SKILL_ID);
		Debug.Log(SHIP1_CP_BONUS);
		Debug.Log(SHIP1_CP_BREAK_COUNT);
		Debug.Log(SHIP1_EMBLEM_ID);
		// The ENHANCE run for ship 1 follows the emblem. It covers entries 45 to 54, with the
		// eight addition arrays after it.
		Debug.Log(SHIP1_ENHANCE_NUM);
		Debug.Log(SHIP1_ENHANCE_DUR);
		Debug.Log(SHIP1_ENHANCE_CRUISE);
		Debug.Log(SHIP1_ENHANCE_CARGO);
		Debug.Log(SHIP1_ENHANCE_CREW);
		Debug.Log(SHIP1_ENHANCE_ATTACK);
		Debug.Log(SHIP1_ENHANCE_DEFENCE);
		Debug.Log(SHIP1_ENHANCE_DEF_SHORT);
		Debug.Log(SHIP1_ENHANCE_DEF_MIDDLE);
		Debug.Log(SHIP1_ENHANCE_DEF_LONG);
		Debug.Log(SHIP1_PARTS1_ADDITION);
		Debug.Log(SHIP1_PARTS2_ADDITION);
		Debug.Log(SHIP1_PARTS3_ADDITION);
		Debug.Log(SHIP1_PARTS4_ADDITION);
		Debug.Log(SHIP1_PARTS5_ADDITION);
		Debug.Log(SHIP1_PARTS6_ADDITION);
		Debug.Log(SHIP1_PARTS7_ADDITION);
		Debug.Log(SHIP1_PARTS8_ADDITION);
		// The second ship starts at entry 63, which is 4 + 58 + 1. Its layout mirrors the first,
		// so SHIP2_AP_ID lands at entry 81, exactly 58 after SHIP1_AP_ID.
		Debug.Log(SHIP2_KIND);
		Debug.Log(SHIP2_NAME);
		Debug.Log(SHIP2_MAX_DURABILITY);
		Debug.Log(SHIP2_MAX_CREW);
		Debug.Log(SHIP2_ATTACK);
		Debug.Log(SHIP2_DEFENSE);
		Debug.Log(SHIP2_ATTR);
		Debug.Log(SHIP2_SYMBOL_COLOR);
		Debug.Log(SHIP2_SAIL_COLOR);
		Debug.Log(SHIP2_BODY_COLOR);
		Debug.Log(SHIP2_PARTS1);
		Debug.Log(SHIP2_PARTS2);
		Debug.Log(SHIP2_PARTS3);
		Debug.Log(SHIP2_PARTS4);
		Debug.Log(SHIP2_PARTS5);
		Debug.Log(SHIP2_PARTS6);
		Debug.Log(SHIP2_PARTS7);
		Debug.Log(SHIP2_PARTS8);
		Debug.Log(SHIP2_AP_ID);
		Debug.Log(SHIP2_AP_LV);
		Debug.Log(SHIP2_AP_SKILL_ID);
		Debug.Log(SHIP2_AP_SKILL_LV);
		Debug.Log(SHIP2_AP_HIDDEN_SKILL_ID);
		Debug.Log(SHIP2_AP_BONUS);
		Debug.Log(SHIP2_AP_BREAK_COUNT);
		Debug.Log(SHIP2_BP_ID);
		Debug.Log(SHIP2_BP_LV);
		Debug.Log(SHIP2_BP_SKILL_ID);
		Debug.Log(SHIP2_BP_SKILL_LV);
		Debug.Log(SHIP2_BP_HIDDEN_SKILL_ID);
		Debug.Log(SHIP2_BP_BONUS);
		Debug.Log(SHIP2_BP_BREAK_COUNT);
		Debug.Log(SHIP2_CP_ID);
		Debug.Log(SHIP2_CP_LV);
		Debug.Log(SHIP2_CP_SKILL_ID);
		Debug.Log(SHIP2_CP_SKILL_LV);
		Debug.Log(SHIP2_CP_HIDDEN_SKILL_ID);
		Debug.Log(SHIP2_CP_BONUS);
		Debug.Log(SHIP2_CP_BREAK_COUNT);
		Debug.Log(SHIP2_EMBLEM_ID);
		Debug.Log(SHIP2_ENHANCE_NUM);
		Debug.Log(SHIP2_ENHANCE_DUR);
		Debug.Log(SHIP2_ENHANCE_CRUISE);
		Debug.Log(SHIP2_ENHANCE_CARGO);
		Debug.Log(SHIP2_ENHANCE_CREW);
		Debug.Log(SHIP2_ENHANCE_ATTACK);
		Debug.Log(SHIP2_ENHANCE_DEFENCE);
		Debug.Log(SHIP2_ENHANCE_DEF_SHORT);
		Debug.Log(SHIP2_ENHANCE_DEF_MIDDLE);
		Debug.Log(SHIP2_ENHANCE_DEF_LONG);
		Debug.Log(SHIP2_PARTS1_ADDITION);
		Debug.Log(SHIP2_PARTS2_ADDITION);
		Debug.Log(SHIP2_PARTS3_ADDITION);
		Debug.Log(SHIP2_PARTS4_ADDITION);
		Debug.Log(SHIP2_PARTS5_ADDITION);
		Debug.Log(SHIP2_PARTS6_ADDITION);
		Debug.Log(SHIP2_PARTS7_ADDITION);
		Debug.Log(SHIP2_PARTS8_ADDITION);
		// The third ship starts at entry 121, which is 4 + 2 × 58 + 1. Any field added to or
		// removed from an earlier ship block shifts this and every later position.
		Debug.Log(SHIP3_KIND);
		Debug.Log(SHIP3_NAME);
		Debug.Log(SHIP3_MAX_DURABILITY);
		Debug.Log(SHIP3_MAX_CREW);
		Debug.Log(SHIP3_ATTACK);
		Debug.Log(SHIP3_DEFENSE);
		Debug.Log(SHIP3_ATTR);
		Debug.Log(SHIP3_SYMBOL_COLOR);
		Debug.Log(SHIP3_SAIL_COLOR);
		Debug.Log(SHIP3_BODY_COLOR);
		Debug.Log(SHIP3_PARTS1);
		Debug.Log(SHIP3_PARTS2);
		Debug.Log(SHIP3_PARTS3);
		Debug.Log(SHIP3_PARTS4);
		Debug.Log(SHIP3_PARTS5);
		Debug.Log(SHIP3_PARTS6);
		Debug.Log(SHIP3_PARTS7);
		Debug.Log(SHIP3_PARTS8);
		Debug.Log(SHIP3_AP_ID);
		Debug.Log(SHIP3_AP_LV);
		Debug.Log(SHIP3_AP_SKILL_ID);
		Debug.Log(SHIP3_AP_SKILL_LV);
		Debug.Log(SHIP3_AP_HIDDEN_SKILL_ID);
		Debug.Log(SHIP3_AP_BONUS);
		Debug.Log(SHIP3_AP_BREAK_COUNT);
		Debug.Log(SHIP3_BP_ID);
		Debug.Log(SHIP3_BP_LV);
		Debug.Log(SHIP3_BP_SKILL_ID);
		Debug.Log(SHIP3_BP_SKILL_LV);
		Debug.Log(SHIP3_BP_HIDDEN_SKILL_ID);
		Debug.Log(SHIP3_BP_BONUS);
		Debug.Log(SHIP3_BP_BREAK_COUNT);
		Debug.Log(SHIP3_CP_ID);
		Debug.Log(SHIP3_CP_LV);
		Debug.Log(SHIP3_CP_SKILL_ID);
		Debug.Log(SHIP3_CP_SKILL_LV);
		Debug.Log(SHIP3_CP_HIDDEN_SKILL_ID);
		Debug.Log(SHIP3_CP_BONUS);
		Debug.Log(SHIP3_CP_BREAK_COUNT);
		Debug.Log(SHIP3_EMBLEM_ID);
		Debug.Log(SHIP3_ENHANCE_NUM);
		Debug.Log(SHIP3_ENHANCE_DUR);
		Debug.Log(SHIP3_ENHANCE_CRUISE);
		Debug.Log(SHIP3_ENHANCE_CARGO);
		Debug.Log(SHIP3_ENHANCE_CREW);
		Debug.Log(SHIP3_ENHANCE_ATTACK);
		Debug.Log(SHIP3_ENHANCE_DEFENCE);
		Debug.Log(SHIP3_ENHANCE_DEF_SHORT);
		Debug.Log(SHIP3_ENHANCE_DEF_MIDDLE);
		Debug.Log(SHIP3_ENHANCE_DEF_LONG);
		Debug.Log(SHIP3_PARTS1_ADDITION);
		Debug.Log(SHIP3_PARTS2_ADDITION);
		Debug.Log(SHIP3_PARTS3_ADDITION);
		Debug.Log(SHIP3_PARTS4_ADDITION);
		Debug.Log(SHIP3_PARTS5_ADDITION);
		Debug.Log(SHIP3_PARTS6_ADDITION);
		Debug.Log(SHIP3_PARTS7_ADDITION);
		Debug.Log(SHIP3_PARTS8_ADDITION);
		// The fourth ship starts at entry 179, which is 4 + 3 × 58 + 1. Its run ends with the
		// final entry, 236.
		Debug.Log(SHIP4_KIND);
		Debug.Log(SHIP4_NAME);
		Debug.Log(SHIP4_MAX_DURABILITY);
		Debug.Log(SHIP4_MAX_CREW);
		Debug.Log(SHIP4_ATTACK);
		Debug.Log(SHIP4_DEFENSE);
		Debug.Log(SHIP4_ATTR);
		Debug.Log(SHIP4_SYMBOL_COLOR);
		Debug.Log(SHIP4_SAIL_COLOR);
		Debug.Log(SHIP4_BODY_COLOR);
		Debug.Log(SHIP4_PARTS1);
		Debug.Log(SHIP4_PARTS2);
		Debug.Log(SHIP4_PARTS3);
		Debug.Log(SHIP4_PARTS4);
		Debug.Log(SHIP4_PARTS5);
		Debug.Log(SHIP4_PARTS6);
		Debug.Log(SHIP4_PARTS7);
		Debug.Log(SHIP4_PARTS8);
		Debug.Log(SHIP4_AP_ID);
		Debug.Log(SHIP4_AP_LV);
		Debug.Log(SHIP4_AP_SKILL_ID);
		Debug.Log(SHIP4_AP_SKILL_LV);
		Debug.Log(SHIP4_AP_HIDDEN_SKILL_ID);
		Debug.Log(SHIP4_AP_BONUS);
		Debug.Log(SHIP4_AP_BREAK_COUNT);
		Debug.Log(SHIP4_BP_ID);
		Debug.Log(SHIP4_BP_LV);
		Debug.Log(SHIP4_BP_SKILL_ID);
		Debug.Log(SHIP4_BP_SKILL_LV);
		Debug.Log(SHIP4_BP_HIDDEN_SKILL_ID);
		Debug.Log(SHIP4_BP_BONUS);
		Debug.Log(SHIP4_BP_BREAK_COUNT);
		Debug.Log(SHIP4_CP_ID);
		Debug.Log(SHIP4_CP_LV);
		Debug.Log(SHIP4_CP_SKILL_ID);
		Debug.Log(SHIP4_CP_SKILL_LV);
		Debug.Log(SHIP4_CP_HIDDEN_SKILL_ID);
		Debug.Log(SHIP4_CP_BONUS);
		Debug.Log(SHIP4_CP_BREAK_COUNT);
		Debug.Log(SHIP4_EMBLEM_ID);
		Debug.Log(SHIP4_ENHANCE_NUM);
		Debug.Log(SHIP4_ENHANCE_DUR);
		Debug.Log(SHIP4_ENHANCE_CRUISE);
		Debug.Log(SHIP4_ENHANCE_CARGO);
		Debug.Log(SHIP4_ENHANCE_CREW);
		Debug.Log(SHIP4_ENHANCE_ATTACK);
		Debug.Log(SHIP4_ENHANCE_DEFENCE);
		Debug.Log(SHIP4_ENHANCE_DEF_SHORT);
		Debug.Log(SHIP4_ENHANCE_DEF_MIDDLE);
		Debug.Log(SHIP4_ENHANCE_DEF_LONG);
		// The last eight calls log the fourth ship's addition arrays, entries 229 to 236. After
		// the final one, Print returns with no value and leaves every field as it was.
		Debug.Log(SHIP4_PARTS1_ADDITION);
		Debug.Log(SHIP4_PARTS2_ADDITION);
		Debug.Log(SHIP4_PARTS3_ADDITION);
		Debug.Log(SHIP4_PARTS4_ADDITION);
		Debug.Log(SHIP4_PARTS5_ADDITION);
		Debug.Log(SHIP4_PARTS6_ADDITION);
		Debug.Log(SHIP4_PARTS7_ADDITION);
		Debug.Log(SHIP4_PARTS8_ADDITION);
     }
}
