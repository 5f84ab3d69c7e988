using System.IO;
using System.Linq;
using LitJson;
using UnityEngine;
using Xunit;

// Millionaire: the running event (401) is a dig event; from its page "Set sail" sends
// EVENT_ACTION and the reply makes it the current event, so the port shows the millionaire button;
// it asks EVENT_DIG_SUBJECT_READY and opens the subject (two treasures wanted, both held); Report
// and Yes send EVENT_DIG_SUBJECT_REPORT, whose reply gives the points, the next subject and the
// present count.
[Collection("Game")]
public class MillionaireTests
{
    readonly StartRun run;

    public MillionaireTests(StartRun run)
    {
        this.run = run;
    }

    /// <summary>Into the event (the banner, Set sail) and its subject, EVENT_DIG_SUBJECT_READY's text with one part replaced.</summary>
    void OpenSubject(string shipped, string replaced)
    {
        run.Continue("--frames", "200", "--tap", "5", "832", "272", "--tap", "100", "480", "126");	// the banner, Set sail
        FromPort.Reload(run);
        using (new JobSteps.Reply("EVENT_DIG_SUBJECT_READY", JobSteps.ShippedReply("EVENT_DIG_SUBJECT_READY").Replace(shipped, replaced)))
            run.Continue("--frames", "100", "--tap", "20", "777", "504");
    }

    [Fact]
    public void Millionaire_EnterEvent_SubjectShown_ReportSent_ReplyGivesPointsAndNextSubject()
    {
        int errors = Engine.ErrorCount;
        JobSteps.Resync(JobSteps.EVENT);
        FromPort.Reload(run);
        try
        {
            int sent = run.Server.Received.Count;
            run.Continue("--frames", "200", "--tap", "5", "832", "272", "--tap", "100", "480", "126");	// the banner, Set sail
            JsonData action = JsonMapper.ToObject(run.Server.Received.Last(r => r.ProtoName == "EVENT_ACTION").Param);
            Assert.Equal(401, (int)action["EVENT_ID"]);
            Assert.Equal(1, (int)action["ACTION"]);
            Assert.Equal(401, MgrGVPlayer.EVENT_LIST.CURRENT_ID);
            Assert.True(MgrGVPlayer.EVENT_LIST.IsDigEvent());
            FromPort.Reload(run);		// past the first entry's briefing, whose bonus OK reloads the port

            string subject = run.Continue("--frames", "100", "--tap", "20", "777", "504");	// the millionaire button
            Assert.Equal("SceneMillionaire", Engine.ActiveSceneName);
            Assert.Equal(new[] { "EVENT_READY", "EVENT_ACTION", "EVENT_DIG_SUBJECT_READY" }, JobSteps.SentSince(run, sent).Where(p => p.StartsWith("EVENT")));
            Assert.Contains("label \"2 each of Red Comb and Orange Comb\"", subject);

            // Report, Yes; then the report's OK.
            string report = run.Continue("--frames", "100", "--tap", "5", "620", "102", "--tap", "40", "392", "253");
            Assert.Equal("EVENT_DIG_SUBJECT_REPORT", run.Server.Received.Last().ProtoName);
            Assert.Contains("[GVWndEventDigReport]", report);
            Assert.Contains("label \"Treasure points\"", report);
            Assert.Equal(50, MgrGVPlayer.EVENT_LIST.GetCurrentEvent().POINT_TREASURE);
            Assert.Equal(1, MgrGVPlayer.STATUS.PRESENT_NUM);
            string next = run.Continue("--frames", "60", "--tap", "5", "767", "187");
            Assert.Contains("label \"3 each of Red Comb and Orange Comb\"", next);

            // Nothing held for the new subject: Report is off and sends nothing.
            sent = run.Server.Received.Count;
            run.Continue("--frames", "40", "--tap", "5", "620", "102");
            Assert.Equal(sent, run.Server.Received.Count);
            Assert.Equal(errors, Engine.ErrorCount);
        }
        finally
        {
            // Out of the event again, as the sync has it, for the tests that follow.
            JobSteps.Resync();
            FromPort.Reload(run);
        }
    }

    // The red comb's Raid lists the captains of EVENT_DIG_PLUNDER_READY; Fight and Yes send
    // EVENT_DIG_PLUNDER for the first, whose reply tells of the trap that guarded the comb.
    [Fact]
    public void Millionaire_Raid_ListsCaptains_FightMeetsTheTrap()
    {
        JobSteps.Resync(JobSteps.EVENT);
        FromPort.Reload(run);
        try
        {
            run.Continue("--frames", "200", "--tap", "5", "832", "272", "--tap", "100", "480", "126");	// the banner, Set sail
            FromPort.Reload(run);
            run.Continue("--frames", "100", "--tap", "20", "777", "504");	// the millionaire button
            int errors = Engine.ErrorCount;
            int sent = run.Server.Received.Count;
            string list = run.Continue("--frames", "230", "--tap", "5", "303", "368", "--tap", "80", "479", "234");	// the red comb, Raid
            Assert.Equal(1, (int)JobSteps.Param(JobSteps.RequestsSince(run, sent), "EVENT_DIG_PLUNDER_READY")["TREASURE_ID"]);
            Assert.Contains("label \"Grey Heron\"", list);
            string trap = run.Continue("--frames", "300", "--tap", "5", "799", "19", "--tap", "100", "337", "60");	// Fight, Yes
            Assert.Equal(0, (int)JobSteps.Param(JobSteps.RequestsSince(run, sent), "EVENT_DIG_PLUNDER")["INDEX"]);
            Assert.Contains("The raid failed.", JobSteps.Text(JobSteps.LastScreen(trap)));
            run.Continue("--frames", "60", "--tap", "5", "480", "241");
            Assert.Equal(errors, Engine.ErrorCount);
        }
        finally
        {
            JobSteps.Resync();
            FromPort.Reload(run);
        }
    }
    // With four traps held, the orange comb's Set trap, two of them and Yes send EVENT_DIG_TRAP
    // for that comb; the reply's traps are the comb's, shown when its traps are asked again.
    [Fact]
    public void Millionaire_SetTraps_SendsChosenCount_ReplyShowsThem()
    {
        JobSteps.Resync(JobSteps.EVENT);
        FromPort.Reload(run);
        try
        {
            OpenSubject("\"ITEM_ID\":[94,22],\"ITEM_NUM\":[3,20]", "\"ITEM_ID\":[94,22,57],\"ITEM_NUM\":[3,20,4]");
            int errors = Engine.ErrorCount;
            run.Continue("--frames", "320", "--tap", "5", "404", "368", "--tap", "65", "479", "284", "--tap", "145", "366", "381",
                "--tap", "205", "132", "505", "--tap", "245", "630", "189", "--tap", "305", "392", "253");	// orange, Set trap, the combo, 2, Decide, Yes
            Assert.Equal(2, (int)JobSteps.Last(run, "EVENT_DIG_TRAP")["TREASURE_ID"]);
            Assert.Equal(2, (int)JobSteps.Last(run, "EVENT_DIG_TRAP")["TRAP_NUM"]);
            Assert.Equal(2, MgrGVPlayer.EVENT_DIG.GetTrapNum(2));
            Assert.Contains("label \"How many traps? (2 set)\"", run.Continue("--frames", "140", "--tap", "5", "404", "368", "--tap", "65", "479", "284"));
            Assert.Equal(errors, Engine.ErrorCount);
        }
        finally
        {
            JobSteps.Resync();
            FromPort.Reload(run);
        }
    }
    // A subject that may be changed: New subject and Yes send EVENT_DIG_SUBJECT_UPDATE, whose
    // reply's subject is shown and whose player state is applied.
    [Fact]
    public void Millionaire_NewSubject_RepliedSubjectShown()
    {
        JobSteps.Resync(JobSteps.EVENT);
        FromPort.Reload(run);
        try
        {
            OpenSubject("\"EVENT_DIG_STD_SUBJECT_UD_FLAG\":0", "\"EVENT_DIG_STD_SUBJECT_UD_FLAG\":1");
            int errors = Engine.ErrorCount;
            string subject = run.Continue("--frames", "200", "--tap", "5", "486", "102", "--tap", "90", "392", "253");	// New subject, Yes
            Assert.Equal("EVENT_DIG_SUBJECT_UPDATE", run.Server.Received.Last().ProtoName);
            Assert.Contains("label \"1 each of Red Comb and Orange Comb\"", subject);
            Assert.Equal(10000, MgrGVPlayer.STATUS.SILVER);
            Assert.Equal(errors, Engine.ErrorCount);
        }
        finally
        {
            JobSteps.Resync();
            FromPort.Reload(run);
        }
    }
}
