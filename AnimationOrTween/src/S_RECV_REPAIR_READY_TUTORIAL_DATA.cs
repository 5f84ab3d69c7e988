using UnityEngine;

/// <summary>
/// Tutorial reply for the repair-ready step. It declares no fields and has no GET_ methods, so it
/// carries nothing to read.
/// </summary>
public class S_RECV_REPAIR_READY_TUTORIAL_DATA : JSONPack
{
	public S_RECV_REPAIR_READY_TUTORIAL_DATA()
	{
	}

} // end public class S_RECV_REPAIR_READY_TUTORIAL_DATA : JSONPack

//
// end of S_RECV_REPAIR_READY_TUTORIAL.cs
//
