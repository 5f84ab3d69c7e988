/// <summary>
/// Colour set of the sea. It indexes MgrGVOcean.OCEAN_COLOR from 0, and the tester views size
/// their tables by the member count.
/// </summary>
public enum E_OCEAN_COLOR
{
	SUNNY,
	CLOUD,
}
