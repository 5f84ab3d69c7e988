using System.Linq;
using UnityEngine;
using Xunit;

// Shop: reached from the scout's gem offer (SHOP_READY: a pouch of 100 gems for money, water
// casks for 5 gems, 50 gems held). Money goes through the billing stand-in, which answers unpaid:
// the server's transaction is deleted and no gems come. Gems buy the casks through the server.
[Collection("Game")]
public class ShopTests
{
    readonly StartRun run;

    public ShopTests(StartRun run)
    {
        this.run = run;
    }

    [Fact]
    public void Shop_GemPouchForMoney_ComesBackUnpaid_TransactionDeleted_NoGems()
    {
        int sent = run.Server.Received.Count;
        int errors = Engine.ErrorCount;
        string shop = JobSteps.ShopFromScout(run);
        Assert.Contains("SHOP_READY", JobSteps.RequestsSince(run, sent).Select(r => r.ProtoName));
        Assert.Contains("[GVWndShopJewel]", shop);
        Assert.Contains("label \"Pouch of Gems\"", shop);
        Assert.Equal(50, MgrGVPlayer.STATUS.JEWEL_TOTAL);

        sent = run.Server.Received.Count;
        string after = run.Continue("--frames", "60", "--tap", "5", "421", "406");
        var requests = JobSteps.RequestsSince(run, sent);
        Assert.Equal(new[] { "DORSALIO_CREATE_TRANSACTION", "DORSALIO_DELETE_TRANSACTION" }, requests.Select(r => r.ProtoName));
        Assert.Equal(300, (int)JobSteps.Param(requests, "DORSALIO_CREATE_TRANSACTION")["PRODUCT_ID"]);
        Assert.Equal("T300-0001", (string)JobSteps.Param(requests, "DORSALIO_DELETE_TRANSACTION")["TRANSACTION_ID"]);
        Assert.Equal(50, MgrGVPlayer.STATUS.JEWEL_TOTAL);
        Assert.DoesNotContain("[WndLock]", JobSteps.LastScreen(after));	// the purchase's lock is released
        Assert.Equal(errors, Engine.ErrorCount);
    }

    [Fact]
    public void Shop_CasksForGems_SendsTheChosenItem_ReplySetsGemsAndHeldCasks()
    {
        JobSteps.ShopFromScout(run);
        int sent = run.Server.Received.Count;
        int errors = Engine.ErrorCount;
        // The item tab (once the view's tab lock is off), the casks' Buy, Yes.
        string after = run.Continue("--frames", "200", "--tap", "50", "459", "510", "--tap", "100", "421", "406", "--tap", "130", "392", "307");
        var requests = JobSteps.RequestsSince(run, sent);
        Assert.Equal(new[] { "SHOP_BUY_ITEM" }, requests.Select(r => r.ProtoName));
        Assert.Equal(31, (int)JobSteps.Param(requests, "SHOP_BUY_ITEM")["PRODUCT_ID"]);
        Assert.Equal(45, MgrGVPlayer.STATUS.JEWEL_TOTAL);
        Assert.Equal(10, MgrGVPlayer.ITEM_LIST.GetItemCount(1));
        string screen = JobSteps.LastScreen(after);
        Assert.Contains("label \"45\"", screen);
        Assert.Contains("[GVWndYesNo]", screen);		// the purchase note
        Assert.Equal(errors, Engine.ErrorCount);
        run.Continue("--frames", "30", "--tap", "5", "480", "265");
    }

    // The Other tab's officer standby room: Buy and Yes send BUY_CARD_STOCK; the reply's room (10
    // to 11) and gems (12 paid) are the player's, and the purchase note shows.
    [Fact]
    public void Shop_OtherTab_StandbyRoom_SendsBuyCardStock_ReplySetsRoomAndGems()
    {
        JobSteps.ShopFromScout(run);
        int sent = run.Server.Received.Count;
        int errors = Engine.ErrorCount;
        // The Other tab (once the view's tab lock is off), the standby room's Buy, Yes.
        string after = run.Continue("--frames", "200", "--tap", "50", "574", "509", "--tap", "100", "882", "406", "--tap", "130", "392", "259");
        Assert.Equal(new[] { "BUY_CARD_STOCK" }, JobSteps.RequestsSince(run, sent).Select(r => r.ProtoName));
        Assert.Equal(11, MgrGVPlayer.STATUS.CARD_STOCK_MAX_NUM);
        Assert.Equal(38, MgrGVPlayer.STATUS.JEWEL_TOTAL);
        Assert.Contains("[GVWndYesNo]", JobSteps.LastScreen(after));
        Assert.DoesNotContain(Engine.Errors.Skip(errors), e => e.Contains("Exception"));
        run.Continue("--frames", "30", "--tap", "5", "480", "277");
    }

    // Only a test may report a paid purchase: the receipt check then carries the market's order id
    // and token and the server's transaction id, which the purchase carried as its payload.
    [Fact]
    public void Shop_PaidPurchaseReported_SendsReceiptCheckWithTheTransaction()
    {
        JobSteps.ShopFromScout(run);
        run.Continue("--frames", "60", "--tap", "5", "421", "406");	// unpaid: the handlers stay set
        int sent = run.Server.Received.Count;
        Soomla.Store.SoomlaStore.TestOnlyReportPurchase("300", "token-1", "T300-0001", "order-1");
        run.Continue("--frames", "60");
        var requests = JobSteps.RequestsSince(run, sent);
        Assert.Equal("CAYENNE_IOS_IN_APP_PURCHASE_RECEIPT_CHECK", requests[0].ProtoName);
        var check = JobSteps.Param(requests, "CAYENNE_IOS_IN_APP_PURCHASE_RECEIPT_CHECK");
        Assert.Equal("T300-0001", (string)check["TRANSACTION_ID"]);
        Assert.Equal("order-1", (string)check["ACCOUNT_ID"]);
        Assert.Equal("token-1", (string)check["RECEIPT"]);
        Assert.Contains("SHOP_READY", requests.Select(r => r.ProtoName));	// accepted: the shop is fetched again
    }

    // The Points tab opens on SHOP_READY's mileage rewards (30 miles held): the chest (50) sends
    // nothing, the water (10) with Yes sends POINTMALL with its campaign and index, and the reply's
    // 20 miles show.
    [Fact]
    public void Shop_PointsTab_TradesMilesForTheChosenReward()
    {
        JobSteps.ShopFromScout(run);
        JobSteps.Resync("{\"PLAYER_MILEAGE\":30}");
        int sent = run.Server.Received.Count;
        int errors = Engine.ErrorCount;
        string mall = run.Continue("--frames", "120", "--tap", "50", "743", "510");
        Assert.Contains("label \"Miles: 30\"", mall);
        Assert.Contains("label \"50 miles\"", mall);
        string after = run.Continue("--frames", "150", "--tap", "5", "544", "281", "--tap", "30", "279", "281", "--tap", "60", "373", "242");
        Assert.Equal(new[] { "POINTMALL" }, JobSteps.RequestsSince(run, sent).Select(r => r.ProtoName));
        var trade = JobSteps.Param(JobSteps.RequestsSince(run, sent), "POINTMALL");
        Assert.Equal(1, (int)trade["CAMPAIGN_ID"]);
        Assert.Equal(1, (int)trade["INDEX"]);
        Assert.Equal(20, MgrGVPlayer.STATUS.MILEAGE);
        Assert.Contains("[GVWndYesNo]", JobSteps.LastScreen(after));
        run.Continue("--frames", "30", "--tap", "5", "480", "253");
        Assert.Contains("label \"Miles: 20\"", JobSteps.LastScreen(run.Continue("--frames", "30")));
        Assert.Equal(errors, Engine.ErrorCount);
        JobSteps.Resync();
    }

    // The port's first-purchase banner opens the beginner events on the first-purchase page, which
    // lies over the captain's talk: its Close (485,49, on the talk's frame) closes it, as Back does.
    [Fact]
    public void FirstPurchasePage_Close_ClosesIt()
    {
        string port = FromPort.Reload(run);
        int errors = Engine.ErrorCount;
        string[] banner = JobSteps.PointOf(port, "sprite ST_EVENT_06");
        Assert.Contains("[GVWndFirstCharge]", run.Continue("--frames", "60", "--tap", "5", banner[0], banner[1]));
        string after = JobSteps.LastScreen(run.Continue("--frames", "60", "--tap", "5", "485", "49"));
        Assert.DoesNotContain("[GVWndFirstCharge]", after);
        Assert.DoesNotContain("[GVWndBeginnerEventView]", after);
        Assert.Equal(errors, Engine.ErrorCount);
    }
}
