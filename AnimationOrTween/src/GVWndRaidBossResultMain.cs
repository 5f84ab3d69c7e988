/*
 * Shows the result window after a raid boss event battle as two pages, then runs a queue of
 * follow-up popups over it. OnCreate reads the end-of-battle packet and builds the enemy page
 * through MakeEventEnemyInfo. It then fills m_arFlash with one step per event clear reward,
 * followed by the astral point notice, the not-yet-defeated alert and the help prompt.
 * DispNextEmit pops one step at a time, and each popup's confirm path comes back through
 * FUNC_CONFIRM_PRODUCT, so one window lock is held from the first step until the queue is empty.
 * The close button first switches to the ally page, which Rebuild builds after destroying
 * everything recorded in ID_LIST; on the ally page it requests the next scene.
 */
using System.Collections.Generic;
using UnityEngine;

public class GVWndRaidBossResultMain : GVWndViewBase
{
    /// <summary>
    /// Page being shown. m_eState starts at ENEMY, the enum's zero value, and FUNC_WND_RESULT_CLOSE
    /// moves it to ALLY.
    /// </summary>
    public enum E_STATE
    {
        ENEMY,
        ALLY,
    }

    /// <summary>
    /// Steps of the popup sequence kept in m_arFlash. DispNextEmit shows them one at a time in the
    /// order they were enqueued.
    /// </summary>
    public enum E_FLASH
    {
        EVENT_CLEAR_REWARD,
        HELP_YESNO,
        HELP_RESULT,
        EVENT_ASTRAL_PT,
        DEFEATED_YET,
    }

    public enum E_HELP
    {
        FRIEND,
        OTHER,
    }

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
        // Each element either page creates is recorded here, so Rebuild can destroy it by ID
        // before building the other page.
        ID_LIST = new List<int>();

        S_RECV_EVENT_RAID_BOSS_END_DATA rResult = GetParam<S_RECV_EVENT_RAID_BOSS_END_DATA>();

        MgrGVPlayer.STATUS.SetDrivePoint(rResult.GET_SYNC_DP());

        m_nAstralPt_Gain = rResult.EVENT_BATTLE_RESULT_GAIN_ASTRAL_POINT;
        m_nAstralPt_Total = rResult.EVENT_BATTLE_RESULT_TOTAL_ASTRAL_POINT;

        // The enemy page is built only here. Rebuild has no builder for ENEMY.
        MakeEventEnemyInfo(rResult.GET_EVENT_BATTLE_RESULT());

        // The close button position comes from this window's fixed 951x530 size.
        int iBtnPosX = GVWndComBtn.ComX(CalcWidth(), 7, 0);
        int iBtnPosY = GVWndComBtn.ComY(CalcHeight());

        GVWndComBtn.CreateFunc(new IWBtnBtn(ID_BTN_BTL_RESULT_CLOSE, 7, iBtnPosX, iBtnPosY, this)
        {
            PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_DECO, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DB_CLOSE))
        });

        // The first press of the close button shows the ally page; the second press changes the
        // scene.
        RegCommand(ID_BTN_BTL_RESULT_CLOSE, FUNC_WND_RESULT_CLOSE);

        m_arFlash = new Queue<E_FLASH>();

        // One reward popup is queued per DEFEAT_FIX_ARRAY entry. Each popup advances the player's
        // event reward cursor, so this count sets how many rewards are stepped through.
        int iCountEventReward = MgrGVPlayer.EVENT_REWARD.DEFEAT_FIX_ARRAY.Count;
        for (int i = 0; i < iCountEventReward; ++i)
            m_arFlash.Enqueue(E_FLASH.EVENT_CLEAR_REWARD);

        // Астральный опыт
        if (m_nAstralPt_Gain > 0)
            m_arFlash.Enqueue(E_FLASH.EVENT_ASTRAL_PT);

        // The not-yet-defeated alert is queued only when the packet flag equals 1, after the
        // rewards and the astral notice.
        if(rResult.RAIDBOSS_BTL_RESULT_DEFEATED_YET == 1)
        {
            m_arFlash.Enqueue(E_FLASH.DEFEATED_YET);
        }

        // Получить помощь
        if (rResult.HELP_FLAG == 1)
            m_arFlash.Enqueue(E_FLASH.HELP_YESNO);

        // The help prompt was enqueued last, so the HELP_RESULT step that accepting help appends
        // is the only step that can follow it. This first call takes the window lock because
        // m_bNeedDelLock is still false.
        DispNextEmit();

        // The reply to the help request arrives in CB_EVENT_RAID_BOSS_HELP_S, which continues the
        // popup sequence.
        MgrGVProtcol.RegCallBack(E_PROTO.EVENT_RAID_BOSS_HELP, CB_EVENT_RAID_BOSS_HELP_S, null);

        base.OnCreate();
    }

    public override void Rebuild()
    {
        // Tears down every element of the current page. Only the ALLY state rebuilds anything, so
        // in ENEMY state the window is left without page content.
        foreach (int id in ID_LIST)
        {
            MgrWnd.FindDestroy(id);
        }

        ID_LIST.Clear();

        switch (m_eState)
        {
            case E_STATE.ENEMY: break;
            case E_STATE.ALLY: MakeAllyInfo(); break;
        }

        base.Rebuild();
    }

    /// <summary>
    /// Fixed window width, used together with CalcHeight to place the close button.
    /// </summary>
    public static int CalcWidth()
    {
        return 951;
    }

    public static int CalcHeight()
    {
        return 530;
    }

    protected void MakeAllyInfo()
    {
        // The ally page reads the shared battle result held by MgrGVPlayer, not the event packet
        // passed to OnCreate.
        S_INFO_BATTLE_RESULT rResult = MgrGVPlayer.BATTLE_RESULT;

        {
            IWIconSpr vIcon = new IWIconSpr(58, WING_L_X, WING_Y, this);
            ID_LIST.Add(MgrWnd.CreateSpr(vIcon).ID);
        }

        {
            IWIconSpr vIcon = new IWIconSpr(59, WING_R_X, WING_Y, this);
            ID_LIST.Add(MgrWnd.CreateSpr(vIcon).ID);
        }

        {
            string szMes = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_BATTLE_RESULT);

            int iFontSize = MgrSystem.FS_W26;

            InfoWndLbl vNodeForLbl = new InfoWndLbl(szMes, DefsCol.UI, TITLE_X, WING_Y, iFontSize, this);
            ID_LIST.Add(MgrWnd.CreateLbl(vNodeForLbl).ID);
        }

        {
            // The grade graphic is picked by GetTextCG_ID and scaled to height 55 with its aspect
            // ratio kept.
            E_SYS_TEXTCG eTextID = GetTextCG_ID(rResult.RESULT);

            int nOriginalW = MgrGVAtlas.WidthTextCG((int)eTextID);
            int nOriginalH = MgrGVAtlas.HeightTextCG((int)eTextID);

            int h = 55;

            // Example: a 200x50 source gives ratio 1.1 and width 220. It is placed at x
            // 480-110=370 and y 88-27=61, which centers it on GRADE_X, GRADE_Y.
            float ratio = ((float)h / (float)nOriginalH);

            float w = nOriginalW * ratio;
            int width = (int)w;

            IWTextCGSpr vGrade = new IWTextCGSpr((int)eTextID, GRADE_X - (width / 2), GRADE_Y - (h / 2), width, h, this);
            ID_LIST.Add(MgrWnd.CreateSpr(vGrade).ID);
        }

        InfoWnd vLine = new InfoWnd(LINE1_X, LINE1_Y, LINE1_W, 10, this);
        ID_LIST.Add(GVWndHLine.CreateFunc(vLine).ID);

        // The flag uses the player's own kingdom, while the enemy page uses the NPC deck's
        // nationality.
        int iNationID = MgrGVPlayer.KINGDOM.ID;
        int FLAG_ID = S_FIX_NATION.GetIconID(iNationID);

        IWIconSpr vFlag = new IWIconSpr(FLAG_ID, FLAG_X, FLAG_Y, FLAG_SIZE, FLAG_SIZE, this);
        ID_LIST.Add(MgrWnd.CreateSpr(vFlag).ID);

        InfoWndLbl vFleet = new InfoWndLbl(MgrGVPlayer.STATUS.NAME, DefsCol.UI, FLEET_NAME_X, FLEET_NAME_Y, MgrSystem.FS_W16, this);
        ID_LIST.Add(MgrWnd.CreateLbl(vFleet).ID);

        //	艦船ステータス

        int BTL_PANE_START_X = 131;
        int BTL_PANE_OFFSET_X = 140;
        int VAR_SLAVE_CTRL_W = 340;
        int SHIP_ICON_SIZE = 64;

        // Four fleet slots, in order 1 to 4. Pane x is 131+140*i, so 131, 271, 411 and 551. Each
        // pane is 140 wide and 340 high, because VAR_SLAVE_CTRL_W is passed as the height.
        // Backgrounds alternate SEL_ODD for even i and SEL_EVEN for odd i.
        for (int i = 0; i < 4; i++)
        {
            Color vBGCol = (i % 2 == 0) ? DefsCol.SEL_ODD : DefsCol.SEL_EVEN;

            InfoWnd vCtrlNode = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.PATH_SELECT_BASE, BTL_PANE_START_X + (BTL_PANE_OFFSET_X * i), ICON_SHIP_Y, BTL_PANE_OFFSET_X, VAR_SLAVE_CTRL_W, this);
            WndBase vBaseCtrl = MgrWnd.CreateWindow<WndBase>(vCtrlNode);

            vBaseCtrl.SetColor(vBGCol, true);

            // The pane ID is recorded before the ship lookup, so an empty slot's pane is still
            // torn down on Rebuild.
            ID_LIST.Add(vBaseCtrl.ID);

            S_INFO_UID rShipUID = MgrGVPlayer.FLEET.GetShipUIDbyOrder(i + 1);
            S_INFO_SHIP rShip = MgrGVPlayer.SHIP_LIST.GetShipByUID(rShipUID);

            // An empty slot or an unknown ship kind leaves a blank background pane and moves on to
            // the next slot.
            if (rShip == null)
                continue;

            S_FIX_SHIP_BASE rShipBase = MgrGVFix.FindDataShipBase(rShip.KIND_ID);

            if (rShipBase == null)
                continue;

            int iShipInfoW = GVChildBtlResultShip.CalcWidth();
            int iShipInfoH = GVChildBtlResultShip.CalcHeight();

            // Displayed values add the repair amounts to the post-battle values and then clamp.
            // Condition 90 plus repair 20 is 110 and shows as 100, and crew is kept within 0 to
            // MAX_CREW. Every array is indexed by slot i, so each must hold at least four entries.
            int iCondition = rResult.SHIP_CONDITION_ARRAY[i] + rResult.CONDIRION_REPAIR_ARRAY[i];
            int iCrewNum = rResult.CREW_NUM_ARRAY[i] + rResult.CREW_REPAIR_ARRAY[i];

            iCondition = Mathf.Clamp(iCondition, 0, 100);
            iCrewNum = Mathf.Clamp(iCrewNum, 0, rShip.MAX_CREW);

            byte eDefeatFlag = rResult.DEFEAT_FLAG[i];

            // The ship summary sits at (30,9) inside its slot pane.
            InfoWnd vShipInfoWnd = new InfoWnd(MgrWnd.GetNewWindowID(), 30, 9, iShipInfoW, iShipInfoH, vBaseCtrl);

            vShipInfoWnd.PARAM = new GVCPBtlResultShip(i + 1, rShipBase, (byte)iCondition, (ushort)rShip.MAX_DURABILITY, (ushort)iCrewNum, (ushort)rShip.MAX_CREW, E_BATTLE_SIDE.ALLY, eDefeatFlag);

            ID_LIST.Add(MgrWnd.CreateWindow<GVChildBtlResultShip>(vShipInfoWnd).ID);

            // Only one lost part is reported. Its icon appears only in the pane whose ship UID
            // matches, at (37,263).
            if (rResult.LOST_PART_ID > 0)
                if (rResult.LOST_PART_SHIP_UID == rShipUID)
                {
                    S_FIX_SHIP_PARTS rParts = MgrGVFix.FindDataShipParts(rResult.LOST_PART_ID);
                    int w = SHIP_ICON_SIZE, h = SHIP_ICON_SIZE, x = 37, y = 263;

                    IWShipPartSpr vSprShipLost = new IWShipPartSpr((int)rParts.IMAGE_ID, x, y, w, h, vBaseCtrl);
                    vSprShipLost.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true);

                    ID_LIST.Add(MgrWnd.CreateWindow<GVWndFStill>(vSprShipLost).ID);
                }

            // Lost goods are per slot and need both a positive ID and a positive count. The icon
            // goes at (37,175), and the count label is anchored at (13,14) inside the icon.
            if (rResult.LOST_GOODS_ID[i] > 0 && rResult.LOST_GOODS_NUM[i] > 0)
            {
                // The ID is reserved first and passed to the sprite info, so this reserved ID is
                // the one recorded in ID_LIST.
                int iStillID = MgrWnd.GetNewWindowID();
                int w = SHIP_ICON_SIZE, h = SHIP_ICON_SIZE, x = 37, y = 175;

                IWTradeSpr vSprTradeLost = new IWTradeSpr(iStillID, (int)rResult.LOST_GOODS_ID[i], x, y, w, h, vBaseCtrl);
                vSprTradeLost.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.TRADE, true);

                GVWndFStill vLostIcon = (GVWndFStill.CreateFunc(vSprTradeLost) as GVWndFStill);

                ID_LIST.Add(iStillID);

                Color vNodeColorNum = DefsCol.SYS;
                InfoWndLblRB vNumLbl = new InfoWndLblRB(rResult.LOST_GOODS_NUM[i].ToString(), vNodeColorNum, 13, 14, MgrSystem.FS_W12, vLostIcon);
                vNumLbl.PARAM = new GVWPDecoLbl(vNodeColorNum, DefsCol.UI);

                ID_LIST.Add(MgrWnd.CreateWindow<GVWndDecoLbl>(vNumLbl).ID);
            }
        }

        // The fifth pane starts at 131+140*4=691, just right of the four fleet slots, and always
        // uses SEL_ODD.
        int BTL_PANE_START = BTL_PANE_START_X + (BTL_PANE_OFFSET_X * 4);
        {
            int iSlaveShipPosX = BTL_PANE_START;
            int iSlaveShipPosY = ICON_SHIP_Y;

            int iSlaveShipPaneW = 140;
            int iSlaveShipPaneH = 340;

            InfoWnd vSlaveShipNode = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.PATH_SELECT_BASE,
                                                 iSlaveShipPosX, iSlaveShipPosY,
                                                 iSlaveShipPaneW, iSlaveShipPaneH, this);

            WndBase vSlaveShipPane = MgrWnd.CreateWindow<WndBase>(vSlaveShipNode);
            vSlaveShipPane.SetColor(DefsCol.SEL_ODD, true);

            ID_LIST.Add(vSlaveShipPane.ID);

            // An active rental ship is shown as slot 5 at condition 100, full crew and defeat flag
            // 0. If its base data is missing, the return ends MakeAllyInfo, so the second line and
            // the gain graphic are not created.
            if (MgrGVPlayer.RENTAL.IsACTIVE == true)
            {
                S_INFO_SHIP rRentalShip = MgrGVPlayer.RENTAL.SHIP;
                S_FIX_SHIP_BASE rShipBase = MgrGVFix.FindDataShipBase(rRentalShip.KIND_ID);
                if (rShipBase == null)
                    return;

                int x = 30, y = 9;

                int iShipInfoW = GVChildBtlResultShip.CalcWidth();
                int iShipInfoH = GVChildBtlResultShip.CalcHeight();

                InfoWnd vShipInfoWnd = new InfoWnd(MgrWnd.GetNewWindowID(), x, y, iShipInfoW, iShipInfoH, vSlaveShipPane);

                vShipInfoWnd.PARAM = new GVCPBtlResultShip(5, rShipBase, (byte)100, (ushort)rRentalShip.MAX_DURABILITY, (ushort)rRentalShip.MAX_CREW, (ushort)rRentalShip.MAX_CREW, E_BATTLE_SIDE.ALLY, 0);

                ID_LIST.Add(MgrWnd.CreateWindow<GVChildBtlResultShip>(vShipInfoWnd).ID);
            }
        }

        InfoWnd vLine2 = new InfoWnd(LINE2_X, LINE2_Y, LINE2_W, 10, this);
        // Unlike on the enemy page, the second line is marked as a SLAVE child.
        vLine2.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
        ID_LIST.Add(GVWndHLine.CreateFunc(vLine2).ID);

        // Text graphic 20 at the gain position; the enemy page uses 22 here.
        IWTextCGSpr vTxtCg2 = new IWTextCGSpr(20, GAIN_X, GAIN_Y, GAIN_W, GAIN_H, this);
        ID_LIST.Add(MgrWnd.CreateSpr(vTxtCg2).ID);
    }

    protected void MakeEventEnemyInfo(S_UT_EVENT_BATTLE_RESULT rEventResult)
    {
        // The enemy page combines the shared battle result (grade, enemy ship, resource gains)
        // with the event result argument (points).
        S_INFO_BATTLE_RESULT rResult = MgrGVPlayer.BATTLE_RESULT;

        {
            IWIconSpr vIcon = new IWIconSpr(58, WING_L_X, WING_Y, this);
            ID_LIST.Add(MgrWnd.CreateSpr(vIcon).ID);
        }

        {
            IWIconSpr vIcon = new IWIconSpr(59, WING_R_X, WING_Y, this);
            ID_LIST.Add(MgrWnd.CreateSpr(vIcon).ID);
        }

        {
            string szMes = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_BATTLE_RESULT);

            // The title uses FS_W30 here, compared with FS_W26 on the ally page.
            InfoWndLbl vNodeForLbl = new InfoWndLbl(szMes, DefsCol.UI, TITLE_X, WING_Y, MgrSystem.FS_W30, this);
            ID_LIST.Add(MgrWnd.CreateLbl(vNodeForLbl).ID);
        }

        {
            E_SYS_TEXTCG eTextID = GetTextCG_ID(rResult.RESULT);

            int nOriginalW = MgrGVAtlas.WidthTextCG((int)eTextID);
            int nOriginalH = MgrGVAtlas.HeightTextCG((int)eTextID);

            int h = 55;

            float ratio = ((float)h / (float)nOriginalH);

            float w = nOriginalW * ratio;
            int width = (int)w;
			// The grade sprite is placed manually, with a Z three above the highest Z currently in
			// this window.
			int ZOrder = GetHighestZ() + 3;

            IWTextCGSpr tex = new IWTextCGSpr((int)eTextID, GRADE_X - (width / 2), GRADE_Y - (h / 2), width, h, this);
            tex.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
            tex.Z = ZOrder;
            WndSprite vGrade = MgrWnd.CreateSpr(tex);

            // Only WIN and PERFECT get an extra 2D font effect. It is created as a child of the
            // grade sprite, with a Z one below the sprite's highest Z.
            if (eTextID == E_SYS_TEXTCG.WIN || eTextID == E_SYS_TEXTCG.PERFECT)
            {
                InfoWnd vEffectNode = new InfoWndC(MgrWnd.GetNewWindowID(), 0 , 0, 0, 0, vGrade );

                vEffectNode.PARAM = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.FONT, 0, 0 );
                vEffectNode.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;

                vEffectNode.Z = vGrade.GetHighestZ() - 1;

                MgrWnd.CreateWindow<GVWnd2DEffect>(vEffectNode);
            }

			ID_LIST.Add(vGrade.ID);
        }

        InfoWnd vLine = new InfoWnd(LINE1_X, LINE1_Y, LINE1_W, 10, this);
        ID_LIST.Add(GVWndHLine.CreateFunc(vLine).ID);

        int iDeckNo = rResult.NPC_DECK_ID;
        S_FIX_NPC_DECK rDeck = MgrGVFix.FindDataNPCDeck(iDeckNo);

        // A missing deck ends the method here, so the flag, fleet name, enemy ship, second line,
        // rewards and points are all skipped.
        if (rDeck == null)
            return;

        int FLAG_ID = S_FIX_NATION.GetIconID(rDeck.NATIONALITY_ID);

        IWIconSpr vFlag = new IWIconSpr(FLAG_ID, FLAG_X, FLAG_Y, FLAG_SIZE, FLAG_SIZE, this);
        ID_LIST.Add(MgrWnd.CreateSpr(vFlag).ID);

        InfoWndLbl vFleet = new InfoWndLbl(rDeck.FLEET_NAME, DefsCol.UI, FLEET_NAME_X, FLEET_NAME_Y, MgrSystem.FS_W16, this);
        ID_LIST.Add(MgrWnd.CreateLbl(vFleet).ID);


        {
            // Only the deck's first ship, GetShip(0), is shown, at FLAG_X. Its condition and crew
            // come from index 0 of the enemy arrays. Each failed lookup below also returns early
            // and skips the rewards and points.
            int enemyDeckId = rResult.NPC_DECK_ID;
            int enemyShipId = 0;
            int enemyMaxDurability = 0;
            int enemyMaxCrew = 0;

            S_FIX_NPC_DECK rDeckNpc = MgrGVFix.FindDataNPCDeck(enemyDeckId);

            if (rDeckNpc == null)
                return;

            {
                int iShipInfoPosX = FLAG_X;
                int iShipInfoPosY = ICON_SHIP_Y;

                int iCheckShip = rDeckNpc.GetShip(0);
                S_FIX_NPC_SHIP npcShip = MgrGVFix.FindDataNPCShip(iCheckShip);
                if( npcShip == null )
                    return;

                enemyShipId = npcShip.SHIP_KIND;
                enemyMaxDurability = npcShip.MAX_DURABILITY;
                enemyMaxCrew = npcShip.MAX_CREW;

                S_FIX_SHIP_BASE rShipBase = MgrGVFix.FindDataShipBase(enemyShipId);
                if (rShipBase == null)
                    return;

                int iShipInfoW = GVChildBtlResultShip.CalcWidth();
                int iShipInfoH = GVChildBtlResultShip.CalcHeight();

                InfoWnd vShipInfoWnd = new InfoWnd(MgrWnd.GetNewWindowID(), iShipInfoPosX, iShipInfoPosY, iShipInfoW, iShipInfoH, this);

                GVCPBtlResultShip rParam = new GVCPBtlResultShip(1, rShipBase, rResult.ENEMY_CONDITION_ARRAY[0], (ushort)enemyMaxDurability, rResult.ENEMY_CREW_ARRAY[0], (ushort)enemyMaxCrew, E_BATTLE_SIDE.OTHER, 0);
                // The panel also gets the raid boss HP from the shared battle result.
                rParam.SetRaidHP(rResult.RAID_BOSS_HP);
                vShipInfoWnd.PARAM = rParam;

                ID_LIST.Add(MgrWnd.CreateWindow<GVChildBtlResultShip>(vShipInfoWnd).ID);
            }
        }

        InfoWnd vLine2 = new InfoWnd(LINE2_X, LINE2_Y, LINE2_W, 10, this);
        ID_LIST.Add(GVWndHLine.CreateFunc(vLine2).ID);

        IWTextCGSpr vTxtCg = new IWTextCGSpr(22, GAIN_X, GAIN_Y, GAIN_W, GAIN_H, this);
        ID_LIST.Add(MgrWnd.CreateSpr(vTxtCg).ID);

        // Silver, material, food and NP are each added only when positive, in that order. Each
        // gets its position as shift and a delay that grows by 0.5s. Example: only silver and food
        // give silver at shift 0 with delay 0.5, and food at shift 1 with delay 1.0.
        List<GVSPItemReward> vRewardItemArray = new List<GVSPItemReward>();
        {
            int iRewardIndex = 0;

            float fDelay = 0.5f;

            if (rResult.SILVER > 0)
            {
                GVSPItemReward vReward = new GVSPItemReward((int)E_FLAG_GR.SILVER, rResult.SILVER);
                vReward.SetShift(iRewardIndex);
                vReward.SetDelay(fDelay);
                fDelay += 0.5f;
                vRewardItemArray.Add(vReward);
                ++iRewardIndex;
            }

            if (rResult.MATERIAL > 0)
            {
                GVSPItemReward vReward = new GVSPItemReward((int)E_FLAG_GR.MATERIAL, (int)rResult.MATERIAL);
                vReward.SetShift(iRewardIndex);
                vReward.SetDelay(fDelay);
                fDelay += 0.5f;
                vRewardItemArray.Add(vReward);
                ++iRewardIndex;
            }

            if (rResult.FOOD > 0)
            {
                GVSPItemReward vReward = new GVSPItemReward((int)E_FLAG_GR.FOOD, (int)rResult.FOOD);
                vReward.SetShift(iRewardIndex);
                vReward.SetDelay(fDelay);
                fDelay += 0.5f;
                vRewardItemArray.Add(vReward);
                ++iRewardIndex;
            }

            if (rResult.NP > 0)
            {
                GVSPItemReward vReward = new GVSPItemReward((int)E_FLAG_GR.NP, (int)rResult.NP);
                vReward.SetShift(iRewardIndex);
                vReward.SetDelay(fDelay);
                fDelay += 0.5f;
                vRewardItemArray.Add(vReward);
                ++iRewardIndex;
            }

            // Pads the list to three entries with empty (0,0) rewards that have no delay. If all
            // four resources are positive, the list holds four entries and nothing is padded.
            for (int i = iRewardIndex; i < 3; i++)
            {
                GVSPItemReward vReward = new GVSPItemReward(0, 0);
                vReward.SetShift(iRewardIndex);
                vRewardItemArray.Add(vReward);
                ++iRewardIndex;
            }
        }

        int ITME_GET_X = 102;
        int ITME_GET_Y = 327;

        // The grid is sized for three reward cells and uses the fixed ID_GRID_REWARD, which is
        // recorded after creation.
        int iItemGridW = GVChildGridReward.CalcWidth(3, 1, 1);
        int iItemGridH = GVChildGridReward.CalcHeight(1, 3, 3);

        InfoWnd vGridNode = new InfoWnd(ID_GRID_REWARD, ITME_GET_X, ITME_GET_Y, iItemGridW, iItemGridH, this);
        vGridNode.PARAM = new GVSPGridReward(3, 3, 1, 1, vRewardItemArray);

        MgrWnd.CreateWindow<GVChildGridReward>(vGridNode);

        ID_LIST.Add(ID_GRID_REWARD);

        // Event points are shown only when some were gained. With fPointRate 1.0 the rated value
        // equals the gain: 1234 gives CeilToInt(1234.0)=1234.
        int iRewardPoint = rEventResult.GAIN_POINT;

        float fPointRate = 1.0f;

        if (iRewardPoint > 0)
        {
            int iRewardPointRateByPoint = Mathf.CeilToInt(iRewardPoint * fPointRate);
            int iRewardTotalPoint = rEventResult.TOTAL_POINT;

            string szPointLbl = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_BTLPOINT);
            string szPointTotalLbl = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_TOTALPOINT);
            string szPointStarRate = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_BTLPOINT_TOTAL);

            // First row at y 427: label at x 211, gained points right-aligned at 515. Second row
            // at y 477: label at 211, rated value right-aligned at 515, the BTLPOINT_TOTAL message
            // at 496 and TOTAL_POINT at 661.
            InfoWndLbl vRewardPointLbl = new InfoWndLbl(szPointLbl, DefsCol.UI, 211, 427, MgrSystem.FS_W16, this);
            InfoWndLblR vRewardPointNumLbl = new InfoWndLblR(Util.NumToFormatedString(iRewardPoint), DefsCol.UI, 515, 427, MgrSystem.FS_W16, this);

            InfoWndLbl vRewardtotalPointLbl = new InfoWndLbl(szPointTotalLbl, DefsCol.UI, 211, 477, MgrSystem.FS_W16, this);
            InfoWndLblR vRewardTotalPointNumLbl = new InfoWndLblR(Util.NumToFormatedString(iRewardPointRateByPoint), DefsCol.UI, 515, 477, MgrSystem.FS_W16, this);
            InfoWndLbl vRewardtotalMulLbl = new InfoWndLbl(szPointStarRate, DefsCol.UI, 496, 477, MgrSystem.FS_W16, this);
            InfoWndLbl vRewardPointRateLbl = new InfoWndLbl(Util.NumToFormatedString(iRewardTotalPoint), DefsCol.UI, 661, 477, MgrSystem.FS_W16, this);

            ID_LIST.Add(MgrWnd.CreateLbl(vRewardPointLbl).ID);
            ID_LIST.Add(MgrWnd.CreateLbl(vRewardPointNumLbl).ID);

            ID_LIST.Add(MgrWnd.CreateLbl(vRewardtotalPointLbl).ID);
            ID_LIST.Add(MgrWnd.CreateLbl(vRewardTotalPointNumLbl).ID);
            ID_LIST.Add(MgrWnd.CreateLbl(vRewardtotalMulLbl).ID);
            ID_LIST.Add(MgrWnd.CreateLbl(vRewardPointRateLbl).ID);
        }
    }

    /// <summary>
    /// Win and lose results, complete or not, have their own graphics. Every other result shows DRAW.
    /// </summary>
    protected E_SYS_TEXTCG GetTextCG_ID(E_BATTLE_RESULT eResult)
    {
        switch (eResult)
        {
            case E_BATTLE_RESULT.WIN_COMPLETE: return E_SYS_TEXTCG.PERFECT;
            case E_BATTLE_RESULT.WIN_SUPERIORITY: return E_SYS_TEXTCG.WIN;
            case E_BATTLE_RESULT.LOSE_COMPLETE: return E_SYS_TEXTCG.LOSE;
            case E_BATTLE_RESULT.LOSE_INFERIORITY: return E_SYS_TEXTCG.LOSE;
        }
        return E_SYS_TEXTCG.DRAW;
    }

    /// <summary>
    /// Confirm callback for every popup step. It sets m_bNeedDelLock so the next DispNextEmit keeps
    /// the lock already held instead of adding another; _param is ignored.
    /// </summary>
    protected void FUNC_CONFIRM_PRODUCT(object _param)
    {
        m_bNeedDelLock = true;
        DispNextEmit();
    }

    /// <summary>
    /// Accepting help queues HELP_RESULT first, then sends the request. The popup appears only once
    /// the reply reaches FUNC_CONFIRM_PRODUCT. Declining goes straight to FUNC_CONFIRM_PRODUCT,
    /// which ends the sequence.
    /// </summary>
    protected void FUNC_BTN_HELP_EXEC(object _param)
    {
        if (m_arFlash != null)
            m_arFlash.Enqueue(E_FLASH.HELP_RESULT);

        MgrGVProtcol.Send(E_PROTO.EVENT_RAID_BOSS_HELP, new JSONPack());
    }

    protected bool CB_EVENT_RAID_BOSS_HELP_S(E_PROTO eProto, object rParam)
    {
        S_RECV_EVENT_RAID_BOSS_HELP_DATA result = rParam as S_RECV_EVENT_RAID_BOSS_HELP_DATA;
        // Each reply replaces the name list with a fresh copy. An empty list still leads
        // HELP_RESULT to show the HELP3 message.
        arHelpPlayerName = new List<string>();

        foreach (string arPlayerName in result.PLAYER_NAME)
        {
            arHelpPlayerName.Add(arPlayerName);
        }

        FUNC_CONFIRM_PRODUCT(rParam);
        return true;
    }

    /// <summary>
    /// Closes windows an earlier step may have left under these IDs, including the reward modal at
    /// ID_WND_REWARD, which MakeEventRewardWnd reuses for each reward.
    /// </summary>
    protected void DeleteCall()
    {
        int[] anThreadID =
        {
            ID_WND_REWARD,
            ID_PRODUCT_V_CHANCE,
            57,
        };

        for (int i = 0; i < anThreadID.Length; ++i)
            MgrWnd.FindDestroy(anThreadID[i]);
    }

    protected void DispNextEmit()
    {
        DeleteCall();

        // While a sub UI refresh is pending, retries by method name after 0.2s. It returns before
        // the lock step, so m_bNeedDelLock survives the retry and the lock count does not change.
        if (MgrWnd.Inst.NEED_REFRESH_SUBUI == true)
        {
            this.Invoke("DispNextEmit", 0.2f);
            return;
        }

        // Lock bookkeeping: the first call adds a lock, and later calls that arrive through
        // FUNC_CONFIRM_PRODUCT only clear the flag. Example with queue [reward, astral]: call 1
        // locks and shows the reward; confirm shows astral; confirm again finds the queue empty
        // and calls LockDel.
        if (m_bNeedDelLock == true)
            m_bNeedDelLock = false;
        else
            MgrWnd.LockAdd();

        if (m_arFlash != null && m_arFlash.Count > 0)
        {
            E_FLASH eFlash = m_arFlash.Dequeue();

            switch (eFlash)
            {
                case E_FLASH.HELP_YESNO:
                    {
                        string szText = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BATTLE_RAID_HELP1);

                        WndParamYesNo rParam = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, szText, DefsCol.UI, null);

                        GVWndYesNo.Create(rParam, FUNC_BTN_HELP_EXEC, FUNC_CONFIRM_PRODUCT, true, true);
                    }
                    break;
                case E_FLASH.HELP_RESULT:
                    {
                        // No reply list and an empty list both show the same HELP3 confirmation,
                        // which continues the sequence.
                        if (arHelpPlayerName == null)
                        {
                            string szText = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BATTLE_RAID_HELP3);
                            WndParamYesNo rParam = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, szText, DefsCol.UI, null);

                            GVWndYesNo.Create(rParam, FUNC_CONFIRM_PRODUCT, null, true, true);
                        }
                        else if (arHelpPlayerName.Count == 0)
                        {
                            string szText = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BATTLE_RAID_HELP3);
                            WndParamYesNo rParam = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, szText, DefsCol.UI, null);

                            GVWndYesNo.Create(rParam, FUNC_CONFIRM_PRODUCT, null, true, true);
                        }
                        else
                        {
                            // Helper names go to a GVChildRaidBossHelp sub UI at (145,50) over a
                            // 960x600 area. Closing it releases the lock in FUNC_HELP_CLOSE rather
                            // than through DispNextEmit.
                            RegCommand(ID_WND_HELP, FUNC_HELP_CLOSE);
                            int x = 145, y = 50;

                            int iShipInfoW = GVChildRaidBossHelp.CalcWidth();
                            int iShipInfoH = GVChildRaidBossHelp.CalcHeight();

                            InfoWnd vShipInfoWnd = new InfoWnd(ID_WND_HELP, x, y, iShipInfoW, iShipInfoH, this);

                            vShipInfoWnd.PARAM_SUBUI = new WndParamSubUI(0, 0, 960, 600);
                            vShipInfoWnd.PARAM = arHelpPlayerName;

                            MgrWnd.CreateSubUI<GVChildRaidBossHelp>(vShipInfoWnd, 2);
                        }
                    }
                    break;
                case E_FLASH.EVENT_CLEAR_REWARD:
                    {
                        // The reward modal is created first, then the player's event reward cursor
                        // is advanced with SetNextIndex.
                        MakeEventRewardWnd();
                        MgrGVPlayer.EVENT_REWARD.SetNextIndex();
                    }
                    break;

                case E_FLASH.EVENT_ASTRAL_PT:
                    {
                        // The message is formatted with the gained and total astral points stored
                        // by OnCreate.
                        string szMes = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_ASTRAL_REWARD, m_nAstralPt_Gain, m_nAstralPt_Total);
                        WndParamYesNo rParam = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, szMes, DefsCol.UI, null);

                        GVWndYesNo.Create(MgrWnd.GetNewWindowID(), null, rParam, FUNC_CONFIRM_PRODUCT, null, true, true);
                    }
                    break;
                case E_FLASH.DEFEATED_YET:
                    {
                        string sz = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_RAIDBOSS_ALERT);
                        WndParamYesNo vParam = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, sz, DefsCol.UI, null);

                        GVWndYesNo.Create(MgrWnd.GetNewWindowID(), null, vParam, FUNC_CONFIRM_PRODUCT, null, true, true);
                    }
                    break;

                // An unhandled step logs an error and releases the lock, so it is not left held.
                default: Debug.LogError("Add case ..."); MgrWnd.LockDel(); break;
            }
        }
        else
            MgrWnd.LockDel();
    }

    /// <summary>
    /// Opens the reward modal at the fixed ID_WND_REWARD, positioned through its sub UI parameters
    /// at (166,76). Its confirm callback continues the sequence, and DeleteCall removes it at the
    /// next step.
    /// </summary>
    protected void MakeEventRewardWnd()
    {
        int iSubUI_X = 166;
        int iSubUI_Y = 76;

        int iWndW = GVWndEventRewardGet.CalcWidth();
        int iWndH = GVWndEventRewardGet.CalcHeight();

        InfoWnd vPlayerInfoWnd = new InfoWnd(ID_WND_REWARD, 0, 0, iWndW, iWndH, this);
        vPlayerInfoWnd.PARAM_SUBUI = new WndParamSubUI(iSubUI_X, iSubUI_Y, iWndW, iWndH);

        MgrWnd.CreateModal<GVWndEventRewardGet>(vPlayerInfoWnd, FUNC_CONFIRM_PRODUCT, false);
    }

    /// <summary>
    /// Handles only type 23: it releases the sequence lock, destroys the help sub UI and shows this
    /// window again. It always returns false.
    /// </summary>
    protected bool FUNC_HELP_CLOSE(int _type, object _param)
    {
        switch (_type)
        {
            case 23:
                {
                    MgrWnd.LockDel();
                    WndBase vChild = MgrWnd.Find(ID_WND_HELP);

                    if (vChild != null)
                        vChild.Destroy();
                    WndBase vBase = MgrWnd.Find(ID);
                    if (vBase != null)
                        vBase.Show();
                }
                break;
        }
        return false;
    }

    /// <summary>
    /// Handles only command type 0. The first press moves from ENEMY to ALLY and sets
    /// m_bInvalidate; a press on the ally page calls MgrScene.SetNext(6). It returns true only for
    /// that type.
    /// </summary>
    protected bool FUNC_WND_RESULT_CLOSE(int _type, object _param)
    {
        switch (_type)
        {
            case (int)E_COMMAND_TYPE.COMMAND: // 0
                {
                    switch (m_eState)
                    {
                        case E_STATE.ENEMY:
                            m_eState = E_STATE.ALLY;
                            m_bInvalidate = true;
                            break;
                        case E_STATE.ALLY:
                            int nSceneKind = 6;

                            MgrScene.SetNext(nSceneKind);
                            break;
                    }
                }
                return true;
        }

        return false;
    }

    List<int> ID_LIST;
    /// <summary>
    /// Stays null until a help reply arrives; DispNextEmit treats null the same as an empty list.
    /// </summary>
    List<string> arHelpPlayerName;

    /// <summary>
    /// Window IDs are reserved once per instance by the field initializers, before OnCreate, so
    /// they stay fixed across Rebuild.
    /// </summary>
    int ID_BTN_BTL_RESULT_CLOSE = MgrWnd.GetNewWindowID();
    int ID_GRID_REWARD = MgrWnd.GetNewWindowID();
    int ID_PRODUCT_V_CHANCE = MgrWnd.GetNewWindowID();
    int ID_WND_REWARD = MgrWnd.GetNewWindowID();
    int ID_WND_HELP = MgrWnd.GetNewWindowID();

    const int WING_L_X = 278;
    const int TITLE_X = 414;
    const int WING_R_X = 542;
    const int WING_Y = 19;

    const int GRADE_X = 480;
    const int GRADE_Y = 88;

    const int LINE1_X = 84;
    const int LINE1_Y = 116;
    const int LINE1_W = 780;

    const int FLAG_X = 161;
    const int FLAG_Y = 129;
    const int FLAG_SIZE = 30;

    const int FLEET_NAME_X = 196;
    const int FLEET_NAME_Y = 134;

    const int ICON_SHIP_Y = 162;

    const int LINE2_X = 82;
    /// <summary>
    /// LINE2_Y is 116+198=314 and GAIN_Y is 327, the same row as the enemy page's reward grid.
    /// </summary>
    const int LINE2_Y = LINE1_Y + 198;
    const int LINE2_W = LINE1_W;

    const int GAIN_X = 3;
    const int GAIN_Y = LINE2_Y + 13;
    const int GAIN_W = 101;
    const int GAIN_H = 45;

    E_STATE m_eState;

    /// <summary>
    /// Set in OnCreate from the result packet. A positive gain queues the astral notice, which
    /// shows both values.
    /// </summary>
    int m_nAstralPt_Gain;
    int m_nAstralPt_Total;

    Queue<E_FLASH> m_arFlash;

    /// <summary>
    /// True when the next DispNextEmit call comes from a confirm callback and must reuse the held
    /// lock rather than add one.
    /// </summary>
    bool m_bNeedDelLock;
}
