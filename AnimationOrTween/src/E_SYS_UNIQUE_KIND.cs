/// <summary>
/// Kinds of unique ID: INVALID is 0, then GUILD_ID is 1 up to RAIDBOSS_ID at 7.
/// </summary>
public enum E_SYS_UNIQUE_KIND
{
    INVALID,
    GUILD_ID,
    GUILD_BBS_ID,
    GUILD_TEXT_ID,
    GUILD_PROFILE_ID,
    EVENT_DIG_HISTORY,
    HOMEBASE_ID,
    RAIDBOSS_ID, //ギルド対人レイドボス
}
