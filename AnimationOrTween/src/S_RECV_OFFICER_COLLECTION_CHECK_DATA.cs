/// <summary>
/// Reply to OFFICER_COLLECTION_CHECK: the officer collections whose effect of the asked kinds
/// applies, with each one's value (COLLECTION_ID and EFFECT_VAL, parallel by index).
/// </summary>
public class S_RECV_OFFICER_COLLECTION_CHECK_DATA : JSONPack
{
	public int[] COLLECTION_ID;
	public int[] EFFECT_VAL;
}
