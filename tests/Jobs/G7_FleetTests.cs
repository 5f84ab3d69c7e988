using System.Linq;
using LitJson;
using UnityEngine;
using Xunit;

// G7, the fleet scene (GVWndFleetView, the dockyard): the port's dock button asks REPAIR_READY
// (the fleet's Sea Lark at 60 of 100, 300 silver to repair) and opens the ships tab, where the
// ships needing repair are chosen already; its tabs build, enhance and sell.
[Collection("Game")]
public class G7_FleetTests
{
    readonly StartRun run;

    public G7_FleetTests(StartRun run)
    {
        this.run = run;
    }

    JsonData LastParam(string proto)
    {
        return JsonMapper.ToObject(run.Server.Received.Last(r => r.ProtoName == proto).Param);
    }

    // Repair, Yes: REPAIR names the chosen ship; the reply sets silver and the ship's condition.
    [Fact]
    public void G7_Fleet_RepairChosenShip_SendsItsUid_ReplySetsSilverAndCondition()
    {
        int errors = Engine.ErrorCount;
        FromPort.Reload(run);
        string view = run.Continue("--frames", "100", "--tap", "5", "777", "504");		// BTN_MAIN_DOCK
        Assert.Equal("SceneFleet", Engine.ActiveSceneName);
        Assert.Contains("[GVWndDockyardRepair]", view);
        Assert.Contains("label \"Sea Lark\"", view);
        Assert.Contains("label \"300\"", view);			// the cost of the ship already chosen

        string screen = run.Continue("--frames", "100", "--tap", "20", "863", "33", "--tap", "60", "392", "277");
        JsonData sent = LastParam("REPAIR");
        Assert.Equal(1, sent["UID"].Count);
        Assert.Equal(1001, (int)sent["UID"][0]);
        Assert.Equal(1, (int)sent["REPAIR_KIND"]);
        Assert.Equal(9700, MgrGVPlayer.STATUS.SILVER);
        Assert.Equal(80, MgrGVPlayer.SHIP_LIST.GetShipByUID(new S_INFO_UID(1001)).CONDITION);
        Assert.Contains("label \"9,700\"", screen);
        Assert.Equal(errors, Engine.ErrorCount);
    }

    // The sale tab (SHIP_SELL_READY) chooses the flagship first; Sell then only tells that the
    // flagship cannot be sold and sends nothing.
    [Fact]
    public void Fleet_SellFlagship_OnlyNotifies_SendsNothing()
    {
        FromPort.Reload(run);
        run.Continue("--frames", "100", "--tap", "5", "777", "504");
        int sells = run.Sent().Count(p => p == "SHIP_SELL");
        string screen = run.Continue("--frames", "200", "--tap", "20", "743", "510", "--tap", "160", "863", "33");
        Assert.Contains("SHIP_SELL_READY", run.Sent());
        Assert.Contains("[GVChildDockyardSellShip]", screen);
        Assert.Contains("label \"The flagship cannot \"", screen);	// "The flagship cannot be sold.", wrapped
        Assert.Equal(sells, run.Sent().Count(p => p == "SHIP_SELL"));
    }

    // The build tab (BUILD_READY: plan 101 for a Caravel, 20 materials of the 10 it needs) lists
    // the plan; at level 1 a player may hold one ship, so Build only tells the fleet is full and
    // sends nothing.
    [Fact]
    public void Fleet_BuildWithNoRoomForAShip_OnlyNotifies_SendsNothing()
    {
        FromPort.Reload(run);
        run.Continue("--frames", "100", "--tap", "5", "777", "504");
        int builds = run.Sent().Count(p => p == "BUILD");
        string screen = run.Continue("--frames", "180", "--tap", "20", "459", "510", "--tap", "120", "863", "33");
        Assert.Contains("BUILD_READY", run.Sent());
        Assert.Contains("[GVChildDockyardBlueprintList]", screen);
        Assert.Contains("label \"Caravel\"", screen);
        Assert.Equal(1, MgrGVPlayer.STATUS.GetMaxShip());
        Assert.Contains("label \"Your fleet cannot ho\"", screen);	// "... hold another ship yet.", wrapped
        Assert.Equal(builds, run.Sent().Count(p => p == "BUILD"));
    }
}
