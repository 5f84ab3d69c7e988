using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Shared steps of the j4 job tests.</summary>
public static class J4
{
    /// <summary>
    /// The player's state as the login's sync gives it (other tests' replies change it), shown in
    /// the header as a reply's NotifyUpdate shows it.
    /// </summary>
    public static void Resync()
    {
        bool done = false;
        MgrGVPlayer.Inst.SyncAll(() => done = true);
        for (int i = 0; i < 300 && !done; i++) Engine.RunFrame(1f / 60f);
        Assert.True(done);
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
