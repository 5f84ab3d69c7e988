/*
 * Holds the reply to the cooking ingredient refill request as flat, prefixed fields, and offers
 * getters that regroup them into shared structures: CATE_INFO_ fields into S_UT_CATE_INFO, ITEM_
 * into S_UT_ITEM, TRADE_ into S_UT_TRADE, CATE_STORAGE_ into S_UT_CATE_STORAGE and SYSTEM_ into
 * S_UT_SYSTEM. Each getter builds a fresh object on every call and only copies fields across, with
 * no validation or conversion. COOKING_ROOM_POINT_ID is used by no getter and has to be read
 * directly.
 */
using UnityEngine;

//----------------------------------------
// %S_RECV_EVENT_CATE_COOKING_READY_DATA
// 
// 料理の材料補充通信のレスポンス
//----------------------------------------
public class S_RECV_EVENT_CATE_COOKING_READY_DATA : JSONPack
{
	public int COOKING_ROOM_POINT_ID;	// クッキングクエストのポイントID
	public int CATE_INFO_RECIPE_ID;
	public string CATE_INFO_COOKING_BEGIN_TIME;
	public int CATE_INFO_EVO_PROCESS;
	public int CATE_INFO_COOKING_RECIPE_ID;
	public int[] CATE_INFO_SAUCE_COUNT;
	public int CATE_INFO_SPEED_UP_CNT;
	public int CATE_INFO_SPEED_UP_ITEM_USED;
	public byte CATE_INFO_FINISH_FLAG;
	public byte CATE_INFO_COMPLETE_FLAG;
	public ushort[] ITEM_ID;
	public ushort[] ITEM_NUM;
	public ushort[] TRADE_ID;
	public ushort[] TRADE_NUM;
	public int[] TRADE_SELL;
	public int[] TRADE_PURCHASE;
	public ushort[] TRADE_MAX_CAPACITY;
	public ushort[] CATE_STORAGE_ID;
	public ushort[] CATE_STORAGE_NUM;
	public int[] CATE_STORAGE_SELL;
	public int[] CATE_STORAGE_PURCHASE;
	public string SYSTEM_SERVER_TIME;
	public byte SYSTEM_SERIAL_ENABLE;
	public byte SYSTEM_CPU_32BIT_LIMIT;
	/// <summary>
	/// Carries all nine CATE_INFO_ fields over, so a new CATE_INFO_ field added above needs a
	/// matching line here or it will never reach S_UT_CATE_INFO.
	/// </summary>
	public S_UT_CATE_INFO GET_CATE_INFO()
	{
		var tmp = new S_UT_CATE_INFO();
		tmp.RECIPE_ID = CATE_INFO_RECIPE_ID;
		tmp.COOKING_BEGIN_TIME = CATE_INFO_COOKING_BEGIN_TIME;
		tmp.EVO_PROCESS = CATE_INFO_EVO_PROCESS;
		tmp.COOKING_RECIPE_ID = CATE_INFO_COOKING_RECIPE_ID;
		tmp.SAUCE_COUNT = CATE_INFO_SAUCE_COUNT;
		tmp.SPEED_UP_CNT = CATE_INFO_SPEED_UP_CNT;
		tmp.SPEED_UP_ITEM_USED = CATE_INFO_SPEED_UP_ITEM_USED;
		tmp.FINISH_FLAG = CATE_INFO_FINISH_FLAG;
		tmp.COMPLETE_FLAG = CATE_INFO_COMPLETE_FLAG;

		return tmp;
    }
	public S_UT_ITEM GET_ITEM()
	{
		var tmp = new S_UT_ITEM();
		tmp.ID = ITEM_ID;
		tmp.NUM = ITEM_NUM;

		return tmp;
    }
	/// <summary>
	/// The five TRADE_ arrays are handed over as received, and nothing here checks that their
	/// lengths agree.
	/// </summary>
	public S_UT_TRADE GET_TRADE()
	{
		var tmp = new S_UT_TRADE();
		tmp.ID = TRADE_ID;
		tmp.NUM = TRADE_NUM;
		tmp.SELL = TRADE_SELL;
		tmp.PURCHASE = TRADE_PURCHASE;
		tmp.MAX_CAPACITY = TRADE_MAX_CAPACITY;

		return tmp;
    }
	public S_UT_CATE_STORAGE GET_CATE_STORAGE()
	{
		var tmp = new S_UT_CATE_STORAGE();
		tmp.ID = CATE_STORAGE_ID;
		tmp.NUM = CATE_STORAGE_NUM;
		tmp.SELL = CATE_STORAGE_SELL;
		tmp.PURCHASE = CATE_STORAGE_PURCHASE;

		return tmp;
    }
	public S_UT_SYSTEM GET_SYSTEM()
	{
		var tmp = new S_UT_SYSTEM();
		tmp.SERVER_TIME = SYSTEM_SERVER_TIME;
		tmp.SERIAL_ENABLE = SYSTEM_SERIAL_ENABLE;
		tmp.CPU_32BIT_LIMIT = SYSTEM_CPU_32BIT_LIMIT;

		return tmp;
    }
}
