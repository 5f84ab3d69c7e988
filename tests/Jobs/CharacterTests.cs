using System.IO;
using System.Linq;
using LitJson;
using UnityEngine;
using Xunit;

// Officers: the port's menu, Training, asks CHARA_BRING_READY and opens the character view on
// its training tab with the officers of the reply (2001 and 2002 in the fleet, 2003 and 2005 new,
// 2004 at its top level). Training sends CHARA_BRING, dismissal FIRING_COMMISSION and awakening
// CHARA_AWAKE, each built from the officers chosen.
[Collection("Game")]
public class CharacterTests
{
    readonly StartRun run;

    public CharacterTests(StartRun run)
    {
        this.run = run;
    }

    string OpenCharacter()
    {
        FromPort.Reload(run);
        // BTN_MENU_MENU, then the menu's Training; the view's tabs take taps once its lock ends.
        string screen = run.Continue("--frames", "150", "--tap", "5", "924", "564", "--tap", "45", "146", "341");
        Assert.Equal("SceneCharacter", Engine.ActiveSceneName);
        return screen;
    }

    JsonData LastParam(string proto)
    {
        return JsonMapper.ToObject(run.Server.Received.Last(r => r.ProtoName == proto).Param);
    }

    // Officer 2001 chosen, the detail's Train, then a teacher (2005, the first new officer) and the
    // popup's Yes: CHARA_BRING names both; the reply raises 2001 to level 2, takes 2005 and the cost.
    [Fact]
    public void Officers_TrainChosenOfficer_SendsTargetAndTeacher_ReplyApplied()
    {
        int errors = Engine.ErrorCount;
        string view = OpenCharacter();
        Assert.Contains("[GVWndCharaBring]", view);
        Assert.Equal(5, MgrGVPlayer.CARD_LIST.COMMISION_ARRAY.Count);

        run.Continue("--frames", "200", "--tap", "5", "112", "336", "--tap", "45", "673", "92",
            "--tap", "85", "106", "151", "--tap", "125", "917", "10", "--tap", "165", "352", "191");
        JsonData sent = LastParam("CHARA_BRING");
        Assert.Equal(2001, (int)sent["UID"]);
        Assert.Equal(new[] { 2005 }, Enumerable.Range(0, sent["UIDS"].Count).Select(i => (int)sent["UIDS"][i]));

        string result = run.Continue("--frames", "550");
        Assert.Equal(9800, MgrGVPlayer.STATUS.SILVER);
        Assert.Equal(2, MgrGVPlayer.CARD_LIST.Find(new S_INFO_UID(2001)).LV);
        Assert.Null(MgrGVPlayer.CARD_LIST.Find(new S_INFO_UID(2005)));
        Assert.Contains("[GVWndCharaBringResult]", result);
        Assert.Contains("label \"9,800\"", result);
        Assert.Equal(errors, Engine.ErrorCount);
    }

    // The officers' list passes the officer tapped on to its window (the grid's GRID_SELECT): on the
    // Officers tab it opens the officer's detail; on the Standby list the first officer (2005) is
    // chosen, Standby, Yes sends OFFICER_MOVE with STATE 1 and the reply puts 2005 on standby; the
    // Standby tab calls it back the same way (STATE 0).
    [Fact]
    public void Officers_ListTapOpensDetail_StandbyAndCallBack_SendTheChosenOfficer()
    {
        int errors = Engine.ErrorCount;
        OpenCharacter();
        string detail = run.Continue("--frames", "300", "--tap", "5", "601", "510", "--tap", "145", "188", "318");
        Assert.Contains("[GVChildOfficerDetail]", detail);

        // The detail's close, the Standby tab, the first officer, Standby, Yes.
        run.Continue("--frames", "320", "--tap", "5", "830", "531", "--tap", "60", "242", "440",
            "--tap", "150", "188", "318", "--tap", "200", "746", "73", "--tap", "260", "392", "253");
        JsonData sent = LastParam("OFFICER_MOVE");
        Assert.Equal(1, (int)sent["STATE"]);
        Assert.Equal(2005, (int)sent["UID"][0]);
        Assert.Equal(new ulong[] { 2005 }, MgrGVPlayer.CARD_LIST.STOCK_ARRAY.Select(c => c.UID.ID));

        // The view's Standby tab, the officer, Call back, Yes.
        run.Continue("--frames", "250", "--tap", "30", "743", "510", "--tap", "150", "188", "318",
            "--tap", "190", "746", "73", "--tap", "240", "392", "253");
        Assert.Equal(0, (int)LastParam("OFFICER_MOVE")["STATE"]);
        Assert.Empty(MgrGVPlayer.CARD_LIST.STOCK_ARRAY);
        Assert.Equal(errors, Engine.ErrorCount);
    }

    // The detail's lock: Yes sends OFFICER_CHANGE_LOCK_FLAG for the officer shown (2001) and the
    // reply locks it; the same button then unlocks it.
    [Fact]
    public void Officers_LockAndUnlock_SendTheOfficerShown_ReplySetsItsLock()
    {
        int errors = Engine.ErrorCount;
        OpenCharacter();
        // The Officers tab, the first officer, the lock, Yes.
        run.Continue("--frames", "300", "--tap", "5", "601", "510", "--tap", "145", "142", "310",
            "--tap", "200", "800", "486", "--tap", "260", "392", "265");
        Assert.Equal(2001, (int)LastParam("OFFICER_CHANGE_LOCK_FLAG")["UID"]);
        Assert.True(MgrGVPlayer.CARD_LIST.Find(new S_INFO_UID(2001)).IS_LOCK);

        // The result's OK, the officer again, the lock, Yes.
        run.Continue("--frames", "300", "--tap", "5", "480", "253", "--tap", "80", "142", "310",
            "--tap", "140", "800", "486", "--tap", "220", "392", "265");
        Assert.Equal(0, (int)LastParam("OFFICER_CHANGE_LOCK_FLAG")["LOCK_FLAG"]);
        Assert.False(MgrGVPlayer.CARD_LIST.Find(new S_INFO_UID(2001)).IS_LOCK);
        Assert.Equal(errors, Engine.ErrorCount);
    }

    // The dismissal list holds only officers outside the fleet, at level 1, with no skill and of
    // low rarity: of the five only 2003, the first item. Dismiss, Yes: FIRING_COMMISSION sends it and
    // the reply's card list no longer has it.
    [Fact]
    public void Officers_Dismiss_ListsOnlyDismissable_SendsChosen_ReplyRemovesIt()
    {
        OpenCharacter();
        // The Officers tab, its Dismiss tab, the first officer, Dismiss, Yes.
        string screen = run.Continue("--frames", "340", "--tap", "5", "601", "510", "--tap", "145", "375", "440",
            "--tap", "205", "188", "318", "--tap", "245", "746", "73", "--tap", "285", "392", "253");

        JsonData sent = LastParam("FIRING_COMMISSION");
        Assert.Equal(1, sent["UID"].Count);
        Assert.Equal(2003, (int)sent["UID"][0]);
        Assert.Null(MgrGVPlayer.CARD_LIST.Find(new S_INFO_UID(2003)));
        Assert.Equal(50, MgrGVPlayer.STATUS.LOTTERY_POINT);
        Assert.Contains("label \"  2/ 10\"", screen);		// officers held
    }

    // Thirty officers fill two pages of the Officers tab (28 a page): the page row's forward button
    // shows the second page, and a tap on an officer there opens its details.
    [Fact]
    public void Officers_List_ForwardPages_TapOpensDetail()
    {
        JsonData bring = JsonMapper.ToObject(JobSteps.ShippedReply("CHARA_BRING_READY"));
        foreach (string key in bring.Keys.Where(k => k.StartsWith("CARD_")).ToList())
            for (int i = bring[key].Count; i < 30; i++) bring[key].Add(key == "CARD_UID" ? 2001 + i : (int)bring[key][4]);
        try
        {
            using (new JobSteps.Reply("CHARA_BRING_READY", bring.ToJson()))
                OpenCharacter();
            run.Continue("--frames", "140", "--tap", "5", "601", "510", "--tap", "85", "543", "99");	// Officers, then forward
            Assert.Equal(1, Object.FindObjectOfType<GVChildCharaList>().CUR_PAGE_NUM);
            Assert.Contains("[GVChildOfficerDetail]", run.Continue("--frames", "80", "--tap", "5", "188", "318"));
        }
        finally
        {
            JobSteps.Resync();
        }
    }

    // Awakening lists only officers at their top level (2004, level 10 of 10) and takes as the
    // other only one of the same card (2005): CHARA_AWAKE sends the two; the reply's 2004 is the
    // awakened card.
    [Fact]
    public void Officers_Awaken_TopLevelOfficerWithSameCard_SendsBoth_ReplyAwakens()
    {
        OpenCharacter();
        run.Continue("--frames", "320", "--tap", "5", "459", "510", "--tap", "65", "112", "336", "--tap", "115", "673", "92",
            "--tap", "175", "106", "151", "--tap", "225", "917", "10", "--tap", "285", "362", "31");

        JsonData sent = LastParam("CHARA_AWAKE");
        Assert.Equal(2004, (int)sent["TARGET"]);
        Assert.Equal(2005, (int)sent["MATERIAL"]);
        Assert.Equal(104, MgrGVPlayer.CARD_LIST.Find(new S_INFO_UID(2004)).ID);
        Assert.Null(MgrGVPlayer.CARD_LIST.Find(new S_INFO_UID(2005)));
        Assert.Equal(9500, MgrGVPlayer.STATUS.SILVER);
        string result = run.Continue("--frames", "760");
        Assert.Contains("[GVWndCharaAwakeResult]", result);
        Assert.Contains("label \"Awakened\"", result);
    }

    // The base's adjutant (2003, card 1, kept at the base) has learned his trait (his group's
    // album entry; the card's second skill set to Steady Hand): the adjutant's post opens his
    // detail with his skill and its explanation, and without the trait (the main-skill panel).
    [Fact]
    public void Officers_HomebaseAdjutantDetail_ShowsTheSkillWithoutTheTrait()
    {
        JobSteps.Open(run, E_SYS_SCENE.PORT);
        int[] cardSkills = (int[])typeof(S_FIX_CARD).GetField("m_nSkillID", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(MgrGVFix.FindDataCard(1));
        try
        {
            cardSkills[1] = 1;
            JobSteps.Sync(run, "{\"PLAYER_LEVEL\":30,\"FLEET_POINT_ID\":201,\"FLEET_LAST_PONT_ID\":201,\"POINT_BASE_CITY_LV\":10,\"POINT_BASE_ALLIANCE_PORT\":1,"
                + "\"ALBUM_OFFICER_GROUP_ID\":[1],\"ALBUM_OFFICER_AWAKE\":[0],\"ALBUM_OFFICER_QUEST_ID\":[0],\"ALBUM_OFFICER_SKILL_ID\":[1],\"ALBUM_OFFICER_DEEDSOFVALOR\":[0]}");
            string screen = JobSteps.Open(run, E_SYS_SCENE.PORT);
            string[] button = JobSteps.PointOf(screen, "sprite BTN_MAIN_BASE");
            JsonData ready = JsonMapper.ToObject(JobSteps.ShippedReply("HOMEBASE_READY"));
            ready["HOMEBASE_UID"] = 501;
            ready["HOMEBASE_POINT_BASE_ID"] = 201;
            ready["HOMEBASE_LV"] = 1;
            foreach (string key in new[] { "HOMEBASE_OFFICER_CATEGORY", "HOMEBASE_OFFICER_UID", "HOMEBASE_OFFICER_CARD_ID", "HOMEBASE_OFFICER_BONUS_TYPE", "HOMEBASE_OFFICER_BONUS_VALUE" })
                ready[key].Add(key.EndsWith("CATEGORY") ? (int)E_HOMEBASE_OFFICER_TYPE.ADJUTANT : key.EndsWith("UID") ? 2003 : key.EndsWith("CARD_ID") ? 1 : 0);
            foreach (string key in ready.Keys.Where(k => k.StartsWith("CARD_")).ToList())
                ready[key].Add(key == "CARD_UID" ? 2003 : key == "CARD_ID" ? 1 : key == "CARD_LV" || key == "CARD_SKILL" || key == "CARD_SKILL_LV" ? 1 : key == "CARD_FLAG" ? 2 : 0);
            using (new JobSteps.Reply("HOMEBASE_READY", ready.ToJson()))
                run.Continue("--frames", "100", "--tap", "10", button[0], button[1]);
            int errors = Engine.ErrorCount;

            run.Continue("--frames", "300", "--tap", "10", "479", "79", "--tap", "50", "479", "79", "--tap", "90", "479", "79");	// the adjutant's talk
            screen = run.Continue("--frames", "100", "--tap", "10", "543", "356");		// the adjutant's post
            Assert.Contains("[GVChildOfficerDetail]", screen);
            string text = JobSteps.Text(screen);
            Assert.Contains("Keeps the helm steady.", text);
            Assert.Equal(text.IndexOf("Keeps the helm steady."), text.LastIndexOf("Keeps the helm steady."));
            JobSteps.NoErrorsSince(errors);
        }
        finally
        {
            cardSkills[1] = 0;
            JobSteps.Open(run, E_SYS_SCENE.PORT);
            JobSteps.Sync(run, "{}");
        }
    }
}
