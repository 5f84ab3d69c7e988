using System.Linq;
using LitJson;
using UnityEngine;
using Xunit;

// The pier scene (GVWndPierView): the port's departure button asks DEPT_READY and opens the
// pier on its departure tab; its Fleet tab asks FLEET_UPDATE_READY and opens the organisation of
// ships and officers, whose Save sends FLEET_UPDATE.
[Collection("Game")]
public class PierTests
{
    readonly StartRun run;

    public PierTests(StartRun run)
    {
        this.run = run;
    }

    // A spot at sea on the departure chart sets a course of two steps; the same spot tapped again
    // adds nothing (no step leads from the course's end to itself).
    [Fact]
    public void Pier_SameSpotTwice_AddsNothing()
    {
        FromPort.Reload(run);
        int errors = Engine.ErrorCount;
        string chart = run.Continue("--frames", "240", "--tap", "5", "923", "504", "--tap", "180", "530", "200", "--tap", "210", "530", "200");
        Assert.Contains("label \"2/10\"", JobSteps.LastScreen(chart));
        Assert.Equal(errors, Engine.ErrorCount);
    }

    // Auto seats the strongest officer of each power (Ana Sol AP 10, Bram Holt BP 20, Tomas Reed
    // CP 15) on the flagship; Save sends that fleet and the reply becomes the player's fleet.
    [Fact]
    public void Pier_AutoOrganiseAndSave_SendsStrongestPerSeat_ReplyIsTheFleet()
    {
        FromPort.Reload(run);
        string pier = run.Continue("--frames", "100", "--tap", "5", "923", "504");		// BTN_MAIN_DEPT
        Assert.Equal("ScenePier", Engine.ActiveSceneName);
        Assert.Contains("[GVWndPierView]", pier);

        Assert.Equal(20, MgrGVPlayer.ITEM_LIST.GetItemCount(22));	// DEPT_READY's items are the player's
        string organise = run.Continue("--frames", "80", "--tap", "5", "814", "561");
        Assert.Contains("[GVWndOrganize]", organise);

        // The officer filter's fourth entry, CP, lies in its list: the grid drops Bram (BP).
        Assert.Contains("OFFICER_FACE_0105", organise);
        string filtered = JobSteps.LastScreen(run.Continue("--frames", "80", "--tap", "5", "624", "442", "--tap", "40", "76", "386"));
        Assert.Contains("label \"CP\"", filtered);
        Assert.DoesNotContain("OFFICER_FACE_0105", filtered);

        // The order list's "--" puts the only fleet ship in support: no ship is active and the
        // fleet panel's power reads 0, with no exception; order 1 puts it back.
        int errors = Engine.ErrorCount;
        string support = JobSteps.LastScreen(run.Continue("--frames", "40", "--tap", "5", "115", "359", "--tap", "25", "85", "118"));
        Assert.DoesNotContain(Engine.Errors.Skip(errors), e => e.Contains("Exception"));
        Assert.Matches("label \"Power\"\n.*\n  label \"0\"", support);
        run.Continue("--frames", "40", "--tap", "5", "115", "359", "--tap", "25", "85", "518");
        string saved = run.Continue("--frames", "130", "--tap", "5", "656", "70", "--tap", "55", "855", "13");

        JsonData sent = JsonMapper.ToObject(run.Server.Received.Last(r => r.ProtoName == "FLEET_UPDATE").Param);
        Assert.Equal(1001, (int)sent["SHIP_UID"][0]);
        Assert.Equal(2001, (int)sent["CAP_UID_AP"][0]);
        Assert.Equal(2006, (int)sent["CAP_UID_BP"][0]);
        Assert.Equal(2002, (int)sent["CAP_UID_CP"][0]);
        Assert.Equal(2006UL, MgrGVPlayer.FLEET.GetCaptainUID(E_OFFICER_POW_KIND.BP, 0).ID);
        Assert.Equal(20, MgrGVPlayer.FLEET.GetTotalPower(E_OFFICER_POW_KIND.BP, true));
        Assert.Contains("[GVChildFleetInfo]", saved);
    }

    // Organization: a ship's detail closed with its x stayed open, and the organise screen took no more taps.
    [Fact]
    public void Pier_OrganiseShipDetailClose_ClosesOnlyTheDetail()
    {
        JobSteps.Resync();
        FromPort.Reload(run);
        try
        {
            // The header's friend notice opens Rental: Decide, Yes (RENTAL lends Wren's Little Auk), No
            // to the friend request, back in port; then the pier and its Fleet tab.
            run.Continue("--frames", "300", "--tap", "5", "617", "556", "--tap", "160", "887", "19", "--tap", "220", "392", "253", "--tap", "260", "568", "253");
            run.Continue("--frames", "200", "--tap", "5", "923", "504", "--tap", "100", "814", "561");
            // A press held half a second on the borrowed ship (10 frames of 0.05 s).
            string detail = JobSteps.LastScreen(run.Continue("--dt", "0.05", "--frames", "30", "--drag", "5", "186", "150", "186", "150"));
            Assert.Contains("[GVChildShipDetail]", detail);
            Assert.Contains("label \"Little Auk\"", detail);

            // Its x, then the officer filter: the detail is gone and the filter's list opens.
            string closed = JobSteps.LastScreen(run.Continue("--frames", "80", "--tap", "5", "695", "530", "--tap", "40", "624", "442"));
            Assert.DoesNotContain("[GVChildShipDetail]", closed);
            Assert.Contains("[GVWndOrganize]", closed);
            Assert.Contains("label \"CP\"", closed);
        }
        finally
        {
            JobSteps.Resync();	// no borrowed ship for the jobs tested next
        }
    }

    // Chart: Gull Cove tapped where the course already ends threw (no step from a spot to itself) and set no course.
    [Fact]
    public void Pier_PortTappedAtTheCourseEnd_EndsTheCourseThere()
    {
        FromPort.Reload(run);
        int errors = Engine.ErrorCount;
        // Spots at sea below and above Gull Cove (the second course steps through its spot), Undo twice.
        run.Continue("--frames", "320", "--tap", "5", "923", "504", "--tap", "180", "424", "236", "--tap", "230", "424", "316", "--tap", "280", "114", "65", "--tap", "300", "114", "65");
        string sail = JobSteps.LastScreen(run.Continue("--frames", "100", "--tap", "5", "424", "278", "--tap", "60", "851", "65"));
        JobSteps.NoErrorsSince(errors);
        Assert.Contains("label \"9/10\"", sail);
        Assert.Contains("label \"Sail for Gull Cove?\"", sail);
        run.Continue("--frames", "20", "--tap", "5", "568", "265");	// No
    }
}
