using System.Linq;
using UnityEngine;
using Xunit;

[Collection("Game")]
public class SerialTests
{
    readonly StartRun run;

    public SerialTests(StartRun run)
    {
        this.run = run;
    }

    // From the port: the menu, Serial Code.
    string Open()
    {
        FromPort.Reload(run);
        string screen = run.Continue("--frames", "200", "--tap", "5", "924", "564", "--tap", "80", "406", "271");
        Assert.Equal("SceneSerial", Engine.ActiveSceneName);
        return screen;
    }

    // The input tab: Decide with no code sends nothing; the typed code goes out as SERIAL's MSG; the
    // reply's present count reaches the player and the header, and its reward is named in the dialog.
    [Fact]
    public void Serial_TypedCodeSent_RewardShown_PresentCountApplied()
    {
        string screen = Open();
        Assert.Contains("[GVWndSerialInput]", screen);
        int errors = Engine.ErrorCount;
        int serials = run.Sent().Count(p => p == "SERIAL");
        run.Continue("--frames", "30", "--tap", "5", "669", "345");		// Decide with no code: nothing sent
        Assert.Equal(serials, run.Sent().Count(p => p == "SERIAL"));

        screen = run.Continue("--frames", "80", "--tap", "5", "404", "383", "--type", "10", "HAVEN2025\n", "--tap", "30", "669", "345");

        Assert.Equal("HAVEN2025", (string)JobSteps.Last(run, "SERIAL")["MSG"]);
        Assert.Equal(1, MgrGVPlayer.STATUS.PRESENT_NUM);
        Assert.Contains("Fresh Water x3 was sent to your present box.", JobSteps.Text(screen));
        JobSteps.NoErrorsSince(errors);
    }

    // The output tab asks SERIAL_READY for the player's goals and lists them; getting a goal's code
    // sends its subject and the reply's code shows in the row, now received.
    [Fact]
    public void Serial_OutputTab_ListsGoals_GetCodeShowsReceivedCode()
    {
        Open();
        int errors = Engine.ErrorCount;
        int ready = run.Sent().Count(p => p == "SERIAL_READY");

        string screen = run.Continue("--frames", "80", "--tap", "30", "743", "510");
        Assert.Equal(ready + 1, run.Sent().Count(p => p == "SERIAL_READY"));
        Assert.Contains("[GVWndSerialOutput]", screen);
        Assert.Contains("label \"Goal 1: First Voyage\"", screen);
        Assert.Contains("label \"Goal 2: Fair Trade\"", screen);
        Assert.DoesNotContain("label \"Received\"", screen);

        screen = run.Continue("--frames", "60", "--tap", "5", "686", "334", "--tap", "30", "392", "253");
        Assert.Equal(500, (int)JobSteps.Last(run, "SERIAL_OUTPUT")["SUBJECT_ID"]);
        Assert.Contains("label \"HAVEN-500-0001\"", screen);
        Assert.Contains("label \"Received\"", screen);
        JobSteps.NoErrorsSince(errors);
    }

    // A code not yet open (result 9) is refused with the start date the reply gives; the player's
    // present count stays.
    [Fact]
    public void Serial_CodeNotOpenYet_ShowsStartDate_PresentCountKept()
    {
        Open();
        MgrGVPlayer.STATUS.SetPresentNum(0);
        int errors = Engine.ErrorCount;
        string screen;
        using (new JobSteps.Reply("SERIAL", "{\"PROTO_RESULT\":9,\"SERIAL_START_DATE\":\"2030-04-01\"}"))
        {
            screen = run.Continue("--frames", "80", "--tap", "5", "404", "383", "--type", "10", "LATER\n", "--tap", "30", "669", "345");
        }
        Assert.Equal(0, MgrGVPlayer.STATUS.PRESENT_NUM);
        Assert.Contains("That code can be used from 2030-04-01.", JobSteps.Text(screen));
        Assert.Equal(new[] { "Protocol Error => PROTO[SERIAL] RESULT[9]" }, Engine.Errors.Skip(errors));
    }

    // The output tab listing goal 1 only: the success reply names goal 2, not yet in the list, and
    // goal 2 joins the list with its received code.
    [Fact]
    public void Serial_OutputReplyForAGoalNotListed_AddsItWithItsCode()
    {
        Open();
        int errors = Engine.ErrorCount;
        string screen;
        using (new JobSteps.Reply("SERIAL_READY", "{\"SERIAL_OUTPUT_SUBJECT_ID\":[500],\"SERIAL_OUTPUT_TARGET\":[1],\"SERIAL_OUTPUT_ARCHIVE\":[1],"
            + "\"SERIAL_OUTPUT_RECEIPT\":[0],\"SERIAL_OUTPUT_SERIAL_CODE\":[\"\"]}"))
        using (new JobSteps.Reply("SERIAL_OUTPUT", "{\"SUBJECT_ID\":501,\"RECEIPT\":1,\"SERIAL_CODE\":\"HAVEN-501-0001\"}"))
        {
            Assert.DoesNotContain("label \"Goal 2: Fair Trade\"", run.Continue("--frames", "80", "--tap", "30", "743", "510"));
            screen = run.Continue("--frames", "60", "--tap", "5", "686", "334", "--tap", "30", "392", "253");
        }
        Assert.Contains("label \"Goal 2: Fair Trade\"", screen);
        Assert.Contains("label \"HAVEN-501-0001\"", screen);
        JobSteps.NoErrorsSince(errors);
    }
}
