/*
 * Carries one ushort PRODUCT_ID, which limits product ids to 0–65535.
 */
using UnityEngine;


public class S_SEND_CREATE_TRANSACTION_DATA:JSONPack
{
	public ushort PRODUCT_ID;
}
