/// <summary>
/// Empty JSONPack subclass that declares no fields, so instances expose only inherited members.
/// </summary>
public class S_RECV_TRADE_PROCESS_TUTORIAL_BUY_DATA : JSONPack
{
}
