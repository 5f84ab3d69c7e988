using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Food storage: the server runs a cooking event (502, tests/Jobs/CateStorage: the sync's event list and
// the event's EVENT_READY/EVENT_ACTION). From its banner "Set sail" enters it; the port's cookhouse
// button asks EVENT_CATE_COOKING_READY and, with no cookhouse yet, builds one here
// (EVENT_CATE_COOKING_ROOM_SET), which opens the food storage.
[Collection("Game")]
public class CateStorageTests
{
    readonly StartRun run;

    public CateStorageTests(StartRun run)
    {
        this.run = run;
    }

    static string Data(string name)
    {
        string root = Path.GetDirectoryName(Path.GetDirectoryName(Engine.ResourcesRoot));
        return File.ReadAllText(Path.Combine(root, "tests/Jobs/CateStorage/" + name + ".json"));
    }

    // Into the event and to the port's cookhouse button; returns the port's screen then.
    string EnterEvent()
    {
        JobSteps.Open(run, E_SYS_SCENE.PORT);
        int errors = Engine.ErrorCount;
        JobSteps.Sync(run, Data("SYNC_PLAYER_ALL"));
        string screen = JobSteps.Open(run, E_SYS_SCENE.PORT);
        string[] banner = JobSteps.PointOf(screen, "sprite ST_EVENT_07");
        using (new JobSteps.Reply("EVENT_READY", Data("EVENT_READY")))
        using (new JobSteps.Reply("EVENT_ACTION", Data("EVENT_ACTION")))
        {
            run.Continue("--frames", "220", "--tap", "10", banner[0], banner[1], "--tap", "110", "480", "126");
        }
        screen = JobSteps.Open(run, E_SYS_SCENE.PORT);		// past the first entry's briefing, whose bonus OK reloads the port
        Assert.True(MgrGVPlayer.EVENT_LIST.IsCateEvent());
        JobSteps.NoErrorsSince(errors);		// the event's briefing (its guide, lines and login bonus) included
        return screen;
    }

    void LeaveEvent()
    {
        JobSteps.Open(run, E_SYS_SCENE.PORT);
        JobSteps.Sync(run, "{}");
    }

    // The cookhouse is built here and the storage opens on its cooking tab; a sauce and Start send
    // EVENT_CATE_COOKING_BEGIN with that sauce, the reply's storage is shown; the storage tab's
    // Store All and OK send the hold's goods into the storage (EVENT_CATE_STORAGE_CONFIRM) and
    // the reply is the player's storage and hold.
    [Fact]
    public void CateStorage_BuildCookhouse_CookWithSauce_StoreAllGoods()
    {
        try
        {
            string screen = EnterEvent();
            int errors = Engine.ErrorCount;
            string[] cook = JobSteps.PointOf(screen, "sprite BTN_EVENT_COOK");
            screen = run.Continue("--frames", "60", "--tap", "10", cook[0], cook[1]);
            Assert.Contains("Build your cookhouse in this port?", JobSteps.Text(screen));
            screen = run.Continue("--frames", "100", "--tap", "10", "392", "277");
            Assert.Equal(1, (int)JobSteps.Last(run, "EVENT_CATE_COOKING_ROOM_SET")["POINT_ID"]);
            Assert.Equal("SceneCateStorage", Engine.ActiveSceneName);
            Assert.Contains("[GVWndCateCooking]", screen);
            Assert.Contains("label \"Ingredient 2\"", screen);	// each slot's label says its number
            Assert.Equal(5, MgrGVPlayer.CATE_STORAGE.GetNum(1));

            screen = run.Continue("--frames", "100", "--tap", "10", "552", "405", "--tap", "40", "790", "49", "--tap", "70", "392", "253");
            Assert.Equal(new[] { 1, 0, 0, 0 }, JobSteps.Last(run, "EVENT_CATE_COOKING_BEGIN")["SAUCE_USED"].Cast<LitJson.JsonData>().Select(v => (int)v));
            Assert.Equal(3, MgrGVPlayer.CATE_STORAGE.GetNum(1));
            Assert.Contains("label \"03/02\"", screen);
            Assert.Contains("label \"Finish Now\"", screen);			// cooking

            screen = run.Continue("--frames", "200", "--tap", "10", "743", "510", "--tap", "90", "620", "69", "--tap", "120", "766", "6", "--tap", "160", "392", "265");
            LitJson.JsonData sent = JobSteps.Last(run, "EVENT_CATE_STORAGE_CONFIRM");
            Assert.Equal(new[] { 1, 2 }, sent["CATE_STORAGE_ID"].Cast<LitJson.JsonData>().Select(v => (int)v).Where(v => v != 0));
            Assert.Equal(10, MgrGVPlayer.CATE_STORAGE.GetNum(2));
            Assert.Equal(0, MgrGVPlayer.TRADEGOODS_LIST.GetNum(2));
            JobSteps.NoErrorsSince(errors);
        }
        finally
        {
            LeaveEvent();
        }
    }

    // A dish cooked while the captain was away (the cookhouse here, its hour past) is served
    // (EVENT_CATE_COOKING_CONFIRM): the result shows the dish, the feast's point reward follows,
    // the reply's points are the event's, and the cookhouse is ready again: a sauce and Start
    // begin a second dish (EVENT_CATE_COOKING_BEGIN); History lists the dishes served (EVENT_CATE_HISTORY).
    [Fact]
    public void CateStorage_ServeFinishedDish_ShowsResultAndReward_SecondDishStarts()
    {
        try
        {
            string screen = EnterEvent();
            int errors = Engine.ErrorCount;
            int begins = run.Sent().Count(p => p == "EVENT_CATE_COOKING_BEGIN");
            string[] cook = JobSteps.PointOf(screen, "sprite BTN_EVENT_COOK");
            LitJson.JsonData ready = LitJson.JsonMapper.ToObject(JobSteps.ShippedReply("EVENT_CATE_COOKING_READY"));
            ready["COOKING_ROOM_POINT_ID"] = 1;
            ready["CATE_INFO_COOKING_RECIPE_ID"] = 501;
            ready["CATE_INFO_COOKING_BEGIN_TIME"] = "2025-12-31 23:00:00";
            ready["CATE_INFO_FINISH_FLAG"] = 0;
            using (new JobSteps.Reply("EVENT_CATE_COOKING_READY", ready.ToJson()))
            {
                screen = run.Continue("--frames", "150", "--tap", "10", cook[0], cook[1]);
            }
            Assert.Contains("[GVWndCateCooking]", screen);

            screen = JobSteps.LastScreen(run.Continue("--frames", "100", "--tap", "10", "738", "123"));	// serve
            Assert.Equal("EVENT_CATE_COOKING_CONFIRM", run.Sent().Last());
            Assert.Contains("label \"Salt Stew\"", screen);
            Assert.Equal(150, MgrGVPlayer.EVENT_LIST.GetCurrentEvent().POINT_CATE);
            screen = JobSteps.LastScreen(run.Continue("--frames", "100", "--tap", "10", "480", "225"));	// OK
            Assert.Contains("[GVWndEventRewardGet]", screen);
            Assert.Contains("label \"Silver Chestx1\"", screen);

            // OK; a sauce, Start, Yes.
            run.Continue("--frames", "200", "--tap", "10", "440", "73", "--tap", "100", "552", "405", "--tap", "130", "790", "49", "--tap", "160", "392", "253");
            Assert.Equal(begins + 1, run.Sent().Count(p => p == "EVENT_CATE_COOKING_BEGIN"));
            screen = run.Continue("--frames", "90", "--tap", "10", "412", "353");		// History
            Assert.Equal("EVENT_CATE_HISTORY", run.Sent().Last());
            Assert.Contains("label \"2026-01-01 00:01:00\"", screen);
            Assert.Contains("label \"2025-12-31 12:01:00\"", screen);
            Assert.DoesNotContain(Engine.Errors.Skip(errors), e => e.Contains("Exception"));
        }
        finally
        {
            LeaveEvent();
        }
    }

    // A cookhouse in another port is offered to move here for 5 gems; a captain with fewer is
    // sent toward the shop instead and nothing is sent.
    [Fact]
    public void CateStorage_MoveCookhouseWithoutGems_NoRoomSetSent()
    {
        try
        {
            string screen = EnterEvent();
            int errors = Engine.ErrorCount;
            int sets = run.Sent().Count(p => p == "EVENT_CATE_COOKING_ROOM_SET");
            string[] cook = JobSteps.PointOf(screen, "sprite BTN_EVENT_COOK");
            using (new JobSteps.Reply("EVENT_CATE_COOKING_READY", "{\"COOKING_ROOM_POINT_ID\":201}"))
            {
                screen = run.Continue("--frames", "60", "--tap", "10", cook[0], cook[1]);
            }
            Assert.Contains("Your cookhouse is in Gull Cove. Move it here for 5 gems?", JobSteps.Text(screen));
            screen = run.Continue("--frames", "60", "--tap", "10", "392", "253");
            Assert.Contains("Not enough jewels.", JobSteps.Text(screen));
            Assert.Equal(sets, run.Sent().Count(p => p == "EVENT_CATE_COOKING_ROOM_SET"));
            Assert.Equal("ScenePort", Engine.ActiveSceneName);
            JobSteps.NoErrorsSince(errors);
        }
        finally
        {
            LeaveEvent();
        }
    }
}
