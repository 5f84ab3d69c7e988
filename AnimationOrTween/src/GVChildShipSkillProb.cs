/*
 * Shows the shipbuilder's skill probability table as a tabbed child window. At creation it builds
 * five header tabs, a close button and an explanation frame. It then turns the received
 * probability data into one item list per tab, stored in m_htShipSkill, and opens the current tab.
 * Opening a tab fills or reuses the list child window and rewrites the explanation; an empty or
 * missing list shows a warning instead. Tab buttons only record the new tab and set the invalidate
 * flag, and Rebuild later refreshes the header states and reopens the tab.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 造船士の設計確率表.
/// </summary>
public class GVChildShipSkillProb : ChildBase
{
    /// <summary>
    /// 遷移状態.
    /// </summary>
    public enum E_TRANSIT
    {
        /// <summary>
        /// Each value's integer is used as an index into CATEGORY_PROB and as an offset from the
        /// first category message, so the order of these values matters.
        /// </summary>
        SKILL_1,
        SKILL_2,
        SKILL_3,
        SKILL_CITY,
        SKILL_COVERAGE,
    }

    /// <summary>
    /// Top edge shared by all five header tabs.
    /// </summary>
    private const int HEADER_Y = 26;

    // ボタン小物のサイズ
    private const int HEADER_BTN_W = 130;
    private const int HEADER_BTN_H = 50;

    // ウィンドウサイズ.
    private const int X_FRAME = 43;
    private const int Y_FRAME = 82;
    private const int W_FRAME = 234;
    private const int H_FRAME = 360;

    // リストサイズ。
    private const int X_LIST = 288;
    private const int Y_LIST = 82;

    // テキスト表示位置
    private const int X_TEXT = 16;
    private const int Y_TEXT = 12;
    private const int STR_LEN = 10;

    // 警告文時表示用
    private const int STR_LEN_WARNING = 20;
    /// <summary>
    /// Number of rows the list child window is sized to show at once.
    /// </summary>
    private const int SHOW_CNT = 9;

    // 遷移状態.
    E_TRANSIT m_eTransit;
    // スキルデータ格納
    Dictionary<E_TRANSIT, List<GVSPItemShipSkillProb>> m_htShipSkill;

    // ウィンドウ ID
    private int ID_WND_CHILD_LIST = MgrWnd.GetNewWindowID();
    // ヘッダーボタンの X 座標
    private int[] HEADER_X = new int[] { 38, 171, 304, 437, 570 };
    /// <summary>
    /// Window IDs are taken from MgrWnd in the field initializers, so each instance gets its own
    /// fresh set of IDs when it is constructed.
    /// </summary>
    private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();
    private int ID_BTN_SKILL_1 = MgrWnd.GetNewWindowID();
    private int ID_BTN_SKILL_2 = MgrWnd.GetNewWindowID();
    private int ID_BTN_SKILL_3 = MgrWnd.GetNewWindowID();
    private int ID_BTN_SKILL_CITY = MgrWnd.GetNewWindowID();
    private int ID_BTN_SKILL_COVERAGE = MgrWnd.GetNewWindowID();
    private int ID_LBL_EXPLAIN = MgrWnd.GetNewWindowID();
    private int ID_LBL_WARNING = MgrWnd.GetNewWindowID();

    /// <summary>
    /// 初期化.
    /// </summary>
    public GVChildShipSkillProb()
    {
    }

    /// <summary>
    /// 初期化.
    /// </summary>
    private void Start()
    {
        base.Start();
    }

    /// <summary>
    /// 更新.
    /// </summary>
    private void Update()
    {
        base.Update();
    }
    #region コールバック

    /// <summary>
    /// 作成.
    /// </summary>
    public override void OnCreate()
    {
        // MakeBaseData must run before OpenTransit, because MakeList reads m_htShipSkill.
        // m_eTransit still holds its default, SKILL_1, at this point.
        MakeCommonHeader();
        MakeParts();
        MakeBaseData();
        RegCommand(ID_BTN_SKILL_1, new CmdTable(FUNC_BTN_SKILL_1));
        RegCommand(ID_BTN_SKILL_2, new CmdTable(FUNC_BTN_SKILL_2));
        RegCommand(ID_BTN_SKILL_3, new CmdTable(FUNC_BTN_SKILL_3));
        RegCommand(ID_BTN_SKILL_CITY, new CmdTable(FUNC_BTN_SKILL_CITY));
        RegCommand(ID_BTN_SKILL_COVERAGE, new CmdTable(FUNC_BTN_SKILL_COVERAGE));
        RegCommand(ID_BTN_CLOSE, new CmdTable(FUNC_BTN_CLOSE));
        OpenTransit(m_eTransit);
        base.OnCreate();
    }

    /// <summary>
    /// 作りなおす.
    /// </summary>
    public override void Rebuild()
    {
        // The dictionary is not rebuilt here. The header and the list are refreshed from the data
        // collected in OnCreate, using whatever tab ChangeTransit last stored.
        base.Rebuild();
        MakeCommonHeader();
        OpenTransit(m_eTransit);
    }
    #endregion // コールバック


    #region 生成メソッド
    /// <summary>
    /// ウィンドウサイズを計算.
    /// </summary>
    /// <returns></returns>
    public static int CalcWidth()
    {
        // 288 * 2 + 44 * 2 + 33 * 2
        return 741;
    }

    /// <summary>
    /// ウィンドウサイズを計算.
    /// </summary>
    /// <returns></returns>
    public static int CalcHeight()
    {
        // 360 + 41 * 3 + 12 * 2
        return 495;
    }
    #endregion // 生成メソッド

    /// <summary>
    /// 拡張想定かどうか.
    /// </summary>
    public static bool IsEnableCityLevel()
    {
        // Returns true only when the city level at the fleet's current point is 15 or higher.
        S_INFO_POINT_BASE point = MgrGVPlayer.POINT_BASE_LIST.FindFromPoint(MgrGVPlayer.FLEET.POINT_ID);
        if (15 > point.CITY_LV) { return false; }
        return true;
    }
    /// <summary>
    /// スキルを拡張するか
    /// </summary>
    public static bool IsEnableSetShipSkill(int nShipKind)
    {
        // 15 lv 未満ではスキル無し
        if (false == IsEnableCityLevel()) { return false; }

        // 船種データ
        S_FIX_SHIP_BASE ship_base = MgrGVFix.FindDataShipBase(nShipKind);
        // A ship kind is eligible only if the city-level check passes, its base data exists and
        // its SIZE is at least 2.
        if (null == ship_base) { return false; }

        // 艦種 = 海防艦以下であり
        if (2 > ship_base.SIZE) { return false; }

        return true;
    }

    protected void MakeCommonHeader()
    {
        // nIndex picks each tab's x from HEADER_X. The entries step by 133, which is the 130-pixel
        // tab width plus 3 pixels of gap.
        int nIndex = 0;

        // Each tab is found by ID and created only if it is missing, so a Rebuild reuses the
        // existing buttons and just resets their selected or normal state.
        GVWndComBtn btn_Skill1 = MgrWnd.Find<GVWndComBtn>(ID_BTN_SKILL_1);
        if (btn_Skill1 == null)
        {
            string strMes = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_REBUILD_PROBMENU_01);
            InfoWnd info = new InfoWnd(ID_BTN_SKILL_1, HEADER_X[nIndex], HEADER_Y, 0, 0, this);
            GVWPComBtn param = new GVWPComBtn(E_SYS_BTN.GENERIC_TAB, strMes);
            param.SetSize(HEADER_BTN_W, HEADER_BTN_H);
            info.PARAM = param;
            btn_Skill1 = GVWndComBtn.CreateFunc(info);
        }
        if (m_eTransit == E_TRANSIT.SKILL_1)
        {
            btn_Skill1.SetSelected();
        }
        else
        {
            btn_Skill1.SetNormal();
        }
        ++nIndex;

        GVWndComBtn btn_Skill2 = MgrWnd.Find<GVWndComBtn>(ID_BTN_SKILL_2);
        if (btn_Skill2 == null)
        {
            string strMes = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_REBUILD_PROBMENU_02);
            InfoWnd info = new InfoWnd(ID_BTN_SKILL_2, HEADER_X[nIndex], HEADER_Y, 0, 0, this);
            GVWPComBtn param = new GVWPComBtn(E_SYS_BTN.GENERIC_TAB, strMes);
            param.SetSize(HEADER_BTN_W, HEADER_BTN_H);
            info.PARAM = param;
            btn_Skill2 = GVWndComBtn.CreateFunc(info);
        }
        if (m_eTransit == E_TRANSIT.SKILL_2)
        {
            btn_Skill2.SetSelected();
        }
        else
        {
            btn_Skill2.SetNormal();
        }
        ++nIndex;

        GVWndComBtn btn_Skill3 = MgrWnd.Find<GVWndComBtn>(ID_BTN_SKILL_3);
        if (btn_Skill3 == null)
        {
            string strMes = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_REBUILD_PROBMENU_03);
            InfoWnd info = new InfoWnd(ID_BTN_SKILL_3, HEADER_X[nIndex], HEADER_Y, 0, 0, this);
            GVWPComBtn param = new GVWPComBtn(E_SYS_BTN.GENERIC_TAB, strMes);
            param.SetSize(HEADER_BTN_W, HEADER_BTN_H);
            info.PARAM = param;
            btn_Skill3 = GVWndComBtn.CreateFunc(info);
        }
        if (m_eTransit == E_TRANSIT.SKILL_3)
        {
            btn_Skill3.SetSelected();
        }
        else
        {
            btn_Skill3.SetNormal();
        }
        ++nIndex;

        GVWndComBtn btn_Skill_City = MgrWnd.Find<GVWndComBtn>(ID_BTN_SKILL_CITY);
        if (btn_Skill_City == null)
        {
            string strMes = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_REBUILD_PROBMENU_04);
            InfoWnd info = new InfoWnd(ID_BTN_SKILL_CITY, HEADER_X[nIndex], HEADER_Y, 0, 0, this);
            GVWPComBtn param = new GVWPComBtn(E_SYS_BTN.GENERIC_TAB, strMes);
            param.SetSize(HEADER_BTN_W, HEADER_BTN_H);
            info.PARAM = param;
            btn_Skill_City = GVWndComBtn.CreateFunc(info);
        }
        if (m_eTransit == E_TRANSIT.SKILL_CITY)
        {
            btn_Skill_City.SetSelected();
        }
        else
        {
            btn_Skill_City.SetNormal();
        }
        ++nIndex;

        GVWndComBtn btn_Skill_Coverege = MgrWnd.Find<GVWndComBtn>(ID_BTN_SKILL_COVERAGE);
        if (btn_Skill_Coverege == null)
        {
            string strMes = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_REBUILD_PROBMENU_05);
            InfoWnd info = new InfoWnd(ID_BTN_SKILL_COVERAGE, HEADER_X[nIndex], HEADER_Y, 0, 0, this);
            GVWPComBtn param = new GVWPComBtn(E_SYS_BTN.GENERIC_TAB, strMes);
            param.SetSize(HEADER_BTN_W, HEADER_BTN_H);
            info.PARAM = param;
            btn_Skill_Coverege = GVWndComBtn.CreateFunc(info);
        }
        // 図面確認では出さない
        if (PARENT is GVChildDockyardBlueprintList)
        {
            // When the parent is the blueprint list, the coverage tab is disabled and its selected
            // or normal state is never set.
            btn_Skill_Coverege.SetEnable(false, true);
        }
        else
        {
            if (m_eTransit == E_TRANSIT.SKILL_COVERAGE)
            {
                btn_Skill_Coverege.SetSelected();
            }
            else
            {
                btn_Skill_Coverege.SetNormal();
            }
        }

        ++nIndex;
    }


    /// <summary>
    /// A tab with no dictionary entry, or with an empty list, hides the list and shows the warning.
    /// Otherwise the warning is hidden and the list is shown.
    /// </summary>
    protected void MakeList(E_TRANSIT _eTransit)
    {
        // 見つからなかったとき
        if (false == m_htShipSkill.ContainsKey(_eTransit))
        {
            HideList();
            ShowWarning();
            return;
        }
        List<GVSPItemShipSkillProb> list = m_htShipSkill[_eTransit];

        // 何も入ってない
        if (0 == list.Count)
        {
            HideList();
            ShowWarning();
            return;
        }else{
            HideWarning();
        }

        // The parameter carries the visible row count, the total item count and the items
        // themselves.
        GVSPListShipSkillProb param = new GVSPListShipSkillProb(SHOW_CNT, list.Count, list);

        // The list window is created once, at (288, 82) and sized for SHOW_CNT rows. After that it
        // is shown again and its content replaced, not recreated.
        GVChildListShipSkillProb child = MgrWnd.Find<GVChildListShipSkillProb>(ID_WND_CHILD_LIST);
        if (child == null)
        {
            int nX = X_LIST;
            int nY = Y_LIST;
            int nW = GVChildListShipSkillProb.CalcWidth();
            int nH = GVChildListShipSkillProb.CalcHeight(SHOW_CNT);

            child = MgrWnd.CreateWindow<GVChildListShipSkillProb>(new InfoWnd(ID_WND_CHILD_LIST, nX, nY, nW, nH, this)
            {
                PARAM = param,
            });
        }
        else
        {
            child.Show();
            child.Replace(param);
        }
    }

    protected void HideList()
    {
        GVChildListShipSkillProb child = MgrWnd.Find<GVChildListShipSkillProb>(ID_WND_CHILD_LIST);
        if (child != null)
        {
            child.Hide();
        }
    }

    protected void MakeParts()
    {
        int nSize = 21;
        int nWidth = 57;
        int nHeight = 60;
        // Integer division gives offsets of -14 (57 / 4 = 14) and -15 (60 / 4 = 15).
        int nOffsetX = 0 - (nWidth / 4);
        int nOffsetY = 0 - (nHeight / 4);
        // ×ボタン
        IWBtnBtnR param = new IWBtnBtnR(ID_BTN_CLOSE, nSize, nOffsetX, nOffsetY, nWidth, nHeight, this);
        MgrWnd.CreateBtn(param);

        // ウィンドウ本体
        InfoWnd info_frame = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD,
                                         X_FRAME, Y_FRAME, W_FRAME, H_FRAME,
                                         this);
        // The frame spans x 43 to 277 and y 82 to 442, to the left of the list, which starts at x
        // 288.
        WndBase wnd_frame = MgrWnd.CreateWindow<WndBase>(info_frame);

        // 説明
        GVWndTextArea.CreateFunc(new InfoWndLbl(ID_LBL_EXPLAIN, GetText(m_eTransit), DefsCol.UI,
                                                X_TEXT, Y_TEXT, MgrSystem.FS_W16, wnd_frame)
        {
            PARAM = new GVWPTextArea(STR_LEN, -20),
        });
    }
    /// <summary>
    /// Builds the explanation text for a tab. Probability tabs insert that tab's category
    /// probability into the message. Any step that finds missing data returns an empty string.
    /// </summary>
    protected string GetText(E_TRANSIT _eTransit)
    {
        string strMes = string.Empty;

        switch (_eTransit)
        {
            case E_TRANSIT.SKILL_1:
            case E_TRANSIT.SKILL_2:
            case E_TRANSIT.SKILL_3:
            case E_TRANSIT.SKILL_CITY:
                {
                    S_RECV_GET_SHIP_SKILL_PROB_DATA data = MgrGVRecv.GetShipSkillProbData();
                    if (null == data) { return string.Empty; }
                    byte nTotalProb = 0;
                    if (null == data.GET_SHIP_SKILL_PROB() ||
                        null == data.GET_SHIP_SKILL_PROB().CATEGORY_PROB)
                    {
                        return string.Empty;
                    }
                    // Casting to uint makes a negative index fail the same bounds check as an
                    // index that is too large.
                    if ((uint)_eTransit >= data.GET_SHIP_SKILL_PROB().CATEGORY_PROB.Length)
                    {
                        return string.Empty;
                    }
                    nTotalProb = data.GET_SHIP_SKILL_PROB().CATEGORY_PROB[(int)_eTransit];
                    // The message ID is the first category message plus the enum value. For
                    // example, SKILL_CITY (3) reads CATEGORY_PROB[3] and uses the fourth message
                    // after PROBWORKCATEGORY1.
                    strMes = MgrGVFix.GetMes((E_SYS_MES)((int)E_SYS_MES.Institution_MSG_SHIPYARD_REBUILD_PROBWORKCATEGORY1 + (int)_eTransit), nTotalProb);
                }
                break;
            case E_TRANSIT.SKILL_COVERAGE:
                {
                    // The coverage message takes no probability argument.
                    strMes = MgrGVFix.GetMes((E_SYS_MES)((int)E_SYS_MES.Institution_MSG_SHIPYARD_REBUILD_PROBWORKCATEGORY1 + (int)_eTransit));
                }
                break;
            default:
                Debug.LogError("Add case : " + _eTransit);
                break;
        }

        return strMes;
    }

    protected void UpdateExplain(E_TRANSIT _eTransit)
    {
        // Does nothing if the explanation label has not been created yet.
        GVWndTextArea lbl = MgrWnd.Find<GVWndTextArea>(ID_LBL_EXPLAIN);
        if (lbl == null)
        {
            return;
        }
        lbl.SetText(GetText(_eTransit), DefsCol.UI);
    }

    protected void MakeBaseData()
    {
        // The dictionary is replaced on every call. If no data has been received it stays empty,
        // and every tab then shows the warning.
        m_htShipSkill = new Dictionary<E_TRANSIT, List<GVSPItemShipSkillProb>>();

        S_RECV_GET_SHIP_SKILL_PROB_DATA data = MgrGVRecv.GetShipSkillProbData();
        if (null == data){ return; }
        S_UT_SHIP_SKILL_PROB ship_skill_prob = data.GET_SHIP_SKILL_PROB();

        // スキル 1
        {
            List<GVSPItemShipSkillProb> list = new List<GVSPItemShipSkillProb>();
            // Each ID array is read in step with the PROB array of the same tab, so each PROB
            // array must be at least as long as its ID array. The index i is kept as the item's
            // position.
            for (int i = 0; i < ship_skill_prob.SKILL1_ID.Length; ++i)
            {
                ushort Id = ship_skill_prob.SKILL1_ID[i];
                ushort prob = ship_skill_prob.SKILL1_PROB[i];
                GVSPItemShipSkillProb item = new GVSPItemShipSkillProb(i, Id, prob);
                list.Add(item);
            }
            m_htShipSkill.Add(E_TRANSIT.SKILL_1, list);
        }

        // スキル 2
        {
            List<GVSPItemShipSkillProb> list = new List<GVSPItemShipSkillProb>();
            for (int i = 0; i < ship_skill_prob.SKILL2_ID.Length; ++i)
            {
                ushort Id = ship_skill_prob.SKILL2_ID[i];
                ushort prob = ship_skill_prob.SKILL2_PROB[i];
                GVSPItemShipSkillProb item = new GVSPItemShipSkillProb(i, Id, prob);
                list.Add(item);
            }
            m_htShipSkill.Add(E_TRANSIT.SKILL_2, list);
        }

        // スキル 3
        {
            List<GVSPItemShipSkillProb> list = new List<GVSPItemShipSkillProb>();
            for (int i = 0; i < ship_skill_prob.SKILL3_ID.Length; ++i)
            {
                ushort Id = ship_skill_prob.SKILL3_ID[i];
                ushort prob = ship_skill_prob.SKILL3_PROB[i];
                GVSPItemShipSkillProb item = new GVSPItemShipSkillProb(i, Id, prob);
                list.Add(item);
            }
            m_htShipSkill.Add(E_TRANSIT.SKILL_3, list);
        }

        // スキル 都市
        {
            List<GVSPItemShipSkillProb> list = new List<GVSPItemShipSkillProb>();
            for (int i = 0; i < ship_skill_prob.SKILL_CITY_ID.Length; ++i)
            {
                ushort Id = ship_skill_prob.SKILL_CITY_ID[i];
                ushort prob = ship_skill_prob.SKILL_CITY_PROB[i];
                GVSPItemShipSkillProb item = new GVSPItemShipSkillProb(i, Id, prob);
                list.Add(item);
            }
            m_htShipSkill.Add(E_TRANSIT.SKILL_CITY, list);
        }
        
        // スキル 積載
        {
            List<GVSPItemShipSkillProb> list = new List<GVSPItemShipSkillProb>();
            for (int i = 0; i < ship_skill_prob.SKILL_COVERAGE_ID.Length; ++i)
            {
                ushort Id = ship_skill_prob.SKILL_COVERAGE_ID[i];
                ushort prob = ship_skill_prob.SKILL_COVERAGE_PROB[i];
                GVSPItemShipSkillProb item = new GVSPItemShipSkillProb(i, Id, prob);
                list.Add(item);
            }
            m_htShipSkill.Add(E_TRANSIT.SKILL_COVERAGE, list);
        }
    }

    protected void ShowWarning()
    {
        GVWndTextArea lbl = MgrWnd.Find<GVWndTextArea>(ID_LBL_WARNING);
        if (lbl == null)
        {
            // The warning is centred on the list area: X_LIST plus half the list width, and Y_LIST
            // plus half the list height for SHOW_CNT rows, drawn with a centre pivot.
            int nX = X_LIST + (GVChildListShipSkillProb.CalcWidth() / 2);
            int nY = Y_LIST + (GVChildListShipSkillProb.CalcHeight(SHOW_CNT) / 2);
            string strMes = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_REBUILD_PROBWORNKING);
            GVWndTextArea.CreateFunc(new InfoWndLbl(ID_LBL_WARNING, strMes, DefsCol.UI,
                                                    nX, nY, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL)
            {
                PARAM = new GVWPTextArea(STR_LEN_WARNING, -20),
            });
        }

        if (lbl == null)
        {
            return;
        }

        lbl.Show();
    }
    protected void HideWarning()
    {
        GVWndTextArea lbl = MgrWnd.Find<GVWndTextArea>(ID_LBL_WARNING);
        if (lbl != null)
        {
            lbl.Hide();
        }
    }
    protected void OpenTransit(E_TRANSIT _eTransit)
    {
        MakeList(_eTransit);
        UpdateExplain(_eTransit);
    }

    /// <summary>
    /// Choosing the tab that is already open does nothing. Otherwise the new tab is stored and the
    /// window is marked invalid, and no drawing happens here.
    /// </summary>
    protected void ChangeTransit(E_TRANSIT _eTransit)
    {
        if (m_eTransit == _eTransit)
        {
            return;
        }
        
        m_eTransit = _eTransit;
        m_bInvalidate = true;
    }

    #region コマンド

    protected bool FUNC_BTN_SKILL_1(int _type, object _param)
    {
        // Only COMMAND events are handled and return true. Every other event type returns false,
        // which leaves it unhandled.
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            ChangeTransit(E_TRANSIT.SKILL_1);
            return true;
        }
        return false;
    }
    protected bool FUNC_BTN_SKILL_2(int _type, object _param)
    {
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            ChangeTransit(E_TRANSIT.SKILL_2);
            return true;
        }
        return false;
    }
    protected bool FUNC_BTN_SKILL_3(int _type, object _param)
    {
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            ChangeTransit(E_TRANSIT.SKILL_3);
            return true;
        }
        return false;
    }
    protected bool FUNC_BTN_SKILL_CITY(int _type, object _param)
    {
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            ChangeTransit(E_TRANSIT.SKILL_CITY);
            return true;
        }
        return false;
    }
    protected bool FUNC_BTN_SKILL_COVERAGE(int _type, object _param)
    {
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            ChangeTransit(E_TRANSIT.SKILL_COVERAGE);
            return true;
        }
        return false;
    }
    protected bool FUNC_BTN_CLOSE(int _type, object _param)
    {
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            // Closing posts command 23 to this window's own ID and passes the received parameter
            // through unchanged.
            PostCommand(ID, 23, _param );
            return true;
        }
        return false;
    }
    #endregion // コマンド
}
