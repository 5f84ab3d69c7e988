/*
 * Carries one byte DIG_RETRY, which is zero until the caller sets it.
 */
using UnityEngine;

public class S_SEND_DIG_MORE_DATA:JSONPack
{
	public byte DIG_RETRY;
}
