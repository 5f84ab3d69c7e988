/*
 * Shows a chart's rewards (fame, silver, gem and up to two items) as a child window that can be
 * placed at any position over a parent. Create removes any window with the same ID, stores the
 * chart ID as the window parameter, raises the window's Z one above the parent's highest, creates
 * it, then moves it to the given point. OnCreate reads that parameter back as the chart ID and
 * builds a background window of the fixed size. It then builds the labels and item entries on that
 * background and places them through m_Sizer. CalcWidth and CalcHeight are shared by Create and
 * OnCreate, so the window and its background always have the same size.
 */
using UnityEngine;


public class GVChildChartMissionReward : ChildBase
{
    public GVChildChartMissionReward()
    {

    }

    // Use this for initialization
    public void Start()
    {
        base.Start();

    }

    // Update is called once per frame
    public void Update()
    {
        base.Update();

    }

    public override void OnCreate()
    {
        base.OnCreate();

        // The window parameter is the chart ID passed in by Create.
        int id = (int)INIT_INFO.PARAM;

        // Every label below reads from this chart record: the three reward values, the two item
        // IDs and the two item counts.
        S_FIX_CHART wk_chart = MgrGVFix.FindDataChart(id);

        //　親サイズを計算　描画前にサイズを知る

        InfoWndC infoWnd = new InfoWndC(MgrWnd.GetNewWindowID(), 0, 0, CalcWidth(), CalcHeight(), this);
        // The background is created right away because the labels that follow need it as their
        // parent.
        WndBase  baseWnd = MgrWnd.CreateWindow<WndBase>(infoWnd);

        InfoWndLbl missionRewardLbl = new InfoWndLbl(MgrGVFix.GetMes( E_SYS_MES.General_MSG_CAPROOM_MAP_MISSION_REWARD ), 
                                              DefsCol.UI, MgrSystem.FS_W16, baseWnd);

        //★報酬情報
        InfoWndLbl fameLbl = new InfoWndLbl(MgrGVFix.GetMes( E_SYS_MES.Info_INFO_FAME ), DefsCol.UI, MgrSystem.FS_W16, baseWnd);
        InfoWndLbl silverLbl = new InfoWndLbl(MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_GOLD ), DefsCol.UI, MgrSystem.FS_W16, baseWnd);
        InfoWndLbl jewelLbl = new InfoWndLbl(MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_GEM ), DefsCol.UI, MgrSystem.FS_W16, baseWnd);

        InfoWndLbl fameRLbl = new InfoWndLbl("" + wk_chart.REWARD_FAME, DefsCol.UI, MgrSystem.FS_W16, baseWnd);
        InfoWndLbl silverRLbl = new InfoWndLbl("" + wk_chart.REWARD_SILVER, DefsCol.UI, MgrSystem.FS_W16, baseWnd);
        InfoWndLbl jewelRLbl = new InfoWndLbl("" + wk_chart.REWARD_JEWEL, DefsCol.UI, MgrSystem.FS_W16, baseWnd);

        //ジェム(通貨)の画像ｓ
        IWIconSpr jewelIconSpr = new IWIconSpr( 47, baseWnd);

        //★報酬情報（アイテム情報）

        //　アイテム名
        S_FIX_ITEM wk_item01 = MgrGVFix.FindDataItem(wk_chart.REWARD_ITEM_ID[0]);
        // A reward slot with no item is left out of the layout; fame, silver, gem and the other
        // slot are still shown.
        InfoWnd objItem01 = null;
        InfoWndLbl item01Name = null;
        InfoWndLbl item01Num = null;
        if (wk_item01 != null) {
            //　報酬アイテム情報
            if (wk_item01.CATEGORY == (int)E_ITEM_KIND.SKILL_CARD) {
                // Unlike the mission window, item entries here get a 0x0 size and are left for the
                // sizer to place.
                objItem01 = new InfoWnd(0, 0, 0, 0, baseWnd);
                objItem01.PARAM = new GVWPFFace(wk_item01.IMAGE_ID, wk_item01.POWER, 0, 0, true);
            } else {
                objItem01 = new IWItemSpr(wk_item01.IMAGE_ID, 0, 0, baseWnd);
                objItem01.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true);
            }
            //　アイテム名
            item01Name = new InfoWndLbl(wk_item01.NAME, DefsCol.UI, MgrSystem.FS_W16, baseWnd);
            //　アイテム個数
            item01Num = new InfoWndLbl(wk_chart.REWARD_ITEM_NUM[0].ToString(), DefsCol.UI, MgrSystem.FS_W16, baseWnd);
        }

        //　アイテム名
        S_FIX_ITEM wk_item02 = MgrGVFix.FindDataItem(wk_chart.REWARD_ITEM_ID[1]);
        InfoWnd objItem02 = null;
        InfoWndLbl item02Name = null;
        InfoWndLbl item02Num = null;
        if (wk_item02 != null) {
            //　報酬アイテム情報
            if ( wk_item02.CATEGORY == (int)E_ITEM_KIND.SKILL_CARD ) {
                objItem02 = new InfoWnd( 0, 0, 0, 0, baseWnd);
                objItem02.PARAM = new GVWPFFace( wk_item02.IMAGE_ID, wk_item02.POWER, 0, 0,true);
            } else {
                objItem02 = new IWItemSpr(wk_item02.IMAGE_ID, 0, 0, baseWnd);
                objItem02.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true);
            }
            //　アイテム名
            item02Name = new InfoWndLbl(wk_item02.NAME, DefsCol.UI, MgrSystem.FS_W16, baseWnd);
            //　アイテム個数
            item02Num = new InfoWndLbl(wk_chart.REWARD_ITEM_NUM[1].ToString(), DefsCol.UI, MgrSystem.FS_W16, baseWnd);
        }

        // The layout is a column with a 16 top blank, then a heading row indented by 16. Below
        // that is a reward row with a left column for fame, silver and gem, a 220 blank, and a
        // right column for the two item slots.
        m_Sizer = new WndSizer();
        m_Sizer.BeginVertical();
        {
            m_Sizer.InsertFlexVBlank(16);
            m_Sizer.BeginHorizontal();
            {
                m_Sizer.InsertFlexHBlank(16);
                m_Sizer.Insert(WndLbl.CreateFunc, missionRewardLbl);
            }
            m_Sizer.EndHorizontal();
            m_Sizer.BeginVertical();
            {

                m_Sizer.BeginHorizontal();
                {
                    m_Sizer.BeginVertical();
                    m_Sizer.BeginHorizontal();
                    {
                        m_Sizer.InsertFlexR(WndLbl.CreateFunc, fameLbl, 112);
                        m_Sizer.InsertFlexR(WndLbl.CreateFunc, fameRLbl,184);
                    }
                    m_Sizer.EndHorizontal();
                    m_Sizer.BeginHorizontal();
                    {
                        m_Sizer.InsertFlexR(WndLbl.CreateFunc, silverLbl,112);
                        m_Sizer.InsertFlexR(WndLbl.CreateFunc, silverRLbl,184);
                    }
                    m_Sizer.EndHorizontal();
                    m_Sizer.BeginHorizontal();
                    {
                        // The nested column lets the -4 blank raise only the gem icon relative to
                        // its label.
                        m_Sizer.BeginVertical();
                        //　余白を挿入して、画像の高さを調整する
                        m_Sizer.InsertVBlank(-4);
                        m_Sizer.InsertFlexR(WndSprite.CreateFunc, jewelIconSpr, 44);
                        m_Sizer.EndVertical();
                        m_Sizer.InsertFlexR(WndLbl.CreateFunc, jewelLbl,112);
                        m_Sizer.InsertFlexR(WndLbl.CreateFunc, jewelRLbl,184);
                    }
                    m_Sizer.EndHorizontal();
                    m_Sizer.EndVertical();
                    m_Sizer.InsertFlexHBlank(220);
                    m_Sizer.BeginVertical();
                    m_Sizer.BeginHorizontal();
                    // An empty slot still gets its Begin/End pair, so the nesting stays balanced
                    // whether or not the item exists.
                    if (wk_item01 != null)
                    {
                        // The create function must match the PARAM type chosen above for the
                        // item's category.
                        if(wk_item01.CATEGORY == (int)E_ITEM_KIND.SKILL_CARD){
                            m_Sizer.Insert(GVWndFFace.CreateFunc, objItem01);
                        }else{
                            m_Sizer.Insert(GVWndFStill.CreateFunc, objItem01);
                        }
                        m_Sizer.BeginVertical();
                        {
                            m_Sizer.Insert(WndLbl.CreateFunc, item01Name);
                            m_Sizer.Insert(WndLbl.CreateFunc, item01Num);
                        }
                        m_Sizer.EndVertical();
                    }
                    m_Sizer.EndHorizontal();
                    m_Sizer.BeginHorizontal();
                    if (wk_item02 != null)
                    {
                        if(wk_item02.CATEGORY == (int)E_ITEM_KIND.SKILL_CARD){
                            m_Sizer.Insert(GVWndFFace.CreateFunc, objItem02);
                        }else{
                            m_Sizer.Insert(GVWndFStill.CreateFunc, objItem02);
                        }
                        m_Sizer.BeginVertical();
                        {
                            m_Sizer.Insert(WndLbl.CreateFunc, item02Name);
                            m_Sizer.Insert(WndLbl.CreateFunc, item02Num);
                        }
                        m_Sizer.EndVertical();
                    }
                    m_Sizer.EndHorizontal();
                    m_Sizer.EndVertical();
                }
                m_Sizer.EndHorizontal();
            }
            m_Sizer.EndVertical();
        }
        m_Sizer.EndVertical();
        // The sizer is created only after the outermost vertical is closed.
        m_Sizer.Create(0, 0);
    }

    //　幅と高さはこのとおり定義すること
    public static int CalcWidth()
    {
        // Create also uses this 600x230 size, so the background built in OnCreate fills the window
        // exactly.
        return 600;
    }
    public static int CalcHeight()
    {
        return 230;
    }

    public static GVChildChartMissionReward Create(int nWinID, WndBase parent, int nChartID, int nX, int nY)
    {
        // Any window already using this ID is destroyed first, so repeated calls replace the
        // window instead of stacking copies.
        MgrWnd.FindDestroy(nWinID);

        int nWidth = CalcWidth();
        int nHeight = CalcHeight();

        InfoWndC infoWnd = new InfoWndC(nWinID, 0, 0, nWidth, nHeight, parent );
        // OnCreate casts this value back to int, so it must be the chart ID.
        infoWnd.PARAM = nChartID;
        //　自分よりZが高いウィンドウのZをひとつ高くし、Zを一段上にすることで、他のウィンドウが
        //　被った時に消えたりしないように補正。　※気づかなかった・・・
        int nZ = parent.GetHighestZ();
        // Taking the highest Z among the parent's windows and adding one puts this window on top,
        // for example a highest Z of 5 gives 6.
        infoWnd.Z = nZ + 1;
        // MANUAL child type; the window is then positioned explicitly by MoveTo below.
        infoWnd.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;

        // The window is created at 0,0 and then moved to nX,nY, so the final position comes only
        // from the MoveTo call.
        GVChildChartMissionReward childWnd = MgrWnd.CreateWindow<GVChildChartMissionReward>(infoWnd);
        childWnd.MoveTo(new Vector2(nX, nY));

        return childWnd;
    }
}
