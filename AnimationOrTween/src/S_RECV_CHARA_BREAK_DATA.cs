/// -----------------------------------------------------------------
public class S_RECV_CHARA_BREAK_DATA : JSONPack
{
	/// <summary>カードUID</summary>
	public ulong UID;

	/// <summary>// ユーザーの保持していた全カード余剰カード分も含める</summary>
	public ulong[] CARD_UID;

	/// <summary>カードマスタID// ユーザーの保持していた全カード余剰カード分も含める</summary>
	public int[] CARD_ID;

	/// <summary>キャラクターのレベル// ユーザーの保持していた全カード余剰カード分も含める</summary>
	public byte[] CARD_LV;

	/// <summary>ブレイク回数// ユーザーの保持していた全カード余剰カード分も含める</summary>
	public byte[] CARD_BREAK_COUNT;

	/// <summary>// ユーザーの保持していた全カード余剰カード分も含める</summary>
	public byte[] CARD_DEEDS;

	/// <summary>累計獲得経験値// ユーザーの保持していた全カード余剰カード分も含める</summary>
	public ushort[] CARD_EXP;

	/// <summary>艦船の必殺技ID// ユーザーの保持していた全カード余剰カード分も含める</summary>
	public ushort[] CARD_SKILL;

	/// <summary>必殺技スキルレベル// ユーザーの保持していた全カード余剰カード分も含める</summary>
	public byte[] CARD_SKILL_LV;

	/// <summary>特殊フラグ(プリズム艦) 0:プリズム艦ではない 1:プリズム艦// ユーザーの保持していた全カード余剰カード分も含める</summary>
	public byte[] CARD_FLAG;

	/// <summary>ドロップ倍化フラグ0:ドロップ増加無し1:増加有り// ユーザーの保持していた全カード余剰カード分も含める</summary>
	public byte[] CARD_BONUS;

	/// <summary>轟沈時鋼材回収量// ユーザーの保持していた全カード余剰カード分も含める</summary>
	public byte[] CARD_BRING_COST;

	/// <summary>覚醒に必要な銀貨数// ユーザーの保持していた全カード余剰カード分も含める</summary>
	public int[] CARD_AWAKE_COST;

	/// <summary>出撃演出_ラストブレイク時にNPの上限が上昇する量// ユーザーの保持していた全カード余剰カード分も含める</summary>
	public ushort[] CARD_FIRE_NP;

	/// <summary>カードロックフラグ 0:ロック無し 1:ロック有り</summary>
	public byte[] CARD_LOCK_FLAG;

	/// <summary>スキルポイント(ブレイク後にリセットされる) 0～10//スキルポイント</summary>
	public byte[] CARD_SKILL_POINT;

	/// <summary>装備済みフラグ。同一装備の変更が入るので、付け外し時の連続操作をブロックしたい。クライアントでもチェックする。旗艦で発動完了時にセットするフラグ。ついで装備だと1が飛んで2になる。装備有り=1,装備無し=2</summary>
	public byte[] CARD_PRESET_FLAG;

	/// <summary>有効期限なしは0をセット</summary>
	public int[] CARD_TMSTAMP;

	/// <summary> ユーザーのアイテムリスト </summary>
	public ushort[] ITEM_ID;

	/// <summary> ユーザーのアイテムリスト </summary>
	public ushort[] ITEM_NUM;

	/// <summary>
	/// Only runs the JSONPack constructor; the CARD_ and ITEM_ arrays hold null until set, and
	/// neither getter below substitutes empty arrays.
	/// </summary>
	public S_RECV_CHARA_BREAK_DATA() : base() { }

	/// <summary>
	/// カード構造体の取得
	/// </summary>
	/// <returns></returns>
	public S_UT_CARD GET_CARD()
	{
		// Returns a new S_UT_CARD whose seventeen array members are the same arrays as the CARD_
		// fields, not copies, so changing an element through the result changes this packet as
		// well. No lengths are checked, so entry i lines up across the arrays only if the side
		// that filled them made it so.
		return new S_UT_CARD()
		{
			UID						= CARD_UID,
			ID						= CARD_ID,
			LV						= CARD_LV,
			BREAK_COUNT				= CARD_BREAK_COUNT,
			DEEDS					= CARD_DEEDS,
			EXP						= CARD_EXP,
			SKILL					= CARD_SKILL,
			SKILL_LV				= CARD_SKILL_LV,
			FLAG					= CARD_FLAG,
			BONUS					= CARD_BONUS,
			BRING_COST				= CARD_BRING_COST,
			AWAKE_COST 				= CARD_AWAKE_COST,
			FIRE_NP					= CARD_FIRE_NP,
			LOCK_FLAG				= CARD_LOCK_FLAG,
			SKILL_POINT				= CARD_SKILL_POINT,
			PRESET_FLAG				= CARD_PRESET_FLAG,
			TMSTAMP					= CARD_TMSTAMP,		};
	}

	/// <summary>
	/// アイテム構造体の取得
	/// </summary>
	/// <returns></returns>
	public S_UT_ITEM GET_ITEM()
	{
		// Pairs ITEM_ID and ITEM_NUM into a new S_UT_ITEM by reference. Both are ushort arrays, so
		// a count read from NUM is at most 65535, and a field that was never set reaches the
		// result as null.
		return new S_UT_ITEM()
		{
			ID						= ITEM_ID,
			NUM						= ITEM_NUM,
		};
	}
}
