/*
 * Declares the same four string fields as S_SEND_CAYENNE_IOS_LOGIN_CHECK_DATA.
 */
using UnityEngine;


//SEND : ログイン認証要求
public class S_SEND_DORSALIO_LOGIN_CHECK_DATA:JSONPack
{
	public string ACCOUNT_ID;
	public string SESSION_TOKEN;
	public string INHERIT_CODE;
	public string INHERIT_PASSWORD;
}
