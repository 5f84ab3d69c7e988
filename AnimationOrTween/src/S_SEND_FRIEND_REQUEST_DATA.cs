using UnityEngine;

/// <summary>
/// Pairs a byte REQUEST code with an int TARGET_PLAYER id.
/// </summary>
public class S_SEND_FRIEND_REQUEST_DATA:JSONPack
{
	public byte REQUEST;
	public int TARGET_PLAYER;
}
