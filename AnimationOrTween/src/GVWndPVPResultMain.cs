/*
 * Shows the result of a finished PVP battle and applies the server's battle-end reply to local
 * player state. OnCreate takes that reply from MgrGVApp and updates the present count, lottery
 * points, cleared quests, fever values and season item. MakeEnemyInfo then builds the title, the
 * rating and score lines, the grade graphic, the enemy fleet and the reward grid. When a fever
 * occurred, a rainbow text product runs under an MgrWnd lock that FUNC_WND_PRODUCT releases when
 * the product ends. The close button clears match and PVP state and requests PVP_READY, whose
 * callback rebuilds PVP data and sets the next scene.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVWndPVPResultMain : GVWndViewBase {

	//----------------------------------------------------------
	// private-member
	//----------------------------------------------------------
    private int ID_BTN_BTL_RESULT_CLOSE = MgrWnd.GetNewWindowID();
    /// <summary>
    /// The grid is created under this ID, so MakeEnemyInfo can add it to ID_LIST without reading
    /// the created window.
    /// </summary>
    private int ID_GRID_REWARD = MgrWnd.GetNewWindowID();

    /// <summary>
    /// Shared by CreateChanceProduct, which emits the product under this ID, and FUNC_WND_PRODUCT,
    /// which destroys it.
    /// </summary>
    private int ID_PRODUCT_V_CHANCE = MgrWnd.GetNewWindowID();

    /// <summary>
    /// Collects the IDs of the sprites, labels and child windows MakeEnemyInfo creates.
    /// </summary>
    private List<int> ID_LIST;

    private int m_nFeverNow;
    /// <summary>
    /// Fever type from the battle reply; 1 to 5 select a chance kind, and 0 skips the chance
    /// product.
    /// </summary>
    private int m_nFeverOccur;

    private int m_nBtlScore;
    /// <summary>
    /// Set to 1 in OnCreate when the reply's season flag is set and read by MakeEnemyInfo to add
    /// the season item tile, so it must be set before that call.
    /// </summary>
    private int m_nSeason_CP_Item_Gain;

    /// <summary>
    /// Layout coordinates relative to this window; the two wings flank the title on one row.
    /// </summary>
    private int WING_L_X = 278;
    private int TITLE_X = 414;
    private int WING_R_X = 542;
    private int WING_Y = 19;

    private int FAME_X = 44;
    private int FAME_Y = 85;

    private int GRADE_X = 480;
    private int GRADE_Y = 88;

    private int LINE1_X = 84;
    private int LINE1_Y = 116;
    private int LINE1_W = 780;

    private int FLEET_NAME_X = 196;
    private int FLEET_NAME_Y = 134;

    private int ICON_SHIP_X = 140;
    private int ICON_SHIP_Y = 162;

    private int LINE2_X = 82;
    private int LINE2_Y = 314;
    private int LINE2_W = 780;

    //-------------------------------------------------------------
    public int FERVER_NOW {
        // Both fever values stay 0 when OnCreate received no battle-end data.
        get { return m_nFeverNow; }
    }

    //-------------------------------------------------------------
    public int FERVER_OCCUR {
        get { return m_nFeverOccur; }
    }

#region CREATE
    //----------------------------------------------------------
    // Unity標準関数.
    //----------------------------------------------------------
    public void Start()
    {
        base.Start();
    }

    //-------------------------------------------------------------
    public void Update()
    {
        base.Update();
    }

    //-------------------------------------------------------------
    public override void OnCreate()
    {
        ID_LIST = new List<int>();

        m_nFeverNow = 0;
        m_nFeverOccur = 0;
        m_nBtlScore = 0;
        m_nSeason_CP_Item_Gain = 0;

        // If the received data is not battle-end data, the window only runs base creation: no
        // labels, buttons or commands are made.
        S_RECV_BATTLE_MANUAL_END_DATA ptr = MgrGVApp.ExtratRecv() as S_RECV_BATTLE_MANUAL_END_DATA;
        if (ptr == null) {
            base.OnCreate();
            return;
        }
        m_nBtlScore = ptr.PVP_BTL_RESULT_GET_SCORE;

        // プレゼントBOX数更新
        if (MgrGVPlayer.STATUS.PRESENT_NUM < ptr.PRESENT_NUM) {
            MgrGVQuest.Inst.InPBFlagOn();
        }
        // Must come after the comparison above, which needs the count stored before this battle.
        MgrGVPlayer.STATUS.SetPresentNum(ptr.PRESENT_NUM);

        // 制御圏更新 
        int nUpdate = MgrGVPlayer.STATUS.LOTTERY_POINT + ptr.BATTLE_RESULT_NP;
        // Lottery points are accumulated: the reply gives the amount earned, so 120 stored plus 30
        // earned gives 150. NotifyUpdate then refreshes the status display.
        MgrGVPlayer.STATUS.SetLottery(nUpdate);
        GVWndPlayerStatus.NotifyUpdate();

        // クエストクリア更新
        if (ptr.CLEAR_QUEST_ID.Length > 0) {
            // Cleared quest IDs are stored before the Count check further down, which decides
            // whether the quest-clear chat starts.
            MgrGVQuest.Inst.SetClearQuestID(ptr.CLEAR_QUEST_ID);
        }

        m_nFeverNow = ptr.MATCH_RESULT_FERVER_NOW;
        m_nFeverOccur = ptr.MATCH_RESULT_FERVER_OCCUR;

        // プレゼントBOX
        if (MgrGVQuest.Inst.IN_PB_FLAG) {
            // プレゼントBOXボタンを生成します
            GVWndPresentAdd.Create(true);
            // IN_PB_FLAG may have been raised above when the present count grew; it is switched
            // off once the present button has been created.
            MgrGVQuest.Inst.InPBFlagOff();
        }

        // 大勝報酬獲得
        if (ptr.SEASON_CP_FLAG > 0) {
            // Adds one season item to the player and records the gain so the reward grid shows it.
            MgrGVPlayer.SEASON_CP.AddItem(1);
            m_nSeason_CP_Item_Gain = 1;
        }

        // エネミー情報表示
        MakeEnemyInfo();

        //----- ボタン -----
        int nBtnX = GVWndComBtn.ComX(CalcWidth(), 7, 0);
        int nBtnY = GVWndComBtn.ComY(CalcHeight());
        GVWndComBtn.CreateFunc(new IWBtnBtn(ID_BTN_BTL_RESULT_CLOSE,
                                            7, nBtnX, nBtnY, this) {
            PARAM = new GVWPComBtn(
                E_SYS_BTN.GENERIC_DECO,
                MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DB_CLOSE)),
        });

        // A fever value of 0 means none occurred; any other value starts the chance product and
        // the lock that goes with it.
        if (m_nFeverOccur != 0) {
            CreateChanceProduct();
        }

        if (MgrGVQuest.Inst.CLEAR_QUEST_ID.Count > 0) {
            MgrGVChat.Inst.CallQuestClearChat();
        }

        // Commands are registered after the controls exist; ID_PRODUCT_V_CHANCE is registered even
        // when no product was created.
        RegCommand(ID_BTN_BTL_RESULT_CLOSE, FUNC_BTN_CONFIRM);
        RegCommand(ID_PRODUCT_V_CHANCE, FUNC_WND_PRODUCT);
        base.OnCreate();
    }

    //-------------------------------------------------------------
    public static new int CalcWidth() {
        return 951;
    }

    //-------------------------------------------------------------
    public static new int CalcHeight() {
        return 530;
    }

#endregion

    //-------------------------------------------------------------
    protected void MakeEnemyInfo() {

        // Outcome, rewards and enemy condition come from the player's stored battle result, not
        // from the reply read in OnCreate.
        S_INFO_BATTLE_RESULT sBattleInfo = MgrGVPlayer.BATTLE_RESULT;


        // 装飾：
        IWIconSpr cWingL = new IWIconSpr(58, WING_L_X, WING_Y, this);
        ID_LIST.Add(MgrWnd.CreateSpr(cWingL).ID);
        IWIconSpr cWingR = new IWIconSpr(59, WING_R_X, WING_Y, this);
        ID_LIST.Add(MgrWnd.CreateSpr(cWingR).ID);

        // タイトル
        string strTitle = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_BATTLE_RESULT);
        int nTitleF = MgrSystem.FS_W26;
        InfoWndLbl cTitle = new InfoWndLbl(strTitle, DefsCol.UI, TITLE_X, WING_Y, nTitleF, this);
        ID_LIST.Add(MgrWnd.CreateLbl(cTitle).ID);
        
        // 戦力ポイント
        string strPlus = " + ";
        // Sign and magnitude are written separately: a rating change of -12 reads " - 12", +8
        // reads " + 8", and 0 reads " + 0".
        if (MgrGVPlayer.PVP.DIFF_RATING < 0) {
            strPlus = " - ";
        }
        string strPlaceNum = MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_RATE) + strPlus + Mathf.Abs(MgrGVPlayer.PVP.DIFF_RATING);
        ID_LIST.Add(MgrWnd.CreateLbl(new InfoWndLbl(strPlaceNum, DefsCol.UI, FAME_X, FAME_Y, MgrSystem.FS_W16, this)).ID);

        // 制圧ポイント獲得
        int nPlusX = 120;
        System.Text.StringBuilder cSB = new System.Text.StringBuilder();
        cSB.Append( MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_29) );
        cSB.Append(" + "); 
        // The score line always uses " + " followed by the absolute score and sits 120 pixels
        // right of the rating line.
        cSB.Append( Mathf.Abs(m_nBtlScore) );
        ID_LIST.Add( MgrWnd.CreateLbl( new InfoWndLbl( cSB.ToString(), DefsCol.UI, FAME_X + nPlusX, FAME_Y, MgrSystem.FS_W16, this) ).ID);

        E_SYS_TEXTCG eGrade = GetTextCG_ID(sBattleInfo.RESULT);
        int nW = MgrGVAtlas.WidthTextCG((int)eGrade);
        int nH = MgrGVAtlas.HeightTextCG((int)eGrade);
        int nSetH = 55;
        // The grade graphic is scaled to a fixed height of 55 while keeping its aspect: a 200x110
        // source gives ratio 0.5 and width 100, centred on GRADE_X and GRADE_Y at 430, 61, because
        // 55/2 truncates to 27.
        float fRatio = (float)nSetH / (float)nH;
        float fSetW = (float)nW * fRatio;
        int nSetW = (int)fSetW;
        IWTextCGSpr cCG = new IWTextCGSpr(
            (int)eGrade,
            GRADE_X - nSetW / 2,
            GRADE_Y - nSetH / 2,
            nSetW, 
            nSetH,
            this);
        cCG.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
        // The sprite is a manual child with a Z three above the window's current highest.
        cCG.Z = GetHighestZ() + 3;
        WndSprite cSpr = MgrWnd.CreateSpr(cCG);
        // Only WIN and PERFECT get the font effect, attached as a manual child of the grade sprite
        // with a Z one below the sprite's highest.
        if (eGrade == E_SYS_TEXTCG.WIN || eGrade == E_SYS_TEXTCG.PERFECT) {
            InfoWnd cInfoEffect = new InfoWndC(MgrWnd.GetNewWindowID(), 0, 0, 0, 0, cSpr);
            cInfoEffect.PARAM = new GVWP2DEffect(
                GVWP2DEffect.E_KIND.EVENT,
                E_EFFECT.FONT,
                0f,
                0f
                );
            cInfoEffect.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
            cInfoEffect.Z = cSpr.GetHighestZ() - 1;
            
            MgrWnd.CreateWindow<GVWnd2DEffect>(cInfoEffect);
        }

        ID_LIST.Add(cSpr.ID);

        // 高さ反映済みライン表示
        InfoWnd cInfoHLine = new InfoWnd(LINE1_X, LINE1_Y, LINE1_W, 10,this);
        ID_LIST.Add(GVWndHLine.CreateFunc(cInfoHLine).ID);

        //----- 艦隊情報表示-----
        int nFromX = 161;
        S_UT_MATCH_TARGET ptrT = MgrGVPlayer.PVP.UT_PVP;
        int nUTNo = 0;
        // Finds the fleet entry whose player ID matches the battle's NPC deck ID; when none
        // matches, nUTNo stays 0 and the first entry is shown.
        for (int i = 0; i < ptrT.PLAYER_ID.Length; i++) {
            if (ptrT.PLAYER_ID[i] == sBattleInfo.NPC_DECK_ID) {
                nUTNo = i;
                break;
            }
        }
        string strName = string.Empty;
        // An empty name array leaves the name blank instead of indexing past the end.
        if (ptrT.PLAYER_NAME.Length > 0) {
            strName = ptrT.PLAYER_NAME[nUTNo];
        }
        InfoWndLbl cInfoLeaderName = new InfoWndLbl(strName, DefsCol.UI, FLEET_NAME_X, FLEET_NAME_Y, MgrSystem.FS_W16, this);
        ID_LIST.Add(MgrWnd.CreateLbl(cInfoLeaderName).ID);

        // Five slots are walked, and the switch fills ship data only for slots 0 to 3, so slot 4
        // keeps ship ID 0. A slot whose ship ID has no fixed ship data is skipped, leaving a gap
        // at its position.
        for (int i = 0; i < 5; i++) {
            int nShipId = 0;
            int nShipMaxDura = 0;
            int nShipMaxCrew = 0;
            switch (i) {
            case 0:
                if (ptrT.SHIP1_KIND.Length > 0) {
                    nShipId = ptrT.SHIP1_KIND[nUTNo];
                    nShipMaxDura = ptrT.SHIP1_MAX_DURABILITY[nUTNo];
                    nShipMaxCrew = ptrT.SHIP1_MAX_CREW[nUTNo];
                }
                break;
            case 1:
                if (ptrT.SHIP2_KIND.Length > 0) {
                    nShipId = ptrT.SHIP2_KIND[nUTNo];
                    nShipMaxDura = ptrT.SHIP2_MAX_DURABILITY[nUTNo];
                    nShipMaxCrew = ptrT.SHIP2_MAX_CREW[nUTNo];
                }
                break;
            case 2:
                if (ptrT.SHIP3_KIND.Length > 0) {
                    nShipId = ptrT.SHIP3_KIND[nUTNo];
                    nShipMaxDura = ptrT.SHIP3_MAX_DURABILITY[nUTNo];
                    nShipMaxCrew = ptrT.SHIP3_MAX_CREW[nUTNo];
                }
                break;
            case 3:
                if (ptrT.SHIP4_KIND.Length > 0) {
                    nShipId = ptrT.SHIP4_KIND[nUTNo];
                    nShipMaxDura = ptrT.SHIP4_MAX_DURABILITY[nUTNo];
                    nShipMaxCrew = ptrT.SHIP4_MAX_CREW[nUTNo];
                }
                break;
            }
            S_FIX_SHIP_BASE ptrF = MgrGVFix.FindDataShipBase(nShipId);
            if (ptrF == null) {
                continue;
            }

            int nShipW = GVChildBtlResultShip.CalcWidth();
            int nShipH = GVChildBtlResultShip.CalcHeight();
            // Slots are spaced 140 apart from x 161, so slot 2 sits at 441 whether or not earlier
            // slots were skipped.
            InfoWnd cInfo = new InfoWnd(MgrWnd.GetNewWindowID(),
                                        nFromX + i * ICON_SHIP_X, ICON_SHIP_Y,
                                        nShipW, nShipH, this);
            // The ship number is one-based. Condition and crew come from the battle result by
            // slot, while maximum durability and maximum crew come from the match target; the
            // counts are narrowed to ushort.
            cInfo.PARAM = new GVCPBtlResultShip(
                i + 1,
                ptrF,
                sBattleInfo.ENEMY_CONDITION_ARRAY[i],
                (ushort)nShipMaxDura,
                (ushort)sBattleInfo.ENEMY_CREW_ARRAY[i],
                (ushort)nShipMaxCrew,
                E_BATTLE_SIDE.ENEMY,
                0
                );         

            ID_LIST.Add(MgrWnd.CreateWindow<GVChildBtlResultShip>( cInfo ).ID);
        }

        InfoWnd cInfoHLine2 = new InfoWnd(LINE2_X, LINE2_Y, LINE2_W, 10, this);
        ID_LIST.Add(GVWndHLine.CreateFunc(cInfoHLine2).ID);

        //========================================

        // 獲得報酬
        List<GVSPItemReward> arParam = new List<GVSPItemReward>();
        int nShift = 0;
        // Each real reward takes the next shift slot and a delay 0.5 seconds longer than the one
        // before: silver, material and one part get delays 0.5, 1.0 and 1.5 and shifts 0, 1 and 2.
        float fDelay = 0.5f;
        if (sBattleInfo.SILVER > 0) {
            GVSPItemReward cParam = new GVSPItemReward((int)E_FLAG_GR.SILVER, sBattleInfo.SILVER);
            cParam.SetShift(nShift);
            cParam.SetDelay(fDelay);
            fDelay += 0.5f;
            arParam.Add(cParam);
            ++nShift;
        }
        if (sBattleInfo.MATERIAL > 0) {
            GVSPItemReward cParam = new GVSPItemReward((int)E_FLAG_GR.MATERIAL, (int)sBattleInfo.MATERIAL);
            cParam.SetShift(nShift);
            cParam.SetDelay(fDelay);
            fDelay += 0.5f;
            arParam.Add(cParam);
            ++nShift;
        }
        if (sBattleInfo.FOOD > 0) {
            GVSPItemReward cParam = new GVSPItemReward((int)E_FLAG_GR.FOOD, (int)sBattleInfo.FOOD);
            cParam.SetShift(nShift);
            cParam.SetDelay(fDelay);
            fDelay += 0.5f;
            arParam.Add(cParam);
            ++nShift;
        }
        if (sBattleInfo.NP > 0) {
            GVSPItemReward cParam = new GVSPItemReward((int)E_FLAG_GR.NP, (int)sBattleInfo.NP);
            cParam.SetShift(nShift);
            cParam.SetDelay(fDelay);
            fDelay += 0.5f;
            arParam.Add(cParam);
            ++nShift;
        }
        // Part IDs of 0 are empty entries and are skipped; each other part becomes its own tile.
        for (int i = 0; i < sBattleInfo.PARTS_ID.Length; i++) {
            if (sBattleInfo.PARTS_ID[i] == 0) {
                continue;
            }
            GVSPItemReward cParam = new GVSPItemReward((int)E_FLAG_GR.PARTS, (int)sBattleInfo.PARTS_ID[i]);
            cParam.SetShift(nShift);
            cParam.SetDelay(fDelay);
            fDelay += 0.5f;
            arParam.Add(cParam);

            ++nShift;
        }

        // 大勝報酬
        if (m_nSeason_CP_Item_Gain > 0) {
            GVSPItemReward cParam = new GVSPItemReward((int)E_FLAG_GR.SEASON_CP_ITEM, 1);
            cParam.SetShift(nShift);
            cParam.SetDelay(fDelay);
            fDelay += 0.5f;
            arParam.Add(cParam);

            ++nShift;
        }

        // ダミーデータを追加
        for (int i = nShift; i < 6; i++) {
            GVSPItemReward cParam = new GVSPItemReward(0, 0);
            cParam.SetShift(nShift);
            arParam.Add(cParam);
            ++nShift;
        }

        InfoWnd cGrid;
        int nGridX = 102;
        int nGridY = 327;
        int nGridW = GVChildGridReward.CalcWidth( 3, 1, 1 );
        int nGridH = GVChildGridReward.CalcHeight( 1, 3, 3 );

        cGrid = new InfoWnd(ID_GRID_REWARD,
                                     nGridX, nGridY, nGridW, nGridH,
                                     this);
        cGrid.PARAM = new GVSPGridReward(
            3,
            3,
            1,
            1,
            arParam
            );

        MgrWnd.CreateWindow<GVChildGridReward>(cGrid);
        ID_LIST.Add(ID_GRID_REWARD);
    }

    protected E_SYS_TEXTCG GetTextCG_ID(E_BATTLE_RESULT eResult) {
        
        // Both loss results share the LOSE graphic; any result not listed falls back to DRAW.
        switch (eResult) {
        case E_BATTLE_RESULT.WIN_COMPLETE:
            return E_SYS_TEXTCG.PERFECT;
        case E_BATTLE_RESULT.WIN_SUPERIORITY:
            return E_SYS_TEXTCG.WIN;
        case E_BATTLE_RESULT.LOSE_COMPLETE:
        case E_BATTLE_RESULT.LOSE_INFERIORITY:
            return E_SYS_TEXTCG.LOSE;
        case E_BATTLE_RESULT.DRAW:
            return E_SYS_TEXTCG.DRAW;
        }

        return E_SYS_TEXTCG.DRAW;
    }

    //----------------------------------------------------------
    protected void CreateChanceProduct() {

        // Adds an MgrWnd lock that FUNC_WND_PRODUCT removes with LockDel when the product ends;
        // the two calls are paired.
        MgrWnd.LockAdd();

        E_SYS_TEXTCG eTextCG_ID = E_SYS_TEXTCG.MATCH_ECHONOMY_CHANCE;
        // Fever types 1 to 5 select a chance graphic; any other value logs an error and keeps the
        // economy chance graphic.
        switch (m_nFeverOccur) {
        case 1:
            eTextCG_ID = E_SYS_TEXTCG.MATCH_ECHONOMY_CHANCE;
            break;
        case 2:
            eTextCG_ID = E_SYS_TEXTCG.MATCH_STRIKE_CHANCE;
            break;
        case 3:
            eTextCG_ID = E_SYS_TEXTCG.MATCH_NP_CHANCE;
            break;
        case 4:
            eTextCG_ID = E_SYS_TEXTCG.MATCH_DOUBLE_CHANCE;
            break;
        case 5:
            eTextCG_ID = E_SYS_TEXTCG.MATCH_DEEDS_CHANCE;
            break;
        default:
            Debug.LogError("undifined_type:" + m_nFeverOccur);
            break;
        }

        GVProductTextRainbow.Emit(ID_PRODUCT_V_CHANCE, this, (int)eTextCG_ID);
    }

    //-------------------------------------------------------------
    protected bool FUNC_WND_PRODUCT(int _type, object _param) {
        
        // Type 23 arrives when the product ends. The product is destroyed, the lock from
        // CreateChanceProduct is released, and then a confirmation with the fever message is
        // shown; an unknown fever type logs an error and shows an empty message.
        if (_type == 23) {

            MgrWnd.FindDestroy(ID_PRODUCT_V_CHANCE);
            MgrWnd.LockDel();

            string strTextChance = string.Empty;
            switch (m_nFeverOccur) {
            case 1:
                strTextChance = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_VSBATTLE_FEVERTIME_ECONOMY);
                break;
            case 2:
                strTextChance = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_VSBATTLE_FEVERTIME_STRIKE);
                break;
            case 3:
                strTextChance = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_VSBATTLE_FEVERTIME_NP);
                break;
            case 4:
                strTextChance = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_VSBATTLE_FEVERTIME_DOUBLE);
                break;
            case 5:
                strTextChance = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_VSBATTLE_FEVERTIME_FAME);
                break;
            default:
                Debug.LogError("undifined_type:" + m_nFeverOccur);
                break;
            }

            // 確認ウィンドウ
            WndParamYesNo cParam = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strTextChance, DefsCol.UI);
            // Both answers go to FUNC_CONFIRM_PRODUCT, which does nothing, so the dialog only
            // informs.
            GVWndYesNo.Create(cParam, FUNC_CONFIRM_PRODUCT, FUNC_CONFIRM_PRODUCT, false, true);

            return true;
        }
        return false;
    }

    //----------------------------------------------------------
    protected void FUNC_CONFIRM_PRODUCT(object _param)
    {

    }

    //-------------------------------------------------------------
    protected bool FUNC_BTN_CONFIRM(int _type, object _param) {
        
        // Type 0 is the close button press. Match and PVP state are cleared before PVP_READY is
        // sent, and the callback is registered before sending so the reply reaches CB_PVP_READY_S.
        if (_type == 0) {

            // 共通の初期化
            MgrGVPlayer.MATCH.Clear();
            
            // PVPの初期化
            MgrGVPlayer.PVP.Clear();

            MgrGVProtcol.RegCallBack(E_PROTO.PVP_READY, CB_PVP_READY_S, null);

            // 通信データ設置
            JSONPack cJSON = new JSONPack();
        
            // The request carries an empty JSON pack.
            MgrGVProtcol.Send(E_PROTO.PVP_READY, cJSON);
            return true;
        }
        return false;
    }

    //-------------------------------------------------------------
    protected bool CB_PVP_READY_S(E_PROTO _proto, object _param) {

        S_RECV_PVP_READY_DATA sRecv = _param as S_RECV_PVP_READY_DATA;

        // Rebuilds PVP state from the reply in two Init calls: basic info, match target and wave
        // resistance first, then the ranking.
        MgrGVPlayer.PVP.Init(
            sRecv.GET_PVP_BASIC_INFO(),
            sRecv.GET_MATCH_TARGET(),
            sRecv.WAVE_RESIST_VAL);

        MgrGVPlayer.PVP.Init(sRecv.GET_PVP_RANKING());

        // A REWARD_FLAG of 1 gives true; every other value gives false.
        MgrGVPlayer.PVP.SetRewardFlag(sRecv.REWARD_FLAG == 1 ? true : false);
        MgrGVPlayer.PVP.SetLastWeekRank(sRecv.LAST_WEEK_RANKING);

        // The next scene is set only after all the PVP state above has been filled in.
        MgrScene.SetNext(43);
        return true;
    }
}
