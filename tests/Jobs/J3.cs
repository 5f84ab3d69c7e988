using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using LitJson;
using UnityEngine;
using Xunit;

// Steps the j3 job tests share: the requests a step sent, the port header's scout button, the
// protected reply callbacks of an open window (called as MgrGVProtcol calls them).
static class J3
{
    public static List<GameServer.ReceivedRequest> SentSince(StartRun run, int count)
    {
        return run.Server.Received.Skip(count).ToList();
    }

    public static JsonData Param(List<GameServer.ReceivedRequest> sent, string proto)
    {
        return JsonMapper.ToObject(sent.Last(r => r.ProtoName == proto).Param);
    }

    // The port's header scout button (LOTTERY_READY): the scout scene with its normal scouts.
    public static string Scout(StartRun run)
    {
        FromPort.Reload(run);
        string screen = run.Continue("--frames", "60", "--tap", "5", "788", "564");
        Assert.Equal("SceneLot", Engine.ActiveSceneName);
        return screen;
    }

    // The scout's pick tab, its draw without the gems it costs, and the offer's "go to the shop"
    // (SHOP_READY): the shop scene on its gem tab.
    public static string ShopFromScout(StartRun run)
    {
        Scout(run);
        string screen = run.Continue("--frames", "120", "--tap", "5", "90", "463", "--tap", "50", "761", "263", "--tap", "80", "392", "307");
        Assert.Equal("SceneShop", Engine.ActiveSceneName);
        return screen;
    }

    public static T Window<T>() where T : Object
    {
        T wnd = Object.FindObjectOfType<T>();
        Assert.NotNull(wnd);
        return wnd;
    }

    public static object Call(object target, string method, params object[] args)
    {
        return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
    }

    public static string LastScreen(string output)
    {
        return output.Substring(output.LastIndexOf("== screen"));
    }
}
