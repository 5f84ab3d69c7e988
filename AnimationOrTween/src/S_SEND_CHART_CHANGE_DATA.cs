/// <summary>
/// A JSONPack payload that holds an int MAP_ID and a single-byte CHART_ID.
/// </summary>
public class S_SEND_CHART_CHANGE_DATA : JSONPack
{
	public int MAP_ID;
	public byte CHART_ID;
}
