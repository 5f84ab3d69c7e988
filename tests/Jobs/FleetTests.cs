using System.Collections.Generic;
using System.IO;
using System.Linq;
using LitJson;
using UnityEngine;
using Xunit;

// The fleet scene (GVWndFleetView, the dockyard): the port's dock button asks REPAIR_READY
// (the player at level 10, room for two ships in the fleet; the fleet's Sea Lark at 60 of 100, 300
// silver to repair, and Gull in the reserve dock) and opens the ships tab, where the ships needing
// repair are chosen already; its tabs build, enhance and sell.
[Collection("Game")]
public class FleetTests
{
    readonly StartRun run;

    public FleetTests(StartRun run)
    {
        this.run = run;
    }

    JsonData LastParam(string proto)
    {
        return JsonMapper.ToObject(run.Server.Received.Last(r => r.ProtoName == proto).Param);
    }

    /// <summary>The port's dock button with REPAIR_READY's given fields set (a JSON object), then the taps given.</summary>
    void OpenDockyard(string fields, params string[] taps)
    {
        JsonData ready = JsonMapper.ToObject(JobSteps.ShippedReply("REPAIR_READY"));
        JsonData set = JsonMapper.ToObject(fields);
        foreach (string key in set.Keys) ready[key] = set[key];
        using (new JobSteps.Reply("REPAIR_READY", ready.ToJson()))
        {
            FromPort.Reload(run);
            run.Continue("--frames", "100", "--tap", "5", "777", "504");
            if (taps.Length > 0) run.Continue(taps);
        }
    }

    // Repair, Yes: REPAIR names the chosen ship; the reply sets silver and the ship's condition.
    [Fact]
    public void Fleet_RepairChosenShip_SendsItsUid_ReplySetsSilverAndCondition()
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

    // The ship list tab: a tap picks Gull up in the reserve dock and a drag puts it in the fleet's
    // free berth; Decide, Yes sends SHIP_MOVE. The sale tab then lists it: chosen, Sell, Yes sends
    // SHIP_SELL with its UID, and the reply takes it from the fleet and pays its price.
    [Fact]
    public void Fleet_SellShipDraggedIntoFleet_SendsItsUid_ReplyRemovesItAndPays()
    {
        JobSteps.Sync(run, "{}");		// the start's fleet: the flagship alone
        int errors = Engine.ErrorCount;
        FromPort.Reload(run);
        run.Continue("--frames", "100", "--tap", "5", "777", "504");
        run.Continue("--frames", "80", "--tap", "5", "200", "443");		// Ship list
        string moved = run.Continue("--frames", "60", "--tap", "5", "588", "345", "--drag", "20", "588", "345", "109", "345");
        Assert.Contains("label \"1/1\"", moved);		// the fleet's berths: Gull in the free one
        run.Continue("--frames", "150", "--tap", "5", "863", "33", "--tap", "50", "392", "253");
        Assert.Equal(new[] { 1002 }, LastParam("SHIP_MOVE")["COMMISSION"].Cast<JsonData>().Select(u => (int)u));
        Assert.Equal(5, MgrGVPlayer.FLEET.GetShipOrderByUID(new S_INFO_UID(1002)));

        run.Continue("--frames", "150", "--tap", "5", "743", "510");		// Sell
        string sold = run.Continue("--frames", "200", "--tap", "5", "218", "369", "--tap", "50", "863", "33", "--tap", "100", "392", "241");
        Assert.Equal(1002, (int)LastParam("SHIP_SELL")["UID"]);
        Assert.Equal(10400, MgrGVPlayer.STATUS.SILVER);
        Assert.Null(MgrGVPlayer.SHIP_LIST.GetShipByUIDFromAll(new S_INFO_UID(1002)));
        Assert.Equal(0, MgrGVPlayer.FLEET.GetShipOrderByUID(new S_INFO_UID(1002)));
        Assert.Contains(MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_SHIP_SELL_RESULT_REPORT, "Gull", 400, 0), JobSteps.Text(sold));
        Assert.Contains("label \"10,400\"", sold);
        Assert.Equal(errors, Engine.ErrorCount);
    }

    // The build tab (BUILD_READY: plan 101 for a Caravel): Build, the shipwright's talk, the name
    // the plan proposes (Decide, Yes: NGWORD_CHECK), Yes: BUILD sends the plan and the name; the
    // reply puts the new ship in the fleet and takes its cost, and the result shows it; its OK
    // goes back to the dockyard (SceneFleet anew), which holds the new ship.
    [Fact]
    public void Fleet_BuildFromPlan_SendsPlanAndName_ReplyAddsTheShip()
    {
        int errors = Engine.ErrorCount;
        try
        {
            Assert.Contains("[GVWndInputShipName]", ToShipName());
            run.Continue("--frames", "170", "--tap", "5", "738", "266", "--tap", "55", "392", "265", "--tap", "115", "392", "241");
            Assert.Equal("Carave", (string)LastParam("NGWORD_CHECK")["NAME"]);
            JsonData sent = LastParam("BUILD");
            Assert.Equal(3001, (int)sent["BLUE_PRINT_ID"]);
            Assert.Equal("Carave", (string)sent["SHIP_NAME"]);
            Assert.Equal(9500, MgrGVPlayer.STATUS.SILVER);
            Assert.Equal("Carave", MgrGVPlayer.SHIP_LIST.GetShipByUID(new S_INFO_UID(1003)).NAME);
            Assert.Equal(2, MgrGVPlayer.FLEET.GetShipOrderByUID(new S_INFO_UID(1003)));

            List<string> result = new List<string> { "--frames", "150" };
            for (int at = 5; at <= 125; at += 30) result.AddRange(new[] { "--tap", at.ToString(), "515", "109" });
            string built = run.Continue(result.ToArray());
            Assert.Contains("[GVChildDockyardBuildResult]", built);
            Assert.Contains("label \"Carave\"", built);

            JsonData ready = JsonMapper.ToObject(JobSteps.ShippedReply("REPAIR_READY"));
            JsonData ships = JsonMapper.ToObject(JobSteps.ShippedReply("BUILD"));
            foreach (string key in ships.Keys) if (key.StartsWith("SHIP_")) ready[key] = ships[key];
            string back;
            using (new JobSteps.Reply("REPAIR_READY", ready.ToJson()))		// the server holds the new ship
            {
                back = run.Continue("--frames", "180", "--tap", "5", "746", "95");		// OK
            }
            Assert.Equal("SceneFleet", Engine.ActiveSceneName);
            Assert.Contains("[GVWndDockyardRepair]", back);
            Assert.Equal("Carave", MgrGVPlayer.SHIP_LIST.GetShipByUID(new S_INFO_UID(1003)).NAME);
            Assert.Equal(errors, Engine.ErrorCount);
        }
        finally
        {
            JobSteps.Sync(run, "{}");		// the start's fleet again for the other tests
        }
    }

    // A name the server refuses (NGWORD_CHECK's RESULT 0) is told and asked again; nothing is built.
    [Fact]
    public void Fleet_BuildWithRefusedName_AsksAgain_BuildsNothing()
    {
        ToShipName();
        int builds = run.Sent().Count(p => p == "BUILD");
        string screen;
        using (new JobSteps.Reply("NGWORD_CHECK", "{\"RESULT\":0}"))
        {
            screen = run.Continue("--frames", "120", "--tap", "5", "738", "266", "--tap", "55", "392", "265");
        }
        Assert.Contains(MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_BUILD_SHIP_NAME_NG, 6), JobSteps.Text(screen));
        screen = run.Continue("--frames", "60", "--tap", "5", "480", "241");		// OK
        Assert.DoesNotContain("[GVWndYesNo]", screen);
        Assert.Contains("[GVWndInputShipName]", screen);
        Assert.Equal(builds, run.Sent().Count(p => p == "BUILD"));
    }

    // From the port to the dock's build tab, a tap on the plan list's frame (beside the plan's
    // detail), Build on plan 101 and through the shipwright's talk to the name input; returns the
    // screen then.
    string ToShipName()
    {
        FromPort.Reload(run);
        run.Continue("--frames", "100", "--tap", "5", "777", "504");
        run.Continue("--frames", "180", "--tap", "5", "459", "510");		// Build tab
        int errors = Engine.ErrorCount;
        run.Continue("--frames", "30", "--tap", "5", "516", "186");		// the plan list's frame: nothing
        Assert.Equal(errors, Engine.ErrorCount);
        List<string> talk = new List<string> { "--frames", "250", "--tap", "5", "863", "33" };
        for (int at = 70; at <= 190; at += 30) talk.AddRange(new[] { "--tap", at.ToString(), "515", "109" });
        return run.Continue(talk.ToArray());
    }

    // The enhance tab's strengthening: the flagship chosen, Decide; attack chosen, paid in silver
    // (the box left of the gems) at attack's cost, Decide, Yes sends ENHANCE_SHIP; the reply sets
    // the ship's strengthening and the silver, and the result tells it.
    [Fact]
    public void Fleet_EnhanceWithSilver_SendsShipKindAndPay_ReplyStrengthensTheShip()
    {
        int errors = Engine.ErrorCount;
        FromPort.Reload(run);
        run.Continue("--frames", "100", "--tap", "5", "777", "504");
        run.Continue("--frames", "130", "--tap", "5", "601", "510");		// Enhance tab
        run.Continue("--frames", "100", "--tap", "5", "488", "363");		// Strengthen
        string choose = run.Continue("--frames", "90", "--tap", "5", "863", "33");
        Assert.Contains("[GVWndDockyardSelectShipEnhance]", choose);
        string paid = run.Continue("--frames", "40", "--tap", "5", "305", "170", "--tap", "25", "640", "169");
        Assert.Contains("label \"800\"", paid);		// attack's cost, not durability's 500
        string done = run.Continue("--frames", "420", "--tap", "25", "863", "33", "--tap", "80", "392", "241");
        JsonData sent = LastParam("ENHANCE_SHIP");
        Assert.Equal(1001, (int)sent["SHIP_UID"]);
        Assert.Equal((int)E_SHIP_SHIP_ENHANCE_KIND.ATTACK, (int)sent["KIND"]);
        Assert.Equal((int)E_SHIP_ENHANCE_MODE.SILVER, (int)sent["ENHANCE_TYPE"]);
        Assert.Equal(9200, MgrGVPlayer.STATUS.SILVER);
        S_INFO_SHIP ship = MgrGVPlayer.SHIP_LIST.GetShipByUID(new S_INFO_UID(1001));
        Assert.Equal(1, ship.ENHANCE_NUM);
        Assert.Equal(12, ship.EB_ATTACK);
        Assert.Contains("label \"1/5\"", done);
        Assert.Contains(MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_REINFORCEMENT_RESULT, S_INFO_SHIP.GetKindName(E_SHIP_SHIP_ENHANCE_KIND.ATTACK), 1, 5), JobSteps.Text(done));
        Assert.Equal(errors, Engine.ErrorCount);
    }

    // The ships tab's rename (30 gems): the flagship's rename button, a name, Decide sends
    // SHIP_RENAME with its UID and the name; the reply renames it and takes 20 gems.
    [Fact]
    public void Fleet_RenameShip_SendsUidAndName_ReplyRenamesIt()
    {
        int errors = Engine.ErrorCount;
        try
        {
            OpenDockyard("{\"PLAYER_JEWEL_FREE\":30}");
            string done = run.Continue("--frames", "160", "--tap", "5", "377", "410", "--tap", "60", "498", "283", "--type", "70", "Kite\\n", "--tap", "90", "419", "221");
            JsonData sent = LastParam("SHIP_RENAME");
            Assert.Equal(1001, (int)sent["SHIP_UID"]);
            Assert.Equal("Kite", (string)sent["SHIP_RENAME"]);
            Assert.Equal("Kite", MgrGVPlayer.SHIP_LIST.GetShipByUID(new S_INFO_UID(1001)).NAME);
            Assert.Equal(10, MgrGVPlayer.STATUS.JEWEL_TOTAL);
            Assert.Contains(MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_CHANGE_NAME_COMPLETE), JobSteps.Text(done));
            Assert.Equal(errors, Engine.ErrorCount);
        }
        finally
        {
            JobSteps.Sync(run, "{}");		// the start's ships and gems again for the other tests
        }
    }

    // The enhance tab's undo, the flagship strengthened once (attack +2) and 30 gems: Decide, the
    // undo's Decide, Yes sends RESET_ENHANCE_SHIP with its UID; the reply gives it back unstrengthened
    // and takes the 30 gems.
    [Fact]
    public void Fleet_UndoStrengthening_SendsItsUid_ReplyResetsTheShip()
    {
        int errors = Engine.ErrorCount;
        try
        {
            OpenDockyard("{\"PLAYER_JEWEL_FREE\":30,\"SHIP_ENHANCE_NUM\":[1,0],\"SHIP_ENHANCE_ATTACK\":[2,0]}");
            run.Continue("--frames", "160", "--tap", "5", "601", "510", "--tap", "85", "488", "293");		// Enhance, Undo
            string done = run.Continue("--frames", "300", "--tap", "5", "863", "33", "--tap", "120", "863", "33", "--tap", "200", "392", "241");
            Assert.Equal(1001, (int)LastParam("RESET_ENHANCE_SHIP")["SHIP_UID"]);
            S_INFO_SHIP ship = MgrGVPlayer.SHIP_LIST.GetShipByUID(new S_INFO_UID(1001));
            Assert.Equal(0, ship.ENHANCE_NUM);
            Assert.Equal(10, ship.EB_ATTACK);
            Assert.Equal(0, MgrGVPlayer.STATUS.JEWEL_TOTAL);
            Assert.Contains(MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_CLEAR_REINFORCEMENT_RESULT), JobSteps.Text(done));
            Assert.Equal(errors, Engine.ErrorCount);
        }
        finally
        {
            JobSteps.Sync(run, "{}");
        }
    }

    // The enhance tab's refit: the fleet's ships listed, Decide (at the window's foot, Back beside
    // it) opens the refit of the ship chosen, with its part slots; Back returns to the list.
    [Fact]
    public void Fleet_Refit_DecideOpensTheShipsSlots_BackReturnsToTheList()
    {
        int errors = Engine.ErrorCount;
        FromPort.Reload(run);
        run.Continue("--frames", "100", "--tap", "5", "777", "504");
        run.Continue("--frames", "150", "--tap", "5", "601", "510", "--tap", "85", "488", "433");		// Enhance, Refit
        string slots = run.Continue("--frames", "90", "--tap", "5", "863", "33");		// Decide
        Assert.Contains("[GVChildRemodelShipSlots]", slots);
        string list = run.Continue("--frames", "90", "--tap", "5", "675", "33");		// Back
        Assert.DoesNotContain("[GVChildRemodelShipSlots]", list);
        Assert.Contains("label \"Choose a ship to refit.\"", list);
        Assert.Equal(errors, Engine.ErrorCount);
    }

    // The skill reset, with the shipwright in port (carpenter at Port Haven, a port of level 15), the
    // flagship a Brigantine (size 2) and 10 gems: past his talk, the Skills tab; Odds asks
    // GET_SHIP_SKILL_PROB for the ship's kind and lists its skills; Decide, his talk, Yes sends
    // SHIP_SKILL_RESET with the ship's UID; the reply gives it its skill and takes 6 gems.
    [Fact]
    public void Fleet_SkillReset_OddsAndDecide_SendTheShip_ReplyGivesItsSkill()
    {
        const string state = "\"PLAYER_CARPENTER_POSITION\":1,\"PLAYER_JEWEL_FREE\":10";
        int errors = Engine.ErrorCount;
        try
        {
            JobSteps.Sync(run, "{" + state + ",\"POINT_BASE_CITY_LV\":15,\"SHIP_KIND_ID\":[2]}");
            OpenDockyard("{" + state + ",\"SHIP_KIND_ID\":[2,1]}",
                "--frames", "240", "--tap", "5", "479", "79", "--tap", "40", "479", "79", "--tap", "80", "479", "79", "--tap", "130", "333", "443");
            string odds = run.Continue("--frames", "120", "--tap", "10", "675", "33");
            Assert.Equal(2, (int)LastParam("GET_SHIP_SKILL_PROB")["SHIP_KIND_ID"]);
            Assert.Contains("label \"Clean Hull\"", odds);
            Assert.Contains("label \"60.00%\"", odds);

            run.Continue("--frames", "180", "--tap", "10", "831", "537", "--tap", "60", "863", "33");		// close, Decide
            string done = run.Continue("--frames", "180", "--tap", "10", "480", "79", "--tap", "50", "480", "79", "--tap", "110", "613", "304");
            Assert.Equal(1001, (int)LastParam("SHIP_SKILL_RESET")["UID"]);
            Assert.Equal(1, (int)MgrGVPlayer.SHIP_LIST.GetShipByUID(new S_INFO_UID(1001)).SHIP_SKILL_ID[0]);
            Assert.Equal(4, MgrGVPlayer.STATUS.JEWEL_TOTAL);
            Assert.Contains(MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_REBUILD_PROPERTY_02, 1), JobSteps.Text(done));
            Assert.DoesNotContain(Engine.Errors.Skip(errors), e => e.Contains("Exception"));
        }
        finally
        {
            JobSteps.Sync(run, "{}");		// the start's state again for the other tests
        }
    }

    // The Fittings tab lists plan 101; a tap on it asks to lock it, Yes sends
    // SHIP_PARTS_CHANGE_LOCK_FLAG for the plan; the reply's lists keep the plan, now locked.
    [Fact]
    public void Fleet_LockPlanInFittings_SendsItsUid_ReplyKeepsItLocked()
    {
        int errors = Engine.ErrorCount;
        try
        {
            FromPort.Reload(run);
            run.Continue("--frames", "100", "--tap", "5", "777", "504");
            run.Continue("--frames", "160", "--tap", "5", "466", "443", "--tap", "80", "95", "369", "--tap", "140", "392", "253");
            JsonData sent = LastParam("SHIP_PARTS_CHANGE_LOCK_FLAG");
            Assert.Equal(new[] { 2, 3001, 1 }, new[] { (int)sent["TYPE"], (int)sent["UID"], (int)sent["LOCK_FLAG"] });
            Assert.True(MgrGVPlayer.SHIP_BLUEPRINT_LIST.Find(3001UL).IsLock());
            string screen = run.Continue("--frames", "60", "--tap", "5", "480", "265");		// OK
            Assert.Contains("label \"1/30\"", screen);		// plans held
            Assert.Equal(errors, Engine.ErrorCount);
        }
        finally
        {
            JobSteps.Sync(run, "{}");		// the plan unlocked again for the other tests
        }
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
    // the plan; a player at level 1 may hold one ship, so Build only tells the fleet is full and
    // sends nothing.
    [Fact]
    public void Fleet_BuildWithNoRoomForAShip_OnlyNotifies_SendsNothing()
    {
        FromPort.Reload(run);
        run.Continue("--frames", "100", "--tap", "5", "777", "504");
        int builds = run.Sent().Count(p => p == "BUILD");
        JsonData ready = JsonMapper.ToObject(JobSteps.ShippedReply("BUILD_READY"));
        ready["PLAYER_LEVEL"] = 1;
        string screen;
        using (new JobSteps.Reply("BUILD_READY", ready.ToJson()))
        {
            screen = run.Continue("--frames", "180", "--tap", "20", "459", "510", "--tap", "120", "863", "33");
        }
        Assert.Contains("BUILD_READY", run.Sent());
        Assert.Contains("[GVChildDockyardBlueprintList]", screen);
        Assert.Contains("label \"Caravel\"", screen);
        Assert.Equal(1, MgrGVPlayer.STATUS.GetMaxShip());
        Assert.Contains("label \"Your fleet cannot ho\"", screen);	// "... hold another ship yet.", wrapped
        Assert.Equal(builds, run.Sent().Count(p => p == "BUILD"));
    }

    // The flagship's hold (30 Salt from the sync) weighs its count, and still does after the count
    // changes, as a voyage's cargo loss sets it (12 left).
    [Fact]
    public void Fleet_CargoCountChanged_ShipWeighsTheNewCount()
    {
        JobSteps.Resync("{\"TRADE_ID\":[1],\"TRADE_NUM\":[30],\"TRADE_SELL\":[120],\"TRADE_PURCHASE\":[100],\"TRADE_MAX_CAPACITY\":[50]}");
        S_INFO_SHIP flagship = MgrGVPlayer.SHIP_LIST.GetShipByIndex(0);
        Assert.Equal(30, flagship.GetWeight());
        MgrGVPlayer.TRADEGOODS_LIST.SetNum(1, 12);
        Assert.Equal(12, flagship.GetWeight());
        JobSteps.Resync();
    }

    // The shipwright away in the field (CARPENTER_POSITION 100000001, as the server encodes it):
    // REPAIR_READY's reply is read, the dockyard opens and the player holds the position.
    [Fact]
    public void Fleet_CarpenterInField_ReplyIsRead_DockyardOpens()
    {
        int errors = Engine.ErrorCount;
        try
        {
            OpenDockyard("{\"PLAYER_CARPENTER_POSITION\":100000001}");
            Assert.Equal("SceneFleet", Engine.ActiveSceneName);
            Assert.Equal(100000001, MgrGVPlayer.STATUS.CARPENTER_POSITION);
            Assert.False(MgrGVPlayer.STATUS.IsCarpenterStayPort());
            Assert.Equal(errors, Engine.ErrorCount);
        }
        finally
        {
            JobSteps.Sync(run, "{}");
        }
    }

    // The flagship's skills, Clean Hull (1 point) then Fire Drill (2 points), under captains of 2
    // points: Clean Hull listed already by another ship still takes its point, so Fire Drill stays
    // locked, as the ship's own skill effect has it; with 3 points it is listed.
    [Fact]
    public void Fleet_ShipSkillListedByAnotherShip_StillTakesItsPoints()
    {
        try
        {
            foreach (int points in new[] { 2, 3 })
            {
                JobSteps.Sync(run, "{\"SHIP_SKILL_ID1\":[1],\"SHIP_SKILL_ID2\":[2],\"CARD_SKILL_POINT\":[" + points + ",0]}");
                S_INFO_SHIP ship = MgrGVPlayer.SHIP_LIST.GetShipByUID(new S_INFO_UID(1001));
                List<S_FIX_SHIP_SKILL> list = new List<S_FIX_SHIP_SKILL> { MgrGVFix.FindDataShipSkill(1) };
                ship.AddValidShipSkillList(E_SKILL_SHIP_SKILL_EFFECT.AVOID_FIRE, ref list);
                bool unlocked = ship.GetShipSkillEffectValue(E_SKILL_SHIP_SKILL_EFFECT.AVOID_FIRE) > 0;
                Assert.Equal(points == 3, unlocked);
                Assert.Equal(unlocked ? 2 : 1, list.Count);
            }
        }
        finally
        {
            JobSteps.Sync(run, "{}");
        }
    }

    // The rebuild's preview (as GVChildShipRebuildConfirm makes it): a copy of the flagship, with a
    // part in its second slot, given the rebuilt ship's one slot; the flagship kept keeps its part.
    [Fact]
    public void Fleet_RebuildPreviewWithFewerSlots_LeavesTheOldShipsParts()
    {
        try
        {
            JobSteps.Sync(run, "{\"SHIP_PARTS2UID\":[5001]}");
            S_INFO_SHIP old = MgrGVPlayer.SHIP_LIST.GetShipByUID(new S_INFO_UID(1001));
            S_INFO_SHIP rebuilt = new S_INFO_SHIP();
            rebuilt.Clone(old);
            rebuilt.SetNewShipAttr(new S_RECV_SHIP_REBUILD_DATA { SHIP_UID_OLD = 1001, SHIP_UID_NEW = 1009, MAX_PARTS = 1 });
            Assert.Equal(0UL, rebuilt.PARTS[1]);
            Assert.Equal(5001UL, old.PARTS[1]);
        }
        finally
        {
            JobSteps.Sync(run, "{}");
        }
    }
}
