/// <summary>
/// Shows the ship album as a single text label. OnCreate reads the album ship data passed as its
/// parameter, builds a header from two system messages, appends every ship ID followed by a slash,
/// creates the label and sets the footer guide text.
/// </summary>
public class GVWndAlbumShip : WndBase
{
    public GVWndAlbumShip()
    {
    }

    public void Start()
    {
        base.Start();
    }

    public void Update()
    {
        base.Update();
    }

    public override void OnCreate()
    {
        S_RECV_ALBUM_SHIP_DATA data = GetParam<S_RECV_ALBUM_SHIP_DATA>();
        string work = MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP ) + MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_ID ) + ":";

        for ( int i = 0; i < data.SHIP_ID.Length; i++ )
        {
            // IDs 3 and 7 produce the tail "3/7/"; an empty array leaves just the header.
            work += data.SHIP_ID[i].ToString() + "/";
        }

        int x  = MX;
        int y  = MY;
        int fs = MgrSystem.FS_W20;
        InfoWndLbl info = new InfoWndLbl( work, DefsCol.UI, x, y, fs
                                             , this );

        MgrWnd.CreateLbl( info );

        GVWndFooter wndFooter = MgrWnd.Find( 16 ) as GVWndFooter;
        wndFooter.ChangeGuideMsg( MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_ALBUM_05 ) );
        base.OnCreate();
    }

    public static int CalcWidth()
    {
        return 890;
    }

    public static int CalcHeight()
    {
        return 420;
    }
}
