using System.Linq;
using UnityEngine;
using Xunit;

[Collection("Game")]
public class HomebaseTests
{
    // A captain of level 30 whose fleet is in Gull Cove, a port of the player's kingdom grown to
    // city level 10, where a home base may be set up.
    const string AT_GULL_COVE = "{\"PLAYER_LEVEL\":30,\"FLEET_POINT_ID\":201,\"FLEET_LAST_PONT_ID\":201,\"POINT_BASE_CITY_LV\":10,\"POINT_BASE_ALLIANCE_PORT\":1}";

    readonly StartRun run;

    public HomebaseTests(StartRun run)
    {
        this.run = run;
    }

    // HOMEBASE_READY with the player's level-1 base (501) in Port Haven, in the given state.
    static string BaseInPortHaven(E_HOMEBASE_STATUS state)
    {
        LitJson.JsonData ready = LitJson.JsonMapper.ToObject(JobSteps.ShippedReply("HOMEBASE_READY"));
        ready["HOMEBASE_UID"] = 501;
        ready["HOMEBASE_POINT_BASE_ID"] = 1;
        ready["HOMEBASE_LV"] = 1;
        ready["HOMEBASE_STATE"] = (int)state;
        return ready.ToJson();
    }

    // The port's base button: HOMEBASE_READY finds no base, so the view offers to set one up;
    // Yes sends HOMEBASE_ACTION SET_UP with this port's base, and the reply's base is the
    // player's, shown in the base info once the adjutant has spoken.
    [Fact]
    public void Homebase_FromPort_SetUpHere_ReplyBaseShownInInfo()
    {
        JobSteps.Open(run, E_SYS_SCENE.PORT);
        try
        {
            JobSteps.Sync(run, AT_GULL_COVE);
            string screen = JobSteps.Open(run, E_SYS_SCENE.PORT);
            int errors = Engine.ErrorCount;

            string[] button = JobSteps.PointOf(screen, "sprite BTN_MAIN_BASE");
            screen = run.Continue("--frames", "100", "--tap", "10", button[0], button[1]);
            Assert.Contains("[GVWndHomebaseInfoMenu]", screen);
            Assert.Equal(0, MgrGVPlayer.HOMEBASE.POINT_ID);

            screen = run.Continue("--frames", "60", "--tap", "10", "746", "421");
            Assert.Contains("Set up your home base at Gull Cove?", JobSteps.Text(screen));
            run.Continue("--frames", "60", "--tap", "10", "392", "253");
            Assert.Equal((int)E_HOMEBASE_ACTION_TYPE.SET_UP, (int)JobSteps.Last(run, "HOMEBASE_ACTION")["ACTION_TYPE"]);
            Assert.Equal(201, (int)JobSteps.Last(run, "HOMEBASE_ACTION")["VALUE"][0]);
            Assert.Equal(201, MgrGVPlayer.HOMEBASE.POINT_ID);

            screen = run.Continue("--frames", "120", "--tap", "10", "479", "79", "--tap", "40", "479", "79", "--tap", "70", "479", "79");
            Assert.Contains("label \"Port : Gull Cove\"", screen);
            JobSteps.NoErrorsSince(errors);
        }
        finally
        {
            JobSteps.Open(run, E_SYS_SCENE.PORT);
            JobSteps.Sync(run, "{}");
        }
    }

    // Away from a base that is already on the move, moving it here is refused on the spot: no
    // HOMEBASE_ACTION goes out.
    [Fact]
    public void Homebase_MoveWhileAlreadyMoving_RefusedWithoutRequest()
    {
        JobSteps.Open(run, E_SYS_SCENE.PORT);
        try
        {
            JobSteps.Sync(run, AT_GULL_COVE);
            string screen = JobSteps.Open(run, E_SYS_SCENE.PORT);
            int actions = run.Sent().Count(p => p == "HOMEBASE_ACTION");
            string[] button = JobSteps.PointOf(screen, "sprite BTN_MAIN_BASE");
            using (new JobSteps.Reply("HOMEBASE_READY", BaseInPortHaven(E_HOMEBASE_STATUS.RELOCATE)))
            {
                run.Continue("--frames", "100", "--tap", "10", button[0], button[1]);
            }
            int errors = Engine.ErrorCount;

            screen = run.Continue("--frames", "60", "--tap", "10", "746", "421");
            Assert.Contains("The base is already moving.", JobSteps.Text(screen));
            Assert.Equal(actions, run.Sent().Count(p => p == "HOMEBASE_ACTION"));
            Assert.Equal(1, MgrGVPlayer.HOMEBASE.POINT_ID);
            JobSteps.NoErrorsSince(errors);
        }
        finally
        {
            JobSteps.Open(run, E_SYS_SCENE.PORT);
            JobSteps.Sync(run, "{}");
        }
    }

    // Away from the idle base in Port Haven, "Move the Base Here" opens the base's detail, which
    // reads the move of its level's row; Move Here, Yes sends HOMEBASE_ACTION RELOCATE with this
    // port's base. The reply's base is here, so the view turns to the base and its adjutant talks.
    // The talk over, the facilities tab's base offers the extension to level 2: Yes sends EXTENSION.
    [Fact]
    public void Homebase_MoveHere_SendsRelocateWithThisPort_AdjutantTalks_ExtensionOffered()
    {
        JobSteps.Open(run, E_SYS_SCENE.PORT);
        try
        {
            JobSteps.Sync(run, AT_GULL_COVE);
            string screen = JobSteps.Open(run, E_SYS_SCENE.PORT);
            int errors = Engine.ErrorCount;
            string[] button = JobSteps.PointOf(screen, "sprite BTN_MAIN_BASE");
            using (new JobSteps.Reply("HOMEBASE_READY", BaseInPortHaven(E_HOMEBASE_STATUS.INVALID)))
            {
                run.Continue("--frames", "100", "--tap", "10", button[0], button[1]);
            }

            screen = JobSteps.Text(run.Continue("--frames", "60", "--tap", "10", "746", "421"));
            foreach (string shown in new[] { "Home Base Lv 1Move the base from Port Haven to Gull Cove.Cost of the move", "Time needed", "Move Here" })
                Assert.Contains(shown, screen);
            screen = run.Continue("--frames", "60", "--tap", "10", "442", "91");		// Move Here
            Assert.Contains("Move your home base to Gull Cove?", JobSteps.Text(screen));
            screen = run.Continue("--frames", "130", "--tap", "10", "392", "253");
            LitJson.JsonData sent = JobSteps.Last(run, "HOMEBASE_ACTION");
            Assert.Equal((int)E_HOMEBASE_ACTION_TYPE.RELOCATE, (int)sent["ACTION_TYPE"]);
            Assert.Equal(201, (int)sent["VALUE"][0]);
            Assert.Equal(201, MgrGVPlayer.HOMEBASE.POINT_ID);
            Assert.Equal(9500, MgrGVPlayer.STATUS.SILVER);
            Assert.Contains("label \"Welcome to the base. All is in order here.\"", screen);

            screen = JobSteps.Text(run.Continue("--frames", "300", "--tap", "10", "479", "79", "--tap", "50", "479", "79", "--tap", "90", "479", "79",
                "--tap", "210", "601", "510"));		// Facilities
            foreach (string shown in new[] { "Cost : 0 / 10", "Space : 0 / 4", "Choose the base or a space for a facility." })
                Assert.Contains(shown, screen);
            screen = run.Continue("--frames", "60", "--tap", "10", "686", "421");		// the base
            Assert.Contains("label \"Extend\"", screen);
            screen = JobSteps.Text(screen);
            foreach (string shown in new[] { "Home Base Lv 2", "The base can bear a greater cost.EffectCost limit 10 to 20Needed for the next level", "Choose what to do here." })
                Assert.Contains(shown, screen);
            screen = run.Continue("--frames", "60", "--tap", "10", "608", "53");		// Extend
            Assert.Contains("Extend the base to Lv 2?", JobSteps.Text(screen));
            run.Continue("--frames", "60", "--tap", "10", "392", "253");
            Assert.Equal((int)E_HOMEBASE_ACTION_TYPE.EXTENSION, (int)JobSteps.Last(run, "HOMEBASE_ACTION")["ACTION_TYPE"]);
            JobSteps.NoErrorsSince(errors);
        }
        finally
        {
            JobSteps.Open(run, E_SYS_SCENE.PORT);
            JobSteps.Sync(run, "{}");
        }
    }

    // At the base here, with an officer out of the fleet (card 2 as 2003): the adjutant's post
    // lists him, and chosen and saved he goes out in HOMEBASE_OFFICER_SETTING; the reply makes him
    // the adjutant.
    [Fact]
    public void Homebase_AdjutantPost_FreeOfficerChosen_SettingSent()
    {
        JobSteps.Open(run, E_SYS_SCENE.PORT);
        try
        {
            JobSteps.Sync(run, AT_GULL_COVE);
            string screen = JobSteps.Open(run, E_SYS_SCENE.PORT);
            string[] button = JobSteps.PointOf(screen, "sprite BTN_MAIN_BASE");
            LitJson.JsonData ready = LitJson.JsonMapper.ToObject(BaseInPortHaven(E_HOMEBASE_STATUS.INVALID));
            ready["HOMEBASE_POINT_BASE_ID"] = 201;
            foreach (string key in new System.Collections.Generic.List<string>(ready.Keys))
                if (key.StartsWith("CARD_")) ready[key].Add(key == "CARD_UID" ? 2003 : key == "CARD_ID" ? 2 : key == "CARD_LV" ? 1 : 0);
            using (new JobSteps.Reply("HOMEBASE_READY", ready.ToJson()))
            {
                run.Continue("--frames", "100", "--tap", "10", button[0], button[1]);
            }
            int errors = Engine.ErrorCount;

            run.Continue("--frames", "300", "--tap", "10", "479", "79", "--tap", "50", "479", "79", "--tap", "90", "479", "79");	// the adjutant's talk
            screen = run.Continue("--frames", "100", "--tap", "10", "543", "356");		// the adjutant's post
            Assert.Contains("[GVWndHomebaseAdjutantOrganize]", screen);
            Assert.DoesNotContain("No officer can take this post.", JobSteps.Text(screen));
            run.Continue("--frames", "160", "--tap", "10", "106", "151", "--tap", "60", "917", "10");	// the officer, Save
            run.Continue("--frames", "100", "--tap", "10", "392", "253");
            Assert.Equal(2003, (int)JobSteps.Last(run, "HOMEBASE_OFFICER_SETTING")["UID"][0]);
            Assert.Equal(2003UL, MgrGVPlayer.HOMEBASE.GetOfficerUID(E_HOMEBASE_OFFICER_TYPE.ADJUTANT).ID);
            JobSteps.NoErrorsSince(errors);
        }
        finally
        {
            JobSteps.Open(run, E_SYS_SCENE.PORT);
            JobSteps.Sync(run, "{}");
        }
    }
}
