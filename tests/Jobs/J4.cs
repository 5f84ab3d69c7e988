using System.Linq;
using UnityEngine;

/// <summary>Shared steps of the j4 job tests.</summary>
public static class J4
{
    /// <summary>A running dig event (401), as the server's sync lists it: its banner shows in the port.</summary>
    public const string EVENT = "{\"EVENT_LIST_ID\":[401],\"EVENT_LIST_NAME\":[\"Sunken Fortunes\"],\"EVENT_LIST_NOTICE\":[\"2025-12-30 00:00:00\"],"
        + "\"EVENT_LIST_BEGIN\":[\"2025-12-31 00:00:00\"],\"EVENT_LIST_END\":[\"2026-01-07 00:00:00\"],\"EVENT_LIST_FINAL\":[\"2026-01-08 00:00:00\"],"
        + "\"EVENT_LIST_TYPE\":[8],\"EVENT_LIST_IMAGE\":[4],\"EVENT_LIST_REWARD_OPEN\":[0],\"EVENT_LIST_COOLDOWN_BEGIN\":[\"2026-01-01 04:00:00\"],"
        + "\"EVENT_LIST_COOLDOWN_END\":[\"2026-01-01 05:00:00\"],\"EVENT_LIST_GUILD_REWARD_OPEN\":[0],\"EVENT_LIST_NEXT_ROUND\":[\"\"],"
        + "\"EVENT_LIST_END_TIME_CURRENT_ROUND\":[\"\"],\"EVENT_LIST_RESTRICTION\":[0]}";

    /// <summary>
    /// A running guild boss campaign (its banner shows in the port) and the player leading a guild
    /// of its own (401, "Gulls"), as the server's sync gives them.
    /// </summary>
    public const string GUILD_BOSS = "{\"TOOLCAMPAIGN_ID\":[401],\"TOOLCAMPAIGN_TYPE\":[44],\"TOOLCAMPAIGN_TITLE\":[\"Guild boss: the Kraken\"],"
        + "\"TOOLCAMPAIGN_EXPLAIN\":[\"Guilds hunt the Kraken together.\"],\"TOOLCAMPAIGN_SPECIAL_IMAGE_ID\":[0],\"TOOLCAMPAIGN_DATE_NOTICE\":[\"2025-12-30 00:00:00\"],"
        + "\"TOOLCAMPAIGN_DATE_BEGIN\":[\"2025-12-31 00:00:00\"],\"TOOLCAMPAIGN_DATE_END\":[\"2026-01-07 00:00:00\"],\"TOOLCAMPAIGN_DATE_FINAL\":[\"2026-01-08 00:00:00\"],"
        + "\"TOOLCAMPAIGN_DATE_UPDATE\":[\"2025-12-30 00:00:00\"],\"TOOLCAMPAIGN_SPECIAL_NOTICE\":[0],\"TOOLCAMPAIGN_GROUP_ID\":[401],\"TOOLCAMPAIGN_PRIORITY\":[1],"
        + "\"TOOLCAMPAIGN_ITEM_PRIORITY\":[0],\"TOOLCAMPAIGN_TARGET1\":[0],\"TOOLCAMPAIGN_TARGET2\":[0],\"TOOLCAMPAIGN_TARGET3\":[0],\"TOOLCAMPAIGN_TARGET4\":[0],"
        + "\"TOOLCAMPAIGN_TARGET5\":[0],\"TOOLCAMPAIGN_TARGET6\":[0],\"TOOLCAMPAIGN_TARGET7\":[0],\"TOOLCAMPAIGN_TARGET8\":[0],"
        + "\"TOOLCAMPAIGN_REWARD_TYPE1\":[0],\"TOOLCAMPAIGN_REWARD_ID1\":[0],\"TOOLCAMPAIGN_REWARD_NUM1\":[0],\"TOOLCAMPAIGN_REWARD_PROB1\":[0],"
        + "\"TOOLCAMPAIGN_REWARD_TYPE2\":[0],\"TOOLCAMPAIGN_REWARD_ID2\":[0],\"TOOLCAMPAIGN_REWARD_NUM2\":[0],\"TOOLCAMPAIGN_REWARD_PROB2\":[0],"
        + "\"TOOLCAMPAIGN_REWARD_TYPE3\":[0],\"TOOLCAMPAIGN_REWARD_ID3\":[0],\"TOOLCAMPAIGN_REWARD_NUM3\":[0],\"TOOLCAMPAIGN_REWARD_PROB3\":[0],"
        + "\"TOOLCAMPAIGN_REWARD_TYPE4\":[0],\"TOOLCAMPAIGN_REWARD_ID4\":[0],\"TOOLCAMPAIGN_REWARD_NUM4\":[0],\"TOOLCAMPAIGN_REWARD_PROB4\":[0],"
        + "\"TOOLCAMPAIGN_REWARD_TYPE5\":[0],\"TOOLCAMPAIGN_REWARD_ID5\":[0],\"TOOLCAMPAIGN_REWARD_NUM5\":[0],\"TOOLCAMPAIGN_REWARD_PROB5\":[0],"
        + "\"TOOLCAMPAIGN_REWARD_TYPE6\":[0],\"TOOLCAMPAIGN_REWARD_ID6\":[0],\"TOOLCAMPAIGN_REWARD_NUM6\":[0],\"TOOLCAMPAIGN_REWARD_PROB6\":[0],"
        + "\"TOOLCAMPAIGN_REWARD_TYPE7\":[0],\"TOOLCAMPAIGN_REWARD_ID7\":[0],\"TOOLCAMPAIGN_REWARD_NUM7\":[0],\"TOOLCAMPAIGN_REWARD_PROB7\":[0],"
        + "\"TOOLCAMPAIGN_REWARD_TYPE8\":[0],\"TOOLCAMPAIGN_REWARD_ID8\":[0],\"TOOLCAMPAIGN_REWARD_NUM8\":[0],\"TOOLCAMPAIGN_REWARD_PROB8\":[0],"
        + "\"TOOLCAMPAIGN_DIRECT_TRANSIT\":[0],\"TOOLCAMPAIGN_BTN_TRANSIT1\":[0],\"TOOLCAMPAIGN_BTN_TRANSIT2\":[0],\"TOOLCAMPAIGN_BTN_TRANSIT3\":[0],"
        + "\"GUILD_STD_ID\":401,\"GUILD_STD_NAME\":\"Gulls\",\"GUILD_STD_MYSELF_ID\":10000001,\"GUILD_STD_PRIVATE_FLAG\":2,\"GUILD_STD_LEADER_ID\":10000001,"
        + "\"GUILD_STD_LEADER_NAME\":\"Mira\",\"GUILD_STD_MEMBER_ID\":[10000001],\"GUILD_STD_MEMBER_NAME\":[\"Mira\"],\"GUILD_STD_MEMBER_LV\":[1],"
        + "\"GUILD_STD_POLICY\":1,\"GUILD_STD_LEVEL\":1,\"GUILD_STD_LEADER_FLAG\":1,\"GUILD_STD_JOIN_LIMIT\":\"2025-12-31 00:00:00\"}";

    /// <summary>
    /// The player's state as the login's sync gives it (other tests' replies change it), with the
    /// given fields of the sync's reply set otherwise, shown in the header as a reply's
    /// NotifyUpdate shows it.
    /// </summary>
    public static void Resync(string fields = null)
    {
        J5.Sync(null, fields ?? "{}");
        GVWndPlayerStatus.NotifyUpdate();
    }

    /// <summary>Opens a scene anew, as the menus move to it, also when the game is already in it.</summary>
    public static string Open(StartRun run, E_SYS_SCENE scene)
    {
        MgrScene.SetNextReload((int)scene);
        for (int i = 0; i < 10 && !MgrScene.IsCHANGE; i++) Engine.RunFrame(1f / 60f);
        return run.GoTo(scene);
    }

    /// <summary>The messages sent after the first count requests.</summary>
    public static string[] SentSince(StartRun run, int count)
    {
        return run.Server.Received.Skip(count).Select(r => r.ProtoName).ToArray();
    }
}
