using System.Linq;
using UnityEngine;
using Xunit;

// Briefing: the briefing scene of the current event (401, entered from its page with
// EVENT_ACTION, whose reply counts this as the first entry and so moves to the briefing). The
// event's guide says the first entry's lines; after the last one the event's login bonus shows
// today's reward and tomorrow's; its button goes back to the port.
[Collection("Game")]
public class BriefingTests
{
    readonly StartRun run;

    public BriefingTests(StartRun run)
    {
        this.run = run;
    }

    [Fact]
    public void Briefing_FirstEntry_GuideSpeaks_ThenLoginBonusTodayAndTomorrow_BackToPort()
    {
        int errors = Engine.ErrorCount;
        JobSteps.Resync(JobSteps.EVENT);
        FromPort.Reload(run);
        try
        {
            string guide = run.Continue("--frames", "300", "--tap", "5", "832", "272", "--tap", "100", "480", "126");	// the banner, Set sail
            Assert.Equal(401, MgrGVPlayer.EVENT_LIST.CURRENT_ID);
            Assert.Equal(1, MgrGVPlayer.EVENT_LIST.GetCurrentEvent().ENTER_COUNTER);
            Assert.Equal("SceneBriefing", Engine.ActiveSceneName);
            Assert.Contains("[GVWndBriefing]", guide);
            Assert.Contains("label \"Dig site briefing\"", guide);
            Assert.Contains("label \"Welcome to the ", guide);
            // Two taps a line (the first shows the whole line); with the last line the login bonus
            // shows: today's reward (the first entry's) and tomorrow's.
            string bonus = run.Continue("--frames", "200", "--tap", "5", "480", "300", "--tap", "20", "480", "300");
            Assert.Contains("label \"Bring me treasures and I will ", bonus);
            Assert.Contains("[GVWndEventLoginBonus]", bonus);
            Assert.Contains("label \"Today's bonus\"", bonus);
            Assert.Contains("label \"Tomorrow from 05:00\"", bonus);
            Assert.Contains("label \"Silver Chest", bonus);

            // The bonus window's OK, once its completion effect has enabled it: back to the port.
            run.Continue("--frames", "120", "--tap", "60", "677", "192");
            Assert.Equal("ScenePort", Engine.ActiveSceneName);
            Assert.Equal(errors, Engine.ErrorCount);
        }
        finally
        {
            JobSteps.Resync();
            FromPort.Reload(run);
        }
    }

    // An entry past the event's last briefing (the third, of two) says the last briefing's line;
    // the third entry's bonus is the last: its title says so and no tomorrow's reward follows.
    [Fact]
    public void Briefing_EntryPastLastBriefing_SaysLastOne_LastBonusHasNoTomorrow()
    {
        JobSteps.Resync(JobSteps.EVENT);
        FromPort.Reload(run);
        string third = JobSteps.ShippedReply("EVENT_ACTION")
            .Replace("\"BONUS_COUNTER\":1,", "\"BONUS_COUNTER\":3,");
        try
        {
            string guide;
            using (new JobSteps.Reply("EVENT_ACTION", third))
            {
                guide = run.Continue("--frames", "300", "--tap", "5", "832", "272", "--tap", "100", "480", "126");
            }
            Assert.Equal(3, MgrGVPlayer.EVENT_LIST.GetCurrentEvent().ENTER_COUNTER);
            Assert.Contains("label \"Back again?", guide);
            string bonus = run.Continue("--frames", "100", "--tap", "5", "480", "300");
            Assert.Contains("label \"Last bonus of the event\"", bonus);
            Assert.DoesNotContain("Tomorrow from", bonus);
        }
        finally
        {
            JobSteps.Resync();
            FromPort.Reload(run);
        }
    }

    // The briefing's header slides down into place as the scene opens: its move is busy while it
    // runs (GVWndViewBase.CUTIN_TIME) and no longer once the header is in place.
    [Fact]
    public void Briefing_HeaderSlidingIn_TweenBusyOnlyWhileItMoves()
    {
        JobSteps.Resync(JobSteps.EVENT);
        FromPort.Reload(run);
        try
        {
            run.Continue("--frames", "100", "--tap", "5", "832", "272");	// the banner
            run.Continue("--frames", "6", "--tap", "5", "480", "126");	// Set sail
            JobSteps.RunUntilScene("SceneBriefing");
            Engine.RunFrames(2, 1f / 60f);
            GVWndPlaneHeader header = JobSteps.Window<GVWndPlaneHeader>();
            Assert.True(header.IsTweenBusy());
            Engine.RunFrames(60, 1f / 60f);
            Assert.False(header.IsTweenBusy());
        }
        finally
        {
            JobSteps.Resync();
            FromPort.Reload(run);
        }
    }
}
