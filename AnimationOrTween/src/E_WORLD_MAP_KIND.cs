/// <summary>
/// Values are implicit from INVALID at 0.
/// </summary>
public enum E_WORLD_MAP_KIND
{
    INVALID,
    CITY,               // 都市
    RUINS,              // 遺跡ポイント
    BUILDING,           // 建造物
    NATURE,             // 自然記念物
    PIRATE_FORTRESS,    // 海賊要塞
    DEPOT,              // 補給ポイント
    SEA_SEARCH_POINT,   // 海域探索ポイント
    TREASURE_BOX,		// 宝箱
}
