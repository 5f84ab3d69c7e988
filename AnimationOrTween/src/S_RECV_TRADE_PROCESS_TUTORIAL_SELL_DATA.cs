/// <summary>
/// Declares nothing beyond JSONPack, so instances hold only the members JSONPack itself defines.
/// </summary>
public class S_RECV_TRADE_PROCESS_TUTORIAL_SELL_DATA : JSONPack
{
}
