/*
 * Holds a fixed palette of Unity Color values in one array and hands them out by position. Callers
 * either pass an E_COL value to Get or read a named static property. Both cast an E_COL member to
 * int and read COL_TABLE at that position, so the enum and the array order must stay in step. Most
 * entries are written as 0–255 channel values divided by MAX to get Unity's 0–1 range. The class
 * itself never writes to the table after building it, and each read returns a copy of the Color
 * struct.
 */
using UnityEngine;

/// <summary>
/// Static, so there are no instances. The table is built by the type's static initializer before
/// the first member is used.
/// </summary>
static public class DefsCol {
	/// <summary>
	/// Divisor that turns a 0–255 channel into Unity's 0–1 range. For example, 192 / MAX is about
	/// 0.753. Because MAX is a float, an int literal such as 175 / MAX still divides as float
	/// (about 0.686) and does not truncate to 0.
	/// </summary>
	private const float MAX = 255.0f;
		/// <summary>
		/// A positional table of 53 entries, so valid indices run from 0 to 52. Inserting or
		/// removing an entry shifts every later slot and changes what each later E_COL member
		/// reads. Three-argument Colors get alpha 1, Vector4.one converts to opaque white
		/// (1,1,1,1), and the 0.3 gray is given directly in 0–1 rather than over MAX. Repeated
		/// values sit in separate slots and can be edited independently. The field is public and
		/// not readonly, so outside code can replace entries or the whole array, and every getter
		/// then sees the change.
		/// </summary>
		public static Color[] COL_TABLE = new Color[] {
		Color.white
		, Color.black
		, Color.red
		, Color.green
		, Color.yellow

		, new Color(86.0f / MAX, 70.0f / MAX, 34.0f / MAX, 1.0f)
		, Color.blue
		, new Color(65.0f / MAX, 200.0f / MAX, 255.0f / MAX)
		, new Color(0.3f, 0.3f, 0.3f, 1.0f)
		, new Color(186.0f / MAX, 162.0f / MAX, 131.0f / MAX)

		, new Color(167.0f / MAX, 203.0f / MAX, 133.0f / MAX)
		, new Color(233.0f / MAX, 211.0f / MAX, 105.0f / MAX)
		, new Color(242.0f / MAX, 186.0f / MAX, 157.0f / MAX)
		, new Color(63.0f / MAX, 44.0f / MAX, 0.0f)
		, new Color(192.0f / MAX, 26.0f / MAX, 26.0f / MAX)

		, new Color(0f / MAX, 96.0f / MAX, 255.0f / MAX)
		, Vector4.one
		, new Color(63.0f / MAX, 44.0f / MAX, 0.0f)
		, Color.white
		, new Color(255.0f / MAX, 225.0f / MAX, 146.0f / MAX)

		, new Color(193.0f / MAX, 226.0f / MAX, 252.0f / MAX)
		, new Color(255.0f / MAX, 163.0f / MAX, 163.0f / MAX)
		, new Color(255.0f / MAX, 209.0f / MAX, 140.0f / MAX)
		, new Color(255.0f / MAX, 174.0f / MAX, 120.0f / MAX)
		, new Color(255.0f / MAX, 128.0f / MAX, 128.0f / MAX, 1.0f)

		, new Color(203f / MAX, 175 / MAX, 140 / MAX, 0.5f)
		, Color.white
		, new Color(254.0f / MAX, 142.0f / MAX, 142.0f / MAX)
		, new Color(112.0f / MAX, 189.0f / MAX, 255.0f / MAX)
		, new Color(193.0f / MAX, 226.0f / MAX, 252.0f / MAX)

		, new Color(255.0f / MAX, 163.0f / MAX, 163.0f / MAX)
		, new Color(80.0f / MAX, 141.0f / MAX, 97.0f / MAX) 
		, new Color(162.0f / MAX, 83.0f / MAX, 51.0f / MAX) 
		, new Color(171.0f / MAX, 138.0f / MAX, 27.0f / MAX) 
		, new Color(204.0f / MAX, 115.0f / MAX, 75.0f / MAX)

		, new Color(222.0f / MAX, 236.0f / MAX, 255.0f / MAX)
		, new Color(253.0f / MAX, 234.0f / MAX, 103.0f / MAX)
		, new Color(255.0f / MAX, 198.0f / MAX, 000.0f / MAX)
		, new Color(216.0f / MAX, 97.0f / MAX, 000.0f / MAX)
		, new Color(048.0f / MAX, 097.0f / MAX, 206.0f / MAX)


		, new Color(197.0f / MAX, 015.0f / MAX, 015.0f / MAX)
		, new Color(250.0f / MAX, 250.0f / MAX, 050.0f / MAX)
		, new Color(115.0f / MAX, 169.0f / MAX, 255.0f)
		, new Color(255.0f, 119.0f / MAX, 77.0f / MAX)
		, new Color(140.0f / MAX, 183.0f / MAX, 255.0f)
		
		, new Color(245.0f / MAX, 132.0f / MAX, 132.0f / MAX)
		, new Color(044.0f / MAX, 092.0f / MAX, 214.0f / MAX)
		, new Color(150.0f / MAX, 150.0f / MAX, 150.0f / MAX)
		, new Color(255.0f / MAX, 240.0f / MAX, 0.0f / MAX)
		, new Color(244.0f / MAX, 024.0f / MAX, 0.0f / MAX)

		, new Color(0.0f, 255.0f / MAX, 168.0f / MAX)
		, new Color(180.0f / MAX, 0.0f, 0.0f, 1.0f)
		, new Color(0.0f, 255.0f / MAX, 0.0f)
	};

	/// <summary>
	/// Casts the enum to int and indexes directly, with no range check. An int value outside 0–52
	/// throws IndexOutOfRangeException. A member whose value is 0 returns Color.white, the first
	/// entry.
	/// </summary>
	public static Color Get(E_COL _col) {
		return COL_TABLE[(int)_col];
	}

	/// <summary>
	/// 白
	/// </summary>
	public static Color SYS
	{
		get
		{
			// SYS and HEADER both read the WHITE member, so they always return the same color, and
			// editing that slot changes both.
			return COL_TABLE[(int)E_COL.WHITE];
		}
	}

	/// <summary>
	/// 白
	/// </summary>
	public static Color HEADER
	{
		get
		{
			return COL_TABLE[(int)E_COL.WHITE];
		}
	}

	/// <summary>
	/// 海ヘッダー色
	/// </summary>
	public static Color SEA_HEADER {
		get {
			// Like every property below, this is a one-line lookup into COL_TABLE. The color comes
			// from whichever index the enum assigns to FONT_SEA_HEADER, not from the summary text.
			return COL_TABLE[(int)E_COL.FONT_SEA_HEADER];
		}
	}

	/// <summary>
	/// (63,44,0)
	/// </summary>
	public static Color UI
	{
		get
		{
			// UI reads the FONT_UI slot. Its summary gives (63,44,0).
			return COL_TABLE[(int)E_COL.FONT_UI];
		}
	}

	/// <summary>
	/// (192,26,26)
	/// </summary>
	public static Color UI_RED
	{
		get
		{
			// UI_RED is the FONT_UI_RED slot, (192,26,26), not the BTN_RED slot.
			return COL_TABLE[(int)E_COL.FONT_UI_RED];
		}
	}

	/// <summary>
	/// (0,96,255)
	/// </summary>
	public static Color UI_BLUE
	{
		get
		{
			// Reads FONT_UI_BLUE, so it follows the UI and UI_RED getters in using a FONT_ member
			// of the enum.
			return COL_TABLE[(int)E_COL.FONT_UI_BLUE];
		}
	}
	/// <summary>
	/// メッセージ名前色
	/// </summary>
	public static Color MSG_NAME {
		get {
			// The property and the enum member share the name MSG_NAME, but they are separate:
			// renaming one does not rename the other.
			return COL_TABLE[(int)E_COL.MSG_NAME];
		}
	}
	/// <summary>
	/// (255,225,146)
	/// </summary>
	public static Color F_TRD
	{
		get
		{
			// F_TRD reads the FRAME_TRD member. The F_ prefix on this and the next two getters
			// pairs with FRAME_ members of the enum.
			return COL_TABLE[(int)E_COL.FRAME_TRD];
		}
	}

	/// <summary>
	/// (193,226,252)
	/// </summary>
	public static Color F_SHIP_A
	{
		get
		{
			// Its summary RGB matches BTL_ALLY, but it reads FRAME_ALLY_SHIP rather than
			// BATTLE_ALLY. The two stay separate only as far as the enum gives those members
			// different values.
			return COL_TABLE[(int)E_COL.FRAME_ALLY_SHIP];
		}
	}

	/// <summary>
	/// (255,163,163)
	/// </summary>
	public static Color F_SHIP_E
	{
		get
		{
			// Its summary RGB matches BTL_ENEMY, but it reads FRAME_ENEMY_SHIP. The same
			// enum-value caveat as F_SHIP_A applies.
			return COL_TABLE[(int)E_COL.FRAME_ENEMY_SHIP];
		}
	}

	/// <summary>
	/// (255,209,140)
	/// </summary>
	public static Color RBN_EV
	{
		get
		{
			return COL_TABLE[(int)E_COL.RIBBON_EVENT];
		}
	}

	/// <summary>
	/// (255,174,120)
	/// </summary>
	public static Color RBN_BTL
	{
		get
		{
			return COL_TABLE[(int)E_COL.RIBBON_BTL];
		}
	}


	/// <summary>
	/// (255,255,255)
	/// </summary>
	public static Color BTN
	{
		get
		{
			// Its summary gives the same white as SYS, but it reads FONT_BTN instead of WHITE, so
			// it changes only with that member's slot.
			return COL_TABLE[(int)E_COL.FONT_BTN];
		}
	}

	/// <summary>
	/// (63,44,0)
	/// </summary>
	public static Color BTNB
	{
		get
		{
			// BTNB has its own slot even though its value matches the FONT_UI entry.
			return COL_TABLE[(int)E_COL.FONT_BTNB];
		}
	}

	/// <summary>
	/// (255,128,128)
	/// </summary>
	public static Color BTN_RED
	{
		get
		{
			// BTN_RED reads the BTN_RED slot, which is distinct from FONT_UI_RED used by UI_RED.
			return COL_TABLE[(int)E_COL.BTN_RED];
		}
	}

	/// <summary>
	/// (203,175,140)
	/// </summary>
	public static Color SEL_ODD
	{
		get
		{
			return COL_TABLE[(int)E_COL.SEL_ODD];
		}
	}

	/// <summary>
	/// (255,255,255)
	/// </summary>
	public static Color SEL_EVEN {
		get {
			// SEL_EVEN and SEL_ODD are separate lookups, so a caller choosing between them must
			// pick one itself; this getter takes no row number.
			return COL_TABLE[(int)E_COL.SEL_EVEN];
		}
	}
	/// <summary>
	/// (167,203,133)
	/// </summary>
	public static Color AP
	{
		get
		{
			// AP, CP and BP each read the enum member of the same name.
			return COL_TABLE[(int)E_COL.AP];
		}
	}

	/// <summary>
	/// (233,211,105)
	/// </summary>
	public static Color CP
	{
		get
		{
			return COL_TABLE[(int)E_COL.CP];
		}
	}

	/// <summary>
	/// (242,186,157)
	/// </summary>
	public static Color BP
	{
		get
		{
			return COL_TABLE[(int)E_COL.BP];
		}
	}

	/// <summary>
	/// (254,142,142)
	/// </summary>
	public static Color SHIP_HP {
		get {
			return COL_TABLE[(int)E_COL.SHIP_HP];
		}
	}
	/// <summary>
	/// (112,189,255)
	/// </summary>
	public static Color SHIP_SAILOR {
		get {
			return COL_TABLE[(int)E_COL.SHIP_SAILOR];
		}
	}
	/// <summary>
	/// (193,226,252)
	/// </summary>
	public static Color BTL_ALLY
	{
		get
		{
			// BATTLE_ALLY is read here, not FRAME_ALLY_SHIP, even though both summaries give
			// (193,226,252).
			return COL_TABLE[(int)E_COL.BATTLE_ALLY];
		}
	}

	/// <summary>
	/// (255,163,163)
	/// </summary>
	public static Color BTL_ENEMY
	{
		get
		{
			return COL_TABLE[(int)E_COL.BATTLE_ENEMY];
		}
	}

	/// <summary>
	/// (80,141,97)
	/// </summary>
	public static Color SKILL_ADV
	{
		get
		{
			return COL_TABLE[(int)E_COL.SKILL_ADV];
		}
	}

	/// <summary>
	/// (162,83,51)
	/// </summary>
	public static Color SKILL_BTL
	{
		get
		{
			return COL_TABLE[(int)E_COL.SKILL_BTL];
		}
	}

	/// <summary>
	/// (171,138,27)
	/// </summary>
	public static Color SKILL_TRD
	{
		get
		{
			return COL_TABLE[(int)E_COL.SKILL_TRD];
		}
	}

	/// <summary>
	/// (204,115,75)
	/// </summary>
	public static Color RANK_N {
		get {
			// RANK_N, RANK_R, RANK_S and RANK_U each read the enum member of the same name. Adding
			// a rank needs both a new member and a table entry at the matching index.
			return COL_TABLE[(int)E_COL.RANK_N];
		}
	}
	/// <summary>
	/// (222,236,255)
	/// </summary>
	public static Color RANK_R {
		get {
			return COL_TABLE[(int)E_COL.RANK_R];
		}
	}

	/// <summary>
	/// (253,234,103)
	/// </summary>
	public static Color RANK_S {
		get {
			return COL_TABLE[(int)E_COL.RANK_S];
		}
	}

	/// <summary>
	/// (255,198,0)
	/// </summary>
	public static Color RANK_U
	{
		get
		{
			return COL_TABLE[(int)E_COL.RANK_U];
		}
	}

	/// <summary>
	/// (216,097,000)
	/// </summary>
	public static Color CHAPTER
	{
		get
		{
			return COL_TABLE[(int)E_COL.CHAPTER];
		}
	}
	/// <summary>
	/// (048,097,206)
	/// </summary>
	public static Color RATIO_UP {
		get {
			// RATIO_UP, RATIO_DOWN and RATIO_UP_SUB are independent slots. Nothing here picks
			// between them from a value's sign.
			return COL_TABLE[(int)E_COL.RATIO_UP];
		}
	}

	/// <summary>
	/// (197,015,015)
	/// </summary>
	public static Color RATIO_DOWN
	{
		get
		{
			return COL_TABLE[(int)E_COL.RATIO_DOWN];
		}
	}

	/// <summary>
	/// (250,250,050)
	/// </summary>
	public static Color RATIO_UP_SUB
	{
		get
		{
			return COL_TABLE[(int)E_COL.RATIO_UP_SUB];
		}
	}

	/// <summary>
	/// (65,200,255)
	/// </summary>
	public static Color SKY_BLUE {
		get {
			return COL_TABLE[(int)E_COL.SKY_BLUE];
		}
	}

	/// <summary>
	/// (115,169,255)
	/// </summary>
	public static Color TWEET_TIPS
	{
		get
		{
			return COL_TABLE[(int)E_COL.TWEET_TIPS];
		}
	}

	/// <summary>
	/// (255,119,77)
	/// </summary>
	public static Color TWEET_MANAGE
	{
		get
		{
			return COL_TABLE[(int)E_COL.TWEET_MANAGE];
		}
	}

	/// <summary>
	/// (140,183,255)
	/// </summary>
	public static Color CHART_BLUE
	{
		get
		{
			return COL_TABLE[(int)E_COL.CHART_BLUE];
		}
	}

	/// <summary>
	/// (245,132,132)
	/// </summary>
	public static Color CHART_RED
	{
		get
		{
			return COL_TABLE[(int)E_COL.CHART_RED];
		}
	}

	/// <summary>
	/// グレー
	/// </summary>
	public static Color INACTIVE {
		get {
			// Its summary names a gray, and the value returned is whatever slot INACTIVE indexes.
			return COL_TABLE[(int)E_COL.INACTIVE];
		}
	}
	/// <summary>
	/// 略船体力
	/// </summary>
	public static Color EMERGENCY_SP {
		get {
			return COL_TABLE[(int)E_COL.EMERGENCY_SP];
		}
	}
	/// <summary>
	/// 危険船体力
	/// </summary>
	public static Color CRITICAL_SHIP {
		get {
			return COL_TABLE[(int)E_COL.CRITICAL_SHIP];
		}
	}
	/// <summary>
	/// 危険敵国艦Group
	/// </summary>
	public static Color CRITICAL_EMENY {
		get {
			return COL_TABLE[(int)E_COL.CRITICAL_EMENY];
		}
	}
	/// <summary>
	/// 母港イベント海域 色
	/// </summary>
	public static Color VOYAGE_SELECT {
		get {
			return COL_TABLE[(int)E_COL.VOYAGE_SELECT];
		}
	}
	/// <summary>
	/// 高レア(79/90/99) レベルアップイベント画像のPUSH({9001})テキスト色
	/// </summary>
	public static Color LEVEL_BREAK_BLUE {
		get {
			// As with every getter here, this property throws IndexOutOfRangeException if its enum
			// member's value is past the end of COL_TABLE.
			return COL_TABLE[(int)E_COL.LEVEL_BREAK_BLUE];
		}
	}
}
