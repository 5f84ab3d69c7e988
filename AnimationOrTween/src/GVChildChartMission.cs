/*
 * Builds a child window that shows one chart's mission: the sea name, the objective text, up to
 * six target rows, and the fame, silver, gem and item rewards, with a confirm button that closes
 * it. OnCreate reads the chart ID and per-target results from the window parameter, then looks up
 * the chart, its sea and each target's name in the fixed data. The title and sea name are created
 * on the window itself. Every other element is first built as an info object parented to an inner
 * frame window, then placed through m_Sizer. The sizer is created only after all Begin/End pairs
 * are closed, and the confirm button's ID is bound to FUNC_BTN_CLOSE last.
 */
using UnityEngine;


public class GVChildChartMission : ChildBase
{
    /// <summary>
    /// The layout loop always inserts this many target rows, so unused slots still take up vertical
    /// space as blank rows.
    /// </summary>
    const int MAX_TARGET_NUM = 6;

    //　コントロールＩＤ
    int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();

    public GVChildChartMission()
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

        // The parameter supplies the chart ID and TARGET_RESULT, which holds one result value per
        // target and decides whether that row gets a check icon.
        GVCPChartMission param = GetParam<GVCPChartMission>();

        // The chart record drives everything below: the sea map, the subject type, the target IDs,
        // the identify number and the rewards.
        S_FIX_CHART wk_chart = MgrGVFix.FindDataChart(param.CHART_ID);

        //海図
        S_FIX_SEA wk_sea = MgrGVFix.FindDataSea(wk_chart.SEAMAP_ID);

        //航海種別
        int wk_sub_type = wk_chart.SUBJECT_TYPE;

        //海図/発見地
        InfoWndLbl objSeaLbl = new InfoWndLbl(MgrGVFix.GetMes( E_SYS_MES.General_MSG_CAPROOM_MAP_MISSION_TITLE ),
                                              DefsCol.UI, 54, 29, MgrSystem.FS_W16, this);
        // The title is created directly at a fixed position on this window, outside the sizer, so
        // later layout changes do not move it.
        WndLbl.CreateFunc(objSeaLbl);

        //海図名前
        string sea_name = wk_sea.NAME;
        // Identify 101 shows the bare sea name; any other value is appended to it as a number,
        // e.g. 102 gives the name followed by "102".
        if (wk_chart.IDENTIFY != 101) {
            sea_name += wk_chart.IDENTIFY;
        }
        InfoWndLbl objLabel = new InfoWndLbl(sea_name,
                                            DefsCol.UI, 254, 24, MgrSystem.FS_W20, this);
        WndLbl.CreateFunc(objLabel);


        string wk_path = MgrWnd.Inst.PATH_FRAME_CHILD;
        // The 585x440 frame at 52,59 sits inside this window's 687x571 size, since 52+585=637 and
        // 59+440=499. The labels built after this point use it as their parent instead of this
        // window.
        InfoWnd infoFrame = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, wk_path, 52, 59, 585, 440, this);
        infoFrame.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
        WndBase infoFrm = MgrWnd.CreateWindow<WndBase>(infoFrame);


        //【目標】
        InfoWndLbl missionLbl = new InfoWndLbl(MgrGVFix.GetMes( E_SYS_MES.General_MSG_CAPROOM_MAP_MISSION_CONDITION ),
                                              DefsCol.UI, MgrSystem.FS_W16, infoFrm);

        //XXXを調査せよ or XXXを購入せよ or XXXが沸きますよ　
        InfoWndLbl subLbl = new InfoWndLbl(MgrGVFix.GetMes((E_SYS_MES)(3088 + wk_sub_type - 1)),
                                              DefsCol.UI, MgrSystem.FS_W16, infoFrm);
        // subLbl is later inserted with GVWndTextArea.CreateFunc, so it needs this GVWPTextArea
        // parameter rather than a plain label setup.
        int Spaces = 25;
        subLbl.PARAM = new GVWPTextArea(Spaces, -20); 


        //詳細
        IWIconSpr[] arCheck = new IWIconSpr[MAX_TARGET_NUM];
        // Slots that are never filled stay null, and the layout loop skips them while still
        // inserting the row's spacing.
        InfoWndLbl[] arLbl = new InfoWndLbl[MAX_TARGET_NUM];

        //　金、宝石は詳細表示なし
        if (wk_sub_type != (int)E_WORLD_CHART_SUBJECT_TYPE.ENEMY_DEFEAT && wk_sub_type != (int)E_WORLD_CHART_SUBJECT_TYPE.SEA_DOMINATION &&
            wk_sub_type != (int)E_WORLD_CHART_SUBJECT_TYPE.ENEMY_DEFEAT_2 && wk_sub_type != (int)E_WORLD_CHART_SUBJECT_TYPE.SEA_DOMINATION_2)
        {          
            // Rows are indexed by TARGET_RESULT, but arCheck and arLbl only hold MAX_TARGET_NUM
            // (6) entries, and SUBJECT_TARGET is read at the same index.
            for (int i = 0; i < param.TARGET_RESULT.Length; i++) {
                //　達成で「表示状態」に更新する
                if (param.TARGET_RESULT[i] > 0) {
                    // A row whose result is above zero gets a check icon. A row with zero still
                    // gets its label, just without the icon.
                    arCheck[i] = new IWIconSpr(60, 0, 0,21,23, infoFrm);
                }

                //　目的毎の名前取得
                string target_name = string.Empty;
                // Subject types not listed here still get a row, but with an empty label.
                switch( (E_WORLD_CHART_SUBJECT_TYPE)wk_sub_type ) {
                case E_WORLD_CHART_SUBJECT_TYPE.DIG_LEVEL:          //遺跡発掘
                    // What SUBJECT_TARGET[i] identifies depends on the subject type. It is a ruin
                    // base here, a discovery, point, idle or quest ID in the other cases.
                    S_FIX_RUIN_BASE wk_ruin = MgrGVFix.FindDataRuinBase(wk_chart.SUBJECT_TARGET[i]);
                    target_name = wk_ruin.NAME;
                    break;
                case E_WORLD_CHART_SUBJECT_TYPE.ITEM:               //アイテム
                    S_FIX_DISCOVERY wk_discovery = MgrGVFix.FindDataDiscovery(wk_chart.SUBJECT_TARGET[i]);
                    target_name = wk_discovery.NAME;
                    break;
                case E_WORLD_CHART_SUBJECT_TYPE.SPECIALTY_APPEAR:   //特産品出現
                    S_FIX_POINT wk_point = MgrGVFix.FindDataPoint( wk_chart.SUBJECT_TARGET[i]);
                    // A point holds no display name of its own, so its base record is looked up to
                    // supply the name.
                    S_FIX_POINT_BASE wk_point_base = MgrGVFix.FindDataPointBase(wk_point.POINT_BASE_ID);
                    // The specialty shown is always the third SPECIALITY_ID entry of the point.
                    S_FIX_TRADE_GOODS trade_goods = MgrGVFix.FindDataTradeGoods(wk_point.SPECIALITY_ID[2]);
                    // The label joins the base name, the connective message and the goods name,
                    // for example port name + "of" message + goods name.
                    target_name = wk_point_base.NAME + MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_OF) + trade_goods.NAME;

                    break;
                case E_WORLD_CHART_SUBJECT_TYPE.CITY_MAX:           //地方特化
                case E_WORLD_CHART_SUBJECT_TYPE.CITY_MAX_2:          //キャプの都市を特化
                    // City subjects show only the base name of the target point, with no goods or
                    // extra text.
                    S_FIX_POINT wk_city_point = MgrGVFix.FindDataPoint(wk_chart.SUBJECT_TARGET[i]);
                    S_FIX_POINT_BASE wk_city_pb = MgrGVFix.FindDataPointBase(wk_city_point.POINT_BASE_ID);
                    target_name = wk_city_pb.NAME;
                    break;
                case E_WORLD_CHART_SUBJECT_TYPE.IDLE_MAX:
                    S_FIX_IDLE wk_idle = MgrGVFix.FindDataIdle( wk_chart.SUBJECT_TARGET[i]);
                    S_FIX_POINT_BASE point_base = MgrGVFix.FindDataPointBase( wk_idle.PORT_ID );
                      // The two names are passed as format arguments to the addition message
                      // rather than concatenated here. Note that PORT_ID is read as a point base
                      // ID in this case.
                      target_name = MgrGVFix.GetMes( E_SYS_MES.General_MSG_CAPROOM_MAP_MISSION_ADDITION_G, wk_idle.NAME, point_base.NAME );
                    break;
                // クエスト系
                // 探索クエスト
                case E_WORLD_CHART_SUBJECT_TYPE.SPECIAL_QUEST:
                    S_FIX_QUEST wk_quest = MgrGVFix.FindDataQuest(wk_chart.SUBJECT_TARGET[i]);
                    // Here the quest's PORT_ID is looked up as a point, not as a point base, and
                    // the name then comes from GetBaseName.
                    S_FIX_POINT wk_port = MgrGVFix.FindDataPoint(wk_quest.PORT_ID);

					// The port name and the quest name go on two lines, and the quest name is
					// indented by two spaces.
					target_name = wk_port.GetBaseName() + "\n" + "  " + wk_quest.QUEST_NAME;
                    break;
                }
                // A label is created for every index the loop visits, even when target_name stayed
                // empty.
                arLbl[i] = new InfoWndLbl(target_name,
                                             DefsCol.UI, MgrSystem.FS_W16, infoFrm);
            }
        }
        //拿点数対応
        else if ( wk_sub_type == (int)E_WORLD_CHART_SUBJECT_TYPE.ENEMY_DEFEAT || wk_sub_type == (int)E_WORLD_CHART_SUBJECT_TYPE.ENEMY_DEFEAT_2  ) {
            //　拿点済みを調べる
            int nCount = 0;
            // Only results equal to CLEAR are counted; for example, results {CLEAR, 0, CLEAR}
            // display a count of 2.
            for (int i = 0; i < param.TARGET_RESULT.Length; i++) {
                // Only a result of exactly 1 counts, so a result of 2 raises no count here.
                if (param.TARGET_RESULT[i] == 1) {
                    nCount++;
                }
            }

            // Only row 0 is used in this branch, with the count formatted into the message. The
            // other five rows stay blank.
            arLbl[0] = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.General_MSG_CAPROOM_MAP_MISSION_ADDITION_C, nCount.ToString() ),
                                        DefsCol.UI, MgrSystem.FS_W16, infoFrm );
        }
        //　★報酬部分

        InfoWndLbl mission_reward = new InfoWndLbl(MgrGVFix.GetMes( E_SYS_MES.General_MSG_CAPROOM_MAP_MISSION_REWARD ),
                                                        DefsCol.UI, MgrSystem.FS_W16, infoFrm);

        InfoWndLbl fameLbl = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_FAME), DefsCol.UI, MgrSystem.FS_W16, infoFrm);
        InfoWndLbl silverLbl = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_GOLD) , DefsCol.UI, MgrSystem.FS_W16, infoFrm);
        InfoWndLbl jewelLbl = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_GEM), DefsCol.UI, MgrSystem.FS_W16, infoFrm);

        // Concatenating with "" turns each reward number into its decimal text, for example 500
        // becomes "500".
        InfoWndLbl fameRLbl = new InfoWndLbl("" + wk_chart.REWARD_FAME, DefsCol.UI, MgrSystem.FS_W16, infoFrm);
        InfoWndLbl silverRLbl = new InfoWndLbl("" + wk_chart.REWARD_SILVER, DefsCol.UI, MgrSystem.FS_W16, infoFrm);
        InfoWndLbl jewelRLbl = new InfoWndLbl("" + wk_chart.REWARD_JEWEL, DefsCol.UI, MgrSystem.FS_W16, infoFrm);

        //ジェム(通貨)の画像ｓ
        IWIconSpr jewelIconSpr = new IWIconSpr(47, 0, 0, 30, 30, infoFrm);


        //★報酬情報（アイテム情報）

        //　アイテム名
        S_FIX_ITEM wk_item01 = MgrGVFix.FindDataItem(wk_chart.REWARD_ITEM_ID[0]);
        // A reward slot with no item is left out of the layout; fame, silver, gem, the other slot
        // and the close button are still built.
        InfoWnd objItem01 = null;
        InfoWndLbl item01Name = null;
        InfoWndLbl item01Num = null;
        if (wk_item01 != null) {
            //　報酬アイテム情報
            if (wk_item01.CATEGORY == (int)E_ITEM_KIND.SKILL_CARD) {
                // A skill card is shown as a face through a plain 64x64 info window carrying
                // GVWPFFace with the image and power. Any other item uses an item sprite with an
                // unframed still parameter.
                objItem01 = new InfoWnd(0, 0, 64, 64, infoFrm);
                objItem01.PARAM = new GVWPFFace(wk_item01.IMAGE_ID, wk_item01.POWER, 0, 0,true);
            } else {
                objItem01 = new IWItemSpr(wk_item01.IMAGE_ID, 0, 0, 64, 64, infoFrm);
                objItem01.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true);
            }
            //　アイテム名
            item01Name = new InfoWndLbl(wk_item01.SHORT_NAME, DefsCol.UI, MgrSystem.FS_W16, infoFrm);
            //　アイテム個数
            item01Num = new InfoWndLbl(wk_chart.REWARD_ITEM_NUM[0].ToString(), DefsCol.UI, MgrSystem.FS_W16, infoFrm);
        }

        //　アイテム名
        S_FIX_ITEM wk_item02 = MgrGVFix.FindDataItem(wk_chart.REWARD_ITEM_ID[1]);
        InfoWnd objItem02 = null;
        InfoWndLbl item02Name = null;
        InfoWndLbl item02Num = null;
        if (wk_item02 != null) {
            //　報酬アイテム情報
            if ( wk_item02.CATEGORY == (int)E_ITEM_KIND.SKILL_CARD ) {
                objItem02 = new InfoWnd(0, 0, 64, 64, infoFrm);
                objItem02.PARAM = new GVWPFFace(wk_item02.IMAGE_ID, wk_item02.POWER, 0, 0,true);
            } else {
                objItem02 = new IWItemSpr(wk_item02.IMAGE_ID, 0, 0, 64, 64, infoFrm);
                objItem02.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true);
            }
            //　アイテム名
            item02Name = new InfoWndLbl(wk_item02.SHORT_NAME, DefsCol.UI, MgrSystem.FS_W16, infoFrm);
            //　アイテム個数
            item02Num = new InfoWndLbl(wk_chart.REWARD_ITEM_NUM[1].ToString(), DefsCol.UI, MgrSystem.FS_W16, infoFrm);
        }

        
        // The horizontal rule is 545 wide, which is narrower than the 585 frame it is parented to.
        InfoWndLine hLine = new InfoWndLine(545, 10, infoFrm);

        int nPoint = 0;

        // Item, ruin, specialty and city subjects start their target rows 70 below the heading;
        // all other subjects start at 120.
        switch ((E_WORLD_CHART_SUBJECT_TYPE)wk_sub_type) {
        case E_WORLD_CHART_SUBJECT_TYPE.DIG_LEVEL:
        case E_WORLD_CHART_SUBJECT_TYPE.ITEM:
        case E_WORLD_CHART_SUBJECT_TYPE.SPECIALTY_APPEAR:
        case E_WORLD_CHART_SUBJECT_TYPE.CITY_MAX:
        case E_WORLD_CHART_SUBJECT_TYPE.CITY_MAX_2:
            nPoint = 70;
            break;
        default:
            nPoint = 120;
            break;
        }

        // The layout is an outer row with a 20 left margin holding one column. That column holds
        // the headings, six target rows, the rule, the reward heading and then the reward block.
        m_Sizer = new WndSizer();
        m_Sizer.BeginHorizontal();
        {
            m_Sizer.InsertFlexHBlank(20);//この間隔でWndが行く
            m_Sizer.BeginVertical();
            {
                m_Sizer.InsertFlexVBlank(10);
                {
                    // Insert takes the info object built earlier together with the create function
                    // that matches its type. The window is made when the sizer is created, not
                    // here.
                    m_Sizer.Insert(WndLbl.CreateFunc, missionLbl);
                }
                m_Sizer.InsertVBlank(14);
                {
                    m_Sizer.Insert(GVWndTextArea.CreateFunc, subLbl);
                }
                for (int i = 0; i < MAX_TARGET_NUM; i++)
                {
                    // Each target row sits 25 lower than the one before: with nPoint 70, rows fall
                    // at 70, 95, ... 195.
                    m_Sizer.InsertFlexVBlank(nPoint + 25 * i);//この間隔でWndが行く
                    m_Sizer.BeginHorizontal();
                    {   
                        // Each target row has a 37 blank before the check icon and a 60 blank
                        // before the label. Because the icon is skipped when null, unchecked rows
                        // lose only the icon, not the spacing.
                        m_Sizer.InsertFlexHBlank((int)37);//この間隔でWndが行く
                        if (arCheck[i] != null) {
                            m_Sizer.Insert(WndSprite.CreateFunc, arCheck[i]);
                        }
                        m_Sizer.InsertFlexHBlank((int)60);//この間隔でWndが行く
                        if (arLbl[i] != null)
                        {
                            m_Sizer.Insert(WndLbl.CreateFunc, arLbl[i]);
                        }//×を〇に変えるやつの間隔　&、高さ
                    }
                    m_Sizer.EndHorizontal();
                }
                // The rule and the reward heading use fixed offsets of 225 and 245, so they assume
                // target rows end before that point.
                m_Sizer.InsertFlexVBlank(225);
                {
                    m_Sizer.Insert(GVWndHLine.CreateFunc, hLine);
                }
                m_Sizer.InsertFlexVBlank(245);
                {
                    m_Sizer.Insert(WndLbl.CreateFunc, mission_reward);
                }
                m_Sizer.BeginHorizontal();
                {
                    // The reward block has a left column of three rows for fame, silver and gem, a
                    // 250 blank, and a right column with one row per item slot.
                    m_Sizer.BeginVertical();
                    m_Sizer.BeginHorizontal();
                    {
                        m_Sizer.InsertFlexR(WndLbl.CreateFunc, fameLbl,140);
                        m_Sizer.InsertFlexR(WndLbl.CreateFunc, fameRLbl,230);
                    }
                    m_Sizer.EndHorizontal();
                    m_Sizer.BeginHorizontal();
                    {
                        m_Sizer.InsertFlexR(WndLbl.CreateFunc, silverLbl, 140);
                        m_Sizer.InsertFlexR(WndLbl.CreateFunc, silverRLbl, 230);

                    }
                    m_Sizer.EndHorizontal();
                    m_Sizer.BeginHorizontal();
                    {
                        // The gem icon gets its own nested column so the -4 blank shifts only the
                        // icon, not the gem label and value beside it.
                        m_Sizer.BeginVertical();
                        //　余白を挿入して、画像の高さを調整する
                        m_Sizer.InsertVBlank(-4);
                        m_Sizer.InsertFlexR(WndSprite.CreateFunc, jewelIconSpr, 25);
                        m_Sizer.EndVertical();
                        m_Sizer.InsertFlexR(WndLbl.CreateFunc, jewelLbl, 140);
                        m_Sizer.InsertFlexR(WndLbl.CreateFunc, jewelRLbl, 230);
                    }
                    m_Sizer.EndHorizontal();

                    m_Sizer.EndVertical();
                    m_Sizer.InsertFlexHBlank(250);
                    m_Sizer.BeginVertical();
                    m_Sizer.BeginHorizontal();
                    // When a slot has no item, its Begin/End pair is still inserted empty, which
                    // keeps the sizer nesting balanced.
                    if (wk_item01 != null)
                    {
                        // The sizer create function must match the PARAM type set above, face for
                        // crew items and still image otherwise.
                        if (wk_item01.CATEGORY == (int)E_ITEM_KIND.SKILL_CARD)
                        {
                            m_Sizer.Insert(GVWndFFace.CreateFunc, objItem01);
                        }
                        else
                        {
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
                        if (wk_item02.CATEGORY == (int)E_ITEM_KIND.SKILL_CARD)
                        {
                            m_Sizer.Insert(GVWndFFace.CreateFunc, objItem02);
                        }
                        else
                        {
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
        m_Sizer.EndHorizontal();
        // Create is called once, after every Begin has its End. Inserting elements after this
        // point would not place them.
        m_Sizer.Create(0, 0);

        //　ＯＫボタン
        GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_CLOSE, 267, 513, 0, 0, this){ PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU,MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_CONFIRM))});



        // The confirm button was created with ID_BTN_CLOSE, so registering that same ID routes its
        // clicks to FUNC_BTN_CLOSE.
        RegCommand(ID_BTN_CLOSE, FUNC_BTN_CLOSE);
    }

    //　幅と高さはこのとおり定義すること
    public static int CalcWidth()
    {
        // The size is fixed at 687x571. The frame and the button at 267,513 are positioned inside
        // these bounds.
        return 687;
    }
    public static int CalcHeight()
    {
        return 571;
    }

    //　○×ボタン
    protected bool FUNC_BTN_CLOSE(int _type, object _param)
    {
        //　左クリック
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            // Only a COMMAND-type event closes the window. The window is destroyed first and then
            // LockDel is called, and true reports the event as handled.
            Destroy();
            MgrWnd.LockDel();
            return true;
        }
        // Any other command type leaves the window open and returns false.
        return false;
    }
    
}
