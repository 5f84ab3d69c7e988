using System.Linq;
using LitJson;
using UnityEngine;
using Xunit;

// Market: the port's trade button asks TRADE_MARKET for the port the fleet is in; the market
// shows the port's goods and the hold; a good tapped and then a hold slot tapped reserves a buy,
// a hold slot tapped alone reserves its sale, and the deal confirmed sends TRADE_PROCESS.
[Collection("Game")]
public class MarketTests
{
    readonly StartRun run;

    public MarketTests(StartRun run)
    {
        this.run = run;
    }

    string OpenMarket()
    {
        FromPort.Reload(run);
        string screen = run.Continue("--frames", "60", "--tap", "5", "850", "504");	// BTN_MAIN_TRADE
        Assert.True(Engine.ActiveSceneName == "SceneMarket", screen);
        return screen;
    }

    JsonData LastParam(string proto)
    {
        return JsonMapper.ToObject(run.Server.Received.Last(r => r.ProtoName == proto).Param);
    }

    static int[] Ints(JsonData array)
    {
        return Enumerable.Range(0, array.Count).Select(i => (int)array[i]).ToArray();
    }

    // Salt (100 a piece) into slot 1, which holds 20 Salt of its 50: the buy is what fits, 30.
    [Fact]
    public void Market_BuyGoodsIntoHold_SendsWhatFits_ReplySetsSilverAndHold()
    {
        int errors = Engine.ErrorCount;
        string market = OpenMarket();
        Assert.Equal(MgrGVPlayer.FLEET.POINT_ID, (int)LastParam("TRADE_MARKET")["PORT_ID"]);
        Assert.Contains("label \"Salt\"", market);
        Assert.Contains("label \"Wool\"", market);

        // Salt, then hold slot 1 (buy 30), then the deal confirmed: Yes.
        int silver = MgrGVPlayer.STATUS.SILVER;
        string reserved = run.Continue("--frames", "80", "--tap", "5", "148", "409", "--tap", "20", "187", "209");
        Assert.Contains("label \"" + Util.NumToFormatedString(silver - 30 * 100) + "\"", reserved);	// silver after the reserved buy
        string result = run.Continue("--frames", "80", "--tap", "5", "848", "55", "--tap", "40", "392", "277");

        JsonData sent = LastParam("TRADE_PROCESS");
        Assert.Equal(new[] { 1, 0, 0, 0, 0 }, Ints(sent["BUY_INDEX"]));	// market index 0, sent from 1
        Assert.Equal(new[] { 30, 0, 0, 0, 0 }, Ints(sent["BUY_NUM"]));
        Assert.Equal(new[] { 0, 0, 0, 0, 0 }, Ints(sent["SELL_ID"]));
        // The reply: silver and the hold.
        Assert.Equal(7000, MgrGVPlayer.STATUS.SILVER);
        S_INFO_TRADE_HAVE slot = MgrGVPlayer.TRADEGOODS_LIST.TRADEGOODS_ARRAY[0];
        Assert.Equal(1, slot.TRADE_GOODS_ID);
        Assert.Equal(50, slot.NUM);
        Assert.Contains(MgrGVPlayer.QUEST_LIST.QUEST_ARRAY, q => q.ID == 3);	// the reply's quests: the request taken stays
        Assert.Contains("[GVChildTradeResult]", result);
        Assert.Contains("label \"3,000\"", result);				// TOTAL_COST
        Assert.Equal(errors, Engine.ErrorCount);
    }

    // Details lists each good of the market with the ships of the fleet (its fifteen seats) that
    // can carry it.
    [Fact]
    public void Market_Details_ListsTheGoods()
    {
        OpenMarket();
        int errors = Engine.ErrorCount;
        string details = run.Continue("--frames", "60", "--tap", "5", "62", "408");
        Assert.Contains("[GVWndMarketDetail]", details);
        Assert.Contains("label \"(Food)\"", details);			// Salt's category
        Assert.Contains("label \"Spun sheep wool.\"", details);
        Assert.DoesNotContain(Engine.Errors.Skip(errors), e => e.Contains("Exception"));
    }

    // A hold slot tapped with no good chosen is put up for sale (silver shown grows by its sale
    // value) and the deal sends its goods' id in SELL_ID and no buy.
    [Fact]
    public void Market_SlotTappedAlone_SellsItsGoods()
    {
        OpenMarket();
        int silver = MgrGVPlayer.STATUS.SILVER;
        string reserved = run.Continue("--frames", "80", "--tap", "5", "187", "209");
        Assert.Contains("label \"" + Util.NumToFormatedString(silver + 20 * 110) + "\"", reserved);
        run.Continue("--frames", "80", "--tap", "5", "848", "55", "--tap", "40", "392", "277");

        JsonData sent = LastParam("TRADE_PROCESS");
        Assert.Equal(new[] { 1, 0, 0, 0, 0 }, Ints(sent["SELL_ID"]));
        Assert.Equal(new[] { 0, 0, 0, 0, 0 }, Ints(sent["BUY_NUM"]));
    }

    // Prices (the goods' details) showed the stock bonus as "1%", not (100 + CP) x (100 + city level) / 100 %.
    [Fact]
    public void Market_Prices_ShowsStockBonusAsPercentage()
    {
        OpenMarket();
        Assert.Equal(15, MgrGVPlayer.FLEET.GetTotalPower(E_OFFICER_POW_KIND.CP, true));
        Assert.Equal(1, MgrGVPlayer.POINT_BASE_LIST.FindFromPoint(MgrGVPlayer.FLEET.POINT_ID).CITY_LV);
        string prices = run.Continue("--frames", "60", "--tap", "5", "506", "55");
        Assert.Contains("[GVChildMarketDetail]", prices);
        Assert.Contains("label \"Stock bonus\"", prices);
        Assert.Contains("label \"116%\"", prices);			// 115 x 101 / 100
    }

    // Invest tab: Invest and Yes (INVEST_READY) take the cost and water and deal the cards; the
    // third field, one card drawn and Settle send INVEST with the field (1-based) and the cards
    // drawn; the reply sets silver and, after Next, the port's investment.
    [Fact]
    public void Market_Invest_SendsFieldAndCardsDrawn_ReplySetsSilverAndPort()
    {
        JobSteps.Resync();	// 10,000 silver, 100 water
        OpenMarket();
        int errors = Engine.ErrorCount;
        try
        {
            run.Continue("--frames", "160", "--tap", "40", "743", "510", "--tap", "120", "494", "436");	// tab (once the view's tab lock is off), Invest
            run.Continue("--frames", "240", "--tap", "5", "392", "253");					// Yes
            Assert.Equal(5000, MgrGVPlayer.STATUS.SILVER);
            Assert.Equal(95, MgrGVPlayer.STATUS.WATER);
            string dealt = run.Continue("--frames", "400", "--tap", "5", "510", "328", "--tap", "60", "755", "229", "--tap", "200", "870", "229");

            JsonData sent = LastParam("INVEST");
            Assert.Equal(3, (int)sent["FIELD_CHOICE"]);
            Assert.Equal(1, (int)sent["COMMAND"]);
            Assert.Equal(4500, MgrGVPlayer.STATUS.SILVER);
            Assert.Contains("label \"171\"", dealt);		// (100 + 20) x 1.1 x 130% (cards 2 + 4)
            // Next, the popup's OK and the result's OK: the port's investment, then the tab anew.
            string top = run.Continue("--frames", "360", "--tap", "5", "817", "97", "--tap", "180", "480", "253", "--tap", "220", "289", "476");
            Assert.Equal(171, MgrGVPlayer.POINT_BASE_LIST.FindFromPoint(1).INVESTMENT);
            Assert.Contains("label \"Investing here needs at least 5000 silver.\"", top);
            Assert.Equal(errors, Engine.ErrorCount);
        }
        finally
        {
            JobSteps.Resync();
        }
    }

    // Goods need the fleet's commerce power (its CP officers): Wool needs 20, the fleet has 15.
    // Its tile is the no-sale button, which only tells the power needed; Salt (10) can be bought.
    [Fact]
    public void Market_GoodsAboveFleetsCommerce_CannotBeChosen()
    {
        Assert.Equal(15, MgrGVPlayer.FLEET.GetTotalPower(E_OFFICER_POW_KIND.CP, true));
        string market = OpenMarket();
        Assert.Contains("label \"Buy all\"", market);			// Salt only
        Assert.Equal(1, market.Split('\n').Count(l => l.Contains("label \"Buy all\"")));

        // Wool's tile: a notice of the power needed.
        string screen = run.Continue("--frames", "40", "--tap", "5", "352", "405");
        Assert.Contains("[GVWndYesNo]", screen);
        Assert.Contains("label \"Commerce 20 ", screen);		// "Commerce {0} is needed ...", wrapped
    }

    // The port's round trade button held down (the finger then slides off it, so no market
    // opens) still shows its own sprite: only hover shows a round button's second one.
    [Fact]
    public void Market_TradeButtonHeld_ShowsItsOwnSprite()
    {
        FromPort.Reload(run);
        string held = run.Continue("--frames", "20", "--drag", "5", "850", "504", "850", "300", "--print", "6");
        held = held.Substring(held.IndexOf("tap 850,504"));
        Assert.StartsWith("tap 850,504\n  sprite BTN_MAIN_TRADE ", held);
        Assert.Equal("ScenePort", Engine.ActiveSceneName);
    }

    // A good's sale point row (the album's goods details) given another sale point shows that
    // point's name, the one its ID now refers to.
    [Fact]
    public void Market_SalePointRowReplaced_ShowsTheNewPoint()
    {
        FromPort.Reload(run);
        run.GoTo(E_SYS_SCENE.ALBUM);
        run.Continue("--frames", "120", "--tap", "40", "482", "223");	// Goods
        Assert.Contains("label \"Gull Cove\"", run.Continue("--frames", "60", "--tap", "5", "138", "392"));	// Wool's details
        GVSelItemSalePoint row = Object.FindObjectsOfType<GVSelItemSalePoint>().First(w => ((GVSPItemSalePoint)w.INIT_INFO.PARAM).POINT_NAME == "Gull Cove");
        row.Replace(new GVSPItemSalePoint("Port Haven", "Cape Waters", true, true));
        string screen = run.Continue("--frames", "5");
        Assert.DoesNotContain("label \"Gull Cove\"", screen);
        Assert.Contains("label \"Port Haven\"", screen);
        FromPort.Reload(run);
    }

    // The port's round trade button made click-through and then solid again takes taps again:
    // its tap opens the market.
    [Fact]
    public void Market_TradeButtonSolidAgain_OpensTheMarket()
    {
        FromPort.Reload(run);
        WndCircleBtn trade = Object.FindObjectsOfType<WndCircleBtn>().First(b => b.INIT_INFO.SPRITE == "BTN_MAIN_TRADE");
        trade.SetColTransparent();
        trade.SetColOpaque();
        run.Continue("--frames", "60", "--tap", "5", "850", "504");
        Assert.Equal("SceneMarket", Engine.ActiveSceneName);
    }
}
