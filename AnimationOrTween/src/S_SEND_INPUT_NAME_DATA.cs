/// <summary>
/// A JSONPack payload that carries a single NAME string and has no methods.
/// </summary>
public class S_SEND_INPUT_NAME_DATA : JSONPack
{
	public string NAME;
}
