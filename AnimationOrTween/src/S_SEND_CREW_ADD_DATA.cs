/*
 * Carries one int CREW_NUM, which, being signed, can hold negative values.
 */
using UnityEngine;

public class S_SEND_CREW_ADD_DATA:JSONPack
{
	public int CREW_NUM;
}
