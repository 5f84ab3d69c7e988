using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LitJson;
using UnityEngine;

/// <summary>Shared steps of the j5 job tests.</summary>
public static class J5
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
}
