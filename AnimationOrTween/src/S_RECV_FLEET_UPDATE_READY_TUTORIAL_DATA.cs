/// <summary>
/// Declares a JSONPack subtype with no fields of its own and an empty constructor.
/// </summary>
public class S_RECV_FLEET_UPDATE_READY_TUTORIAL_DATA : JSONPack
{
    public S_RECV_FLEET_UPDATE_READY_TUTORIAL_DATA()
    {
    }
}
