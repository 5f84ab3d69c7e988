/// <summary>
/// Reply to BANNER_JUMP_EXCURSION_TITLE_READY (the campaign titles opened from a banner): the
/// same arrays as EXCURSION_TITLE_READY, which GVWndPortView copies into one.
/// </summary>
public class S_RECV_BANNER_JUMP_EXCURSION_TITLE_READY_DATA : S_RECV_EXCURSION_TITLE_READY_DATA
{
}
