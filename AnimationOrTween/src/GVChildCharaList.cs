/*
 * Lists officer cards in a paged grid for several selection screens. The mode in its parameter
 * picks the source list, the filters and the item flag. OnCreate builds one page of items with
 * GetListData and creates a child grid sized for it; Refresh rebuilds the page after the page
 * number or sorting has been changed. GetListData walks the sorted source, drops cards that
 * CheckSkip rejects for the mode, and skips the items of earlier pages. It then fills up to 28
 * entries and pads the rest with disabled blanks. Grid clicks go to the parent, and
 * GetSelectedList collects the UIDs of checked items.
 */
using System.Collections.Generic;

public class GVChildCharaList : ChildBase
{
    private int ID_CHILD_GRID        = MgrWnd.GetNewWindowID();
    private const int NUM_COL        = 4;
    private const int NUM_ROW        = 3;

    private S_LIST_CARD.E_FILTER m_eFilter = S_LIST_CARD.E_FILTER.ALL;
    private S_LIST_CARD.E_SORTING m_eSorting = S_LIST_CARD.E_SORTING.LV_DES;

    /// <summary>
    /// Zero-based: page n starts at item MAX_PAGE_VIEW_NUM * n of the filtered list.
    /// </summary>
    private int m_nCurPageNum = 0;          // 現在のページ数
    private int m_nMaxPageViewNum = 0;      // 1ページの最大表示数
    /// <summary>
    /// After each GetListData it holds the number of items that passed the mode's filters on all
    /// pages, not just the current one.
    /// </summary>
    private int m_nCategoryCount = 0;       // カテゴリ数
    public int CUR_PAGE_NUM {
        get {return( m_nCurPageNum );}
        set {m_nCurPageNum = value;}
    }

    public int MAX_PAGE_VIEW_NUM {
        get {return( m_nMaxPageViewNum );}
        set {m_nMaxPageViewNum = value;}
    }

    public int CATEGORY_COUNT {
        get {return( m_nCategoryCount );}
        set {m_nCategoryCount = value;}
    }

    public GVChildCharaList(){}

    private void Start()
    {
        base.Start();
    }

    private void Update()
    {
        base.Update();
    }

    public override void OnCreate()
    {
        GVCPCharaList rParam = GetParam<GVCPCharaList>();
        m_eFilter = rParam.FILTER;
        m_eSorting = rParam.SORT;
        // Fixed at 28 items per page, which is seven full rows of four.
        m_nMaxPageViewNum = 28;

        List<GVSPItemOfficer> list = GetListData();

        int nColNum, nColMax, nRowNum;
        // Every mode returns NUM_COL for both column counts, so nColMax and nColNum are both 4
        // here.
        SetGridListNum(out nColMax, out nColNum, out nRowNum);
        int flag = GetFlag();
        // Number of item rows: the padded 28-item list over 4 columns gives 28 / 4 = 7.
        int gridMax = (int)UnityEngine.Mathf.CeilToInt((float)list.Count / (float)nColMax);

        int nWidth = GVChildGridOfficer.CalcWidth(nColMax, nRowNum,  gridMax, flag);
        int nHeight = GVChildGridOfficer.CalcHeight(nRowNum, nColMax,  nColNum, flag);
        //アルバムの時はスクロールバーがあるのでインフォで引く
        if( rParam.MODE == GVCPCharaList.E_MODE.ALBUM ){
            nHeight -= 52;
        }

        // The grid receives the item list itself, and GetSelectedList later reads it back from the
        // grid's init parameter.
        MgrWnd.CreateWindow<GVChildGridOfficer>(new InfoWnd(
            ID_CHILD_GRID,
            0,
            0,
            nWidth,
            nHeight,
            this
            ) {PARAM = new GVSPGridOfficer(nColMax, nColNum, nRowNum, gridMax, flag, list)}
        );

        RegCommand(ID_CHILD_GRID, FUNC_CHILD_GRID);
        base.OnCreate();
    }

    public void Refresh()
    {
        // Returns quietly when the grid has not been created yet.
        GVChildGridOfficer wnd = MgrWnd.Find(this.ID_CHILD_GRID) as GVChildGridOfficer;
        if (null == wnd) {
            return;
        }

        List<GVSPItemOfficer> list = GetListData();
        // The scroll goes back to the top so the rebuilt list is shown from its first row.
        wnd.SetVScrollPos(0.0f);
        wnd.Refresh(list);
    }

    /// <summary>
    /// Only stores the values; they take effect on the next GetListData, such as through Refresh.
    /// </summary>
    public void SetSorting(S_LIST_CARD.E_FILTER _filter,S_LIST_CARD.E_SORTING _sorting) {
        m_eFilter = _filter;
        m_eSorting = _sorting;
    }

    /** 送り出す艦娘を取得 */
    public List<S_INFO_UID> GetSelectedList()
    {
        List<S_INFO_UID> list = new List<S_INFO_UID>();
        GVChildGridOfficer gvGrid = MgrWnd.Find(ID_CHILD_GRID) as GVChildGridOfficer;
        // Reads the items passed at creation; an item counts as selected when its CHECK flag is
        // set.
        GVSPGridOfficer spGrid = gvGrid.INIT_INFO.PARAM as GVSPGridOfficer;

        foreach (GVSPItemOfficer wnd in spGrid.PARAM) {
            if (wnd.CHECK) {
                list.Add(new S_INFO_UID(wnd.UID));
            }
        }

        return list;
    }

    public static int CalcWidth()
    {
        // Sized for four by three small officer cells at font size 2.
        int nFontSize = 2;
        return GVWndOfficerSmall.CalcWidth(nFontSize) * NUM_COL;
    }

    public static int CalcHeight()
    {
        int nFontSize = 2;
        return GVWndOfficerSmall.CalcHeight(nFontSize) * NUM_ROW;
    }

    // データリスト取得
    protected List<GVSPItemOfficer> GetListData()
    {
        int nCntAll = 0;    // 全体で何番目か
        int nCnt = 0;       // カテゴリ開始位置から何番目か
        // Example: on page 1 nStartCnt is 28, so the first 28 eligible items are skipped, the next
        // 28 are added, and any later ones are only counted.
        int nStartCnt = MAX_PAGE_VIEW_NUM * CUR_PAGE_NUM;        // カテゴリ開始位置

        // Reset on each call, so it reflects only this pass over the source.
        m_nCategoryCount = 0;
        GVCPCharaList rParam = GetParam<GVCPCharaList>();
        List<GVSPItemOfficer> list = new List<GVSPItemOfficer>();
        int flag = GetFlag();

        if (rParam.MODE == GVCPCharaList.E_MODE.ALBUM) {
            List<S_INFO_ALBUM_OFFICER> tmpList = MgrGVPlayer.ALBUM_LIST.GetSortedOfficer(m_eFilter, m_eSorting);
            foreach (S_INFO_ALBUM_OFFICER item in tmpList) {
                if (PageBtnSkip(nStartCnt, nCntAll, ref nCnt)) continue;

                GVSPItemOfficer data = new GVSPItemOfficer(flag);
                data.SetAlbumData(item.GROUP_ID, item.AWAKE, item.HISTORY_QUEST_ID, true);
                // nCntAll is the item's position on this page, and integer division groups items
                // by rows of four. Item 5 is in row 1 and gets 0.4 more delay than row 0, on top
                // of DELAY_STD_TIME.
                data.SetDelay((float)(nCntAll / NUM_COL) * 0.4f + DELAY_STD_TIME);
                list.Add(data);

                PageBtnProcess(ref nCntAll);
            }
        }
        else if (rParam.MODE == GVCPCharaList.E_MODE.UR_SELECT) {
            List<S_FIX_KEYMAP_OFFICER> listUROfficer = new List<S_FIX_KEYMAP_OFFICER>();
            MgrGVFix.GetArrayKeyMapOfficer().GetSortedUROfficer(m_eSorting, ref listUROfficer);
            foreach (S_FIX_KEYMAP_OFFICER fixData in listUROfficer) {
                if (fixData != null) {
                    // Officers are listed only when their UR release flag is above zero and the
                    // player has opened them; null entries are skipped.
                    if (fixData.GetURReleaseFlag() <= 0) {
                        continue;
                    }
                    else {
                        if (MgrGVPlayer.KEYMAP_OFFICER.IsOpenUROfficer(fixData.OFFICER_ID)) {          // UR艦長獲得済み
                            if (PageBtnSkip(nStartCnt, nCntAll, ref nCnt)) continue;

                            GVSPItemOfficer data = new GVSPItemOfficer(flag);
                            data.SetRewardData(fixData.OFFICER_ID, 1);
                            data.SetDelay((float)(nCntAll / NUM_COL) * 0.4f + DELAY_STD_TIME);
                            list.Add(data);

                            PageBtnProcess(ref nCntAll);
                        }
                    }
                }
            }
        }
        else {
            // The source depends on the mode: COMMISION_ARRAY then HOMEBASE_ARRAY for the first
            // four modes, COMMISION_ARRAY alone for FIRING and SELECT_STOCK, and STOCK_ARRAY then
            // UR_KEYMAN_ARRAY for STOCK. Each array is sorted on its own before appending, so the
            // order holds only within each part.
            List<S_INFO_CARD> tmpList = null;
            switch (rParam.MODE)
            {
            case GVCPCharaList.E_MODE.COMMISSION:
            case GVCPCharaList.E_MODE.BRING:          // 人材調達の診療選択の同じ後で動作は同じだから
            case GVCPCharaList.E_MODE.UR_KEYMAN:
            case GVCPCharaList.E_MODE.UR_MATERIAL:// UR素材選択
                tmpList = S_LIST_CARD.GetSortedList(MgrGVPlayer.CARD_LIST.COMMISION_ARRAY ,m_eFilter, m_eSorting);
                tmpList.AddRange(S_LIST_CARD.GetSortedList(MgrGVPlayer.CARD_LIST.HOMEBASE_ARRAY, m_eFilter, m_eSorting));
                break;
            case GVCPCharaList.E_MODE.FIRING:
                tmpList = S_LIST_CARD.GetSortedList(MgrGVPlayer.CARD_LIST.COMMISION_ARRAY , m_eFilter, m_eSorting);
                break;
            case GVCPCharaList.E_MODE.ALBUM:
                break;
            case GVCPCharaList.E_MODE.STOCK:
                tmpList = S_LIST_CARD.GetSortedList(MgrGVPlayer.CARD_LIST.STOCK_ARRAY   , m_eFilter, m_eSorting);
                tmpList.AddRange(S_LIST_CARD.GetSortedList(MgrGVPlayer.CARD_LIST.UR_KEYMAN_ARRAY, m_eFilter, m_eSorting));
                break;
            case GVCPCharaList.E_MODE.SELECT_STOCK:
                tmpList = S_LIST_CARD.GetSortedList(MgrGVPlayer.CARD_LIST.COMMISION_ARRAY , m_eFilter, m_eSorting);
                break;
            }

            foreach(S_INFO_CARD rCard in tmpList)
            {
                if ( CheckSkip(rParam.MODE, rCard) )
                {
                    continue;
                }

                if ( PageBtnSkip( nStartCnt, nCntAll, ref nCnt ) ) continue;

                GVSPItemOfficer data = new GVSPItemOfficer(flag);
                data.SetCommissionData(rCard.UID, rCard.LV, rCard.ID, 0);
                data.SetDelay((float)(nCntAll / NUM_COL) * 0.4f + DELAY_STD_TIME);
                list.Add(data);

                // In STOCK mode a card with STATE 3 is still listed, but it is disabled and given
                // SetChangeBack(false).
                if (rParam.MODE == GVCPCharaList.E_MODE.STOCK && rCard.STATE == 3)
                {
                    data.SetChangeBack(false);
                    data.SetEnable(false);
                }

                PageBtnProcess(ref nCntAll);
            }
        }

        // 残りを埋める
        int tmp1, tmp2, tmp3;
        SetGridListNum(out tmp2, out tmp1, out tmp3);
        // Pads with disabled blank cells up to 28, so a page with fewer items still fills the
        // grid.
        for (int i = list.Count; i < MAX_PAGE_VIEW_NUM; i++)
        {
            GVSPItemOfficer data = new GVSPItemOfficer(flag);
            data.SetCommissionData(S_INFO_UID.ZERO, 0, 0, 0);
            data.SetEnable(false);
            list.Add(data);
        }

        // Then rounds up to a full row: 30 items over 4 columns would get 2 more, while 28 over 4
        // gets none.
        int surp = list.Count % tmp2;
        surp = surp == 0 ? 0 : tmp2 - surp;
        for (int i = 0; i < surp; i++)
        {
            GVSPItemOfficer data = new GVSPItemOfficer(flag);
            data.SetCommissionData(S_INFO_UID.ZERO, 0, 0, 0);
            data.SetEnable(false);
            list.Add(data);
        }


        return(list);
    }

    protected int GetFlag()
    {
        // Per-mode flag handed to every item and to the grid size calculation; BRING has no case
        // and gets 0.
        GVCPCharaList rParam = GetParam<GVCPCharaList>();
        int nFlag = 0;
        switch (rParam.MODE)
        {
            case GVCPCharaList.E_MODE.COMMISSION:nFlag = 18; break;
            case GVCPCharaList.E_MODE.FIRING:    nFlag = 274; break;
            case GVCPCharaList.E_MODE.ALBUM:     nFlag = 66; break;
            case GVCPCharaList.E_MODE.STOCK:     nFlag = 1048834; break;
            case GVCPCharaList.E_MODE.SELECT_STOCK: nFlag = 274; break;
            case GVCPCharaList.E_MODE.UR_MATERIAL:  nFlag = 18; break;
            case GVCPCharaList.E_MODE.UR_KEYMAN: nFlag = 18; break;
            case GVCPCharaList.E_MODE.UR_SELECT: nFlag = 4194306; break;
        }

        return nFlag;

    }

    /// <summary>
    /// Only clicks (the grid's selection, GRID_SELECT) are passed on to the parent, as GRID_SELECT,
    /// but every event is reported as handled.
    /// </summary>
    protected bool FUNC_CHILD_GRID(int _type, object _param)
    {
        if (_type == (int)E_COMMAND_TYPE.GRID_SELECT) {
            this.PostCommand(this.ID, (int)E_COMMAND_TYPE.GRID_SELECT, _param);
            return true;
        }

        return true;
    }

    // 1ページに何個乗るようにするか
    protected void SetGridListNum(out int _nColNum, out int _nColMax , out int _nRowNum)
    {
        GVCPCharaList rParam = GetParam<GVCPCharaList>();

        // Selection modes use NUM_ROW - 1 = 2 rows and ALBUM uses all 3. Modes without a case
        // (BRING, UR_KEYMAN, UR_MATERIAL) log an error and fall back to 3.
        switch (rParam.MODE) {
        case GVCPCharaList.E_MODE.COMMISSION:
        case GVCPCharaList.E_MODE.FIRING:
        case GVCPCharaList.E_MODE.STOCK:
        case GVCPCharaList.E_MODE.SELECT_STOCK:
        case GVCPCharaList.E_MODE.UR_SELECT:
            _nColNum = NUM_COL;
            _nColMax = NUM_COL;
            _nRowNum = NUM_ROW-1;
            break;
        case GVCPCharaList.E_MODE.ALBUM:
            _nColNum = NUM_COL;
            _nColMax = NUM_COL;
            _nRowNum = NUM_ROW;
            break;

        default:
            UnityEngine.Debug.LogError("Add case here ...");
            _nColNum = NUM_COL;
            _nColMax = NUM_COL;
            _nRowNum = NUM_ROW;
            break;
        }
    }

    /// <summary>
    /// Returns true to drop the card for the given mode; BRING and UR_KEYMAN match no branch and
    /// keep every card.
    /// </summary>
    protected bool CheckSkip(GVCPCharaList.E_MODE eMode, S_INFO_CARD rCard)
    {
        // ストックの一覧表示場面は該当データの全表示であって、選択+送り出すという選定場面ではないから
        if (eMode == GVCPCharaList.E_MODE.STOCK)
        {
            return false;
        }

        // 送り出す画面
        if (eMode == GVCPCharaList.E_MODE.COMMISSION)
        {
            //送り出し時にスキルカードを除外する/#60421
            if( rCard.IsSkillCard() ){
                return true;
            }
            //送り出し時にN艦を除外する/#60421
            if( rCard.IsNPCard() ){
                return true;
            }
            return false;
        }
        if (eMode == GVCPCharaList.E_MODE.FIRING) {
            if (MgrGVPlayer.FLEET.IsCaptain(rCard.UID)) {            // キャプテン
                return true;
            }
            else if (rCard.IS_LOCK) {                                // ロックしてる
                return true;
            }
            //送り出し時にスキルカードを除外する/#60571
            else if( rCard.IsSkillCard() ){
                return true;
            }
            //送り出し時にN艦を除外する/#60571
            else if( rCard.IsNPCard() ){
                return true;
            }
            else if (rCard.PRESET_FLAG > 0) {                        // プリセットにいる
                return true;
            }
            else if (rCard.GetRarity() <= 2 && rCard.LV == 1 && rCard.SKILL == 0) {      // 削除するレアリティ
                return false;
            }
            else {
                return true;
            }
        }
        else if (eMode == GVCPCharaList.E_MODE.SELECT_STOCK) {
            if (MgrGVPlayer.FLEET.IsCaptain(rCard.UID)) {            // キャプテン
                return true;
            }
            //送り出し時にスキルカードを除外する/#60571
            else if( rCard.IsSkillCard() ){
                return true;
            }
            //送り出し時にN艦を除外する/#60571
            else if( rCard.IsNPCard() ){
                return true;
            }
            else if (rCard.PRESET_FLAG > 0) {                        // プリセットにいる
                return true;
            }
        }
        //UR艦長戦力外作成中に戦力外の選択枠にダブらないようにその他の枠を表示　//#60573
        else if (eMode == GVCPCharaList.E_MODE.UR_SELECT) {
            return false;
        }

        //UR素材は星7のみ変更//#119651
        else if ( eMode == GVCPCharaList.E_MODE.UR_MATERIAL && rCard.GetRarity() < 7) {
            // Only cards of rarity 7 or higher reach the material list.
            return true;
        }

        // SELECT_STOCK cards that pass its exclusions, and UR_MATERIAL cards of rarity 7 or more,
        // end here and are kept.
        return false;
    }

    // ページ送りの為に飛ばす
    protected bool PageBtnSkip(int nStartIdx, int nCnt, ref int nStartCnt)
    {
        // nStartIdx is the page's first index, nCnt is the number of items already added, and
        // nStartCnt is the number already skipped. While fewer items than the page start have been
        // skipped, the item is skipped and counted. Once 28 items are added, later items are
        // skipped but still counted.
        if (nStartIdx > nStartCnt)
        {
            nStartCnt++;
            m_nCategoryCount++;
            return true;
        }
        else if (nCnt >= MAX_PAGE_VIEW_NUM)
        {
            m_nCategoryCount++;
            return true;
        }
        return false;
    }

    protected void PageBtnProcess(ref int nCnt)
    {
        // Counts an added item both in its page position and in the overall total.
        m_nCategoryCount++;
        nCnt++;
    }
}
