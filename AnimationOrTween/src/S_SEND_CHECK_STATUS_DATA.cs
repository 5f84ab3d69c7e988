/// <summary>
/// A JSONPack payload of two token strings, an OS string and a PLATFORM byte.
/// </summary>
public class S_SEND_CHECK_STATUS_DATA : JSONPack
{
	public string TOKEN_FORMER;
	public string TOKEN_NEW;
	public string OS;
	public byte PLATFORM;
}
