using System.Linq;
using LitJson;
using UnityEngine;
using Xunit;

// Friends, invites and the invite code. The sync's player has one friend request (Osric,
// PLAYER_NOTICE_FRIEND_NUM 1), so the header's notice button leads to the friend scene as a player
// reaches it; the invite page is the friend view's invite tab (no scene of its own is ever entered).
[Collection("Game")]
public class FriendTests
{
    readonly StartRun run;

    public FriendTests(StartRun run)
    {
        this.run = run;
    }

    [Fact]
    public void Friends_NoticeOpensFriends_AcceptSendsTarget_InviteTabClaimsReward()
    {
        JobSteps.Resync();
        JobSteps.Open(run, E_SYS_SCENE.ITEM);
        int errors = Engine.ErrorCount;
        int sent = run.Server.Received.Count;

        // Header notice, then the Friends tab: Osric asks to be friends.
        string list = run.Continue("--frames", "200", "--tap", "60", "617", "556", "--tap", "150", "317", "510");
        Assert.Equal("SceneFriend", Engine.ActiveSceneName);
        Assert.Equal(new[] { "RENTAL_READY", "FRIEND_LIST" }, JobSteps.SentSince(run, sent));
        Assert.Contains("label \"Osric\"", list);
        Assert.Contains("label \"Accept\"", list);

        // Accept, Yes: FRIEND_REQUEST names Osric; the reply makes him a friend and clears the notice.
        string accepted = run.Continue("--frames", "100", "--tap", "5", "499", "398", "--tap", "40", "392", "253");
        JsonData request = JsonMapper.ToObject(run.Server.Received.Last(r => r.ProtoName == "FRIEND_REQUEST").Param);
        Assert.Equal((int)E_FRIEND_REQUEST.ACCEPT, (int)request["REQUEST"]);
        Assert.Equal(10000401, (int)request["TARGET_PLAYER"]);
        Assert.Equal(1, MgrGVPlayer.FRIEND_LIST.GetFriendStatus(10000401UL));
        Assert.Equal(0, MgrGVPlayer.STATUS.FRIEND_REQUEST_NUM);
        Assert.Contains("label \"Osric is now your fr\"", accepted);
        Assert.Contains("label \"Remove\"", accepted);

        // OK, the Invite button, Rewards, Claim on the first goal, Yes.
        sent = run.Server.Received.Count;
        string invite = run.Continue("--frames", "200", "--tap", "5", "480", "253", "--tap", "30", "767", "465", "--print", "110", "--tap", "120", "791", "91");
        Assert.Contains("label \"Your code: HAVEN1\"", invite);
        string claimed = run.Continue("--frames", "100", "--tap", "5", "698", "384", "--tap", "40", "392", "253");
        Assert.Equal(new[] { "BEGINNER_INVITE_READY", "BEGINNER_INVITE_READY", "BEGINNER_INVITE_REWARD_RECV" }, JobSteps.SentSince(run, sent));
        Assert.Equal(1, (int)JsonMapper.ToObject(run.Server.Received.Last().Param)["RECV_ID"]);
        Assert.Contains("label \"Claimed\"", claimed);
        Assert.Contains("label \"The reward was sent \"", claimed);
        Assert.Equal(errors, Engine.ErrorCount);
    }

    [Fact]
    public void InviteCode_TypedCodeSent_ReplyGivesOwnCode_GiftPopupLeadsToPort()
    {
        JobSteps.Open(run, E_SYS_SCENE.INPUT_INVITE_CODE);
        int errors = Engine.ErrorCount;
        int sent = run.Server.Received.Count;

        // The field, the code and Done: the code is asked back; Yes: the code goes out; the reply's code becomes the player's.
        string confirm = run.Continue("--frames", "60", "--tap", "5", "371", "176", "--type", "15", "HAVEN2\\n");
        Assert.Contains("label \"Is HAVEN2 right?\"", confirm);
        string pop = run.Continue("--frames", "60", "--tap", "10", "392", "265");
        Assert.Equal("HAVEN2", (string)JsonMapper.ToObject(run.Server.Received.Last().Param)["INVITE_CODE"]);
        Assert.Equal("MIRA01", MgrGVPlayer.STATUS.INVITE_CODE);
        Assert.Contains("[GVWndInvitePop]", pop);
        Assert.Contains("label \"Code accepted\"", pop);

        // The popup's button fetches the present box and goes to the port.
        run.Continue("--frames", "60", "--tap", "5", "444", "160");
        Assert.Equal(new[] { "BEGINNER_INVITE_INPUT_CODE", "PRESENT_SYNC" }, JobSteps.SentSince(run, sent));
        Assert.Equal("ScenePort", Engine.ActiveSceneName);
        Assert.Equal(errors, Engine.ErrorCount);
    }

    // The invite page's Helpers lists the captains who started with the player's code; Cheer sends
    // BEGINNER_INVITE_SUPPORT, and the reply (cheered today) turns the button off: a second tap sends nothing.
    [Fact]
    public void Invite_HelpersCheer_SendsOnce_ReplyTurnsTheButtonOff()
    {
        JobSteps.Open(run, E_SYS_SCENE.FRIEND);
        int errors = Engine.ErrorCount;
        // The Friends tab, Invite, Helpers.
        string helpers = run.Continue("--frames", "400", "--tap", "50", "317", "510", "--tap", "170", "767", "465", "--tap", "310", "611", "91");
        Assert.Contains("label \"Tamsin\"", helpers);
        int sent = run.Server.Received.Count;
        // Cheer, the note's OK, Cheer again.
        run.Continue("--frames", "160", "--tap", "5", "733", "20", "--tap", "65", "480", "265", "--tap", "105", "773", "20");
        Assert.Equal(new[] { "BEGINNER_INVITE_SUPPORT" }, JobSteps.SentSince(run, sent));
        Assert.Equal(errors, Engine.ErrorCount);
    }

    // Decide with an empty field asks nothing and sends nothing; the skip button sends an empty code.
    [Fact]
    public void InviteCode_EmptyDecideSendsNothing_SkipSendsEmptyCode()
    {
        JobSteps.Open(run, E_SYS_SCENE.INPUT_INVITE_CODE);
        int sent = run.Server.Received.Count;

        string screen = run.Continue("--frames", "40", "--tap", "5", "506", "152");
        Assert.DoesNotContain("[GVWndYesNo]", screen);
        Assert.Equal(sent, run.Server.Received.Count);

        run.Continue("--frames", "40", "--tap", "5", "444", "340");
        Assert.Equal(new[] { "BEGINNER_INVITE_INPUT_CODE" }, JobSteps.SentSince(run, sent));
        Assert.Equal("", (string)JsonMapper.ToObject(run.Server.Received.Last().Param)["INVITE_CODE"]);
    }

    // The Friends tab lists Osric and Wren; Osric's Profile sends OTHER_PROFILE_READY with his id
    // and shows his record, ship and rankings; its close returns to the list.
    [Fact]
    public void Friends_ProfileShowsTheCaptainsRecord()
    {
        JobSteps.Open(run, E_SYS_SCENE.FRIEND);
        int errors = Engine.ErrorCount;
        int sent = run.Server.Received.Count;
        string list = run.Continue("--frames", "150", "--tap", "50", "317", "510");
        Assert.Contains("label \"Wren\"", list);
        string profile = run.Continue("--frames", "100", "--tap", "5", "788", "398");
        Assert.Equal(10000401, (int)JobSteps.Param(JobSteps.RequestsSince(run, sent), "OTHER_PROFILE_READY")["TARGET_ID"]);
        Assert.Contains("[GVWndProfileOther]", profile);
        Assert.Contains("label \"12 wins\"", profile);
        Assert.Contains("label \"No. 8\"", profile);		// his trade ranking
        Assert.DoesNotContain("[GVWndProfileOther]", JobSteps.LastScreen(run.Continue("--frames", "40", "--tap", "5", "854", "495")));
        Assert.Equal(errors, Engine.ErrorCount);
    }

    // Search "Is", Add friend on Isla, Yes: the found list turned to empty rows; Isla (now Withdraw) and Ivo must stay.
    [Fact]
    public void Search_FriendRequestKeepsTheFoundCaptainsListed()
    {
        JobSteps.Open(run, E_SYS_SCENE.FRIEND);
        int errors = Engine.ErrorCount;
        // The Search tab, the name field, "Is" and Done, the search button (PLAYER_SEARCH lists Isla and Ivo).
        run.Continue("--frames", "250", "--tap", "50", "601", "510", "--tap", "100", "243", "459", "--type", "110", "Is\\n", "--tap", "150", "401", "455");
        int sent = run.Server.Received.Count;
        // Isla's Add friend, Yes: FRIEND_REQUEST names her; the reply rebuilds the list.
        string screen = run.Continue("--frames", "100", "--tap", "5", "499", "368", "--tap", "45", "392", "253");
        Assert.Equal(new[] { "FRIEND_REQUEST" }, JobSteps.SentSince(run, sent));
        Assert.Equal(10000405, (int)JsonMapper.ToObject(run.Server.Received.Last().Param)["TARGET_PLAYER"]);
        string list = JobSteps.LastScreen(screen);
        Assert.Contains("label \"Isla\"", list);
        Assert.Contains("label \"Ivo\"", list);
        Assert.Contains("label \"Withdraw\"", list);
        Assert.Contains("label \"Add friend\"", list);
        Assert.Equal(errors, Engine.ErrorCount);
    }

    // A helper's cheer waiting at level 1 with 170 exp: the port tells it, OK sends
    // BEGINNER_INVITE_SUPPORT_RECV, and the reply (170 to 210, now level 2) shows the gain's bar from
    // level 1, 30 short of level 2, then level 2.
    [Fact]
    public void Invite_CheerReceivedInPort_ExpBarStartsAtTheLevelBeforeTheGain()
    {
        JobSteps.Resync("{\"PLAYER_EXP\":170,\"BEGINNER_INVITE_SUPPORT_RECV_FLAG\":0,\"BEGINNER_INVITE_SUPPORT_RECV_NAME\":\"Tamsin\"}");
        JsonData reply = JsonMapper.ToObject(JobSteps.ShippedReply("SYNC_PLAYER_ALL"));
        reply["PLAYER_LEVEL"] = 2;
        reply["PLAYER_EXP"] = 210;
        reply["BEGINNER_INVITE_SUPPORT_RECV_FLAG"] = 1;
        reply["LV_UP_LEVEL"] = 2;
        reply["LOG_RESULT_LEVEL"] = JsonMapper.ToObject("[1,2]");
        reply["LOG_RESULT_EXP"] = JsonMapper.ToObject("[170,210]");
        string screen;
        using (new JobSteps.Reply("BEGINNER_INVITE_SUPPORT_RECV", reply.ToJson()))
        {
            FromPort.Reload(run);
            screen = run.Continue("--frames", "400", "--tap", "5", "480", "265", "--print", "40", "--print", "220");		// OK; the level-up shown by the end
        }
        Assert.Equal("BEGINNER_INVITE_SUPPORT_RECV", run.Sent().Last());
        string[] shots = screen.Split(new[] { "== screen after frame " }, System.StringSplitOptions.None);
        Assert.Contains("label \"Lv 1\"", shots[1]);
        Assert.Contains("label \"30 to the next level\"", shots[1]);
        Assert.Contains("label \"Lv 2\"", shots[2]);
        Assert.Contains("label \"590 to the next level\"", shots[2]);
        JobSteps.Resync();
    }

    // With 100 friends (Wren and 99 more), Wren's comment tapped in the footer's ticker offers
    // Remove; Remove, Yes sends FRIEND_REQUEST removing her.
    [Fact]
    public void Ticker_FullFriendList_RemoveSendsTheRequest()
    {
        System.Func<string, string> hundred = v => "[" + string.Join(",", Enumerable.Repeat(v, 100)) + "]";
        JobSteps.Resync("{\"FRIEND_PLAYER_ID\":[" + string.Join(",", Enumerable.Range(0, 100).Select(i => 10000402 + i * 100)) + "],"
            + "\"FRIEND_NAME\":" + hundred("\"Wren\"") + ",\"FRIEND_LEVEL\":" + hundred("8") + ",\"FRIEND_STATUS\":" + hundred("1")
            + ",\"FRIEND_ONLINE_STATUS\":" + hundred("0") + "}");
        FromPort.Reload(run);
        int errors = Engine.ErrorCount;
        MgrGVTweet.Inst.SetComment(new ulong[] { 10000402 }, new[] { "Wool sells well in Gull Cove@Wren" }, new string[0], new string[0]);
        MgrGVTweet.Inst.ARRAY_INDEX = Enumerable.Range(0, MgrGVTweet.TOTAL_COMMENT).First(i => MgrGVTweet.Inst.GetTweetMsg(i).m_TargetID == 10000402);
        Assert.Contains("label \"Remove\"", run.Continue("--frames", "40", "--tap", "5", "480", "16"));

        int sent = run.Server.Received.Count;
        run.Continue("--frames", "100", "--tap", "5", "354", "250", "--tap", "40", "392", "253");		// Remove, Yes
        Assert.Equal(new[] { "FRIEND_REQUEST" }, JobSteps.SentSince(run, sent));
        Assert.Equal((int)E_FRIEND_REQUEST.FRIEND_REMOVE, (int)JobSteps.Last(run, "FRIEND_REQUEST")["REQUEST"]);
        Assert.Equal(10000402, (int)JobSteps.Last(run, "FRIEND_REQUEST")["TARGET_PLAYER"]);
        Assert.Equal(errors, Engine.ErrorCount);
        JobSteps.Resync();
    }
}
