using System.Linq;
using LitJson;
using UnityEngine;
using Xunit;

// Items: the menu's Items opens the item scene, which lists what the player holds (item 94, a
// chest worth 500 silver per two, three held after the sync, and 20 lapis); the chest's Exchange button
// asks, and Yes sends ITEM_CONVERT with that item.
[Collection("Game")]
public class ItemTests
{
    readonly StartRun run;

    public ItemTests(StartRun run)
    {
        this.run = run;
    }

    [Fact]
    public void Item_OpenChest_SendsItsId_ReplySetsSilverAndCount_ThenTooFewOnlyNotifies()
    {
        JobSteps.Resync();
        FromPort.Reload(run);
        string screen = run.Continue("--frames", "200", "--tap", "5", "924", "564", "--tap", "80", "406", "341");	// the menu, Items
        Assert.Equal("SceneItem", Engine.ActiveSceneName);
        Assert.Contains("label \"Silver Chest\"", screen);
        Assert.Contains("label \"Lapis\"", screen);
        int errors = Engine.ErrorCount;
        int sent = run.Server.Received.Count;

        // Exchange (the chest's button), then Yes; the reply's note, then OK redraws the list.
        string after = run.Continue("--frames", "150", "--tap", "5", "100", "353", "--tap", "40", "392", "253", "--print", "100", "--tap", "110", "480", "253");
        var requests = run.Server.Received.Skip(sent).ToList();
        Assert.Equal(new[] { "ITEM_CONVERT" }, requests.Select(r => r.ProtoName));
        Assert.Equal(94, (int)JsonMapper.ToObject(requests[0].Param)["ITEM_ID"]);
        Assert.Equal(10500, MgrGVPlayer.STATUS.SILVER);
        Assert.Equal(1, MgrGVPlayer.ITEM_LIST.GetItemCount(94));
        Assert.Contains("label \"Used 2 x Silver Ches\"", after);
        Assert.Contains("label \"10,500\"", after.Substring(after.LastIndexOf("== screen")));
        Assert.Contains("label \"Owned: 1\"", after.Substring(after.LastIndexOf("== screen")));
        Assert.Contains("label \"Owned: 20\"", after.Substring(after.LastIndexOf("== screen")));	// the lapis kept

        // One chest left, two needed: Exchange only shows the notice and sends nothing.
        string notice = run.Continue("--frames", "40", "--tap", "5", "100", "353");
        Assert.Contains("label \"You do not have enou\"", notice);
        Assert.Equal(sent + 1, run.Server.Received.Count);
        run.Continue("--frames", "20", "--tap", "5", "480", "253");
        Assert.Equal(errors, Engine.ErrorCount);
    }
}
