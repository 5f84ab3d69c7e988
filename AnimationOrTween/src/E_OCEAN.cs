/// <summary>
/// Kind of sea MgrGVOcean.Create builds: OLD uses the field prefab without the weather and
/// region tuning, the others the new prefab.
/// </summary>
public enum E_OCEAN
{
	BATTLE,
	FIELD,
	OLD,
}
