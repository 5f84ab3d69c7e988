/*
 * Shows a lot's probability breakdown in a window that reads its data from the parent's
 * GVCPPartsLotTable parameter. OnCreate looks up the lot, then builds a framed left panel with
 * MakeProbTable, a right-hand item grid with MakeLotList, and a close button. The left panel
 * switches between a warning text and a per-rarity probability list: FUNC_BTN_DETAIL flips
 * m_bDispLotPerRarity and rebuilds only that panel, which is why MakeProbTable first destroys its
 * earlier widgets by ID. m_nLotPartMode decides whether the changed or the default probability
 * data feeds both the panel and the grid.
 */
using UnityEngine;

/// <summary>
///   <para>This component is used to Insert UI.</para>
/// </summary>
public class GVChildPartsLotTable : WndBase
{
    public const int X_GLOBAL = 28;
    public const int Y_GLOBAL = 65;
    private const int X_TABLE = 24; // Xはグローバルと一体化
    private const int Y_TABLE = 48; // Yはグローバルと一体化
    private const int W_TABLE = 260; // 横幅
    private const int H_TABLE = 400; // 縦幅

    /// <summary>
    /// The list starts right of the table: X_TABLE 24 plus W_TABLE 260 ends at 284, so 304 leaves a
    /// 20-pixel gap.
    /// </summary>
    private const int X_LIST = 304; // [Xはグローバルと一体化(グローバルX = )の右端440のため]
    private const int Y_LIST = 48; // [Yはグローバルと一体化(グローバルY = )のため]
    /// <summary>
    /// Used as the grid's row count (nSqCount) and also as the horizontal blank between the two
    /// rarity columns in MakeProbTable.
    /// </summary>
    private const int LOT_LIST_ROW = 10; // 10行
    private const int LOT_LIST_COL = 1; // 1列

    // リソースで使う項目群
    private readonly int ID_BTN_CLOSE = MgrWnd.GetNewWindowID(); // ボタンの
    private readonly int ID_BTN_DETAIL = MgrWnd.GetNewWindowID(); // ボタンの
    private readonly int ID_WND_LIST = MgrWnd.GetNewWindowID();
    private readonly int ID_WND_DETAIL = MgrWnd.GetNewWindowID();

    private readonly int ID_WND_FRAME = MgrWnd.GetNewWindowID(); // パーティションフレームID

    private readonly int ID_LBL_INFO = MgrWnd.GetNewWindowID(); // ラベルID
    private readonly int ID_LBL_TITLE = MgrWnd.GetNewWindowID(); // ラベルID
    private readonly int FONT_SIZE = MgrSystem.FS_W16;
    private int m_nLotID;
    private S_FIX_LOT_MANAGE m_rLotManage;
    /// <summary>
    /// Null until the rarity view is first built. Every rarity build replaces both arrays with 14
    /// new IDs, and the cleanup in MakeProbTable checks for null before walking them.
    /// </summary>
    private int[] arID_LBL_RARITY;
    private int[] arID_LBL_RARITY_PROB;
    /// <summary>
    /// Starts false, so the first build shows the warning text and the detail button rather than
    /// the rarity list.
    /// </summary>
    private bool m_bDispLotPerRarity;
    /// <summary>
    /// Holds a GVSelItemLottery.E_LOT_PART_MODE value. It selects whether changed or default lot
    /// data is read.
    /// </summary>
    private int m_nLotPartMode = 0;
    /// <summary>
    ///   Use this for initialization.
    /// </summary>
    public void Start()
    {
        base.Start();
    }

    /// <summary>
    ///   Update is called once per frame.
    /// </summary>
    public void Update()
    {
        base.Update();
    }

    /// <summary>
    ///   生成時の処理
    /// </summary>
    public override void OnCreate()
    {
        base.OnCreate();

        //========== 親 Windowのパラメータから情報を取得 ==========
        GVCPPartsLotTable parentPara = this.GetParam<GVCPPartsLotTable>();
        S_RECV_LOT_PROB_DATA rLotProbData = parentPara.LOT_PROB_DATA;
        m_nLotPartMode = parentPara.DISPLAY_MODE;
        //--------------------------------------------------------
        // カテゴリID/対象部品セットIDの設定
        m_nLotID = rLotProbData.LOT_ID;
        // A LOT_ID of zero or below returns early, so no table, list or close button is built and
        // neither command is registered.
        if (m_nLotID > 0)
        {
            // m_rLotManage is set only here and supplies the lot NAME inserted into the warning
            // message.
            m_rLotManage = MgrGVFix.FindDataLotManage(m_nLotID);
        }
        else
        {
            return;
        }

        // The panel and grid are built before the commands are registered, so the button IDs
        // already exist when they are bound.
        MakeProbTable();
        //--- ロット対象抽選 ---
        // 一覧の作成
        MakeLotList();

        // 閉じるボタン作成
        MakeCloseBtn();
        RegCommand(ID_BTN_CLOSE, FUNC_BTN_CLOSE);
        RegCommand(ID_BTN_DETAIL, FUNC_BTN_DETAIL);
    }

    /// <summary>
    ///   横幅
    /// </summary>
    public static int CalcWidth()
    {
        return 905;
    }

    /// <summary>
    ///   高さ
    /// </summary>
    public static int CalcHeight()
    {
        return 472;
    }

    /// <summary>
    ///   スクロール処理
    /// </summary>
    /// <param name="fDelta">スクロール量</param>
    public override void OnWheelScroll(float fDelta)
    {
        // Wheel input is forwarded to the item grid so that scrolling anywhere over the window
        // scrolls the list. The base handler runs only when no grid exists, as after the early
        // return in OnCreate.
        GVChildGridLotParts childGrdLot = MgrWnd.Find<GVChildGridLotParts>(ID_WND_LIST);
        if (childGrdLot != null)
        {
            childGrdLot.OnWheelScroll(fDelta);
            return;
        }
        base.OnWheelScroll(fDelta);
    }
    protected void MakeProbTable()
    {
        // Each widget this method creates is destroyed by ID first, so repeated calls from
        // FUNC_BTN_DETAIL replace the panel instead of stacking duplicates.
        MgrWnd.FindDestroy(ID_LBL_INFO);
        MgrWnd.FindDestroy(ID_LBL_TITLE);
        MgrWnd.FindDestroy(ID_WND_FRAME);
        MgrWnd.FindDestroy(ID_BTN_DETAIL);
        // These arrays hold IDs from an earlier rarity view. After a switch back to the warning
        // view they still hold the old, now destroyed IDs until the next rarity build replaces
        // them.
        if (arID_LBL_RARITY_PROB != null)
        {
            for (int i = 0; i < arID_LBL_RARITY_PROB.Length; i++)
            {
                MgrWnd.FindDestroy(arID_LBL_RARITY_PROB[i]);
            }
        }
        if (arID_LBL_RARITY != null)
        {
            for (int i = 0; i < arID_LBL_RARITY.Length; i++)
            {
                MgrWnd.FindDestroy(arID_LBL_RARITY[i]);
            }
        }
        // Xはグローバルと一体化
        const int rX_DIST = 20;
        // Yはグローバルと一体化
        int rY_DIST = -160;
        const int rW_DIST = 20;
        // パーティション切り替え位置
        const int RX_FRAME = 220;
        // The sizer origin is (X_TABLE + RY_FRAME, Y_TABLE + RX_DIST_PARTITION_LEFT), which is (24
        // + 42, 48 + 80) = (66, 128).
        const int RY_FRAME = 42;

        // ラベルの移動量
        const int RX_DIST_PARTITION_LEFT = 80;
        const int RX_DIST_PARTITION_RIGHT = 100;
        // ボタンサイズ
        const int w_btn = 210;
        int h_btn = MgrGVAtlas.HeightBtn(3);
        const int btnW_DIST = 50;
        const int btnH_DIST = 70;
        string frame = MgrWnd.Inst.PATH_FRAME_CHILD;
        //=================== 枠情報 ========================
        InfoWnd childInfoMain = new InfoWnd(
            ID_WND_FRAME,
            MgrWnd.Inst.ATLAS,
            frame,
            X_TABLE, Y_TABLE,
            W_TABLE, H_TABLE,
            this,
            null,
            null);
        // The frame is the parent of the info and title labels. The buttons and the rarity labels
        // are parented to this window instead.
        WndBase frameMain = MgrWnd.CreateWindow<WndBase>(childInfoMain);

        // In the warning view, the message is formatted with the lot name and the detail button
        // uses the first button text. The rarity view uses the second button text.
        if (m_bDispLotPerRarity == false)
        {
            string aDetail = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_WPONDSPN_WARNING_001, m_rLotManage.NAME);
            InfoWndLbl lblInfo = new InfoWndLbl(ID_LBL_INFO, aDetail, DefsCol.UI, rX_DIST, rW_DIST, FONT_SIZE, frameMain);
            lblInfo.PARAM = new GVWPTextArea(11, -20);
            WndBase child = GVWndTextArea.CreateFunc(lblInfo);

            InfoWnd childInfoBtnDetail = new InfoWndB(ID_BTN_DETAIL, btnW_DIST, btnH_DIST, 0, 0, this);
            GVWPComBtn param_child = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_WPONDSPN_BUTTON_001));
            param_child.SetSize(w_btn, h_btn);
            childInfoBtnDetail.PARAM = param_child;
            WndBase childInfoDetail = GVWndComBtn.CreateFunc(childInfoBtnDetail);
        }
        else
        {

            string aTitle = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_WPONDSPN_RARITY_TITLE);
            InfoWndLblC lblInfoTitle = new InfoWndLblC(ID_LBL_INFO, aTitle, DefsCol.UI, 0, rY_DIST, FONT_SIZE, frameMain);
            lblInfoTitle.PARAM = new GVWPTextArea(11, -20);
            WndBase childInfoTitle = GVWndTextArea.CreateFunc(lblInfoTitle);
            
            // アイコンラベルの作成
            InfoWndLbl[] rarityWnd = new InfoWndLbl[14];
            InfoWndLbl[] rarityProbWnd = new InfoWndLbl[14];
            arID_LBL_RARITY = new int[14];
            arID_LBL_RARITY_PROB = new int[14];

            for (int i = 0; i < arID_LBL_RARITY_PROB.Length; i++)
            {
                arID_LBL_RARITY[i] = MgrWnd.GetNewWindowID();
                arID_LBL_RARITY_PROB[i] =  MgrWnd.GetNewWindowID();
            }
            // The parent parameter is read again here because OnCreate keeps only the mode and the
            // lot ID in fields.
            GVCPPartsLotTable parentPara = this.GetParam<GVCPPartsLotTable>();
            S_RECV_LOT_PROB_DATA rLotProbData = parentPara.LOT_PROB_DATA;
            // If the mode is neither CHANGED nor NORMAL, no labels are filled, and the sizer below
            // lays out two empty columns.
            if (m_nLotPartMode == (int) GVSelItemLottery.E_LOT_PART_MODE.CHANGED) // 「現在の部品配置確率」で取ってきた時
            {
                S_UT_CHANGED_LOT_PROB wRevRareitytData = rLotProbData.GET_CHANGED_LOT_PROB();
                for (int i = 0; i < wRevRareitytData.TOTAL_PROB.Length; i++)
                {
                    if (wRevRareitytData.TOTAL_PROB[i] > 0)
                    {
                        // The stored value is divided by 100 and shown with two decimals; for
                        // example, 2550 becomes "25.50".
                        string aRareityProb = (wRevRareitytData.TOTAL_PROB[i] / 100f).ToString("F2");
                        string aRarity = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_WPONDSPN_RARITY_009, i + 1);
                        string aRarityProb = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_WPONDSPN_PROBABLITY, aRareityProb);
                        rarityWnd[i] = new InfoWndLbl(arID_LBL_RARITY[i], aRarity, DefsCol.UI, FONT_SIZE, this);
                        rarityProbWnd[i] = new InfoWndLbl(arID_LBL_RARITY_PROB[i], aRarityProb, DefsCol.UI, FONT_SIZE, this);
                    }
                }
            }
            else if (m_nLotPartMode == (int) GVSelItemLottery.E_LOT_PART_MODE.NORMAL) // 「基本確率」で取ってきた時
            {
                S_UT_LOT_PROB wDefRareityData = rLotProbData.GET_LOT_PROB();
                // レアリティ文字列
                for (int i = 0; i < wDefRareityData.TOTAL_PROB.Length; i++)
                {
                    if (wDefRareityData.TOTAL_PROB[i] > 0)
                    {
                        string aRareityProb = (wDefRareityData.TOTAL_PROB[i] / 100f).ToString("F2");
                        string aRarity = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_WPONDSPN_RARITY_009, i + 1);
                        string aRarityProb = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_WPONDSPN_PROBABLITY, aRareityProb);
                        rarityWnd[i] = new InfoWndLbl(arID_LBL_RARITY[i], aRarity, DefsCol.UI, FONT_SIZE, this);
                        rarityProbWnd[i] = new InfoWndLbl(arID_LBL_RARITY_PROB[i], aRarityProb, DefsCol.UI, FONT_SIZE, this);
                    }
                }
            }
            // Two vertical columns are built side by side, with rarity names on the left and
            // probabilities on the right inserted with RX_DIST_PARTITION_RIGHT.
            m_Sizer = new WndSizer();
            m_Sizer.BeginHorizontal();
            m_Sizer.BeginVertical();
            {
                // レアリティ部
                // あんまり意味ないかもだけど逆順にfor
                for (int i = 13; i >= 0; i--)
                {
                    if (rarityWnd[i] != null)
                    {
                        m_Sizer.Insert(WndLbl.CreateFunc, rarityWnd[i]);
                        m_Sizer.InsertVBlank(5);
                    }
                }
            }
            m_Sizer.EndVertical();
            m_Sizer.InsertHBlank(LOT_LIST_ROW);
            m_Sizer.BeginVertical();
            {
                for (int i = 13; i >= 0; i--)
                {
                    if (rarityProbWnd[i] != null)
                    {
                        m_Sizer.InsertR(WndLbl.CreateFunc, rarityProbWnd[i], RX_DIST_PARTITION_RIGHT);
                        m_Sizer.InsertVBlank(5);
                    }
                }
            }
            m_Sizer.EndVertical();

            m_Sizer.EndHorizontal();
            m_Sizer.Create(X_TABLE + RY_FRAME, Y_TABLE + RX_DIST_PARTITION_LEFT);

            InfoWnd childInfoBtnDetail = new InfoWndB(ID_BTN_DETAIL, btnW_DIST, btnH_DIST, 0, 0, this);
            GVWPComBtn param_child = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_WPONDSPN_BUTTON_002));
            param_child.SetSize(w_btn, h_btn);
            childInfoBtnDetail.PARAM = param_child;
            WndBase childInfoDetail = GVWndComBtn.CreateFunc(childInfoBtnDetail);

        }
    }

    /// <summary> 
    ///   対象品一覧の作成
    /// </summary>
    protected void MakeLotList()
    {
        // Xはグローバルと一体化
        const int X_EXP_DIST = 574;
        // Yはグローバルと一体化
        const int Y_DIST = 661;

        // 量ズレ整数
        const int DEC_DIST_X = 768; // パーティション切り替え後768
        // The three headers get 574, 661 and 768 in the same argument position and HEADER_X (24)
        // in the next, so they share one row above the grid.
        const int HEADER_X = X_TABLE;

        // ヘッダー用文字列
        string exp = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_WPONDSPN_HEADER_003);
        InfoWndLbl infoExp = new InfoWndLbl(exp, DefsCol.UI, X_EXP_DIST, HEADER_X, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(infoExp);

        string name = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_WPONDSPN_HEADER_001);
        InfoWndLbl infoName = new InfoWndLbl(name, DefsCol.UI, Y_DIST, HEADER_X, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(infoName);

        string number = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_WPONDSPN_HEADER_004);
        InfoWndLbl infoNumber = new InfoWndLbl(number, DefsCol.UI, DEC_DIST_X, HEADER_X, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(infoNumber);

        // 1セルのサイズから行列数を単純計算
        int nSqCount = LOT_LIST_ROW;
        int nLimit = LOT_LIST_COL; // LOT_LIST_COL

        GVSPItemLotParts.E_MODE eMode = GVSPItemLotParts.E_MODE.NAME_ONLY;

        // childInfo match List
        System.Collections.Generic.List<GVSPItemLotParts> reqItemList = new System.Collections.Generic.List<GVSPItemLotParts>();
        //--- アイテム群を生成 ---
        GVCPPartsLotTable parentPara = this.GetParam<GVCPPartsLotTable>();
        S_RECV_LOT_PROB_DATA rLotProbData = parentPara.LOT_PROB_DATA;
        // 「現在の部品配置確率」で取ってきた時
        if (m_nLotPartMode == (int)GVSelItemLottery.E_LOT_PART_MODE.CHANGED)
        {
            S_UT_CHANGED_LOT_PROB wRevRareitytData = rLotProbData.GET_CHANGED_LOT_PROB();
            // Sums PROB per rarity rank. RANK is 1-based and indexes rank - 1, so every rank must
            // lie between 1 and 14.
            int[] sumeachrarity = new int[14];

            for(int i = 0; i < wRevRareitytData.RANK.Length; i++ )
            {
                sumeachrarity[wRevRareitytData.RANK[i] - 1] += wRevRareitytData.PROB[i];
            }

            for (int i = 0; i < wRevRareitytData.ID.Length; i++)
            {
                // Skips any item whose whole rank sums to zero.
                if (sumeachrarity[wRevRareitytData.RANK[i] - 1] == 0)
                {
                    continue;
                }
                int nId = wRevRareitytData.ID[i];
                int nType = wRevRareitytData.TYPE[i];
                float fDisplayProb = wRevRareitytData.PROB[i];

                // In changed mode, items with zero PROB are also dropped, and the shown value is
                // the item's own PROB divided by 100.
                if (fDisplayProb == 0)
                {
                    continue;
                }
                GVSPItemLotParts child = new GVSPItemLotParts(nId, nType, fDisplayProb / 100f, eMode);
                // Each entry is created disabled before it is handed to the grid.
                child.SetEnable(false);
                reqItemList.Add(child);
            }
        }
        else if (m_nLotPartMode == (int)GVSelItemLottery.E_LOT_PART_MODE.NORMAL)
        {
            S_UT_LOT_PROB wDefRareityData = rLotProbData.GET_LOT_PROB();
            int[] sumeachrarity = new int[14];
            for (int i = 0; i < wDefRareityData.RANK.Length; i++)
            {
                sumeachrarity[wDefRareityData.RANK[i] - 1] += wDefRareityData.PROB[i];
            }

            for (int i = 0; i < wDefRareityData.ID.Length; i++)
            {
                // This skip also keeps the division below from dividing by a zero rank sum.
                if (sumeachrarity[wDefRareityData.RANK[i] - 1] == 0)
                {
                    continue;
                }

                int nId = wDefRareityData.ID[i];
                int nType = wDefRareityData.TYPE[i];
                // The item's share of its rank is scaled to the rank's total: PROB ×
                // TOTAL_PROB[rank] / rank sum, computed in integer arithmetic before the float
                // assignment. For example, 3 × 2000 / 10 = 600 is shown as 6.00, and 1 × 1000 / 3
                // truncates to 333. Zero-PROB items are kept here and show 0.
                float fDisplayProb = wDefRareityData.PROB[i] * wDefRareityData.TOTAL_PROB[(wDefRareityData.RANK[i] - 1)] / sumeachrarity[wDefRareityData.RANK[i] - 1];
              
                GVSPItemLotParts child = new GVSPItemLotParts(nId, nType, fDisplayProb / 100f, eMode);
                child.SetEnable(false);
                reqItemList.Add(child);
            }
        }

       

        // 一覧の表示
        int nCount = reqItemList.Count;
        InfoWnd childInfo = new InfoWnd(
            ID_WND_LIST,
            X_LIST, Y_LIST,
            GVChildGridLotParts.CalcWidth(nLimit, nSqCount, nCount, eMode),
            GVChildGridLotParts.CalcHeight(nSqCount, nLimit, nLimit, eMode),
            this);
        GVSPGridLotParts spGridLot = new GVSPGridLotParts(nLimit, nLimit, nSqCount, nCount, reqItemList, eMode);
        childInfo.PARAM = spGridLot;
        MgrWnd.CreateWindow<GVChildGridLotParts>(childInfo);
    }

    /// <summary>
    ///   ソート比較
    /// </summary>
    /// <param name="nA">回数一致率</param>
    /// <param name="nB">回数一致率</param>
    /// <returns>int</returns>
    protected static int CompareExPrint(int nA, int nB)
    {
        // 大きい順でソート
        return nB - nA;
    }

    /// <summary>
    ///   「閉じる」ボタンの作成
    /// </summary>
    protected void MakeCloseBtn()
    {
        const int w_btn = 57;
        const int h_btn = 60;
        // Integer halves (57 / 2 = 28, 60 / 2 = 30) place the button centred on this window's
        // origin corner, at (-28, -30).
        const int x_btn = 0 - w_btn / 2;
        const int y_btn = 0 - h_btn / 2;
        MgrWnd.CreateBtn(new IWBtnBtnR(ID_BTN_CLOSE, (int)E_SYS_BTN.CLOSE,
            x_btn, y_btn, w_btn, h_btn, this) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE });
    }

    /// <summary>
    ///   「閉じる」ボタンのコマンド
    /// </summary>
    /// <param name="_type">ButtonType</param>
    /// <param name="_param">ボタンのイベント引数</param>
    /// <returns>bool</returns>
    protected bool FUNC_BTN_CLOSE(int _type, object _param)
    {
        // Only _type 0 acts, closing the modal. Any other value returns false as unhandled.
        if (_type == 0)
        {
            // 自分のモーダルウィンドウとして働いてる
            MgrWnd.CloseModal(true);
            return true;
        }
        return false;
    }

    /// <summary>
    ///   表示切り替えボタンのコマンド
    /// </summary>
    /// <param name="_type">ButtonType</param>
    /// <param name="_param">ボタンのイベント引数</param>
    /// <returns>bool</returns>
    protected bool FUNC_BTN_DETAIL(int _type, object _param)
    {
        if (_type == 0)
        {
            // Only the left panel is rebuilt. The item grid from MakeLotList stays as it is.
            m_bDispLotPerRarity = !m_bDispLotPerRarity;
            MakeProbTable();
            return true;
        }
        return false;
    }
}
