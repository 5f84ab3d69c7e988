/// <summary>
/// Carries a recipe reply whose only data is the RECIPE_LIST byte array.
/// </summary>
public class S_RECV_RECIPE_READY_DATA : JSONPack
{
	public byte[] RECIPE_LIST;
}
