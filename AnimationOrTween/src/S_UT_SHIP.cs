/*
 * Serializable ship data stored as one array per attribute: identity and name, state, eight
 * part-slot UID arrays, colors, capacity and combat stats, three skill slots, an emblem array and
 * ten enhancement-count arrays, plus the single int REBUILD_LIMIT. Every array is null until
 * assigned, and nothing keeps the arrays the same length. Print logs each field in declaration
 * order.
 */
using UnityEngine;

[System.Serializable]
// 所有船
public class S_UT_SHIP
{
	public ulong[] UID;	// 船真ＩＤ
	public ushort[] KIND_ID;	// 船ＩＤ
	public string[] NAME;	// 船の名前
	public byte[] CONDITION;	// 船の状態 
	public ushort[] CREW;	// 船員数
	public byte[] STATE;	// 船の状態
	public byte[] PRESET_FLAG;	// プリセットの編成を記録した時のみ所有しているかのフラグ
	/// <summary>
	/// There are exactly eight part-slot arrays below, so a MAX__PARTS value above 8 has no
	/// matching PARTS UID field.
	/// </summary>
	public byte[] MAX__PARTS;	// 装着可能部品数
	// パーツコード
	public ulong[] PARTS1UID;	// 登録コードから引用
	public ulong[] PARTS2UID;	// 登録コードから引用
	public ulong[] PARTS3UID;	// 登録コードから引用
	public ulong[] PARTS4UID;	// 登録コードから引用
	public ulong[] PARTS5UID;	// 登録コードから引用
	public ulong[] PARTS6UID;	// 登録コードから引用
	public ulong[] PARTS7UID;	// 登録コードから引用
	public ulong[] PARTS8UID;	// 登録コードから引用

	public int[] SYMBOL_COL;	// 記号色
	public int[] SAIL_COL;	// 帆色
	public int[] BODY_COL;	// 外装色
	/// <summary>
	/// Capacity values are ushort (0–65535), but MAX_CRUSERANGE is a byte capped at 255 while
	/// CRUSERANGE is a ushort, so a range of 300 fits only the latter.
	/// </summary>
	public ushort[] MAX_CARGO;	// 積載能力（パーツ計算済）
	public ushort[] MAX_DURABILITY;	// 最大耐久値
	public ushort[] MAX_CREW;	// 各船の乗組員の最大数
	public byte[] MAX_CRUSERANGE;	// 航続能力（パーツ計算済）
	public ushort[] ATTACK;	// 攻撃力
	/// <summary>
	/// DEFENSE is byte-sized and tops out at 255, while ATTACK can reach 65535.
	/// </summary>
	public byte[] DEFENSE;	// 防御力
	public byte[] ATTR;	// 船の属性
	public ushort[] CARGO;	// 積載量
	public ushort[] CRUSERANGE;	// 航続距離
	public byte[] WAVE_RESIST_VAL;	// 外装の波高
	public ushort[] SKILL_ID1;	// スキルスロット１
	public ushort[] SKILL_ID2;	// スキルスロット２
	public ushort[] SKILL_ID3;	// スキルスロット３

	public ulong[] EMBLEM_UID;	// 外装装飾

	/// <summary>
	/// ENHANCE_NUM sits alongside nine per-stat counts, and nothing here sums or cross-checks them.
	/// </summary>
	public int[] ENHANCE_NUM;                        // 強化回数
	public int[] ENHANCE_DUR;                        // 耐久値強化回数
	public int[] ENHANCE_CRUISE;                     // 航続距離強化回数
	public int[] ENHANCE_CARGO;                      // 積載量強化回数
	public int[] ENHANCE_CREW;                       // 乗組員数強化回数
	public int[] ENHANCE_ATTACK;                     // 攻撃力強化回数
	public int[] ENHANCE_DEFENCE;                    // 防御力強化回数
	public int[] ENHANCE_DEF_SHORT;                  // 短距離防御強化回数
	public int[] ENHANCE_DEF_MIDDLE;                 // 中距離防御強化回数
	public int[] ENHANCE_DEF_LONG;                   // 長距離防御強化回数

	/// <summary>
	/// REBUILD_LIMIT is one int for the whole object rather than one per element of the arrays
	/// above.
	/// </summary>
	public int REBUILD_LIMIT;      // 改造上限

	public S_UT_SHIP()
	{
	}

	// デバック表示
	public void Print()
	{
		Debug.Log(UID);
		Debug.Log(KIND_ID);
		Debug.Log(NAME);
		Debug.Log(CONDITION);
		Debug.Log(CREW);
		Debug.Log(STATE);
		Debug.Log(PRESET_FLAG);

		Debug.Log(MAX__PARTS);
		Debug.Log(PARTS1UID);
		Debug.Log(PARTS2UID);
		Debug.Log(PARTS3UID);
		Debug.Log(PARTS4UID);
		Debug.Log(PARTS5UID);
		Debug.Log(PARTS6UID);
		Debug.Log(PARTS7UID);
		Debug.Log(PARTS8UID);

		Debug.Log(SYMBOL_COL);
		Debug.Log(SAIL_COL);
		Debug.Log(BODY_COL);
		Debug.Log(MAX_CARGO);
		Debug.Log(MAX_DURABILITY);
		Debug.Log(MAX_CREW);
		Debug.Log(MAX_CRUSERANGE);
		Debug.Log(ATTACK);
		Debug.Log(DEFENSE);
		Debug.Log(ATTR);
		Debug.Log(CARGO);
		Debug.Log(CRUSERANGE);
		Debug.Log(WAVE_RESIST_VAL);
		Debug.Log(SKILL_ID1);
		Debug.Log(SKILL_ID2);
		Debug.Log(SKILL_ID3);

		Debug.Log(EMBLEM_UID);

		Debug.Log(ENHANCE_NUM);
		Debug.Log(ENHANCE_DUR);
		Debug.Log(ENHANCE_CRUISE);
		Debug.Log(ENHANCE_CARGO);
		Debug.Log(ENHANCE_CREW);
		Debug.Log(ENHANCE_ATTACK);
		Debug.Log(ENHANCE_DEFENCE);
		Debug.Log(ENHANCE_DEF_SHORT);
		Debug.Log(ENHANCE_DEF_MIDDLE);
		Debug.Log(ENHANCE_DEF_LONG);

		Debug.Log(REBUILD_LIMIT);
	}
}
