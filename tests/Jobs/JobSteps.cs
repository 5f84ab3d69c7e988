using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using LitJson;
using UnityEngine;
using Xunit;

/// <summary>
/// Steps the job tests share: opening a scene, running frames until a request or a scene, reading the
/// printed screen and the requests sent, syncing the player to a state and changing the stand-in's replies,
/// the port header's scout button, and the protected reply callbacks of an open window (called as
/// MgrGVProtcol calls them).
/// </summary>
public static class JobSteps
{
    /// <summary>
    /// Opens a scene anew, as run.GoTo does, also when the game is already in it (a test must not
    /// start from the state another test left the scene in).
    /// </summary>
    public static string Open(StartRun run, E_SYS_SCENE scene)
    {
        MgrScene.SetNextReload((int)scene);
        for (int i = 0; i < 10 && !MgrScene.IsCHANGE; i++) Engine.RunFrame(1f / 60f);
        return run.GoTo(scene);
    }

    /// <summary>Runs frames until the message has gone out count times (or 300 frames).</summary>
    public static void RunUntilSent(StartRun run, string proto, int count)
    {
        for (int i = 0; i < 300 && run.Sent().Count(p => p == proto) < count; i++) Engine.RunFrame(1f / 60f);
    }

    /// <summary>
    /// The point of the window whose printed lines hold the text (a sprite, a label): its "tap X,Y"
    /// or "at X,Y", as {"X", "Y"} for run.Continue's --tap.
    /// </summary>
    public static string[] PointOf(string screen, string text)
    {
        string[] lines = screen.Split('\n');
        int at = Array.FindIndex(lines, l => l.Contains(text));
        if (at < 0) throw new InvalidOperationException("not on the screen: " + text);
        for (int i = at; i >= 0; i--)
        {
            if (!lines[i].StartsWith("[")) continue;
            string point = lines[i].Substring(lines[i].LastIndexOf(' ') + 1);
            return point.Split(',');
        }
        throw new InvalidOperationException("no window holds " + text);
    }

    /// <summary>Runs frames until the scene is loaded and built (or 600 frames).</summary>
    public static void RunUntilScene(string name)
    {
        for (int i = 0; i < 600 && !(Engine.ActiveSceneName == name && MgrScene.Inst.isBUILD && !MgrScene.IsCHANGE); i++) Engine.RunFrame(1f / 60f);
    }

    /// <summary>
    /// The errors logged since the count, but the battle's trace of its steps (MgrGVBattle2 logs
    /// each, "BTL ...", as an error; a battle started or left running logs them).
    /// </summary>
    public static IEnumerable<string> ErrorsSince(int count)
    {
        return Engine.Errors.Skip(count).Where(e => !e.StartsWith("BTL "));
    }

    /// <summary>Asserts that nothing but the battle's step trace was logged since the count.</summary>
    public static void NoErrorsSince(int count)
    {
        string[] errors = ErrorsSince(count).ToArray();
        Xunit.Assert.True(errors.Length == 0, string.Join("\n", errors));
    }

    /// <summary>The last request of a message, as the server decoded it.</summary>
    public static JsonData Last(StartRun run, string proto)
    {
        return JsonMapper.ToObject(run.Server.Received.Last(r => r.ProtoName == proto).Param);
    }

    /// <summary>The printed screen's label texts run together (a text area wraps its text in labels).</summary>
    public static string Text(string screen)
    {
        return string.Concat(screen.Split('\n').Where(l => l.StartsWith("  label \"")).Select(l => l.Substring(9, l.Length - 10)));
    }

    /// <summary>
    /// The server's state changes (an event starts, the player levels up...): the player syncs
    /// again (MgrGVPlayer.SyncAll, as the login does) from the SYNC_PLAYER_ALL reply with these
    /// fields set, and the lists whose names start with one of the prefixes emptied (no event, no
    /// campaign...). Sync(run, "{}") brings back the start's state.
    /// </summary>
    public static void Sync(StartRun run, string fields, params string[] emptied)
    {
        JsonData sync = JsonMapper.ToObject(ShippedReply("SYNC_PLAYER_ALL"));
        JsonData set = JsonMapper.ToObject(fields);
        foreach (string key in new List<string>(sync.Keys))
            if (sync[key] != null && sync[key].IsArray && emptied.Any(p => key.StartsWith(p))) sync[key] = JsonMapper.ToObject("[]");
        foreach (string key in set.Keys) sync[key] = set[key];
        using (new Reply("SYNC_PLAYER_ALL", sync.ToJson()))
        {
            bool done = false;
            MgrGVPlayer.Inst.SyncAll(() => { done = true; });
            for (int i = 0; i < 300 && !done; i++) Engine.RunFrame(1f / 60f);
            if (!done) throw new InvalidOperationException("SYNC_PLAYER_ALL got no reply");
        }
    }

    /// <summary>The stand-in's reply file of a message (stubs/GameServer/data/reply/PROTO.json).</summary>
    static string ReplyPath(string proto)
    {
        return Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(Engine.ResourcesRoot)), "stubs/GameServer/data/reply/" + proto + ".json");
    }

    /// <summary>The reply text the stand-in ships for a message, to be changed into another state.</summary>
    public static string ShippedReply(string proto)
    {
        return File.ReadAllText(ReplyPath(proto));
    }

    /// <summary>
    /// Has the game-server stand-in answer one message from other reply text while a test runs
    /// (a failing PROTO_RESULT, another state), then puts its reply file back.
    /// </summary>
    public sealed class Reply : IDisposable
    {
        readonly string m_path;
        readonly string m_saved;

        public Reply(string proto, string json)
        {
            m_path = ReplyPath(proto);
            m_saved = File.Exists(m_path) ? File.ReadAllText(m_path) : null;
            File.WriteAllText(m_path, json);
        }

        public void Dispose()
        {
            if (m_saved != null) File.WriteAllText(m_path, m_saved);
            else File.Delete(m_path);
        }
    }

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
        Sync(null, fields ?? "{}");
        GVWndPlayerStatus.NotifyUpdate();
    }

    /// <summary>The messages sent after the first count requests.</summary>
    public static string[] SentSince(StartRun run, int count)
    {
        return run.Server.Received.Skip(count).Select(r => r.ProtoName).ToArray();
    }

    public static List<GameServer.ReceivedRequest> RequestsSince(StartRun run, int count)
    {
        return run.Server.Received.Skip(count).ToList();
    }

    public static JsonData Param(List<GameServer.ReceivedRequest> sent, string proto)
    {
        return JsonMapper.ToObject(sent.Last(r => r.ProtoName == proto).Param);
    }

    // The port's header scout button (LOTTERY_READY): the scout scene with its normal scouts.
    public static string Scout(StartRun run)
    {
        FromPort.Reload(run);
        string screen = run.Continue("--frames", "60", "--tap", "5", "788", "564");
        Assert.Equal("SceneLot", Engine.ActiveSceneName);
        return screen;
    }

    // The scout's pick tab, its draw without the gems it costs, and the offer's "go to the shop"
    // (SHOP_READY): the shop scene on its gem tab.
    public static string ShopFromScout(StartRun run)
    {
        Scout(run);
        string screen = run.Continue("--frames", "120", "--tap", "5", "90", "463", "--tap", "50", "761", "263", "--tap", "80", "392", "307");
        Assert.Equal("SceneShop", Engine.ActiveSceneName);
        return screen;
    }

    public static T Window<T>() where T : UnityEngine.Object
    {
        T wnd = UnityEngine.Object.FindObjectOfType<T>();
        Assert.NotNull(wnd);
        return wnd;
    }

    public static object Call(object target, string method, params object[] args)
    {
        return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
    }

    public static string LastScreen(string output)
    {
        return output.Substring(output.LastIndexOf("== screen"));
    }
}
