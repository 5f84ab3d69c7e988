using UnityEngine;

/// <summary>
/// Carries a single ushort ITEM_EQUIP array, which is null until assigned.
/// </summary>
public class S_SEND_UPDATE_EQUIPITEM_DATA:JSONPack
{
	public ushort[] ITEM_EQUIP;
}
