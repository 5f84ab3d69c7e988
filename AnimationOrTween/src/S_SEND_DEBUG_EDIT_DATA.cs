/*
 * Carries a byte TYPE together with a byte array UPDATE and a string array PARAM.
 */
using UnityEngine;

public class S_SEND_DEBUG_EDIT_DATA:JSONPack
{
	public byte TYPE;
	public byte[] UPDATE  ;
	public string[] PARAM;
}
