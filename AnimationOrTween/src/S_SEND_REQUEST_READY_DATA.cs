/// <summary>
/// A JSONPack payload that holds a single one-byte TYPE field.
/// </summary>
public class S_SEND_REQUEST_READY_DATA : JSONPack
{
	public byte TYPE;
}
