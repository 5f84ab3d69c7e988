using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using LitJson;
using UnityEngine;
using Xunit;

// The engine and the game keep static state, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The program's start as the README runs it: the game-server stand-in in this process, the host
// loading SceneLogoEx and running frames with the taps and typing of stubs/Host/start.txt. The game
// runs once a process (its managers keep static state, as in Unity), so every test reads this run.
public class StartRun : IDisposable
{
    public readonly GameServer.Server Server = new GameServer.Server();
    public readonly string Output;
    public readonly List<string> Errors;
    public readonly string PlayerName;
    public readonly bool SignedIn;
    public readonly bool Connected;
    public readonly string MasterPortName;

    public StartRun()
    {
        Engine.Reset();
        string root = Path.GetDirectoryName(Path.GetDirectoryName(Engine.ResourcesRoot));
        Server.GameAssemblyPath = typeof(E_PROTO).Assembly.Location;
        Server.Start(GameServer.Server.DEFAULT_PORT, Path.Combine(root, "stubs/GameServer/data"));
        StringWriter output = new StringWriter();
        Host.Program.Run(new[] { "--frames", "700", "--script", Path.Combine(root, "stubs/Host/start.txt") }, output);
        Output = output.ToString();
        Errors = new List<string>(Engine.Errors);
        PlayerName = MgrGVPlayer.STATUS.NAME;
        SignedIn = CayenneSDK.Inst.isTokenSuccess();
        Connected = MgrGVConnection.Inst.IsConnect();
        MasterPortName = MgrGVFix.FindDataPoint(1).NAME;
    }

    public void Dispose()
    {
        Server.Stop();
        Engine.Reset();
    }

    /// <summary>Goes on with the running game (Host's --scene -): the frames, taps and typing of args; returns what it printed.</summary>
    public string Continue(params string[] args)
    {
        StringWriter output = new StringWriter();
        List<string> all = new List<string> { "--scene", "-" };
        all.AddRange(args);
        Host.Program.Run(all.ToArray(), output);
        return output.ToString();
    }

    /// <summary>Moves MgrScene to a scene, as the game's menus do, and runs frames until it is built; returns the screen then.</summary>
    public string GoTo(E_SYS_SCENE scene)
    {
        string name = MgrGVApp.STR_SCENE[(int)scene];
        // In that scene already: it is loaded again, so a job starts with no window an earlier test left open.
        if (Engine.ActiveSceneName == name) MgrScene.SetNextReload((int)scene); else MgrScene.SetNext((int)scene);
        for (int i = 0; i < 120 && MgrScene.Inst.isBUILD && MgrScene.Inst.RESERVE != 0; i++) Engine.RunFrame(1f / 60f);
        for (int i = 0; i < 600 && !(Engine.ActiveSceneName == name && MgrScene.Inst.isBUILD && !MgrScene.IsCHANGE); i++) Engine.RunFrame(1f / 60f);
        Assert.Equal(name, Engine.ActiveSceneName);
        return Continue("--frames", "30");
    }

    public string[] Scenes()
    {
        return Output.Split('\n').Where(l => l.StartsWith("-- frame") && l.Contains(": scene ")).Select(l => l.Substring(l.IndexOf(": scene ") + 8).Trim()).ToArray();
    }

    public string Screen(int frame)
    {
        int at = Output.IndexOf("== screen after frame " + frame + ",");
        return Output.Substring(at, Output.IndexOf("== end of screen", at) - at);
    }

    public List<string> Sent()
    {
        return Server.Received.Select(r => r.ProtoName).ToList();
    }

    public JsonData Param(string proto)
    {
        return JsonMapper.ToObject(Server.Received.First(r => r.ProtoName == proto).Param);
    }
}

// One start run feeds every test of the game's jobs: they go on from where it left the game.
[CollectionDefinition("Game")]
public class GameCollection : ICollectionFixture<StartRun> { }

[Collection("Game")]
public class StartTests
{
    public class SceneStartTestError : SceneBase
    {
        new void Start() { }	// the managers are the start run's

        public bool Error(E_PROTO_RESULT result)
        {
            JSONPack pack = new JSONPack();
            pack.PROTO_RESULT = (int)result;
            return CALLBACK_ERROR(E_PROTO.CHECK_ASSETS, pack);
        }
    }

    readonly StartRun run;

    public StartTests(StartRun run)
    {
        this.run = run;
    }

    [Fact]
    public void Start_NewPlayer_FromLogoToPort_ShowsPortWithDataAndReplyText()
    {
        Assert.Equal(new[] { "SceneLogoEx", "SceneCheckAsset", "SceneLogin", "SceneTitle", "SceneCheckAsset", "SceneLogin", "ScenePort", "SceneInputName", "ScenePort" }, run.Scenes());
        string port = run.Screen(600);
        Assert.Contains("[GVWndPortView]", port);
        Assert.Contains("label \"Port Haven\"", port);		// master data
        Assert.Contains("label \"10,000\"", port);			// SYNC_PLAYER_ALL's silver
        // The one error: the first login, before the player signed in, which sends it to the title.
        Assert.Equal(new[] { "CayenneLoginCheck: No Cayenne IOS MemberID or No Cayenne IOS Token" }, run.Errors);
    }

    [Fact]
    public void AssetCheck_SendsCheckAssetsAndStatus_LoadsMasterData()
    {
        List<string> sent = run.Sent();
        Assert.Equal(new[] { "CHECK_ASSETS", "CHECK_STATUS" }, sent.Take(2));
        Assert.Equal(10, (int)run.Param("CHECK_ASSETS")["PLATFORM"]);
        Assert.Equal("Port Haven", run.MasterPortName);
        Assert.Equal(new[] { "SceneLogoEx", "SceneCheckAsset", "SceneLogin" }, run.Scenes().Take(3));
    }

    [Fact]
    public void Title_SignsInThenLogsInAndSyncs()
    {
        List<string> sent = run.Sent();
        int check = sent.IndexOf("CAYENNE_IOS_LOGIN_CHECK");
        Assert.Equal(new[] { "CHECK_ASSETS", "CHECK_STATUS", "CAYENNE_IOS_LOGIN_CHECK", "LOGIN", "SYNC_PLAYER_ALL" }, sent.Skip(check - 2).Take(5));
        Assert.Equal(IxdalorNative.Native.Inst.CurrentUserId, (string)run.Param("CAYENNE_IOS_LOGIN_CHECK")["ACCOUNT_ID"]);
        Assert.Equal(IxdalorNative.Native.Inst.AccessToken, (string)run.Param("CAYENNE_IOS_LOGIN_CHECK")["SESSION_TOKEN"]);
        Assert.True(run.SignedIn);
        Assert.True(run.Connected);
    }

    // The title's delete-downloaded-data button, then Yes: the asset check restarts
    // (ErrorHandle.RestartCheckAsset), the master data loads again and the signed-in player logs in
    // to the port. No leaves the title as it was. The title is reached logged out, as the game's own
    // ways to it leave the player (ErrorHandle.CB_FORCE_TITLE).
    [Fact]
    public void Title_DeleteDownloadedData_RestartsAssetCheckToThePort()
    {
        MgrGVConnection.Inst.LogOut();
        string title = run.GoTo(E_SYS_SCENE.TITLE);
        int errors = Engine.ErrorCount;
        string[] delete = JobSteps.PointOf(title, "sprite BTN_PATCHDEL_Sphone");
        string no = JobSteps.LastScreen(run.Continue("--frames", "40", "--tap", "5", delete[0], delete[1], "--tap", "30", "568", "241"));
        Func<string, string> windows = screen => screen.Substring(screen.IndexOf("[GVWndTitleView]"), screen.IndexOf("== end of screen") - screen.IndexOf("[GVWndTitleView]"));
        Assert.Equal(windows(title), windows(no));

        int sent = run.Sent().Count;
        run.Continue("--frames", "40", "--tap", "5", delete[0], delete[1], "--tap", "30", "392", "241");
        JobSteps.RunUntilScene("ScenePort");
        Assert.Equal(new[] { "CHECK_STATUS", "CHECK_ASSETS", "CAYENNE_IOS_LOGIN_CHECK", "LOGIN", "SYNC_PLAYER_ALL" }, run.Sent().Skip(sent));
        Assert.Equal("ScenePort", Engine.ActiveSceneName);
        Assert.Equal("Port Haven", MgrGVFix.FindDataPoint(1).NAME);
        JobSteps.NoErrorsSince(errors);
    }

    // SceneLogin.CB_CHECK_STATUS_E: a status check the server refuses with a result ErrorHandle
    // shows no dialog for (INVALID_DATA) still builds the login view, which logs the player in to
    // the port. From the port loaded again, the client's IP is forgotten first, as before a run's first
    // status check.
    [Fact]
    public void Login_StatusCheckRefused_StillLogsInToThePort()
    {
        FromPort.Reload(run);
        string ip = MgrGVNet.CLIENT_IP;
        MgrGVConnection.Inst.LogOut();
        MgrGVNet.Inst.SetInfo(new S_RECV_CHECK_STATUS_DATA { IP = string.Empty, LATEST_INFO_DATE = MgrGVNet.LATEST_INFORMATION_DATE });
        int sent = run.Sent().Count;
        using (new JobSteps.Reply("CHECK_STATUS", "{\"PROTO_RESULT\":200}"))
        {
            MgrScene.SetNext((int)E_SYS_SCENE.LOGIN);
            for (int i = 0; i < 120 && Engine.ActiveSceneName != "SceneLogin"; i++) Engine.RunFrame(1f / 60f);
            JobSteps.RunUntilScene("ScenePort");
        }
        MgrGVNet.Inst.SetInfo(new S_RECV_CHECK_STATUS_DATA { IP = ip, LATEST_INFO_DATE = MgrGVNet.LATEST_INFORMATION_DATE });
        Assert.Equal(new[] { "CHECK_STATUS", "CAYENNE_IOS_LOGIN_CHECK", "LOGIN", "SYNC_PLAYER_ALL" }, run.Sent().Skip(sent).Take(4));
        Assert.Equal("ScenePort", Engine.ActiveSceneName);
    }

    // MgrGVConnection: a token check the server refuses (RESULT_CODE 0, or a failing result
    // ErrorHandle shows no dialog for) fails the login, so the login view sends the player back to
    // the title instead of waiting at the login; no LOGIN goes out.
    [Fact]
    public void Login_TokenCheckRefused_BackToTheTitle()
    {
        FromPort.Reload(run);
        foreach (string refused in new[] { "{\"RESULT_CODE\":0,\"SYS_ERROR\":\"\"}", "{\"PROTO_RESULT\":200}" })
        {
            MgrGVConnection.Inst.LogOut();
            int sent = run.Sent().Count;
            using (new JobSteps.Reply("CAYENNE_IOS_LOGIN_CHECK", refused))
            {
                MgrScene.SetNext((int)E_SYS_SCENE.LOGIN);
                for (int i = 0; i < 120 && Engine.ActiveSceneName != "SceneLogin"; i++) Engine.RunFrame(1f / 60f);
                JobSteps.RunUntilScene("SceneTitle");
            }
            Assert.Equal("SceneTitle", Engine.ActiveSceneName);
            Assert.Contains("CAYENNE_IOS_LOGIN_CHECK", run.Sent().Skip(sent));
            Assert.DoesNotContain("LOGIN", run.Sent().Skip(sent));
        }
        MgrScene.SetNext((int)E_SYS_SCENE.LOGIN);
        JobSteps.RunUntilScene("ScenePort");
        Assert.True(MgrGVConnection.Inst.IsConnect());
    }

    [Fact]
    public void NameInput_SendsTypedName_ReplyBecomesPlayersName()
    {
        Assert.Equal("Mira", (string)run.Param("INPUT_NAME")["NAME"]);
        Assert.Equal("Mira", run.PlayerName);
    }

    [Fact]
    public void Port_BacklogTapReachesPortCommand()
    {
        Assert.DoesNotContain("[GVWndBackLog]", run.Screen(600));
        Assert.Contains("[GVWndBackLog]", run.Screen(700));
    }

    // The log the start opens lists the captain's talk the port showed: one row, its labels the
    // talk's name and line.
    [Fact]
    public void Port_BacklogListsTheCaptainsTalk()
    {
        string log = run.Screen(700);
        Assert.Equal(2, log.Split(new[] { "[GVSelItemBackLog]" }, StringSplitOptions.None).Length);
        string[] row = log.Substring(log.IndexOf("[GVSelItemBackLog]")).Split('\n').Where(l => l.StartsWith("  label ")).ToArray();
        Assert.True(row.Length >= 2);
        foreach (string label in row) Assert.Contains(label, run.Screen(600));
    }

    // The port's name plate asks ALBUM_PORT and shows the port with the five nations' intimacy;
    // the daily-quest banner asks DAILY_QUEST_READY and lists the daily quests; Back returns.
    [Fact]
    public void Port_NamePlateShowsFiveNations_DailyBannerListsQuests()
    {
        string port = FromPort.Reload(run);
        int errors = Engine.ErrorCount;
        string[] plate = JobSteps.PointOf(port, "[GVWndPortInfo]");
        string info = run.Continue("--frames", "60", "--tap", "5", plate[0], plate[1]);
        Assert.Equal("ALBUM_PORT", run.Sent().Last());
        foreach (string nation in new[] { "Northland", "Southmarch", "Eastreach", "Westmere", "Coral Isles" })
            Assert.Contains("label \"" + nation + "\"", info);
        Assert.Contains("label \"40%\"", info);				// Northland's intimacy in Port Haven

        string[] banner = JobSteps.PointOf(port, "sprite ST_EVENT_03");
        string daily = run.Continue("--frames", "100", "--tap", "5", "810", "570", "--tap", "20", banner[0], banner[1]);	// the info's close, the banner
        Assert.Equal("DAILY_QUEST_READY", run.Sent().Last());
        Assert.Contains("[GVWndDailyQuest]", daily);
        Assert.Contains("label \"Morning Voyage\"", daily);
        Assert.Contains("label \"Harbour Patrol\"", daily);

        string back = JobSteps.LastScreen(run.Continue("--frames", "80", "--tap", "5", "886", "510"));
        Assert.DoesNotContain("[GVWndDailyQuestInfo]", back);
        Assert.Contains("[GVWndEventInfo]", back);
        FromPort.Reload(run);		// the port again reads the daily quests' accept dates (MgrGVQuest.IsEnableReport)
        Assert.DoesNotContain(Engine.Errors.Skip(errors), e => e.Contains("Exception"));
    }

    // The first-purchase banner's Challenges tab asks BEGINNER_CHALLENGE and shows the player's part
    // with its first challenge and reward (two taps take the agent's explanation away); the
    // page-left button turns to the last part.
    [Fact]
    public void Port_FirstPurchaseBanner_ChallengesShowThePlayersPart()
    {
        string port = FromPort.Reload(run);
        int errors = Engine.ErrorCount;
        string[] banner = JobSteps.PointOf(port, "sprite ST_EVENT_06");
        run.Continue("--frames", "60", "--tap", "5", banner[0], banner[1]);
        string part = run.Continue("--frames", "120", "--tap", "5", "692", "509", "--tap", "60", "480", "300", "--tap", "90", "480", "300");
        Assert.Equal("BEGINNER_CHALLENGE", run.Sent().Last());
        Assert.Contains("label \"Part 1\"", part);
        Assert.Contains("label \"Choose a name\"", part);
        Assert.Contains("label \"x500\"", part);		// beside the silver icon
        string last = run.Continue("--frames", "60", "--tap", "5", "53", "256");
        Assert.Contains("label \"Part 3\"", last);
        Assert.Contains("label \"Awaken an officer\"", last);
        Assert.DoesNotContain(Engine.Errors.Skip(errors), e => e.Contains("Exception"));
    }

    // The port's chat button asks CHAT_RELOAD for the world log and lists it; the reply's TYPE is
    // the tab the window then keeps, so Refresh on the Guild tab asks the guild log again.
    [Fact]
    public void Port_ChatListsTheWorldLog_RefreshKeepsTheTab()
    {
        FromPort.Reload(run);
        int errors = Engine.ErrorCount;
        string chat = run.Continue("--frames", "60", "--tap", "5", "42", "104");
        Assert.Contains("label \"Fair winds to all\"", chat);
        int sent = run.Server.Received.Count;
        run.Continue("--frames", "100", "--tap", "5", "273", "495", "--tap", "50", "771", "498");	// Guild, Refresh
        Assert.Equal(new[] { "{\"TYPE\":2", "{\"TYPE\":2" }, run.Server.Received.Skip(sent).Where(r => r.ProtoName == "CHAT_RELOAD").Select(r => r.Param.Substring(0, 9)));
        run.Continue("--frames", "40", "--tap", "5", "900", "500");
        Assert.DoesNotContain(Engine.Errors.Skip(errors), e => e.Contains("Exception"));
    }

    // The port's comment button sends the typed comment (TWEET); the reply's captains' comments
    // join the footer's rotation (MgrGVTweet.SetComment puts each over a hint slot), as do
    // TWEET_RELOAD's when the comment settings are decided.
    [Fact]
    public void Port_CommentSent_RepliedCommentsJoinTheFooter()
    {
        FromPort.Reload(run);
        int errors = Engine.ErrorCount;
        run.Continue("--frames", "100", "--tap", "5", "42", "49", "--tap", "50", "480", "200", "--type", "60", "Wool for sale\\n", "--tap", "80", "717", "152");
        Assert.Equal("Wool for sale", (string)run.Param("TWEET")["MSG"]);
        Assert.Contains(Enumerable.Range(0, MgrGVTweet.TOTAL_COMMENT).Select(i => MgrGVTweet.Inst.GetTweetMsg(i)), m => m != null && m.m_strMessage == "Wool sells well in Gull Cove@Wren");
        // Settings, Decide: TWEET_RELOAD builds the rotation again from its reply's comments.
        run.Continue("--frames", "100", "--tap", "5", "42", "49", "--tap", "50", "215", "152", "--tap", "80", "552", "189");
        Assert.Equal("TWEET_RELOAD", run.Sent().Last());
        Assert.Contains(Enumerable.Range(0, MgrGVTweet.TOTAL_COMMENT).Select(i => MgrGVTweet.Inst.GetTweetMsg(i)), m => m != null && m.m_strMessage == "Wool sells well in Gull Cove@Wren");
        Assert.DoesNotContain(Engine.Errors.Skip(errors), e => e.Contains("Exception"));
    }

    // The footer's ticker tapped right after the comment settings were decided (TWEET_RELOAD: the
    // rotation starts again before its first line, as after a comment sent) opens nothing and
    // throws nothing.
    [Fact]
    public void Port_TickerTappedAfterReload_OpensNothing()
    {
        FromPort.Reload(run);
        int errors = Engine.ErrorCount;
        run.Continue("--frames", "160", "--tap", "5", "42", "49", "--tap", "50", "215", "152", "--tap", "80", "552", "189", "--tap", "150", "480", "16");
        Assert.Equal("TWEET_RELOAD", run.Sent().Last());
        Assert.Equal(errors, Engine.ErrorCount);
    }

    // SceneBase.CALLBACK_ERROR: ERR_AFTER_TOS switches to the new-client config, drops the key and
    // sends the asset check again (after fetching new keys); any other error is only logged.
    [Fact]
    public void AssetCheckError_AfterTos_RefetchesKeyAndResends_OtherErrorsOnlyLog()
    {
        SceneStartTestError scene = new GameObject("SceneStartTestError").AddComponent<SceneStartTestError>();
        int errors = Engine.ErrorCount;
        int checks = run.Sent().Count(p => p == "CHECK_ASSETS");

        scene.Error(E_PROTO_RESULT.FATAL_ERROR);
        Assert.Equal(errors + 1, Engine.ErrorCount);
        Assert.NotEqual(string.Empty, MgrGVNet.ENC_KEY);

        scene.Error(E_PROTO_RESULT.ERR_AFTER_TOS);
        Assert.Equal(errors + 1, Engine.ErrorCount);
        Assert.Equal(string.Empty, MgrGVNet.ENC_KEY);
        for (int i = 0; i < 120 && run.Sent().Count(p => p == "CHECK_ASSETS") == checks; i++) Engine.RunFrame(1f / 60f);
        Assert.Equal(checks + 1, run.Sent().Count(p => p == "CHECK_ASSETS"));
        Assert.Equal(run.Server.RequestKey, MgrGVNet.ENC_KEY);
        // The resent check's reply opens the load page; the port is loaded again for the tests after.
        for (int i = 0; i < 60; i++) Engine.RunFrame(1f / 60f);
        UnityEngine.Object.Destroy(scene.gameObject);
        FromPort.Reload(run);
    }

    /// <summary>The server's reply to a message sent unencrypted, as MgrGVNet.DecryptReceiveData reads it: the JSON, then the next IV.</summary>
    string Ask(E_PROTO proto, string param)
    {
        string reply;
        using (WebClient web = new WebClient())
        {
            NameValueCollection form = new NameValueCollection();
            form["proto"] = ((int)proto).ToString();
            form["param"] = Convert.ToBase64String(Encoding.UTF8.GetBytes(param));
            reply = Encoding.UTF8.GetString(web.UploadValues(MgrGVNet.URL, form));
        }
        return MgrGVNet.DecryptReceiveData(reply, run.Server.ReplyKey).TrimEnd('\0');
    }

    // MgrGVNet.DecryptReceiveData reads the server's reply: the JSON, then the IV the next request
    // is encrypted with; MgrGVNet.Encrypt with that IV gives a param the server decodes.
    [Fact]
    public void Reply_DecryptsToJsonAndNextIV_RequestEncryptedWithItIsRead()
    {
        string text = Ask(E_PROTO.CHECK_STATUS, "{\"PLATFORM\":10}");
        int end = text.LastIndexOf('}') + 1;
        Assert.Equal("127.0.0.1", (string)JsonMapper.ToObject(text.Substring(0, end))["IP"]);
        string iv = text.Substring(end);
        Assert.Equal(32, iv.Length);

        MgrGVNet.ENC_KEY = run.Server.RequestKey;
        MgrGVNet.Inst.SaveIV(iv);
        string param = MgrGVNet.Inst.Encrypt("{\"NAME\":\"Rin\"}");
        using (WebClient web = new WebClient())
        {
            NameValueCollection form = new NameValueCollection();
            form["proto"] = ((int)E_PROTO.INPUT_NAME).ToString();
            form["param"] = param;
            web.UploadValues(MgrGVNet.URL, form);
        }
        Assert.Equal("{\"NAME\":\"Rin\"}", run.Server.Received.Last().Param);
    }

    // A message with no reply file is answered with every field of the type the client reads it
    // into (S_RECV_<NAME>_DATA), blank: lists empty, text empty, numbers 0, PROTO_RESULT success.
    [Fact]
    public void Reply_WithoutReplyFile_HasEveryFieldOfItsReceiveTypeBlank()
    {
        string text = Ask(E_PROTO.ALBUM_ITEM, "{}");
        JsonData reply = JsonMapper.ToObject(text.Substring(0, text.LastIndexOf('}') + 1));
        Assert.Equal(typeof(S_RECV_ALBUM_ITEM_DATA).GetFields().Select(f => f.Name).OrderBy(n => n), reply.Keys.OrderBy(n => n));
        Assert.Equal(0, reply["ITEM_ID"].Count);
        Assert.Equal(string.Empty, (string)reply["PROTO_SESSION_ID"]);
        Assert.Equal((int)E_PROTO_RESULT.SUCCESS, (int)reply["PROTO_RESULT"]);
    }
}
