/// <summary>
/// Reply after a trade completes. Views share the reply's arrays by reference; scalar fields are
/// copied into each view when it is built.
/// </summary>
public class S_RECV_TRADE_PROCESS_DATA : JSONPack
{
	/// <summary>
	/// i子^UoΆi - iίID
	/// </summary>
	public ushort[] TRADE_ID;
	/// <summary>
	/// i子^UoΆi - iίΰ
	/// </summary>
	public ushort[] TRADE_NUM;
	/// <summary>
	/// i子^UoΆi - Ιθl
	/// </summary>
	public int[] TRADE_SELL;
	/// <summary>
	/// i子^UoΆi - rθl
	/// </summary>
	public int[] TRADE_PURCHASE;
	/// <summary>
	/// i子^UoΆi - Εe¬Κ
	/// </summary>
	public ushort[] TRADE_MAX_CAPACITY;
	/// <summary>
	/// sΤpxΆi - IiID
	/// </summary>
	public ushort[] MARKET_ID;
	/// <summary>
	/// sΤpxΆi - Iiΰ
	/// </summary>
	public ushort[] MARKET_NUM;
	/// <summary>
	/// sΤpxΆi - rθl
	/// </summary>
	public int[] MARKET_BUY;
	/// <summary>
	/// Nest - QXgID
	/// </summary>
	public int[] QUEST_ID;
	/// <summary>
	/// Nest - iinσ
	/// </summary>
	public byte[] QUEST_PROC;
	/// <summary>
	/// Nest - Κ
	/// </summary>
	public byte[] QUEST_RESULT;
	/// <summary>
	/// Nest - QXgpE^
	/// </summary>
	public ushort[] QUEST_PARAM;
	/// <summary>
	/// Nest - NAnIID
	/// </summary>
	public int[] QUEST_CLEAR_ID;
	/// <summary>
	/// Nest - σϊ
	/// </summary>
	public string[] QUEST_ACCEPT_DATE;
	/// <summary>
	/// ΰu
	/// </summary>
	public int SILVER;
	/// <summary>
	/// Cxε@Lv
	/// </summary>
	public byte LV_UP_LEVEL;
	/// <summary>
	/// Cxε@y - κέʊ
	/// </summary>
	public int LV_UP_WATER_NOW;
	/// <summary>
	/// Cxε@y - κέXΚ
	/// </summary>
	public int LV_UP_WATER_MAX;
	/// <summary>
	/// Cxε@y - κέ½―
	/// </summary>
	public int LV_UP_WATER_TO_RECOVER;
	/// <summary>
	/// Cxε@H - HΚ
	/// </summary>
	public byte LV_UP_FOOD_NOW;
	/// <summary>
	/// Cxε@H - HXΚ
	/// </summary>
	public byte LV_UP_FOOD_MAX;
	/// <summary>
	/// Cxε@ΰι - Hituͺ½
	/// </summary>
	public ushort LV_UP_DIG_POINT;
	/// <summary>
	/// Ίυ ιeBjAID
	/// </summary>
	public ulong SKILL_OFFICER_UID;
	/// <summary>
	/// XLΆi - ID
	/// </summary>
	public ushort SKILL_ID;
	/// <summary>
	/// δ
	/// </summary>
	public int TOTAL_COST;
	/// <summary>
	/// ζθΰ
	/// </summary>
	public int TOTAL_SALE;
	/// <summary>
	/// IvtΑ
	/// </summary>
	public int TOTAL_PROFIT;
	/// <summary>
	/// s OΘOo
	/// </summary>
	public byte[] LOG_RESULT_LEVEL;
	/// <summary>
	/// vfoΚo
	/// </summary>
	public int[] LOG_RESULT_EXP;
	/// <summary>
	/// ioΚo
	/// </summary>
	public int[] LOG_RESULT_LOT_POINT;
	/// <summary>
	/// foΚo
	/// </summary>
	public int[] LOG_RESULT_MATERIAL;
	/// <summary>
	/// ΰι foΚo
	/// </summary>
	public int[] LOG_RESULT_DIG_POINT;
	/// <summary>
	/// HUΊstO
	/// </summary>
	public ushort[] LOG_RESULT_EQUIP_BEFORE;
	/// <summary>
	/// HUΊst
	/// </summary>
	public ushort[] LOG_RESULT_EQUIP_AFTER;
	/// <summary>
	/// ACeID
	/// </summary>
	public ushort[] LOG_RESULT_ITEM_ID_GET;
	/// <summary>
	/// ACeΐ
	/// </summary>
	public ushort[] LOG_RESULT_ITEM_NUM_GET;
	/// <summary>
	/// gpACeID
	/// </summary>
	public ushort[] LOG_RESULT_ITEM_ID_USE;
	/// <summary>
	/// ό ID
	/// </summary>
	public int LOG_RESULT_POINT_ID;
	/// <summary>
	/// [kΆi - IiNnus
	/// </summary>
	public int LOG_RESULT_QUEST_ID;
	/// <summary>
	/// [kΆi - IiNnus½―
	/// </summary>
	public int[] LOG_RESULT_FIND_POINT;
	/// <summary>
	/// v[g@Q[gίέl[Έt
	/// </summary>
	public byte LOG_RESULT_PRESENT;
	/// <summary>
	/// ChOΆi - HΚ
	/// </summary>
	public byte[] LOG_RESULT_FOOD;
	/// <summary>
	/// ChOΆi - CΜΜvpof
	/// </summary>
	public byte[] LOG_RESULT_SHIP_HP;
	/// <summary>
	/// ChOΆi - Cέζl
	/// </summary>
	public ushort[] LOG_RESULT_SHIP_SAILOR;
	/// <summary>
	/// σΉͺJ[h
	/// </summary>
	public ushort LOG_RESULT_REWARD_CARD;
	/// <summary>
	/// Nb`i½γ`XϊΤσ
	/// </summary>
	public string VICTORY_CHANCE_TIME;
	/// <summary>
	/// Nb`i½γ`XϊΤσ^Cv
	/// </summary>
	public byte VICTORY_CHANCE_TYPE;
	/// <summary>
	/// Nb`i½γ`XϋίΤσt
	/// </summary>
	public byte VICTORY_CHANCE_FLAG;
	/// <summary>
	/// Nb`i½γ`X\ρAEgJEg
	/// </summary>
	public byte VICTORY_CHANCE_COUNTER;
	/// <summary>
	/// σiΪσΖλΤσ
	/// </summary>
	public int NOTICE_BUNDLE_REWARD_NUM;
	/// <summary>
	/// sΤi - ESΕν
	/// </summary>
	public ushort[] ALBUM_TRADE_ID;
	/// <summary>
	/// _____Ρi½γ`XϊΤσζΎ "jΘξ_
	/// </summary>
	public ushort COMPETITION_POINT_BASE;
	/// <summary>
	/// _____Ρi½γ`XϊΤσζΎ `{⊥j
	/// </summary>
	public byte COMPETITION_POINT_BONUS;
	/// <summary>
	/// _____Ρi½γ`XϊΤσζΎ _θζΎξ_j
	/// </summary>
	public ushort COMPETITION_POINT_GET;
	/// <summary>
	/// _____Ρi½γ`XϊΤσζΎ `vj
	/// </summary>
	public uint COMPETITION_POINT_TOTAL;
	/// <summary>
	/// _____Ρi½γ`XϊΤσζΎ ​{{i¨j
	/// </summary>
	public int BEGINNER_CHALLENGE_NINA_FLAG;
	/// <summary>
	/// XLΆi - XLJ[hID
	/// </summary>
	public int SKILL_CARD_ID;
	/// <summary>
	/// XLΆi - XLxΈl
	/// </summary>
	public int SKILL_LV;
	/// <summary>
	/// ό υu—p
	/// </summary>
	public byte IS_RENTAL_OFFICER;

	/// <summary>
	/// Same grouping as the market reply, so code taking S_UT_TRADE works for both replies.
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
	/// The buy-side view mirrors the one built from the market reply.
	/// </summary>
	public S_UT_MARKET GET_MARKET()
	{
		return new S_UT_MARKET()
		{
			ID = MARKET_ID,
			NUM = MARKET_NUM,
			BUY = MARKET_BUY
		};
	}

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
	/// Level-up values are scalars copied at call time, so later changes to this reply are not seen
	/// by an already built view.
	/// </summary>
	public S_UT_LV_UP GET_LV_UP()
	{
		return new S_UT_LV_UP()
		{
			LEVEL = LV_UP_LEVEL,
			WATER_NOW = LV_UP_WATER_NOW,
			WATER_MAX = LV_UP_WATER_MAX,
			WATER_TO_RECOVER = LV_UP_WATER_TO_RECOVER,
			FOOD_NOW = LV_UP_FOOD_NOW,
			FOOD_MAX = LV_UP_FOOD_MAX,
			DIG_POINT = LV_UP_DIG_POINT
		};
	}

	/// <summary>
	/// Log arrays keep their own lengths, and scalars such as POINT_ID, QUEST_ID, PRESENT and
	/// REWARD_CARD sit beside them. EQUIP_BEFORE and EQUIP_AFTER are read by index as pairs, as are
	/// ITEM_ID_GET and ITEM_NUM_GET.
	/// </summary>
	public S_UT_LOG_RESULT GET_LOG_RESULT()
	{
		return new S_UT_LOG_RESULT()
		{
			LEVEL = LOG_RESULT_LEVEL,
			EXP = LOG_RESULT_EXP,
			LOT_POINT = LOG_RESULT_LOT_POINT,
			MATERIAL = LOG_RESULT_MATERIAL,
			DIG_POINT = LOG_RESULT_DIG_POINT,
			EQUIP_BEFORE = LOG_RESULT_EQUIP_BEFORE,
			EQUIP_AFTER = LOG_RESULT_EQUIP_AFTER,
			ITEM_ID_GET = LOG_RESULT_ITEM_ID_GET,
			ITEM_NUM_GET = LOG_RESULT_ITEM_NUM_GET,
			ITEM_ID_USE = LOG_RESULT_ITEM_ID_USE,
			POINT_ID = LOG_RESULT_POINT_ID,
			QUEST_ID = LOG_RESULT_QUEST_ID,
			FIND_POINT = LOG_RESULT_FIND_POINT,
			PRESENT = LOG_RESULT_PRESENT,
			FOOD = LOG_RESULT_FOOD,
			SHIP_HP = LOG_RESULT_SHIP_HP,
			SHIP_SAILOR = LOG_RESULT_SHIP_SAILOR,
			REWARD_CARD = LOG_RESULT_REWARD_CARD
		};
	}

	/// <summary>
	/// TOTAL is a uint while BASE and GET are ushort, so a running total can exceed what a single
	/// award can hold.
	/// </summary>
	public S_UT_COMPETITION_POINT GET_COMPETITION_POINT()
	{
		return new S_UT_COMPETITION_POINT()
		{
			BASE = COMPETITION_POINT_BASE,
			BONUS = COMPETITION_POINT_BONUS,
			GET = COMPETITION_POINT_GET,
			TOTAL = COMPETITION_POINT_TOTAL
		};
	}
}
