/*
 * Declares the same two fields and types as S_SEND_BUILD_DATA.
 */
using UnityEngine;

public class S_SEND_BUILD_TUTORIAL_DATA:JSONPack
{
	public ulong BLUE_PRINT_ID;
	public string SHIP_NAME;
}
