/*
 * Holds reward, recipe and sauce arrays plus one cookbook count; it has no methods.
 */
using UnityEngine;

public class S_RECV_EVENT_CATE_DIG_END_DATA : JSONPack
{
	public byte[] REWARD_TYPE;
	public int[] REWARD_ID;
	public int[] REWARD_COUNT;
	public int[] RECIPE_ID;
	public int[] RECIPE_PROGRESS;
	public int[] SAUCE_COUNT;
	public int COOK_BOOK_COUNT;
}
