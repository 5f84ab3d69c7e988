using System;
using System.Collections.Generic;
using Ixdalor;
using IxdalorNative;
using UnityEngine;
using Xunit;

// The ad icon list and test panel, and the rules of 001's engine objects; they run frames of the engine stand-in, so they
// share its collection.
[Collection("Engine")]
public class IxdalorEngineTests : IDisposable
{
    /// <summary>
    /// Both the constructor and Dispose reset the engine, so each test starts from a fresh engine
    /// and leaves none of its objects to the next test in the "Engine" collection.
    /// </summary>
    public IxdalorEngineTests()
    {
        Engine.Reset();
    }

    public void Dispose()
    {
        Engine.Reset();
    }

    class Panel : TestUI
    {
        public int balanceClicks;

        protected override void MakeButtons()
        {
            if (makeButton("Balance"))
            {
                balanceClicks++;
                Log("balance");
            }
        }
    }

    class PanelHost : MonoBehaviour
    {
        public TestUI panel;

        void OnGUI()
        {
            panel.OnGUI();
        }
    }

    /// <summary>
    /// GUI y counts down from the top and mouse y counts up from the bottom, so at height 1080 a
    /// GUI y of 110 becomes mouse y 970. The press and the release each get their own frame.
    /// </summary>
    static void Click(float guiX, float guiY)
    {
        Engine.SetMousePosition(new Vector3(guiX, Screen.height - guiY, 0));
        Engine.SetMouseButton(0, true);
        Engine.RunFrame(0.02f);
        Engine.SetMouseButton(0, false);
        Engine.RunFrame(0.02f);
    }

    [Fact]
    public void AdIconListReportsItsEvents_TestPanelButtonsClick()
    {
        List<string> events = new List<string>();
        IxdalorAdIconListView view = new GameObject("AdIconList").AddComponent<IxdalorAdIconListView>();
        view.Created += (sender, e) => events.Add("Created");
        view.ReceiveAd += (sender, e) => events.Add("ReceiveAd");
        view.PresentScreen += (sender, e) => events.Add("PresentScreen");
        view.LeaveApplication += (sender, e) => events.Add("LeaveApplication");
        view.DismissScreen += (sender, e) => events.Add("DismissScreen");
        Native native = new Native();
        // These three native calls must raise the five events in the order asserted below.
        native.ShowAdIconList(view);
        native.TapAdIcon(view);
        native.CloseAdScreen(view);

        // 1920x1080: buttons 360 by 90, five a row starting at x 60, the grid 101 from the top.
        Engine.SetScreenSize(1920, 1080);
        Panel panel = new Panel() { IsVisible = true };
        new GameObject("Panel").AddComponent<PanelHost>().panel = panel;
        // By the grid's numbers, x 70 and y 110 fall in the first button, while x 50 is left of
        // the grid and misses. The asserts expect one Balance click and a hidden panel, so the
        // fourth click, made after the panel is hidden, must add nothing.
        Click(70, 110);
        Click(50, 110);
        Click(1500, 1000);
        Click(70, 110);

        Assert.Equal(new[] { "Created", "ReceiveAd", "PresentScreen", "LeaveApplication", "DismissScreen" }, events);
        Assert.Equal(1, panel.balanceClicks);
        Assert.Equal("balance", panel.announceString);
        Assert.False(panel.IsVisible);
    }

    [Fact]
    public void FailedAdLoadReportsOnlyAnIntegerCode_AndAlwaysDestroysTheView()
    {
        List<int> codes = new List<int>();
        IxdalorAdIconListView first = new GameObject("A").AddComponent<IxdalorAdIconListView>();
        IxdalorAdIconListView second = new GameObject("B").AddComponent<IxdalorAdIconListView>();
        first.FailedToReceiveAd += (sender, e) => codes.Add((int)e.Code);
        second.FailedToReceiveAd += (sender, e) => codes.Add((int)e.Code);
        // "no fill" is not an integer, so only code 3 is reported. Both views are still destroyed.
        first.OnFailedToReceiveAd("3");
        second.OnFailedToReceiveAd("no fill");
        // Unity's Destroy takes effect at the end of a frame, so the views read as null only after
        // this frame.
        Engine.RunFrame(0.02f);

        Assert.Equal(new[] { 3 }, codes);
        Assert.True(first == null);
        Assert.True(second == null);
    }

    [Fact]
    public void SuccessRelayIsTrueOnlyForExactTrue_ThenDestroysItself()
    {
        List<bool> values = new List<bool>();
        IxdalorGameObject relay = new GameObject("Relay").AddComponent<IxdalorGameObject>();
        IxdalorGameObject other = new GameObject("Other").AddComponent<IxdalorGameObject>();
        relay.Success += (sender, e) => values.Add(e.Value);
        other.Success += (sender, e) => values.Add(e.Value);
        // Only the exact lowercase "true" reports true. "True" reports false.
        relay.OnSuccess("true");
        other.OnSuccess("True");
        Engine.RunFrame(0.02f);

        Assert.Equal(new[] { true, false }, values);
        Assert.True(relay == null);
    }

    [Fact]
    public void GameSignsInThroughCayenneSDK()
    {
        // This first assert needs Native.Inst to start signed out.
        Assert.True(CayenneSDK.Inst.isLogout());
        CayenneSDK.Inst.doLogin();
        Assert.True(CayenneSDK.Inst.isLogin());
        Assert.Equal(Native.Inst.AccessToken, CayenneSDK.Inst.ACCESS_TOKEN);
        Assert.Equal(Native.Inst.CurrentUserId, CayenneSDK.Inst.LOGIN_USER_ID);
        CayenneSDK.Inst.tokenCheckSuccess();
        Assert.True(CayenneSDK.Inst.isTokenSuccess());
    }
}
