using System;
using UnityEngine;
using Xunit;

// The game's own MonoBehaviours run by the engine stand-in's frame loop.
[Collection("Engine")]
public class EngineTests : IDisposable
{
    public class SceneEngineTestNext : MonoBehaviour { }

    public EngineTests()
    {
        Engine.Reset();
    }

    public void Dispose()
    {
        Engine.Reset();
    }

    // The logo scene's opening movie: the manager is made once under the kept "Managers" root,
    // reports playing until the end of the frame the movie was started in, and outlives a scene load.
    [Fact]
    public void OpeningMovie_PlaysUntilTheFrameEnds_ManagerOutlivesASceneLoad()
    {
        MgrGVMovie movie = MgrGVMovie.Inst;
        movie.CreateMovie(new Rect(0f, 0f, 960f, 640f), MgrGVMovie.E_MOVIE.OP);
        movie.Play();

        Assert.True(movie.IsPlaying());
        Assert.Equal("Managers", movie.transform.parent.name);
        Engine.RunFrame(0.02f);
        Assert.False(movie.IsPlaying());

        Engine.LoadScene(typeof(SceneEngineTestNext).Name);
        Assert.Equal("SceneEngineTestNext", Engine.ActiveSceneName);
        Assert.Same(movie, MgrGVMovie.Inst);
    }
}
