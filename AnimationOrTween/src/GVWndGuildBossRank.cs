/*
 * Builds a guild boss ranking screen from the S_RECV_GUILD_BOSS_RANK_DATA in INIT_INFO.PARAM and
 * shows one of three views, chosen by m_eTran. OnCreate settles the starting view, creates the
 * fixed arrow buttons and column headers once, and then builds the view-dependent parts through
 * MakeTitle, MakeGuild and MakeList. ChangeTran reruns those three through Rebuild whenever the
 * arrows move to another view. MakeGuild reads the event day and reward bitmask from
 * MgrGVPlayer.GUILD_BOSS to decide whether the claim button is enabled and marked with a signal
 * sprite. A claim sends GUILD_BOSS_REWARD with the ID from GetRewardID, and the reply updates
 * local player data and shows a result popup or modal.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Guild boss ranking screen. It switches between today, yesterday and total standings and shows
/// the guild's own score and rank, a reward claim button and a reward detail button.
/// INIT_INFO.PARAM must be an S_RECV_GUILD_BOSS_RANK_DATA.
/// </summary>
public class GVWndGuildBossRank : WndBase {
    /// <summary>
    /// The numeric order of these values is not the order the arrows move through. ChangeTran uses
    /// explicit switches, and the value is also passed as PARAM to the detail modal and to the
    /// total reward modal.
    /// </summary>
    public enum E_TRAN {
        TODAY = 0,
        YESTERDAY,
        TOTAL,
    }

    //==============================
    // ■ 定数値
    //==============================
    private const int DETAIL_W = 64;
    /// <summary>
    /// Both variants of the detail button use this height. DETAIL_W is only used outside the today
    /// view, which passes a width of 74 instead.
    /// </summary>
    private const int DETAIL_H = 30;
    // The boss rounds last seven days (BOSS1 to BOSS7); after that only the total and yesterday
    // standings are shown.
    private const int ALLRANK_DAY = 7;
    // Daily rank rewards use IDs 8 to 14 (7 + day), as GVChildGuildBossRankRewardDaily sends.
    private const int MAX_DAY_RANK = 7;
    // The total rank reward takes the ID after the daily ones.
    private const int REWARD_ID_TOTAL = 15;
    /// <summary>
    /// Today is the default view. OnCreate changes it to total once the event day is past
    /// ALLRANK_DAY.
    /// </summary>
    E_TRAN m_eTran = E_TRAN.TODAY;

    //==============================
    // イベントID系
    //==============================

    //--<Control UI>----------------
    int ID_LBL_TITLE = MgrWnd.GetNewWindowID();
    /// <summary>
    /// Each ID field gets a fresh window ID when the instance is constructed. The Make* methods
    /// destroy and recreate windows by these IDs, and RegCommand routes notifications by them.
    /// </summary>
    int ID_BTN_REWARD = MgrWnd.GetNewWindowID();
    int ID_WND_GUILD = MgrWnd.GetNewWindowID();
    int ID_LBL_RANK = MgrWnd.GetNewWindowID();
    int ID_LBL_GUILD_NAME = MgrWnd.GetNewWindowID();
    int ID_LBL_POINT = MgrWnd.GetNewWindowID();

    int ID_LBL_HEADER = MgrWnd.GetNewWindowID();

    // リスト
    int ID_WND_LIST = MgrWnd.GetNewWindowID();

    int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();
    int ID_BTN_LEFT = MgrWnd.GetNewWindowID();
    int ID_BTN_RIGHT = MgrWnd.GetNewWindowID();

    /// <summary>
    /// The guild panel parents the score, rank and explanation labels and the present and detail
    /// buttons.
    /// </summary>
    int ID_CELL_GUILD_INFO = MgrWnd.GetNewWindowID();
    int ID_BTN_PRESENTBOX = MgrWnd.GetNewWindowID();
    int ID_BTN_DETAIL = MgrWnd.GetNewWindowID();

    int ID_WND_DETAIL = MgrWnd.GetNewWindowID();
    /// <summary>
    /// The signal sprite is created under the present button only when the current view's reward
    /// can be claimed.
    /// </summary>
    int ID_SPR_SIGNAL = MgrWnd.GetNewWindowID();

    int ID_WND_DAILY_RANK = MgrWnd.GetNewWindowID();

    //==============================

    int X_GUILD_RANK_RANK = 150;
    /// <summary>
    /// The three header columns sit at x 150, 426 (150 + 276) and 700 (426 + 274), all on row
    /// Y_GUILD_RANK (152).
    /// </summary>
    int X_GUILD_RANK_GUILDNAME = 150 + 276;
    int X_GUILD_RANK_POINT = 150 + 276 + 274;

    int Y_GUILD_RANK = 152;

    /// <summary>
    /// The list origin is (50, 170), just below the header row at y 152.
    /// </summary>
    int X_REWARD_LIST = 26 + 24;
    int Y_REWARD_LIST = 144 + 26;

    int GUILD_X = 150;
    /// <summary>
    /// The guild panel sits at (150, 50), above the header row.
    /// </summary>
    int GUILD_Y = 150 - 100;

    /// <summary>
    /// This is the present button's position inside the guild panel. The detail button is placed
    /// below it, at Y_REWARD plus the present button's height.
    /// </summary>
    int X_REWARD_R = 50;
    int Y_REWARD = -10;

    /// <summary>
    /// This is the number of visible list rows and also the minimum row count, because MakeList
    /// pads the list with blank rows up to this number.
    /// </summary>
    int SHOW_MAX = 3;
    //==============================

    //==============================
    // ■ コンストラクタ
    //==============================
    public GVWndGuildBossRank() {
    }

    //==============================
    // ■ 呼び出し設定
    //==============================
    public void Start() {
        base.Start();
    }

    //==============================
    // ■ 更新
    //==============================
    public void Update() {
    }

    //==============================
    // ■ 生成
    //==============================
    public override void OnCreate() {

        //毎日イベント当日かどうか
        if(MgrGVPlayer.GUILD_BOSS.GUILD_BOSS_DAY > ALLRANK_DAY) {
            // This must happen before the Make* calls below, because each of them reads m_eTran.
            // Past day 7, ChangeTran only alternates between TOTAL and YESTERDAY and has no case
            // for TODAY.
            m_eTran = E_TRAN.TOTAL;
        }

        //------------------------
        int FS_LBL = MgrSystem.FS_W16;

        // The left and right buttons both sit at y 65. Their commands call ChangeTran, with false
        // for left and true for right.
        int posBtnLeftX = 75;
        int posBtnLeftY = 65;
        int widthBtnLeft = MgrGVAtlas.HeightBtn(75);
        int heightBtnLeft = 60;
        IWBtnBtn infoBtnLeft = new IWBtnBtn(ID_BTN_LEFT, posBtnLeftX, posBtnLeftY, heightBtnLeft, this);
        WndBase btnLeft = MgrWnd.CreateBtn(infoBtnLeft);

        int posBtnRighstX = 73;
        int posBtnRightY = 65;
        int widthBtnRight = 60;
        IWBtnBtnR infoBtnRight = new IWBtnBtnR(ID_BTN_RIGHT, posBtnRighstX, posBtnRightY, widthBtnRight, this);
        WndBase btnRight = MgrWnd.CreateBtn(infoBtnRight);

        // The title, guild panel and list are built in the same order Rebuild uses, after m_eTran
        // has been settled.
        MakeTitle();

        MakeGuild();

        //------------------------
        // テーブルランク系

        //ランク
        InfoWndLbl infoLblOrderHeader = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_ORDER),
                                                       DefsCol.UI,
                                                       X_GUILD_RANK_RANK, Y_GUILD_RANK,
                                                       FS_LBL,
                                                       this);
        // The order and guild name headers are created without a window ID, so nothing destroys
        // them and they survive Rebuild. The score column header is left to MakeList because its
        // text changes with the view.
        MgrWnd.CreateLbl(infoLblOrderHeader);

        //団体名
        InfoWndLbl infoLblGuildName = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GUILDRANK_NAME),
                                                     DefsCol.UI,
                                                     X_GUILD_RANK_GUILDNAME, Y_GUILD_RANK,
                                                     FS_LBL,
                                                     this);
        MgrWnd.CreateLbl(infoLblGuildName);

        // The list is built last. MakeList also creates the score header under ID_LBL_HEADER.
        MakeList();

        //------------------------
        // コマンド登録
        RegCommand(ID_BTN_LEFT, FUNC_BTN_LEFT);
        // Registration is by window ID, and MakeGuild recreates the detail and present buttons
        // under the same IDs on every rebuild.
        RegCommand(ID_BTN_RIGHT, FUNC_BTN_RIGHT);
        RegCommand(ID_BTN_DETAIL, FUNC_BTN_DETAIL);
        // This is registered for a window that does not exist yet. The detail modal is created
        // with ID_WND_DETAIL in FUNC_BTN_DETAIL.
        RegCommand(ID_WND_DETAIL, FUNC_WND_DETAIL);
        RegCommand(ID_BTN_PRESENTBOX, FUNC_BTN_PRESENTBOX);

        // The footer's guide text is set to this screen's message each time the screen is created.
        GVWndFooter footer = MgrWnd.Find(16) as GVWndFooter;
        footer.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_GUIDE_RANK));

        //------------------------
        // 生成
        base.OnCreate();
    }

    //==========================================================================
    // □ 最新の大きさにする
    //==========================================================================
    public override void Rebuild() {
        // Each Make* call destroys its own previous windows by ID before building again, so
        // Rebuild can run any number of times without duplicates.
        MakeTitle();
        MakeGuild();
        MakeList();
        base.Rebuild();
    }

    //==========================================================================
    // □ ウインドウの大きさを算出
    //==========================================================================
    public static int CalcWidth() {
        return 951;
    }

    //==========================================================================
    // □ ウインドウの大きさを算出
    //==========================================================================
    public static int CalcHeight() {
        return 430;
    }

    //==========================================================================
    // □ タイトル作成
    //==========================================================================
    protected void MakeTitle() {
        //タイトルタグ情報
        MgrWnd.FindDestroy(ID_LBL_TITLE);


        // The today title is the default, and the yesterday and total views replace it.
        string tag = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_RANK_NOW);
        if (m_eTran == E_TRAN.YESTERDAY) {
            tag = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_RANK_BEFORE);
        }
        else if (m_eTran == E_TRAN.TOTAL) {
            tag = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_RANK_TOTAL);
        }

        int posTopY = -180;
        InfoWndLblC infoLblTitle = new InfoWndLblC(ID_LBL_TITLE,
                                                   tag,
                                                   DefsCol.UI,
                                                   0, posTopY,
                                                   MgrSystem.FS_W24,
                                                   this);
        MgrWnd.CreateLbl(infoLblTitle);
    }

    //==========================================================================
    // □ ギルド作る
    //==========================================================================
    protected void MakeGuild() {
        // Destroying the panel also takes down its child labels and buttons, which are all
        // parented to it.
        MgrWnd.FindDestroy(ID_CELL_GUILD_INFO);
        // Point and rank stay 0 if m_eTran matches none of the branches below.
        S_RECV_GUILD_BOSS_RANK_DATA _param = INIT_INFO.PARAM as S_RECV_GUILD_BOSS_RANK_DATA;
        
        //表示に使用する最新の情報
        int nPoint = 0;
        int nRank = 0;

        //対象のを取得
        if (m_eTran == E_TRAN.TODAY) {
            // Each view reads its own pair of SELF_GUILD_* fields, so the point and rank always
            // belong to the standings being shown.
            nPoint = _param.SELF_GUILD_POINT_TODAY;
            nRank = _param.SELF_GUILD_RANK_TODAY;
        }
        else if(m_eTran == E_TRAN.TOTAL) {
            nPoint = _param.SELF_GUILD_POINT_TOTAL;
            nRank = _param.SELF_GUILD_RANK_TOTAL;
        }
        else if(m_eTran == E_TRAN.YESTERDAY) {
            nPoint = _param.SELF_GUILD_POINT_YESTERDAY;
            nRank = _param.SELF_GUILD_RANK_YESTERDAY;
        }

        // The panel is a 641 x 90 frame drawn from the shared atlas. Its labels are laid out on
        // two rows, y 10 and y 50.
        int width = 641;
        int height = 90;
        int posTopY = 10;
        int posTopX = 10;

        InfoWnd infoGuildInfo = new InfoWnd(ID_CELL_GUILD_INFO,
                                            MgrWnd.Inst.ATLAS,
                                            MgrWnd.PATH_FRAME_SELITEM_BASE,
                                            GUILD_X, GUILD_Y,
                                            width, height,
                                            this);
        WndBase wndGuildInfo = MgrWnd.CreateWindow<WndBase>(infoGuildInfo);

        //スコア総合の時と、それ以外で表示とスコアの差が出ます
        if (m_eTran == E_TRAN.TOTAL) {
            // The total view labels its score with the total score message, and the other two
            // views use the daily score message. Both are formatted with nPoint.
            InfoWndLbl infoLblGuildScore = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_TOTAL_SCORE, nPoint.ToString()),
                                                            DefsCol.UI,
                                                            posTopX, posTopY,
                                                            MgrSystem.FS_W16,
                                                            wndGuildInfo);
            MgrWnd.CreateLbl(infoLblGuildScore);
        }
        else {
            InfoWndLbl infoLblGuildScore = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_RANK_NOW_GUILD_SCORE, nPoint.ToString()),
                                                            DefsCol.UI,
                                                            posTopX, posTopY,
                                                            MgrSystem.FS_W16,
                                                            wndGuildInfo);
            MgrWnd.CreateLbl(infoLblGuildScore);
        }


        // The rank label shares the first row with the score, 260 pixels in.
        posTopX = 260;
        InfoWndLbl infoLblGuildPos = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_RANK_NOW_RANK, nRank.ToString()),
                                                        DefsCol.UI,
                                                        posTopX, posTopY,
                                                        MgrSystem.FS_W16,
                                                        wndGuildInfo);
        MgrWnd.CreateLbl(infoLblGuildPos);
        
        //今ある位置
        posTopY = 50;
        // The second row holds the explanation text. TODAY uses EXPLAIN_01, while TOTAL and
        // YESTERDAY share EXPLAIN, and each is formatted with the rank.
        posTopX = 10;

        //ボーナス受け取り条件欄
        if (m_eTran == E_TRAN.TODAY) {
            InfoWndLbl infoLblGuildPosMes = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_RANK_NOW_EXPLAIN_01, nRank.ToString()),
                                                            DefsCol.UI,
                                                            posTopX, posTopY,
                                                            MgrSystem.FS_W16,
                                                            wndGuildInfo);
            MgrWnd.CreateLbl(infoLblGuildPosMes);
        }
        else if(m_eTran == E_TRAN.TOTAL) {
            InfoWndLbl infoLblGuildPosMes = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_RANK_NOW_EXPLAIN, nRank.ToString()),
                                                            DefsCol.UI,
                                                            posTopX, posTopY,
                                                            MgrSystem.FS_W16,
                                                            wndGuildInfo);
            MgrWnd.CreateLbl(infoLblGuildPosMes);
        }
        else if(m_eTran == E_TRAN.YESTERDAY) {
            InfoWndLbl infoLblGuildPosMes = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_RANK_NOW_EXPLAIN, nRank.ToString()),
                                                            DefsCol.UI,
                                                            posTopX, posTopY,
                                                            MgrSystem.FS_W16,
                                                            wndGuildInfo);
            MgrWnd.CreateLbl(infoLblGuildPosMes);
        }

        // bActive starts true, and each check below that blocks claiming clears it. Its final
        // value only decides whether the signal sprite is added.
        bool bActive = true;

        //---------------------
        //ボーナス関連配置

        IWIconBtnR infoBtnReward = new IWIconBtnR(ID_BTN_PRESENTBOX, 160, X_REWARD_R, Y_REWARD, wndGuildInfo);
        // Icon 161 is shown when the current view's reward has already been claimed, and icon 160
        // when it has not.
        if (GetRewardFlag()) {
            bActive = false;

            infoBtnReward = new IWIconBtnR(ID_BTN_PRESENTBOX, 161, X_REWARD_R, Y_REWARD, wndGuildInfo);
        }

        infoBtnReward.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
        // The button is created before the enable checks because they act on the returned window.
        WndBase presentBtn = MgrWnd.CreateBtn(infoBtnReward);

        //受け取っていたらもう駄目
        if (GetRewardFlag()) {
            bActive = false;
            // An already claimed reward passes false as the second SetEnable argument, while the
            // day and rank checks below pass true.
            presentBtn.SetEnable(false, false);
        }

        //本日はイベント開催外だ
        if (m_eTran == E_TRAN.TODAY) {
            // A daily reward can only be claimed while the event day is in the range 1 to 7.
            if(MgrGVPlayer.GUILD_BOSS.GUILD_BOSS_DAY < 1 || MgrGVPlayer.GUILD_BOSS.GUILD_BOSS_DAY > 7) {
                // For example, on day 0 or day 8 the today button is disabled, and on days 1 to 7
                // it stays enabled unless already claimed.
                bActive = false;
                presentBtn.SetEnable(false, true);
            }
        }
        else if(m_eTran == E_TRAN.TOTAL) {
            // The total reward opens only after ALLRANK_DAY. A rank of 0 means the guild did not
            // take part.
            if(MgrGVPlayer.GUILD_BOSS.GUILD_BOSS_DAY <= ALLRANK_DAY) {
                // For example, on day 7 the total button is disabled. On day 8 it stays enabled
                // only if the total rank is not 0 and the reward is unclaimed. The yesterday view
                // never disables the button, so pressing it still reaches FUNC_BTN_PRESENTBOX.
                bActive = false;
                presentBtn.SetEnable(false, true);
            }

            if(nRank == 0) {    //0以下のここは参加していない
                bActive = false;
                presentBtn.SetEnable(false, true);
            }
        }
        else if(m_eTran == E_TRAN.YESTERDAY) {
            //常にクリック失敗
            bActive = false;
        }

        // The signal sprite is attached to the present button only when every check above left the
        // reward claimable.
        if (bActive) {
            // The sprite is parented to the present button, found again by its ID, at offset (0,
            // 10), so it is removed along with the panel the next time MakeGuild runs.
            WndBase signalParent = MgrWnd.Find(ID_BTN_PRESENTBOX);
            IWIconSprR infoSprS = new IWIconSprR(ID_SPR_SIGNAL, 151, 0, 10, signalParent);
            MgrWnd.CreateSpr(infoSprS);
        }

        // The detail button is titled with the reward detail text in the today view and the bonus
        // text in the others.
        string detailStr = string.Empty;
        
        if(m_eTran == E_TRAN.TODAY) {
            //ボーナス詳細
            detailStr = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_REWARD_DETAIL_01);

            // In the today view the detail button is wider and shifted 5 left. It is disabled on
            // the same out-of-range days as the claim button.
            WndBase bntDetail = GVWndIconLblBtn.CreateFunc(new IWBtnBtnR(ID_BTN_DETAIL, 1,
                                                                         X_REWARD_R - 5, Y_REWARD + infoBtnReward.HEIGHT,
                                                                         74, DETAIL_H,
                                                                         wndGuildInfo) { TITLE = detailStr }
            );

            //本日はイベント開催外だ
            if(MgrGVPlayer.GUILD_BOSS.GUILD_BOSS_DAY < 1 || MgrGVPlayer.GUILD_BOSS.GUILD_BOSS_DAY > 7) {
                // This uses the same day 1 to 7 test as the claim button, so on day 0 or day 8
                // both buttons are disabled in the today view.
                bntDetail.SetEnable(false, true);
            }
        }
        else {
            // Outside the today view, the detail button uses DETAIL_W x DETAIL_H and sits directly
            // under the present button at X_REWARD_R.
            detailStr = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_RANK_NOW_BONUS);

            WndBase bntDetail = GVWndIconLblBtn.CreateFunc(new IWBtnBtnR(ID_BTN_DETAIL, 1,
                                                                         X_REWARD_R, Y_REWARD + infoBtnReward.HEIGHT,
                                                                         DETAIL_W, DETAIL_H,
                                                                         wndGuildInfo) { TITLE = detailStr }
            );
        }
    }

    //==========================================================================
    // □ リスト作成
    //==========================================================================
    protected void MakeList() {
        // The list and the score header are both destroyed by ID first, so repeated calls from
        // Rebuild replace them instead of stacking new ones.
        MgrWnd.FindDestroy(ID_WND_LIST);
        MgrWnd.FindDestroy(ID_LBL_HEADER);
        int FS_LBL = MgrSystem.FS_W16;

        // The score column header depends on the view: total score or daily score.
        if(m_eTran == E_TRAN.TOTAL) {   //全合計

            // The score header takes the third column, X_GUILD_RANK_POINT (700), on the same row
            // as the fixed headers.
            InfoWndLbl infoLblGuildPoint = new InfoWndLbl(ID_LBL_HEADER,
                                                          MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_RANK_TOTAL_SCORE_TITLE),
                                                          DefsCol.UI,
                                                          X_GUILD_RANK_POINT, Y_GUILD_RANK,
                                                          FS_LBL,
                                                          this);
            MgrWnd.CreateLbl(infoLblGuildPoint);
        }
        else {

            InfoWndLbl infoLblGuildPoint = new InfoWndLbl(ID_LBL_HEADER,
                                                          MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_RANK_NOW_SCORE_TITLE),
                                                          DefsCol.UI,
                                                          X_GUILD_RANK_POINT, Y_GUILD_RANK,
                                                          FS_LBL,
                                                          this);
            MgrWnd.CreateLbl(infoLblGuildPoint);
        }

        // The list data comes from the same INIT_INFO.PARAM object that MakeGuild reads. Only the
        // set of arrays differs between views.
        S_RECV_GUILD_BOSS_RANK_DATA _param = INIT_INFO.PARAM as S_RECV_GUILD_BOSS_RANK_DATA;
        string[] nameList = null;
        int[] pointList = null;
        int[] idList = null;
        int[] badgeList = null;
        // Every branch leaves eventType at FLAG_GUILD_BOSS, and the TOTAL branch assigns the same
        // value again. The value sizes the list and is passed to each row.
        int eventType = GVSPItemEvent.FLAG_GUILD_BOSS;

        //対象のを取得
        if (m_eTran == E_TRAN.TODAY) {
            // Each view has its own four parallel arrays of names, points, IDs and badges.
            nameList = _param.GUILD_NAME_TODAY;
            pointList = _param.GUILD_POINT_TODAY;
            idList = _param.GUILD_ID_TODAY;
            badgeList = _param.GUILD_BADGE_TODAY;
        }
        else if (m_eTran == E_TRAN.TOTAL) {
            nameList = _param.GUILD_NAME_TOTAL;
            pointList = _param.GUILD_POINT_TOTAL;
            idList = _param.GUILD_ID_TOTAL;
            badgeList = _param.GUILD_BADGE_TOTAL;
            eventType = GVSPItemEvent.FLAG_GUILD_BOSS;
        }
        else if (m_eTran == E_TRAN.YESTERDAY) {
            nameList = _param.GUILD_NAME_YESTERDAY;
            pointList = _param.GUILD_POINT_YESTERDAY;
            idList = _param.GUILD_ID_YESTERDAY;
            badgeList = _param.GUILD_BADGE_YESTERDAY;
        }
        
        //------------------------
        // 結果表示によって
        int w = GVChildListEvent.CalcWidth(eventType);
        // The list width depends only on eventType, and its height is enough for SHOW_MAX rows.
        int h = GVChildListEvent.CalcHeight(eventType, SHOW_MAX);

        //------------------------
        // リスト作る
        InfoWnd infoList = new InfoWnd(ID_WND_LIST,
                                       X_REWARD_LIST, Y_REWARD_LIST,
                                       w, h,
                                       this);

        // Rows are built as GVSPItemEvent items and handed to the list through GVSPListEvent.
        List<GVSPItemEvent> itemList = new List<GVSPItemEvent>();
        // The name, point, ID and badge arrays are read by the same index, so they must all be the
        // same length. Ranks are shown from 1 in array order.
        for(int i= 0; i < nameList.Length; ++i) {
            // The row's rank is its array index plus one, so index 0 is shown as rank 1.
            GVSPItemEvent item = new GVSPItemEvent(idList[i], i+1, eventType);
            // The point is cast from int to ulong for SetName.
            item.SetName(nameList[i], (ulong)pointList[i]);
            item.SetBadge(badgeList[i]);
            item.SetEnable(false);

            itemList.Add(item);
        }

        // Blank rows are added until SHOW_MAX rows exist. For example, with 1 guild, 2 empty rows
        // are added.
        for(int i = itemList.Count; i < SHOW_MAX; ++i) {
            // Padding rows are built with the shorter constructor and get no name, point or badge.
            GVSPItemEvent item = new GVSPItemEvent(0, eventType);
            item.SetEnable(false);

            itemList.Add(item);
        }

        // The list is given SHOW_MAX visible rows and the full item count. For example, with 5
        // guilds no padding is added, so the count is 5 with 3 rows shown. With 1 guild the count
        // is 3.
        infoList.PARAM = new GVSPListEvent(SHOW_MAX, itemList.Count, itemList, eventType);
        MgrWnd.CreateWindow<GVChildListEvent>(infoList);
    }

    //==========================================================================
    // □ リストの取得
    //==========================================================================
    protected List<GVSPItemEvent> GetList() {
        // Each call returns a new, empty list.
        List<GVSPItemEvent> list = new List<GVSPItemEvent>();
        return list;
    }

    //==========================================================================
    // □ スライドのチェンジ
    //==========================================================================
    protected void ChangeTran(bool bRight) {

        //２日前
        if (MgrGVPlayer.GUILD_BOSS.GUILD_BOSS_DAY > ALLRANK_DAY) {
            // Past ALLRANK_DAY, both arrows do the same thing and simply swap TOTAL and YESTERDAY,
            // ignoring bRight. TODAY has no case here, so it would stay unchanged.
            switch (m_eTran) {
                case E_TRAN.TOTAL: 
                    m_eTran = E_TRAN.YESTERDAY;
                    break;
                case E_TRAN.YESTERDAY:
                    m_eTran = E_TRAN.TOTAL;
                    break;
            }
        }

        //当日
        else {
            // Pressing right cycles TODAY -> TOTAL -> YESTERDAY -> TODAY, and left runs the
            // reverse.
            switch (m_eTran) {
                // For example, from TODAY, right goes to TOTAL and left goes to YESTERDAY. Three
                // presses in the same direction come back to TODAY.
                case E_TRAN.TODAY:
                    if (bRight) {
                        m_eTran = E_TRAN.TOTAL;
                    }
                    else {
                        m_eTran = E_TRAN.YESTERDAY;
                    }

                    break;
                case E_TRAN.TOTAL:
                    if (bRight) {
                        m_eTran = E_TRAN.YESTERDAY;
                    }
                    else {
                        m_eTran = E_TRAN.TODAY;
                    }
                    break;
                case E_TRAN.YESTERDAY:
                    if (bRight) {
                        m_eTran = E_TRAN.TODAY;
                    }
                    else {
                        m_eTran = E_TRAN.TOTAL;
                    }
                    break;
            }
        }

        // The title, guild panel and list are all rebuilt for the new view.
        Rebuild();
    }

    //==========================================================================
    // □ 報酬用のIDを取得
    //==========================================================================
    protected int GetRewardID() {
        // Reward IDs: today's ID equals the event day, the total reward uses REWARD_ID_TOTAL,
        // and yesterday's ID is MAX_DAY_RANK + day. For example, on day 3 today's ID is 3 and
        // yesterday's is MAX_DAY_RANK + 3.
        int id = 0;
        // id starts at 0, so the today ID is just the event day. For example, day 5 gives reward
        // ID 5.
        if (m_eTran == E_TRAN.TODAY) {
            return id + MgrGVPlayer.GUILD_BOSS.GUILD_BOSS_DAY;
        }

        //総合報酬!!
        else if(m_eTran == E_TRAN.TOTAL) {
            return REWARD_ID_TOTAL;
        }

        //通常日↓
        id = MAX_DAY_RANK;

        return id + MgrGVPlayer.GUILD_BOSS.GUILD_BOSS_DAY;
    }

    //==================================================================
    // □ 報酬の受け取り状態を取得
    //==================================================================
    protected bool GetRewardFlag() {
        // REWARD_FLAG is a bitmask of claimed reward IDs, held in the shared guild boss state and
        // updated by SetRewardFlag when a claim reply arrives.
        int bit = MgrGVPlayer.GUILD_BOSS.REWARD_FLAG;

        if (m_eTran == E_TRAN.YESTERDAY) {
            // The yesterday view always reports unclaimed, so its icon stays 160 and its button is
            // not disabled by the claim check.
            return false;
        }

        //２日前のところで当日報酬はない!!
        if( m_eTran == E_TRAN.TODAY && MgrGVPlayer.GUILD_BOSS.GUILD_BOSS_DAY > ALLRANK_DAY) {
            // Past ALLRANK_DAY there is no daily reward for today, so the today view reports
            // unclaimed without checking the bitmask.
            return false;
        }

        // Reward ID n maps to bit n-1 of REWARD_FLAG. For example, ID 3 uses mask 4. An ID of 0
        // gives Pow(2,-1) = 0.5, which casts to 0, so the result is false.
        return ((bit & (int)System.Math.Pow(2, GetRewardID()-1)) > 0);
    }

    //==================================================================
    // □ 報酬の文字列から取得
    //==================================================================
    protected string GetRewardstring() {
        
        // This builds the reward text shown in the claim popups. Each view uses a different fixed
        // table.
        S_RECV_GUILD_BOSS_RANK_DATA _param = INIT_INFO.PARAM as S_RECV_GUILD_BOSS_RANK_DATA;
        int nRank = 0;

        //ここみんなの順位
        if(m_eTran == E_TRAN.TODAY) {
            // The today text comes from the login bonus table for this event and day, not from a
            // rank.
            S_FIX_GUILD_BOSS_LOGIN_BONUS fix = MgrGVFix.GetArrayGuildBossLoginBonus().GetRewardID(MgrGVPlayer.GUILD_BOSS.EVENT_ID);

            // The today reward is looked up by event ID, and the current day is passed to
            // FixToString.
            return UtilPReward.FixToString(fix, MgrGVPlayer.GUILD_BOSS.GUILD_BOSS_DAY);
        }
        //総合
        else if(m_eTran == E_TRAN.TOTAL) {
            // The total reward is chosen by the guild's own total rank within this event.
            nRank = _param.SELF_GUILD_RANK_TOTAL;

            S_FIX_GUILD_BOSS_TOTAL_RANK_REWARD fix = MgrGVFix.GetArrayGuildBossTotalRankReward().GetRewardIDBySelfRank(MgrGVPlayer.GUILD_BOSS.EVENT_ID, nRank);

            return UtilPReward.FixToString(fix);
        }
        
        //昨日の順位
        nRank = _param.SELF_GUILD_RANK_YESTERDAY;

        // Yesterday's reward is looked up by the previous day, GUILD_BOSS_DAY - 1, and the guild's
        // rank from yesterday.
        S_FIX_GUILD_BOSS_DAILY_RANK_REWARD fix_d = MgrGVFix.GetArrayGuildBossDailyRankReward().GetRewardIDBySelfRank(MgrGVPlayer.GUILD_BOSS.EVENT_ID, MgrGVPlayer.GUILD_BOSS.GUILD_BOSS_DAY - 1, nRank);

        // The previous day's reward entry is formatted the same way as the other two.
        return UtilPReward.FixToString(fix_d);

    }

    //==========================================================================
    // □ [詳細]ボタン押したとき
    //==========================================================================
    protected bool FUNC_BTN_DETAIL(int _type, object _param) {
        // Only COMMAND presses open the modal, and other notification types return false.
        switch (_type) {
            case (int)E_COMMAND_TYPE.COMMAND: {
                // The screen is hidden while the detail modal is open. FUNC_WND_DETAIL shows it
                // again when the modal reports back.
                Hide();

                // The modal is centred on screen. For example, with a screen width of 1136 and a
                // modal width of 800, x is (1136 - 800) / 2 = 168.
                InfoWnd infoDetail = new InfoWnd(ID_WND_DETAIL,
                                                 (MgrSystem.IMAGE_WIDTH - GVWndGuildBossRewardDetail.CalcWidth()) / 2,
                                                 (MgrSystem.IMAGE_HEIGHT - GVWndGuildBossRewardDetail.CalcHeight()) / 2,
                                                 GVWndGuildBossRewardDetail.CalcWidth(),
                                                 GVWndGuildBossRewardDetail.CalcHeight(),
                                                 this) {
                    // The current view is passed as PARAM. PARAM_SUBUI covers the whole screen,
                    // from (0, 0) to the image size.
                    PARAM = m_eTran,
                    PARAM_SUBUI = new WndParamSubUIC(0, 0,
                                                     MgrSystem.IMAGE_WIDTH, MgrSystem.IMAGE_HEIGHT,
                                                     null)
                };

                // The screen was hidden just above, so this window stays hidden until
                // FUNC_WND_DETAIL runs.
                MgrWnd.CreateModal<GVWndGuildBossRewardDetail>(infoDetail);

            }
            return true;
        }

        return false;
    }

    //==========================================================================
    // □ 詳細ウインドウからのコマンド
    //==========================================================================
    protected bool FUNC_WND_DETAIL(int _type, object _param) {
        switch (_type) {
            // Only notification type 23 from the detail window is handled, and any other type
            // returns false.
            case 23: {
                // The detail window is destroyed and the input lock released before this screen is
                // shown again.
                MgrWnd.FindDestroy(ID_WND_DETAIL);

                MgrWnd.LockDel();
                // This undoes the Hide call made in FUNC_BTN_DETAIL.
                Show();
            }
            return true;
        }
        return false;
    }

    //==========================================================================
    // □ 「報酬受け取る」ボタン押したとき
    //==========================================================================
    protected bool FUNC_BTN_PRESENTBOX(int _type, object _param) {
        switch (_type) {
            case (int)E_COMMAND_TYPE.COMMAND: {
                // Only the today and total views send a claim. The yesterday view opens the daily
                // rank info modal instead.
                if (m_eTran != E_TRAN.YESTERDAY) {
                    //------------------
                    S_SEND_GUILD_BOSS_REWARD_DATA sendData = new S_SEND_GUILD_BOSS_REWARD_DATA();
                    // For example, in the today view on day 3 the ID is 3, and in the total view
                    // it is 15.
                    sendData.REWARD_ID = GetRewardID();
                    // The callback is registered before sending so the reply cannot arrive
                    // unhandled.
                    MgrGVProtcol.RegCallBack(E_PROTO.GUILD_BOSS_REWARD, CB_GUILD_BOSS_REWARD_S);
                    // The reply is handled by CB_GUILD_BOSS_REWARD_S, which acts on the view that
                    // is current when the reply arrives.
                    MgrGVProtcol.Send(E_PROTO.GUILD_BOSS_REWARD, sendData);
                    return true;
                }

                //------------------
                //受け取れないわよ!!
                else {
                    // The daily rank info modal is centred the same way as the detail modal and
                    // covers the whole screen. Unlike the detail path, this screen is not hidden
                    // first.
                    InfoWnd infoDailyRank = new InfoWnd(ID_WND_DAILY_RANK,
                                                        (MgrSystem.IMAGE_WIDTH - GVChildGuildBossRankInfo.CalcWidth()) / 2,
                                                        (MgrSystem.IMAGE_HEIGHT - GVChildGuildBossRankInfo.CalcHeight()) / 2,
                                                        GVChildGuildBossRankInfo.CalcWidth(),
                                                        GVChildGuildBossRankInfo.CalcHeight(),
                                                        this) {
                        PARAM_SUBUI = new WndParamSubUIC(0, 0,
                                                       MgrSystem.IMAGE_WIDTH, MgrSystem.IMAGE_HEIGHT,
                                                       null)
                    };

                    // The second argument to CreateModal is passed as null here.
                    MgrWnd.CreateModal<GVChildGuildBossRankInfo>(infoDailyRank
                                                                 , null);

                }
            }
            // After the yesterday branch, control falls through to the final return.
            break;
        }

        // Returns false even for a handled button press.
        return false;
    }

    //==========================================================================
    // □ サーバーからプレゼント受け取り
    //==========================================================================
    protected bool CB_GUILD_BOSS_REWARD_S(E_PROTO _proto, object _param) {
        // The reply carries both the updated claim bitmask and a new player snapshot.
        S_RECV_GUILD_BOSS_REWARD_DATA recvData = _param as S_RECV_GUILD_BOSS_REWARD_DATA;

        //--<ローカル情報更新>--
        MgrGVPlayer.GUILD_BOSS.SetRewardFlag(recvData.RECEIVE_FLAG);
        // The player status is re-initialised from the reply, and GVWndPlayerStatus.NotifyUpdate
        // is then called so its displays pick up the change.
        MgrGVPlayer.STATUS.Init(recvData.GET_PLAYER());
        GVWndPlayerStatus.NotifyUpdate();

        //----------------------


        S_RECV_GUILD_BOSS_RANK_DATA rankParam = INIT_INFO.PARAM as S_RECV_GUILD_BOSS_RANK_DATA;
        int nRank = 0;
        string strTag = string.Empty;

        //ここみんなの順位
        if (m_eTran == E_TRAN.TODAY) {
            // The today message embeds the login bonus text for the current day. Both buttons of
            // the confirm popup call FUNC_REWARD_CALLBACK, so either choice redraws the guild
            // panel.
            strTag = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_REWARD_GET, GetRewardstring());

            //---------
            WndParamYesNo wndParamYN = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strTag, DefsCol.UI);

            GVWndYesNo.Create(wndParamYN, FUNC_REWARD_CALLBACK, FUNC_REWARD_CALLBACK, false, true);
        }
        //総合
        else if (m_eTran == E_TRAN.TOTAL) {

            // The total reward check uses the guild's total rank from the data the screen was
            // opened with.
            nRank = rankParam.SELF_GUILD_RANK_TOTAL;
            strTag = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_REWARD_GET_01, GetRewardstring());

            // IsInRewardRank decides between the no reward message and the reward modal. In this
            // branch, the message built just above is only kept if the rank is in the table.
            bool bIn = MgrGVFix.GetArrayGuildBossTotalRankReward().IsInRewardRank(MgrGVPlayer.GUILD_BOSS.EVENT_ID, nRank);
            // A rank outside the total reward table gets the "no reward" message instead of the
            // reward popup.
            if(bIn == false) {
                strTag = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_REWARD_NONE);

                //---------
                WndParamYesNo wndParamYN = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES,
                                                             strTag, DefsCol.UI);

                GVWndYesNo.Create(wndParamYN, FUNC_REWARD_CALLBACK, FUNC_REWARD_CALLBACK, false, true);
            }
            //イベントをゲットしました
            else {
                // The reward modal gets a new window ID on every claim and sits at y 50. It
                // receives the total view and the rank, and this path does not call
                // FUNC_REWARD_CALLBACK.
                InfoWndC info = new InfoWndC(MgrWnd.GetNewWindowID(),
                                             0, 50,
                                             GVChildGuildBossRankingReward.CalcWidth(),
                                             GVChildGuildBossRankingReward.CalcHeight(),
                                             this
                                            ) {
                                                PARAM = new GVCPGuildBossRankingReward(E_TRAN.TOTAL, nRank),
                                                PARAM_SUBUI = new WndParamSubUI(0, 0,
                                                                              MgrSystem.IMAGE_WIDTH, MgrSystem.IMAGE_HEIGHT, 
                                                                              null)
                };

                MgrWnd.CreateModal<GVChildGuildBossRankingReward>(info, null);
            }
        }

        // The yesterday view never sends a claim, so no branch here handles it, and the callback
        // returns true for every view.
        return true;
    }

    //==========================================================================
    // □ 報酬受け取り
    //==========================================================================
    protected void FUNC_REWARD_CALLBACK(object _param) {
        // Redraws only the guild panel so the claim button and signal reflect the new reward flag.
        MakeGuild();
    }

    //==========================================================================
    // □ [左]ボタン押したとき
    //==========================================================================
    protected bool FUNC_BTN_LEFT(int _type, object _param) {
        switch (_type) {
            // A left press steps ChangeTran backwards, which rebuilds the screen for the new view.
            case (int)E_COMMAND_TYPE.COMMAND: {
                ChangeTran(false);
            }
            return true;
        }

        return false;
    }

    //==========================================================================
    // □ [右]ボタン押したとき
    //==========================================================================
    protected bool FUNC_BTN_RIGHT(int _type, object _param) {
        switch (_type) {
            // A right press steps ChangeTran forwards. Past ALLRANK_DAY this does the same as
            // left.
            case (int)E_COMMAND_TYPE.COMMAND: {
                ChangeTran(true);
            }
            return true;
        }

        return false;
    }
}
