using System.Linq;
using UnityEngine;
using Xunit;

// G17 scout: the port header's scout button asks LOTTERY_READY (two scouts: Harbour Call for
// stars, the Captain's Pick for gems); drawing Harbour Call sends CARD_LOTTERY with it and the
// reply's recruit (Bram Tull, card 2) and stars show. UR scout: the palace (PALACE_READY) opens the
// frontier captain Vesna Kade to the key-map menu's UR scout.
[Collection("Game")]
public class G17_LotTests
{
    readonly StartRun run;

    public G17_LotTests(StartRun run)
    {
        this.run = run;
    }

    [Fact]
    public void Scout_FromPortHeader_DrawSendsTheScout_ReplyShowsRecruitStarsAndCards()
    {
        int sent = run.Server.Received.Count;
        int errors = Engine.ErrorCount;
        string lot = J3.Scout(run);
        Assert.Contains("[GVWndLotView]", lot);
        Assert.Contains("label \"Sailors of the p\"", lot);	// Harbour Call's text
        Assert.Equal(100, MgrGVPlayer.STATUS.LOTTERY_POINT);

        string result = run.Continue("--frames", "250", "--tap", "5", "761", "263");
        var requests = J3.SentSince(run, sent);
        Assert.Equal(new[] { "LOTTERY_READY", "CARD_LOTTERY" }, requests.Select(r => r.ProtoName));
        Assert.Equal(300, (int)J3.Param(requests, "CARD_LOTTERY")["LOT_ID"]);
        Assert.Equal(1, (int)J3.Param(requests, "CARD_LOTTERY")["LOT_TYPE"]);
        Assert.Equal(90, MgrGVPlayer.STATUS.LOTTERY_POINT);
        Assert.Equal(2, MgrGVPlayer.CARD_LIST.GetNum());
        string screen = J3.LastScreen(result);
        Assert.Contains("[GVWndLotteryResult]", screen);
        Assert.Contains("label \"Bram Tull\"", screen);
        Assert.Contains("label \"90\"", screen);
        Assert.Equal(errors, Engine.ErrorCount);
    }

    // ExecScout: a pick (category 1) dearer than the gems held sends no draw and offers the shop.
    [Fact]
    public void Scout_PickWithoutGems_SendsNoDraw_OffersTheShop()
    {
        J3.Scout(run);
        int sent = run.Server.Received.Count;
        string offer = run.Continue("--frames", "90", "--tap", "5", "90", "463", "--tap", "50", "761", "263");
        Assert.Contains("label \"30\"", offer);		// the pick's price in gems
        Assert.Contains("label \"to the shop?\"", J3.LastScreen(offer));
        Assert.Empty(J3.SentSince(run, sent));
        run.Continue("--frames", "30", "--tap", "5", "568", "307");	// cancel
    }

    // CB_CARD_LOT_F: a draw the server could not charge (PROTO_RESULT 6) offers the shop as well.
    [Fact]
    public void Scout_DrawRefusedUnpaid_OffersTheShop()
    {
        J3.Scout(run);
        S_RECV_CARD_LOTTERY_DATA refused = new S_RECV_CARD_LOTTERY_DATA();
        refused.PROTO_RESULT = 6;
        J3.Call(J3.Window<GVWndLotManageView>(), "CB_CARD_LOT_F", E_PROTO.CARD_LOTTERY, refused);
        string offer = run.Continue("--frames", "30");
        Assert.Contains("label \"to the shop?\"", offer);
        run.Continue("--frames", "30", "--tap", "5", "568", "307");
    }

    [Fact]
    public void URScout_FromPalaceKeyMap_ListsOpenedCaptain_DetailOffersHerTalks()
    {
        FromPort.Reload(run);
        int sent = run.Server.Received.Count;
        // The palace, its key-map menu, the menu's UR scout, the listed captain.
        string screen = run.Continue("--frames", "260", "--tap", "5", "631", "504", "--tap", "70", "650", "253", "--tap", "130", "650", "253", "--print", "190", "--tap", "200", "230", "300");
        Assert.Equal(new[] { "PALACE_READY" }, J3.SentSince(run, sent).Select(r => r.ProtoName));
        Assert.True(MgrGVPlayer.KEYMAP_OFFICER.IsOpenUROfficer(300));
        Assert.Equal("SceneURScout", Engine.ActiveSceneName);
        Assert.Contains("[GVWndURScoutView]", screen);
        Assert.Contains("label \"Vesna\"", screen);
        string detail = J3.LastScreen(screen);
        Assert.Contains("[GVChildOfficerDetail]", detail);
        Assert.Contains("label \"Vesna Kade\"", detail);
        Assert.Contains("label \"Choose key officer\"", detail);
    }
}
