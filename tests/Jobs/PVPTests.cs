using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[Collection("Game")]
public class PVPTests
{
    // The server runs a rival ladder (an event of type LADDER_PVP, its hint already read) and a
    // fleet contest with three fleets, from before the server's day to after it.
    const string LADDER = "{\"PLAYER_LADDER_PVP_HINT\":2,\"EVENT_LIST_ID\":[501],\"EVENT_LIST_NAME\":[\"Rival Ladder\"],"
        + "\"EVENT_LIST_NOTICE\":[\"2025-12-01 00:00:00\"],\"EVENT_LIST_BEGIN\":[\"2025-12-15 00:00:00\"],\"EVENT_LIST_END\":[\"2026-02-01 00:00:00\"],"
        + "\"EVENT_LIST_FINAL\":[\"2026-02-15 00:00:00\"],\"EVENT_LIST_TYPE\":[15],\"EVENT_LIST_IMAGE\":[5],\"EVENT_LIST_REWARD_OPEN\":[0],"
        + "\"EVENT_LIST_COOLDOWN_BEGIN\":[\"2026-01-01 03:00:00\"],\"EVENT_LIST_COOLDOWN_END\":[\"2026-01-01 04:00:00\"],\"EVENT_LIST_GUILD_REWARD_OPEN\":[0],"
        + "\"EVENT_LIST_NEXT_ROUND\":[\"\"],\"EVENT_LIST_END_TIME_CURRENT_ROUND\":[\"\"],\"EVENT_LIST_RESTRICTION\":[0]}";
    const string CONTEST = "{\"COMPETITION_ID\":1,\"COMPETITION_NOTICE\":\"2025-12-01 00:00:00\",\"COMPETITION_BEGIN\":\"2025-12-15 00:00:00\","
        + "\"COMPETITION_END\":\"2026-02-01 00:00:00\",\"COMPETITION_FINAL\":\"2026-02-15 00:00:00\",\"COMPETITION_IMAGE\":1,"
        + "\"COMPETITION_FORCE1\":1,\"COMPETITION_FORCE2\":2,\"COMPETITION_FORCE3\":3,\"COMPETITION_TEXT\":1,\"COMPETITION_AREA\":1}";

    readonly StartRun run;

    public PVPTests(StartRun run)
    {
        this.run = run;
    }

    string[] Tap(string frame, string[] point)
    {
        return new[] { "--tap", frame, point[0], point[1] };
    }

    string Continue(int frames, params string[][] taps)
    {
        List<string> args = new List<string> { "--frames", frames.ToString() };
        foreach (string[] t in taps) args.AddRange(t);
        return run.Continue(args.ToArray());
    }

    // The shipped rival reply with the rival's first and second ship slots swapped, so the first is
    // empty, and one wave value a slot.
    static string RivalInSecondSlot(string proto)
    {
        return JobSteps.ShippedReply(proto).Replace("MATCH_TARGET_SHIP1_", "MATCH_TARGET_SHIPX_")
            .Replace("MATCH_TARGET_SHIP2_", "MATCH_TARGET_SHIP1_").Replace("MATCH_TARGET_SHIPX_", "MATCH_TARGET_SHIP2_")
            .Replace("\"WAVE_RESIST_VAL\": [1]", "\"WAVE_RESIST_VAL\": [1, 1, 1, 1]");
    }

    // The battle that starts is fought to its end (Keep fighting whenever the run-away window
    // asks); returns the screen 150 frames after.
    string FightToResult(int frames)
    {
        JobSteps.RunUntilScene("SceneBattle");
        for (int i = 0; i < frames && Engine.ActiveSceneName == "SceneBattle"; i++)
        {
            Engine.RunFrame(1f / 60f);
            if (Object.FindObjectOfType<GVWndBtlRunAway>() != null) run.Continue("--frames", "40", "--tap", "20", "340", "249");	// keep fighting
        }
        return run.Continue("--frames", "150");
    }

    // The port's VS button: PVP_READY opens the record; Fight spends a point (PVP_USE_POINT) and
    // shows the rival; New Rival (PVP_REFRESH) brings another; OK sends PVP_START with that rival,
    // then BATTLE_MANUAL_START of a PVP battle. The battle fought (its own trace logged), the result
    // names that rival, and Close goes back to the PVP (PVP_READY).
    [Fact]
    public void PVP_FromPort_SpendPoint_NewRival_FightTheShownRival_ResultAndBack()
    {
        JobSteps.Open(run, E_SYS_SCENE.PORT);
        int errors = Engine.ErrorCount;

        string screen = run.Continue("--frames", "100", "--tap", "10", "690", "62");
        Assert.Contains("[GVWndPVPInfo]", screen);
        Assert.Contains("label \": 75%\"", screen);			// 3 wins of 4
        screen = run.Continue("--frames", "60", "--tap", "10", "613", "212");
        Assert.Equal(2, MgrGVPlayer.PVP.BTL_POINT);
        Assert.Contains("label \"Captain Brisa\"", screen);

        screen = run.Continue("--frames", "180", "--tap", "10", "735", "81", "--tap", "60", "392", "283", "--tap", "120", "480", "253");
        Assert.Contains("label \"Captain Oren\"", screen);
        Assert.Equal(1, MgrGVPlayer.PVP.CHANGE_CNT);

        int battles = run.Sent().Count(p => p == "BATTLE_MANUAL_START");
        run.Continue("--frames", "12", "--tap", "10", "432", "60");
        JobSteps.RunUntilSent(run, "BATTLE_MANUAL_START", battles + 1);
        Assert.Equal(7002, (int)JobSteps.Last(run, "PVP_START")["TARGET_ID"]);
        Assert.Equal(5, MgrGVPlayer.PVP.BTL_COUNT);
        Assert.Equal(3, (int)JobSteps.Last(run, "BATTLE_MANUAL_START")["BATTLE_TYPE"]);
        JobSteps.NoErrorsSince(errors);

        screen = FightToResult(4000);
        Assert.Contains("[GVWndPVPResultMain]", screen);
        Assert.Contains("label \"Captain Oren\"", screen);
        Assert.DoesNotContain(Engine.Errors.Skip(errors), e => e.Contains("Exception") || e.StartsWith("No Message Data"));

        int readies = run.Sent().Count(p => p == "PVP_READY");
        screen = run.Continue("--frames", "100", "--tap", "10", "917", "20");
        Assert.Equal(readies + 1, run.Sent().Count(p => p == "PVP_READY"));
        Assert.Equal("ScenePVP", Engine.ActiveSceneName);
        Assert.DoesNotContain(Engine.Errors.Skip(errors), e => e.Contains("Exception") || e.StartsWith("No Message Data"));
        JobSteps.Sync(run, "{}");		// in port again after the fight
        JobSteps.Open(run, E_SYS_SCENE.PORT);
    }

    // A rival whose first ship slot is empty and whose ship and captain sit in the second
    // (PVP_READY, one wave value a slot): the battle is built from that slot and fought to the
    // result without an exception.
    [Fact]
    public void PVP_RivalShipInSecondSlot_BattleFoughtToResult()
    {
        JobSteps.Open(run, E_SYS_SCENE.PORT);
        string ready = RivalInSecondSlot("PVP_READY");
        int errors = Engine.ErrorCount;
        using (new JobSteps.Reply("PVP_READY", ready))
        {
            run.Continue("--frames", "100", "--tap", "10", "690", "62");
            run.Continue("--frames", "60", "--tap", "10", "613", "212");
            int battles = run.Sent().Count(p => p == "BATTLE_MANUAL_START");
            run.Continue("--frames", "12", "--tap", "10", "432", "60");
            JobSteps.RunUntilSent(run, "BATTLE_MANUAL_START", battles + 1);
        }
        string screen = FightToResult(4000);
        Assert.DoesNotContain(Engine.Errors.Skip(errors), e => e.Contains("Exception"));
        Assert.Contains("[GVWndPVPResultMain]", screen);
        JobSteps.Sync(run, "{}");		// in port again after the fight
        JobSteps.Open(run, E_SYS_SCENE.PORT);
    }

    // The PVP's Rewards lists the ranking rewards and its Close closes them; the Ranking tab
    // (PVP_RANKING_HIGH) lists the reply's captains.
    [Fact]
    public void PVP_RewardsListedAndClosed_RankingTabListsCaptains()
    {
        JobSteps.Open(run, E_SYS_SCENE.PORT);
        JobSteps.Sync(run, "{}");		// in port again after an earlier fight
        JobSteps.Open(run, E_SYS_SCENE.PORT);
        run.Continue("--frames", "100", "--tap", "10", "690", "62");
        int errors = Engine.ErrorCount;

        string screen = run.Continue("--frames", "80", "--tap", "10", "323", "66");
        Assert.Contains("label \"Ranks 1 to 10\"", screen);
        screen = run.Continue("--frames", "80", "--tap", "10", "931", "513");
        Assert.DoesNotContain("[GVChildPVPRankingReward]", JobSteps.LastScreen(screen));

        screen = run.Continue("--frames", "80", "--tap", "10", "459", "510");
        Assert.Contains("[GVWndPVPRanking]", screen);
        Assert.Contains("label \"Captain Oren\"", screen);
        JobSteps.NoErrorsSince(errors);
        JobSteps.Open(run, E_SYS_SCENE.PORT);
    }

    // Last week's reward unclaimed (PVP_READY's REWARD_FLAG): Rewards and Claim send
    // PVP_REWARD_GET; the reply's rank shows its reward and the player's state is kept.
    [Fact]
    public void PVP_ClaimRankingReward_RepliedRankRewardShown()
    {
        JobSteps.Open(run, E_SYS_SCENE.PORT);
        string ready = JobSteps.ShippedReply("PVP_READY").Replace("\"REWARD_FLAG\": 0", "\"REWARD_FLAG\": 1");
        using (new JobSteps.Reply("PVP_READY", ready)) run.Continue("--frames", "100", "--tap", "10", "690", "62");
        int errors = Engine.ErrorCount;

        string screen = run.Continue("--frames", "200", "--tap", "10", "323", "66", "--tap", "90", "837", "417");	// Rewards, Claim
        Assert.Equal("PVP_REWARD_GET", run.Sent().Last());
        Assert.Contains("[GVChildPVPRewardDisp]", screen);
        Assert.Contains("label \"Fresh Waterx5\"", screen);
        Assert.Equal(10000, MgrGVPlayer.STATUS.SILVER);
        JobSteps.NoErrorsSince(errors);
        JobSteps.Open(run, E_SYS_SCENE.PORT);
    }

    // The ladder's banner: LADDER_PVP_READY opens the ladder view (its scene builds it) with the
    // record; Fight spends a point and OK sends LADDER_PVP_START with the shown rival; the battle
    // fought, the result's Close goes back to the ladder (LADDER_PVP_READY).
    [Fact]
    public void Ladder_FromBanner_RecordShown_FightSendsTheShownRival()
    {
        JobSteps.Open(run, E_SYS_SCENE.PORT);
        try
        {
            JobSteps.Sync(run, LADDER);
            string screen = JobSteps.Open(run, E_SYS_SCENE.PORT);
            int errors = Engine.ErrorCount;

            screen = Continue(100, Tap("10", JobSteps.PointOf(screen, "sprite ST_EVENT_05")));
            Assert.Contains("[GVWndLadderPVPView]", screen);
            Assert.Contains("label \": 50%\"", screen);			// 1 win of 2
            screen = run.Continue("--frames", "60", "--tap", "10", "613", "212");
            Assert.Equal(4, MgrGVPlayer.LADDER_PVP.BTL_POINT);
            Assert.Contains("label \"Captain Vela\"", screen);

            int battles = run.Sent().Count(p => p == "BATTLE_MANUAL_START");
            run.Continue("--frames", "12", "--tap", "10", "432", "60");
            JobSteps.RunUntilSent(run, "BATTLE_MANUAL_START", battles + 1);
            Assert.Equal(7101, (int)JobSteps.Last(run, "LADDER_PVP_START")["TARGET_ID"]);
            Assert.Equal(3, MgrGVPlayer.LADDER_PVP.BTL_COUNT);
            Assert.Equal(7, (int)JobSteps.Last(run, "BATTLE_MANUAL_START")["BATTLE_TYPE"]);
            JobSteps.NoErrorsSince(errors);

            screen = FightToResult(4000);
            Assert.Contains("[GVWndLadderPVPResultMain]", screen);
            int readies = run.Sent().Count(p => p == "LADDER_PVP_READY");
            screen = run.Continue("--frames", "100", "--tap", "10", "917", "20");
            Assert.Equal(readies + 1, run.Sent().Count(p => p == "LADDER_PVP_READY"));
            Assert.Equal("SceneLadderPVP", Engine.ActiveSceneName);
            Assert.DoesNotContain(Engine.Errors.Skip(errors), e => e.Contains("Exception") || e.StartsWith("No Message Data"));
        }
        finally
        {
            JobSteps.Open(run, E_SYS_SCENE.PORT);
            JobSteps.Sync(run, "{}");
        }
    }

    // The same on the ladder (LADDER_PVP_READY): a rival whose ship sits in the second slot is
    // fought to the result without an exception.
    [Fact]
    public void Ladder_RivalShipInSecondSlot_BattleFoughtToResult()
    {
        JobSteps.Open(run, E_SYS_SCENE.PORT);
        try
        {
            JobSteps.Sync(run, LADDER);
            string screen = JobSteps.Open(run, E_SYS_SCENE.PORT);
            string ready = RivalInSecondSlot("LADDER_PVP_READY");
            int errors = Engine.ErrorCount;
            using (new JobSteps.Reply("LADDER_PVP_READY", ready))
            {
                Continue(100, Tap("10", JobSteps.PointOf(screen, "sprite ST_EVENT_05")));
                run.Continue("--frames", "60", "--tap", "10", "613", "212");
                int battles = run.Sent().Count(p => p == "BATTLE_MANUAL_START");
                run.Continue("--frames", "12", "--tap", "10", "432", "60");
                JobSteps.RunUntilSent(run, "BATTLE_MANUAL_START", battles + 1);
            }
            screen = FightToResult(4000);
            Assert.DoesNotContain(Engine.Errors.Skip(errors), e => e.Contains("Exception"));
            Assert.Contains("[GVWndLadderPVPResultMain]", screen);
        }
        finally
        {
            JobSteps.Open(run, E_SYS_SCENE.PORT);
            JobSteps.Sync(run, "{}");
        }
    }

    // The ladder's Fight, then New Rival and Yes (LADDER_PVP_REFRESH): the reply's rival is shown.
    [Fact]
    public void Ladder_NewRival_RepliedRivalShown()
    {
        JobSteps.Open(run, E_SYS_SCENE.PORT);
        try
        {
            JobSteps.Sync(run, LADDER);
            string screen = JobSteps.Open(run, E_SYS_SCENE.PORT);
            Continue(100, Tap("10", JobSteps.PointOf(screen, "sprite ST_EVENT_05")));
            int errors = Engine.ErrorCount;
            screen = run.Continue("--frames", "240", "--tap", "10", "613", "212", "--tap", "90", "735", "81", "--tap", "150", "392", "283", "--tap", "210", "480", "253");
            Assert.Equal("LADDER_PVP_REFRESH", run.Sent().Last(p => p.StartsWith("LADDER")));
            Assert.Contains("label \"Captain Rask\"", JobSteps.LastScreen(screen));
            Assert.Equal(1, MgrGVPlayer.LADDER_PVP.CHANGE_CNT);
            JobSteps.NoErrorsSince(errors);
        }
        finally
        {
            JobSteps.Open(run, E_SYS_SCENE.PORT);
            JobSteps.Sync(run, "{}");
        }
    }

    // The ladder's reward unclaimed (LADDER_PVP_READY's REWARD_FLAG): Rewards and Claim send
    // LADDER_PVP_REWARD_GET; the reply's rank shows its reward and the player's state is kept.
    [Fact]
    public void Ladder_ClaimRankingReward_RepliedRankRewardShown()
    {
        JobSteps.Open(run, E_SYS_SCENE.PORT);
        try
        {
            JobSteps.Sync(run, LADDER);
            string screen = JobSteps.Open(run, E_SYS_SCENE.PORT);
            string ready = JobSteps.ShippedReply("LADDER_PVP_READY").Replace("\"REWARD_FLAG\": 0", "\"REWARD_FLAG\": 1");
            using (new JobSteps.Reply("LADDER_PVP_READY", ready)) Continue(100, Tap("10", JobSteps.PointOf(screen, "sprite ST_EVENT_05")));
            int errors = Engine.ErrorCount;

            screen = run.Continue("--frames", "220", "--tap", "10", "743", "510", "--tap", "110", "839", "438");	// Rewards, Claim
            Assert.Equal("LADDER_PVP_REWARD_GET", run.Sent().Last());
            Assert.Contains("[GVChildLadderPVPRewardDisp]", screen);
            Assert.Equal(10000, MgrGVPlayer.STATUS.SILVER);
            JobSteps.NoErrorsSince(errors);
        }
        finally
        {
            JobSteps.Open(run, E_SYS_SCENE.PORT);
            JobSteps.Sync(run, "{}");
        }
    }

    // The ladder's history: the LADDER_PVP_HISTORY reply is shown by the ladder view the reply's
    // window looks up (GetView as GVWndLadderPVPView).
    [Fact]
    public void Ladder_History_ReplyListedByTheLadderView()
    {
        JobSteps.Open(run, E_SYS_SCENE.PORT);
        try
        {
            JobSteps.Sync(run, LADDER);
            string screen = JobSteps.Open(run, E_SYS_SCENE.PORT);
            Continue(100, Tap("10", JobSteps.PointOf(screen, "sprite ST_EVENT_05")));
            int errors = Engine.ErrorCount;

            screen = run.Continue("--frames", "80", "--tap", "10", "401", "66");
            Assert.Contains("[GVChildLadderPVPHistory]", screen);
            Assert.Contains("label \"12/31 20:00\"", screen);
            Assert.Contains("label \"Won\"", screen);
            JobSteps.NoErrorsSince(errors);
        }
        finally
        {
            JobSteps.Open(run, E_SYS_SCENE.PORT);
            JobSteps.Sync(run, "{}");
        }
    }

    // The contest's banner: COMPETITION_READY; a player in no fleet is guided to the fleets;
    // joining the chosen one sends it (COMPETITION_JOIN) and the reply makes it the player's; the
    // Ranking tab, open to a fleet's member, lists the fleet's captains.
    [Fact]
    public void Competition_FromBanner_JoinChosenFleet_ReplyMakesItThePlayers()
    {
        JobSteps.Open(run, E_SYS_SCENE.PORT);
        try
        {
            JobSteps.Sync(run, CONTEST, "EVENT_LIST_", "TOOLCAMPAIGN_");
            string screen = JobSteps.Open(run, E_SYS_SCENE.PORT);
            int errors = Engine.ErrorCount;

            screen = Continue(100, Tap("10", JobSteps.PointOf(screen, "sprite ST_EVENT_01")));
            Assert.Contains("[GVWndCompetitionView]", screen);
            Assert.Contains("The fleet contest has begun. Choose a fleet to join.", JobSteps.Text(screen));
            screen = run.Continue("--frames", "90", "--tap", "10", "480", "277");
            Assert.Contains("label \"Crimson Fleet\"", screen);

            screen = run.Continue("--frames", "120", "--tap", "10", "832", "243", "--tap", "60", "392", "253");
            Assert.Equal(2, (int)JobSteps.Last(run, "COMPETITION_JOIN")["SELECT_FORCE"]);
            Assert.Equal(2, MgrGVPlayer.COMPETITION_PLAYER.FORCE);
            Assert.Contains("You joined the Crimson Fleet.", JobSteps.Text(screen));

            screen = run.Continue("--frames", "60", "--tap", "10", "480", "253");
            string[] rows = screen.Split('\n');
            int crimson = System.Array.FindIndex(rows, l => l == "  label \"Crimson Fleet\"");
            Assert.Equal("  label \"Joined\"", rows.Skip(crimson).First(l => l.StartsWith("  label \"Joined\"") || l.StartsWith("  label \"No. 3\"")));
            screen = run.Continue("--frames", "90", "--tap", "10", "743", "510");	// Ranking
            Assert.Contains("label \"Captain Hale\"", screen);
            // Its Rewards list the contest's reward tiers (COMPETITION_REWARD 1, the top's 1).
            string rewards = JobSteps.LastScreen(run.Continue("--frames", "120", "--tap", "10", "855", "404"));
            Assert.Contains("label \"Ranks 11 to 50\"", rewards);
            Assert.Contains("label \"Chestx1\"", rewards);
            run.Continue("--frames", "60", "--tap", "10", "931", "513");
            // Rules: the contest's explanation (its COMPETITION_TEXT) names the three fleets and
            // its sea, and the rules follow.
            string rules = JobSteps.Text(run.Continue("--frames", "90", "--tap", "10", "459", "510"));
            Assert.Contains("The Azure Fleet and the Crimson Fleet and the Golden Fleet fight for the waters of Home Waters.", rules);
            Assert.Contains("The fleet with the most points when the contest ends wins.", rules);
            JobSteps.NoErrorsSince(errors);
        }
        finally
        {
            JobSteps.Open(run, E_SYS_SCENE.PORT);
            JobSteps.Sync(run, "{}");
        }
    }

    // The contest over and its rewards open, the player third of the Crimson Fleet with 300
    // points: the Ranking tab's Rewards and Claim send COMPETITION_REWARD_GET; the reply's rank
    // shows its reward and the player's state is kept.
    [Fact]
    public void Competition_ClaimReward_RepliedRankRewardShown()
    {
        JobSteps.Open(run, E_SYS_SCENE.PORT);
        try
        {
            JobSteps.Sync(run, CONTEST.TrimEnd('}') + ",\"SYSTEM_SERVER_TIME\":\"2026-02-05 00:00:00\",\"COMPETITION_REWARD_OPEN_FLAG\":1}", "EVENT_LIST_", "TOOLCAMPAIGN_");
            string screen = JobSteps.Open(run, E_SYS_SCENE.PORT);
            LitJson.JsonData ready = LitJson.JsonMapper.ToObject(JobSteps.ShippedReply("COMPETITION_READY"));
            ready["SYSTEM_SERVER_TIME"] = "2026-02-05 00:00:00";
            ready["COMPETITION_REWARD_OPEN_FLAG"] = 1;
            ready["COMPETITION_PLAYER_FORCE"] = 2;
            ready["COMPETITION_PLAYER_POINT"] = 300;
            ready["COMPETITION_RANKING_SELF_RANKING"] = 3;
            using (new JobSteps.Reply("COMPETITION_READY", ready.ToJson())) Continue(100, Tap("10", JobSteps.PointOf(screen, "sprite ST_EVENT_01")));
            int errors = Engine.ErrorCount;

            screen = run.Continue("--frames", "400", "--tap", "10", "743", "510", "--tap", "150", "855", "404", "--tap", "290", "854", "448");	// Ranking, Rewards, Claim
            Assert.Equal("COMPETITION_REWARD_GET", run.Sent().Last());
            Assert.Contains("label \"Rank No. 3\"", screen);
            Assert.Equal(10000, MgrGVPlayer.STATUS.SILVER);
            JobSteps.NoErrorsSince(errors);
        }
        finally
        {
            JobSteps.Open(run, E_SYS_SCENE.PORT);
            JobSteps.Sync(run, "{}");
        }
    }

    // The contest synced, its banner tapped, the guide's Yes, the Crimson Fleet joined and the report's OK.
    string JoinContest()
    {
        JobSteps.Sync(run, CONTEST, "EVENT_LIST_", "TOOLCAMPAIGN_");
        string screen = JobSteps.Open(run, E_SYS_SCENE.PORT);
        Continue(100, Tap("10", JobSteps.PointOf(screen, "sprite ST_EVENT_01")));
        return run.Continue("--frames", "300", "--tap", "10", "480", "277", "--tap", "100", "832", "243", "--tap", "150", "392", "253", "--tap", "240", "480", "253");
    }

    // A transfer within 48 hours of joining is refused on the spot: no COMPETITION_JOIN goes out.
    [Fact]
    public void Competition_TransferWithin48HoursOfJoining_RefusedWithoutRequest()
    {
        JobSteps.Open(run, E_SYS_SCENE.PORT);
        try
        {
            string screen = JoinContest();
            Assert.Equal(2, MgrGVPlayer.COMPETITION_PLAYER.FORCE);
            int joins = run.Sent().Count(p => p == "COMPETITION_JOIN");
            int errors = Engine.ErrorCount;

            screen = run.Continue("--frames", "60", "--tap", "10", "832", "295");	// Transfer to the Azure Fleet
            Assert.Contains("You can transfer 48 hours after joining.", JobSteps.Text(screen));
            Assert.Equal(joins, run.Sent().Count(p => p == "COMPETITION_JOIN"));
            Assert.Equal(2, MgrGVPlayer.COMPETITION_PLAYER.FORCE);
            JobSteps.NoErrorsSince(errors);
        }
        finally
        {
            JobSteps.Open(run, E_SYS_SCENE.PORT);
            JobSteps.Sync(run, "{}");
        }
    }

    // The contest's battle: Captain Oren's Fight opens the battle setting, whose buttons count the
    // PVP battle points (COMPETITION_PVP: 3; the player has no drive points): 6 stays off, 2 sends
    // COMPETITION_PVP_START with Oren and 2. After the battle COMPETITION_PVP_END's points are the
    // player's, its result names Oren, and Close goes back to the contest.
    [Fact]
    public void Competition_BattleSetting_CountsBattlePoints_StartsChosenRival_ResultApplied()
    {
        JobSteps.Open(run, E_SYS_SCENE.PORT);
        try
        {
            string screen = JoinContest();
            int errors = Engine.ErrorCount;

            screen = run.Continue("--frames", "300", "--tap", "10", "601", "510", "--tap", "110", "294", "314", "--tap", "140", "693", "215", "--tap", "230", "337", "60");
            Assert.Contains("label \"3/6\"", screen);
            int starts = run.Sent().Count(p => p == "COMPETITION_PVP_START");
            run.Continue("--frames", "40", "--tap", "10", "646", "315");		// 6 of 3 points: off
            Assert.Equal(starts, run.Sent().Count(p => p == "COMPETITION_PVP_START"));
            run.Continue("--frames", "12", "--tap", "10", "394", "315");
            JobSteps.RunUntilSent(run, "COMPETITION_PVP_START", starts + 1);
            Assert.Equal(7002, (int)JobSteps.Last(run, "COMPETITION_PVP_START")["TARGET_ID"]);
            Assert.Equal(2, (int)JobSteps.Last(run, "COMPETITION_PVP_START")["USE_POINT"]);

            screen = FightToResult(6000);
            Assert.Contains("[GVWndCompetitionPVPResult]", screen);
            Assert.Contains("label \"Captain Oren\"", screen);
            Assert.Equal(1, MgrGVPlayer.PVP.BTL_POINT);
            Assert.Equal(200u, MgrGVPlayer.COMPETITION_PLAYER.POINT);
            run.Continue("--frames", "150", "--tap", "10", "917", "20");
            Assert.Equal("SceneCompetition", Engine.ActiveSceneName);
            Assert.DoesNotContain(Engine.Errors.Skip(errors), e => e.Contains("Exception") || e.StartsWith("No Message Data"));
        }
        finally
        {
            JobSteps.Open(run, E_SYS_SCENE.PORT);
            JobSteps.Sync(run, "{}");
        }
    }

    // A PVP battle won by a wide margin (BATTLE_MANUAL_END's SEASON_CP_FLAG): the result lists the
    // season item the player gets (one more held) as season points, not as voyage points.
    [Fact]
    public void PVP_ResultWithSeasonItem_ListedAsSeasonPoints()
    {
        JobSteps.Open(run, E_SYS_SCENE.PORT);
        int errors = Engine.ErrorCount;
        uint items = MgrGVPlayer.SEASON_CP.ITEM_CNT;
        string end = JobSteps.ShippedReply("BATTLE_MANUAL_END").Replace("\"SEASON_CP_FLAG\":0", "\"SEASON_CP_FLAG\":1");
        string screen;
        using (new JobSteps.Reply("BATTLE_MANUAL_END", end))
        {
            run.Continue("--frames", "100", "--tap", "10", "690", "62");
            run.Continue("--frames", "60", "--tap", "10", "613", "212");
            int battles = run.Sent().Count(p => p == "BATTLE_MANUAL_START");
            run.Continue("--frames", "12", "--tap", "10", "432", "60");
            JobSteps.RunUntilSent(run, "BATTLE_MANUAL_START", battles + 1);
            screen = FightToResult(4000);
        }
        Assert.Contains("[GVWndPVPResultMain]", screen);
        Assert.Equal(items + 1, MgrGVPlayer.SEASON_CP.ITEM_CNT);
        Assert.Contains("label \"Season points\"", screen);
        Assert.DoesNotContain("label \"Voyage points\"", screen);
        Assert.DoesNotContain(Engine.Errors.Skip(errors), e => e.Contains("Exception"));
        JobSteps.Sync(run, "{}");		// in port again after the fight
        JobSteps.Open(run, E_SYS_SCENE.PORT);
    }
}
