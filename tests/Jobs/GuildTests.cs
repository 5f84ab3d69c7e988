using System.IO;
using System.Linq;
using LitJson;
using UnityEngine;
using Xunit;

// Guild: the port's guild button asks GUILD_READY; the player, in no guild, gets the organise
// menu; "Found a guild" (20 lapis, the sync's 22 x 20) asks a name, and Yes sends GUILD_ORGANIZE
// CREATE with the typed name and the chosen motto; the reply makes the player the new guild's leader.
[Collection("Game")]
public class GuildTests
{
    readonly StartRun run;

    public GuildTests(StartRun run)
    {
        this.run = run;
    }

    string OpenGuildFound()
    {
        JobSteps.Resync();
        FromPort.Reload(run);
        run.Continue("--frames", "100", "--tap", "5", "793", "62");	// BTN_MAIN_GUILD
        Assert.Equal("SceneGuild", Engine.ActiveSceneName);
        return run.Continue("--frames", "60", "--tap", "5", "682", "365");	// Found a guild
    }

    [Fact]
    public void Guild_FoundGuild_SendsTypedNameAndMotto_ReplyMakesPlayerLeader()
    {
        int errors = Engine.ErrorCount;
        int sent = run.Server.Received.Count;
        string form = OpenGuildFound();
        Assert.Contains("label \"Easygoing\"", form);

        // The motto combo and its second column's "Never alone"; the name field, "Gulls" and Done,
        // the found button, Yes.
        run.Continue("--frames", "150", "--tap", "5", "458", "309", "--tap", "95", "195", "318");
        string founded = run.Continue("--frames", "120", "--tap", "5", "523", "290", "--type", "15", "Gulls\\n", "--tap", "40", "438", "194", "--tap", "70", "392", "253");
        Assert.Equal(new[] { "GUILD_READY", "GUILD_ORGANIZE" }, JobSteps.SentSince(run, sent).Where(p => p.StartsWith("GUILD")));
        JsonData create = JsonMapper.ToObject(run.Server.Received.Last().Param);
        Assert.Equal((int)E_GUILD_ORGANIZE_COM.CREATE, (int)create["COMMAND"]);
        Assert.Equal("Gulls", (string)create["STR"]);
        Assert.Equal((int)E_GUILD_POLICY.NOT_ALONE, (int)create["PARAM"]);
        Assert.True(MgrGVPlayer.GUILD.IsJoin());
        Assert.True(MgrGVPlayer.GUILD.IsLeader());
        Assert.Equal("Gulls", MgrGVPlayer.GUILD.NAME);
        Assert.Equal(0, MgrGVPlayer.ITEM_LIST.GetItemCount((int)E_ITEM_ID.LAPIS));
        Assert.Contains("label \"Gulls\"", founded);
        Assert.Contains("label \"Leader: Mira\"", founded);
        Assert.Contains("label \"Disband\"", founded);
        // Its info's Change shows the new guild's ranks (GUILD_ORGANIZE's five, none yet); News,
        // Write, a message and Decide post it (GUILD_BBS_ACTION) and the board lists it.
        Assert.Contains("label \"Help given\"", run.Continue("--frames", "60", "--tap", "5", "130", "80"));
        string posted = run.Continue("--frames", "200", "--tap", "5", "459", "510", "--tap", "80", "549", "444", "--tap", "140", "475", "310", "--type", "150", "Fair winds\\n", "--tap", "180", "627", "173");
        Assert.Equal("Fair winds", (string)JsonMapper.ToObject(run.Server.Received.Last().Param)["TEXT"]);
        Assert.Contains("label \"Fair winds\"", posted);

        // The Donate tab: lapis donation (it reads level 2's need), then the donations log
        // (GUILD_LAPIS_HISTORY, command 1) lists the player's.
        string donate = run.Continue("--frames", "220", "--tap", "50", "743", "510", "--tap", "130", "682", "421");
        Assert.Contains("[GVWndGuildLapisDonate]", donate);
        string log = run.Continue("--frames", "150", "--tap", "5", "499", "472", "--tap", "50", "682", "365");
        Assert.Equal(1, (int)JsonMapper.ToObject(run.Server.Received.Last().Param)["COMMAND"]);
        Assert.Contains("label \"Mira donated 20 to Gulls\"", log);
        run.Continue("--frames", "40", "--tap", "5", "832", "26");
        Assert.Equal(errors, Engine.ErrorCount);
    }

    // Find a guild lists GUILD_SEARCH's guilds; a guild's Details opens its info as a modal whose
    // close leaves no modal behind, so the screen still answers: Details opens it again.
    [Fact]
    public void Guild_SearchDetails_Closed_OpensAgain()
    {
        JobSteps.Resync();
        FromPort.Reload(run);
        run.Continue("--frames", "300", "--tap", "5", "793", "62", "--tap", "85", "682", "421",
            "--tap", "185", "461", "383", "--tap", "285", "715", "457");	// the guild button, Find a guild, Details, its close
        Assert.Equal(0, MgrWnd.MODAL_STACK.Count);
        Assert.Contains("[GVWndGuildCommonInfo]", run.Continue("--frames", "80", "--tap", "5", "461", "383"));
        Assert.Contains("label \"No. 5\"", run.Continue("--frames", "80", "--tap", "5", "348", "55"));	// Change: GUILD_GET_RANKING's ranks
        run.Continue("--frames", "40", "--tap", "5", "715", "457");
    }

    // A name is needed: found with the field empty only says so, and nothing is sent.
    [Fact]
    public void Guild_FoundWithoutName_OnlyAsksForName()
    {
        OpenGuildFound();
        int sent = run.Server.Received.Count;
        string screen = run.Continue("--frames", "40", "--tap", "5", "438", "194");
        Assert.Contains("label \"Give your guild", screen);
        Assert.Equal(sent, run.Server.Received.Count);
    }

    // A refused founding (the name taken): the reply's state is applied, the player stays out of
    // any guild, and the result's message is shown.
    [Fact]
    public void Guild_FoundRefused_NameTaken_ShowsWhyAndStaysOutside()
    {
        OpenGuildFound();
        string refused = JobSteps.ShippedReply("GUILD_ORGANIZE")
            .Replace("\"RESULT\":1,", "\"RESULT\":" + (int)E_GUILD_RESULT.FAILED_DUPLICATED_NAME + ",")
            .Replace("\"GUILD_STD_ID\":401,", "\"GUILD_STD_ID\":0,").Replace("\"GUILD_STD_PRIVATE_FLAG\":2,", "\"GUILD_STD_PRIVATE_FLAG\":0,");
        using (new JobSteps.Reply("GUILD_ORGANIZE", refused))
        {
            string screen = run.Continue("--frames", "120", "--tap", "5", "523", "290", "--type", "15", "Gulls\\n", "--tap", "40", "438", "194", "--tap", "70", "392", "253");
            Assert.Equal("GUILD_ORGANIZE", run.Server.Received.Last().ProtoName);
            Assert.Contains("label \"That name is taken", screen);
        }
        Assert.False(MgrGVPlayer.GUILD.IsJoin());
    }

    // The sync with a running guild boss campaign and the player leading its own guild; the
    // boss banner from the port.
    string OpenGuildBoss()
    {
        JobSteps.Resync(JobSteps.GUILD_BOSS);
        Assert.True(MgrGVPlayer.GUILD.IsLeader());
        FromPort.Reload(run);
        string boss = run.Continue("--frames", "150", "--tap", "5", "832", "272");	// the guild boss banner
        Assert.Equal("SceneGuildBoss", Engine.ActiveSceneName);
        return boss;
    }

    // Today's challenge starts at 08:00, so the leader may move it: the boss scene asks
    // GUILD_BOSS_READY; one hour later and Set time send GUILD_BOSS_APPOINT with the chosen time,
    // and the reply's time is shown.
    [Fact]
    public void GuildBoss_LeaderSetsChallengeTime_SendsChosenTime_ReplyShown()
    {
        try
        {
            int errors = Engine.ErrorCount;
            string boss = OpenGuildBoss();
            Assert.Equal("GUILD_BOSS_READY", run.Server.Received.Last().ProtoName);
            Assert.Contains("label \"Challenge 08:00 - 09:00\"", boss);
            Assert.Contains("label \"Sea: Cape Waters\"", boss);

            // Set time, the hour up (09), Set time, Yes.
            string set = run.Continue("--frames", "200", "--tap", "5", "887", "426", "--tap", "50", "403", "386", "--tap", "80", "410", "230", "--tap", "120", "392", "241");
            Assert.Equal("GUILD_BOSS_APPOINT", run.Server.Received.Last().ProtoName);
            Assert.Equal("2026-01-01 09:00:00", (string)JsonMapper.ToObject(run.Server.Received.Last().Param)["APOINT_TIME"]);
            Assert.Equal("2026-01-01 09:00:00", MgrGVPlayer.GUILD_BOSS.APPOINT_TIME);
            Assert.Contains("label \"Challenge 09:00 - 10:00\"", set);
            Assert.Equal(errors, Engine.ErrorCount);
        }
        finally
        {
            JobSteps.Resync();
        }
    }

    // The hour from 14:00 (the boss's cooldown) is never booked: Set time only says so.
    [Fact]
    public void GuildBoss_Hour14_CannotBeChosen()
    {
        try
        {
            OpenGuildBoss();
            string screen = run.Continue("--frames", "300", "--tap", "5", "887", "426", "--tap", "50", "403", "386", "--tap", "70", "403", "386", "--tap", "90", "403", "386",
                "--tap", "110", "403", "386", "--tap", "130", "403", "386", "--tap", "150", "403", "386", "--print", "170", "--tap", "180", "410", "230");
            Assert.Contains("label \"14\"", screen);
            Assert.Contains("label \"The hour from 14:00 ", screen);
            Assert.NotEqual("GUILD_BOSS_APPOINT", run.Server.Received.Last().ProtoName);
        }
        finally
        {
            JobSteps.Resync();
        }
    }

    // The Ranking tab lists GUILD_BOSS_RANK's guilds; its bonus details show the event's login
    // bonus by round.
    [Fact]
    public void GuildBoss_Ranking_ListsGuilds_BonusDetailsByRound()
    {
        try
        {
            OpenGuildBoss();
            int errors = Engine.ErrorCount;
            string rank = run.Continue("--frames", "150", "--tap", "50", "601", "510");
            Assert.Equal("GUILD_BOSS_RANK", run.Server.Received.Last().ProtoName);
            Assert.Contains("label \"Harbour Wardens\"", rank);
            string bonus = run.Continue("--frames", "80", "--tap", "5", "715", "367");
            Assert.Contains("[GVWndGuildBossRewardDetail]", bonus);
            Assert.Contains("label \"x500\"", bonus);		// round 2: 500 silver
            Assert.Equal(errors, Engine.ErrorCount);
        }
        finally
        {
            JobSteps.Resync();
        }
    }
    // The strong officers' Details lists the day's killer officers (event 401, boss day 1), and
    // its Close closes it.
    [Fact]
    public void GuildBoss_StrongOfficersDetails_ListsTheDaysOfficers()
    {
        try
        {
            OpenGuildBoss();
            int errors = Engine.ErrorCount;
            string detail = JobSteps.LastScreen(run.Continue("--frames", "120", "--tap", "5", "853", "266"));
            Assert.Equal(2, detail.Split('\n').Count(l => l.StartsWith("[GVSelItemOfficer]")));
            Assert.DoesNotContain("[GVChildGuildBossKillerCard]", run.Continue("--frames", "40", "--tap", "5", "925", "49"));
            Assert.Equal(errors, Engine.ErrorCount);
        }
        finally
        {
            JobSteps.Resync();
        }
    }
    // At 08:30, inside the challenge hour, Challenge and Yes send GUILD_BOSS_BATTLE for the round;
    // its reply's score is the report's and, the report closed, the player's on the boss page.
    [Fact]
    public void GuildBoss_ChallengeInItsHour_ReportAndPageShowTheScore()
    {
        try
        {
            JobSteps.Resync(JobSteps.GUILD_BOSS.TrimEnd('}') + ",\"SYSTEM_SERVER_TIME\":\"2026-01-01 08:30:00\"}");
            FromPort.Reload(run);
            string ready = JobSteps.ShippedReply("GUILD_BOSS_READY").Replace("00:00:00\",\"SYSTEM_SERIAL", "08:30:00\",\"SYSTEM_SERIAL");
            using (new JobSteps.Reply("GUILD_BOSS_READY", ready)) run.Continue("--frames", "150", "--tap", "5", "832", "272");	// the guild boss banner
            int errors = Engine.ErrorCount;
            string report = run.Continue("--frames", "300", "--tap", "5", "762", "97", "--tap", "120", "337", "89");	// Challenge, Yes
            Assert.Equal(1, (int)JobSteps.Last(run, "GUILD_BOSS_BATTLE")["BATTLE_ROUND"]);
            Assert.Contains("[GVChildGuildBossBattleResultMain]", report);
            Assert.Contains("label \"Your score: 400\"", run.Continue("--frames", "120", "--tap", "5", "914", "51"));
            Assert.Equal(errors, Engine.ErrorCount);
        }
        finally
        {
            JobSteps.Resync();
        }
    }
    // With 40 boss shards, the Exchange tab's first reward (water x5 for 10) and Yes send
    // GUILD_BOSS_BUY for it; the reply's shards and the player's state are applied.
    [Fact]
    public void GuildBoss_ExchangeShards_SendsTheReward_ReplyLeavesThirty()
    {
        try
        {
            OpenGuildBoss();
            int errors = Engine.ErrorCount;
            using (new JobSteps.Reply("GUILD_BOSS_SHOP", "{\"BOSS_PIECE_NUM\":40}")) run.Continue("--frames", "120", "--tap", "5", "743", "510");
            string shop = run.Continue("--frames", "330", "--tap", "5", "234", "308", "--tap", "110", "392", "253", "--tap", "230", "480", "241");	// Exchange, Yes, OK
            Assert.Equal(1, (int)JobSteps.Last(run, "GUILD_BOSS_BUY")["ITEM_ID"]);
            Assert.Contains("label \"Boss shards: 30\"", shop);
            Assert.Equal(10000, (int)MgrGVPlayer.STATUS.SILVER);
            Assert.Equal(errors, Engine.ErrorCount);
        }
        finally
        {
            JobSteps.Resync();
        }
    }
    // The Ranking tab's present claims today's reward (GUILD_BOSS_REWARD, reward 1); the reply's
    // received flag and the player's state are applied.
    [Fact]
    public void GuildBoss_ClaimTodaysReward_ReplyMarksItReceived()
    {
        try
        {
            OpenGuildBoss();
            int errors = Engine.ErrorCount;
            string claimed = run.Continue("--frames", "260", "--tap", "5", "601", "510", "--tap", "150", "715", "414");	// Ranking, the present
            Assert.Equal(1, (int)JobSteps.Last(run, "GUILD_BOSS_REWARD")["REWARD_ID"]);
            Assert.Contains("label \"You received Waterx5\"", claimed);
            Assert.Equal(1, MgrGVPlayer.GUILD_BOSS.REWARD_FLAG);
            Assert.Equal(10000, MgrGVPlayer.STATUS.SILVER);
            Assert.Equal(errors, Engine.ErrorCount);
        }
        finally
        {
            JobSteps.Resync();
        }
    }

    // The leader's Requests lists Kai, an overlord (the crown by the name), and Lena; Kai's row
    // reused for Lena's request shows her name without Kai's crown, and a blank row reused for a
    // request answers its Accept.
    [Fact]
    public void Guild_RequestRowReusedForAnotherPlayer_DropsTheOverlordCrown()
    {
        try
        {
            JobSteps.Resync("{\"OVERLORD_LIST\":[20000001]}");
            JsonData ready = JsonMapper.ToObject(JobSteps.ShippedReply("GUILD_READY"));
            JsonData guild = JsonMapper.ToObject(JobSteps.GUILD_BOSS.TrimEnd('}')
                + ",\"GUILD_STD_REQUEST_ID\":[20000001,20000002],\"GUILD_STD_REQUEST_NAME\":[\"Kai\",\"Lena\"],\"GUILD_STD_REQUEST_LEVEL\":[5,7]}");
            foreach (string key in guild.Keys) if (key.StartsWith("GUILD_STD_")) ready[key] = guild[key];
            FromPort.Reload(run);
            using (new JobSteps.Reply("GUILD_READY", ready.ToJson())) run.Continue("--frames", "100", "--tap", "5", "793", "62");	// BTN_MAIN_GUILD
            string requests = run.Continue("--frames", "120", "--tap", "5", "574", "509", "--tap", "60", "682", "365");	// Guild, Requests
            Assert.Contains("sprite ICON_QUEST_CROWN", requests);

            GVSPItemGuildApproval lena = new GVSPItemGuildApproval(1);
            lena.SetRequestData(20000002, "Lena", 7);
            Object.FindObjectsOfType<GVSelItemGuildApproval>().First(w => ((GVSPItemGuildApproval)w.INIT_INFO.PARAM).NAME == "Kai").Replace(lena);
            string reused = run.Continue("--frames", "5");
            Assert.DoesNotContain("label \"Kai\"", reused);
            Assert.DoesNotContain("sprite ICON_QUEST_CROWN", reused);

            // A blank row of the list given Kai's request by Replace: its Accept asks to take Kai in.
            GVSelItemGuildApproval blank = Object.FindObjectsOfType<GVSelItemGuildApproval>().First(w => ((GVSPItemGuildApproval)w.INIT_INFO.PARAM).NAME == string.Empty);
            GVSPItemGuildApproval kai = new GVSPItemGuildApproval(3);
            kai.SetRequestData(20000001, "Kai", 5);
            blank.Replace(kai);
            string[] row = JobSteps.PointOf(run.Continue("--frames", "5"), "GVSelItemGuildApproval:" + blank.ID + " ");
            string asked = run.Continue("--frames", "30", "--tap", "5", "619", row[1]);	// the row's Accept
            Assert.Contains("[GVWndYesNo]", asked);
            Assert.Contains("Kai", JobSteps.Text(asked.Substring(asked.IndexOf("[GVWndYesNo]"))));
        }
        finally
        {
            JobSteps.Resync();
        }
    }
}
