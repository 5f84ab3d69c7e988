/*
 * Holds invite-list data as public fields with no methods: per-entry arrays for ID, name, level,
 * online and friend, plus one flag.
 */
using UnityEngine;
using Ionic.Zlib;

public class S_RECV_BEGINNER_INVITE_LIST_DATA : JSONPack
{
// 変数宣言コード
	public int[] BEGINNER_INVITE_LIST_ID;
	public string[] BEGINNER_INVITE_LIST_NAME;
	public int[] BEGINNER_INVITE_LIST_LV;
	public int[] BEGINNER_INVITE_LIST_ONLINE;
	public int[] BEGINNER_INVITE_LIST_FRIEND;
	/// <summary>
	/// A single value, not a per-entry array like the fields above.
	/// </summary>
	public int BEGINNER_INVITE_LIST_SUPPORT_FLAG;
}
