/// <summary>
/// Has the same layout as the ready payload, with one byte-sized TYPE field only.
/// </summary>
public class S_SEND_REQUEST_READY_TUTORIAL_DATA : JSONPack
{
	public byte TYPE;
}
