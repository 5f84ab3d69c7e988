// [ Description ] チュートリアル港出撃時の応答
public class S_RECV_DEPT_EXEC_PORT_TUTORIAL_DATA : JSONPack
{
    /// <summary>
    /// Declares no fields, so it carries nothing beyond its JSONPack base.
    /// </summary>
    public S_RECV_DEPT_EXEC_PORT_TUTORIAL_DATA() { }
}
