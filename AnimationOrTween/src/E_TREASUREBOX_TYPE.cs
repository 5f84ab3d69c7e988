/// <summary>
/// Treasure box contents: INVALID is 0, then WATER is 1 up to OFFICER at 6.
/// </summary>
public enum E_TREASUREBOX_TYPE
{
    INVALID,
    WATER,
    SILVER,
    LOTPOINT,
    FOOD,
    MATERIAL,
    OFFICER,
}
