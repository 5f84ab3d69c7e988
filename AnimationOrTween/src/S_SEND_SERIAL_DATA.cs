using UnityEngine;

/// <summary>
/// Carries a single MSG string, the same shape as S_SEND_INPUT_SELF_INTRODUCTION_DATA.
/// </summary>
public class S_SEND_SERIAL_DATA:JSONPack
{
	public string MSG;
}
