/// <summary>
/// Carries an invite list reply: two integer totals plus six arrays, all prefixed INVITE_LIST_.
/// GET_INVITE_LIST copies all eight into a new S_UT_INVITE_LIST on each call. It does not check
/// that the six arrays share a length.
/// </summary>
public class S_RECV_INVITE_LIST_DATA : JSONPack
{
    public S_RECV_INVITE_LIST_DATA()
    {
    }

    public S_UT_INVITE_LIST GET_INVITE_LIST()
    {
        return new S_UT_INVITE_LIST { 
            INVITE_SUCCESS = this.INVITE_LIST_INVITE_SUCCESS, 
            INVITE_ING = this.INVITE_LIST_INVITE_ING, 
            ID = this.INVITE_LIST_ID, 
            NAME = this.INVITE_LIST_NAME, 
            LV = this.INVITE_LIST_LV, 
            ONLINE = this.INVITE_LIST_ONLINE, 
            FRIEND = this.INVITE_LIST_FRIEND, 
            INVITE_STATE = this.INVITE_LIST_INVITE_STATE
        };
    }

    public int INVITE_LIST_INVITE_SUCCESS;

    public int INVITE_LIST_INVITE_ING;

    public int[] INVITE_LIST_ID;

    public string[] INVITE_LIST_NAME;

    public int[] INVITE_LIST_LV;

    public int[] INVITE_LIST_ONLINE;

    public int[] INVITE_LIST_FRIEND;

    public int[] INVITE_LIST_INVITE_STATE;
}
