using System.IO;
using System.Linq;
using LitJson;
using UnityEngine;
using Xunit;

// Item box: a sync listing a running event (401, "Sunken Fortunes", JobSteps.EVENT) shows it among the port's
// banners; its page (EVENT_READY) has the item box button, which asks BOX_LOT_READY for the event's
// box and opens the box scene; after the guide's greeting the box shows its prizes and the draws the
// event's 120 points buy (40 a draw); a draw sends BOX_LOT_EXEC for that box and the reply's prize,
// points and present count are applied.
// Present box: with presents waiting (two, from the server's sync), the header's present button
// asks PRESENT_SYNC and the box lists them (300 silver, two Silver Chests); the one checked and
// Receive, Yes send PRESENT_RECEIVE with it; the reply's silver, box and count are applied.
[Collection("Game")]
public class BoxTests
{
    readonly StartRun run;

    public BoxTests(StartRun run)
    {
        this.run = run;
    }

    string OpenBox()
    {
        JobSteps.Resync(JobSteps.EVENT);
        FromPort.Reload(run);
        run.Continue("--frames", "100", "--tap", "5", "832", "272");	// the event's banner
        string box = run.Continue("--frames", "200", "--tap", "5", "141", "51", "--tap", "100", "479", "79", "--tap", "120", "479", "79");
        Assert.Equal("SceneBox", Engine.ActiveSceneName);
        return box;
    }

    [Fact]
    public void Box_EventPageOpensBox_DrawSendsBox_ReplyShowsPrizeAndSetsPoints()
    {
        try
        {
            int errors = Engine.ErrorCount;
            int sent = run.Server.Received.Count;
            string box = OpenBox();
            Assert.Equal(new[] { "EVENT_READY", "BOX_LOT_READY" }, JobSteps.SentSince(run, sent).Where(p => p.StartsWith("EVENT") || p.StartsWith("BOX")));
            Assert.Equal(401, (int)JobSteps.Last(run, "BOX_LOT_READY")["EVENT_ID"]);
            Assert.Contains("label \"Silver Chest\"", box);
            Assert.Contains("label \"70.00%\"", box);
            Assert.Contains("label \"Points: 120\"", box);

            // Draw 1.
            string drawn = run.Continue("--frames", "100", "--tap", "5", "873", "18");
            JsonData exec = JobSteps.Last(run, "BOX_LOT_EXEC");
            Assert.Equal(401, (int)exec["EVENT_ID"]);
            Assert.Equal(1, (int)exec["BOX_NO"]);
            Assert.Equal(1, (int)exec["COUNT"]);
            Assert.Equal(80, MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent().EVENT_LOT_POINT);
            Assert.Equal(1, MgrGVPlayer.STATUS.PRESENT_NUM);
            Assert.Contains("label \"You drew:\"", drawn);
            Assert.Contains("label \"Silver Chest\"", drawn);
            Assert.Equal(errors, Engine.ErrorCount);
        }
        finally
        {
            JobSteps.Resync();	// the sync without the event, for the tests that follow
        }
    }

    // The many-draw button draws what the points buy, at most 10: 120 points at 40 a draw are 3;
    // a tap on the panel beside the buttons draws nothing.
    [Fact]
    public void Box_ManyDraw_SendsWhatThePointsBuy()
    {
        try
        {
            string box = OpenBox();
            Assert.Contains("label \"Draw 3\"", box);
            int draws = run.Sent().Count(p => p == "BOX_LOT_EXEC");
            run.Continue("--frames", "60", "--tap", "5", "420", "70");
            Assert.Equal(draws, run.Sent().Count(p => p == "BOX_LOT_EXEC"));
            run.Continue("--frames", "60", "--tap", "5", "683", "18");
            Assert.Equal(3, (int)JobSteps.Last(run, "BOX_LOT_EXEC")["COUNT"]);
        }
        finally
        {
            JobSteps.Resync();
        }
    }

    const string PRESENTS_WAITING = "{\"PLAYER_NOTICE_FRIEND_NUM\":0,\"PLAYER_NOTICE_PRESENT_NUM\":2}";

    string OpenPresents()
    {
        JobSteps.Resync(PRESENTS_WAITING);
        FromPort.Reload(run);
        return run.Continue("--frames", "90", "--tap", "5", "617", "532");	// the header's present button
    }

    [Fact]
    public void Presents_HeaderButtonListsThem_ReceiveOneSendsIt_ReplyApplied()
    {
        try
        {
            int errors = Engine.ErrorCount;
            int sent = run.Server.Received.Count;
            string box = OpenPresents();
            Assert.Equal(new[] { "SYNC_PLAYER_ALL", "PRESENT_SYNC" }, JobSteps.SentSince(run, sent));	// the sync with the presents, then the box
            Assert.Contains("[GVWndPresentBox]", box);
            Assert.Contains("label \"silver300\"", box);
            Assert.Contains("label \"Silver Chestx2\"", box);

            // The silver, Receive, Yes.
            string got = run.Continue("--frames", "160", "--tap", "5", "262", "384", "--tap", "40", "950", "36", "--tap", "90", "392", "253");
            JsonData receive = JobSteps.Last(run, "PRESENT_RECEIVE");
            Assert.Equal(1, receive["SELECT_ID"].Count);
            Assert.Equal(401, (int)receive["SELECT_ID"][0]);
            Assert.Equal(10300, MgrGVPlayer.STATUS.SILVER);
            Assert.Equal(1, MgrGVPlayer.STATUS.PRESENT_NUM);
            Assert.Equal(new ulong[] { 402 }, MgrGVPlayer.PRESENT_LIST.PRESENT_ARRAY.Select(p => p.ID));
            Assert.DoesNotContain("label \"silver300\"", got);
            Assert.Contains("label \"10,300\"", got);
            string told = MgrGVFix.GetMes(E_SYS_MES.Presentbox_MSG_PBOX_GETMES_001, DefsReward.GetRewardName((int)E_REWARD_TYPE.SILVER, 0), "10000", "10300");
            Assert.Contains(told, JobSteps.Text(got));
            Assert.Equal(errors, Engine.ErrorCount);
        }
        finally
        {
            JobSteps.Resync();
        }
    }

    // All chosen and received, the box is left empty: the message tells of the presents received
    // (it read the box left, PRESENT_ID, and so told that none was chosen).
    [Fact]
    public void Presents_ReceiveAll_BoxLeftEmpty_ToldTheyWereReceived()
    {
        JsonData reply = JsonMapper.ToObject(JobSteps.ShippedReply("PRESENT_RECEIVE"));
        reply["RECV_ID"] = JsonMapper.ToObject("[401,402]");
        foreach (string key in reply.Keys.Where(k => k.StartsWith("PRESENT_") && reply[k].IsArray).ToList()) reply[key] = JsonMapper.ToObject("[]");
        reply["PLAYER_NOTICE_PRESENT_NUM"] = 0;
        try
        {
            OpenPresents();
            string got;
            using (new JobSteps.Reply("PRESENT_RECEIVE", reply.ToJson()))
            {
                // Choose all, Receive, Yes.
                got = run.Continue("--frames", "160", "--tap", "5", "806", "167", "--tap", "40", "950", "36", "--tap", "90", "392", "253");
            }
            Assert.Equal(2, JobSteps.Last(run, "PRESENT_RECEIVE")["SELECT_ID"].Count);
            Assert.Empty(MgrGVPlayer.PRESENT_LIST.PRESENT_ARRAY);
            Assert.Equal(0, MgrGVPlayer.STATUS.PRESENT_NUM);
            Assert.Contains(MgrGVFix.GetMes(E_SYS_MES.Presentbox_MSG_PBOX_GETMES_002), JobSteps.Text(got));
        }
        finally
        {
            JobSteps.Resync();
        }
    }

    // The kind filter, tapped where the screen shows it, opens its list (it lay over the first
    // present, which took the tap, when it had the 100x100 default size).
    [Fact]
    public void Presents_KindFilter_TappedWhereShown_OpensItsList()
    {
        try
        {
            string[] at = JobSteps.PointOf(OpenPresents(), "[GVComboBtnText]");
            Assert.Contains("[SelListText]", run.Continue("--frames", "40", "--tap", "5", at[0], at[1]));
            run.Continue("--frames", "20", "--tap", "5", at[0], at[1]);
        }
        finally
        {
            JobSteps.Resync();
        }
    }

    // Discard waits for its "I understand" tick; ticked, it sends PRESENT_DELETE with the one
    // chosen, and the reply's box (the chests left) is shown with the discard told.
    [Fact]
    public void Presents_DiscardChosen_AfterTheTick_SendsIt_BoxLeftShown()
    {
        try
        {
            OpenPresents();
            int errors = Engine.ErrorCount;
            int sent = run.Server.Received.Count;
            run.Continue("--frames", "100", "--tap", "5", "262", "384", "--tap", "40", "770", "36", "--tap", "80", "352", "191");	// the silver, Discard, Discard unticked
            Assert.Empty(JobSteps.SentSince(run, sent));
            string told = run.Continue("--frames", "100", "--tap", "5", "345", "283", "--tap", "30", "352", "191");
            Assert.Equal(new[] { 401 }, Enumerable.Range(0, JobSteps.Last(run, "PRESENT_DELETE")["SELECT_ID"].Count).Select(i => (int)JobSteps.Last(run, "PRESENT_DELETE")["SELECT_ID"][i]));
            Assert.Equal(new ulong[] { 402 }, MgrGVPlayer.PRESENT_LIST.PRESENT_ARRAY.Select(p => p.ID));
            Assert.Contains(MgrGVFix.GetMes(E_SYS_MES.Presentbox_MSG_PBOX_DUMP_001), JobSteps.Text(told));
            Assert.DoesNotContain("label \"silver300\"", told);
            Assert.Equal(errors, Engine.ErrorCount);
        }
        finally
        {
            JobSteps.Resync();
        }
    }
}
