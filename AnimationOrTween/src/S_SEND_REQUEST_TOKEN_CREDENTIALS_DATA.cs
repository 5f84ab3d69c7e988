using UnityEngine;


/// <summary>
/// Carries SESSION_TOKEN and VERIFIER strings, both null until assigned.
/// </summary>
public class S_SEND_REQUEST_TOKEN_CREDENTIALS_DATA:JSONPack
{
	public string SESSION_TOKEN;
	public string VERIFIER;
}
