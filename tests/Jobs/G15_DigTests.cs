using System.Linq;
using UnityEngine;
using Xunit;

// G15 dig: the Old Lighthouse's cellar (ruin 300, a 3x3 map with one find, water casks x5, under
// the first slot, two digs). The dig scene is entered as the departure's ruin list enters it: its
// lock held, DIG_START sent and its reply given to MgrGVDig, then the scene. Digging the find
// ends the dig (nothing more is buried), DIG_END sends the slots dug and its reply shows the finds.
[Collection("Game")]
public class G15_DigTests
{
    readonly StartRun run;

    public G15_DigTests(StartRun run)
    {
        this.run = run;
    }

    string Started()
    {
        FromPort.Reload(run);
        MgrWnd.LockAdd();
        bool started = false;
        MgrGVProtcol.RegCallBack(E_PROTO.DIG_START, (proto, param) => { MgrGVDig.Inst.Init((S_RECV_DIG_START_DATA)param); started = true; return true; });
        MgrGVProtcol.Send(E_PROTO.DIG_START, new S_SEND_DIG_START_DATA { RUIN_ID = 300, LV = 1 });
        for (int i = 0; i < 300 && !started; i++) Engine.RunFrame(1f / 60f);
        Assert.True(started);
        return run.GoTo(E_SYS_SCENE.DIG);
    }

    [Fact]
    public void Dig_TheFind_SendsTheSlotsDug_ReplyShowsTheFindAndItsItems()
    {
        int errors = Engine.ErrorCount;
        string dig = Started();
        Assert.Contains("[GVWndDigView]", dig);
        Assert.Contains("label \"Old Lighthouse\"", dig);
        Assert.Contains("label \"Digs x 2\"", dig);
        int sent = run.Server.Received.Count;

        // The agent's note, the first slot, the find's Close, the agent's notes up to the result.
        string after = run.Continue("--frames", "1100", "--tap", "40", "480", "300", "--tap", "80", "638", "467", "--tap", "300", "488", "184",
            "--tap", "420", "480", "300", "--tap", "480", "480", "300", "--tap", "540", "480", "300", "--tap", "600", "480", "300", "--tap", "660", "480", "300",
            "--tap", "720", "480", "300", "--tap", "780", "480", "300");
        var requests = J3.SentSince(run, sent);
        Assert.Equal(new[] { "DIG_END" }, requests.Select(r => r.ProtoName));
        Assert.Equal(new[] { 0 }, Enumerable.Range(0, J3.Param(requests, "DIG_END")["DIG_ID"].Count).Select(i => (int)J3.Param(requests, "DIG_END")["DIG_ID"][i]));
        Assert.Equal(1, (int)J3.Param(requests, "DIG_END")["DIG_COUNT"]);
        Assert.Equal(5, MgrGVPlayer.ITEM_LIST.GetItemCount(1));
        string screen = J3.LastScreen(after);
        Assert.Contains("[GVChildDigResult]", screen);
        Assert.Contains("label \"Fresh Water\"", screen);
        // The one error: the dig view releases the ruin list's lock, which the scene load had
        // already cleared (MgrWnd.OnLevelWasLoaded), as it does in the game.
        Assert.Equal(new[] { "not_found_lock_window." }, Engine.Errors.Skip(errors));
    }

    // MgrGVDig.Digging: a slot is dug once; out of the map or out of digs nothing is spent.
    [Fact]
    public void Dig_Digging_OnceASlot_NothingSpentOutOfMapOrDigs()
    {
        Started();
        Assert.Equal(2, MgrGVDig.Inst.COUNTER);
        Assert.NotNull(MgrGVDig.Inst.Digging(4));
        Assert.Null(MgrGVDig.Inst.Digging(4));
        Assert.Null(MgrGVDig.Inst.Digging(9));
        Assert.Equal(1, MgrGVDig.Inst.COUNTER);
        Assert.NotNull(MgrGVDig.Inst.Digging(5));
        Assert.Null(MgrGVDig.Inst.Digging(6));
        Assert.Equal(new[] { 4, 5 }, MgrGVDig.Inst.HIS.Select(h => (int)h));
    }
}
