using UnityEngine;

/// <summary>
/// Declares the same single ushort PRODUCT_ID field as S_SEND_SHOP_BUY_ITEM_DATA.
/// </summary>
public class S_SEND_SHOP_BUY_JEWEL_DATA:JSONPack
{
	public ushort PRODUCT_ID;
}
