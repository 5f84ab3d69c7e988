/// <summary>
/// The three powers of an officer (the captains of a fleet are kept per power). AP, BP and CP
/// are 1 to 3: S_INFO_FLEET walks them as 1 + i, and S_FIX_NPC_OFFICER.GetParam and
/// S_FIX_SHIP_BASE.GetFeature take kind - 1 as the index. POINT, ITEM and COMMERCE name the
/// same three slots for the collection bonus (getPowerBonusByCollectionSkill returns them in
/// that order, and its callers read slot 1 for BP).
/// </summary>
public enum E_OFFICER_POW_KIND
{
	INVALID		= 0,
	AP			= 1,
	BP			= 2,
	CP			= 3,
	POINT		= AP,
	ITEM		= BP,
	COMMERCE	= CP,
}
