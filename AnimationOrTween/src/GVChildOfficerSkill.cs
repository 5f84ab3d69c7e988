/*
 * Builds the skill panel for one officer inside a parent window. It lays out a normal skill strip,
 * a hidden trait strip or both, according to the display mode in its GVCPOfficerSkill parameter.
 * OnCreate picks one Make method per mode, and each Make method resolves a card or rental to skill
 * IDs and levels, then hands them to MakeBaseSkillInfo and MakeExtraSkillInfo with a running Y
 * offset. Each strip gets an invisible button whose parameter carries the skill ID, level and a
 * trait flag. The shared handler FUNC_BTN_SKILL opens a modal detail window from that parameter.
 * Replace later rewrites the normal skill strip in place, finding it again through the window IDs
 * this instance owns.
 */
using UnityEngine;
using E_MODE = GVCPOfficerSkill.E_MODE;

public class GVChildOfficerSkill : ChildBase
{
    /// <summary>
    /// Passed as the first argument of GVWPTextArea, together with a width adjustment of -X_EXP,
    /// when an explanation text area is built.
    /// </summary>
    private const int       SKILL_TEXT_AREA     = 12;
    /// <summary>
    /// Height of one skill name strip. MakeBaseSkillInfo and MakeExtraSkillInfo use it as the
    /// starting button height, and the small layouts use it to step down to the next strip.
    /// </summary>
    public  const int       SKILL_HEIGHT        = 25;
    /// <summary>
    /// Gap unit between rows: small layouts add it once before the trait strip, while large layouts
    /// and the explanation text use five of them (10 px).
    /// </summary>
    protected const int     OFFSET_Y            = 2;
    protected const int     TOP_OFFSET_Y    = 2;
    private const int       X_EXP = 20;                     // 特性の説明文を初期化するときの左オフセット(美術からの指定)

    /// <summary>
    /// These IDs are drawn once per instance when it is constructed. The Make and Replace methods
    /// create and later look up the normal skill background, label and buttons under them, so a
    /// second normal skill strip in one instance would reuse the same IDs.
    /// </summary>
    private int             ID_WND_BACK     = MgrWnd.GetNewWindowID();
    private int             ID_LBL_NAME     = MgrWnd.GetNewWindowID();
    private int             ID_BTN_NORMAL_SKILL     = MgrWnd.GetNewWindowID();  // ノーマルスキル
    private int             ID_BTN_EXTRA_SKILL      = MgrWnd.GetNewWindowID();  // 特性
    private int             ID_WND_SKILL_DETAIL     = MgrWnd.GetNewWindowID();  // スキル詳細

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

    /// <summary>
    /// 生成処理
    /// </summary>
    public override void OnCreate()
    {
        // Both the mode and the card, UID or skill fields used by the Make methods come from this
        // one parameter object.
        GVCPOfficerSkill param = GetParam<GVCPOfficerSkill>();
        switch (param.MODE)
        {
            // 常時表示系
            case E_MODE.SMALL_COMMISSION:
            case E_MODE.SMALL_CONQUEST:
                MakeSmallCommision();
                break;
            case E_MODE.SMALL_COMMISSION_MAIN:
                MakeSmallCommisionMain();
                break;
            case E_MODE.LARGE_COMMISSION:
            case E_MODE.LARGE_CONQUEST:
                MakeLargeCommision();
                break;
            case E_MODE.LARGE_COMMISSION_MAIN:
            case E_MODE.LARGE_CONQUEST_MAIN:
                MakeLargeCommisionMain();
                break;
            case E_MODE.SMALL_RESERVE:
                MakeSmallReserve();
                break;
            case E_MODE.LARGE_RESERVE:
                MakeLargeReserve();
                break;
            case E_MODE.LARGE_RESERVE_MAIN:
                MakeLargeReserveMain();
                break;

            // レンタル(調略)
            case E_MODE.SMALL_RENTAL:
                MakeSmallRental();
                break;
            case E_MODE.LARGE_RENTAL:
                MakeLargeRental();
                break;

            // 単体使用か汎用的に使う箇所
            case E_MODE.SINGLE_NORMAL:
                MakeSingleNormal();
                break;
            case E_MODE.SINGLE_EXTRA:
                MakeSingleExtra();
                break;
            case E_MODE.SKILL_EMIT:
                MakeSkillEmit();
                break;
            case E_MODE.SINGLE_OFFICER:
                MakeSingleOfficer();
                break;
             case E_MODE.SINGLE_NPC:
                MakeSingleNPC();
                break;

             case E_MODE.SMALL_CONQUEST_MAIN:
                MakeSmallConquestMain();
                break;

            // The scout target selection mode reuses the single normal skill layout.
            case E_MODE.UR_SCOUT_TARGET_SELECT:
                MakeSingleNormal();
                break;

            default:
                // An unlisted mode builds no strips. The button commands below are still
                // registered.
                Debug.LogError("必要なら追加すること");
                break;
        }

        // ノーマルスキル用
        RegCommand(ID_BTN_NORMAL_SKILL,
                   new CmdTable(FUNC_BTN_SKILL));

        // 特性用
        RegCommand(ID_BTN_EXTRA_SKILL,
                   new CmdTable(FUNC_BTN_SKILL));

        // The base OnCreate runs only after all child windows and commands for the mode have been
        // created.
        base.OnCreate();
    }

    //=================================================================
    //                              Public
    //=================================================================
    /// <summary>
    /// 再配置(おそらくMainのみ)
    /// </summary>
    public void Replace(GVCPOfficerSkill rParam)
    {
        // Only the two small "main" modes can be rebuilt in place. Every other mode logs an error
        // and leaves the current windows as they are.
        switch (rParam.MODE)
        {
            case E_MODE.SMALL_COMMISSION_MAIN:
                ReplaceSmallCommisionMain(rParam);
                break;
            case E_MODE.SMALL_CONQUEST_MAIN:
                ReplaceSmallConquestMain(rParam);
                break;
            default:
                Debug.LogError("再配置対象を追加する");
                break;
        }

        // The new parameter is stored even when the mode was not handled by the switch above.
        m_infoInit.PARAM = rParam;
    }

    /// <summary>
    /// 幅計算
    /// </summary>
    public static int CalcWidth(
                GVCPOfficerSkill.E_MODE         eMode)
    {
        // The width does not depend on the content. Every listed mode gets 266, and any mode not
        // listed here, such as the two rental modes, gets 100.
        switch (eMode)
        {
            case E_MODE.SMALL_COMMISSION:
            case E_MODE.SMALL_COMMISSION_MAIN:
            case E_MODE.LARGE_COMMISSION:
            case E_MODE.LARGE_COMMISSION_MAIN:

            case E_MODE.SMALL_RESERVE:
            case E_MODE.LARGE_RESERVE:
            case E_MODE.LARGE_RESERVE_MAIN:

            case E_MODE.SINGLE_NORMAL:      // ここから下は各モードの中身を無視して同じサイズ
            case E_MODE.SINGLE_EXTRA:
            case E_MODE.SKILL_EMIT:
            case E_MODE.SINGLE_OFFICER:
            case E_MODE.SINGLE_NPC:

            case E_MODE.SMALL_CONQUEST:
            case E_MODE.SMALL_CONQUEST_MAIN:
            case E_MODE.LARGE_CONQUEST:
            case E_MODE.LARGE_CONQUEST_MAIN:

            case E_MODE.UR_SCOUT_TARGET_SELECT:
                return 266;

            default:
                return 100;
        }
    }

    /// <summary>
    /// 高さ計算
    /// </summary>
    public static int CalcHeight(
                GVCPOfficerSkill.E_MODE         eMode)
    {
        // Modes without a case here fall through to 100, for example SINGLE_OFFICER, SINGLE_NPC,
        // UR_SCOUT_TARGET_SELECT and both rental modes.
        switch (eMode)
        {
            case E_MODE.SMALL_COMMISSION:
            case E_MODE.SMALL_CONQUEST:
                // Sized for a single name strip plus the start of a trait strip. With no
                // explanation text, the trait strip begins at Y 27 (25 + 2).
                return 40;

            case E_MODE.SMALL_COMMISSION_MAIN:
            case E_MODE.SMALL_CONQUEST_MAIN:
                // Main modes show only the normal skill name strip (25 px tall), so one extra
                // pixel is added.
                return 26;

            case E_MODE.SMALL_RESERVE:
                return 150;

            case E_MODE.LARGE_COMMISSION:
            case E_MODE.LARGE_COMMISSION_MAIN:
            case E_MODE.LARGE_CONQUEST:
            case E_MODE.LARGE_CONQUEST_MAIN:
                return 150;

            case E_MODE.LARGE_RESERVE:
            case E_MODE.LARGE_RESERVE_MAIN:
                return 150;

            case E_MODE.SINGLE_NORMAL:
            case E_MODE.SINGLE_EXTRA:
                return SKILL_HEIGHT;

            case E_MODE.SKILL_EMIT:
                return 26;
        }

        return 100;
    }

    /// <summary>
    /// 生成
    /// </summary>
    public static GVChildOfficerSkill CreateFunc(InfoWnd info)
    {
        // Window creation goes through MgrWnd, which receives the InfoWnd describing this child's
        // ID, size, parent and parameter.
        return MgrWnd.CreateWindow<GVChildOfficerSkill>(info);
    }


    //=================================================================
    //                              Protected
    //=================================================================

    /// <summary>
    /// 生成(配属部隊一覧にて)
    /// </summary>
    protected void MakeSmallCommision()
    {
        // Running Y position. It starts at the top and moves down only if the normal skill strip
        // was actually drawn.
        int         nY          = 0;
        GVCPOfficerSkill rParam = GetParam<GVCPOfficerSkill>();
        S_INFO_CARD card        = MgrGVPlayer.CARD_LIST.Find(rParam.UID);
        if (rParam.MODE == E_MODE.SMALL_CONQUEST)
        {
            // Conquest mode looks the UID up among home base cards instead of the general card
            // list.
            card                = MgrGVPlayer.CARD_LIST.FindHomebase(rParam.UID);
        }

        if (card == null)
        {
            return;
        }

        S_FIX_CARD  data        = MgrGVFix.FindDataCard(card.ID);
        if (data == null)
        {
            return;
        }

        // メインで表示する特性を取得する(レベルを含む)
        int nBaseSkill = card.SKILL;
        // Read from the card itself, so the trait shown follows the card's current state rather
        // than the fixed card data.
        int nExtraSkill = card.GetExtraSkillID();

        // ノーマルスキル
        if (MakeBaseSkillInfo(nY, nBaseSkill, card.SKILL_LV, false))
        {
            // The step is used only when a normal skill was drawn. If the skill ID has no data,
            // the trait strip moves up to Y 2.
            nY += SKILL_HEIGHT;
        }

        // 特性に開始位置を移動
        nY += OFFSET_Y;

        // 特性
        MakeExtraSkillInfo(nY, nExtraSkill, false);
    }

    /// <summary>
    /// 生成(配属部隊一覧メインにて)
    /// </summary>
    protected void MakeSmallCommisionMain()
    {
        GVCPOfficerSkill    rParam          = GetParam<GVCPOfficerSkill>();
        int                 nSkillID        = 0;
        int                 nSkillLv        = 0;
        // When no card or card data is found, the skill ID and level stay 0 and are still passed
        // on, so whether anything is drawn depends only on MakeBaseSkillInfo finding skill data
        // for ID 0.
        S_INFO_CARD         card            = MgrGVPlayer.CARD_LIST.FindAll(rParam.UID);
        if (rParam.MODE == E_MODE.SMALL_CONQUEST_MAIN)
        {
            card            = MgrGVPlayer.CARD_LIST.FindHomebase(rParam.UID);
        }

        if (card != null)
        {
            S_FIX_CARD  data    = MgrGVFix.FindDataCard(card.ID);
            if (data != null)
            {
                nSkillID    = card.SKILL;
                nSkillLv    = card.SKILL_LV;
            }
        }

        // ノーマルスキル
        int         nY          = 0;
        MakeBaseSkillInfo(nY, nSkillID, nSkillLv, false);
    }

    /// <summary>
    /// 再生成(配属部隊一覧メインにて)
    /// </summary>
    protected void ReplaceSmallCommisionMain(GVCPOfficerSkill rParam)
    {
        int     nSkillID        = 0;
        int     nSkillLv        = 0;
        // These defaults hide the strip later: an empty name makes the background invisible, and
        // white is the colour applied in that case.
        Color   skillColor      = Color.white;
        string  strSkillName    = string.Empty;
        S_INFO_CARD     card    = MgrGVPlayer.CARD_LIST.FindAll(rParam.UID);
        if (card != null)
        {
            S_FIX_CARD  data    = MgrGVFix.FindDataCard(card.ID);
            if (data != null)
            {
                nSkillID        = card.SKILL;
                nSkillLv        = card.SKILL_LV;

                S_FIX_SKILL skillData = MgrGVFix.FindDataSkill(nSkillID);
                if (skillData != null)
                {
                    skillColor      = skillData.GetUIColor();
                    strSkillName    = skillData.NAME;
                }
            }
        }

        // The background is searched for by this instance's fixed ID. It may be missing when the
        // first build found no skill data, because MakeBaseSkillInfo returns before creating
        // anything in that case.
        WndBase     wndBack = MgrWnd.Find(ID_WND_BACK);
        if (wndBack == null)
        {
            // This repeats the geometry MakeBaseSkillInfo uses for Y 0, so a strip created here
            // sits where the original would have been.
            InfoWnd     info        = new InfoWnd(ID_WND_BACK, MgrWnd.Inst.ATLAS, MgrWnd.PATH_SKILL_F_SP, 
                                                    -4, 0, m_infoInit.WIDTH, SKILL_HEIGHT, this);
            wndBack             = MgrWnd.CreateWindow<WndColNull>(info);
        }

        // Visibility follows whether a skill name was resolved, so a card without a skill keeps an
        // invisible but existing background.
        wndBack.SetVisible(strSkillName != string.Empty);
        wndBack.SetColor(skillColor);
        
        WndLbl      wndLbl  = MgrWnd.Find(ID_LBL_NAME) as WndLbl;
        if (wndLbl == null)
        {
            string      strText     = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_LEVEL_FORM,
                                        strSkillName, nSkillLv.ToString());

            InfoWndLbl  infoName    = new InfoWndLbl(ID_LBL_NAME,
                                                     strText, DefsCol.SYS,
                                                     m_infoInit.WIDTH / 2, OFFSET_Y,
                                                     MgrSystem.FS_W14, wndBack,
                                                     MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);

            wndLbl              = MgrWnd.CreateLbl(infoName);
            // The label is parented to wndBack, so hiding the background is what hides the name
            // when no skill is present.
            wndLbl.SetColor(DefsCol.SYS);
        }
        else
        {
            // This path passes the level as an int, where the creation path above passes a string.
            string      strText         = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_LEVEL_FORM,
                                            strSkillName, nSkillLv);
            wndLbl.SetText(strText);
            wndLbl.SetColor(DefsCol.SYS);
        }
    }

    /// <summary>
    /// 生成(スキル発動表示用)
    /// </summary>
    protected void MakeSkillEmit()
    {
        GVCPOfficerSkill    rParam  = GetParam<GVCPOfficerSkill>();
        // The skill emission display reads its card from the RENTAL field even for non-rental use.
        S_INFO_CARD rental          = rParam.RENTAL;
        if (rental == null)
        {
            return;
        }

        // 引数の特性IDから該当するスキルを取得
        int     nSkillID    = rParam.SKILL_ID;
        // The level defaults to 1. It is replaced only when the skill turns out to be the card's
        // own normal skill.
        int     nSkillLv    = 1;
        int     nY          = 0;

        // 登用スキルがあるかどうか
        if (rental.SKILL == nSkillID)
        {
            // 登用スキルの場合
            nSkillLv = rental.SKILL_LV;
            MakeBaseSkillInfo(nY, nSkillID, nSkillLv, false);
        }
        else
        {
            // 戦闘中の説明で登場する隠れ特性の場合
            MakeExtraSkillInfo(nY, rParam.SKILL_ID, false);
        }
    }

    /// <summary>
    /// 生成(配属中部隊にて)
    /// </summary>
    protected void MakeLargeCommision()
    {
        GVCPOfficerSkill    rParam      = GetParam<GVCPOfficerSkill>();
        S_INFO_CARD         card        = MgrGVPlayer.CARD_LIST.FindAll(rParam.UID);
        if (rParam.MODE == E_MODE.LARGE_CONQUEST)
        {
            card = MgrGVPlayer.CARD_LIST.FindHomebase(rParam.UID);
        }

        if (card == null)
        {
            return;
        }

        S_FIX_CARD  data        = MgrGVFix.FindDataCard(card.ID);
        if (data == null)
        {
            return;
        }

        // ノーマルスキル
        int     nSkillID        = card.SKILL;
        int     nY              = 0;
        if (MakeBaseSkillInfo(nY, nSkillID, card.SKILL_LV, true))
        {
            // A fixed drop of 68 + 10 = 78 px is used whatever the real height of the explanation
            // text. The trait strip therefore starts at Y 78 even if the text above it is taller
            // or shorter.
            nY          += 68;
            nY          += OFFSET_Y*5;
        }

        // 特性

        // メインで表示する特性を取得する
        int nExtraSkill = card.GetExtraSkillID();

        MakeExtraSkillInfo(nY, nExtraSkill, true);
    }


    /// <summary>
    /// 生成(配属部隊一覧メインにて)
    /// </summary>
    protected void MakeLargeCommisionMain()
    {
        GVCPOfficerSkill    rParam      = GetParam<GVCPOfficerSkill>();
        S_INFO_CARD         card        = MgrGVPlayer.CARD_LIST.FindAll(rParam.UID);
        if (rParam.MODE == E_MODE.LARGE_CONQUEST_MAIN)
        {
            card = MgrGVPlayer.CARD_LIST.FindHomebase(rParam.UID);
        }

        if (card == null)
        {
            return;
        }

        S_FIX_CARD  data            = MgrGVFix.FindDataCard(card.ID);
        if (data == null)
        {
            return;
        }

        // ノーマルスキル
        int     nSkillID        = card.SKILL;
        int     nY              = 0;
        if (MakeBaseSkillInfo(nY, nSkillID, card.SKILL_LV, true))
        {
            // These steps leave nY updated without any later use, because only the normal skill is
            // drawn in this mode.
            nY          += 68;
            nY          += OFFSET_Y*5;
        }
    }

    /// <summary>
    /// 生成(配属予定一覧にて)
    /// </summary>
    protected void MakeSmallReserve()
    {
        GVCPOfficerSkill    rParam      = GetParam<GVCPOfficerSkill>();
        // Reserve modes work from fixed card data by CARD_ID rather than from an owned card
        // instance. The level comes from the parameter instead.
        S_FIX_CARD          param       = MgrGVFix.FindDataCard(rParam.CARD_ID);
        if (param == null)
        {
            return;
        }

        // 引数の特性情報からスキル情報を作る
        // レベルによって特性が変わるものは、LEVEL_EXPに設定しておくこと
        int     nSkillID                = param.GetSkillID(0);
        int     nSkillLv                = rParam.SKILL_LEVEL;
        // The trait ID comes from the album entry for the card's group, not from the card.
        int     nExSkillID              = MgrGVPlayer.ALBUM_LIST.GetExSkillID(param.GROUP_ID); // NOTICE 英雄がいない場合はExスキルが表示できない
        int     nY                      = 0;

        // ノーマルスキル
        if (MakeBaseSkillInfo(nY, nSkillID, nSkillLv, false))
        {
            nY          += SKILL_HEIGHT;
        }

        // 特性
        // 特性に開始位置を移動
        nY          += 5;
        MakeExtraSkillInfo(nY, nExSkillID, false);
    }

    /// <summary>
    /// 生成(配属予定一覧にて)
    /// </summary>
    protected void MakeLargeReserve()
    {
        GVCPOfficerSkill    rParam      = GetParam<GVCPOfficerSkill>();
        S_FIX_CARD          param       = MgrGVFix.FindDataCard(rParam.CARD_ID);
        if (param == null)
        {
            return;
        }

        // 引数の特性情報からスキル情報を作る
        // レベルによって特性が変わるものは、LEVEL_EXPに設定しておくこと
        int     nSkillID        = param.GetSkillID(0);
        // The large reserve layout follows the same 78 px step rule as MakeLargeCommision, with
        // the level taken from rParam.SKILL_LEVEL.
        int     nExSkillID      = MgrGVPlayer.ALBUM_LIST.GetExSkillID(param.GROUP_ID);  // NOTICE 英雄がいない場合はExスキルが表示できない
        int     nY              = 0;


        // ノーマルスキル
        if (MakeBaseSkillInfo(nY, nSkillID, rParam.SKILL_LEVEL, true))
        {
            nY          += 68;
            nY          += OFFSET_Y*5;
        }

        // 特性
        MakeExtraSkillInfo(nY, nExSkillID, true);
    }

    /// <summary>
    /// 生成(配属予定一覧メインにて)
    /// </summary>
    protected void MakeLargeReserveMain()
    {
        GVCPOfficerSkill    rParam      = GetParam<GVCPOfficerSkill>();
        S_FIX_CARD          param       = MgrGVFix.FindDataCard(rParam.CARD_ID);
        if (param == null)
        {
            return;
        }

        // 引数の特性情報からスキル情報を作る
        // レベルによって特性が変わるものは、LEVEL_EXPに設定しておくこと
        int     nSkillID    = param.GetSkillID(0);
        int     nY          = 0;

        // ノーマルスキル
        if (MakeBaseSkillInfo(nY, nSkillID, rParam.SKILL_LEVEL, true))
        {
            nY          += 68;
            nY          += OFFSET_Y*5;
        }
    }

    /// <summary>
    /// 生成(レンタル部隊一覧にて)
    /// </summary>
    protected void MakeSmallRental()
    {
        GVCPOfficerSkill    rParam      = GetParam<GVCPOfficerSkill>();
        // Rental modes take every value from the rental card instance in the parameter. The trait
        // shown is its RENTAL_HIDDEN_SKILL rather than GetExtraSkillID.
        S_INFO_CARD         rental      = rParam.RENTAL;
        if (rental == null)
        {
            return;
        }

        // ノーマルスキル
        int     nY               = 0;
        if (MakeBaseSkillInfo(nY, rental.SKILL, rental.SKILL_LV, false))
        {
            nY          += SKILL_HEIGHT;
        }

        // 特性
        // 特性に開始位置を移動
        nY          += OFFSET_Y;
        MakeExtraSkillInfo(nY, rental.RENTAL_HIDDEN_SKILL, false);
    }

    /// <summary>
    /// 生成(レンタル部隊一覧にて)
    /// </summary>
    protected void MakeLargeRental()
    {
        GVCPOfficerSkill    rParam      = GetParam<GVCPOfficerSkill>();
        S_INFO_CARD         rental      = rParam.RENTAL;
        if (rental == null)
        {
            return;
        }

        // The large rental layout also requires fixed card data before drawing, which the small
        // rental layout does not check.
        S_FIX_CARD  data        = MgrGVFix.FindDataCard(rental.ID);
        if (data == null)
        {
            return;
        }

        // ノーマルスキル
        int     nY              = 0;
        if (MakeBaseSkillInfo(nY, rental.SKILL, rental.SKILL_LV, true))
        {
            nY          += 68;
            nY          += OFFSET_Y*5;
        }

        // 特性
        MakeExtraSkillInfo(nY, rental.RENTAL_HIDDEN_SKILL, true);
    }

    /// <summary>
    /// 生成(単体表示に使われる)
    /// </summary>
    protected void MakeSingleNormal()
    {
        // 引数の特性情報からスキル情報を作る
        // レベルによって特性が変わるものは、LEVEL_EXPに設定しておくこと
        GVCPOfficerSkill    rParam      = GetParam<GVCPOfficerSkill>();
        int     nSkillID        = 0;
        int     nSkillLv        = 0;

        // Without card data, ID 0 and level 0 are passed on. With card data, the card's first
        // skill is shown at level 1 whatever the player's own level is.
        S_FIX_CARD  data    = MgrGVFix.FindDataCard(rParam.CARD_ID);
        if (data != null)
        {
            nSkillID = data.GetSkillID(0);
            nSkillLv = 1;
        }

        // ノーマルスキル
        int     nY          = 0;
        MakeBaseSkillInfo(nY, nSkillID, nSkillLv, false);
    }


    /// <summary>
    /// 生成(武将の特性セットで使われている)
    /// </summary>
    protected void MakeSingleExtra()
    {
        // 引数の特性情報からスキル情報を作る
        // レベルによって特性が変わるものは、LEVEL_EXPに設定しておくこと
        GVCPOfficerSkill    rParam      = GetParam<GVCPOfficerSkill>();
        int     nY              = 0;
        // The CARD_ID field of the parameter is looked up as a skill ID here.
        MakeExtraSkillInfo(nY, rParam.CARD_ID, false);
    }

    /// <summary>
    /// 生成(武将の特性セットで使われている)
    /// </summary>
    protected void MakeSingleOfficer()
    {
        GVCPOfficerSkill    rParam      = GetParam<GVCPOfficerSkill>();
        S_INFO_CARD         rental      = rParam.RENTAL;
        if (rental == null)
        {
            return;
        }

        // Same lookup as the large rental layout, but laid out in small form: the trait starts
        // directly below the normal skill strip, with no OFFSET_Y gap.
        S_FIX_CARD  data        = MgrGVFix.FindDataCard(rental.ID);
        if (data == null)
        {
            return;
        }

        // ノーマルスキル
        int     nSkillID        = rental.SKILL;
        int     nExSkillID      = rental.GetExtraSkillID();
        int     nY              = 0;
        if (MakeBaseSkillInfo(nY, nSkillID, rental.SKILL_LV, false))
        {
            nY          += SKILL_HEIGHT;
        }
        
        //特性
        MakeExtraSkillInfo(nY, nExSkillID, false);
    }

    /// <summary>
    /// 生成(武将の特性セットで使われている)
    /// </summary>
    protected void MakeSingleNPC()
    {
        GVCPOfficerSkill    rParam      = GetParam<GVCPOfficerSkill>();
        int     nSkillID        = 0;
        int     nSkillLv        = 0;
        // An NPC skill is taken straight from the parameter. A SKILL_ID of 0 leaves the level at 0
        // even if SKILL_LEVEL is set.
        if (rParam.SKILL_ID != 0)
        {
            nSkillID        = rParam.SKILL_ID;
            nSkillLv        = rParam.SKILL_LEVEL;
        }
        int     nY              = 0;

        MakeBaseSkillInfo(nY, nSkillID, nSkillLv, false);
    }

    /// <summary>
    /// 生成(制圧計画編成画面にて)
    /// </summary>
    protected void MakeSmallConquestMain()
    {
        int         nSkillID    = 0;
        int         nSkillLv    = 0;
        GVCPOfficerSkill    rParam          = GetParam<GVCPOfficerSkill>();
        // Unlike MakeSmallCommisionMain, this always uses FindAll and never the home base lookup.
        S_INFO_CARD         card            = MgrGVPlayer.CARD_LIST.FindAll(rParam.UID);
        if (card != null)
        {
            S_FIX_CARD  data    = MgrGVFix.FindDataCard(card.ID);
            if (data != null)
            {
                nSkillID    = card.SKILL;
                nSkillLv    = card.SKILL_LV;
            }
        }

        // ノーマルスキル
        int         nY          = 0;
        MakeBaseSkillInfo(nY, nSkillID, nSkillLv, false);
    }

    /// <summary>
    /// 再生成(制圧計画編成画面にて)
    /// </summary>
    protected void ReplaceSmallConquestMain(GVCPOfficerSkill rParam)
    {
        int     nSkillID        = 0;
        int     nSkillLv        = 0;
        Color   skillColor      = Color.white;
        string  strSkillName    = string.Empty;
        S_INFO_CARD     card    = MgrGVPlayer.CARD_LIST.FindAll(rParam.UID);
        if (card != null)
        {
            S_FIX_CARD  data    = MgrGVFix.FindDataCard(card.ID);
            if (data != null)
            {
                nSkillID        = card.SKILL;
                nSkillLv        = card.SKILL_LV;

                S_FIX_SKILL skillData = MgrGVFix.FindDataSkill(nSkillID);
                if (skillData != null)
                {
                    skillColor      = skillData.GetUIColor();
                    strSkillName    = skillData.NAME;
                }
            }
        }

        // Unlike ReplaceSmallCommisionMain, this never creates missing windows. If the first build
        // drew nothing, a later replace also shows nothing.
        WndBase     wndBack = MgrWnd.Find(ID_WND_BACK);
        if (wndBack != null)
        {
            wndBack.SetVisible(strSkillName != string.Empty);
            wndBack.SetColor(skillColor);
        }
        
        WndLbl      wndLbl  = MgrWnd.Find(ID_LBL_NAME) as WndLbl;
        if (wndLbl != null)
        {
            string      strText     = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_LEVEL_FORM,
                                            strSkillName, nSkillLv);
            wndLbl.SetText(strText);
            wndLbl.SetColor(DefsCol.SYS);
        }
    }


    /// <summary>
    /// ノーマルスキル情報を作る
    /// </summary>
    protected bool MakeBaseSkillInfo(int nY, int nSkillID, int nSkillLv,
        bool bExplain)
    {
        // Returns false without creating any window when the skill has no data. Callers use the
        // return value to decide whether to move the Y position down.
        S_FIX_SKILL     data        = MgrGVFix.FindDataSkill(nSkillID);
        if (data == null)
        {
            return false;
        }

        int         nX          = 0;
        // The button's top is fixed to the original Y before nY is moved down for the explanation,
        // so the button covers both the name strip and the text below it.
        int         nBtnY       = nY;
        int         nW          = m_infoInit.WIDTH;
        int         nH          = SKILL_HEIGHT;
        // The background is shifted 4 px left. It takes the shared ID_WND_BACK, which is how
        // Replace methods find it again.
        InfoWnd     info        = new InfoWnd(ID_WND_BACK, MgrWnd.Inst.ATLAS, MgrWnd.PATH_SKILL_F_SP, 
                                                -4, nY, m_infoInit.WIDTH, SKILL_HEIGHT, this);
        WndBase     wndBack     = MgrWnd.CreateWindow<WndColNull>(info);
        wndBack.SetColor(data.GetUIColor());

        // スキル名
        string      strText     = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_LEVEL_FORM,
                                            data.NAME, nSkillLv.ToString());
        InfoWndLbl  infoName    =
            new InfoWndLbl(ID_LBL_NAME,
                           strText, DefsCol.SYS,
                           m_infoInit.WIDTH / 2, TOP_OFFSET_Y,
                           MgrSystem.FS_W14, wndBack,
                           MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
        MgrWnd.CreateLbl(infoName);


        if (bExplain)
        {
            // 説明文
            nY         += SKILL_HEIGHT;
            nY         += OFFSET_Y*5;
            int     nFS         = MgrSystem.FS_W14;
            InfoWndLbl  infoExp =
                new InfoWndLbl(data.EXP, DefsCol.UI,
                               X_EXP, nY, nFS, this);
            infoExp.PARAM       = new GVWPTextArea(SKILL_TEXT_AREA, -X_EXP);
            GVWndTextArea   wndExp = GVWndTextArea.CreateFunc(infoExp);
            // The button grows to cover the text. For example, a text area 40 px tall gives a
            // button height of 25 + 40 + 20 = 85.
            nH                 += wndExp.INIT_INFO.HEIGHT + X_EXP;
        }

        // ボタン
        string      strPath     = MgrWnd.Inst.PATH_FRAME_NULL;
        InfoWnd     infoBtn     = new InfoWnd(ID_BTN_NORMAL_SKILL, MgrWnd.Inst.ATLAS, strPath, 
                                        nX, nBtnY, nW, nH, this);
        WndBtn      wndBtn      = MgrWnd.CreateBtn(infoBtn);
        // The casts keep only the low bits of the values. A level of 300 would be stored as 44,
        // and a skill ID above 65535 would wrap the same way.
        wndBtn.SetParam(new GVCPOfficerSkillDetail((ushort)nSkillID, (byte)nSkillLv, false));

        return true;
    }

    /// <summary>
    /// 特性(隠れ特性)情報を作る
    /// </summary>
    protected bool MakeExtraSkillInfo(int nY, int nSkillID, bool bExplain)
    {
        S_FIX_SKILL     data        = MgrGVFix.FindDataSkill(nSkillID);
        if (data == null)
        {
            return false;
        }

        int         nX          = 0;
        int         nBtnY       = nY;
        int         nW          = m_infoInit.WIDTH;
        int         nH          = SKILL_HEIGHT;

        // 名前部分
        InfoWnd     info        = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.PATH_SKILL_F_SP, 
                                                -4, nY, m_infoInit.WIDTH, SKILL_HEIGHT, this);
        WndBase     wndBack     = MgrWnd.CreateWindow<WndColNull>(info);
        wndBack.SetColor(data.GetUIColor());

        // The trait name uses a centred label type at X 0 instead of the level format, so no level
        // is shown for traits.
        InfoWndLblC infoName    = new InfoWndLblC(data.NAME,
                                    DefsCol.SYS, 0, TOP_OFFSET_Y, MgrSystem.FS_W14, wndBack);
        MgrWnd.CreateLbl(infoName);

        if (bExplain)
        {
            // 説明文
            nY         += SKILL_HEIGHT;
            nY         += OFFSET_Y*5;
            int     nFS         = MgrSystem.FS_W14;
            InfoWndLbl  infoExp =
                new InfoWndLbl(data.EXP, DefsCol.UI,
                               X_EXP, nY, nFS, this);
            infoExp.PARAM       = new GVWPTextArea(SKILL_TEXT_AREA, -X_EXP);
            GVWndTextArea   wndExp = GVWndTextArea.CreateFunc(infoExp);
            nH                 += wndExp.INIT_INFO.HEIGHT + X_EXP;
        }

        // ボタン
        string      strPath     = MgrWnd.Inst.PATH_FRAME_NULL;
        InfoWnd     infoBtn     = new InfoWnd(ID_BTN_EXTRA_SKILL, MgrWnd.Inst.ATLAS, strPath, 
                                        nX, nBtnY, nW, nH, this);
        WndBtn      wndBtn      = MgrWnd.CreateBtn(infoBtn);
        // Trait buttons always send level 1 with the trait flag set, so the detail window can tell
        // them apart from normal skill buttons, which share the same handler.
        wndBtn.SetParam(new GVCPOfficerSkillDetail((ushort)nSkillID, 1, true));

        return true;
    }


    /// <summary>
    /// ウィンドウ(背景部分) ボタン押下時
    /// </summary>
    protected bool FUNC_BTN_SKILL(int _type, object _param)
    {
        switch (_type)
        {
            // Only the COMMAND event opens the detail window. Every other event type returns
            // false.
            case (int)E_COMMAND_TYPE.COMMAND:
            {
                // The parameter set on the pressed button by MakeBaseSkillInfo or
                // MakeExtraSkillInfo arrives here. The "as" cast yields null if it is of another
                // type, and that null is passed on.
                GVCPOfficerSkillDetail      param   = _param as GVCPOfficerSkillDetail;
                OpenSkillDetailWnd(param);
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 特性詳細を開く
    /// </summary>
    protected void OpenSkillDetailWnd(GVCPOfficerSkillDetail _rParam)
    {
        // The size comes from the detail window class itself, so this panel does not need to know
        // its layout.
        int         nW          = GVChildOfficerSkillDetail.CalcWidth();
        int         nH          = GVChildOfficerSkillDetail.CalcHeight();
        // It is created with no parent and a fixed ID. Each press creates another modal under the
        // same ID_WND_SKILL_DETAIL.
        InfoWndC    infoSkill   = new InfoWndC(ID_WND_SKILL_DETAIL, 0, 0, nW, nH, null);
        infoSkill.PARAM         = _rParam;
        // The sub UI area is set to 960 × 600, starting at the origin.
        infoSkill.PARAM_SUBUI   = new WndParamSubUI(0, 0, 960, 600);
        // 無しの透明を設定するとエラーが起きるので、サーバー通信以外のモーダルウィンドウに設定しておく
        MgrWnd.CreateModal<GVChildOfficerSkillDetail>(infoSkill);
    }

    
}
