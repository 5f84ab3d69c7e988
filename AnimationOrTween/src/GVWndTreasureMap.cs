/*
 * Shows the player's treasure maps in a scrolling grid, in one of three modes (salvage, treasure
 * map, or organize for discarding), with a footer guide message, mode-specific buttons and a
 * map-count and salvage-point line. OnCreate stores the window parameter in m_rTreasureMapParam,
 * and MakeList, MakeButton and GetTreasureMapList all read it, so they depend on OnCreate having
 * stored a non-null parameter. GetTreasureMapList also sets m_eDispMode, which MakePlayerInfo
 * reads afterwards. A confirmed discard sends DISPOSE_TREASURE_MAP. On success CB_DISPOSE_S
 * reloads the player's map list, rebuilds this window and shows a completion message whose
 * callback posts CLOSE.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// GVチルドレンウインド(宝の地図)
/// </summary>
public class GVWndTreasureMap : WndBase
{
    /// <summary>
    /// Numbering starts at 22, so ABORT is 23 and CLOSE is 24; these values are posted to this
    /// window's own ID by the abort and completion callbacks.
    /// </summary>
    public enum E_COM
    {
        INVALID = 22,

        ABORT,			// 編制モードの破棄
        CLOSE,			//戻るボタン
    }

    /// <summary>
    /// Used as both width and height of the salvage icon and to offset its label: label x = 370 +
    /// 24 + 4 = 398.
    /// </summary>
    const int PT_ICON_SIZE = 24;

    /// <summary>
    /// Each instance takes fresh IDs from MgrWnd when it is constructed; child windows, command
    /// registrations and Find/FindDestroy calls all key on these.
    /// </summary>
    private int ID_BTN_BONUS = MgrWnd.GetNewWindowID();							// アンロックボーナス確認ボタン
    private int ID_BTN_SALVAGE_SHOP = MgrWnd.GetNewWindowID();                  // サルベージポイント交換ボタン
    private int ID_LIST_UNLOCK_BONUS = MgrWnd.GetNewWindowID();					// アンロックボーナス確認ウィンドウ
    private int ID_BTN_ORGANIZE_ABORT = MgrWnd.GetNewWindowID();				// 編制モードの破棄ボタン
    private int ID_WND_POPUP = MgrWnd.GetNewWindowID();					// 宝の地図のポップアップ
    private int ID_LBL_POINT = MgrWnd.GetNewWindowID();					// ポイント数表示ラベル
    private int ID_LBL_MAP_NUM = MgrWnd.GetNewWindowID();					// 地図枚数表示ラベル
    private int ID_ICON_SALVAGE = MgrWnd.GetNewWindowID();                  // 戦果ポイントアイコン
    private int ID_GRID_TREASURE_MAP_LIST = MgrWnd.GetNewWindowID();			// グリッド表示

    int LINE1_X = 239;
    int LINE1_Y = 34;

    int LINE2_X = 131;
    int LINE2_Y = 145;

    int BTN1_X = 71;
    int BTN2_X = 246;

    int BTN_MID_X = 240;
    int BTN_Y = 200;

    int CHK_X = 88;
    int CHK_Y = 132;

    /// <summary>
    /// Holds the last result of GetTreasureMapList, including the disabled blank entries added as
    /// padding.
    /// </summary>
    private List<GVSPItemTreasureMap> m_arList;
    private GVWPTreasureMap m_rTreasureMapParam = null;
    /// <summary>
    /// Set from the grid's selection in FUNC_GRID_TREASURE_MAP_LIST_DISPOSABLE and sent, cast to
    /// ushort, by DisposeTreasureMap or FUNC_DISPOSE_YES.
    /// </summary>
    private int m_nDisposeTreasureMapID;

    /// <summary>
    /// Overwritten on every GetTreasureMapList call; MakePlayerInfo uses it to choose whether the
    /// famous-ship text and salvage points appear.
    /// </summary>
    GVSPItemTreasureMap.E_MODE m_eDispMode = GVSPItemTreasureMap.E_MODE.TREASURE_MAP;
    S_LIST_TREASURE_MAP.E_FILTER m_eFilter = S_LIST_TREASURE_MAP.E_FILTER.ALL;  // 絞込み
    S_LIST_TREASURE_MAP.E_SORTING m_eSorting = S_LIST_TREASURE_MAP.E_SORTING.NEW;   // ソート
    
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public GVWndTreasureMap()
    {
    }

    /// <summary>
    /// The grid always shows at least DEF_COLS * DEF_ROWS = 6 cells: GetTreasureMapList pads to six
    /// entries and MakeList never uses fewer than three rows.
    /// </summary>
    static int DEF_COLS = 2;	// 列数
    static int DEF_ROWS = 3;	// 行数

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
        GVWPTreasureMap prm = GetParam<GVWPTreasureMap>();
        // With no parameter or a NONE mode, nothing is built and no commands or callbacks are
        // registered. m_rTreasureMapParam stays null, so MakeList and MakeButton must not run
        // afterwards.
        if (prm == null || prm.DISP_MODE == GVWPTreasureMap.E_MODE.NONE)
        {
            return;
        }
        // パラメータを保持
        m_rTreasureMapParam = prm;  

        // 確認用ウィンドウを固定IDで保持しているため、
        // ウィンドウ上のグリッドは確実に破棄する
        MgrWnd.FindDestroy(ID_GRID_TREASURE_MAP_LIST);

        MakeList();
        MakeButton();

        // ガイドメッセージ
        GVWndFooter stFooter = MgrWnd.Find(16) as GVWndFooter;
        if (stFooter != null)
        {
            string strMsg = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP_DESCRIPTION);
            if (m_rTreasureMapParam.DISP_MODE == GVWPTreasureMap.E_MODE.ORGANIZE)
            {
                strMsg = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP_DELETE_SELECT);
            }

            stFooter.ChangeGuideMsg(strMsg);
            GVWndFooter.Visible(true);
        }

        // アンロックボーナス確認ウィンドウ
        RegCommand(ID_BTN_BONUS, new CmdTable(FUNC_BTN_BONUS));

        // アンロックボーナス確認WND:戻り
        RegCommand(ID_LIST_UNLOCK_BONUS, new CmdTable(FUNC_UNLOCK_BONUS_CLOSE));

        // ポップアップWND:はい、いいえ
        RegCommand(ID_WND_POPUP, new CmdTable(FUNC_WND_POPUP));

        // プロトコルのコールバック登録
        MgrGVProtcol.RegCallBack(E_PROTO.DISPOSE_TREASURE_MAP,
                                    CB_DISPOSE_S,
                                    CB_DISPOSE_F);

        base.OnCreate();
    }

    // バイタルチャージで交換ボタンの枚数を更新する用
    public void RefreshByVitalCharge()
    {
        // Calls Refresh with no list, so the grid redraws from the data it already holds; nothing
        // happens if the grid has not been created.
        GVChildGridTreasureMapBase stGrid = MgrWnd.Find(ID_GRID_TREASURE_MAP_LIST) as GVChildGridTreasureMapBase;
        if (null != stGrid)
        {
            stGrid.Refresh();
        }
    }

    public static int CalcWidth()
    {
        // Fixed size 911 x 430; MakeButton and MakePlayerInfo derive their Y positions from
        // CalcHeight, e.g. the map-count label sits at y = 430 - 44 = 386.
        return 911;
    }
    public static int CalcHeight()
    {
        return 430;
    }

    public override void Rebuild()
    {
        // Because the grid already exists at this point, MakeList takes its Refresh branch instead
        // of creating a new grid window. CB_DISPOSE_S calls this after replacing the map list.
        m_bInvalidate = true;
        MakeList();
        base.Rebuild();
    }

    public void UpdateList()
    {
        // Unlike MakeList, this never creates the grid; it only refreshes an existing grid and
        // redraws the player info when the grid is found.
        m_arList = GetTreasureMapList();
        if( m_arList.Count == 0 )
            return;

        GVChildGridTreasureMapBase stGrid = MgrWnd.Find(ID_GRID_TREASURE_MAP_LIST) as GVChildGridTreasureMapBase;
        if (stGrid != null)
        {
			stGrid.Refresh(m_arList);
            MakePlayerInfo();
        }
    }

    protected void MakeList()
    {
        m_arList = GetTreasureMapList();
        if (m_arList.Count == 0)
            return;

        // Rows are the entry count divided by two and rounded up, with a minimum of three: 7
        // entries give ceil(3.5) = 4 rows, while 6 entries give 3.
        int rows = Mathf.CeilToInt((float)m_arList.Count / (float)DEF_COLS);
        rows = (rows < DEF_ROWS) ? DEF_ROWS : rows;

        GVSPGridTreasureMap stBaseSprite = new GVSPGridTreasureMap(DEF_COLS, DEF_COLS, DEF_ROWS, rows, m_arList);
        stBaseSprite.SetSliderBar(true);

        int x = 28;
        int y = 27;

        // An existing grid is reused through Refresh. Otherwise a new grid is created at (28, 27),
        // its width from CalcWidth(DEF_COLS, DEF_ROWS, rows) and its height from
        // CalcHeight(DEF_ROWS, DEF_COLS, DEF_COLS).
        GVChildGridTreasureMapBase stGrid = MgrWnd.Find(ID_GRID_TREASURE_MAP_LIST) as GVChildGridTreasureMapBase;
        if (stGrid == null)
        {
            InfoWnd infoWnd = new InfoWnd(ID_GRID_TREASURE_MAP_LIST, x, y,
                                            GVChildGridTreasureMapBase.CalcWidth(DEF_COLS, DEF_ROWS, rows),
                                            GVChildGridTreasureMapBase.CalcHeight(DEF_ROWS, DEF_COLS, DEF_COLS),
                                            this);
            infoWnd.PARAM = stBaseSprite;

            // ORGANIZE mode gets the disposable grid with no command handler registered here.
            // Other modes get the unlockable grid, and FUNC_TREASURE_MAP_GRID is registered only
            // when that grid is first created.
            if (m_rTreasureMapParam.DISP_MODE == GVWPTreasureMap.E_MODE.ORGANIZE)
                MgrWnd.CreateWindow<GVChildGridTreasureMapDisposable>(infoWnd);//破棄可
            else
            {
                MgrWnd.CreateWindow<GVChildGridTreasureMapUnlockable>(infoWnd);//破棄不可
                RegCommand(ID_GRID_TREASURE_MAP_LIST, new CmdTable(FUNC_TREASURE_MAP_GRID));
            }
        }
        else
        {
            stGrid.Refresh(m_arList);
        }

        // Runs on both the create and refresh paths, so the labels always reflect the list just
        // fetched.
        MakePlayerInfo();
    }

    protected bool FUNC_TREASURE_MAP_GRID(int _type, object _param)
    {
        // Only the grid's UD command redraws the player info and is reported as handled; any other
        // command type returns false.
        if ((int)GVChildGridTreasureMapBase.E_COM.UD == _type)
        {
            MakePlayerInfo();

            return true;
        }
        return false;
    }
    /// <summary>
    /// ボタン
    /// </summary>
    protected void MakeButton()
    {
        // The button size comes from the atlas for a count of three, and btnY = 430 - btnH - 15
        // anchors every button 15 pixels above the bottom edge.
        int numBtn = 3;
        int btnW = MgrGVAtlas.WidthBtn(numBtn);
        int btnH = MgrGVAtlas.HeightBtn(numBtn);
        int btnY = CalcHeight() - btnH - 15;

        // TREASURE_MAP mode gets the unlock-bonus button 70 pixels in from the right and the
        // salvage shop button further left. SALVAGE mode gets no buttons from this method.
        if( m_rTreasureMapParam.DISP_MODE == GVWPTreasureMap.E_MODE.TREASURE_MAP )
        {
            // アンロックボーナス確認ボタン
            GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_BONUS, CalcWidth() - btnW - 70, btnY, 0, 0, this)
                { PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_KEYMAP_BONUS_01)) });
            RegCommand(ID_BTN_BONUS, new CmdTable(FUNC_BTN_BONUS));

            // サルベージ交換ボタン
            int xPos = CalcWidth() - btnW - 220;  // 通常
            // Only this second assignment takes effect, so the shop button sits at 911 - btnW -
            // 250.
            xPos     = CalcWidth() - btnW - 250;  // バイタルチャージ追加時
            GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_SALVAGE_SHOP, xPos, btnY, 0, 0, this)
                { PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Others_MSG_CAMPAIGN_08)) });
            RegCommand(ID_BTN_SALVAGE_SHOP, new CmdTable(FUNC_BTN_SALVAGE_SHOP));
        }

        // ORGANIZE mode gets only the abort button, placed 32 pixels in from the right edge.
        if( m_rTreasureMapParam.DISP_MODE == GVWPTreasureMap.E_MODE.ORGANIZE )
        {
            // 編成モードの破棄ボタン
            GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_ORGANIZE_ABORT, CalcWidth() - btnW - 32, btnY, 0, 0, this)
                { PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_COMMAND_STOP)) });
            RegCommand(ID_BTN_ORGANIZE_ABORT, new CmdTable(FUNC_BTN_ORGANIZE_ABORT));
        }
    }

    /// <summary>
    /// プレイヤー情報
    /// </summary>
    protected void MakePlayerInfo()
    {
        int x = 27;
        int y = CalcHeight() - 44;

        // 獲得サルベージポイント
        int iconX = 370;
        int iconY = y - 4;

        int labelX = iconX + PT_ICON_SIZE + 4;
        int labelY = y;

        // Both labels are destroyed before being recreated, so repeated calls from MakeList,
        // UpdateList or the grid's UD command do not stack duplicate labels.
        MgrWnd.FindDestroy(ID_LBL_POINT);
        MgrWnd.FindDestroy(ID_LBL_MAP_NUM);

        // 宝の地図枚数
        string museum_num = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP_SHEETS);
        // The count shown is normal maps over the holding limit; outside ORGANIZE mode, a message
        // saying whether any famous-ship map is held is appended after it.
        int normal_map = new S_INFO_TREASURE_MAP().GetNormalTreausreMapNum();
        int maxMapNum = new S_INFO_SEA_SEARCH().GetTreasureMapHeldMax();
        if (m_eDispMode != GVSPItemTreasureMap.E_MODE.ORGANIZE)
        {
            int famous_map = new S_INFO_TREASURE_MAP().GetFamousShipTreausreMapNum();
            string Famous_yesORno = (famous_map > 0) ? MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP_SHIP_EXIST) : MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP_SHIP_NONEXIST);
            string museum_name = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP_LEGEND_SHIP, Famous_yesORno);
            museum_num += normal_map.ToString() + "/" + maxMapNum.ToString();
            museum_num += museum_name;
        }
        else
        {
            museum_num += normal_map.ToString() + "/" + maxMapNum.ToString();
        }
        InfoWndLbl museKinfoWnd = new InfoWndLbl(ID_LBL_MAP_NUM, museum_num, DefsCol.UI, x, y,
                                                 MgrSystem.FS_W16, this);
        // The map-count label is created in every mode at (27, 386).
        WndLbl.CreateFunc(museKinfoWnd);

        // 獲得サルベージポイント
        if (m_eDispMode != GVSPItemTreasureMap.E_MODE.ORGANIZE)
        {
            // 戦果アイコン
            int iconSprNo = 354;
            IWIconSpr icon = new IWIconSpr(ID_ICON_SALVAGE,
                                        iconSprNo, iconX,
                                        iconY, PT_ICON_SIZE, PT_ICON_SIZE,
                                        this);
            MgrWnd.CreateSpr(icon);

            string mes = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_STORE_ON_TREASURE_MAP, MgrGVPlayer.SEA_SEARCH.SALVAGE_POINT);
            InfoWndLbl infoWnd = new InfoWndLbl(ID_LBL_POINT, mes, DefsCol.UI, labelX, labelY,
                                                 MgrSystem.FS_W16, this);
            WndLbl.CreateFunc(infoWnd);
        }
    }

    /// <summary>
    /// リスト取得
    /// </summary>
    /// <returns></returns>
    public List<GVSPItemTreasureMap> GetTreasureMapList()
    {
        // Builds display items from the player's map list, sorted and filtered by m_eFilter and
        // m_eSorting. It reads m_rTreasureMapParam, so it must run after OnCreate stored the
        // parameter.
        List<GVSPItemTreasureMap> arList = new List<GVSPItemTreasureMap>();

        List<S_INFO_TREASURE_MAP> t_list = null;
        t_list = S_LIST_TREASURE_MAP.GetSortedList(MgrGVPlayer.TREASURE_MAP_LIST.TREASURE_MAP, m_eFilter, m_eSorting);

        // 表示モード
        GVSPItemTreasureMap.E_MODE eMode = GVSPItemTreasureMap.E_MODE.TREASURE_MAP;
        // The parameter's mode is mapped onto the item mode; any other value, such as NONE, keeps
        // the TREASURE_MAP default.
        switch (m_rTreasureMapParam.DISP_MODE)
        {
            case GVWPTreasureMap.E_MODE.SALVAGE:
                eMode = GVSPItemTreasureMap.E_MODE.SALVAGE;
                break;
            case GVWPTreasureMap.E_MODE.TREASURE_MAP:
                eMode = GVSPItemTreasureMap.E_MODE.TREASURE_MAP;
                break;
            case GVWPTreasureMap.E_MODE.ORGANIZE:
                eMode = GVSPItemTreasureMap.E_MODE.ORGANIZE;
                break;
            default:
                break;
        }
        m_eDispMode = eMode;

        // リストの解析
        foreach (S_INFO_TREASURE_MAP info in t_list)
        {
            // Null entries in the sorted list are skipped and take no grid cell.
            if (info == null)
            {
                continue;
            }
            else
            {
                // When discarding, maps whose treasure kind is FAMOUS_SHIP are left out of the
                // list.
                if (eMode == GVSPItemTreasureMap.E_MODE.ORGANIZE)
                {
                    // 編制DB種別が混沌の地図は除外する
                    if (info.TREASURE_MAP_TREASURE_KIND == (int)E_SEA_SEARCH_TREASURE_KIND.FAMOUS_SHIP)
                        continue;
                }
                GVSPItemTreasureMap stItem = new GVSPItemTreasureMap(info, eMode);
                // Every real map item is enabled, which separates it from the disabled padding
                // below.
                stItem.SetEnable(true);
                arList.Add(stItem);
            }
        }

        // 残りは空欄
        for (int pos = arList.Count; pos < DEF_ROWS * DEF_COLS; pos++)
        {
            GVSPItemTreasureMap stItem = new GVSPItemTreasureMap(pos+1, true);
            stItem.SetEnable(false);
            arList.Add(stItem);
        }

        return arList;
    }

    /// <summary>
    /// 破棄処理
    /// </summary>
    protected void DisposeTreasureMap()
    {
        // LATEST_DISPOSE_FLAG starts at 0. When the selected ID is not 255, the current sorted
        // list is scanned and the flag becomes 1 if any held map has ID 255; when the selected ID
        // is 255, the flag stays 0.
        S_SEND_DISPOSE_TREASURE_MAP_DATA stSendData = new S_SEND_DISPOSE_TREASURE_MAP_DATA();
        stSendData.TREASURE_MAP_ID = (ushort)m_nDisposeTreasureMapID;
        stSendData.LATEST_DISPOSE_FLAG = 0;

        if (m_nDisposeTreasureMapID != 255)
        {
            List<S_INFO_TREASURE_MAP> t_list = null;
            t_list = S_LIST_TREASURE_MAP.GetSortedList(MgrGVPlayer.TREASURE_MAP_LIST.TREASURE_MAP, m_eFilter, m_eSorting);

            foreach (S_INFO_TREASURE_MAP info in t_list)
            {
                if (info == null)
                {
                    continue;
                }
                else
                {
                    if (info.TREASURE_MAP_ID == 255)
                    {
                        stSendData.LATEST_DISPOSE_FLAG = 1;
                    }
                }
            }
        }
        // The request goes out without waiting; the outcome is handled in CB_DISPOSE_S or
        // CB_DISPOSE_F.
        MgrGVProtcol.Send(E_PROTO.DISPOSE_TREASURE_MAP, stSendData);
    }

    /// <summary> アンロックボーナス：確認ボタン </summary>
    protected bool FUNC_BTN_BONUS(int _type, object _param)
    {
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            // This window is hidden while the unlock bonus modal is open. FUNC_UNLOCK_BONUS_CLOSE
            // shows it again when the modal reports CLOSE.
            WndBase stTreasureWnd = MgrWnd.Find(ID);
            if (stTreasureWnd != null)
            {
                stTreasureWnd.Hide();
            }

            // ウインドを開く
            int x = 164;
            int y = 73;
            int w = GVChildTreasureUnlockBonus.CalcWidth();
            int h = GVChildTreasureUnlockBonus.CalcHeight();
            // The modal is created at (164, 73) with a 960 x 600 sub-UI area, and
            // ID_LIST_UNLOCK_BONUS routes its commands to FUNC_UNLOCK_BONUS_CLOSE.
            MgrWnd.CreateModal<GVChildTreasureUnlockBonus>(
                new InfoWnd(ID_LIST_UNLOCK_BONUS, x, y, w, h, this){ 
                    PARAM_SUBUI = new WndParamSubUI(0, 0, 960, 600, null, true),
                    PARAM = E_ALBUM_TYPE.INVALID, 
                    },
                null, true);

            return true;
        }
        return false;
    }

    /// <summary> サルベージポイント交換ボタン </summary>
    protected static bool FUNC_BTN_SALVAGE_SHOP(int _type, object _param)
    {
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            // The salvage point mall is reserved first and SHOP_READY is then sent with an empty
            // JSONPack, so the reservation is in place before the protocol reply arrives.
            MgrGVApp.ReserveCom(E_COM_RESERVE.SALVAGE_POINT_MALL);
            MgrGVProtcol.Send(E_PROTO.SHOP_READY, new JSONPack());

            // ここでウインドを閉じる処理は、プロトコル受け取り時の「１つ戻る」に任せる
            // ウインドを閉じてからプロトコル待ちだと汚い

            return true;
        }
        return false;
    }

    /// <summary> アンロックボーナス:戻る </summary>
    protected bool FUNC_UNLOCK_BONUS_CLOSE(int _type, object _param)
    {
        if (_type == (int)GVChildTreasureUnlockBonus.E_COM.CLOSE)
        {
            // The order is: close the modal, destroy the bonus window by its ID, then show this
            // window again. The method returns false in every case.
            MgrWnd.CloseModal(true);

            // ウインドウを破棄
            WndBase stBase = MgrWnd.Find(ID_LIST_UNLOCK_BONUS);
            if (stBase != null)
            {
                stBase.Destroy();
            }

            WndBase stTreasureWnd = MgrWnd.Find(ID);
            if (stTreasureWnd != null)
            {
                stTreasureWnd.Show();
            }
        }
        return false;
    }

    /// <summary> 宝の地図リスト:破棄モード</summary>
    protected bool FUNC_GRID_TREASURE_MAP_LIST_DISPOSABLE(int _type, object _param)
    {
        // 破棄する宝の地図のIDを受け取る
        if (_type == 11)
        {
            // The selected map ID arrives as the parameter's string form; int.Parse throws if that
            // text is not a whole number.
            int value = int.Parse(_param.ToString());

            m_nDisposeTreasureMapID = value;


            // ウインドを開く
	        int x = 241;
	        int y = 169;

            int w = GVChildDisposeTreasureMapPopup.CalcWidth();
            int h = GVChildDisposeTreasureMapPopup.CalcHeight();
            // The popup gets the chosen ID as its parameter and is placed at (241, 169) through
            // the sub-UI setting; its yes/no answer comes back through ID_WND_POPUP to
            // FUNC_WND_POPUP.
            MgrWnd.CreateModal<GVChildDisposeTreasureMapPopup>(
                new InfoWnd(ID_WND_POPUP, w, h, this){ PARAM = m_nDisposeTreasureMapID, PARAM_SUBUI = new WndParamSubUI(x, y, w, h, null, false)},
                null, false);

            return true;
        }

        return false;
    }

    /// <summary>
    /// 破棄：YES選択
    /// </summary>
    protected void FUNC_DISPOSE_YES(object _param)
    {
        // Builds and sends the same request as DisposeTreasureMap, including the same 255 scan for
        // LATEST_DISPOSE_FLAG.
        S_SEND_DISPOSE_TREASURE_MAP_DATA stSendData = new S_SEND_DISPOSE_TREASURE_MAP_DATA();
        stSendData.TREASURE_MAP_ID = (ushort)m_nDisposeTreasureMapID;
        stSendData.LATEST_DISPOSE_FLAG = 0;

        if (m_nDisposeTreasureMapID != 255)
        {
            List<S_INFO_TREASURE_MAP> t_list = null;
            t_list = S_LIST_TREASURE_MAP.GetSortedList(MgrGVPlayer.TREASURE_MAP_LIST.TREASURE_MAP, m_eFilter, m_eSorting);

            foreach (S_INFO_TREASURE_MAP info in t_list)
            {
                if (info == null)
                {
                    continue;
                }
                else
                {
                    if (info.TREASURE_MAP_ID == 255)
                    {
                        stSendData.LATEST_DISPOSE_FLAG = 1;
                    }
                }
            }
        }
        MgrGVProtcol.Send(E_PROTO.DISPOSE_TREASURE_MAP, stSendData);
    }

    /// <summary>
    /// 確認用メッセージBOXのコールバック関数
    /// </summary>
    /// <param name="_param"></param>
    protected void FUNC_DISPOSE_NO(object _param)
    {
    }

    ///=========================================================================
    /// <summary>
    /// 編制モードの破棄処理
    /// </summary>
    protected bool FUNC_BTN_ORGANIZE_ABORT(int _type, object _param)
    {
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            // The generic treasure map text is inserted into the confirmation message; choosing
            // yes runs FUNC_ABORT_CALLBACK.
            string mes1 = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP);
            string mes2 = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP_NEXT, mes1);

            WndParamYesNo prm = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, mes2, DefsCol.UI);
            GVWndYesNo.Create(prm, FUNC_ABORT_CALLBACK, null, true, true);

            // The footer is hidden while the abort confirmation is up.
            GVWndFooter stFooter = MgrWnd.Find(16) as GVWndFooter;
            if (stFooter != null)
            {
                GVWndFooter.Visible(false);
            }

            return true;
        }
        return false;
    }

    /// <summary> 破棄処理成功時のリザルトUIのコールバック </summary>
    protected void FUNC_CONFIRM_CALLBACK(object _param)
    {
        // Closes this window through its own command path once the completion message is
        // acknowledged, and hides the footer.
        PostCommand(ID, (int)E_COM.CLOSE);

        GVWndFooter stFooter = MgrWnd.Find(16) as GVWndFooter;
        if (stFooter != null)
        {
            GVWndFooter.Visible(false);
        }
    }

    /// <summary> 編制モード破棄確認のコールバック </summary>
    protected void FUNC_ABORT_CALLBACK(object _param)
    {
        // Posts ABORT to this window after the player confirms leaving organize mode.
        PostCommand(ID, (int)E_COM.ABORT);
    }


    #region プロトコル通信

    /// <summary>
    /// 宝の地図:破棄:成功
    /// </summary>
    protected bool CB_DISPOSE_S(E_PROTO _proto, object _param)
    {
        MgrWnd.LockDel();

        // サーバーから送られてきたデータを取得
        MgrGVRecv.SetData(_proto, _param);
        // Reads the reply into MgrGVRecv and takes the dispose data back out; when none is found,
        // it logs an error and returns false without changing the list or the UI.
        S_RECV_DISPOSE_TREASURE_MAP_DATA stRecvData = MgrGVRecv.GetTreasureMapDispose();
        if (stRecvData == null)
        {
            Debug.LogError("No Recv Data.");
            return false;
        }

        // 宝の地図リストの更新
        MgrGVPlayer.TREASURE_MAP_LIST.Init(stRecvData.GET_TREASURE_MAP());

		// リザルト
        WndBase stWnd = MgrWnd.Find(ID);
        // Rebuild runs after the map list has been replaced, so MakeList reads the post-discard
        // data.
        if (null != stWnd)
        {
            stWnd.Rebuild();
        }

        // 完了メッセージ
        string mes = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP_DELETE_EXE);
        WndParamYesNo prm = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, mes, DefsCol.UI);
        // Shows the completion message; its callback FUNC_CONFIRM_CALLBACK then closes this
        // window.
        GVWndYesNo.Create(prm, FUNC_CONFIRM_CALLBACK, null, true, true);

        return true;
    }

    /// <summary>
    /// 宝の地図:破棄:失敗
    /// </summary>
    protected bool CB_DISPOSE_F(E_PROTO _proto, object _param)
    {
        // A failed discard is reported as handled, with no change to the list or the UI.
        return true;
    }

    /// <summary>
    /// ポップアップWND:宝の地図破棄
    /// </summary>
    /// <param name="_type"></param>
    /// <param name="_param"></param>
    /// <returns></returns>
    protected bool FUNC_WND_POPUP(int _type, object _param)
    {
        // Yes sends the discard request. No is reported as handled with nothing else done. Any
        // other command type returns false.
        if (_type == (int)E_COMMAND_TYPE.YESNO_YES)
        {
            //通信
            DisposeTreasureMap();

            return true;
        }
        else if (_type == (int)E_COMMAND_TYPE.YESNO_NO)
        {
            return true;
        }

        return false;
    }

    #endregion
}
