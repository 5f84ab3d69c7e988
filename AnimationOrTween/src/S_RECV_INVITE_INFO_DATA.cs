/// <summary>
/// Holds an invite reply's code string and its INVITE_PRESENT integer.
/// </summary>
public class S_RECV_INVITE_INFO_DATA : JSONPack
{
    public S_RECV_INVITE_INFO_DATA()
    {
    }

    public string INVITE_CODE;

    public int INVITE_PRESENT;
}
