/// <summary>
/// Adds no fields or methods beyond an empty constructor over JSONPack.
/// </summary>
public class S_RECV_BUILD_TUTORIAL_DATA:JSONPack
{
    public S_RECV_BUILD_TUTORIAL_DATA()
    {

    }
}
