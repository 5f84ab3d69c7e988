// [ Description ] チュートリアル出撃準備画面電文
public class S_RECV_DEPT_READY_TUTORIAL_DATA : JSONPack
{
    /// <summary>
    /// Declares no fields, so it carries nothing beyond its JSONPack base.
    /// </summary>
    public S_RECV_DEPT_READY_TUTORIAL_DATA() { }
}
