/*
 * Carries a single TRANSACTION_ID string, which stays null until assigned.
 */
using UnityEngine;


//SEND : 課金ジェル削除要求
public class S_SEND_DORSALIO_DELETE_TRANSACTION_DATA:JSONPack
{
	public string TRANSACTION_ID;
}
