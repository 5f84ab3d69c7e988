/// <summary>
/// Reply to PVP_RANKING_HIGH: the top of the PVP ranking as parallel arrays, one entry per
/// ranked player, and the player's own rank.
/// </summary>
public class S_RECV_PVP_RANKING_HIGH_DATA : JSONPack
{
	public int[] PVP_RANKING_RANKING;
	public string[] PVP_RANKING_NAME;
	public int[] PVP_RANKING_RATING;
	public int PVP_RANKING_SELF_RANK;
	public int[] PVP_RANKING_PLAYER_ID;
	public byte[] PVP_RANKING_LV;
}
