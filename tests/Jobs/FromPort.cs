using UnityEngine;
using Xunit;

// The port loaded again (MgrScene.SetNextReload, as the game's own menus return to it), so a job
// starts from a port with no window left open by an earlier test. StartRun.GoTo(PORT) keeps the
// port as it is when the game is there already.
static class FromPort
{
    public static string Reload(StartRun run)
    {
        MgrScene.SetNextReload((int)E_SYS_SCENE.PORT);
        for (int i = 0; i < 120 && MgrScene.Inst.isBUILD; i++) Engine.RunFrame(1f / 60f);
        for (int i = 0; i < 600 && !(MgrScene.Inst.isBUILD && !MgrScene.IsCHANGE); i++) Engine.RunFrame(1f / 60f);
        Assert.Equal("ScenePort", Engine.ActiveSceneName);
        return run.Continue("--frames", "30");
    }
}
