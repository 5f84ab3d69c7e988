/// <summary>
/// The operator's switches (E_HOT_UPDATE_FLAG). No message of the protocol delivers them to this
/// client, so every switch stays off.
/// </summary>
public static class MgrHotUpdate
{
	static readonly bool[] s_arFlag = new bool[System.Enum.GetValues( typeof(E_HOT_UPDATE_FLAG) ).Length];

	public static bool GetHotUpdateFlagBool( E_HOT_UPDATE_FLAG eFlag )
	{
		return s_arFlag[(int)eFlag];
	}
}
