/*
 * Pairs a ushort PRODUCT_ID with an int COUNT; both start at zero.
 */
using UnityEngine;


//SEND : 課金ジェル購入要求
public class S_SEND_DORSALIO_CREATE_TRANSACTION_DATA:JSONPack
{
	public ushort PRODUCT_ID;
	public int COUNT;
}
