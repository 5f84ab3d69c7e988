/*
 * Runs the SDK's C# calls section by section through one shared Native instance, each section
 * printing a header and each callback printing what it receives through Say, OnError, Ids and
 * Paging. Main fixes the order: People stores the alice and bob ids in static fields that
 * RemoteNotifications reuses, and TextAndAppData carries a text id from one callback into the next
 * call. Many callback objects are built once and passed to several calls, so one set of handlers
 * reports for each of them. The last section drives a TestUI panel by setting the mouse and
 * running engine frames.
 */
using System;
using System.Collections.Generic;
using Ixdalor;
using IxdalorNative;
using UnityEngine;

/// <summary>
/// Example of the SDK's C# side: for each job the native side's part is done by the stand-in
/// (stubs/IxdalorNative), and each callback prints what it hands its caller.
/// </summary>
public static class Program
{
    /// <summary>
    /// Set once when the class is first used; every section and every ExamplePanel button goes
    /// through this same instance.
    /// </summary>
    static Native native = Native.Inst;
    /// <summary>
    /// A default-constructed paging option shared by every paged call; nothing here changes it, so
    /// each call asks with the same settings.
    /// </summary>
    static IxdalorOption firstPage = new IxdalorOption();

    /// <summary>
    /// Indents callback output by two spaces so it nests under the section header printed with
    /// Console.WriteLine.
    /// </summary>
    static void Say(string text)
    {
        Console.WriteLine("  " + text);
    }

    /// <summary>
    /// Shared error handler; the library name tells which callback object reported the error.
    /// </summary>
    static void OnError(string library, IxdalorError error)
    {
        Say(library + " onError: " + error);
    }

    /// <summary>
    /// Joins ids with commas and no spaces, so ["a","b"] prints as [a,b] and an empty list as [].
    /// </summary>
    static string Ids(List<string> ids)
    {
        return "[" + string.Join(",", ids.ToArray()) + "]";
    }

    /// <summary>
    /// Formats a paged result's start, count and total on one line for the list callbacks.
    /// </summary>
    static string Paging(IxdalorResult result)
    {
        return "start " + result.start + " count " + result.count + " total " + result.total;
    }

    /// <summary>
    /// People must run before RemoteNotifications, which sends to the alice id that People stores;
    /// run alone, RemoteNotifications would pass null.
    /// </summary>
    public static void Main(string[] args)
    {
        SignIn();
        Billing();
        Leaderboards();
        People();
        TextAndAppData();
        RemoteNotifications();
        Profanity();
        AdIconListAndTestPanel();
    }

    static void SignIn()
    {
        Console.WriteLine("S1 sign-in, added login, logout");
        // One object holds all four handlers; which one fires depends on how the login call ends.
        AddLoginCallBackLib.OnComplete addLogin = new AddLoginCallBackLib.OnComplete();
        addLogin.SetCompCallBack(userId => Say("AddLogin onLoginComplete: user " + userId));
        addLogin.SetReqedCallBack(() => Say("AddLogin onLoginRequired"));
        addLogin.SetCancelCallBack(() => Say("AddLogin onCancel"));
        addLogin.SetErrorCallBack(error => OnError("AddLogin", error));
        native.AddLogin(addLogin);

        AuthCallBackLib.OnComplete auth = new AuthCallBackLib.OnComplete();
        auth.SetSuccessCallBack(accessToken => Say("Auth onSuccess: access token " + accessToken));
        auth.SetErrorCallBack(error => OnError("Auth", error));
        native.Authorize(auth);

        PeopleUserCallBackLib.OnComplete me = new PeopleUserCallBackLib.OnComplete();
        me.SetSuccessCallBack(user => Say("PeopleUser onSuccess: signed in as " + user.id + " (" + user.nickname + ")"));
        me.SetErrorCallBack(error => OnError("PeopleUser", error));
        // Asks for the user named by the literal "@me" rather than by an id, and prints the
        // returned id and nickname.
        native.GetUser("@me", me);
        // The same addLogin object is passed again after authorizing, so its handlers report the
        // second login attempt too.
        native.AddLogin(addLogin);

        LogoutCallBackLib.OnComplete logout = new LogoutCallBackLib.OnComplete();
        logout.SetSuccessCallBack(() => Say("Logout onSuccess"));
        logout.SetCancelCallBack(() => Say("Logout onCancel"));
        // Logout runs twice with one callback object, then Authorize runs again with the auth
        // object from above, so each handler may print once per call.
        native.Logout(logout);
        native.Logout(logout);
        native.Authorize(auth);
    }

    static void Billing()
    {
        Console.WriteLine("S2 billing (the stand-in answers unpaid)");
        // The id gem10 links this item to the inventory lookup and the order below; the order's
        // item carries only that id.
        native.AddItem(new IxdalorItemData() { id = "gem10", name = "10 gems", price = 100, description = "A bag of gems" });

        BalanceButtonCallBackLib.OnComplete balance = new BalanceButtonCallBackLib.OnComplete();
        balance.SetSuccessCallBack(text => Say("BalanceButton onSuccess: balance " + text));
        balance.SetErrorCallBack(error => OnError("BalanceButton", error));
        native.GetBalance(balance);

        BalanceDialogCompleteCallBackLib.OnComplete balanceDialog = new BalanceDialogCompleteCallBackLib.OnComplete();
        balanceDialog.SetSuccessCallBack(() => Say("BalanceDialogComplete onDismiss"));
        native.OpenBalanceDialog(balanceDialog);

        BankInventryCallBackLib.OnComplete inventory = new BankInventryCallBackLib.OnComplete();
        inventory.SetSuccessCallBack(item => Say("BankInventry onSuccess: " + item.id + " \"" + item.name + "\" price " + item.price + " (" + item.description + ")"));
        inventory.SetErrorCallBack(error => OnError("BankInventry", error));
        native.GetInventoryItem("gem10", inventory);

        BankTranDlgCmpCallBackLib.OnComplete purchase = new BankTranDlgCmpCallBackLib.OnComplete();
        purchase.SetSuccessCallBack(transaction => Say("BankTranDlgCmp onSuccess: transaction " + transaction.id + " " + transaction.state));
        purchase.SetErrorCallBack(error => OnError("BankTranDlgCmp", error));
        purchase.SetCancelCallBack(() => Say("BankTranDlgCmp onCancel: not paid"));
        // An order of one line: a single unit of the gem10 item.
        List<IxdalorBillingItem> order = new List<IxdalorBillingItem>() { new IxdalorBillingItem() { item = new IxdalorItemData() { id = "gem10" }, quantity = 1 } };
        native.DebitDialog(order, "order 1", purchase);

        BankTranCmpCallBackLib.OnComplete close = new BankTranCmpCallBackLib.OnComplete();
        close.SetSuccessCallBack(transaction => Say("BankTranCmp onSuccess: transaction " + transaction.id + " " + transaction.state));
        close.SetErrorCallBack(error => OnError("BankTranCmp", error));
        // Passes the literal transaction id "99", not an id taken from the purchase callback.
        native.CloseTransaction("99", close);

        DialogCompleteCallBackLib.OnComplete dialog = new DialogCompleteCallBackLib.OnComplete();
        dialog.SetSuccessCallBack(() => Say("DialogComplete onDismiss"));
        native.OpenDialog(dialog);

        MarketCodeCallBackLib.OnComplete market = new MarketCodeCallBackLib.OnComplete();
        market.SetMarketCodeCallBack(code => Say("MarketCode OnGetMarketCode: " + code));
        native.CheckMarketCode(market);
    }

    static void Leaderboards()
    {
        Console.WriteLine("S3 leaderboards and scores");
        native.AddLeaderboard(new IxdalorLeaderboardResponse() { id = "gold", appId = "example", title = "Richest captains", scorePrecision = 0 });
        // The two boards differ in precision and in reverse, which only voyage sets; voyage later
        // gets the fractional score 42.5 while gold gets the whole number 15000.
        native.AddLeaderboard(new IxdalorLeaderboardResponse() { id = "voyage", appId = "example", title = "Fastest voyage", scorePrecision = 1, reverse = true });

        OnGetAllLeaderboardsCallBackLib.OnComplete all = new OnGetAllLeaderboardsCallBackLib.OnComplete();
        all.SetSuccessCallBack((boards, result) => Say("OnGetAllLeaderboards onSuccess: " + boards.Count + " boards, " + Paging(result)));
        all.SetErrorCallBack(error => OnError("OnGetAllLeaderboards", error));
        native.GetAllLeaderboards(firstPage, all);

        OnGetLeaderboardsCallBackLib.OnComplete some = new OnGetLeaderboardsCallBackLib.OnComplete();
        // Reads boards[0], so this handler relies on at least one board coming back for the single
        // id asked for.
        some.SetSuccessCallBack((boards, result) => Say("OnGetLeaderboards onSuccess: " + boards[0].title + ", " + Paging(result)));
        some.SetErrorCallBack(error => OnError("OnGetLeaderboards", error));
        native.GetLeaderboards(new List<string>() { "voyage" }, firstPage, some);

        OnGetLeaderboardCallBackLib.OnComplete one = new OnGetLeaderboardCallBackLib.OnComplete();
        one.SetSuccessCallBack(board => Say("OnGetLeaderboard onSuccess: " + board));
        one.SetErrorCallBack(error => OnError("OnGetLeaderboard", error));
        native.GetLeaderboard("gold", one);

        LeaderboardUpdateCurrentUserScoreCallBackLib.OnComplete update = new LeaderboardUpdateCurrentUserScoreCallBackLib.OnComplete();
        update.SetSuccessCallBack(score => Say("LeaderboardUpdateCurrentUserScore onSuccess: " + score));
        update.SetErrorCallBack(error => OnError("LeaderboardUpdateCurrentUserScore", error));
        // One callback object serves both updates, so it prints once for each board's new score.
        native.UpdateCurrentUserScore("gold", 15000, update);
        native.UpdateCurrentUserScore("voyage", 42.5, update);

        LeaderboardGetScoreCallBackLib.OnComplete mine = new LeaderboardGetScoreCallBackLib.OnComplete();
        mine.SetSuccessCallBack(score => Say("LeaderboardGetScore onSuccess: " + score));
        mine.SetErrorCallBack(error => OnError("LeaderboardGetScore", error));
        // Reads the score of whoever native.CurrentUserId names at the time of the call.
        native.GetScore("gold", native.CurrentUserId, mine);

        LeaderboardGetTopScoresListCallBackLib.OnComplete top = new LeaderboardGetTopScoresListCallBackLib.OnComplete();
        // Prints scores[0], which relies on the list holding at least one entry.
        top.SetSuccessCallBack((scores, result) => Say("LeaderboardGetTopScoresList onSuccess: first " + scores[0] + ", " + Paging(result)));
        top.SetErrorCallBack(error => OnError("LeaderboardGetTopScoresList", error));
        native.GetTopScores("gold", firstPage, top);

        LeaderboardGetFriendsScoresListCallBackLib.OnComplete friends = new LeaderboardGetFriendsScoresListCallBackLib.OnComplete();
        friends.SetSuccessCallBack((scores, result) => Say("LeaderboardGetFriendsScoresList onSuccess: " + scores.Count + " scores, " + Paging(result)));
        friends.SetErrorCallBack(error => OnError("LeaderboardGetFriendsScoresList", error));
        native.GetFriendsScores("voyage", firstPage, friends);

        LeaderboardDeleteCurrentUserScoreCallBackLib.OnComplete delete = new LeaderboardDeleteCurrentUserScoreCallBackLib.OnComplete();
        delete.SetSuccessCallBack(() => Say("LeaderboardDeleteCurrentUserScore onSuccess"));
        delete.SetErrorCallBack(error => OnError("LeaderboardDeleteCurrentUserScore", error));
        // Deletes the voyage score and then reads it again with the same handler, so the second
        // GetScore shows the state after the delete.
        native.DeleteCurrentUserScore("voyage", delete);
        native.GetScore("voyage", native.CurrentUserId, mine);
    }

    /// <summary>
    /// Filled by People from AddUser's return values; later sections read them, so they stay null
    /// until People runs.
    /// </summary>
    static string alice;
    static string bob;

    static void People()
    {
        Console.WriteLine("S4 people, friends, invites, blacklist");
        alice = native.AddUser("Alice");
        bob = native.AddUser("Bob");

        PeopleUserCallBackLib.OnComplete user = new PeopleUserCallBackLib.OnComplete();
        user.SetSuccessCallBack(u => Say("PeopleUser onSuccess: " + u.id + " " + u.nickname));
        user.SetErrorCallBack(error => OnError("PeopleUser", error));
        native.GetUser(alice, user);

        OpenFriendRequestSenderCallBackLib.OnComplete request = new OpenFriendRequestSenderCallBackLib.OnComplete();
        request.SetSuccessCallBack(userIds => Say("OpenFriendRequestSender onDismiss: requests sent to " + Ids(userIds)));
        native.OpenFriendRequestSender(new List<string>() { alice, bob }, request);

        PeopleUsersCallBackLib.OnComplete friends = new PeopleUsersCallBackLib.OnComplete();
        // Reads users[0], so this handler relies on at least one friend in the page.
        friends.SetSuccessCallBack((users, result) => Say("PeopleUsers onSuccess: " + users.Count + " friends, first " + users[0].nickname + ", " + Paging(result)));
        friends.SetErrorCallBack(error => OnError("PeopleUsers", error));
        native.GetFriends(firstPage, friends);

        PlayerInviterCallBackLib.OnComplete invite = new PlayerInviterCallBackLib.OnComplete();
        invite.SetInviteCallBack(userIds => Say("PlayerInviter onInviteSent: " + Ids(userIds)));
        invite.SetDismissCallBack(() => Say("PlayerInviter onDismiss"));
        // Mixes a known id with "nobody", which AddUser never returned, so the handler shows which
        // ids the invite reports as sent.
        native.InvitePlayers(new List<string>() { alice, "nobody" }, invite);

        // Adds bob straight into the native side's blacklist collection before reading it back
        // through the paged call.
        native.Blacklist.Add(bob);
        BlacklistCallBackLib.OnComplete blacklist = new BlacklistCallBackLib.OnComplete();
        blacklist.SetSuccessCallBack((userIds, result) => Say("Blacklist onSuccess: " + Ids(userIds) + ", " + Paging(result)));
        blacklist.SetErrorCallBack(error => OnError("Blacklist", error));
        native.GetBlacklist(firstPage, blacklist);
    }

    static void TextAndAppData()
    {
        Console.WriteLine("S5 text and app data");
        // Written by the create callback; UpdateTextEntry below gets the id only if that callback
        // has already run when CreateTextEntry returns, otherwise it passes null.
        string textId = null;
        TextdataCreateEntriesCallBackLib.OnComplete create = new TextdataCreateEntriesCallBackLib.OnComplete();
        create.SetSuccessCallBack(text => { textId = text.id; Say("TextdataCreateEntries onSuccess: " + text); });
        create.SetErrorCallBack(error => OnError("TextdataCreateEntries", error));
        // The second argument is an empty string; only the logbook name and the text are set.
        native.CreateTextEntry("logbook", "", "Set sail from Lisbon", create);

        TextdataUpdateEntriesCallBackLib.OnComplete update = new TextdataUpdateEntriesCallBackLib.OnComplete();
        update.SetSuccessCallBack(() => Say("TextdataUpdateEntries onSuccess"));
        update.SetErrorCallBack(error => OnError("TextdataUpdateEntries (error path)", error));
        // The same update object serves both calls; the second one passes an id that
        // CreateTextEntry did not return.
        native.UpdateTextEntry("logbook", textId, "Set sail from Lisbon, wind fair", update);
        native.UpdateTextEntry("logbook", "no-such-text", "?", update);

        TextdataGetEntriesCallBackLib.OnComplete get = new TextdataGetEntriesCallBackLib.OnComplete();
        // Prints the data of texts[0], which relies on at least one entry; the null argument is
        // passed in place of a list of ids.
        get.SetSuccessCallBack(texts => Say("TextdataGetEntries onSuccess: " + texts.Count + " text(s), data \"" + texts[0].data + "\""));
        get.SetErrorCallBack(error => OnError("TextdataGetEntries", error));
        native.GetTextEntries("logbook", null, get);

        // The last_port key set here is the one DeleteAppdata removes below.
        native.SetAppdata("last_port", "Lisbon");
        AppdataDelEntriesCallBackLib.OnComplete delete = new AppdataDelEntriesCallBackLib.OnComplete();
        delete.SetSuccessCallBack(userIds => Say("AppdataDelEntries onSuccess: entries deleted for " + Ids(userIds)));
        delete.SetErrorCallBack(error => OnError("AppdataDelEntries", error));
        native.DeleteAppdata(new List<string>() { "last_port" }, delete);
    }

    static void RemoteNotifications()
    {
        Console.WriteLine("S6 remote notifications");
        RemoteNotificationGetEnableCallBackLib.OnComplete get = new RemoteNotificationGetEnableCallBackLib.OnComplete();
        get.SetSuccessCallBack(isEnable => Say("RemoteNotificationGetEnable onSuccess: " + isEnable));
        get.SetErrorCallBack(error => OnError("RemoteNotificationGetEnable", error));
        // Reads the setting, sets it to false, then reads it again with the same handler, so the
        // two prints show it before and after the change.
        native.GetRemoteNotificationEnabled(get);

        RemoteNotificationSetEnableCallBackLib.OnComplete set = new RemoteNotificationSetEnableCallBackLib.OnComplete();
        set.SetSuccessCallBack(() => Say("RemoteNotificationSetEnable onSuccess"));
        set.SetErrorCallBack(error => OnError("RemoteNotificationSetEnable", error));
        native.SetRemoteNotificationEnabled(false, set);
        native.GetRemoteNotificationEnabled(get);

        RemoteNotificationSendCallBackLib.OnComplete send = new RemoteNotificationSendCallBackLib.OnComplete();
        // Reads extras["port"], so it depends on the dictionary sent below carrying the port key;
        // a missing key would throw KeyNotFoundException inside the handler.
        send.SetSuccessCallBack(response => Say("RemoteNotificationSend onSuccess: from " + response.senderId + " \"" + response.payload.message +
            "\" badge " + response.payload.badge + " extras port=" + response.payload.extras["port"] + " at " + response.published));
        send.SetErrorCallBack(error => OnError("RemoteNotificationSend", error));
        // Sends to alice, set by People; the message, badge 1 and the port extra come back in the
        // handler's response.
        native.SendRemoteNotification(alice, "Your fleet is back", 1, new Dictionary<string, string>() { { "port", "Lisbon" } }, send);
    }

    static void Profanity()
    {
        Console.WriteLine("S7 profanity check");
        // The word list holds lowercase "scurvy" while the second text has "Scurvy", so its result
        // shows whether the check matches regardless of case.
        native.ProfaneWords.Add("scurvy");
        ProfanityCallBackLib.OnComplete check = new ProfanityCallBackLib.OnComplete();
        check.SetSuccessCallBack(hasProfanity => Say("Profanity onSuccess: has profanity " + hasProfanity));
        check.SetErrorCallBack(error => OnError("Profanity", error));
        native.CheckProfanity("Fair winds, captain", check);
        native.CheckProfanity("You Scurvy dog", check);
    }

    static void AdIconListAndTestPanel()
    {
        Console.WriteLine("S8 ad icon list and test panel");
        // Handlers are attached before ShowAdIconList, TapAdIcon and CloseAdScreen run, so any
        // event they raise is printed.
        IxdalorAdIconListView view = new GameObject("AdIconList").AddComponent<IxdalorAdIconListView>();
        view.Created += (sender, e) => Say("IxdalorAdIconListView Created");
        view.ReceiveAd += (sender, e) => Say("IxdalorAdIconListView ReceiveAd");
        view.PresentScreen += (sender, e) => Say("IxdalorAdIconListView PresentScreen");
        view.LeaveApplication += (sender, e) => Say("IxdalorAdIconListView LeaveApplication");
        view.DismissScreen += (sender, e) => Say("IxdalorAdIconListView DismissScreen");
        native.ShowAdIconList(view);
        native.TapAdIcon(view);
        native.CloseAdScreen(view);

        // The test panel runs in the engine's frame loop; a click is the mouse button released over a button.
        ExamplePanel panel = new ExamplePanel() { IsVisible = true };
        // The host's OnGUI forwards to panel, so panel must be set before Click runs any frame, or
        // OnGUI would dereference null.
        new GameObject("TestPanel").AddComponent<TestPanelHost>().panel = panel;
        // Clicks the three buttons in the order MakeButtons declares them: Balance, Market code,
        // Notifications.
        for (int i = 0; i < 3; i++)
        {
            Click(panel.ButtonCentre(i));
        }
        // Integer arithmetic: on a 1280x720 screen this is (1066, 684), near the bottom-right
        // corner; the next line prints the panel's visibility and last message after this click.
        Click(new Vector2(Screen.width * 5 / 6, Screen.height * 19 / 20));
        Say("TestUI after End: visible " + panel.IsVisible + ", last message \"" + panel.announceString + "\"");
    }

    // GUI coordinates run from the top-left, the mouse from the bottom-left.
    static void Click(Vector2 guiPoint)
    {
        // Flips y from GUI space to mouse space: GUI y 570 on a 600-high screen becomes mouse y
        // 30.
        Engine.SetMousePosition(new Vector3(guiPoint.x, Screen.height - guiPoint.y, 0));
        // Press and release each get their own frame, so the press is seen before the release that
        // completes the click; each frame advances 0.02 seconds.
        Engine.SetMouseButton(0, true);
        Engine.RunFrame(0.02f);
        Engine.SetMouseButton(0, false);
        Engine.RunFrame(0.02f);
    }

    /// <summary>
    /// A test panel with a button for a few of the native side's calls.
    /// </summary>
    class ExamplePanel : TestUI
    {
        /// <summary>
        /// Each block runs only when makeButton returns true; the calls set only success handlers
        /// and write through Log instead of Say.
        /// </summary>
        protected override void MakeButtons()
        {
            if (makeButton("Balance"))
            {
                BalanceButtonCallBackLib.OnComplete balance = new BalanceButtonCallBackLib.OnComplete();
                balance.SetSuccessCallBack(text => Log("TestUI Balance: " + text));
                native.GetBalance(balance);
            }
            if (makeButton("Market code"))
            {
                MarketCodeCallBackLib.OnComplete market = new MarketCodeCallBackLib.OnComplete();
                market.SetMarketCodeCallBack(code => Log("TestUI Market code: " + code));
                native.CheckMarketCode(market);
            }
            if (makeButton("Notifications"))
            {
                RemoteNotificationGetEnableCallBackLib.OnComplete get = new RemoteNotificationGetEnableCallBackLib.OnComplete();
                get.SetSuccessCallBack(isEnable => Log("TestUI Notifications enabled: " + isEnable));
                native.GetRemoteNotificationEnabled(get);
            }
        }

        // Centre of button index as makeButton lays the grid out.
        public Vector2 ButtonCentre(int index)
        {
            // h is a button's width along x and w its height along y, both from the smaller screen
            // side.
            int h = Math.Min(Screen.width, Screen.height) / 3;
            int w = h / 4;
            int perRow = Screen.width / h;
            int startXPos = (Screen.width - h * perRow) / 2;
            // On 960x600: h=200, w=50, perRow=4, startXPos=80, so index 1 sits at x=80+201+100=381
            // and y=MBGbuttonH+26; integer division truncates each step.
            return new Vector2(startXPos + (index % perRow) * (h + 1) + h / 2, MBGbuttonH + 1 + (index / perRow) * (w + 1) + w / 2);
        }
    }

    /// <summary>
    /// A MonoBehaviour that gives the engine an OnGUI to call each frame and hands it on to the
    /// TestUI panel.
    /// </summary>
    class TestPanelHost : MonoBehaviour
    {
        public TestUI panel;

        void OnGUI()
        {
            panel.OnGUI();
        }
    }
}
