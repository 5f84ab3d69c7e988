/*
 * Carries a LOGIN_NAME string, a bool LOGIN_STATE and a byte DERIVATION.
 */
using UnityEngine;

public class S_SEND_LOGIN_DATA:JSONPack
{
	public string LOGIN_NAME;
	public bool LOGIN_STATE;
	public byte DERIVATION;
}
