/// <summary>
/// The members match E_WORLD_SKIN one for one with the same values, so both enums must change
/// together.
/// </summary>
public enum E_TR_TEX
{
    INVALID,
    GREAN,      // 緑
    BLUE_GREEN, // 青緑
    SOIL,       // 土
    SNOW,       // 雪
    SAND        // 砂丘
}
