using System.Linq;
using LitJson;
using UnityEngine;
using Xunit;

// G23 item box: the sync's player sees a running event (401, "Sunken Fortunes") among the port's
// banners; its page (EVENT_READY) has the item box button, which asks BOX_LOT_READY for the event's
// box and opens the box scene; after the guide's greeting the box shows its prizes and the draws the
// event's 120 points buy (40 a draw); a draw sends BOX_LOT_EXEC for that box and the reply's prize,
// points and present count are applied.
[Collection("Game")]
public class G23_BoxTests
{
    readonly StartRun run;

    public G23_BoxTests(StartRun run)
    {
        this.run = run;
    }

    string OpenBox()
    {
        J4.Resync();
        FromPort.Reload(run);
        run.Continue("--frames", "100", "--tap", "5", "832", "172");	// the event's banner
        string box = run.Continue("--frames", "200", "--tap", "5", "141", "51", "--tap", "100", "479", "79", "--tap", "120", "479", "79");
        Assert.Equal("SceneBox", Engine.ActiveSceneName);
        return box;
    }

    static JsonData Last(StartRun run, string proto)
    {
        return JsonMapper.ToObject(run.Server.Received.Last(r => r.ProtoName == proto).Param);
    }

    [Fact]
    public void Box_EventPageOpensBox_DrawSendsBox_ReplyShowsPrizeAndSetsPoints()
    {
        int errors = Engine.ErrorCount;
        int sent = run.Server.Received.Count;
        string box = OpenBox();
        Assert.Equal(new[] { "EVENT_READY", "BOX_LOT_READY" }, J4.SentSince(run, sent).Where(p => p.StartsWith("EVENT") || p.StartsWith("BOX")));
        Assert.Equal(401, (int)Last(run, "BOX_LOT_READY")["EVENT_ID"]);
        Assert.Contains("label \"Silver Chest\"", box);
        Assert.Contains("label \"70.00%\"", box);
        Assert.Contains("label \"Points: 120\"", box);

        // Draw 1.
        string drawn = run.Continue("--frames", "100", "--tap", "5", "873", "18");
        JsonData exec = Last(run, "BOX_LOT_EXEC");
        Assert.Equal(401, (int)exec["EVENT_ID"]);
        Assert.Equal(1, (int)exec["BOX_NO"]);
        Assert.Equal(1, (int)exec["COUNT"]);
        Assert.Equal(80, MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent().EVENT_LOT_POINT);
        Assert.Equal(1, MgrGVPlayer.STATUS.PRESENT_NUM);
        Assert.Contains("label \"You drew:\"", drawn);
        Assert.Contains("label \"Silver Chest\"", drawn);
        Assert.Equal(errors, Engine.ErrorCount);
    }

    // The many-draw button draws what the points buy, at most 10: 120 points at 40 a draw are 3.
    [Fact]
    public void Box_ManyDraw_SendsWhatThePointsBuy()
    {
        string box = OpenBox();
        Assert.Contains("label \"Draw 3\"", box);
        run.Continue("--frames", "60", "--tap", "5", "683", "18");
        Assert.Equal(3, (int)Last(run, "BOX_LOT_EXEC")["COUNT"]);
    }
}
