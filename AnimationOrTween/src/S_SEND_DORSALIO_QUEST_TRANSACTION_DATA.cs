/*
 * Carries one TRANSACTION_ID string, the same field the delete request declares.
 */
using UnityEngine;


//SEND : 課金ジェル購入詳細取得要求
public class S_SEND_DORSALIO_QUEST_TRANSACTION_DATA:JSONPack
{
	public string TRANSACTION_ID;
}
