/*
 * Holds point-mall entries as four arrays plus one salvage point total; Print logs each field.
 */
using UnityEngine;

public class S_UT_POINTMALL
{
	public int[] ID;
	public int[] INDEX;
	public int[] TYPE;
	public int[] FIX_ID;
	public int SALVAGE_PT;

	public void Print()
	{
		Debug.Log(this.ID);
		Debug.Log(this.INDEX);
		Debug.Log(this.TYPE);
		Debug.Log(this.FIX_ID);
		Debug.Log(this.SALVAGE_PT);
	}
}
