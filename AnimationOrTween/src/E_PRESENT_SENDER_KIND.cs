/// <summary>
/// Who sent a present (S_INFO_PRESENT). Numbered as the sender messages
/// Presentbox_MSG_PBOX_SENDER_001 to 003 that GVSPItemPresent shows for them.
/// </summary>
public enum E_PRESENT_SENDER_KIND
{
	PUBLISHER		= 1,
	LOT_SP			= 2,
	OTHER_PLAYER	= 3,
}
