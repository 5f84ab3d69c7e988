/*
 * Carries a ulong blueprint id and a ship name string, which is null until set.
 */
using UnityEngine;

public class S_SEND_BUILD_DATA:JSONPack
{
	public ulong BLUE_PRINT_ID;
	public string SHIP_NAME;
}
