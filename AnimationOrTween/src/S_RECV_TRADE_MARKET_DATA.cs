/// <summary>
/// Reply to opening a port's market. Parallel arrays with the same prefix are meant to be read by
/// index together, so a maintainer should keep their lengths equal; none of that is checked here.
/// </summary>
public class S_RECV_TRADE_MARKET_DATA : JSONPack
{
	/// <summary>
	/// 港ID
	/// </summary>
	public int PORT_ID;

	/// <summary>
	/// 購入市場在庫 - 物品ID
	/// </summary>
	public ushort[] MARKET_ID;

	/// <summary>
	/// 購入市場在庫 - 物品数
	/// </summary>
	public ushort[] MARKET_NUM;

	/// <summary>
	/// 購入市場在庫 - 買い値
	/// </summary>
	public int[] MARKET_BUY;

	/// <summary>
	/// 交易品在庫 - 物品ID
	/// </summary>
	public ushort[] TRADE_ID;

	/// <summary>
	/// 交易品在庫 - 物品数
	/// </summary>
	public ushort[] TRADE_NUM;

	/// <summary>
	/// 交易品在庫 - 売り値
	/// </summary>
	public int[] TRADE_SELL;

	/// <summary>
	/// 交易品在庫 - 買い値
	/// </summary>
	public int[] TRADE_PURCHASE;

	/// <summary>
	/// 交易品在庫 - 最大コナシ容量
	/// </summary>
	public ushort[] TRADE_MAX_CAPACITY;

	/// <summary>
	/// 港キャラクタ急成長倍率 都市Lv
	/// </summary>
	public byte POINT_BASE_CITY_LV;

	/// <summary>
	/// 港キャラクタ急成長倍率 投資金係数
	/// </summary>
	public ushort POINT_BASE_INVESTMENT;

	/// <summary>
	/// 港キャラクタ急成長倍率 同盟港数
	/// </summary>
	public byte POINT_BASE_ALLIANCE_PORT;

	/// <summary>
	/// 港キャラクタ急成長倍率 親密度
	/// </summary>
	public byte[] POINT_BASE_INTIMACY;

	/// <summary>
	/// 港キャラクタ急成長倍率 単位係数
	/// </summary>
	public ushort POINT_BASE_INVEST_UNIT;

	/// <summary>
	/// クエスト情報 - クエストID
	/// </summary>
	public int[] QUEST_ID;

	/// <summary>
	/// クエスト情報 - 進捗状況
	/// </summary>
	public byte[] QUEST_PROC;

	/// <summary>
	/// クエスト情報 - 結果
	/// </summary>
	public byte[] QUEST_RESULT;

	/// <summary>
	/// クエスト情報 - クエストパラメータ
	/// </summary>
	public ushort[] QUEST_PARAM;

	/// <summary>
	/// クエスト情報 - クリア動機ID
	/// </summary>
	public int[] QUEST_CLEAR_ID;

	/// <summary>
	/// クエスト情報 - 受領日時
	/// </summary>
	public string[] QUEST_ACCEPT_DATE;

	/// <summary>
	/// ファッション調査対象 - 物品ID
	/// </summary>
	public ushort[] FASHION_FASHION_GOODS;

	/// <summary>
	/// ファッション調査対象 - 都市ID
	/// </summary>
	public ushort[] FASHION_FASHION_CITY;

	/// <summary>
	/// ファッション調査対象 - 流行終了日時
	/// </summary>
	public string[] FASHION_FASHION_END_DATE;

	/// <summary>
	/// 不評調査対象 - 物品ID
	/// </summary>
	public ushort[] FASHION_DISREPUTE_GOODS;

	/// <summary>
	/// 不評調査対象 - 都市ID
	/// </summary>
	public ushort[] FASHION_DISREPUTE_CITY;

	/// <summary>
	/// 不評調査対象 - 終了日時
	/// </summary>
	public string[] FASHION_DISREPUTE_END_DATE;

	/// <summary>
	/// ファッション調査追加情報表示 - アイテムID
	/// </summary>
	public int FASHION_INTERVENTION_GOODS_ID;

	/// <summary>
	/// ファッション調査追加情報表示 - 港ID
	/// </summary>
	public int FASHION_POINT_ID;

	/// <summary>
	/// 不評調査追加情報表示 - アイテムID
	/// </summary>
	public int DISREPUTE_INTERVENTION_GOODS_ID;

	/// <summary>
	/// 不評調査追加情報表示 - 港ID
	/// </summary>
	public int DISREPUTE_POINT_ID;

	/// <summary>
	/// 武官 ユニークID
	/// </summary>
	public ulong SKILL_OFFICER_UID;

	/// <summary>
	/// スキル情報 - ID
	/// </summary>
	public ushort SKILL_ID;

	/// <summary>
	/// 資金
	/// </summary>
	public int FASHION_SILVER;

	/// <summary>
	/// 体力
	/// </summary>
	public byte FASHION_VITAL;

	/// <summary>
	/// 調査発生率
	/// </summary>
	public byte FASHION_PROB;

	/// <summary>
	/// 物品ID
	/// </summary>
	public ushort[] ITEM_ID;

	/// <summary>
	/// 物品数
	/// </summary>
	public ushort[] ITEM_NUM;

	/// <summary>
	/// 預入所持数増加数
	/// </summary>
	public ushort LIMITED_ITEM_NUM;

	/// <summary>
	/// イベント 必要体力分
	/// </summary>
	public byte EVENT_NEED_VITAL;

	/// <summary>
	/// 都市アルバムの交易品ユニークID
	/// </summary>
	public ushort[] ALBUM_TRADE_ID;

	/// <summary>
	/// 容量一杯フラグ
	/// </summary>
	public byte FULL_TRADE_FLAG;

	/// <summary>
	/// Wraps the buy-side stock arrays in a view. The arrays are assigned by reference, not copied,
	/// so changes made through the view show up in this reply too.
	/// </summary>
	public S_UT_MARKET GET_MARKET()
	{
		// A null array in the reply stays null in the view, so callers must check before indexing.
		return new S_UT_MARKET()
		{
			ID = MARKET_ID,
			NUM = MARKET_NUM,
			BUY = MARKET_BUY
		};
	}

	/// <summary>
	/// Groups the five trade-goods arrays, which share an index per good: ID, count, sell price,
	/// purchase price and max capacity.
	/// </summary>
	public S_UT_TRADE GET_TRADE()
	{
		return new S_UT_TRADE()
		{
			ID = TRADE_ID,
			NUM = TRADE_NUM,
			SELL = TRADE_SELL,
			PURCHASE = TRADE_PURCHASE,
			MAX_CAPACITY = TRADE_MAX_CAPACITY
		};
	}

	/// <summary>
	/// Collects the growth-rate factors. Only INTIMACY is an array; the rest are single values
	/// copied at call time.
	/// </summary>
	public S_UT_POINT_BASE GET_POINT_BASE()
	{
		return new S_UT_POINT_BASE()
		{
			CITY_LV = POINT_BASE_CITY_LV,
			INVESTMENT = POINT_BASE_INVESTMENT,
			ALLIANCE_PORT = POINT_BASE_ALLIANCE_PORT,
			INTIMACY = POINT_BASE_INTIMACY,
			INVEST_UNIT = POINT_BASE_INVEST_UNIT
		};
	}

	/// <summary>
	/// Quest arrays are read by index together. ACCEPT_DATE stays a raw string and is not parsed
	/// here.
	/// </summary>
	public S_UT_QUEST GET_QUEST()
	{
		return new S_UT_QUEST()
		{
			ID = QUEST_ID,
			PROC = QUEST_PROC,
			RESULT = QUEST_RESULT,
			PARAM = QUEST_PARAM,
			CLEAR_ID = QUEST_CLEAR_ID,
			ACCEPT_DATE = QUEST_ACCEPT_DATE
		};
	}

	/// <summary>
	/// Fashion and disrepute lists are independent and may differ in length. Within each list,
	/// goods, city and end date align by index.
	/// </summary>
	public S_UT_FASHION GET_FASHION()
	{
		return new S_UT_FASHION()
		{
			FASHION_GOODS = FASHION_FASHION_GOODS,
			FASHION_CITY = FASHION_FASHION_CITY,
			FASHION_END_DATE = FASHION_FASHION_END_DATE,
			DISREPUTE_GOODS = FASHION_DISREPUTE_GOODS,
			DISREPUTE_CITY = FASHION_DISREPUTE_CITY,
			DISREPUTE_END_DATE = FASHION_DISREPUTE_END_DATE
		};
	}

	/// <summary>
	/// Items are ID and count pairs sharing an index. LIMITED_ITEM_NUM is not included in this
	/// view.
	/// </summary>
	public S_UT_ITEM GET_ITEM()
	{
		return new S_UT_ITEM()
		{
			ID = ITEM_ID,
			NUM = ITEM_NUM
		};
	}
}
