/// <summary>
/// Holds an invite-code reply: the code string and an integer STATUS_CODE.
/// </summary>
public class S_RECV_INVITE_INPUT_CODE_DATA : JSONPack
{
    public S_RECV_INVITE_INPUT_CODE_DATA()
    {
    }

    public string INVITE_CODE;

    public int STATUS_CODE;
}
