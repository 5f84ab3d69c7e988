/// <summary>
/// Adds no fields or methods, so it carries only JSONPack's members.
/// </summary>
public class S_RECV_TRADE_MARKET_TUTORIAL_DATA : JSONPack
{
}
