/*
 * Builds the member grid for a guild window. The mode in the GVCPGuildMemberList parameter picks
 * both the data source and the header: the player's own guild, another guild's members, a ranking,
 * or vice-leader candidates. OnCreate draws the header labels, then the grid, then registers
 * FUNC_CHILD_GRID for the grid's row commands. Each row command opens a Yes/No dialog that carries
 * a one-entry dictionary keyed by the command. CB_YN_GUILD_Y either sends a GUILD_ORGANIZE request
 * at once or, for handover and expulsion, opens a second dialog whose callback CB_YN_GUILD_MORE_Y
 * sends it.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Member list child window. The mode taken from GVCPGuildMemberList selects the data source and
/// header columns, and row commands pass through Yes/No dialogs before a GUILD_ORGANIZE request is
/// sent.
/// </summary>
public class GVChildGuildMemberList : ChildBase
{
    /// <summary>
    /// Window ID shared by every grid this child builds. MakeList destroys whatever window holds it
    /// before creating a new one, and OnCreate routes that window's commands to FUNC_CHILD_GRID.
    /// </summary>
    int ID_CHILD_GRID = MgrWnd.GetNewWindowID();

    public GVChildGuildMemberList()
    {

    }

    /// <summary>
    /// Start and Update only forward to the ChildBase versions, so the base startup and per-frame
    /// work still runs.
    /// </summary>
    void Start()
    {
        base.Start();
    }

    void Update()
    {
        base.Update();
    }

    /// <summary>
    /// MakeHeader and MakeList both read the mode through GetParam, so the parameter must already
    /// be set when OnCreate runs. The grid command is registered after the grid exists, and
    /// base.OnCreate runs last.
    /// </summary>
    public override void OnCreate()
    {
        MakeHeader();
        MakeList();

        RegCommand(ID_CHILD_GRID, FUNC_CHILD_GRID);

        base.OnCreate();
    }

    // 再描画
    public void Refresh()
    {
        MakeList();
    }

    /// <summary>
    /// Fixed child size that does not depend on the mode or the member count; the inner grid is
    /// sized separately in MakeList.
    /// </summary>
    public static int CalcWidth()
    {
        return 722;
    }

    public static int CalcHeight()
    {
        return 416;
    }

    protected void MakeHeader()
    {
        // params
        GVCPGuildMemberList cParam = GetParam<GVCPGuildMemberList>();

        // mode
        switch (cParam.MODE)
        {
            // These three modes share one two-label header, placed at x 96 and 294 on row y 0.
            case GVCPGuildMemberList.E_MODE.MEMBER_LIST:
            case GVCPGuildMemberList.E_MODE.OTHER_MEMBER_LIST:
            case GVCPGuildMemberList.E_MODE.SUBLEADER:

                int X_LABEL0 = 96;
                int X_LABEL1 = 294;
                int FONT_SIZE = MgrSystem.FS_W22;

                string sLabel0 = MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_PRIFILE_05 );
                WndLbl.CreateFunc( new InfoWndLbl(sLabel0, DefsCol.UI, X_LABEL0, 0, FONT_SIZE, this) );
                string sLabel1 = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_LEVEL );
                WndLbl.CreateFunc( new InfoWndLbl(sLabel1, DefsCol.UI, X_LABEL1, 0, FONT_SIZE, this) );
            break;

            // Ranking needs a third column, so it uses three labels at x 36, 186 and 434. The
            // middle label shows the same message as the first label of the other modes.
            case GVCPGuildMemberList.E_MODE.RANKING:

                int X_LABEL2 = 36;
                int X_LABEL3 = 186;
                int X_LABEL4 = 434;
                int FONT_SIZE_R = MgrSystem.FS_W22;

                string sLabel2 = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_EVENT_GENERAL_ORDER );
                WndLbl.CreateFunc( new InfoWndLbl(sLabel2, DefsCol.UI, X_LABEL2, 0, FONT_SIZE_R, this) );
                string sLabel3 = MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_PRIFILE_05 );
                WndLbl.CreateFunc( new InfoWndLbl(sLabel3, DefsCol.UI, X_LABEL3, 0, FONT_SIZE_R, this) );
                string sLabel4 = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_AMOUNT_DONATION );
                WndLbl.CreateFunc( new InfoWndLbl(sLabel4, DefsCol.UI, X_LABEL4, 0, FONT_SIZE_R, this) );
            break;

            default:
            // New modes must add a header case here, and also a list case in MakeList, otherwise
            // the grid is built with padding only.
            Debug.LogError( "Add case : " + cParam.MODE );
            break;
        }
    }

    /// <summary>
    /// Rebuilds the member grid from the current mode's data. The old grid is destroyed first, so
    /// Refresh can call this repeatedly without stacking grids that share ID_CHILD_GRID.
    /// </summary>
    protected void MakeList()
    {
        // This also runs on the first build from OnCreate, when no grid exists yet.
        MgrWnd.FindDestroy( ID_CHILD_GRID );

        // params
        List<GVSPItemGuildMemberList> liParam = new List<GVSPItemGuildMemberList>();

        // base
        int COL = 1;
        int ROW = 1;
        int ITEM_NUM = 5;

        // Minimum number of entries. The padding loop fills the list up to this count, and the
        // value is also passed to both grid size calculations.
        int ALL_COL_NUM = 5;

        GVCPGuildMemberList cParam = GetParam<GVCPGuildMemberList>();
        GVCPGuildMemberList.E_MODE eMode = cParam.MODE;
        switch( eMode )
        {
            // 自ギルドメンバー
            case GVCPGuildMemberList.E_MODE.MEMBER_LIST:
                // A null ID list leaves liParam empty, so the grid shows padding only. The level
                // is cast to int for the item constructor.
                int[] iID = MgrGVPlayer.GUILD.GetMemberIDList();
                if( iID != null )
                {
                    for( int i =0 ; i < iID.Length ; i++ )
                    {
                        GVSPItemGuildMemberList cInfo = new GVSPItemGuildMemberList( iID[i], MgrGVPlayer.GUILD.GetMemberName(iID[i]), (int)MgrGVPlayer.GUILD.GetMemberLv(iID[i]), eMode );

                        // リーダーフラグ
                        if( MgrGVPlayer.GUILD.LEADER_ID == iID[i] )
                        {
                            cInfo.SetLeaderFlag( true );
                        }

                        // 副団長フラグ
                        if( MgrGVPlayer.GUILD.IsSubLeader(iID[i]) )
                        {
                            cInfo.SetSubLeaderFlag( true );
                        }

                        liParam.Add( cInfo );
                    }
                }
            break;

            // ランキング
            case GVCPGuildMemberList.E_MODE.RANKING:
                // PLAYER_ID, PLAYER_NAME and VALUE are indexed together, so all three arrays must
                // be at least as long as PLAYER_ID.
                for( int i = 0; i < cParam.PARAM.PLAYER_ID.Length; ++i )
                {
                    // In ranking mode the first argument is the rank (i+1), not a player ID. The
                    // real ID is set afterwards with SetPlayerID, and leader and vice-leader flags
                    // are matched against PLAYER_ID[i].
                    GVSPItemGuildMemberList cInfo = new GVSPItemGuildMemberList( i+1/* ランキング1位からなのでこう */, cParam.PARAM.PLAYER_NAME[i], cParam.PARAM.VALUE[i], eMode );

                    // リーダーフラグ
                    if( MgrGVPlayer.GUILD.LEADER_ID == cParam.PARAM.PLAYER_ID[i] )
                    {
                        cInfo.SetLeaderFlag( true );
                    }

                    // 副団長フラグ
                    if( MgrGVPlayer.GUILD.IsSubLeader(cParam.PARAM.PLAYER_ID[i]) )
                    {
                        cInfo.SetSubLeaderFlag( true );
                    }

                    // player_id
                    cInfo.SetPlayerID( cParam.PARAM.PLAYER_ID[i] );

                    liParam.Add( cInfo );
                }
            break;

            // 他ギルドメンバー
            case GVCPGuildMemberList.E_MODE.OTHER_MEMBER_LIST:
                // Unlike RANKING, this case checks MEMBER_ID for null; a null array gives a grid
                // made only of padding.
                if( cParam.PARAM2.MEMBER_ID != null )
                {
                    for( int i = 0; i < cParam.PARAM2.MEMBER_ID.Length; ++i )
                    {
                        // MEMBER_NAME and MEMBER_LV are read with the same index as MEMBER_ID, so
                        // they must be at least as long. Only the leader flag is set here, because
                        // vice-leader status is only known for the player's own guild.
                        GVSPItemGuildMemberList cInfo = new GVSPItemGuildMemberList( cParam.PARAM2.MEMBER_ID[i], cParam.PARAM2.MEMBER_NAME[i], cParam.PARAM2.MEMBER_LV[i], eMode );

                        // リーダーフラグ
                        if( cParam.PARAM2.GUILD_LEADER == cParam.PARAM2.MEMBER_ID[i] )
                        {
                            cInfo.SetLeaderFlag( true );
                        }

                        liParam.Add( cInfo );
                    }
                }
            break;

            // 副団長
            case GVCPGuildMemberList.E_MODE.SUBLEADER:
                // Uses the same own-guild member list as MEMBER_LIST but skips the leader. A guild
                // holding only its leader therefore produces a padding-only grid.
                int[] iIDSub = MgrGVPlayer.GUILD.GetMemberIDList();
                if( iIDSub != null )
                {
                    for( int i =0 ; i < iIDSub.Length ; i++ )
                    {
                        int iMemberID = iIDSub[i];

                        // リーダ対象はだめだよ
                        if( MgrGVPlayer.GUILD.LEADER_ID == iMemberID )
                        {
                            continue;
                        }

                        GVSPItemGuildMemberList cInfo = new GVSPItemGuildMemberList( iMemberID, MgrGVPlayer.GUILD.GetMemberName(iMemberID), (int)MgrGVPlayer.GUILD.GetMemberLv(iMemberID), eMode );

                        // 副団長フラグ
                        if( MgrGVPlayer.GUILD.IsSubLeader(iMemberID) )
                        {
                            cInfo.SetSubLeaderFlag( true );
                        }

                        liParam.Add( cInfo );
                    }
                }
            break;
        }

        // 足りない分はダミーで埋める
        while( ALL_COL_NUM > liParam.Count )
        {
            // Default-constructed items fill the gap. Example: 3 members get 2 padding items and
            // ITEM_NUM 5, while 8 members get none and ITEM_NUM 8.
            GVSPItemGuildMemberList sInfo = new GVSPItemGuildMemberList();
            liParam.Add( sInfo );
        }

        // count
        ITEM_NUM = liParam.Count;

        int X = 0;
        int Y = 36;
        // The width depends on ITEM_NUM, so more than five entries change the grid width, while
        // the height uses only the fixed row and column values. The grid sits at y 36, below the
        // header labels at y 0.
        int WIDTH = GVChildGridGuildMemberList.CalcWidth( ROW, ALL_COL_NUM, ITEM_NUM );
        int HEIGHT = GVChildGridGuildMemberList.CalcHeight( ALL_COL_NUM, ROW, COL );

        MgrWnd.CreateWindow<GVChildGridGuildMemberList>(new InfoWnd( ID_CHILD_GRID, X, Y, WIDTH, HEIGHT, this ){ PARAM = new GVSPGridGuildMemberList( ROW, COL, ALL_COL_NUM, ITEM_NUM, liParam ) });
    }

    /// <summary>
    /// Returns true for every input, including a non-item param, ID 0 and unknown command types.
    /// _type is cast to the E_COM of GVSelItemGuildMemberList.
    /// </summary>
    protected bool FUNC_CHILD_GRID( int _type, System.Object _param )
    {
        // error
        GVSPItemGuildMemberList sInfo = _param as GVSPItemGuildMemberList;
        if( null == sInfo )
        {
            return true;
        }

        // 空のデータはスルー
        if( 0 == sInfo.ID )
        {
            return true;
        }

        // Each known command picks a confirmation message that includes the member's name. An
        // unknown type returns before any dialog opens.
        string sComment = string.Empty;

        // type
        GVSelItemGuildMemberList.E_COM eCom = (GVSelItemGuildMemberList.E_COM)_type;
        switch( eCom )
        {
            // リーダーを辞任するよ
            case GVSelItemGuildMemberList.E_COM.CHANGE_LEADER:
                sComment = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_ORG_ABDICATE_YN, sInfo.NAME );
            break;

            // リーダー辞任中止だよ
            case GVSelItemGuildMemberList.E_COM.CHANGE_LEADER_CANCEL:
                sComment = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_ORG_ABDICATE_CANCEL_YN, sInfo.NAME );
            break;

            // ギルドから打尽にするよ
            case GVSelItemGuildMemberList.E_COM.KICK:
                sComment = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_ORG_STRIKE_YN, sInfo.NAME );
            break;

            // 副団長に移籍だよ
            case GVSelItemGuildMemberList.E_COM.SUBLEADER_ASSIGN:
                sComment = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_ORG_APOINT_YN, sInfo.NAME );
            break;

            // 副団長の任を解くよ
            case GVSelItemGuildMemberList.E_COM.SUBLEADER_REMOVE:
                sComment = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_ORG_REMOVE_YN, sInfo.NAME );
            break;

            default:
            return true;
        }


        // パラメタ
        Dictionary<int, GVSPItemGuildMemberList> dicParam = new Dictionary<int,GVSPItemGuildMemberList>();
        // The command value is the only key. The Yes callbacks test keys in a fixed order to learn
        // which action is being confirmed, and the same dictionary is passed unchanged to the
        // second dialog.
        dicParam.Add( _type, sInfo );

        // Yes/No
        GVWndYesNo.Create(
            new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, sComment, DefsCol.UI, dicParam ),
            CB_YN_GUILD_Y,
            null
        );

        return true;
    }

    /// <summary>
    /// First-stage Yes handler. Handover and expulsion only open a second dialog with a _MORE
    /// message and send nothing yet. Vice-leader assign, vice-leader remove and handover cancel
    /// send GUILD_ORGANIZE straight away, with the member ID as PARAM.
    /// </summary>
    protected void CB_YN_GUILD_Y( System.Object _param )
    {
        // The dialog must hand back the dictionary built in FUNC_CHILD_GRID, since the branches
        // below read it directly.
        Dictionary<int, GVSPItemGuildMemberList> dicParam = _param as Dictionary<int, GVSPItemGuildMemberList>;

        // リーダーを辞任するよ
        if( dicParam.ContainsKey( (int)GVSelItemGuildMemberList.E_COM.CHANGE_LEADER ) )
        {
            GVSPItemGuildMemberList sInfo = dicParam[ (int)GVSelItemGuildMemberList.E_COM.CHANGE_LEADER ];

            string sComment = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_ORG_ABDICATE_YN_MORE, sInfo.NAME );
            GVWndYesNo.Create(
                new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, sComment, DefsCol.UI, dicParam ),
                CB_YN_GUILD_MORE_Y,
                null
            );
        }
        // ギルドから打尽にするよ
        else if( dicParam.ContainsKey( (int)GVSelItemGuildMemberList.E_COM.KICK ) )
        {
            GVSPItemGuildMemberList sInfo = dicParam[ (int)GVSelItemGuildMemberList.E_COM.KICK ];

            string sComment = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_ORG_STRIKE_YN_MORE, sInfo.NAME );
            GVWndYesNo.Create(
                new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, sComment, DefsCol.UI, dicParam ),
                CB_YN_GUILD_MORE_Y,
                null
            );
        }

        // 副団長に移籍だよ
        else if( dicParam.ContainsKey( (int)GVSelItemGuildMemberList.E_COM.SUBLEADER_ASSIGN ) )
        {
            GVSPItemGuildMemberList sInfo = dicParam[ (int)GVSelItemGuildMemberList.E_COM.SUBLEADER_ASSIGN ];

            // COMMAND holds the organize command as an int and PARAM holds the target member's ID,
            // also cast to int.
            S_SEND_GUILD_ORGANIZE_DATA send = new S_SEND_GUILD_ORGANIZE_DATA();
            send.COMMAND = (int)E_GUILD_ORGANIZE_COM.SUBLEADER_ASSIGN;
            send.PARAM = (int)sInfo.ID;
            MgrGVProtcol.Send( E_PROTO.GUILD_ORGANIZE, send );

            // guiwnd閉じる
            MgrWnd.CloseModal( true );
            // Every sending branch in both callbacks closes the modal and then calls LockDel, in
            // this order, right after the send.
            MgrWnd.LockDel();
        }

        // 副団長の任を解くよ
        else if( dicParam.ContainsKey( (int)GVSelItemGuildMemberList.E_COM.SUBLEADER_REMOVE ) )
        {
            GVSPItemGuildMemberList sInfo = dicParam[ (int)GVSelItemGuildMemberList.E_COM.SUBLEADER_REMOVE ];

            S_SEND_GUILD_ORGANIZE_DATA send = new S_SEND_GUILD_ORGANIZE_DATA();
            send.COMMAND = (int)E_GUILD_ORGANIZE_COM.SUBLEADER_REMOVE;
            send.PARAM = (int)sInfo.ID;
            MgrGVProtcol.Send( E_PROTO.GUILD_ORGANIZE, send );

            // guiwnd閉じる
            MgrWnd.CloseModal( true );
            MgrWnd.LockDel();
        }

        // リーダー辞任中止だよ
        else if( dicParam.ContainsKey( (int)GVSelItemGuildMemberList.E_COM.CHANGE_LEADER_CANCEL ) )
        {
            // The cancel request also names the row's member in PARAM, the same as the other
            // commands.
            GVSPItemGuildMemberList sInfo = dicParam[ (int)GVSelItemGuildMemberList.E_COM.CHANGE_LEADER_CANCEL ];

            S_SEND_GUILD_ORGANIZE_DATA send = new S_SEND_GUILD_ORGANIZE_DATA();
            send.COMMAND = (int)E_GUILD_ORGANIZE_COM.CHANGE_LEADER_CANCEL;
            send.PARAM = (int)sInfo.ID;
            MgrGVProtcol.Send( E_PROTO.GUILD_ORGANIZE, send );

            // guiwnd閉じる
            MgrWnd.CloseModal( true );
            MgrWnd.LockDel();
        }
        else
        {
            // Reached only if the dictionary holds a command without a branch here, for example a
            // new E_COM value added to FUNC_CHILD_GRID but not to this callback.
            Debug.LogError( "critical_error." );
        }
    }

    /// <summary>
    /// Second-stage confirmation, reached only for handover and expulsion. This is the point where
    /// those commands are actually sent to the server.
    /// </summary>
    protected void CB_YN_GUILD_MORE_Y( System.Object _param )
    {
        // Receives the dictionary passed through the second dialog. Only the CHANGE_LEADER and
        // KICK keys lead to a send; any other key falls through to the error log.
        Dictionary<int, GVSPItemGuildMemberList> dicParam = _param as Dictionary<int, GVSPItemGuildMemberList>;

        // リーダーを辞任するよ
        if( dicParam.ContainsKey( (int)GVSelItemGuildMemberList.E_COM.CHANGE_LEADER ) )
        {
            GVSPItemGuildMemberList sInfo = dicParam[ (int)GVSelItemGuildMemberList.E_COM.CHANGE_LEADER ];

            S_SEND_GUILD_ORGANIZE_DATA send = new S_SEND_GUILD_ORGANIZE_DATA();
            send.COMMAND = (int)E_GUILD_ORGANIZE_COM.CHANGE_LEADER;
            send.PARAM = (int)sInfo.ID;
            MgrGVProtcol.Send( E_PROTO.GUILD_ORGANIZE, send );

            // guiwnd閉じる
            MgrWnd.CloseModal( true );
            MgrWnd.LockDel();
        }
        // ギルドから打尽にするよ
        else if( dicParam.ContainsKey( (int)GVSelItemGuildMemberList.E_COM.KICK ) )
        {
            GVSPItemGuildMemberList sInfo = dicParam[ (int)GVSelItemGuildMemberList.E_COM.KICK ];

            S_SEND_GUILD_ORGANIZE_DATA send = new S_SEND_GUILD_ORGANIZE_DATA();
            // An expulsion reaches the server only after two Yes answers, the same as a handover.
            send.COMMAND = (int)E_GUILD_ORGANIZE_COM.KICK;
            send.PARAM = (int)sInfo.ID;
            MgrGVProtcol.Send( E_PROTO.GUILD_ORGANIZE, send );

            // guiwnd閉じる
            MgrWnd.CloseModal( true );
            MgrWnd.LockDel();
        }
        else
        {
            // Logged when a dictionary without a CHANGE_LEADER or KICK key reaches this
            // second-stage callback.
            Debug.LogError( "critical_error." );
        }
    }
}
