/*
 * These tests drive a Native object through its public calls and read each result through an
 * OnComplete object whose Set...CallBack lambdas copy values into locals. The asserts come only
 * after the calls, so they check what the callbacks captured and the order they fired in. xUnit
 * builds a new instance of the class for every test, so each test gets its own native, with no
 * users, items, leaderboards or blacklist entries left over from another test. Tests that need a
 * signed-in user call SignIn first.
 */
using System.Collections.Generic;
using IxdalorNative;
using Xunit;

// One test a job of part 001: the native side's part done by the stand-in, the results read
// through the callback libraries' OnComplete classes.
public class IxdalorJobTests
{
    /// <summary>
    /// Created fresh for each test. The public fields it exposes (AccessToken, CurrentUserId,
    /// Blacklist, ProfaneWords) let tests set up state or read it back directly.
    /// </summary>
    Native native = new Native();
    /// <summary>
    /// Left default-constructed and passed wherever a call takes a page option. The paging values
    /// the tests expect back (start 1, count 1, total 1) come from Native, not from anything set
    /// here.
    /// </summary>
    IxdalorOption firstPage = new IxdalorOption();

    /// <summary>
    /// Authorizes with a success callback that discards the token. Afterwards tests rely on
    /// native.CurrentUserId, not on the token.
    /// </summary>
    void SignIn()
    {
        AuthCallBackLib.OnComplete auth = new AuthCallBackLib.OnComplete();
        auth.SetSuccessCallBack(accessToken => { });
        native.Authorize(auth);
    }

    [Fact]
    public void SignInGivesTokenAndUser_LogoutEndsIt()
    {
        List<string> seen = new List<string>();
        // One AddLogin callback is reused for both calls below. Before Authorize it reports
        // "required"; after Authorize it reports the user id, which gives the expected order
        // "required", "added 10000001".
        AddLoginCallBackLib.OnComplete addLogin = new AddLoginCallBackLib.OnComplete();
        addLogin.SetCompCallBack(userId => seen.Add("added " + userId));
        addLogin.SetReqedCallBack(() => seen.Add("required"));
        native.AddLogin(addLogin);

        string token = null;
        AuthCallBackLib.OnComplete auth = new AuthCallBackLib.OnComplete();
        auth.SetSuccessCallBack(accessToken => token = accessToken);
        native.Authorize(auth);
        native.AddLogin(addLogin);

        LogoutCallBackLib.OnComplete logout = new LogoutCallBackLib.OnComplete();
        logout.SetSuccessCallBack(() => seen.Add("logout"));
        logout.SetCancelCallBack(() => seen.Add("logout cancelled"));
        // The second Logout finds no one signed in, and the expected list shows it fires the
        // cancel callback, not success.
        native.Logout(logout);
        native.Logout(logout);

        Assert.False(string.IsNullOrEmpty(token));
        Assert.Equal(new[] { "required", "added 10000001", "logout", "logout cancelled" }, seen);
        // Logout clears the token that Authorize set.
        Assert.Null(native.AccessToken);
    }

    [Fact]
    public void EveryOrderIsUnpaid_OnlyATestAuthorizesOne()
    {
        native.AddItem(new IxdalorItemData() { id = "gem10", name = "10 gems", price = 100 });
        SignIn();
        int cancelled = 0;
        IxdalorTransaction bought = null;
        BankTranDlgCmpCallBackLib.OnComplete dialog = new BankTranDlgCmpCallBackLib.OnComplete();
        dialog.SetCancelCallBack(() => cancelled++);
        dialog.SetSuccessCallBack(transaction => bought = transaction);
        // Every quantity is cancelled, including the positive 2, so cancelled ends at 3, bought
        // stays null and the balance reads "0".
        foreach (int quantity in new[] { 2, 0, -1 })
        {
            // The billing item carries only the id "gem10". The name "10 gems" asserted later is
            // filled in from the item added with AddItem.
            native.DebitDialog(new List<IxdalorBillingItem>() { new IxdalorBillingItem() { item = new IxdalorItemData() { id = "gem10" }, quantity = quantity } }, "order", dialog);
        }
        string balance = null;
        BalanceButtonCallBackLib.OnComplete button = new BalanceButtonCallBackLib.OnComplete();
        button.SetSuccessCallBack(text => balance = text);
        native.GetBalance(button);
        Assert.Equal(3, cancelled);
        Assert.Null(bought);
        Assert.Equal("0", balance);

        // Reuses the same dialog callback, so bought is set here, and CloseTransaction needs its
        // id. Calling CloseTransaction before this line would dereference a null bought.
        native.TestOnlyAuthorize(new List<IxdalorBillingItem>() { new IxdalorBillingItem() { item = new IxdalorItemData() { id = "gem10" }, quantity = 2 } }, "paid", dialog);
        IxdalorTransaction closed = null;
        BankTranCmpCallBackLib.OnComplete close = new BankTranCmpCallBackLib.OnComplete();
        close.SetSuccessCallBack(transaction => closed = transaction);
        native.CloseTransaction(bought.id, close);

        Assert.Equal("10 gems", bought.items[0].item.name);
        Assert.Equal(2, bought.items[0].quantity);
        Assert.Equal("paid", bought.comment);
        Assert.Equal("closed", closed.state);
    }

    [Fact]
    public void ScoresAreRankedAndPaged()
    {
        SignIn();
        native.AddLeaderboard(new IxdalorLeaderboardResponse() { id = "gold", title = "Richest" });
        LeaderboardUpdateCurrentUserScoreCallBackLib.OnComplete update = new LeaderboardUpdateCurrentUserScoreCallBackLib.OnComplete();
        update.SetSuccessCallBack(score => { });
        // A single score of 1500 for the signed-in user. The list then holds one entry ranked 1,
        // and paging reads 1, 1, 1.
        native.UpdateCurrentUserScore("gold", 1500, update);

        List<IxdalorLeaderboardTopScore> top = null;
        IxdalorResult paging = null;
        LeaderboardGetTopScoresListCallBackLib.OnComplete list = new LeaderboardGetTopScoresListCallBackLib.OnComplete();
        list.SetSuccessCallBack((scores, result) => { top = scores; paging = result; });
        native.GetTopScores("gold", firstPage, list);

        Assert.Single(top);
        Assert.Equal(native.CurrentUserId, top[0].userId);
        Assert.Equal(1, top[0].rank);
        Assert.Equal(1500.0, top[0].value);
        Assert.Equal(new[] { 1, 1, 1 }, new[] { paging.start, paging.count, paging.total });
    }

    [Fact]
    public void FriendRequestMakesFriendsAndBlacklistIsRead()
    {
        SignIn();
        string alice = native.AddUser("Alice");
        List<string> requested = null;
        OpenFriendRequestSenderCallBackLib.OnComplete sender = new OpenFriendRequestSenderCallBackLib.OnComplete();
        sender.SetSuccessCallBack(userIds => requested = userIds);
        // "unknown" was never added with AddUser, and the expected result shows it is dropped:
        // only alice comes back as requested and becomes a friend.
        native.OpenFriendRequestSender(new List<string>() { alice, "unknown" }, sender);

        List<IxdalorUser> friends = null;
        PeopleUsersCallBackLib.OnComplete people = new PeopleUsersCallBackLib.OnComplete();
        people.SetSuccessCallBack((users, result) => friends = users);
        native.GetFriends(firstPage, people);

        // Blacklist is filled directly, not through a call, and GetBlacklist reads it back with
        // total 1.
        native.Blacklist.Add(alice);
        List<string> blocked = null;
        IxdalorResult paging = null;
        BlacklistCallBackLib.OnComplete blacklist = new BlacklistCallBackLib.OnComplete();
        blacklist.SetSuccessCallBack((userIds, result) => { blocked = userIds; paging = result; });
        native.GetBlacklist(firstPage, blacklist);

        Assert.Equal(new[] { alice }, requested);
        Assert.Equal("Alice", Assert.Single(friends).nickname);
        Assert.Equal(new[] { alice }, blocked);
        Assert.Equal(1, paging.total);
    }

    [Fact]
    public void TextIsCreatedUpdatedAndRead_AppdataDeleted()
    {
        SignIn();
        IxdalorText created = null;
        TextdataCreateEntriesCallBackLib.OnComplete create = new TextdataCreateEntriesCallBackLib.OnComplete();
        create.SetSuccessCallBack(text => created = text);
        // created.id from this call is what UpdateTextEntry uses, so the create must run first.
        native.CreateTextEntry("logbook", "", "Lisbon", create);
        bool updated = false;
        TextdataUpdateEntriesCallBackLib.OnComplete update = new TextdataUpdateEntriesCallBackLib.OnComplete();
        update.SetSuccessCallBack(() => updated = true);
        native.UpdateTextEntry("logbook", created.id, "Lisbon, fair wind", update);
        List<IxdalorText> read = null;
        TextdataGetEntriesCallBackLib.OnComplete get = new TextdataGetEntriesCallBackLib.OnComplete();
        get.SetSuccessCallBack(texts => read = texts);
        native.GetTextEntries("logbook", null, get);

        native.SetAppdata("port", "Lisbon");
        List<string> deletedFor = null;
        AppdataDelEntriesCallBackLib.OnComplete delete = new AppdataDelEntriesCallBackLib.OnComplete();
        delete.SetSuccessCallBack(userIds => deletedFor = userIds);
        // The callback reports the user ids whose entry was deleted. For a single signed-in user,
        // that is just CurrentUserId.
        native.DeleteAppdata(new List<string>() { "port" }, delete);

        Assert.True(updated);
        Assert.Equal(native.CurrentUserId, created.ownerId);
        Assert.Equal("Lisbon, fair wind", Assert.Single(read).data);
        Assert.Equal(new[] { native.CurrentUserId }, deletedFor);
    }

    [Fact]
    public void NotificationsTurnedOffAreReadBack_AndCantBeSentTo()
    {
        SignIn();
        string me = native.CurrentUserId;
        RemoteNotificationSetEnableCallBackLib.OnComplete set = new RemoteNotificationSetEnableCallBackLib.OnComplete();
        set.SetSuccessCallBack(() => { });
        // Turning notifications off for the current user is what makes the send to me fail with
        // code 400.
        native.SetRemoteNotificationEnabled(false, set);
        bool? enabled = null;
        RemoteNotificationGetEnableCallBackLib.OnComplete get = new RemoteNotificationGetEnableCallBackLib.OnComplete();
        get.SetSuccessCallBack(isEnable => enabled = isEnable);
        native.GetRemoteNotificationEnabled(get);

        IxdalorError error = null;
        IxdalorRemoteNotificationResponse sent = null;
        RemoteNotificationSendCallBackLib.OnComplete send = new RemoteNotificationSendCallBackLib.OnComplete();
        send.SetSuccessCallBack(response => sent = response);
        send.SetErrorCallBack(e => error = e);
        // The same send callback serves both sends. error comes from this first send to self, and
        // sent from the second send to Alice, whose senderId is me.
        native.SendRemoteNotification(me, "ahoy", 1, new Dictionary<string, string>(), send);
        string alice = native.AddUser("Alice");
        native.SendRemoteNotification(alice, "ahoy", 2, new Dictionary<string, string>() { { "port", "Lisbon" } }, send);

        Assert.False(enabled);
        Assert.Equal(400, error.code);
        Assert.Equal(me, sent.senderId);
        Assert.Equal("ahoy", sent.payload.message);
        Assert.Equal(2, sent.payload.badge);
        Assert.Equal("Lisbon", sent.payload.extras["port"]);
    }

    [Fact]
    public void ProfanityIsFound()
    {
        native.ProfaneWords.Add("scurvy");
        List<bool> found = new List<bool>();
        ProfanityCallBackLib.OnComplete check = new ProfanityCallBackLib.OnComplete();
        check.SetSuccessCallBack(hasProfanity => found.Add(hasProfanity));
        native.CheckProfanity("Fair winds", check);
        // "SCURVY" matches the lowercase "scurvy", so the check ignores case.
        native.CheckProfanity("You SCURVY dog", check);
        Assert.Equal(new[] { false, true }, found);
    }
}
