/*
 * Carries a single VERSION string, which is null until the caller sets it.
 */
using UnityEngine;

public class S_SEND_HEART_BEAT_DATA:JSONPack
{
	public string VERSION;
}
