/*
 * Shows a confirmation dialog before a match against another player or a boss NPC fleet. OnCreate
 * first calls MakeEnemyInfo, which picks the target and decides whether it is a boss. It then
 * draws nation icon, name, total power and one panel per ship with officer face and BP, recording
 * the window IDs of the clickable parts. Next, depending on the mode, it adds either yes/no or
 * manual/auto buttons and registers all handlers. Handlers post E_COM values to this window's ID,
 * and ship or face clicks open an enemy fleet modal.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVWndMatchConfirm : WndBase
{
    //======================================================
    // 定数
    //======================================================

    // ボタンの位置
    private const int BUTTON_Y			= 426;

    // 確定メッセージの位置
    private const int CONFIRM_MSG_X		= 0;
    private const int CONFIRM_MSG_Y		= 136;

    public enum E_COM
    {
        /// <summary>
        /// Values run on from 22: DECIDE 23, CANCEL 24, MANUAL 25, AUTO 26.
        /// </summary>
        INVALID = 22,

        DECIDE,
        CANCEL,
        MANUAL,
        AUTO,
    }

    //======================================================
    // 変数
    //======================================================

    // 色々
    private int ID_WND_MYSELF			= MgrWnd.GetNewWindowID();
    private int ID_WND_ENEMY			= MgrWnd.GetNewWindowID();
    private int ID_BTN_DECIDE			= MgrWnd.GetNewWindowID();
    private int ID_BTN_CANCEL			= MgrWnd.GetNewWindowID();

    // バトル設定関連
    private int ID_WND_BTL_SETTING		= MgrWnd.GetNewWindowID();
    private int ID_BTN_MYSELF			= MgrWnd.GetNewWindowID();
    private int ID_BTN_MANUAL			= MgrWnd.GetNewWindowID();
    private int ID_BTN_AUTO				= MgrWnd.GetNewWindowID();

    /// <summary>
    /// Per-ship data for a non-boss opponent, four entries filled by CreateInfoStyle; entry i
    /// matches slot i and m_arBPCap[i]. Stays empty for a boss.
    /// </summary>
    private List<S_INFO_SHIP>			m_arShip;
    private List<S_INFO_CARD>			m_arBPCap;
    /// <summary>
    /// Window IDs of the invisible ship buttons made in MakeEnemyInfo; OnCreate registers each one
    /// with FUNC_BTN_ENEMY.
    /// </summary>
    private List<int>					LIST_BTN_ENEMY_SHIP;
    /// <summary>
    /// Window IDs of the officer face panels, also routed to FUNC_BTN_ENEMY.
    /// </summary>
    private List<int>					LIST_BTN_ENEMY_OFFICER;

    /// <summary>
    /// After MakeEnemyInfo this is an index into m_rTarget's per-player arrays, not necessarily the
    /// raw INDEX from the parameter.
    /// </summary>
    private int							m_nSelectedIndex = 0;	// 今選択してる相手の ID
    private bool						m_bIsBoss;				// ボスかどうか
    /// <summary>
    /// Set only when a match event target has a player ID below 10000; otherwise it keeps its
    /// earlier value, null on first creation.
    /// </summary>
    private S_FIX_NPC_DECK				m_rFixNPCDeck;			// NPC の時に使う
    private S_UT_MATCH_TARGET			m_rTarget;

    //======================================================
    // メソッド
    //======================================================
    //======================================================
    // publicメソッド
    //======================================================
    public GVWndMatchConfirm()
    {
    }
    
    private void Start()
    {
    }

    // Update is called once per frame
    private void Update()
    {
        // Forwards the per-frame update to WndBase.
        base.Update();
    }

    /// <summary>
    /// On生成
    /// </summary>
    public override void OnCreate()
    {
        // Created before MakeEnemyInfo because CreateInfoStyle clears and fills them, and the
        // power getters read them.
        m_arShip = new List<S_INFO_SHIP>();
        m_arBPCap = new List<S_INFO_CARD>();

        // Must precede the RegCommand loops below, since it creates LIST_BTN_ENEMY_SHIP and
        // LIST_BTN_ENEMY_OFFICER.
        MakeEnemyInfo();

        //--------------------------------------------------
        // モードによって確定メッセージが違う
        //--------------------------------------------------
        GVWPMatchConfirm pOption = GetParam<GVWPMatchConfirm>();

        // EVENT_EXEC gets the encounter message with manual and auto buttons; EVENT_DEPT and any
        // other mode get the yes/no confirmation.
        switch( pOption.MODE )
        {
        case GVWPMatchConfirm.E_MODE.EVENT_EXEC:
            // 戦闘イベント遭遇時のコンファーム
            MakePVPEventButton();
            break;

        case GVWPMatchConfirm.E_MODE.EVENT_DEPT:
        default:
            // PVP のコンファーム
            MakePVPButton();
            break;
        }


        //--------------------------------------------------
        // コマンド
        //--------------------------------------------------

        // 自分の艦隊
        RegCommand(ID_BTN_MYSELF, FUNC_BTN_MYSELF);

        // 決定
        RegCommand( ID_BTN_DECIDE, FUNC_BTN_DECIDE );

        // 中止
        RegCommand( ID_BTN_CANCEL, FUNC_BTN_CANCEL );

        // 相手の艦隊
        foreach( var nID in LIST_BTN_ENEMY_SHIP )
        {
            RegCommand( nID, FUNC_BTN_ENEMY );
        }

        foreach( var nID in LIST_BTN_ENEMY_OFFICER )
        {
            RegCommand( nID, FUNC_BTN_ENEMY );
        }


        // バトル設定
        if (MgrGVPlayer.EVENT_LIST.IsMatchEvent())
        {
            RegCommand(ID_BTN_MANUAL, FUNC_BTN_MANUAL_SETTING);
            RegCommand(ID_BTN_AUTO, FUNC_BTN_AUTO_SETTING);
        }

        base.OnCreate();
    }

    /// <summary>
    /// Fixed dialog size of 691 by 490.
    /// </summary>
    public static int CalcWidth()
    {
        return 691;
    }

    public static int CalcHeight()
    {
        return 490;
    }

    /// <summary>
    /// Chooses the opponent, fills the stat lists and creates every display element of the opponent
    /// section plus the my-fleet button. It leaves m_nSelectedIndex, m_bIsBoss, m_rTarget and
    /// m_rFixNPCDeck set for the command handlers.
    /// </summary>
    protected void MakeEnemyInfo()
    {
        //--------------------------------------------------
        // 条件から必要な情報を持ってくる
        //--------------------------------------------------
        GVWPMatchConfirm pConfirm = GetParam<GVWPMatchConfirm>();
        m_nSelectedIndex = pConfirm.INDEX;

        S_UT_MATCH_TARGET pTarget = null;

        var bMatchEvent = MgrGVPlayer.EVENT_LIST.IsMatchEvent();   

        if (bMatchEvent == true)
        {
            // During a match event the target list comes from the player's current match data,
            // ignoring the parameter's own target.
            m_rTarget = MgrGVPlayer.MATCH.UT_MATCH;

            // In EVENT_EXEC mode the first entry is used; otherwise the parameter's INDEX is taken
            // as a player ID and looked up in PLAYER_ID, where Array.IndexOf gives -1 if it is
            // absent.
            if (pConfirm.MODE == GVWPMatchConfirm.E_MODE.EVENT_EXEC)
            {
                m_nSelectedIndex = 0; // 戦闘イベントは強制で 0 番目
            }
            else
            {
                // 遭遇イベントならピックアップリストからプレイヤー ID で検索し index 取得
                m_nSelectedIndex = System.Array.IndexOf( m_rTarget.PLAYER_ID, pConfirm.INDEX ); 
            }
        }
        else
        {
            // Outside match events the parameter supplies the target and its INDEX is used
            // directly.
            m_rTarget = pConfirm.GetMatchTarget();
        }

        pTarget = m_rTarget;


        //--------------------------------------------------
        // NPC かどうか
        //--------------------------------------------------
        m_bIsBoss = false;
        S_FIX_NPC_DECK pNPCDeck = null;

        if ( bMatchEvent == true )
        {
            // Only match events can produce a boss: a player ID below 10000 is looked up as an NPC
            // deck, and deck TYPE 5 or 6 marks a boss.
            int playerID = m_rTarget.PLAYER_ID[ m_nSelectedIndex ];
            if ( playerID < 10000 )   // NPC
            {
                m_rFixNPCDeck = MgrGVFix.FindDataNPCDeck( playerID );
                if(m_rFixNPCDeck.TYPE == 6 ||
                       m_rFixNPCDeck.TYPE == 5)
                {
                    m_bIsBoss = true;
                }
            }
        }

        // 必要な情報生成
        pNPCDeck = m_rFixNPCDeck;

        // Boss fleets skip this, so m_arShip and m_arBPCap stay empty and every later step reads
        // the NPC deck instead.
        if (!m_bIsBoss)
        {
            CreateInfoStyle(pTarget, m_nSelectedIndex);
        }

        //--------------------------------------------------
        // ウインドウ初期生成
        //--------------------------------------------------
        int nIconID = 0;
        // The nation icon comes from the deck's nationality for a boss, otherwise from the
        // selected player's nation.
        if (m_bIsBoss)
        {
            nIconID = S_FIX_NATION.GetIconID(pNPCDeck.NATIONALITY_ID);
        }
        else
        {
            nIconID = S_FIX_NATION.GetIconID(pTarget.PLAYER_NATION[m_nSelectedIndex]);
        }

        int nIconX = 91;
        int nIconY = 18;
        int nIconSize = 40;
        IWIconSpr pIcon = new IWIconSpr( nIconID, nIconX, nIconY, nIconSize, nIconSize, this );
        MgrWnd.CreateSpr( pIcon );

        //--------------------------------------------------
        // 艦隊名
        //--------------------------------------------------
        string strName = string.Empty;
        if (m_bIsBoss)
        {
            strName = pNPCDeck.FLEET_NAME;

            // When CLEAR_STEP exceeds 1, the boss name gets a system "plus" message followed by
            // Util.IDtoIDX(CLEAR_STEP).
            if (MgrGVPlayer.EVENT_ENEMY.CLEAR_STEP > 1)
            {
                int dispNum = Util.IDtoIDX(MgrGVPlayer.EVENT_ENEMY.CLEAR_STEP);
                strName += MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_PLUS) + dispNum;
            }
        }
        else
        {
            strName = pTarget.PLAYER_NAME[m_nSelectedIndex];
        }

        int nNameX = CONFIRM_MSG_Y;
        int nNameY = 26;
        int nNameFont = MgrSystem.FS_W20;
        InfoWndLbl pName = new InfoWndLbl(strName, DefsCol.UI, nNameX, nNameY, nNameFont, this);
        MgrWnd.CreateLbl(pName);

        //--------------------------------------------------
        // 戦力
        //--------------------------------------------------
        int nPowerX = 91;
        int nPowerY = 450;
        int nPowerK = 65;
        int nPowerF = MgrSystem.FS_W16;

        // The power caption sits at x 91 and the right-aligned value at x 450, both at y 65.
        InfoWndLbl pPKey = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_FLEET_WAR_POTENTIAL), DefsCol.UI, nPowerX, nPowerK, nPowerF, this);
        WndLbl.CreateFunc(pPKey);

        int nPower = 0;
        // A boss uses the deck's own total; a player fleet sums attack plus defense over its
        // filled ship slots.
        if (m_bIsBoss)
        {
            nPower = pNPCDeck.GetTotalBattlePower(false);
        }
        else
        {
            nPower = GetTotalBattlePower();
        }
        InfoWndLblR pPVal = new InfoWndLblR(nPower.ToString(), DefsCol.UI, nPowerY, nPowerK, nPowerF, this);
        WndLbl.CreateFunc(pPVal);

        // 艦隊表示
        int nShipMaxNum = 4;
        if (m_bIsBoss)
        {
            nShipMaxNum = 5;
        }

        // Recreated on each call; a slot skipped by any continue below adds no IDs, so the lists
        // hold only drawn slots.
        LIST_BTN_ENEMY_SHIP		= new List<int>();
        LIST_BTN_ENEMY_OFFICER	= new List<int>();

        for (int i = 0; i < nShipMaxNum; ++i)
        {
            S_FIX_SHIP_BASE pShipBase = null;
            int nOfficerID = 0;

            if (m_bIsBoss)
            {
                S_FIX_NPC_SHIP pNPCShip = MgrGVFix.FindDataNPCShip(pNPCDeck.GetShip(i));
                // A boss slot without an NPC ship is skipped before anything is drawn for it.
                if (pNPCShip == null)
                {
                    continue;
                }

                pShipBase = MgrGVFix.FindDataShipBase(pNPCShip.SHIP_KIND);
                nOfficerID = pNPCDeck.GetOfficer(i);
            }
            else
            {
                // Player slots 0 to 3 read the matching SHIPn_KIND and SHIPn_BP_ID arrays at the
                // selected player index.
                switch (i)
                {
                case 0:
                    pShipBase = MgrGVFix.FindDataShipBase(pTarget.SHIP1_KIND[m_nSelectedIndex]);
                    nOfficerID = pTarget.SHIP1_BP_ID[m_nSelectedIndex];
                    break;
                case 1:
                    pShipBase = MgrGVFix.FindDataShipBase(pTarget.SHIP2_KIND[m_nSelectedIndex]);
                    nOfficerID = pTarget.SHIP2_BP_ID[m_nSelectedIndex];
                    break;
                case 2:
                    pShipBase = MgrGVFix.FindDataShipBase(pTarget.SHIP3_KIND[m_nSelectedIndex]);
                    nOfficerID = pTarget.SHIP3_BP_ID[m_nSelectedIndex];
                    break;
                case 3:
                    pShipBase = MgrGVFix.FindDataShipBase(pTarget.SHIP4_KIND[m_nSelectedIndex]);
                    nOfficerID = pTarget.SHIP4_BP_ID[m_nSelectedIndex];
                    break;
                }
            }

            // Slots whose ship base is not found are not drawn.
            if (pShipBase == null)
            {
                continue;
            }

            // ID 生成
            int nFaceID = 0;
            int nBreakCount = 0;
            if (m_bIsBoss)
            {
                // NPC データよりターゲット提督の情報取得
                S_FIX_NPC_OFFICER sNPCOfficer = MgrGVFix.FindDataNPCOfficer(nOfficerID);
                if (sNPCOfficer != null)
                {
                    nFaceID = (int)sNPCOfficer.IMAGE_ID;
                    nBreakCount = sNPCOfficer.RANK;
                }
            }
            else
            {
                // 提督が设定されているかどうか
                if (nOfficerID == 0)
                {
                    // With no officer (ID 0) a fixed face image is used and the rank stays 0.
                    nFaceID = 2014;
                }
                else
                {
                    S_FIX_CARD pCard = MgrGVFix.FindDataCard(nOfficerID);
                    if (pCard != null)
                    {
                        nFaceID = pCard.IMAGE_ID;
                        nBreakCount = pCard.RANK;
                    }
                }
            }

            // 戦闘力取得
            int nBP = 0;
            if (m_bIsBoss)
            {
                int nID = pNPCDeck.GetOfficer(i);
                S_FIX_NPC_OFFICER pNPCOfficer = MgrGVFix.FindDataNPCOfficer(nID);

                // A boss slot whose officer is missing is skipped entirely, including its ship
                // image.
                if (pNPCOfficer == null)
                {
                    continue;
                }

                nBP = pNPCOfficer.GetParam(E_OFFICER_POW_KIND.BP);

                // Boss BP grows 5 percent per clear step with integer division: BP 2000 at
                // CLEAR_STEP 3 gives 2000 * 115 / 100 = 2300.
                int nMag = 100 + MgrGVPlayer.EVENT_ENEMY.CLEAR_STEP * 5;
                nBP = nBP * nMag / 100;
            }
            else
            {
                // Player slot BP comes from m_arBPCap with a floor of 300.
                nBP = GetBPVal(i);
            }

            // アイコン
            // ボタン
            // 視覚要素
            // 艦船名

            int offset = 102 + i * 100;
            int nLeftBarX = offset;
            int nLeftBarY = 102;
            int nLeftBarW = 40;
            int nLeftBarH = 31;

            // 艦船データ
            int nShipX = offset;
            int nShipY = 138;
            int nShipWH = 76;

            // 提督画像
            int nFaceX = 57;
            int nFaceY = -3;
            int nFaceWH = 35;

            int nFaceRankX = -1;
            int nFaceRankY = -1;
            int nFaceRankWH = 17;

            int nBreakX = 227;			// 艦橋データ
            int nBreakY = 82;			// 艦橋データ

            int nLBLBPY = 315;
            int nLBLBPX = 85;
            int nLBLBPW = 321;


            // 属性アイコン
            int nAttrSpr = pShipBase.GetAttrIcon();
            // The attribute icon sits 20 pixels right of the panel's x at y 102.
            IWIconSpr sShipAttr = new IWIconSpr(nAttrSpr, nLeftBarX + 20, nLeftBarY, nLeftBarW, nLeftBarH, this);
            MgrWnd.CreateSpr(sShipAttr);

            // 艦船データ
            IWShipSpr sShipData = new IWShipSpr((int)pShipBase.IMAGE_ID, nShipX, nShipY, nShipWH, nShipWH, this);
            // The ship image is wrapped in a GVWndFStill frame; the button and face sprite below
            // are attached to that frame rather than to this window.
            sShipData.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.SHIP_ENEMY, true);
            WndBase pFStill = GVWndFStill.CreateFunc(sShipData);

            // まず艦船をボタンに
            int nButtonFaceID = MgrWnd.GetNewWindowID();
            LIST_BTN_ENEMY_SHIP.Add(nButtonFaceID);
            // An 80 by 80 button using the null frame path covers the ship frame; SetParam(i)
            // makes FUNC_BTN_ENEMY receive the slot index as its parameter.
            InfoWndC sFaceButton = new InfoWndC(nButtonFaceID, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, 0, 0, 80, 80, pFStill, null, null);
            sFaceButton.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;

            WndBase pFaceButton = MgrWnd.CreateBtn(sFaceButton);
            pFaceButton.SetParam(i);

            // 提督画像
            IWBtnSpr sFaceData = new IWBtnSpr(85, nFaceX, nFaceY, nFaceWH, nFaceWH, pFStill);
            sFaceData.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
            WndBase pFaceData = MgrWnd.CreateSpr(sFaceData);
            IWIconSprC sFaceRank = new IWIconSprC(MgrWnd.GetNewWindowID(), 30 + i, nFaceRankX, nFaceRankY, nFaceRankWH, nFaceRankWH, pFaceData);
            MgrWnd.CreateSpr(sFaceRank);


            // 艦橋
            int nWindowBreakID = MgrWnd.GetNewWindowID();
            LIST_BTN_ENEMY_OFFICER.Add(nWindowBreakID);
            InfoWnd sInfoBreak = new InfoWnd(nWindowBreakID, nLeftBarX, nBreakX, nBreakY, nBreakY, this);
            // The face panel is at x offset, y 227, 82 by 82. For player fleets the break count
            // from the card data replaces the rank passed in; for a boss m_arBPCap is empty, so
            // the NPC officer rank remains.
            sInfoBreak.PARAM = new GVWPFFace(nFaceID, nBreakCount);
            if( m_arBPCap != null &&
                m_arBPCap.Count > i)
            {
                ((GVWPFFace)sInfoBreak.PARAM).SetBreakCount(m_arBPCap[i].BREAK_COUNT);
            }
            WndBase pBreak = GVWndFFace.CreateFunc(sInfoBreak);
            // The slot index is again the parameter FUNC_BTN_ENEMY receives when the face is
            // clicked.
            pBreak.SetParam(i);

            // 戦力
            IWIconSpr sBP = new IWIconSpr(55, nLeftBarX, nLBLBPY, this);
            MgrWnd.CreateSpr(sBP);
            // BP value right-pivoted at x offset + 85, y 321, in 12 point UI font.
            InfoWndLbl sLblBP = new InfoWndLbl(Util.PowVal(nBP), DefsCol.UI, nLeftBarX + nLBLBPX, nLBLBPW, MgrSystem.FS_W12, this, MgrWnd.E_INNER_PIVOT.RIGHT);
            MgrWnd.CreateLbl(sLblBP);
        }

        // 横線
        InfoWnd sLine = new InfoWnd(17, 343, 650, 10, this);
        GVWndHLine.CreateFunc(sLine);

        //--------------------------------------------------
        // ボタン
        //--------------------------------------------------

        int nPlayerBtnX = 507;
        int nPlayerBtnY = 26;

        // Opens the player's own fleet via FUNC_BTN_MYSELF, registered in OnCreate.
        InfoWnd sInfoPlayer = new InfoWnd(ID_BTN_MYSELF, nPlayerBtnX, nPlayerBtnY, 0, 0, this);
        string strPlayer = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_MY_FLEET);
        sInfoPlayer.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, strPlayer);
        GVWndComBtn.CreateFunc(sInfoPlayer);
    }

    /// <summary>
    /// Rebuilds both lists with four entries each, one per ship slot, from the target data at
    /// player index nID; entry i of each list belongs to slot i.
    /// </summary>
    protected void CreateInfoStyle( S_UT_MATCH_TARGET rUtMatchTgt, int nID )
    {
        m_arShip.Clear();
        m_arBPCap.Clear();

        for (int i = 0; i < 4; ++i)
        {
            S_INFO_SHIP sInfoShip = new S_INFO_SHIP();
            sInfoShip.Init(rUtMatchTgt, i, nID, 100);
            m_arShip.Add(sInfoShip);

            S_INFO_CARD sInfoBP = new S_INFO_CARD();
            sInfoBP.Init(rUtMatchTgt, E_OFFICER_POW_KIND.BP, i, nID);
            m_arBPCap.Add(sInfoBP);
        }
    }

    /// <summary>
    /// Empty slots (KIND_ID 0 or less) add nothing; e.g. ships at slots 0 and 2 with attack+defense
    /// 500 and 700 give 1200. Assumes CreateInfoStyle has filled four entries.
    /// </summary>
    protected int GetTotalBattlePower()
    {
        int nTotalPower = 0;

        for (int i = 0; i < 4; ++i)
        {
            if (m_arShip[i].KIND_ID <= 0)
            {
                continue;
            }
            // 攻撃力と防御力の取得を行う
            S_INFO_SHIP pBase = m_arShip[i];
            int nAttackPow = pBase.GetAttack(m_arBPCap[i]);
            int nDefensePow = pBase.GetDefense(m_arBPCap[i]);

            nTotalPower += nAttackPow + nDefensePow;
        }

        return nTotalPower;
    }

    /// <summary>
    /// Returns 0 for a slot index of 4 or more or an empty slot, so a boss's fifth slot never
    /// reaches the lists.
    /// </summary>
    protected int GetBattlePower(int nShipIndex )
    {
        int nShipPower = 0;

        if (nShipIndex < 4 && m_arShip[nShipIndex].KIND_ID > 0)
        {
            // 攻撃力と防御力の取得を行う
            S_INFO_SHIP pBase = m_arShip[nShipIndex];
            int nAttackPow = pBase.GetAttack(m_arBPCap[nShipIndex]);
            int nDefensePow = pBase.GetDefense(m_arBPCap[nShipIndex]);

            nShipPower = nAttackPow + nDefensePow;
        }

        return nShipPower;
    }

    /// <summary>
    /// The power shown is at least 300: a BP of 120 displays as 300, a BP of 450 stays 450.
    /// </summary>
    protected int GetBPVal(int nIndex)
    {
        int nPower = m_arBPCap[nIndex].GetPower(E_OFFICER_POW_KIND.BP);
        return Mathf.Max(nPower, 300);
    }

    //------------------------------------------------------------------
    // コマンド
    //------------------------------------------------------------------
    /// <summary>
    /// プレイヤー艦隊情報ボタン
    /// </summary>
    /// <param name="_type"></param>
    /// <param name="_param"></param>
    /// <returns></returns>
    protected bool FUNC_BTN_MYSELF(int _type, object _param)
    {
        // Opens the player's fleet info as a modal in MATCH display; it returns true for every
        // type, not only 0.
        switch (_type)
        {
        case 0:
        {
                int nModalX = 186;
                int nModalY = 164;
                int nModalW = GVWndMyFleetInfo.CalcWidth();
                int nModalH = GVWndMyFleetInfo.CalcHeight();
                MgrWnd.CreateModal<GVWndMyFleetInfo>
                    (
                        new InfoWnd(ID_WND_MYSELF, nModalX, nModalY, nModalW, nModalH, this)
                        {
                            PARAM_SUBUI = new WndParamSubUI(0, 0, 960, 600),
                            PARAM = GVWndMyFleetInfo.E_DISP.MATCH
                        }
                    );


            return (true);
        }
        }
        return (true);
    }

    /// <summary>
    /// PVP ボタン
    /// </summary>
    protected void MakePVPButton()
    {

        // Picks the confirmation text from the parameter's TYPE; during a match event, MATCH uses
        // the route-target message instead, and any other TYPE leaves the text empty.
        GVWPMatchConfirm pOption = GetParam<GVWPMatchConfirm>();
        int nBtnX = 0;

        //--------------------------------------------------
        // メッセージ
        //--------------------------------------------------
        string str = string.Empty;

        switch( pOption.TYPE )
        {
        case GVWPMatchList.E_TYPE.MATCH:
            // 挑戦します
            str = MgrGVFix.GetMes( E_SYS_MES.Bar_master_MSG_BAR_VSBATTLE_DIALOG_START_YN ); 

            if (MgrGVPlayer.EVENT_LIST.IsMatchEvent() == true)
            {
                str = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_ROUTE_TAREGT_ENEMY);
            }
            break;

        case GVWPMatchList.E_TYPE.EVENT_DIG:
            // 妨害します
            str = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_ADVEVENT_STEAL_SET_TARGET );
            break;
        }

        // 確定メッセージ
        int nMsgK = CONFIRM_MSG_X;
        int nMsgY = CONFIRM_MSG_Y;
        InfoWndLblC sFinal = new InfoWndLblC( str, DefsCol.UI, nMsgK, nMsgY, MgrSystem.FS_W16, this );
        MgrWnd.CreateLbl( sFinal ); 


        // コモンボタン
        nBtnX = 162;
        // Yes posts DECIDE and no posts CANCEL; both sit at y 426, at x 162 and 347.
        InfoWnd sInfoDetail = new InfoWnd( ID_BTN_DECIDE, nBtnX, BUTTON_Y, 0, 0, this );
        string strDetail = MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_YES );
        sInfoDetail.PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, strDetail );
        GVWndComBtn.CreateFunc( sInfoDetail );

        nBtnX = 347;
        InfoWnd sInfoCancel = new InfoWnd( ID_BTN_CANCEL, nBtnX, BUTTON_Y, 0, 0, this );
        string strCancel = MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_NO );
        sInfoCancel.PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, strCancel );
        GVWndComBtn.CreateFunc( sInfoCancel );
    }


    /// <summary>
    /// 戦闘イベント ボタン
    /// </summary>
    protected void MakePVPEventButton()
    {
        // 確定メッセージ
        MgrWnd.CreateLbl( new InfoWndLblC( MgrGVFix.GetMes( E_SYS_MES.Event_MSG_TAIEVENT_ENCOUNT ), 
                                           DefsCol.UI, 
                                           CONFIRM_MSG_X, 
                                           CONFIRM_MSG_Y,
                                           MgrSystem.FS_W16, 
                                           this ) );


        // コモンボタン
        int nBtnX = 0;
        // Same layout as the yes/no pair, but the buttons map to ID_BTN_MANUAL and ID_BTN_AUTO,
        // which open the battle setting child.
        nBtnX = 162;
        InfoWnd sManual = new InfoWnd( ID_BTN_MANUAL, nBtnX, BUTTON_Y, 0, 0, this );
        string strDetail = MgrGVFix.GetMes( E_SYS_MES.Battle_MSG_BATTLE_SEA_COMMAND_PERMISSION_BATTLE );
        sManual.PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, strDetail );
        GVWndComBtn.CreateFunc( sManual );

        nBtnX = 347;
        InfoWnd sAuto = new InfoWnd( ID_BTN_AUTO, nBtnX, BUTTON_Y, 0, 0, this );
        string strCancel = MgrGVFix.GetMes( E_SYS_MES.Battle_MSG_BATTLE_SEA_COMMAND_PERMISSION_RESULT );
        sAuto.PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, strCancel );
        GVWndComBtn.CreateFunc( sAuto );
    }


    /// <summary>
    /// 決定
    /// </summary>
    /// <param name="_type"></param>
    /// <param name="_param"></param>
    /// <returns></returns>
    protected bool FUNC_BTN_DECIDE(int _type, object _param)
    {
        // A press posts DECIDE with no parameter; other types return false.
        switch ( _type )
        {
        case 0:
            // 決定
            PostCommand(ID, (int)E_COM.DECIDE, null);
            return true;
        }
        return false;
    }


    /// <summary>
    /// キャンセル
    /// </summary>
    /// <param name="_type"></param>
    /// <param name="_param"></param>
    /// <returns></returns>
    protected bool FUNC_BTN_CANCEL(int _type, object _param)
    {
        // A press posts CANCEL with no parameter; other types return false.
        switch ( _type )
        {
        case 0:
            // キャンセル
            PostCommand(ID, (int)E_COM.CANCEL, null);
            return true;
        }
        return false;
    }


    /// <summary>
    /// バトル設定
    /// </summary>
    /// <param name="eType"></param>
    protected void OpenBtlSettingWnd( GVCPBtlSetting.E_BTL_TYPE eType )
    {
        byte monsterType = 0;	// 0:UT 1:ワールド
        if(m_bIsBoss)
        {
            monsterType = 1;
        }

        // The selected player index goes to the setting child so it can work on the same opponent.
        GVChildBtlSetting.CreateBtlSetting(ID_WND_BTL_SETTING,
                                           eType,
                                           monsterType,
                                           m_nSelectedIndex,
                                           this);

        // バトル設定ウインドウのコマンド登録（未生成時に登録できないので個別で登録）
        RegCommand( ID_WND_BTL_SETTING, FUNC_WND_BTL_SETTING );

    }

    /// <summary>
    /// バトル設定でマニュアルにする ボタン
    /// </summary>
    /// <param name="_type"></param>
    /// <param name="_param"></param>
    /// <returns></returns>
    protected bool FUNC_BTN_MANUAL_SETTING(int _type, object _param)
    {
        // A press opens the battle setting child in MANUAL mode.
        switch ( _type )
        {
        case 0:
            {
                OpenBtlSettingWnd( GVCPBtlSetting.E_BTL_TYPE.MANUAL );
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// バトル設定でオートにする ボタン
    /// </summary>
    /// <param name="_type"></param>
    /// <param name="_param"></param>
    /// <returns></returns>
    protected bool FUNC_BTN_AUTO_SETTING(int _type, object _param)
    {
        // A press opens the battle setting child in AUTO mode.
        switch ( _type )
        {
        case 0:
            {
                OpenBtlSettingWnd( GVCPBtlSetting.E_BTL_TYPE.AUTO );
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// バトル設定選択ウインドウのコマンド
    /// </summary>
    protected bool FUNC_WND_BTL_SETTING(int _type, object _param)
    {
        switch (_type)
        {
        case 0:
        {
                // The setting's TYPE becomes AUTO or MANUAL; any other type leaves INVALID (22).
                // The GVCPBtlSetting itself travels with the posted command, after MgrWnd.LockAdd
                // is called.
                GVCPBtlSetting sBtlSetting = _param as GVCPBtlSetting;
                E_COM eCom = E_COM.INVALID;

                if(sBtlSetting.TYPE == GVCPBtlSetting.E_BTL_TYPE.AUTO)
                {
                    eCom = E_COM.AUTO;
                }else if(sBtlSetting.TYPE == GVCPBtlSetting.E_BTL_TYPE.MANUAL)
                {
                    eCom = E_COM.MANUAL;
                }

                MgrWnd.LockAdd();
                PostCommand(ID, (int) eCom, _param);  // GVCPBtlSetting
                return (true);
        }
        }
        return (false);
    }

    /// <summary>
    /// 相手ボタン
    /// </summary>
    /// <param name="_type"></param>
    /// <param name="_param"></param>
    /// <returns></returns>
    protected bool FUNC_BTN_ENEMY(int _type, object _param)
    {

        switch (_type)
        {
        case 0:
            {
                // The parameter is the slot index set with SetParam(i). Any open enemy modal is
                // destroyed first so only one exists. A boss gets power 0, while a player fleet
                // gets that slot's attack plus defense.
                int nFleetID = (int)_param;

                MgrWnd.FindDestroy(ID_WND_ENEMY);

                int nModalX = 144;
                int nModalY = 204;
                int nModalW = GVWndEnemyFleetInfo.CalcWidth();
                int nModalH = GVWndEnemyFleetInfo.CalcHeight();

                int nPower = 0;	// ボスの場合は 0

                if (!m_bIsBoss)
                {
                    nPower = GetBattlePower(nFleetID);
                }

                MgrWnd.CreateModal<GVWndEnemyFleetInfo>
                    (
                        new InfoWnd(ID_WND_ENEMY, nModalX, nModalY, nModalW, nModalH, this)
                        {
                            PARAM_SUBUI = new WndParamSubUI(0, 0, 960, 600),
                            PARAM = new GVWPEnemyFleetInfo(nFleetID,
                                                           GVWndEnemyFleetInfo.E_DISP.MATCH,
                                                           m_rFixNPCDeck,
                                                           m_rTarget,
                                                           m_nSelectedIndex,
                                                           m_bIsBoss,
                                                           nPower)
                        }
                    );

            }

            return (true);
        }

        return (false);
    }
}
