/*
 * Holds four groups of arrays, told apart by the prefixes BLOCK_, TWEET_, NOTICE_TWEET_ and
 * FRIEND_. Each getter builds a new S_UT_ object from one group only and drops the prefix. The
 * getters share no state and can be called in any order. GET_BLOCK matches
 * S_RECV_BLOCK_LIST_DATA.GET_BLOCK line for line.
 */
using UnityEngine;

public class S_RECV_BLOCK_REQUEST_DATA : JSONPack
{
	public ulong[] BLOCK_PLAYER_ID;
	public string[] BLOCK_NAME;
	public ushort[] BLOCK_LEVEL;
	public byte[] BLOCK_STATUS;
	public byte[] BLOCK_ONLINE_STATUS;
	public ulong[] TWEET_TARGET_ID;
	public string[] TWEET_CONTENT;
	public string[] NOTICE_TWEET_CONTENT;
	public string[] NOTICE_TWEET_END_DATE;
	public ulong[] FRIEND_PLAYER_ID;
	public string[] FRIEND_NAME;
	public ushort[] FRIEND_LEVEL;
	public byte[] FRIEND_STATUS;
	public byte[] FRIEND_ONLINE_STATUS;
	public S_RECV_BLOCK_REQUEST_DATA()
	{

	}
	public S_UT_BLOCK GET_BLOCK()
	{
		S_UT_BLOCK data = new S_UT_BLOCK();
		data.PLAYER_ID = BLOCK_PLAYER_ID;
		data.NAME = BLOCK_NAME;
		data.LEVEL = BLOCK_LEVEL;
		data.STATUS = BLOCK_STATUS;
		data.ONLINE_STATUS = BLOCK_ONLINE_STATUS;
		return data;
	}
	/// <summary>
	/// Takes only the TWEET_ pair; the NOTICE_TWEET_ arrays are a separate group, read through
	/// GET_NOTICE_TWEET.
	/// </summary>
	public S_UT_TWEET GET_TWEET()
	{
		S_UT_TWEET data = new S_UT_TWEET();
		data.TARGET_ID = TWEET_TARGET_ID;
		data.CONTENT = TWEET_CONTENT;
		return data;
	}
	/// <summary>
	/// END_DATE is passed on as the string it holds, and nothing here parses it.
	/// </summary>
	public S_UT_NOTICE_TWEET GET_NOTICE_TWEET()
	{
		S_UT_NOTICE_TWEET data = new S_UT_NOTICE_TWEET();
		data.CONTENT = NOTICE_TWEET_CONTENT;
		data.END_DATE = NOTICE_TWEET_END_DATE;
		return data;
	}
	public S_UT_FRIEND GET_FRIEND()
	{
		S_UT_FRIEND data = new S_UT_FRIEND();
		data.PLAYER_ID = FRIEND_PLAYER_ID;
		data.NAME = FRIEND_NAME;
		data.LEVEL = FRIEND_LEVEL;
		data.STATUS = FRIEND_STATUS;
		data.ONLINE_STATUS = FRIEND_ONLINE_STATUS;
		return data;
	}

}
