using UnityEngine;

/// <summary>
/// Tutorial reply after a repair. It has no fields and no GET_ methods, so there is no data to
/// read.
/// </summary>
public class S_RECV_REPAIR_TUTORIAL_DATA : JSONPack
{
	public S_RECV_REPAIR_TUTORIAL_DATA()
	{
	}

} // end public class S_RECV_REPAIR_TUTORIAL_DATA : JSONPack
