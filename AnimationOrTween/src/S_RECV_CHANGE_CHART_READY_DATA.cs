/// <summary>
/// Reply sent when the sea chart opens. LAPIS is not mapped into any record and is read from the
/// reply directly.
/// </summary>
public class S_RECV_CHANGE_CHART_READY_DATA : JSONPack
{
	/// <summary>
	/// 海図のスロット
	/// </summary>
	public byte[] SEAMAP_SLOT;

	/// <summary>
	/// 配置しているスタック
	/// </summary>
	public short[] SEAMAP_STACK_STACK;

	/// <summary>
	/// 現在のラピス所持数
	/// </summary>
	public ushort LAPIS;

	/// <summary>
	/// 海図ID
	/// </summary>
	public ushort[] CHARTDATA_ID;

	/// <summary>
	/// ポイント進行フラグ
	/// </summary>
	public byte[] CHARTDATA_FLAG;

	/// <summary>
	/// 危険度
	/// </summary>
	public byte[] CHARTDATA_DANGER;

	/// <summary>
	/// 制海権フラグ
	/// </summary>
	public byte[] CHARTDATA_DOMINATION_FLAG;

	/// <summary>
	/// 制海権勢力度
	/// </summary>
	public byte[] CHARTDATA_DOMINATION_DEGREE;

	/// <summary>
	/// トレジャーマップID
	/// </summary>
	public ushort[] TREASURE_MAP_ID;

	/// <summary>
	/// 海図ID
	/// </summary>
	public ushort[] TREASURE_MAP_CHART_ID;

	/// <summary>
	/// グレード
	/// </summary>
	public byte[] TREASURE_MAP_GRADE;

	/// <summary>
	/// お宝種類
	/// </summary>
	public byte[] TREASURE_MAP_TREASURE_KIND;

	/// <summary>
	/// お宝名1
	/// </summary>
	public ushort[] TREASURE_MAP_TREASURE_ID1;

	/// <summary>
	/// お宝名2
	/// </summary>
	public ushort[] TREASURE_MAP_TREASURE_ID2;

	/// <summary>
	/// お宝名3
	/// </summary>
	public ushort[] TREASURE_MAP_TREASURE_ID3;

	/// <summary>
	/// お宝名4
	/// </summary>
	public ushort[] TREASURE_MAP_TREASURE_ID4;

	/// <summary>
	/// お宝名5
	/// </summary>
	public ushort[] TREASURE_MAP_TREASURE_ID5;

	/// <summary>
	/// フェイクフラグ
	/// </summary>
	public byte[] TREASURE_MAP_FAKE_FLAG;

	/// <summary>
	/// ステータス
	/// </summary>
	public byte[] TREASURE_MAP_STATUS;

	/// <summary>
	/// トレジャーマップ発見時刻
	/// </summary>
	public string[] TREASURE_MAP_FIND_DATE;

	/// <summary>
	/// 海点
	/// </summary>
	public ushort[] TREASURE_MAP_POINT_ID;

	/// <summary>
	/// 引き上げ進捗
	/// </summary>
	public byte[] TREASURE_MAP_SALVAGE_PROGRESS;

	/// <summary>
	/// 入手した手段
	/// </summary>
	public byte[] TREASURE_MAP_OBTAIN_REASON_ID;

	/// <summary>
	/// 最新で見つけた宝かどうか
	/// </summary>
	public byte[] TREASURE_MAP_LATEST_FLAG;

	/// <summary>
	/// 発見したクエストID
	/// </summary>
	public int[] TREASURE_MAP_QUEST_ID;


	public S_RECV_CHANGE_CHART_READY_DATA ()
	{
	}

	/// <summary>
	/// Only SLOT goes into S_UT_SEAMAP. The stack values are returned separately by
	/// GET_SEAMAP_STACK.
	/// </summary>
	public S_UT_SEAMAP GET_SEAMAP ()
	{
		S_UT_SEAMAP ut = new S_UT_SEAMAP ();
		ut.SLOT = this.SEAMAP_SLOT;
		return ut;
	}

	/// <summary>
	/// STACK is short, so unlike the other ID columns it can hold negative values.
	/// </summary>
	public S_UT_SEAMAP_STACK GET_SEAMAP_STACK ()
	{
		S_UT_SEAMAP_STACK ut = new S_UT_SEAMAP_STACK ();
		ut.STACK = this.SEAMAP_STACK_STACK;
		return ut;
	}

	/// <summary>
	/// The CHARTDATA_ arrays are parallel per chart entry, and index i across them describes one
	/// chart.
	/// </summary>
	public S_UT_CHARTDATA GET_CHARTDATA ()
	{
		S_UT_CHARTDATA ut = new S_UT_CHARTDATA ();
		ut.ID = this.CHARTDATA_ID;
		ut.FLAG = this.CHARTDATA_FLAG;
		ut.DANGER = this.CHARTDATA_DANGER;
		ut.DOMINATION_FLAG = this.CHARTDATA_DOMINATION_FLAG;
		ut.DOMINATION_DEGREE = this.CHARTDATA_DOMINATION_DEGREE;
		return ut;
	}

	/// <summary>
	/// Each TREASURE_MAP_ array is one column, and index i across all seventeen columns is one map.
	/// TREASURE_ID1 to TREASURE_ID5 are five separate columns, not one array per map, so reading
	/// map i means taking element i from each.
	/// </summary>
	public S_UT_TREASURE_MAP GET_TREASURE_MAP ()
	{
		S_UT_TREASURE_MAP ut = new S_UT_TREASURE_MAP ();
		ut.ID = this.TREASURE_MAP_ID;
		ut.CHART_ID = this.TREASURE_MAP_CHART_ID;
		ut.GRADE = this.TREASURE_MAP_GRADE;
		ut.TREASURE_KIND = this.TREASURE_MAP_TREASURE_KIND;
		ut.TREASURE_ID1 = this.TREASURE_MAP_TREASURE_ID1;
		ut.TREASURE_ID2 = this.TREASURE_MAP_TREASURE_ID2;
		ut.TREASURE_ID3 = this.TREASURE_MAP_TREASURE_ID3;
		ut.TREASURE_ID4 = this.TREASURE_MAP_TREASURE_ID4;
		ut.TREASURE_ID5 = this.TREASURE_MAP_TREASURE_ID5;
		ut.FAKE_FLAG = this.TREASURE_MAP_FAKE_FLAG;
		ut.STATUS = this.TREASURE_MAP_STATUS;
		ut.FIND_DATE = this.TREASURE_MAP_FIND_DATE;
		ut.POINT_ID = this.TREASURE_MAP_POINT_ID;
		ut.SALVAGE_PROGRESS = this.TREASURE_MAP_SALVAGE_PROGRESS;
		ut.OBTAIN_REASON_ID = this.TREASURE_MAP_OBTAIN_REASON_ID;
		ut.LATEST_FLAG = this.TREASURE_MAP_LATEST_FLAG;
		ut.QUEST_ID = this.TREASURE_MAP_QUEST_ID;
		return ut;
	}

}
