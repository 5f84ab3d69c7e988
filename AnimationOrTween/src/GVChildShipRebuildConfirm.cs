/*
 * Shows a side-by-side comparison of a ship before and after a rebuild and lets the player decide
 * what to do with the result. OnCreate reads the rebuild response passed in as the window
 * parameter, looks up the old ship, derives the new one by cloning it and applying that response,
 * and lays out both through MakeShipDetail, which colours each stat of the new ship against the
 * old one. Three buttons open yes/no dialogs: rebuild again (checking jewels and possibly routing
 * to the shop), reserve the result through SHIP_REBUILD_CONFIRM, or go back to the dockyard view.
 * Server replies come back through callbacks registered in OnCreate, which update player data and
 * then either restore the dockyard view or switch to the shop scene.
 */
using System;
using UnityEngine;

internal class GVChildShipRebuildConfirm : WndBase
{
    /// <summary>
    /// Horizontal offsets fed to the sizer as blanks in MakeShipDetail; the STATS_1 and STATS_2
    /// values are reduced by each number label's width before use.
    /// </summary>
    private const int X_LABEL_1 = 20;
    private const int X_STATS = 80;
    private const int XR_STATS_NEW = 122;
    private const int X_STATS_1 = 168;
    private const int X_LABEL_2 = 192;
    private const int X_STATS_2 = 340;
    private const int X_SLOT = 28;
    private const int ICON_GAP = 2;
    private const int X_PARAM_2 = 134;
    private const int X_PARAM_3 = 206;
    private const int X_ICON = 300;
    private const int Y_ICON = 7;
    private const int W_BAR = 65;
    private const int H_BAR = 6;
    private const int W_LINE = 340;
    private const int W_BTN = 96;
    private const int H_BTN = 36;
    private const int Y_BTN = 197;

    private S_INFO_SHIP m_rOldShipInfo;
    private S_INFO_SHIP m_rNewShipInfo;

    /// <summary>
    /// Each instance draws three fresh window IDs from MgrWnd, and these IDs link the button
    /// windows built in OnCreate to their registered commands.
    /// </summary>
    private int ID_BTN_AGAIN = MgrWnd.GetNewWindowID();
    private int ID_BTN_CONF = MgrWnd.GetNewWindowID();
    private int ID_BTN_DROP = MgrWnd.GetNewWindowID();

    private int FONT_SIZE = MgrSystem.FS_W16;

    /// <summary>
    /// Vertical gaps used in order by MakeShipDetail through idExp. A layout uses ten entries, or
    /// all eleven when the ship has more than four part slots, so any added row needs a new entry
    /// here or the index runs past the end.
    /// </summary>
    private int[] Y_LINE = new int[] { 10, 34, 58, 81, 96, 117, 126, 150, 174, 190, 261 };

    public enum E_COM
    {
        /// <summary>
        /// REBUILD follows INVALID and so takes the value 23.
        /// </summary>
        INVALID = 22,   // インデックスは使わない
        REBUILD,
    }


    /// <summary>初期化処理</summary>
    public void Start() { base.Start(); }

    //-----------------------------------------------
    // 機　能：固有ウィンドウ更新前処理
    // 引　数：なし
    // 戻り値：なし
    //-----------------------------------------------
    public void Update() { base.Update(); }

    /// <summary>
    /// The page size sets both the placement of the two ship panels and the bottom-right anchoring
    /// of the buttons and the remaining-count label.
    /// </summary>
    public static int CalcWidth() { return MgrSystem.FLEX_PAGE_WIDTH; }
    public static int CalcHeight() { return MgrSystem.FLEX_PAGE_HEIGHT; }

    /// <summary>
    /// Builds the whole page. Order matters: m_rNewShipInfo must be assigned before the second
    /// MakeShipDetail call, because that call compares the new ship's stats with the old ship's.
    /// The first call is safe earlier because the comparisons only run when bNewShip is true.
    /// </summary>
    public override void OnCreate()
    {
        S_RECV_SHIP_REBUILD_DATA shipData = GetParam< S_RECV_SHIP_REBUILD_DATA>();
        // The window parameter must be the rebuild response, and its SHIP_UID_OLD must match a
        // ship in the player's ship list, since the lookup result is used without a null check.
        m_rOldShipInfo = MgrGVPlayer.SHIP_LIST.GetShipByUID(new S_INFO_UID(shipData.SHIP_UID_OLD));
        MakeShipDetail(m_rOldShipInfo, CalcWidth() / 3 - 240, 52, false, this);

        // 改造後の船情報取得
        m_rNewShipInfo = new S_INFO_SHIP();
        // The new ship begins as a copy of the old one and only the attributes from the response
        // are then applied, so any field SetNewShipAttr leaves alone shows the old value.
        m_rNewShipInfo.Clone(m_rOldShipInfo);
        m_rNewShipInfo.SetNewShipAttr(shipData);

		int iconId = 71;
        int spW = MgrGVAtlas.WidthIcon(iconId);
        int spH = MgrGVAtlas.HeightIcon(iconId);
        // Icon 71 is centred on the page from its atlas size: half the sprite width and height are
        // subtracted from the page centre, and it is then drawn at 0.75 scale on the OVER layer
        // between the two panels.
        IWIconSpr iwIconSpr = new IWIconSpr(iconId, (CalcWidth() / 2) - (spW / 2), (CalcHeight() / 2) - (spH / 2), this);

		iwIconSpr.LAYER_TYPE = InfoWnd.E_LAYER_TYPE.OVER;
		iwIconSpr.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
		iwIconSpr.Z = 0;
		WndBase spIcon = MgrWnd.CreateSpr(iwIconSpr);
        spIcon.SetScale(0.75f);
        MakeShipDetail(m_rNewShipInfo, CalcWidth() * 2 / 3 - 120, 52, true, this);

        // ボタン
        RegCommand(ID_BTN_AGAIN, new CmdTable(FUNC_BTN_REBUILD_AGAIN));
        RegCommand(ID_BTN_CONF, new CmdTable(FUNC_BTN_REBUILD_CONF));
        RegCommand(ID_BTN_DROP, new CmdTable(FUNC_BTN_REBUILD_DROP));

        string btnAgainMes = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_SHIP_REBUILD_BTN_03);// 変更前の船に戻る
        // The three buttons sit at the bottom edge, placed right to left by multiples of one
        // button width. If the page were 960 wide and a button 200 wide, they would start at 360,
        // 560 and 760.
        InfoWnd infoAgainWnd = new InfoWnd(ID_BTN_AGAIN,
                                            (CalcWidth() - (GVWPComBtnFlex.WidthBtn(E_SYS_BTN.GENERIC_DECO) * 3)),
                                           CalcHeight(), 0, 0, this);
        GVWPComBtn btnAgainParam = new GVWPComBtnFlex(E_SYS_BTN.GENERIC_DECO, btnAgainMes, GVWPComBtnFlex.E_SIZE.SP);

        infoAgainWnd.PARAM = btnAgainParam;
        GVWndComBtn.CreateFunc(infoAgainWnd);
        

        string btnConfMes = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_SHIP_REBUILD_BTN_04);// 予約して帰港する
        InfoWnd infoConfWnd = new InfoWnd(ID_BTN_CONF,
                                            (CalcWidth() - (GVWPComBtnFlex.WidthBtn(E_SYS_BTN.GENERIC_DECO) * 2)),
                                           CalcHeight(), 0, 0, this);
        GVWPComBtn btnConfParam = new GVWPComBtnFlex(E_SYS_BTN.GENERIC_DECO, btnConfMes, GVWPComBtnFlex.E_SIZE.SP);

        infoConfWnd.PARAM = btnConfParam;
        GVWndComBtn.CreateFunc(infoConfWnd);


        string btnDropMes = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_SHIP_REBUILD_BTN_05);// 予約して領地に引き渡す
        InfoWnd infoDropWnd = new InfoWnd(ID_BTN_DROP,
                                            (CalcWidth() - GVWPComBtnFlex.WidthBtn(E_SYS_BTN.GENERIC_DECO)),
                                           CalcHeight(), 0, 0, this);
        GVWPComBtn btnDropParam = new GVWPComBtnFlex(E_SYS_BTN.GENERIC_DECO, btnDropMes, GVWPComBtnFlex.E_SIZE.SP);

        infoDropWnd.PARAM = btnDropParam;
        GVWndComBtn.CreateFunc(infoDropWnd);

        // 改造回数
        if (MgrGVPlayer.SHIP_LIST.REBUILD_TIME_REMAIN >= 0)    // 無制限の場合、表示しない
        {
            string rebuildRemMes = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_SHIP_REBUILD_TIMES_REMAIN, MgrGVPlayer.SHIP_LIST.REBUILD_TIME_REMAIN);
            // Centres the text under the middle button: it starts 1.5 button widths in from the
            // right edge, minus half of FONT_SIZE times the character count, which assumes each
            // character is about one font size wide. Its top sits 1.8 font sizes above the page
            // bottom, with the fraction cut off by the int cast.
            InfoWndLbl remainLbl = new InfoWndLbl(rebuildRemMes, DefsCol.UI_RED,
                                    CalcWidth() - (GVWPComBtnFlex.WidthBtn(E_SYS_BTN.GENERIC_DECO) * 3 / 2) - (FONT_SIZE * rebuildRemMes.Length / 2),
                                    CalcHeight() - (int)(FONT_SIZE * 1.8), FONT_SIZE, this);
            
            MgrWnd.CreateLbl(remainLbl);
        }

        //  コールバックリスト登録
        MgrGVProtcol.RegCallBack(E_PROTO.SHIP_REBUILD_CONFIRM, CB_SHIP_REBUILD_CONFIRM_S);
        MgrGVProtcol.RegCallBack(E_PROTO.SHOP_READY, CB_SHOP_READY_S);


        // The base creation step runs last, after every child window and label has been made.
        base.OnCreate();
    }

    /// <summary>
    /// Draws one ship panel at X_POS, Y_POS: a title, a 360-wide frame, the type attribute icon,
    /// name, kind and feature rows, six stats in two columns, and the part slot icons. The layout
    /// goes through the shared m_Sizer field, which is replaced on every call, so each panel gets
    /// its own sizer.
    /// </summary>
    protected void MakeShipDetail(S_INFO_SHIP shipInfo, int X_POS, int Y_POS, bool bNewShip, WndBase rParent)
    {
        // 選択されている船
        string shipMes = MgrGVFix.GetMes((E_SYS_MES)(bNewShip ? 5192 :   // 改造後の船
                                                5191));    // 現在の船

        // The title is centred on X_POS + 180, half of the 360-wide frame, using half of FS_W24
        // times its length, and it sits one FS_W24 line above the frame.
        MgrWnd.CreateLbl(new InfoWndLbl(shipMes, DefsCol.UI,
                            X_POS + 170 + 10 - ((MgrSystem.FS_W24 * shipMes.Length) / 2), Y_POS - MgrSystem.FS_W24, MgrSystem.FS_W24, rParent));

        // 本体基礎
        MgrWnd.CreateWindow<WndBase>(new InfoWnd(MgrWnd.GetNewWindowID(),
                                 MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD, X_POS, Y_POS, 360, (CalcHeight() - 94), rParent) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE });

        // The fixed data for the ship kind is used without a null check, so KIND_ID must exist in
        // the master data.
        S_FIX_SHIP_BASE fixInfo = MgrGVFix.FindDataShipBase(shipInfo.KIND_ID      );
        IWIconSpr spIconKind = new IWIconSprFlex((E_SYS_ICON)fixInfo.GetAttrIcon(), X_POS + X_ICON, Y_POS + Y_ICON, rParent);
        WndSprite.CreateFunc(spIconKind);

        InfoWndLbl lblInfoShip = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP), DefsCol.UI, FONT_SIZE, rParent);
        InfoWndLbl lblNAME = new InfoWndLbl(shipInfo.NAME, DefsCol.UI, FONT_SIZE, rParent);

        InfoWndLbl lblShipKind = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_KIND), DefsCol.UI, FONT_SIZE, rParent);
        InfoWndLbl lblKindName = new InfoWndLbl(fixInfo.NAME, DefsCol.UI, FONT_SIZE, rParent);

        InfoWndLbl lblFeature = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_FEATURE), DefsCol.UI, FONT_SIZE, rParent);
        InfoWndLbl lblFeatureN = new InfoWndLbl(fixInfo.GetFeature(), DefsCol.UI, FONT_SIZE, rParent);

        InfoWndLbl lblLife = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_LIFE), DefsCol.UI, FONT_SIZE, rParent);
        InfoWndLbl lblLifeN = new InfoWndLbl(shipInfo.MAX_DURABILITY.ToString(), DefsCol.UI, FONT_SIZE, rParent); // 最大耐久力
        // On the new panel a stat shows blue when it went up, red when it went down and plain when
        // unchanged. For example, a maximum durability of 100 rising to 120 shows 120 in blue. The
        // old panel always uses the plain colour. The same rule repeats for each stat below.
        lblLifeN.COLOR = (bNewShip ? ((m_rNewShipInfo.MAX_DURABILITY > m_rOldShipInfo.MAX_DURABILITY) ? DefsCol.UI_BLUE :
                              ((m_rNewShipInfo.MAX_DURABILITY < m_rOldShipInfo.MAX_DURABILITY) ? DefsCol.UI_RED :
                                 DefsCol.UI)) : DefsCol.UI);

        InfoWndLbl lblCrew = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_SAILOR_NUM), DefsCol.UI, FONT_SIZE, rParent);
        InfoWndLbl lblCrewN = new InfoWndLbl(shipInfo.MAX_CREW.ToString(), DefsCol.UI, FONT_SIZE, rParent); // 最大船員数
        lblCrewN.COLOR = (bNewShip ? ((m_rNewShipInfo.MAX_CREW > m_rOldShipInfo.MAX_CREW) ? DefsCol.UI_BLUE :
                              ((m_rNewShipInfo.MAX_CREW < m_rOldShipInfo.MAX_CREW) ? DefsCol.UI_RED :
                                 DefsCol.UI)) : DefsCol.UI);

        InfoWndLbl lblCARGO = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_LOADAGE), DefsCol.UI, FONT_SIZE, rParent);
        InfoWndLbl lblCARGON = new InfoWndLbl(shipInfo.MAX_CARGO.ToString(), DefsCol.UI, FONT_SIZE, rParent); // 最大積載カーゴ
        lblCARGON.COLOR = (bNewShip ? ((m_rNewShipInfo.MAX_CARGO > m_rOldShipInfo.MAX_CARGO) ? DefsCol.UI_BLUE :
                              ((m_rNewShipInfo.MAX_CARGO < m_rOldShipInfo.MAX_CARGO) ? DefsCol.UI_RED :
                                 DefsCol.UI)) : DefsCol.UI);

        InfoWndLbl lblRange = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_CRUSING_RANGE), DefsCol.UI, FONT_SIZE, rParent);
        InfoWndLbl lblRangN = new InfoWndLbl(shipInfo.MAX_CRUSE_RANGE.ToString(), DefsCol.UI, FONT_SIZE, rParent); // 最大航海距離
        lblRangN.COLOR = (bNewShip ? ((m_rNewShipInfo.MAX_CRUSE_RANGE > m_rOldShipInfo.MAX_CRUSE_RANGE) ? DefsCol.UI_BLUE :
                              ((m_rNewShipInfo.MAX_CRUSE_RANGE < m_rOldShipInfo.MAX_CRUSE_RANGE) ? DefsCol.UI_RED :
                                 DefsCol.UI)) : DefsCol.UI);

        InfoWndLbl lblATTACK = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_ATTACK), DefsCol.UI, FONT_SIZE, rParent);
        InfoWndLbl lblATTACKN = new InfoWndLbl(shipInfo.ATTACK.ToString(), DefsCol.UI, FONT_SIZE, rParent); // 攻撃
        lblATTACKN.COLOR = (bNewShip ? ((m_rNewShipInfo.ATTACK > m_rOldShipInfo.ATTACK) ? DefsCol.UI_BLUE :
                              ((m_rNewShipInfo.ATTACK < m_rOldShipInfo.ATTACK) ? DefsCol.UI_RED :
                                 DefsCol.UI)) : DefsCol.UI);

        InfoWndLbl lblDEF = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_ARMOR), DefsCol.UI, FONT_SIZE, rParent);
        InfoWndLbl lblDEFN = new InfoWndLbl(shipInfo.DEFENSE.ToString(), DefsCol.UI, FONT_SIZE, rParent); // 防御
        lblDEFN.COLOR = (bNewShip ? ((m_rNewShipInfo.DEFENSE > m_rOldShipInfo.DEFENSE) ? DefsCol.UI_BLUE :
                              ((m_rNewShipInfo.DEFENSE < m_rOldShipInfo.DEFENSE) ? DefsCol.UI_RED :
                                 DefsCol.UI)) : DefsCol.UI);

        // One icon per part slot is built up front so both slot rows can reuse them. A slot with
        // no matching part data gets image 0 instead of failing.
        IWShipPartSprFlex[] spSlotIcon = new IWShipPartSprFlex[shipInfo.MAX_PARTS];
        for (int i = 0; i < shipInfo.MAX_PARTS; i++)
        {
            S_FIX_SHIP_PARTS fixPartsInfo = MgrGVFix.FindDataShipParts(shipInfo.GetPartFixID(i));
            int partsImage = 0;
            if (fixPartsInfo != null)
            {
                partsImage = fixPartsInfo.IMAGE_ID;
            }

            IWShipPartSprFlex shipPartSpr = new IWShipPartSprFlex(partsImage, rParent);
            shipPartSpr.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true);

            spSlotIcon[i] = shipPartSpr;
        }

        InfoWnd horzOne = new InfoWnd(340, 10, rParent);
        InfoWnd horzTwo = new InfoWnd(340, 10, rParent);

        int idExp = 0;
        // The vertical sizer places rows top to bottom, and each row is a horizontal run of blanks
        // and controls. Each idExp++ takes the next gap from Y_LINE.
        m_Sizer = new WndSizer();

        m_Sizer.BeginVertical();
        m_Sizer.InsertFlexVBlank(Y_LINE[idExp++]);
        // 船種名
        m_Sizer.BeginHorizontal();
        m_Sizer.InsertFlexHBlank(X_LABEL_1);
        m_Sizer.Insert(WndLbl.CreateFunc, lblInfoShip);
        m_Sizer.InsertFlexHBlank(X_STATS);
        m_Sizer.Insert(WndLbl.CreateFunc, lblNAME);
        m_Sizer.EndHorizontal();
        m_Sizer.InsertFlexVBlank(Y_LINE[idExp++]);
        m_Sizer.BeginHorizontal();
        m_Sizer.InsertFlexHBlank(X_LABEL_1);
        m_Sizer.Insert(WndLbl.CreateFunc, lblShipKind);
        m_Sizer.InsertFlexHBlank(X_STATS);
        m_Sizer.Insert(WndLbl.CreateFunc, lblKindName);
        m_Sizer.EndHorizontal();
        m_Sizer.InsertFlexVBlank(Y_LINE[idExp++]);
        // 特性
        m_Sizer.BeginHorizontal();
        m_Sizer.InsertFlexHBlank(X_LABEL_1);
        m_Sizer.Insert(WndLbl.CreateFunc, lblFeature);
        m_Sizer.InsertFlexHBlank(X_STATS);
        m_Sizer.Insert(WndLbl.CreateFunc, lblFeatureN);
        m_Sizer.EndHorizontal();
        m_Sizer.InsertFlexVBlank(Y_LINE[idExp++]);

        m_Sizer.BeginHorizontal();
        m_Sizer.InsertFlexHBlank(8);
        m_Sizer.Insert(GVWndHLine.CreateFunc, horzOne);
        m_Sizer.EndHorizontal();
        m_Sizer.InsertFlexVBlank(Y_LINE[idExp++]);


        // 寿命 Statsの右詰め：基準点から、wndチャイルドの横幅ぶん引き、自身(MAX~)の横幅までブランクを引く
        m_Sizer.BeginHorizontal();
        m_Sizer.InsertFlexHBlank(X_LABEL_1);
        m_Sizer.Insert(WndLbl.CreateFunc, lblLife);
        // Taking the number's own width off the blank moves wider numbers further left, so the
        // ends of the numbers in this column line up. The right column does the same with
        // X_STATS_2.
        m_Sizer.InsertFlexHBlank(X_STATS_1 - lblLifeN.WIDTH);
        m_Sizer.Insert(WndLbl.CreateFunc, lblLifeN);
        // 船員数 Stats2の右詰め：基準点はStats2から、
        m_Sizer.InsertFlexHBlank(X_LABEL_2);
        m_Sizer.Insert(WndLbl.CreateFunc, lblCrew);
        m_Sizer.InsertFlexHBlank(X_STATS_2 - lblCrewN.WIDTH);  // ラベル2～数値2，全体で見るとラベル1～数値2
        m_Sizer.Insert(WndLbl.CreateFunc, lblCrewN);
        m_Sizer.EndHorizontal();
        m_Sizer.InsertFlexVBlank(Y_LINE[idExp++]);

        // 航海距離　攻撃
        m_Sizer.InsertFlexVBlank(Y_LINE[idExp++]);
        m_Sizer.BeginHorizontal();
        m_Sizer.InsertFlexHBlank(X_LABEL_1);
        m_Sizer.Insert(WndLbl.CreateFunc, lblRange);
        m_Sizer.InsertFlexHBlank(X_STATS_1 - lblRangN.WIDTH);
        m_Sizer.Insert(WndLbl.CreateFunc, lblRangN);
        m_Sizer.InsertFlexHBlank(X_LABEL_2);
        m_Sizer.Insert(WndLbl.CreateFunc, lblATTACK);
        m_Sizer.InsertFlexHBlank(X_STATS_2 - lblATTACKN.WIDTH);  // ラベル2～数値2，全体で見るとラベル1～数値2
        m_Sizer.Insert(WndLbl.CreateFunc, lblATTACKN);
        m_Sizer.EndHorizontal();
        m_Sizer.InsertFlexVBlank(Y_LINE[idExp++]);
        // 最大積載量　防御
        m_Sizer.BeginHorizontal();
        m_Sizer.InsertFlexHBlank(X_LABEL_1);
        m_Sizer.Insert(WndLbl.CreateFunc, lblCARGO);
        m_Sizer.InsertFlexHBlank(X_STATS_1 - lblCARGON.WIDTH);
        m_Sizer.Insert(WndLbl.CreateFunc, lblCARGON);
        m_Sizer.InsertFlexHBlank(X_LABEL_2);
        m_Sizer.Insert(WndLbl.CreateFunc, lblDEF);
        m_Sizer.InsertFlexHBlank(X_STATS_2 - lblDEFN.WIDTH);  // ラベル2～数値2，全体で見るとラベル1～数値2
        m_Sizer.Insert(WndLbl.CreateFunc, lblDEFN);
        m_Sizer.EndHorizontal();
        m_Sizer.InsertFlexVBlank(Y_LINE[idExp++]);

        m_Sizer.BeginHorizontal();
        m_Sizer.InsertFlexHBlank(8);
        m_Sizer.Insert(GVWndHLine.CreateFunc, horzTwo);
        m_Sizer.EndHorizontal();
        m_Sizer.InsertFlexVBlank(Y_LINE[idExp++]);

        // 所持武装スロットアイコン×4
        m_Sizer.BeginHorizontal();
        m_Sizer.InsertFlexHBlank(X_SLOT);
        // The first slot row holds at most four icons, each led by a fixed ICON_GAP blank. With no
        // slots the row stays empty.
        int loopEnd = Mathf.Min(shipInfo.MAX_PARTS, 4);
        for (int i = 0; i < loopEnd; i++)
        {
            m_Sizer.InsertHBlank(ICON_GAP);
            m_Sizer.Insert(GVWndFStill.CreateFunc, spSlotIcon[i]);
        }
        m_Sizer.EndHorizontal();

        // Slots beyond the fourth wrap to a second row. With six slots, indices 0 to 3 go in the
        // first row and 4 and 5 in the second. This is the only case that uses the eleventh Y_LINE
        // entry.
        if (shipInfo.MAX_PARTS > 4)
        {
            m_Sizer.InsertFlexVBlank(Y_LINE[idExp++]);


            // 所持武装スロットアイコン×4以上ある場合の2列目
            m_Sizer.BeginHorizontal();
            m_Sizer.InsertFlexHBlank(X_SLOT);
            for (int i = 4; i < shipInfo.MAX_PARTS; i++)
            {
                m_Sizer.InsertHBlank(ICON_GAP);
                m_Sizer.Insert(GVWndFStill.CreateFunc, spSlotIcon[i]);
            }
            m_Sizer.EndHorizontal();
        }

        int h = 362;
        m_Sizer.EndVertical();
        // The sizer creates and places its child windows only at this point, using the panel
        // origin.
        m_Sizer.Create(X_POS, Y_POS);
    }


    //----------------------------------------------------------------------------
    // 機　能：数値:_type(0:左クリック 1:右クリック), 引数:_param のときに呼び出される
    // 戻り値：処理を続けるならfalseを、抜けるならtrueを返す
    //----------------------------------------------------------------------------
    protected bool FUNC_BTN_REBUILD_AGAIN(int _type, System.Object _param)
    {
        if (_type == 0)
        { // 左クリック
            S_FIX_SHIP_BASE fixData = MgrGVFix.FindDataShipBase(m_rOldShipInfo.KIND_ID);
            // こちらの船をもう一度改造しますか？
            string yesNoMes = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_SHIP_REBUILD_COST_COMFIRM, fixData.NAME, fixData.REBUILD_COST);
            GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, yesNoMes, DefsCol.UI, m_rOldShipInfo), CB_REBUILD_Y);
        }
        return false;
    }

    /// <summary>
    /// Runs when the player accepts another rebuild. If total jewels are below the kind's rebuild
    /// cost, it offers the shop instead and sends nothing. Otherwise it closes the modal, destroys
    /// this page and sends SHIP_REBUILD with the old ship's UID. Because this page is destroyed
    /// first, the reply is not handled by this page's registered callbacks.
    /// </summary>
    protected void CB_REBUILD_Y(System.Object _param)
    {
        S_INFO_SHIP shipInfo = _param as S_INFO_SHIP;
        S_FIX_SHIP_BASE fixData = MgrGVFix.FindDataShipBase(shipInfo.KIND_ID);
        // A total equal to the cost is enough. Only a strictly lower total goes down the shop
        // path.
        if (MgrGVPlayer.STATUS.JEWEL_TOTAL < fixData.REBUILD_COST)
        {
            // ジュエルが足りない
            string noJewelMes = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_NGMES004);
            GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, noJewelMes, DefsCol.UI), CB_SHOP_CONFIRM_YES);
            return;
        }

        S_SEND_SHIP_REBUILD_DATA sendData = new S_SEND_SHIP_REBUILD_DATA();
        sendData.SHIP_UID_OLD = (int)m_rOldShipInfo.UID.ID;

        MgrWnd.CloseModal(false);
        Destroy();

        MgrGVProtcol.Send(E_PROTO.SHIP_REBUILD, sendData);
    }

    //-------------------------------------------------------------------------------
    protected bool CB_SHIP_REBUILD_S(E_PROTO _proto, System.Object _param)
    {
        S_RECV_SHIP_REBUILD_DATA shipData = _param as S_RECV_SHIP_REBUILD_DATA;

        S_INFO_SHIP shipInfo = MgrGVPlayer.SHIP_LIST.GetShipByUID(new S_INFO_UID(shipData.SHIP_UID_OLD));
        S_FIX_SHIP_BASE fixData = MgrGVFix.FindDataShipBase(shipInfo.KIND_ID);
        MgrGVPlayer.STATUS.SetJewel(shipData.JEWEL_FREE, shipData.JEWEL_PURCHASED);
        GVWndPlayerStatus.NotifyUpdate();

        // The page is looked up again because this handler may run on an instance other than the
        // page currently open, and a missing page would fail at Destroy.
        GVChildShipRebuildConfirm page = FindObjectOfType(typeof(GVChildShipRebuildConfirm)) as GVChildShipRebuildConfirm;
        page.Destroy();
        MgrWnd.CreateModal<GVChildShipRebuildConfirm>(new InfoWndC(MgrWnd.GetNewWindowID(), H_BTN, 114, CalcWidth(), CalcHeight(), this) {
            PARAM = shipData, PARAM_SUBUI = new WndParamSubUIC(0, 0, 960, 600) }, null, true);

        return true;
    }

    /// <summary>
    /// Handles the reserve reply: the player's ship list is rebuilt from the server data, this
    /// modal is closed and destroyed, and the dockyard view two levels up the parent chain is shown
    /// and rebuilt so it lists the updated ships.
    /// </summary>
    protected bool CB_SHIP_REBUILD_CONFIRM_S(E_PROTO _proto, System.Object _param)
    {
        S_RECV_SHIP_REBUILD_CONFIRM_DATA confirmData = _param as S_RECV_SHIP_REBUILD_CONFIRM_DATA;

        MgrGVPlayer.SHIP_LIST.Init(confirmData.GET_SHIP());

        MgrWnd.CloseModal(false);
        Destroy();
        // The grandparent must be a GVWndDockyardManageView, because the result of the cast is
        // used without a null check.
        GVWndDockyardManageView wnd = MgrWnd.Find(PARENT.PARENT.ID) as GVWndDockyardManageView;
        wnd.Show();
        wnd.Rebuild();

        return true;
    }

    //-------------------------------------------------------------------------------
    /// <summary>
    /// ショップショッププロトコル送信Yesボタンタップ
    /// </summary>
    /// <param name="_param"></param>
    protected void CB_SHOP_CONFIRM_YES( System.Object _param )
    {
        JSONPack jsonSend = new JSONPack();
        MgrGVProtcol.Send( E_PROTO.SHOP_READY, jsonSend );
    }

    /// <summary>
    /// ショップ準備レスポンス
    /// </summary>
    /// <param name="_proto">Protocol</param>
    /// <param name="_param">Param</param>
    protected bool CB_SHOP_READY_S(E_PROTO _proto, System.Object _param)
    {
        S_RECV_SHOP_READY_DATA shopReadyData = _param as S_RECV_SHOP_READY_DATA;

        MgrGVPlayer.PAYMENT.Init(shopReadyData.LIMIT_FEE,shopReadyData.MONTH_FEE,
								shopReadyData.PORTAL_POINT,shopReadyData.SALE_ID,
								shopReadyData.JEWELPACK_REMAIN_DAYS,shopReadyData.JEWPACK_STATUS,
								shopReadyData.JEWPACK_TYPE);
        MgrGVPlayer.STATUS.SetJewel(shopReadyData.JEWEL_FREE, shopReadyData.JEWEL_PURCHASED);
        // The item list is cleared before being filled from the reply, so earlier entries are not
        // kept alongside the new ones.
        MgrGVPlayer.ITEM_LIST.Clear();
        MgrGVPlayer.ITEM_LIST.Init(shopReadyData.ITEM_ID, shopReadyData.ITEM_NUM);
        MgrGVPlayer.SYSTEM.Init(shopReadyData.GET_SYSTEM());
        // ジュエル購入商品案内対応
        MgrGVPlayer.PAYMENT.InitJewel(shopReadyData.GET_JEWEL_SHOP());

        // 「購入制限」の各商品のリスト化
        MgrGVPlayer.PAYMENT.InitLimitItem(shopReadyData.LIMIT_ITEM_LIST, shopReadyData.LIMIT_ITEM_COUNT);

		// 所持ジュエル数の表示更新
        GVWndPlayerStatus.NotifyUpdate();
                
        // ショップへ遷移
        MgrScene.SetNext((int)E_SYS_SCENE.SHOP);

        return true;
    }

    /// <summary>
    /// Asks the player to confirm reserving the rebuilt ship. The remaining rebuild count is added
    /// on a new line only when a limit applies, matching the label rule in OnCreate.
    /// </summary>
    protected bool FUNC_BTN_REBUILD_CONF(int _type, object _param)
    {
        if (_type == 0)
        {
            string confYesNoMes = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_SHIP_REBUILD_RESERVE_COMFIRM);
            if (MgrGVPlayer.SHIP_LIST.REBUILD_TIME_REMAIN >= 0)
            {
                confYesNoMes += "\n";
                confYesNoMes += MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_SHIP_REBUILD_TIMES_REMAIN, MgrGVPlayer.SHIP_LIST.REBUILD_TIME_REMAIN);
            }
            GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, confYesNoMes, DefsCol.UI), CB_RESERVE_Y);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Sends both ship UIDs for the reservation. The page stays open until
    /// CB_SHIP_REBUILD_CONFIRM_S closes it when the reply arrives.
    /// </summary>
    protected void CB_RESERVE_Y(System.Object _param)
    {
        S_SEND_SHIP_REBUILD_CONFIRM_DATA sendData = new S_SEND_SHIP_REBUILD_CONFIRM_DATA();
        sendData.SHIP_UID_OLD = (int)m_rOldShipInfo.UID.ID;
        sendData.SHIP_UID_NEW = (int)m_rNewShipInfo.UID.ID;


        MgrGVProtcol.Send(E_PROTO.SHIP_REBUILD_CONFIRM, sendData);
    }

    /// <summary>
    /// Asks for confirmation before handing the rebuilt ship over to the territory in place of its
    /// representative ship. Returns true only for a left click.
    /// </summary>
    protected bool FUNC_BTN_REBUILD_DROP(int _type, object _param)
    {
        if (_type == 0)
        {
            // 改造した船は領地代表の船と入れ替わります。よろしいですか？
            string yesNoMes = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_SHIP_REBUILD_DROP_COMFIRM);
            GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, yesNoMes, DefsCol.UI), CB_DROP_Y);
            return true;
        }

        return false;
    }
    /// <summary>
    /// Closes this page and returns to the dockyard view the same way the confirm callback does,
    /// but it sends no request and leaves the ship list unchanged here.
    /// </summary>
    protected void CB_DROP_Y(System.Object _param)
    {
        MgrWnd.CloseModal(false);
        Destroy();
        GVWndDockyardManageView wnd = MgrWnd.Find(PARENT.PARENT.ID) as GVWndDockyardManageView;
        wnd.Show();
        wnd.Rebuild();
    }
};
