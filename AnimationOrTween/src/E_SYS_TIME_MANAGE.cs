/// <summary>
/// Kinds of scheduled time management for players, guilds, events, matches and competitions;
/// INVALID is 0 and the rest count up.
/// </summary>
public enum E_SYS_TIME_MANAGE
{
    INVALID,
    PLAYER_HOURLY,
    PLAYER_WEEKLY,	// 週刊（月曜０時）
    GUILD_HOURLY,
    GUILD_WEEKLY,	// 週刊（水曜０時）
    EVENT_PLAYER_HOURLY,
    EVENT_GUILD_HOURLY,
    EVENT_DAILY,	// 日刊
    MATCH_HOURLY,
    COMPETITION_HOURLY,
    COMPETITION_FORCE_HOURLY,
}
