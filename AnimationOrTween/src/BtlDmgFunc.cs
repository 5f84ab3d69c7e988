/*
 * Works out and applies the damage and recovery traded between a list of ally ships and a list of
 * enemy ships in a naval battle, then drives the matching ship effects, on-screen numbers and
 * sinking messages. Work happens in two phases. The Reserve and Calc methods add pending amounts
 * into each ship's RESERVE_* fields from attack and defence formulas. The Apply methods then move
 * those reserves into durability and crew, clamp the results, zero the reserves, change trouble
 * states and show the outcome. InitMember must run first, because the list-based methods read
 * m_arAlly and m_arEnemy, and raid-boss methods treat the enemy whose ORDER is Util.IDXtoID(0) as
 * the boss.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BtlDmgFunc
{
    /// <summary>
    /// Mode handed to CalcDamageBase: WIN scales attack by 130/100, LOSE by 100/130, and DRAW
    /// leaves it unchanged; ALL_ATTACK leaves it unchanged too, but with no attribute selected it
    /// makes defence use the attacker's own attribute, and it lets ally attackers get the guild
    /// bonus.
    /// </summary>
    public enum E_CALC_MODE
    {
        ALL_ATTACK,
        WIN,
        DRAW,
        LOSE,
    }

    protected S_LIST_BTL_SHIP m_arAlly;
    protected S_LIST_BTL_SHIP m_arEnemy;
    /// <summary>
    /// Running maximum of the ship and crew damage reserved for any single ally across every
    /// ApplyAllDamage call; nothing in this class resets it, so it keeps its highest value since
    /// construction.
    /// </summary>
    protected int m_nMaxAllyDmg;

    public BtlDmgFunc()
    {
    }
    /// <summary>
    /// Stores the two lists that ApplyAllDamage, ReserveAllDmg, the recover-all methods and the
    /// raid methods iterate.
    /// </summary>
    public void InitMember(S_LIST_BTL_SHIP arAlly, S_LIST_BTL_SHIP arEnemy)
    {
        this.m_arAlly = arAlly;
        this.m_arEnemy = arEnemy;
    }

    //全体砲撃ダメージ処理
    public void ApplyAllDamage()
    {
        int nSinkAll = 0;
        // The reserves are copied here because ApplyDamage zeroes them, and the window further
        // down must still show the amounts that were applied.
        int[] arShipDmg = new int[m_arAlly.Count];
        int[] arCrewDmg = new int[m_arAlly.Count];

        for (int i = 0; i < m_arAlly.Count; i++)
        {
            arShipDmg[i] = m_arAlly[i].RESERVE_SHIP_DMG;
            arCrewDmg[i] = m_arAlly[i].RESERVE_SAILOR_DMG;
            // Counted before ApplyDamage, so this counts only allies already down before this
            // volley; SinkAll subtracts it in raid battles so those ships are not announced again.
            if (!m_arAlly[i].IsAlive())
            {
                nSinkAll++;
            }

            // The reserved trouble is passed as is, so any value other than INVALID is written
            // through ChangeTrouble even when it equals the current trouble.
            E_SHIP_TROUBLE eTrouble = m_arAlly[i].RESERVER_TROUBLE;
            ApplyDamage(m_arAlly[i], eTrouble);
            // Keeps the larger of ship and crew damage, e.g. ship 120 and crew 45 against a prior
            // maximum of 80 gives 120.
            m_nMaxAllyDmg = (m_nMaxAllyDmg < arShipDmg[i]) ? arShipDmg[i] : m_nMaxAllyDmg;
            m_nMaxAllyDmg = (m_nMaxAllyDmg < arCrewDmg[i]) ? arCrewDmg[i] : m_nMaxAllyDmg;
            //トラブル表示
            MakeTroubleEffect(m_arAlly[i]);
        }

       //全滅表示
        SinkAll(m_arAlly,nSinkAll);

        // The window slot is the list position i, so the arrays filled above must stay in list
        // order.
        for (int i = 0; i < m_arAlly.Count; i++)
        {
            GVWndBtlShipInfo wnd = MgrWnd.Find((int)E_USER_CTRL.BTL_INFO_ALLY) as GVWndBtlShipInfo;
            if (wnd != null)
                wnd.ShowDamage(i, arShipDmg[i], arCrewDmg[i]);
        }

        //ギルド効果
        if (MgrGVBattle2.Inst.GUILD_BONUS > 0)
        {
            // The guild-bonus display starts after ally damage is shown and before enemy damage is
            // applied.
            GVWndBtlProduct wnd = MgrWnd.Find((int)E_USER_CTRL.BTL_PRODUCT) as GVWndBtlProduct;
            if(wnd != null){
                wnd.BeginGuildBonus();
            }
            
            
        }
        
        // Counts the enemy list position by hand, since foreach gives no index, to address the
        // enemy info window slot.
        int nIdx = 0;
        foreach (S_BTL_SHIP rShip in m_arEnemy)
        {
            // Read before ApplyDamage zeroes the reserves, for the same reason as the ally arrays.
            int nShipDmg = rShip.RESERVE_SHIP_DMG;
            int nSailorDmg = rShip.RESERVE_SAILOR_DMG;
            E_SHIP_TROUBLE eTrouble = rShip.RESERVER_TROUBLE;
            ApplyDamage(rShip, eTrouble);
            
            //トラブル表示
            MakeTroubleEffect(rShip);

            // The enemy-side SinkAll that follows gets no already-sunk count, so every enemy at
            // zero durability or crew with a ship object is counted in its message.
            GVWndBtlShipInfo wnd = MgrWnd.Find((int)E_USER_CTRL.BTL_INFO_ENEMY) as GVWndBtlShipInfo;
            if (wnd != null)
                wnd.ShowDamage(nIdx, nShipDmg, nSailorDmg);

            nIdx++;
        }

        //全滅表示
        SinkAll(m_arEnemy);
        
    }

    //一騎打ちダメージ影響処理
    public void ApplyDuelDmg(S_BTL_SHIP rAlly, S_BTL_SHIP rEnemy)
    {
        // Reserves are captured first because ApplyDamage clears them, and these are the figures
        // NotifyDamage reports.
        int nShipDmg = rAlly.RESERVE_SHIP_DMG;
        int nSailorDmg = rAlly.RESERVE_SAILOR_DMG;
        int nEnemyShipDmg = rEnemy.RESERVE_SHIP_DMG;
        int nEnemySailorDmg = rEnemy.RESERVE_SAILOR_DMG;

        // Trouble is passed only when the reserved trouble differs from the current one; otherwise
        // INVALID is passed, which makes ApplyDamage leave the trouble unchanged.
        E_SHIP_TROUBLE eAllyTrouble = ((rAlly.TROUBLE != rAlly.RESERVER_TROUBLE) ? rAlly.RESERVER_TROUBLE : E_SHIP_TROUBLE.INVALID);
        E_SHIP_TROUBLE eEnemyTrouble = ((rEnemy.TROUBLE != rEnemy.RESERVER_TROUBLE) ? rEnemy.RESERVER_TROUBLE : E_SHIP_TROUBLE.INVALID);
        
        // Both ships take damage before any effects, so MakeTroubleEffect sees the new trouble and
        // skips a ship whose durability or crew has just reached zero.
        ApplyDamage(rAlly, eAllyTrouble);
        ApplyDamage(rEnemy, eEnemyTrouble);
        //トラブル表示
        MakeTroubleEffect(rAlly);
        MakeTroubleEffect(rEnemy);
        //ダメージ数値
        GVWndBtlSituation wnd = MgrWnd.Find((int)E_USER_CTRL.BTL_SITUATION) as GVWndBtlSituation;
        if (wnd != null)
        {
            wnd.NotifyDamage(E_BATTLE_SIDE.ALLY, nShipDmg, nSailorDmg);
            wnd.NotifyDamage(E_BATTLE_SIDE.ENEMY, nEnemyShipDmg, nEnemySailorDmg);
        }

        //全滅表示
        Sink(rAlly);
        // Sink returns early unless durability or crew is zero, so only a ship brought down by
        // this duel sinks and gets a message.
        Sink(rEnemy);
    }

    //回復処理
    public void ApplyDmgRecover(S_BTL_SHIP rAlly, S_BTL_SHIP rEnemy)
    {
        // Recovery reserves are read before ApplyRecover zeroes them, so the numbers shown below
        // are the amounts applied.
        int nShipRecover = rAlly.RESERVE_SHIP_RECOVER;
        int nSailorRecover = rAlly.RESERVE_SAILOR_RECOVER;
        int nEnemyShipRecover = rEnemy.RESERVE_SHIP_RECOVER;
        int nEnemySailorRecover = rEnemy.RESERVE_SAILOR_RECOVER;


        E_SHIP_TROUBLE eAllyTrouble = ((rAlly.TROUBLE != rAlly.RESERVER_TROUBLE) ? rAlly.RESERVER_TROUBLE : E_SHIP_TROUBLE.INVALID);
        //エラー対策：MenuLogで回復トラブルから鎮火挨拶がでないといったエラー
        if (eAllyTrouble == E_SHIP_TROUBLE.RECOVER)
        {
            // eAllyTrouble was captured before ResetTrouble, so ApplyRecover below still sets
            // RECOVER and clears RESERVER_TROUBLE.
            MakeRecoverEffect(rAlly);
            rAlly.ResetTrouble();   //回復したら通常トラブルに戻さないと鎮火挨拶がで続ける不具合（トラブル回復前に影響してたので）※OnMenuLogIn時5001が反映されない為個別に対策
        }
      
        E_SHIP_TROUBLE eEnemyTrouble = ((rEnemy.TROUBLE != rEnemy.RESERVER_TROUBLE) ? rEnemy.RESERVER_TROUBLE : E_SHIP_TROUBLE.INVALID);
        //エラー対策：MenuLogで回復トラブルから鎮火挨拶がでないといったエラー
        if (eEnemyTrouble == E_SHIP_TROUBLE.RECOVER)
        {
            MakeRecoverEffect(rEnemy);
            rEnemy.ResetTrouble();
        }

        // Both ships recover only after both trouble checks have run.
        ApplyRecover(rAlly, eAllyTrouble);
        ApplyRecover(rEnemy, eEnemyTrouble);

        //回復数値
        GVWndBtlSituation wnd = MgrWnd.Find((int)E_USER_CTRL.BTL_SITUATION) as GVWndBtlSituation;
        if (wnd != null)
        {
            // Recovery is shown as negative damage; the repair effect is emitted only inside this
            // block, so it needs the situation window to exist.
            if (nShipRecover > 0 || nSailorRecover > 0)
            {
                MakeRepairEffect(rAlly);
                wnd.NotifyDamage(E_BATTLE_SIDE.ALLY, -nShipRecover, -nSailorRecover);
            }
            if (nEnemyShipRecover > 0 || nEnemySailorRecover > 0)
            {
                MakeRepairEffect(rEnemy);
                wnd.NotifyDamage(E_BATTLE_SIDE.ENEMY, -nEnemyShipRecover, -nEnemySailorRecover);
            }
        }
    }

    //レイドボス回復
    public void ApplyDmgRecoverRaidAll()
    {
        // Dead allies are skipped but still advance nIdx, so the index keeps matching the ship's
        // slot in the info window.
        int nIdx = 0;
        foreach (S_BTL_SHIP rAlly in m_arAlly)
        {
            if (!rAlly.IsAlive())
            {
                nIdx++;
                continue;
            }
            int nShipRecover = rAlly.RESERVE_SHIP_RECOVER;
            int nSailorRecover = rAlly.RESERVE_SAILOR_RECOVER;

            // The trouble rule matches ApplyDmgRecover: only a reserved trouble that differs from
            // the current one is applied.
            E_SHIP_TROUBLE eAllyTrouble = ((rAlly.TROUBLE != rAlly.RESERVER_TROUBLE) ? rAlly.RESERVER_TROUBLE : E_SHIP_TROUBLE.INVALID);
            //エラー対策：MenuLogで回復トラブルから鎮火挨拶がでないといったエラー
            if (eAllyTrouble == E_SHIP_TROUBLE.RECOVER)
            {
                MakeRecoverEffect(rAlly);
                rAlly.ResetTrouble();   //回復したら通常トラブルに戻さないと鎮火挨拶がで続ける不具合（トラブル回復前に影響してたので）※OnMenuLogIn時5001が反映されない為個別に対策
            }
            ApplyRecover(rAlly, eAllyTrouble);
            //回復数値
            if (nShipRecover > 0 || nSailorRecover > 0)
            {
                MakeRepairEffect(rAlly);

                // Negative values display the recovery in the ally window slot nIdx.
                GVWndBtlShipInfo wnd = MgrWnd.Find((int)E_USER_CTRL.BTL_INFO_ALLY) as GVWndBtlShipInfo;
                if (wnd != null)
                {
                    wnd.ShowDamage(nIdx, -nShipRecover, -nSailorRecover);
                }
            }
            nIdx++;
        }

        // The enemy pass repeats the ally logic against the enemy info window, again counting
        // skipped dead ships in nIdx.
        nIdx = 0;
        foreach (S_BTL_SHIP rEnemy in m_arEnemy)
        {
            if (!rEnemy.IsAlive())
            {
                nIdx++;
                continue;
            }
            int nShipRecover = rEnemy.RESERVE_SHIP_RECOVER;
            int nSailorRecover = rEnemy.RESERVE_SAILOR_RECOVER;

            E_SHIP_TROUBLE eEnemyTrouble = ((rEnemy.TROUBLE != rEnemy.RESERVER_TROUBLE) ? rEnemy.RESERVER_TROUBLE : E_SHIP_TROUBLE.INVALID);
            //エラー対策：MenuLogで回復トラブルから鎮火挨拶がでないといったエラー
            if (eEnemyTrouble == E_SHIP_TROUBLE.RECOVER)
            {
                MakeRecoverEffect(rEnemy);
                rEnemy.ResetTrouble();   //回復したら通常トラブルに戻さないと鎮火挨拶がで続ける不具合（トラブル回復前に影響してたので）※OnMenuLogIn時5001が反映されない為個別に対策
            }
            ApplyRecover(rEnemy, eEnemyTrouble);

            if (nShipRecover > 0 || nSailorRecover > 0)
            {
                MakeRepairEffect(rEnemy);
                GVWndBtlShipInfo wnd = MgrWnd.Find((int)E_USER_CTRL.BTL_INFO_ENEMY) as GVWndBtlShipInfo;
                if (wnd != null)
                {
                    wnd.ShowDamage(nIdx, -nShipRecover, -nSailorRecover);
                }
            }
            nIdx++;
        }

    }

    //回復処理
    public void ApplyRecoverAll()
    {
        // Unlike ApplyDmgRecoverRaidAll, this pass never calls ResetTrouble, and it emits the
        // recover effect after ApplyRecover has changed the trouble.
        int nIdx = 0;
        foreach (S_BTL_SHIP rAlly in m_arAlly)
        {
            if (!rAlly.IsAlive())
            {
                nIdx++;
                continue;
            }
            int nShipRecover = rAlly.RESERVE_SHIP_RECOVER;
            int nSailorRecover = rAlly.RESERVE_SAILOR_RECOVER;

            E_SHIP_TROUBLE eAllyTrouble = ((rAlly.TROUBLE != rAlly.RESERVER_TROUBLE) ? rAlly.RESERVER_TROUBLE : E_SHIP_TROUBLE.INVALID);
            // ApplyRecover runs first, so MakeRecoverEffect sees the updated durability, crew and
            // trouble.
            ApplyRecover(rAlly, eAllyTrouble);
            if(eAllyTrouble == E_SHIP_TROUBLE.RECOVER){
                MakeRecoverEffect(rAlly);
            }
            //回復数値
            if (nShipRecover > 0 || nSailorRecover > 0)
            {
                MakeRepairEffect(rAlly);

                GVWndBtlShipInfo wnd = MgrWnd.Find((int)E_USER_CTRL.BTL_INFO_ALLY) as GVWndBtlShipInfo;
                if (wnd != null)
                {
                    wnd.ShowDamage(nIdx, -nShipRecover, -nSailorRecover);
                }
            }
            nIdx++;
        }

        nIdx = 0;
        // Enemy pass with the same rules; dead enemies are skipped but counted so window slots
        // stay aligned.
        foreach (S_BTL_SHIP rEnemy in m_arEnemy)
        {
            if (!rEnemy.IsAlive())
            {
                nIdx++;
                continue;
            }
            int nShipRecover = rEnemy.RESERVE_SHIP_RECOVER;
            int nSailorRecover = rEnemy.RESERVE_SAILOR_RECOVER;

            //通常状態にしている原因
            E_SHIP_TROUBLE eEnemyTrouble = ((rEnemy.TROUBLE != rEnemy.RESERVER_TROUBLE) ? rEnemy.RESERVER_TROUBLE : E_SHIP_TROUBLE.INVALID);
            ApplyRecover(rEnemy, eEnemyTrouble);
            if (eEnemyTrouble == E_SHIP_TROUBLE.RECOVER)
            {
                MakeRecoverEffect(rEnemy);
            }


            //回復数値
            if (nShipRecover > 0 || nSailorRecover > 0)
            {
                MakeRepairEffect(rEnemy);
                GVWndBtlShipInfo wnd = MgrWnd.Find((int)E_USER_CTRL.BTL_INFO_ENEMY) as GVWndBtlShipInfo;
                if (wnd != null)
                {
                    wnd.ShowDamage(nIdx, -nShipRecover, -nSailorRecover);
                }
            }
            nIdx++;
        }
    }

    //全体砲撃ダメージ算出
    public void ReserveAllDmg()
    {
        // Each ally targets the enemy at the same list position, through GetTargetAllAtk, in
        // ALL_ATTACK mode with no attribute selected.
        int nIdx = 0;
        foreach (S_BTL_SHIP rAlly in m_arAlly)
        {
            int nTgtOrder = GetTargetAllAtk(nIdx, m_arEnemy);
            // ReserveDmgAlly resets the attacker's attack ratios and the target's defence ratios
            // after each hit, so the order of these two loops decides which hits see those ratios
            // before the resets.
            ReserveDmgAlly(rAlly.ORDER, nTgtOrder, E_CALC_MODE.ALL_ATTACK, E_BATTLE_ATTR.INVALID);
            nIdx++;
        }
        nIdx = 0;
        foreach (S_BTL_SHIP rEnemy in m_arEnemy)
        {
            // Enemies then pick allies by position in the same way.
            int nTgtOrder = GetTargetAllAtk(nIdx, m_arAlly);
            ReserveDmgEnemy(rEnemy.ORDER, nTgtOrder, E_CALC_MODE.ALL_ATTACK, E_BATTLE_ATTR.INVALID);
            nIdx++;
        }
    }

    //一騎打ちダメージ算出
    public void ReserveDuelDmg(S_BTL_SHIP rAlly, S_BTL_SHIP rEnemy, E_BATTLE_ATTR eAlly, E_BATTLE_ATTR eEnemy)
    {
        //属性勝敗判定
        BtlAlgoFunc.E_ALGO_RESULT eResult = BtlAlgoFunc.Judge(eAlly, eEnemy);

        //属性判定に従いダメージ計算
        E_CALC_MODE eAllysWay = E_CALC_MODE.DRAW;
        // DRAW is the default, so any result not listed in the switch counts as a draw.
        E_CALC_MODE eEnemysWay = E_CALC_MODE.DRAW;
        switch (eResult)
        {
            case BtlAlgoFunc.E_ALGO_RESULT.WIN:
                eAllysWay = E_CALC_MODE.WIN;
                eEnemysWay = E_CALC_MODE.LOSE;
                break;
            case BtlAlgoFunc.E_ALGO_RESULT.LOSE:
                eAllysWay = E_CALC_MODE.LOSE;
                eEnemysWay = E_CALC_MODE.WIN;
                break;
            case BtlAlgoFunc.E_ALGO_RESULT.DRAW:
                eAllysWay = E_CALC_MODE.DRAW;
                eEnemysWay = E_CALC_MODE.DRAW;
                break;
        }

        // Both directions are reserved before either ship's ratios are reset, so each calculation
        // sees both ships' current ratios; each side's chosen attribute is the eSelect, so a ship
        // whose ATTR differs from it deals 60 percent attack.
        rEnemy.RESERVE_SHIP_DMG += CalcShipDamage(rAlly, rEnemy, eAllysWay, eAlly);
        rEnemy.RESERVE_SAILOR_DMG += CalcSailorDamage(rAlly, rEnemy, eAllysWay, eAlly);
        rAlly.RESERVE_SHIP_DMG += CalcShipDamage(rEnemy, rAlly, eEnemysWay, eEnemy);
        rAlly.RESERVE_SAILOR_DMG += CalcSailorDamage(rEnemy, rAlly, eEnemysWay, eEnemy);

        // Resetting ratios here means a modifier set for this duel affects only this exchange.
        rAlly.ResetAllRatio();
        rEnemy.ResetAllRatio();
    }

    //自船攻撃
    public void ReserveDmgAlly(int nSelf, int nTgt, E_CALC_MODE eMode, E_BATTLE_ATTR eSelect)
    {
        // Ships are looked up by ORDER, not list position; a missing ship logs an error and
        // nothing is reserved.
        S_BTL_SHIP rSelf = m_arAlly.FindByOrder(nSelf);
        S_BTL_SHIP rTgt = m_arEnemy.FindByOrder(nTgt);

        if (rSelf == null || rTgt == null)
        {
            Debug.LogError((nSelf + "/" + nTgt + " is null"));
            return;
        }

        //チュートリアル時かつダメージがMaxを超えていたら1減らす
        rTgt.RESERVE_SHIP_DMG += CalcShipDamage(rSelf, rTgt, eMode, eSelect);
        rTgt.RESERVE_SAILOR_DMG += CalcSailorDamage(rSelf, rTgt, eMode, eSelect);
        // Tutorial cap, only for the ally with ORDER 1 in an unattributed ALL_ATTACK: the
        // accumulated reserve is capped one below the target's maximum, e.g. MAX_DURABILITY 300
        // and a reserve of 320 become 299.
        if (TBL_TUTORIAL.IsBattleTutorial()
            && eMode == E_CALC_MODE.ALL_ATTACK && eSelect == E_BATTLE_ATTR.INVALID && nSelf == 1)
        {
            rTgt.RESERVE_SHIP_DMG = (rTgt.MAX_DURABILITY <= rTgt.RESERVE_SHIP_DMG) ?
                rTgt.MAX_DURABILITY - 1 : rTgt.RESERVE_SHIP_DMG;
            rTgt.RESERVE_SAILOR_DMG = (rTgt.MAX_CREW <= rTgt.RESERVE_SAILOR_DMG) ?
                rTgt.MAX_CREW - 1 : rTgt.RESERVE_SAILOR_DMG;
        }

        // Attack and defence ratios are used by one hit only.
        rSelf.ResetAtkRatio();
        rTgt.ResetDefRatio();
    }

    //敵船攻撃
    public void ReserveDmgEnemy(int nSelf, int nTgt, E_CALC_MODE eMode, E_BATTLE_ATTR eSelect)
    {
        // Same as ReserveDmgAlly with the lists swapped and no tutorial cap.
        S_BTL_SHIP rSelf = m_arEnemy.FindByOrder(nSelf);
        S_BTL_SHIP rTgt = m_arAlly.FindByOrder(nTgt);
        if (rTgt == null || rSelf == null)
        {
            Debug.LogError((nSelf + "/" + nTgt + " is null"));
            return;
        }

        rTgt.RESERVE_SHIP_DMG += CalcShipDamage(rSelf, rTgt, eMode, eSelect);
        rTgt.RESERVE_SAILOR_DMG += CalcSailorDamage(rSelf, rTgt, eMode, eSelect);

        rSelf.ResetAtkRatio();
        rTgt.ResetDefRatio();
    }

    //自スロの最大ダメージ
    public int GetAllyMaxDmg()
    {
        // Value built up by ApplyAllDamage; it stays 0 until that method has run.
        return m_nMaxAllyDmg;
    }

    //回復予約
    public void ReserveDmgRecover(S_BTL_SHIP rShip)
    {
        // Adds to any existing reserve; the Calc methods cap each amount at the gap to the default
        // value.
        rShip.RESERVE_SHIP_RECOVER += CalcShipRecover(rShip);
        rShip.RESERVE_SAILOR_RECOVER += CalcSailorRecover(rShip);
        
        rShip.ResetRecoverRatio();
    }
    //レイドボス専用
    public void ReserveDmgRecoverRaid(S_BTL_SHIP rShip)
    {
        // Raid version: ship recovery is also added to the battle manager's RAID_BOSS_TOTAL_HEAL,
        // while crew recovery is not counted there.
        int nRecover = 0;
        nRecover = CalcShipRecover(rShip);
        rShip.RESERVE_SHIP_RECOVER += nRecover;
        MgrGVBattle2.Inst.RAID_BOSS_TOTAL_HEAL += nRecover;
        rShip.RESERVE_SAILOR_RECOVER += CalcSailorRecover(rShip);
        Debug.LogError("RECOVER : "+rShip.RESERVE_SHIP_RECOVER+" TOTAL_HEAL : "+MgrGVBattle2.Inst.RAID_BOSS_TOTAL_HEAL);
        rShip.ResetRecoverRatio();
    }

    //両リストを回復
    public int ReserveRecoverAll()
    {
        // Returns how many ships in both lists end with positive ship or crew recovery pending;
        // dead ships are reserved too, and reserves left from before count because the test reads
        // the total.
        int nHitSum = 0;

        foreach (S_BTL_SHIP rShip in m_arAlly)
        {
            ReserveDmgRecover(rShip);
            if (rShip.RESERVE_SHIP_RECOVER > 0 || rShip.RESERVE_SAILOR_RECOVER > 0)
                nHitSum++;
        }

        foreach (S_BTL_SHIP rShip in m_arEnemy)
        {
            ReserveDmgRecover(rShip);
            if (rShip.RESERVE_SHIP_RECOVER > 0 || rShip.RESERVE_SAILOR_RECOVER > 0)
                nHitSum++;
        }

        return nHitSum;
    }
     //両リストを回復
    public int ReserveRecoverRaidAll()
    {
        // Same count as ReserveRecoverAll, but enemies go through ReserveDmgRecoverRaid, so their
        // ship recovery adds to the boss heal total.
        int nHitSum = 0;

        foreach (S_BTL_SHIP rShip in m_arAlly)
        {
            ReserveDmgRecover(rShip);
            if (rShip.RESERVE_SHIP_RECOVER > 0 || rShip.RESERVE_SAILOR_RECOVER > 0)
                nHitSum++;
        }

        foreach (S_BTL_SHIP rShip in m_arEnemy)
        {
            ReserveDmgRecoverRaid(rShip);
            if (rShip.RESERVE_SHIP_RECOVER > 0 || rShip.RESERVE_SAILOR_RECOVER > 0)
                nHitSum++;
        }

        return nHitSum;
    }

    /// <summary>
    /// Public access to the protected attack formula, with the same trouble, enhance and side
    /// rules.
    /// </summary>
    public int GetAtkBase(S_BTL_SHIP rShip)
    {
        return CalcAtkBase(rShip);
    }

    /// <summary>
    /// Public access to defence against the given attribute; INVALID adds no attribute defence.
    /// </summary>
    public int GetDefBase(S_BTL_SHIP rShip, E_BATTLE_ATTR _eAttr)
    {
        return CalcDefBase(rShip, _eAttr);
    }

    /// <summary>
    /// Scales the enemy's accumulated reserves, including hits from other ships, so it must run
    /// after the damage is reserved; a zero BAT_OFFICER_RARITY skips the roll and leaves CRITICAL
    /// as it was.
    /// </summary>
    public void CalcCriticalDamage(S_BTL_SHIP rShip, S_BTL_SHIP rEnemy)
    {
        if (0 == rShip.BAT_OFFICER_RARITY) return;

        //確率
        int nCriticalEffect = rShip.RATIO_CRITICAL_ATK - 100;
        // RATIO_CRITICAL_ATK above 100 adds percentage points to the roll, e.g. 110 adds 10.
        if (IsCriticalEffect(rShip.BAT_OFFICER_RARITY, nCriticalEffect))
        {
            rShip.CRITICAL = true;
            //防動判定
            int nCriticalGuard = rEnemy.RATIO_CRITICAL_DEF - 100;
            // The guard roll uses the enemy's TRA_OFFICER_RARITY; a zero rarity always fails it.
            if (IsCriticalEffect(rEnemy.TRA_OFFICER_RARITY, nCriticalGuard))
            {
                // Ranks not in CriticalProportion give 0, which the Max below turns into 1 damage.
                int Proportion = CriticalProportion((E_OFFICER_RANK)rShip.BAT_OFFICER_RARITY);
                //防動補正
                int GuardRate = CriticalGuardProportion((E_OFFICER_RANK)rEnemy.TRA_OFFICER_RARITY);
                // Both factors are percentages, hence the division by 10000, e.g. proportion 170
                // and guard 55 turn a reserve of 200 into 200*9350/10000 = 187.
                int Dmg = (rEnemy.RESERVE_SHIP_DMG * (Proportion * GuardRate) / 10000);
                rEnemy.RESERVE_SHIP_DMG = Mathf.Max(1, Dmg);
                int Dmg2 = (rEnemy.RESERVE_SAILOR_DMG * (Proportion * GuardRate) / 10000);
                rEnemy.RESERVE_SAILOR_DMG = Mathf.Max(1, Dmg2);
                rEnemy.CRITICAL_GUARD = true;
            }
            else
            {
                // Without a guard the multiplier applies alone, e.g. 200*170/100 = 340; Max keeps
                // at least 1, even from a reserve of 0.
                int Dmg = (rEnemy.RESERVE_SHIP_DMG * CriticalProportion((E_OFFICER_RANK)rShip.BAT_OFFICER_RARITY) / 100);
                rEnemy.RESERVE_SHIP_DMG = Mathf.Max(1, Dmg);
                int Dmg2 = (rEnemy.RESERVE_SAILOR_DMG * CriticalProportion((E_OFFICER_RANK)rShip.BAT_OFFICER_RARITY) / 100);
                rEnemy.RESERVE_SAILOR_DMG = Mathf.Max(1, Dmg2);
                rEnemy.CRITICAL_GUARD = false;
            }
        }
        else
        {
            rShip.CRITICAL = false;
        }


    }
    //レイドボス攻撃
    public int ReserveDmgRaidBossBtl(MgrGVBattle2.E_RAIDBOSS_ATTACK_TYPE eAtkType)
    {
        // The two Avg names hold sums over the contributing allies; the per-ally average is only
        // taken further down.
        int nBossDefBaseAvg = 0;
        int nReserveSumDmgAvg = 0;
        int nAllyHitCnt = 0;
        
        foreach (S_BTL_SHIP rAlly in m_arAlly)
        {
            // The boss is looked up for every ally; the ally is skipped when either ship is
            // missing or the ally is dead.
            S_BTL_SHIP rEnemy = m_arEnemy.FindByOrder(Util.IDXtoID(0));
            if (rAlly == null || rEnemy == null)continue;
            
            if (!rAlly.IsAlive())continue;

            // The ally's current trouble gives a percentage: 85 for smoke or fire, 92 for
            // confusion, otherwise 100.
            int nTroubleCoeffAlly = GetRaidBtlTroubleValAlly(rAlly.TROUBLE);

            // The trouble ratios are forced to 100 so the attack and defence formulas leave out
            // normal trouble scaling, and the raid coefficient is used instead.
            rAlly.RATIO_TROUBLE_ATK = 100;
            rAlly.RATIO_TROUBLE_DEF = 100;

            //130%の弾薬を補充する。レイドボス本気短期集中火力増加
            int nCurDmg = CalcAtkBase(rAlly) * 130 / 100 * nTroubleCoeffAlly / 100;
            
            // Integer steps truncate in turn, e.g. base 200 becomes 260 at 130 percent and then
            // 221 with fire at 85, before these body and crew ratios are applied.
            nCurDmg = (nCurDmg * rAlly.RATIO_DMG_BODY / 100);
            nCurDmg = (nCurDmg * rEnemy.RATIO_RECV_DMG_BODY / 100);                
            nCurDmg = (nCurDmg * rAlly.RATIO_DMG_CREW / 100);
            nCurDmg = (nCurDmg * rEnemy.RATIO_RECV_DMG_CREW / 100);
            Debug.Log("## CALC DAMAGE ORDER : " + rAlly.ORDER + ", CURDMG : " + nCurDmg);
            
            // クリティカル攻撃
            if(eAtkType == MgrGVBattle2.E_RAIDBOSS_ATTACK_TYPE.FULL_SCALE){
                
                // Critical hits exist only in FULL_SCALE attacks and have no guard roll here.
                if (0 != rAlly.BAT_OFFICER_RARITY)
                {
                    int nCriticalEffect = rAlly.RATIO_CRITICAL_ATK - 100;
                    if (IsCriticalEffect(rAlly.BAT_OFFICER_RARITY, nCriticalEffect))
                    {
                        nCurDmg = nCurDmg * CriticalProportion((E_OFFICER_RANK)rAlly.BAT_OFFICER_RARITY) / 100;
                        Debug.Log("## CRITICAL ATTACK ORDER:" + rAlly.ORDER + ", CURDMG : " + nCurDmg);
                    }
                }
            }
          
            nReserveSumDmgAvg += nCurDmg;
            // Ally defence against the boss's attribute, trouble-scaled, is summed so the boss's
            // damage to allies can use the average.
            nBossDefBaseAvg += CalcDefBase(rAlly, rEnemy.ATTR) * nTroubleCoeffAlly / 100;
            nAllyHitCnt++;
        }

        int nReserveDmgToAllyAvg = 0;
        int nBossAtk = 0;
        int nReserveDmg = 0;

        S_BTL_SHIP rBoss = m_arEnemy.FindByOrder(Util.IDXtoID(0));
        if (rBoss != null)
        {
            // トラブル依存ダメージ調整
            int nTroubleAdjAtk = (100 - 100 * rBoss.RATIO_RAID_BTL_TROUBLE_CONFUSE / 100 * rBoss.RATIO_RAID_BTL_TROUBLE_SMOKE / 100) / 2;
            int nTroubleAdjDef = (100 - 100 * rBoss.RATIO_RAID_BTL_TROUBLE_CONFUSE / 100 * rBoss.RATIO_RAID_BTL_TROUBLE_FIRE / 100) / 2;

            Debug.Log("TROUBLE_ADJ_ATK : "+nTroubleAdjAtk+" TROUBLE_ADJ_DEF : "+nTroubleAdjDef);

            rBoss.RATIO_TROUBLE_ATK = 100;
            rBoss.RATIO_TROUBLE_DEF = 100;

            // The boss's ratios were forced to 100 above, so only the raid adjustment scales its
            // attack and defence.
            int nBossAtkBase = CalcAtkBase(rBoss) * (100 - nTroubleAdjAtk) / 100;
            int nBossDefBase = CalcDefBase(rBoss, E_BATTLE_ATTR.INVALID) * (100 - nTroubleAdjDef) / 100;
            int nLv = MgrGVPlayer.EVENT_RAIDBOSS.BOSS_LV;
            // Each boss level adds 10 percent, e.g. level 5 multiplies by 1.5; Max keeps the
            // unscaled value whenever scaling would lower it.
            nBossAtkBase = (int)Mathf.Max(nBossAtkBase, nBossAtkBase * ((nLv) * 0.1f + 1));
            nBossDefBase = (int)Mathf.Max(nBossDefBase, nBossDefBase * ((nLv) * 0.1f + 1));
            // Equals the boss attack minus the average ally defence, e.g. attack 500 against three
            // allies whose defence totals 600 gives (1500-600)/3 = 300.
            nReserveDmgToAllyAvg = (nBossAtkBase * nAllyHitCnt - nBossDefBaseAvg) / nAllyHitCnt;
            Debug.Log("## BOSS ATK : "+nBossAtkBase+" , DEF : "+nBossDefBase+" , TO ALLY DMG : "+nReserveDmgToAllyAvg);

            // The boss's defence is subtracted once for each contributing ally from their summed
            // damage.
            int nSumReserveDmg = nReserveSumDmgAvg - (nBossDefBase * nAllyHitCnt);
            //ギルド効果
            if (MgrGVBattle2.Inst.GUILD_BONUS > 0)
            {
                // Guild bonus and the damage-up event stack, e.g. 1000 with a guild bonus of 20
                // and a rate of 10 gives 1200 and then 1320.
                nSumReserveDmg = (nSumReserveDmg * (100 + MgrGVBattle2.Inst.GUILD_BONUS)) / 100;
            }

            int nRate = MgrGVBattle2.GetEnhanceEffect(E_EVENT_ENHANCE_CATEGORY.RAID_BOSS_DMG_UP);
            if (nRate > 0)
            {
                nSumReserveDmg = (nSumReserveDmg * (100 + nRate)) / 100;
            }
            
            // Unity's int Random.Range excludes its maximum, so a total below 1 becomes 1 or 2.
            if(nSumReserveDmg < 1){
                nSumReserveDmg = Random.Range(1,3);
            }
            
            // Assigned rather than added, so it replaces any earlier reserve on the boss.
            rBoss.RESERVE_SHIP_DMG = nSumReserveDmg;

            nReserveDmg = rBoss.RESERVE_SHIP_DMG;
        }       
        
        // The averaged incoming damage is split by attribute and the crew share is halved, e.g.
        // 100 against a LONG ally gives 70 ship damage and 15 crew damage.
        foreach (S_BTL_SHIP rAlly in m_arAlly)
        {
            if (!rAlly.IsAlive()) continue;

            int nReserveAllyShipDmg = 0;
            int nReserveAllyCrewDmg = 0;
            
            switch(rAlly.ATTR)
            {
                case E_BATTLE_ATTR.LONG:
                    nReserveAllyShipDmg = (int)( nReserveDmgToAllyAvg * 0.7 );
                    nReserveAllyCrewDmg = (int)( nReserveDmgToAllyAvg * 0.3 * 0.5 );
                    break;
                case E_BATTLE_ATTR.MIDDLE:
                    nReserveAllyShipDmg = (int)( nReserveDmgToAllyAvg * 0.5 );
                    nReserveAllyCrewDmg = (int)( nReserveDmgToAllyAvg * 0.5 * 0.5 );
                    break;
                case E_BATTLE_ATTR.SHORT:
                    nReserveAllyShipDmg = (int)( nReserveDmgToAllyAvg * 0.3 );
                    nReserveAllyCrewDmg = (int)( nReserveDmgToAllyAvg * 0.7 * 0.5 );
                    break;
            }

            // Ally received-damage ratios apply first, then the boss's dealt-damage ratios when a
            // boss exists.
            nReserveAllyShipDmg = (nReserveAllyShipDmg * rAlly.RATIO_RECV_DMG_BODY / 100);
            nReserveAllyCrewDmg = (nReserveAllyCrewDmg * rAlly.RATIO_RECV_DMG_CREW / 100);

            if (rBoss != null)
            {
                nReserveAllyShipDmg = (nReserveAllyShipDmg * rBoss.RATIO_DMG_BODY / 100);
                nReserveAllyCrewDmg = (nReserveAllyCrewDmg * rBoss.RATIO_DMG_CREW / 100);
            }
            
            // Below 1, damage becomes 0, 1 or 2 at random; an attribute outside the three cases
            // always ends here because both shares stay 0.
            if( nReserveAllyShipDmg < 1 )
            {
                nReserveAllyShipDmg = Random.Range(0,3);
            }

            if( nReserveAllyCrewDmg < 1 )
            {
                nReserveAllyCrewDmg = Random.Range(0,3);
            }

            rAlly.RESERVE_SHIP_DMG += nReserveAllyShipDmg;
            rAlly.RESERVE_SAILOR_DMG += nReserveAllyCrewDmg;

            // Ally ratios and trouble are cleared after each hit; the boss is reset once for each
            // living ally, and not at all when no ally is alive.
            rAlly.ResetAllRatio();
            rAlly.ResetTrouble();
            rAlly.ResetRatioForRaidBtl(E_BATTLE_SIDE.ALLY);
            if (rBoss != null)
            {
                rBoss.ResetAllRatio();
                rBoss.ResetTrouble();
                rBoss.ResetRatioForRaidBtl(E_BATTLE_SIDE.ENEMY);
            }
        }
        // Returns the boss's reserved damage, or 0 when no boss is found.
        return nReserveDmg;
    }

    /// <summary>
    /// Any trouble other than INVALID becomes RECOVER; dead allies are skipped, but enemies are
    /// processed whether alive or not.
    /// </summary>
    public void ApplyRecoverRaidBtl()
    {
        foreach (S_BTL_SHIP rAlly in m_arAlly)
        {
            if (!rAlly.IsAlive())continue;
            E_SHIP_TROUBLE eAllyTrouble = E_SHIP_TROUBLE.INVALID;
            if (rAlly.TROUBLE != E_SHIP_TROUBLE.INVALID)
            {
                eAllyTrouble = E_SHIP_TROUBLE.RECOVER;
            }
            ApplyRecover(rAlly, eAllyTrouble);
            if(eAllyTrouble == E_SHIP_TROUBLE.RECOVER){
                MakeRecoverEffect(rAlly);
            }
        }
        foreach (S_BTL_SHIP rEnemy in m_arEnemy)
        {
            E_SHIP_TROUBLE eEnemyTrouble = E_SHIP_TROUBLE.INVALID;
            if (rEnemy.TROUBLE != E_SHIP_TROUBLE.INVALID)
            {
                eEnemyTrouble = E_SHIP_TROUBLE.RECOVER;
            }
            ApplyRecover(rEnemy, eEnemyTrouble);
            if (eEnemyTrouble == E_SHIP_TROUBLE.RECOVER)
            {
                MakeRecoverEffect(rEnemy);
            }
        }
    }

    //目標取得
    protected int GetTargetAllAtk(int nOrderSelf, S_LIST_BTL_SHIP rTgtArray)
    {
        // Callers pass a list position, so the first choice is the ship at that same position.
        int nIdx = 0;
        foreach (S_BTL_SHIP rShip in rTgtArray)
        {
            if (nOrderSelf == nIdx)
            {
                return rShip.ORDER;
            }

            nIdx++;
        }

        //他に敵が残っていない場合はその敵を狙う
        if (rTgtArray.Count == 1)
        {
            return rTgtArray[0].ORDER;
        }

        // Otherwise the position wraps, e.g. with three targets position 4 gives (5%3)-1 = 1,
        // while position 5 gives -1 and falls back to Util.IDtoIDX of the count.
        int nOrder = ((nOrderSelf + 1) % rTgtArray.Count) - 1;
        if (nOrder < 0)
        {
            nOrder = (Util.IDtoIDX(rTgtArray.Count));
        }
        return rTgtArray[nOrder].ORDER;
    }

    //ダメージ適用
    protected void ApplyDamage(S_BTL_SHIP rShip, E_SHIP_TROUBLE eTrouble)
    {
        // Reserves are subtracted and the result clamped, e.g. durability 150 with 200 damage
        // pending ends at 0.
        int nShipDmg = rShip.RESERVE_SHIP_DMG;
        int nSailorDmg = rShip.RESERVE_SAILOR_DMG;

        int nDurability = rShip.DURABILITY;
        int nCrew = rShip.CREW;

        nDurability -= nShipDmg;
        nCrew -= nSailorDmg;

        // Clamped to GetMaxDurability and GetMaxCrew, while ApplyRecover clamps to the DEFAULT
        // values instead.
        nDurability = Mathf.Clamp(nDurability, 0, rShip.GetMaxDurability());
        nCrew = Mathf.Clamp(nCrew, 0, rShip.GetMaxCrew());

        rShip.SetDurability(nDurability);
        rShip.SetCrew(nCrew);
        // The reserves are cleared so the next Reserve pass starts from zero.
        rShip.RESERVE_SHIP_DMG = 0;
        rShip.RESERVE_SAILOR_DMG = 0;

        // INVALID (no trouble) is not written here.
        if (eTrouble != E_SHIP_TROUBLE.INVALID)
        {
            rShip.ChangeTrouble(eTrouble);
        }

    }
    /// <summary>
    /// Mirrors ApplyDamage but adds the reserves and clamps them to DURABILITY_DEFAULT and
    /// SAILOR_DEFAULT.
    /// </summary>
    protected void ApplyRecover(S_BTL_SHIP rShip, E_SHIP_TROUBLE eTrouble)
    {
        int nShipRecover = rShip.RESERVE_SHIP_RECOVER;
        int nSailorRecover = rShip.RESERVE_SAILOR_RECOVER;

        int nDurability = rShip.DURABILITY;
        int nCrew = rShip.CREW;

        nDurability += nShipRecover;
        nCrew += nSailorRecover;

        nDurability = Mathf.Clamp(nDurability, 0, rShip.DURABILITY_DEFAULT);
        nCrew = Mathf.Clamp(nCrew, 0, rShip.SAILOR_DEFAULT);

        rShip.SetDurability(nDurability);
        rShip.SetCrew(nCrew);
        rShip.RESERVE_SHIP_RECOVER = 0;
        rShip.RESERVE_SAILOR_RECOVER = 0;

        //有効なトラブルだったら設定し、修正値を予約リセット
        if (eTrouble != E_SHIP_TROUBLE.INVALID)
        {
            // Unlike ApplyDamage, the reserved trouble is also cleared, so the same trouble is not
            // applied again later.
            rShip.ChangeTrouble(eTrouble);
            rShip.RESERVER_TROUBLE = E_SHIP_TROUBLE.INVALID;
        }
    }

    //ダメージ計算
    protected float CalcDamageBase(S_BTL_SHIP rFrom, S_BTL_SHIP rTo, E_CALC_MODE eMode, E_BATTLE_ATTR eSelect)
    {
        // Attack scales by mode, e.g. 200 becomes 260 on WIN and 20000/130 = 153 on LOSE.
        int nAtk = CalcAtkBase(rFrom);

        switch (eMode)
        {
            case E_CALC_MODE.WIN:
                nAtk = nAtk * 130 / 100;
                break;
            case E_CALC_MODE.LOSE:
                nAtk = nAtk * 100 / 130;
                break;
        }

        if (eSelect != E_BATTLE_ATTR.INVALID)
        {
            // A selected attribute that differs from the attacker's own cuts attack to 60 percent.
            if (rFrom.ATTR != eSelect)
            {
                nAtk = nAtk * 60 / 100;
            }
        }

        //全体砲撃の場合は自船の属性を使う
        if (eSelect == E_BATTLE_ATTR.INVALID && eMode == E_CALC_MODE.ALL_ATTACK)
        {
            eSelect = rFrom.ATTR;
        }

        // INVALID outside ALL_ATTACK still reaches here, and then CalcDefBase adds no attribute
        // defence.
        int nDef = CalcDefBase(rTo, eSelect);

        // Damage is attack minus defence, clamped between 0 and the attack value.
        float fDmg = Mathf.Clamp(nAtk - nDef, 0, nAtk);

        return fDmg;
    }

    //ダメージ値算出 Ship
    protected int CalcShipDamage(S_BTL_SHIP rFrom, S_BTL_SHIP rTo, E_CALC_MODE eMode, E_BATTLE_ATTR eSelect)
    {
        // The attribute splits damage between hull and crew: LONG 0.7, MIDDLE 0.5, SHORT 0.3 to
        // the hull, with the crew method using the reverse; each attribute also picks its own
        // attack and defence ratios.
        float fDmg = CalcDamageBase(rFrom, rTo, eMode, eSelect);
        if (eSelect == E_BATTLE_ATTR.INVALID)
        {
            eSelect = rFrom.ATTR;
        }

        float fAttackRatio = 100.0f;  //攻撃側修正ダメージ比
        float fDefenseRatio = 100.0f;
        switch (eSelect)
        {
            case E_BATTLE_ATTR.LONG:
                fDmg = fDmg * 0.7f ;
                fAttackRatio = rFrom.RATIO_LONG_ATK;
                fDefenseRatio = rTo.RATIO_LONG_DEF;
                break;
            case E_BATTLE_ATTR.MIDDLE:
                fDmg = fDmg * 0.5f;
                fAttackRatio = rFrom.RATIO_MIDDLE_ATK;
                fDefenseRatio = rTo.RATIO_MIDDLE_DEF;
                break;
            case E_BATTLE_ATTR.SHORT:
                fDmg = fDmg * 0.3f;
                fAttackRatio = rFrom.RATIO_SHORT_ATK;
                fDefenseRatio = rTo.RATIO_SHORT_DEF;
                break;
        }

        // The guild bonus raises only ally ALL_ATTACK damage.
        if (rFrom.SIDE == E_BATTLE_SIDE.ALLY && eMode == E_CALC_MODE.ALL_ATTACK && 
            MgrGVBattle2.Inst.GUILD_BONUS > 0)
        {
            fDmg = fDmg * (100.0f + MgrGVBattle2.Inst.GUILD_BONUS) / 100.0f;
        }

        //補正をかける
        fDmg = fDmg * ((float)rFrom.RATIO_DMG_BODY / 100.0f) * (rFrom.HB_RATIO_DMG_BODY / 100.0f);
        fDmg = fDmg * ((float)rTo.RATIO_RECV_DMG_BODY / 100.0f) * (rTo.HB_RATIO_RECV_DMG_BODY / 100.0f);
        fDmg = fDmg * (fAttackRatio / 100.0f);
        fDmg = fDmg * (fDefenseRatio / 100.0f);
        // Hull damage below 1 becomes a random 0, 1 or 2, so weak hits can still land; e.g. a base
        // of 100 with LONG and all ratios at 100 gives 70.
        if (fDmg < 1)
        {
            return UnityEngine.Random.Range(0, 3);
        }
        return (int)fDmg;
    }

    //ダメージ値算出 Sailor
    protected int CalcSailorDamage(S_BTL_SHIP rFrom, S_BTL_SHIP rTo, E_CALC_MODE eMode, E_BATTLE_ATTR eSelect)
    {
        // Same pipeline as CalcShipDamage using crew ratios.
        float fDmg = CalcDamageBase(rFrom, rTo, eMode, eSelect);
        if (eSelect == E_BATTLE_ATTR.INVALID)
        {
            eSelect = rFrom.ATTR;
        }

        float fAttackRatio = 100;  //攻撃側修正ダメージ比
        float fDefenseRatio = 100;
        switch (eSelect)
        {
            case E_BATTLE_ATTR.LONG:
                fDmg = fDmg * 0.3f;
                fAttackRatio = rFrom.RATIO_LONG_ATK;
                fDefenseRatio = rTo.RATIO_LONG_DEF;
                break;
            case E_BATTLE_ATTR.MIDDLE:
                fDmg = fDmg * 0.5f;
                fAttackRatio = rFrom.RATIO_MIDDLE_ATK;
                fDefenseRatio = rTo.RATIO_MIDDLE_DEF;
                break;
            case E_BATTLE_ATTR.SHORT:
                fDmg = fDmg * 0.7f;
                fAttackRatio = rFrom.RATIO_SHORT_ATK;
                fDefenseRatio = rTo.RATIO_SHORT_DEF;
                break;

        }
        // Crew damage is halved after the split, e.g. a base of 100 with SHORT gives 70 and then
        // 35; unlike hull damage there is no random floor and the value is truncated.
        fDmg *= 0.5f;

        if (rFrom.SIDE == E_BATTLE_SIDE.ALLY && eMode == E_CALC_MODE.ALL_ATTACK && 
            MgrGVBattle2.Inst.GUILD_BONUS > 0)
        {
            fDmg = fDmg * (100.0f + MgrGVBattle2.Inst.GUILD_BONUS) / 100.0f;
        }

        //補正をかける
        fDmg = fDmg * ((float)rFrom.RATIO_DMG_CREW / 100.0f) * (rFrom.HB_RATIO_DMG_CREW / 100.0f);
        fDmg = fDmg * ((float)rTo.RATIO_RECV_DMG_CREW / 100.0f) * (rTo.HB_RATIO_RECV_DMG_CREW / 100.0f);
        fDmg = fDmg * (fAttackRatio / 100.0f);
        fDmg = fDmg * (fDefenseRatio / 100.0f);


        return (int)fDmg;
    }

    //攻撃力計算
    protected int CalcAtkBase(S_BTL_SHIP rShip)
    {
        //上限は999!!!
        float fAtk = (float)(rShip.ATTACK_BASE) + (float)(rShip.ATTACK_ADD * rShip.RATIO_ADD_ATK / 100);
        // The 999 cap covers only base plus the scaled bonus, before ammunition and the
        // multipliers, so the final attack can exceed it.
        fAtk = Mathf.Min(fAtk, 999f);

        //砲弾を乗せる
        float fTan = (rShip.BP * rShip.RATIO_BP / 100);
        // Ammunition adds a hundredth of the scaled BP, e.g. BP 500 at ratio 100 adds 5.
        fAtk += (fTan / 100.0f);

        //士気。士気が100だと元々の数値
        int nMoralApplied = rShip.MORAL + rShip.RATIO_MORAL_UP - rShip.RATIO_MORAL_DOWN;
        // The morale factor is (morale*HB/100+150)/200 with a floor of 1 on the numerator, e.g.
        // morale 50 at HB 100 gives exactly 1.0 and morale 100 gives 1.25.
        float fMoral = Mathf.Max((nMoralApplied * rShip.HB_RATIO_MORAL / 100.0f) + 150.0f, 1.0f);
        fAtk = fAtk * fMoral / 200.0f;

        //適正砲術
        //1.5倍すると適正砲術
        float fInapt = 1.5f * rShip.APTITUDE_BP;
        // Aptitude is (BP+APTITUDE_BP)/(1.5*APTITUDE_BP) clamped to 0.5 to 2, e.g. APTITUDE_BP 100
        // with BP 50 gives 1.0 and with BP 200 gives 2.0.
        float fAptitude = (rShip.BP + rShip.APTITUDE_BP) / fInapt;
        fAptitude = Mathf.Clamp(fAptitude, 0.5f, 2.0f);
        fAtk *= fAptitude;

        //ダメージ比を掛け算する
        fAtk = fAtk * (rShip.RATIO_ATK / 100.0f) * (rShip.HB_RATIO_ATK / 100.0f) * (rShip.RATIO_TROUBLE_ATK / 100.0f);
        
        // The POWER_UP event raises only ally attack, e.g. an effect of 20 gives 120 percent.
        if(rShip.SIDE == E_BATTLE_SIDE.ALLY){
            int nEffect = MgrGVBattle2.GetEnhanceEffect(E_EVENT_ENHANCE_CATEGORY.POWER_UP);
            if(nEffect > 0){
                fAtk = fAtk * (100+nEffect) / 100f;
            }
        }
        
        return (int)fAtk;
    }

    //防御力計算
    protected int CalcDefBase(S_BTL_SHIP rShip, E_BATTLE_ATTR eAttr)
    {
        //上限は999!!!
        float fDef = (float)(rShip.DEFENSE_BASE) + (float)(rShip.DEFENSE_ADD * rShip.RATIO_ADD_DEF / 100);
        // Defence follows the attack formula: the same 999 cap before the other terms, and the
        // same ammunition term.
        fDef = Mathf.Min(fDef, 999f);

        //砲弾をのせる
        float fTan = (rShip.BP * rShip.RATIO_BP / 100);
        fDef += (fTan / 100.0f);

        //属性を乗せる
        switch (eAttr)
        {
            case E_BATTLE_ATTR.LONG:
                // Only the defence for the given attribute is added, at 1.5 times; INVALID adds
                // none.
                fDef += rShip.DEF_L * 1.5f;
                break;
            case E_BATTLE_ATTR.MIDDLE:
                fDef += rShip.DEF_M * 1.5f;
                break;
            case E_BATTLE_ATTR.SHORT:
                fDef += rShip.DEF_S * 1.5f;
                break;
        }

        //士気。士気が100だと元々の数値
        int nMoralApplied = rShip.MORAL + rShip.RATIO_MORAL_UP - rShip.RATIO_MORAL_DOWN;
        // Unlike attack, the morale factor has no floor; the condition step that follows maps
        // CONDITION 100 to 1.0 and 0 to 0.5.
        fDef = fDef * (((float)nMoralApplied * rShip.HB_RATIO_MORAL / 100.0f) + 150.0f) / 200.0f;

        //任務は割引して適用
        fDef = fDef * ((float)(rShip.CONDITION + 100) / 200.0f);

        //適正砲術
        //1.5倍すると適正砲術
        float fInapt = 1.5f * rShip.APTITUDE_BP;
        // Same aptitude clamp as attack, so good aptitude can double defence.
        float fAptitude = (rShip.BP + rShip.APTITUDE_BP) / fInapt;
        fAptitude = Mathf.Clamp(fAptitude, 0.5f, 2.0f);
        fDef *= fAptitude;

        //倍率
        fDef = fDef * (rShip.RATIO_DEF / 100.0f) * (rShip.HB_RATIO_DEF / 100.0f) * (rShip.RATIO_TROUBLE_DEF / 100.0f);

        // The POWER_UP event raises ally defence too.
        if(rShip.SIDE == E_BATTLE_SIDE.ALLY){
            int nEffect = MgrGVBattle2.GetEnhanceEffect(E_EVENT_ENHANCE_CATEGORY.POWER_UP);
            if(nEffect > 0){
                fDef = fDef * (100+nEffect) / 100f;
            }
        }
        
        return (int)fDef;
    }

    /// <summary>
    /// Skips ships at zero durability or crew and ships without a battle object; it shows the
    /// current TROUBLE, so it must run after ApplyDamage.
    /// </summary>
    protected void MakeTroubleEffect(S_BTL_SHIP rShip)
    {
        if (rShip.DURABILITY == 0 || rShip.CREW == 0)
            return;
        ShipBattle beam = MgrGVShip.Find(rShip.MANAGE_ID) as ShipBattle;
        if (beam == null) return;

        beam.EmitTroubleEffect(rShip.TROUBLE);
    }

    /// <summary>
    /// Same guards as MakeTroubleEffect; the recover effect below follows the same pattern.
    /// </summary>
    protected void MakeRepairEffect(S_BTL_SHIP rShip)
    {
        if (rShip.DURABILITY == 0 || rShip.CREW == 0)
            return;
        ShipBattle beam = MgrGVShip.Find(rShip.MANAGE_ID) as ShipBattle;
        if (beam == null) return;

        beam.EmitEffect(E_EFFECT.REPAIR, false);
    }
    protected void MakeRecoverEffect(S_BTL_SHIP rShip)
    {
        if (rShip.DURABILITY == 0 || rShip.CREW == 0)
            return;
        ShipBattle beam = MgrGVShip.Find(rShip.MANAGE_ID) as ShipBattle;
        if (beam == null) return;

        beam.EmitRecoverEffect();
    }

    //沈没記録
    protected void Sink(S_BTL_SHIP rShip)
    {
        // A ship sinks when either durability or crew is zero; the message includes its ORDER and
        // depends on its side.
        if (rShip.DURABILITY > 0 && rShip.CREW > 0)
            return;
        ShipBattle beam = MgrGVShip.Find(rShip.MANAGE_ID) as ShipBattle;
        if (beam == null) return;

        beam.Sinking();

        string sAlly = "";
        switch (rShip.SIDE)
        {
            case E_BATTLE_SIDE.ALLY:
                sAlly = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_BATTLE_SEA_WITHDRAWL, rShip.ORDER.ToString());
                break;
            case E_BATTLE_SIDE.ENEMY:
                sAlly = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_BATTLE_SEA_DEFEAT_ENEMY, rShip.ORDER.ToString());
                break;
        }

        GVWndBtlMessage.Queue(sAlly);
    }
    //リスト単位での沈没
    protected void SinkAll(S_LIST_BTL_SHIP arShip, int nAleadySinkNum = 0)
    {
        // eSide takes the side of the last sunk ship found, which is one side because each list
        // holds one side.
        E_BATTLE_SIDE eSide = E_BATTLE_SIDE.INVALID;
        int nSum = 0;

        for (int i = 0; i < arShip.Count; i++)
        {
            if (arShip[i].DURABILITY > 0 && arShip[i].CREW > 0)
                continue;
            ShipBattle beam = MgrGVShip.Find(arShip[i].MANAGE_ID) as ShipBattle;
            if (beam == null) continue;

            // Only ships with a battle object are counted and sunk.
            nSum++;
            eSide = arShip[i].SIDE;
            beam.Sinking();

        }

        // In raid battles ships already down before the volley are removed from the count, e.g.
        // three zero-stat allies with one down beforehand give a message for 2.
        if (MgrGVBattle2.Inst.RAID_BOSS_BATTLE && nAleadySinkNum > 0){
            nSum -= nAleadySinkNum;
        }

        // A zero count queues no message.
        if (nSum == 0) return;

        string sAlly = "";
        switch (eSide)
        {
            case E_BATTLE_SIDE.ALLY:
                sAlly = MgrGVFix.GetMes(E_SYS_MES.Battle_MSG_BATTLE_SEA_NOT_NAVIGATION_08, nSum);
                break;
            case E_BATTLE_SIDE.ENEMY:
                sAlly = MgrGVFix.GetMes(E_SYS_MES.Battle_MSG_BATTLE_SEA_NOT_NAVIGATION_09, nSum);
                break;
        }

        GVWndBtlMessage.Queue(sAlly);
    }

    protected int CalcShipRecover(S_BTL_SHIP rShip)
    {
        // Recovery is a percentage of the maximum capped at the gap to the default, e.g. max 400
        // at 25 percent gives 100, but at durability 350 with default 400 only 50.
        int nRecover = rShip.GetMaxDurability() * rShip.RATIO_BODY_RECOVER / 100;
        //ギルド効果使用時、不自然な挙動になる。非黒船の250tのBBが最大体力の50%回復する問題
        nRecover = Mathf.Min(rShip.DURABILITY_DEFAULT - rShip.DURABILITY, nRecover);
        return nRecover;
    }

    protected int CalcSailorRecover(S_BTL_SHIP rShip)
    {
        // The same rule for crew, capped at the gap to SAILOR_DEFAULT.
        int nRecover = rShip.GetMaxCrew() * rShip.RATIO_CREW_RECOVER / 100;
        nRecover = Mathf.Min(rShip.SAILOR_DEFAULT - rShip.CREW, nRecover);
        return nRecover;
    }
    
    /// <summary>
    /// 指揮官のランクによるクリティカル判定
    /// </summary>
    /// <param name="nRarity">
    /// 指揮官のランク値
    ///</param>
    protected bool IsCriticalEffect(int nRarity,  int nSkillEffect = 0)
    {
        // A zero rarity never triggers a critical.
        if (0 == nRarity)return false;
        
        //確率
        int nCmdEfffect = nRarity / 3 +1;
        // E.g. rarity 6 gives 6/3+1 = 3 and so 4*3+3*6 = 30, before the skill effect is added.
        int nProportion = 4 * nCmdEfffect + 3 * nRarity;


        nProportion += nSkillEffect;


        // Unity's int Random.Range(0, 99) returns 0 to 98, so a value of 30 succeeds for 30 of 99
        // outcomes.
        if (UnityEngine.Random.Range(0, 99) < nProportion)//確率判定
        {
            return true;
        }

        return false;
    }
    protected int CriticalProportion(E_OFFICER_RANK nRarity)
    {
        // The damage multiplier as a percentage, rising with rank from 150 to 200; unlisted ranks
        // give 0.
        switch (nRarity)
        {
            case E_OFFICER_RANK.NORMAL:
                return 150;
            case E_OFFICER_RANK.NORMAL_PLUS:
                return 152;
            case E_OFFICER_RANK.HIGHNORMAL:
                return 154;
            case E_OFFICER_RANK.RARE:
                return 158;
            case E_OFFICER_RANK.RARE_PLUS:
                return 160;
            case E_OFFICER_RANK.HIGHRARE:
                return 162;
            case E_OFFICER_RANK.SUPERRARE:
                return 170;
            case E_OFFICER_RANK.SUPERRARE_PLUS:
                return 175;
            case E_OFFICER_RANK.S_SUPERRARE:
                return 180;
            case E_OFFICER_RANK.ULTRARARE:
                return 190;
            case E_OFFICER_RANK.ULTRARARE_PLUS:
                return 195;
            case E_OFFICER_RANK.S_ULTRARARE:
                return 200;
        }

        return 0;
    }


    protected int CriticalGuardProportion(E_OFFICER_RANK nRarity)
    {
        // The guard multiplier as a percentage; higher ranks let less damage through, from 75 down
        // to 5, and unlisted ranks give 0.
        switch (nRarity)
        {
            case E_OFFICER_RANK.NORMAL:
                return 75;
            case E_OFFICER_RANK.NORMAL_PLUS:
                return 73;
            case E_OFFICER_RANK.HIGHNORMAL:
                return 71;
            case E_OFFICER_RANK.RARE:
                return 67;
            case E_OFFICER_RANK.RARE_PLUS:
                return 65;
            case E_OFFICER_RANK.HIGHRARE:
                return 63;
            case E_OFFICER_RANK.SUPERRARE:
                return 55;
            case E_OFFICER_RANK.SUPERRARE_PLUS:
                return 45;
            case E_OFFICER_RANK.S_SUPERRARE:
                return 35;
            case E_OFFICER_RANK.ULTRARARE:
                return 25;
            case E_OFFICER_RANK.ULTRARARE_PLUS:
                return 15;
            case E_OFFICER_RANK.S_ULTRARARE:
                return 5;
        }

        return 0;
    }

    //AllのTroubleをレイドバトルの表にしたがって値を返す
    protected int GetRaidBtlTroubleValAlly(E_SHIP_TROUBLE eTrouble)
    {
        // Percent attack and defence coefficient used by ReserveDmgRaidBossBtl; any trouble not
        // listed keeps 100.
        int nRes = 100;

        switch (eTrouble)
        {
            case E_SHIP_TROUBLE.SMOKE:
            case E_SHIP_TROUBLE.FIRE:
                return nRes = 85;
            case E_SHIP_TROUBLE.CONFUSE:
                return nRes = 92;
        }

        return nRes;
    }
}
