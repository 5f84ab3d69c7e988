using System.Linq;
using LitJson;
using UnityEngine;
using Xunit;

// Scout: the port header's scout button asks LOTTERY_READY (two scouts: Harbour Call for
// stars, the Captain's Pick for gems); drawing Harbour Call sends CARD_LOTTERY with it and the
// reply's recruit (Bram Tull, card 2) and stars show. UR scout: the palace (PALACE_READY) opens the
// frontier captain Vesna Kade to the key-map menu's UR scout; her detail's key officer
// (UR_SCOUT_KEYMAN_SET), win-over (UR_SCOUT_BRING_UP) and recruit (UR_SCOUT_EVOLUTION) go out with
// the officers chosen.
[Collection("Game")]
public class LotTests
{
    readonly StartRun run;

    public LotTests(StartRun run)
    {
        this.run = run;
    }

    [Fact]
    public void Scout_FromPortHeader_DrawSendsTheScout_ReplyShowsRecruitStarsAndCards()
    {
        int sent = run.Server.Received.Count;
        int errors = Engine.ErrorCount;
        string lot = JobSteps.Scout(run);
        Assert.Contains("[GVWndLotView]", lot);
        Assert.Contains("label \"Sailors of the p\"", lot);	// Harbour Call's text
        Assert.Equal(100, MgrGVPlayer.STATUS.LOTTERY_POINT);

        string result = run.Continue("--frames", "250", "--tap", "5", "761", "263");
        var requests = JobSteps.RequestsSince(run, sent);
        Assert.Equal(new[] { "LOTTERY_READY", "CARD_LOTTERY" }, requests.Select(r => r.ProtoName));
        Assert.Equal(300, (int)JobSteps.Param(requests, "CARD_LOTTERY")["LOT_ID"]);
        Assert.Equal(1, (int)JobSteps.Param(requests, "CARD_LOTTERY")["LOT_TYPE"]);
        Assert.Equal(90, MgrGVPlayer.STATUS.LOTTERY_POINT);
        Assert.Equal(2, MgrGVPlayer.CARD_LIST.GetNum());
        string screen = JobSteps.LastScreen(result);
        Assert.Contains("[GVWndLotteryResult]", screen);
        Assert.Contains("label \"Bram Tull\"", screen);
        Assert.Contains("label \"90\"", screen);
        Assert.Equal(errors, Engine.ErrorCount);
    }

    // The Tickets tab lists the ticket scout (Ticket Call, one ticket a draw; the reply's player holds
    // three): its draw sends CARD_LOTTERY with it.
    [Fact]
    public void Scout_TicketsTab_ListsTheTicketScout_DrawSendsIt()
    {
        JobSteps.Scout(run);
        int errors = Engine.ErrorCount;
        int sent = run.Server.Received.Count;
        string tickets = run.Continue("--frames", "80", "--tap", "5", "156", "463");
        Assert.Contains("A scout ticket brings one sailor aboard.", JobSteps.Text(tickets));
        run.Continue("--frames", "250", "--tap", "5", "761", "263");
        JsonData draw = JobSteps.Param(JobSteps.RequestsSince(run, sent), "CARD_LOTTERY");
        Assert.Equal(302, (int)draw["LOT_ID"]);
        Assert.Equal(1, (int)draw["LOT_TYPE"]);
        Assert.Equal(errors, Engine.ErrorCount);
    }

    // The pick's odds button asks SCOUT_PROB for that scout; the odds window lists the reply's
    // recruits with their shares, and its close returns to the scout.
    [Fact]
    public void Scout_PickOdds_AsksForThatScout_ListsItsRecruits()
    {
        JobSteps.Scout(run);
        int errors = Engine.ErrorCount;
        int sent = run.Server.Received.Count;
        string odds = run.Continue("--frames", "160", "--tap", "5", "90", "463", "--tap", "80", "750", "89");
        Assert.Equal(301, (int)JobSteps.Param(JobSteps.RequestsSince(run, sent), "SCOUT_PROB")["LOT_ID"]);
        Assert.Contains("[GVChildScoutChanceTable]", odds);
        Assert.Contains("label \"Cora Wend\"", odds);
        Assert.Contains("label \"30.00%\"", odds);
        Assert.DoesNotContain("[GVChildScoutChanceTable]", run.Continue("--frames", "40", "--tap", "5", "809", "559"));
        Assert.Equal(errors, Engine.ErrorCount);
    }

    // ExecScout: a pick (category 1) dearer than the gems held sends no draw and offers the shop.
    [Fact]
    public void Scout_PickWithoutGems_SendsNoDraw_OffersTheShop()
    {
        JobSteps.Scout(run);
        int sent = run.Server.Received.Count;
        string offer = run.Continue("--frames", "90", "--tap", "5", "90", "463", "--tap", "50", "761", "263");
        Assert.Contains("label \"30\"", offer);		// the pick's price in gems
        Assert.Contains("label \"to the shop?\"", JobSteps.LastScreen(offer));
        Assert.Empty(JobSteps.RequestsSince(run, sent));
        run.Continue("--frames", "30", "--tap", "5", "568", "307");	// cancel
    }

    // CB_CARD_LOT_F: a draw the server could not charge (PROTO_RESULT 6) offers the shop as well.
    [Fact]
    public void Scout_DrawRefusedUnpaid_OffersTheShop()
    {
        JobSteps.Scout(run);
        S_RECV_CARD_LOTTERY_DATA refused = new S_RECV_CARD_LOTTERY_DATA();
        refused.PROTO_RESULT = 6;
        JobSteps.Call(JobSteps.Window<GVWndLotManageView>(), "CB_CARD_LOT_F", E_PROTO.CARD_LOTTERY, refused);
        string offer = run.Continue("--frames", "30");
        Assert.Contains("label \"to the shop?\"", offer);
        run.Continue("--frames", "30", "--tap", "5", "568", "307");
    }

    // The palace, its key-map menu, the menu's UR scout, the listed captain: her detail.
    string OpenVesna()
    {
        FromPort.Reload(run);
        return run.Continue("--frames", "260", "--tap", "5", "631", "504", "--tap", "70", "650", "253", "--tap", "130", "650", "253", "--print", "190", "--tap", "200", "230", "300");
    }

    [Fact]
    public void URScout_FromPalaceKeyMap_ListsOpenedCaptain_DetailOffersHerTalks()
    {
        int sent = run.Server.Received.Count;
        string screen = OpenVesna();
        Assert.Equal(new[] { "PALACE_READY" }, JobSteps.RequestsSince(run, sent).Select(r => r.ProtoName));
        Assert.True(MgrGVPlayer.KEYMAP_OFFICER.IsOpenUROfficer(300));
        Assert.Equal("SceneURScout", Engine.ActiveSceneName);
        Assert.Contains("[GVWndURScoutView]", screen);
        Assert.Contains("label \"Vesna\"", screen);
        string detail = JobSteps.LastScreen(screen);
        Assert.Contains("[GVChildOfficerDetail]", detail);
        Assert.Contains("label \"Vesna Kade\"", detail);
        Assert.Contains("label \"Choose key officer\"", detail);
    }

    // Key officer: the list offers only the palace's rank-9 Ana Sol (2301); Decide, Yes sends her.
    // Win over: the sailor checked (2302) is sent and the reply's points (100 of 100) show. Recruit:
    // the key officer becomes Vesna (card 300) and her result shows; OK goes to the requests.
    [Fact]
    public void URScout_KeyOfficer_WinOver_Recruit_SendChosenOfficers_RepliesApplied()
    {
        int errors = Engine.ErrorCount;
        JobSteps.Resync();	// the sync's fleet: its captains (2001, 2002) are no one to vouch
        OpenVesna();
        int sent = run.Server.Received.Count;
        string set = run.Continue("--frames", "280", "--tap", "5", "593", "92", "--tap", "75", "60", "231", "--tap", "135", "871", "90", "--tap", "185", "392", "253");
        JsonData keyman = JobSteps.Param(JobSteps.RequestsSince(run, sent), "UR_SCOUT_KEYMAN_SET");
        Assert.Equal(300, (int)keyman["UR_OFFICER_FIX_ID"]);
        Assert.Equal(2301, (int)keyman["UID"]);
        Assert.Equal(2301UL, MgrGVPlayer.KEYMAP_OFFICER.GetKeyManUID(300));
        Assert.Contains(MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_URSCOUT_WARNING_OK), JobSteps.Text(set));

        // OK, Vesna again, Win over, the sailor, Decide, Yes.
        string won = run.Continue("--frames", "400", "--tap", "5", "480", "254", "--tap", "105", "230", "300", "--tap", "165", "673", "92",
            "--tap", "235", "60", "231", "--tap", "275", "871", "90", "--tap", "335", "392", "253");
        JsonData bring = JobSteps.Param(JobSteps.RequestsSince(run, sent), "UR_SCOUT_BRING_UP");
        Assert.Equal(new[] { 2302 }, Enumerable.Range(0, bring["UIDS"].Count).Select(i => (int)bring["UIDS"][i]));
        Assert.Equal(2301, (int)bring["KEYMAN_UID"]);
        Assert.Equal(100, MgrGVPlayer.KEYMAP_OFFICER.GetPoint(300));
        Assert.Null(MgrGVPlayer.CARD_LIST.Find(new S_INFO_UID(2302)));
        Assert.Contains("label \"100/100\"", won);

        // OK, Vesna, Recruit: the scene of her winning over, then her result.
        string result = run.Continue("--frames", "720", "--tap", "5", "480", "253", "--tap", "105", "230", "300", "--tap", "185", "513", "92");
        Assert.Equal(2301, (int)JobSteps.Param(JobSteps.RequestsSince(run, sent), "UR_SCOUT_EVOLUTION")["BASE_OFFICER_UID"]);
        Assert.Equal(300, MgrGVPlayer.CARD_LIST.Find(new S_INFO_UID(2301)).ID);
        string shown = JobSteps.LastScreen(result);
        Assert.Contains("[GVWndCharaURScoutResult]", shown);
        Assert.Contains("label \"Vesna Kade\"", shown);
        run.Continue("--frames", "100", "--tap", "5", "657", "96");
        Assert.Equal("SceneRequest", Engine.ActiveSceneName);
        Assert.Equal(new[] { "UR_SCOUT_KEYMAN_SET", "UR_SCOUT_BRING_UP", "UR_SCOUT_EVOLUTION" }, JobSteps.RequestsSince(run, sent).Select(r => r.ProtoName).Where(p => p.StartsWith("UR_")));
        Assert.Equal(errors, Engine.ErrorCount);
    }

    // Recruit waits for a key officer and the points won: before them it is off and sends nothing.
    [Fact]
    public void URScout_RecruitBeforeKeyOfficer_SendsNothing()
    {
        OpenVesna();
        int sent = run.Server.Received.Count;
        string screen = run.Continue("--frames", "60", "--tap", "5", "513", "92");
        Assert.Empty(JobSteps.RequestsSince(run, sent));
        Assert.Contains("[GVChildOfficerDetail]", screen);
    }
}
