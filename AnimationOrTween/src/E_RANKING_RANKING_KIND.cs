/// <summary>
/// Ranking kinds numbered 0 to 5 in order; INVALID is 0, the default.
/// </summary>
public enum E_RANKING_RANKING_KIND {
    INVALID,
    RANKING_SAILLENGTH,
    RANKING_BATTLE_POINT,
    RANKING_TRADE,
    RANKING_HELP_POINT,
    RANKING_MATCH_POINT, // マッチポイント
}
