using UnityEngine;

/// <summary>
/// Carries one ushort PRODUCT_ID, limited to 0 through 65535.
/// </summary>
public class S_SEND_SHOP_BUY_ITEM_DATA:JSONPack
{
	public ushort PRODUCT_ID;
}
