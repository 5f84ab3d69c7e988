/// <summary>
/// Reply sent when a dig starts. The DIG_MAP_ arrays are per entry, and the ST_, COUNTER and
/// GOLD_RASH fields are single values.
/// </summary>
public class S_RECV_DIG_START_DATA : JSONPack
{
	/// <summary>
	/// 探索タイプ
	/// </summary>
	public byte[] DIG_MAP_TYPE;

	/// <summary>
	/// 出現したモンスターマスタID
	/// </summary>
	public ushort[] DIG_MAP_ID;

	/// <summary>
	/// 発見時の雰囲気
	/// </summary>
	public byte[] DIG_MAP_HINT;

	/// <summary>
	/// 見つけた意外との結果
	/// </summary>
	public ushort[] DIG_MAP_RESULT;

	/// <summary>
	/// 展開されているスキルが消える
	/// </summary>
	public byte DIG_MAP_COUNTER;

	/// <summary>
	/// スペシャル訓練の掛かる先のorderID
	/// </summary>
	public byte DIG_MAP_ST_ORDER_ID;

	/// <summary>
	/// スペシャル訓練
	/// </summary>
	public ushort DIG_MAP_ST_SKILL_ID;

	/// <summary>
	/// スペシャル訓練ランク
	/// </summary>
	public byte DIG_MAP_ST_SKILL_LV;

	/// <summary>
	/// ORDER ID
	/// </summary>
	public byte[] DIG_MAP_ORDER_ID;

	/// <summary>
	/// スロットID
	/// </summary>
	public byte[] DIG_MAP_SKILL_SLOT;

	/// <summary>
	/// 掘スキル
	/// </summary>
	public ushort[] DIG_MAP_SKILL_ID;

	/// <summary>
	/// 掘スキルランク
	/// </summary>
	public byte[] DIG_MAP_SKILL_LV;

	/// <summary>
	/// 大判振る舞い時の表示の有無
	/// </summary>
	public byte DIG_MAP_GOLD_RASH;

	/// <summary>
	/// EVENT用遺跡ID
	/// </summary>
	public int RUIN_ID;

	/// <summary>
	/// シーラ現在値
	/// </summary>
	public ushort WATER_NOW;

	/// <summary>
	/// アイテムID
	/// </summary>
	public ushort[] ITEM_ID;

	/// <summary>
	/// アイテム数
	/// </summary>
	public ushort[] ITEM_NUM;


	public S_RECV_DIG_START_DATA ()
	{
	}

	/// <summary>
	/// Mixes per-entry arrays with scalars, so COUNTER, ST_ORDER_ID, ST_SKILL_ID, ST_SKILL_LV and
	/// GOLD_RASH apply to the whole map, not to any one index. RUIN_ID and WATER_NOW are not put
	/// into this record and are read from the reply directly.
	/// </summary>
	public S_UT_DIG_MAP GET_DIG_MAP ()
	{
		S_UT_DIG_MAP ut = new S_UT_DIG_MAP ();
		ut.TYPE = this.DIG_MAP_TYPE;
		ut.ID = this.DIG_MAP_ID;
		ut.HINT = this.DIG_MAP_HINT;
		ut.RESULT = this.DIG_MAP_RESULT;
		ut.COUNTER = this.DIG_MAP_COUNTER;
		ut.ST_ORDER_ID = this.DIG_MAP_ST_ORDER_ID;
		ut.ST_SKILL_ID = this.DIG_MAP_ST_SKILL_ID;
		ut.ST_SKILL_LV = this.DIG_MAP_ST_SKILL_LV;
		ut.ORDER_ID = this.DIG_MAP_ORDER_ID;
		ut.SKILL_SLOT = this.DIG_MAP_SKILL_SLOT;
		ut.SKILL_ID = this.DIG_MAP_SKILL_ID;
		ut.SKILL_LV = this.DIG_MAP_SKILL_LV;
		ut.GOLD_RASH = this.DIG_MAP_GOLD_RASH;
		return ut;
	}

	/// <summary>
	/// Same item pairing as the other replies: index i of ID and NUM is one item.
	/// </summary>
	public S_UT_ITEM GET_ITEM ()
	{
		S_UT_ITEM ut = new S_UT_ITEM ();
		ut.ID = this.ITEM_ID;
		ut.NUM = this.ITEM_NUM;
		return ut;
	}

}
