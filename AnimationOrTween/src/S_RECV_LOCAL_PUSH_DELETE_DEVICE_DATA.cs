/// <summary>
/// Empty reply type for deleting a local-push device; it adds nothing to JSONPack.
/// </summary>
public class S_RECV_LOCAL_PUSH_DELETE_DEVICE_DATA : JSONPack
{
    public S_RECV_LOCAL_PUSH_DELETE_DEVICE_DATA()
    {
    }
}
