using System.Linq;
using UnityEngine;
using Xunit;

[Collection("Game")]
public class G28_HomebaseTests
{
    // A captain of level 30 whose fleet is in Gull Cove, a port of the player's kingdom grown to
    // city level 10, where a home base may be set up.
    const string AT_GULL_COVE = "{\"PLAYER_LEVEL\":30,\"FLEET_POINT_ID\":201,\"FLEET_LAST_PONT_ID\":201,\"POINT_BASE_CITY_LV\":10,\"POINT_BASE_ALLIANCE_PORT\":1}";

    readonly StartRun run;

    public G28_HomebaseTests(StartRun run)
    {
        this.run = run;
    }

    // The port's base button: HOMEBASE_READY finds no base, so the view offers to set one up;
    // Yes sends HOMEBASE_ACTION SET_UP with this port's base, and the reply's base is the
    // player's, shown in the base info once the adjutant has spoken.
    [Fact]
    public void Homebase_FromPort_SetUpHere_ReplyBaseShownInInfo()
    {
        J5.Open(run, E_SYS_SCENE.PORT);
        try
        {
            J5.Sync(run, AT_GULL_COVE);
            string screen = J5.Open(run, E_SYS_SCENE.PORT);
            int errors = Engine.ErrorCount;

            string[] button = J5.PointOf(screen, "sprite BTN_MAIN_BASE");
            screen = run.Continue("--frames", "100", "--tap", "10", button[0], button[1]);
            Assert.Contains("[GVWndHomebaseInfoMenu]", screen);
            Assert.Equal(0, MgrGVPlayer.HOMEBASE.POINT_ID);

            screen = run.Continue("--frames", "60", "--tap", "10", "746", "421");
            Assert.Contains("Set up your home base at Gull Cove?", J5.Text(screen));
            run.Continue("--frames", "60", "--tap", "10", "392", "253");
            Assert.Equal((int)E_HOMEBASE_ACTION_TYPE.SET_UP, (int)J5.Last(run, "HOMEBASE_ACTION")["ACTION_TYPE"]);
            Assert.Equal(201, (int)J5.Last(run, "HOMEBASE_ACTION")["VALUE"][0]);
            Assert.Equal(201, MgrGVPlayer.HOMEBASE.POINT_ID);

            screen = run.Continue("--frames", "120", "--tap", "10", "479", "79", "--tap", "40", "479", "79", "--tap", "70", "479", "79");
            Assert.Contains("label \"Port : Gull Cove\"", screen);
            J5.NoErrorsSince(errors);
        }
        finally
        {
            J5.Open(run, E_SYS_SCENE.PORT);
            J5.Sync(run, "{}");
        }
    }

    // Away from a base that is already on the move, moving it here is refused on the spot: no
    // HOMEBASE_ACTION goes out.
    [Fact]
    public void Homebase_MoveWhileAlreadyMoving_RefusedWithoutRequest()
    {
        J5.Open(run, E_SYS_SCENE.PORT);
        try
        {
            J5.Sync(run, AT_GULL_COVE);
            string screen = J5.Open(run, E_SYS_SCENE.PORT);
            int actions = run.Sent().Count(p => p == "HOMEBASE_ACTION");
            string[] button = J5.PointOf(screen, "sprite BTN_MAIN_BASE");
            LitJson.JsonData ready = LitJson.JsonMapper.ToObject(System.IO.File.ReadAllText(System.IO.Path.Combine(
                System.IO.Path.GetDirectoryName(System.IO.Path.GetDirectoryName(Engine.ResourcesRoot)), "stubs/GameServer/data/reply/HOMEBASE_READY.json")));
            ready["HOMEBASE_UID"] = 501;
            ready["HOMEBASE_POINT_BASE_ID"] = 1;
            ready["HOMEBASE_LV"] = 1;
            ready["HOMEBASE_STATE"] = (int)E_HOMEBASE_STATUS.RELOCATE;
            using (new J5.Reply("HOMEBASE_READY", ready.ToJson()))
            {
                run.Continue("--frames", "100", "--tap", "10", button[0], button[1]);
            }
            int errors = Engine.ErrorCount;

            screen = run.Continue("--frames", "60", "--tap", "10", "746", "421");
            Assert.Contains("The base is already moving.", J5.Text(screen));
            Assert.Equal(actions, run.Sent().Count(p => p == "HOMEBASE_ACTION"));
            Assert.Equal(1, MgrGVPlayer.HOMEBASE.POINT_ID);
            J5.NoErrorsSince(errors);
        }
        finally
        {
            J5.Open(run, E_SYS_SCENE.PORT);
            J5.Sync(run, "{}");
        }
    }
}
