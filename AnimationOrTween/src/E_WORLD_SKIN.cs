/// <summary>
/// This enum matches E_TR_TEX member for member at values 0 to 5.
/// </summary>
public enum E_WORLD_SKIN
{
	INVALID,
	GREEN,		// 緑
	BLUE_GREEN,	// 青緑
	SOIL,		// 土
	SNOW,		// 雪
	SAND		// 砂丘
}
