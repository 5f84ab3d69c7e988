/// <summary>
/// Trade goods classes numbered implicitly from FOOD at 1 to FAVOR at 23, so inserting a member
/// shifts every later value.
/// </summary>
public enum E_TRADEGOODS_CLASS
{
    INVALID,
    FOOD,
    FISH,
    VEGETABLE,
    SEASON,
    SPICE,
    ALCOHOL,
    HARB,
    FIBER,
    DYE,
    PERFUME,
    CLOTH,
    GENERAL,
    CRAFT,
    ARM,
    METAL,
    JEWEL,
    ART,
    BEAF,
    PORK,
    MINE,
    LAXURY, // 贅沢品
    GRAIN,
    FAVOR,
}
