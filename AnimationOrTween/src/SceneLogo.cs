/// <summary>
/// Scene that only runs the base start, then on its first Update after the base update asks
/// MgrScene for scene 4 and stops asking.
/// </summary>
public class SceneLogo : SceneBase
{
    protected bool m_bMovieEnd = false;

    public SceneLogo()
    {
    }

    private void Start()
    {
        base.Start();
    }

    private void Update()
    {
        base.Update();
        GoToNextSceneIfNeed();
    }

    private void StartMovie()
    {
        MgrGVCamera.Inst.SetCurrentCamera(MgrGVCamera.E_KIND.MAIN);
        MgrGVCamera.Inst.GetCurrentCamera().InitPos();
        MgrGVMovie.Inst.CreateMovie(MgrSystem.Inst.IMAGE_RECT, MgrGVMovie.E_MOVIE.OP);
        MgrGVMovie.Inst.Play();
    }

    private void GoToNextSceneIfNeed()
    {
        // The flag is set after the first request, so later Updates return here and each instance
        // calls SetNext(4) once.
        if (m_bMovieEnd == true)
        {
            return;
        }
        MgrScene.SetNext(4);
        m_bMovieEnd = true;
    }
}
