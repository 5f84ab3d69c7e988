/*
 * Builds a child window that shows the details of one officer skill. It reads a
 * GVCPOfficerSkillDetail parameter and looks up the skill and its effect row through MgrGVFix.
 * From these it lays out an icon, a tinted name frame, an explanation text area, the condition and
 * extent rows, two divider lines, an effect label and a free-text area. OnCreate runs MakeParts,
 * then MakeButton, registers the close command and calls base.OnCreate last. GetExtentMsg and
 * GetFreeSpaceMsg repeat the same lookups and return null when any of them fails, and MakeParts
 * takes null to mean that section is skipped.
 */
using UnityEngine;

public class GVChildOfficerSkillDetail : ChildBase
{
    private const int SKILL_TEXT_AREA = 12;
    private const int FREE_TEXT_AREA = 21;
    protected const int OFFSET_Y = 2;
    protected const int TOP_OFFSET_Y = 2;
    /// <summary>
    /// Each instance takes a fresh window ID when it is built. MakeButton gives this ID to the
    /// close button, and OnCreate registers it with FUNC_BTN_CLOSE, so a release on that button
    /// reaches the handler.
    /// </summary>
    private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();

    // ウィンドウサイズ
    private const int WIDTH = 480;
    private const int HEIGHT = 356;

    // ライン
    private const int X_LINE   = 18;
    private const int Y_LINE1  = 108;
    private const int Y_LINE2  = 182;
    private const int W_LINE   = 410;

    // スキル枠
    private const int X_SKILL_FRAME   = 98;
    private const int Y_SKILL_FRAME   = 24;
    private const int W_SKILL_FRAME   = 266;
    private const int H_SKILL_FRAME   = 25;

    // スキル解説文
    private const int X_SKILL_EXPLAIN = 16;
    private const int Y_SKILL_EXPLAIN = 30;

    // アイコン
    private const int X_ICON = 69;
    private const int Y_ICON = 25;

    // タイトル文
    private const int X_TITLE_LBL = 28;

    // 内容文
    private const int X_CONTENT_LBL = 128;
    /// <summary>
    /// The rows stack as follows: condition at 128, extent at 152, effect at 202 and free text at
    /// 240. Y_LINE1 (108) falls above the condition row, and Y_LINE2 (182) falls between the extent
    /// row and the effect row.
    /// </summary>
    private const int Y_LBL1  = 128;
    private const int Y_LBL2  = 152;
    private const int Y_LBL3  = 202;
    private const int Y_LBL4  = 240;

    public GVChildOfficerSkillDetail() : base() { }

    void Start()
    {
        base.Start();
    }

    void Update()
    {
        base.Update();
    }

    public override void OnCreate()
    {
        // パーツ作成
        MakeParts();

        // ボタン作成
        MakeButton();

        // The command ID here is the same ID that MakeButton just gave the close button.
        RegCommand(ID_BTN_CLOSE, new CmdTable(FUNC_BTN_CLOSE));

        base.OnCreate();
    }

    /// <summary>
    /// The size does not depend on the skill shown: these always return 480 by 356.
    /// </summary>
    public static int CalcWidth()
    {
        return WIDTH;
    }

    public static int CalcHeight()
    {
        return HEIGHT;
    }

    protected void MakeParts()
    {
        // パラメータ取得
        GVCPOfficerSkillDetail msg = GetParam<GVCPOfficerSkillDetail>();
        // OnCreate still calls MakeButton after an early return from here, so a missing parameter
        // or data row leaves a window holding only the close button.
        if(msg == null) return;

        S_FIX_SKILL skillData = MgrGVFix.FindDataSkill(msg.SKILL_ID);
        if(skillData == null) return;

        S_FIX_SKILL_EFFECT effectData = MgrGVFix.FindDataSkillEffect(skillData.DETAIL_ID);
        if(effectData == null) return;

        // アイコン
        int iconID = 0;
        // EXPLORE maps to icon 53, BATTLE to 55 and TRADE to 54. Any other kind keeps iconID 0,
        // and the sprite is still created with that value.
        E_SKILL_KIND kind = (E_SKILL_KIND)skillData.KIND;
        switch(kind)
        {
        case E_SKILL_KIND.EXPLORE :
            iconID = 53;
            break;

        case E_SKILL_KIND.BATTLE :
            iconID = 55;
            break;

        case E_SKILL_KIND.TRADE :
            iconID = 54;
            break;

        default :
            break;
        }
        IWIconSpr_SP icon = new IWIconSpr_SP(iconID, X_ICON, Y_ICON, this);
        MgrWnd.CreateSpr(icon);

        // スキルフレーム
        int atlasID = MgrSystem.FS_W14;
        string path = MgrWnd.PATH_SKILL_F_SP;
        // The frame gets its own new window ID and is tinted with the skill's UI color. The name
        // and explanation labels below are parented to frameWnd, so their coordinates are relative
        // to the frame and not to this window.
        InfoWnd frame = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS,
                                    path, X_SKILL_FRAME, Y_SKILL_FRAME,
                                    W_SKILL_FRAME, H_SKILL_FRAME, this);
        WndBase frameWnd = MgrWnd.CreateWindow<WndColNull>(frame);
        frameWnd.SetColor(skillData.GetUIColor(), true);

        // スキル名
        string skillName = string.Empty;
        // Extra skills show the bare name. Other skills pass the name and the level string, for
        // example "3", into the level format message.
        if(msg.IS_EXTRA)
        {
            skillName = skillData.NAME;
        }
        else
        {
            skillName = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_LEVEL_FORM,
                                        skillData.NAME, msg.SKILL_LV.ToString());
        }
        InfoWndLblC name = new InfoWndLblC(skillName, DefsCol.SYS, 0, OFFSET_Y, atlasID, frameWnd);
        MgrWnd.CreateLbl(name);

        // スキル説明文
        InfoWndLbl explain = new InfoWndLbl(skillData.EXP, DefsCol.UI, X_SKILL_EXPLAIN, Y_SKILL_EXPLAIN,
                                            MgrSystem.FS_W16, frameWnd, MgrWnd.E_INNER_PIVOT.LEFT);

        // The explanation is not created through CreateLbl. It goes through
        // GVWndTextArea.CreateFunc, so PARAM must be set on the label before that call.
        explain.PARAM = new GVWPTextArea(SKILL_TEXT_AREA, -20);
        GVWndTextArea.CreateFunc(explain);

        // タイトルラベル 発動条件
        string titleMsg = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_CONDITION);
        InfoWndLbl title = new InfoWndLbl(titleMsg, DefsCol.UI, X_TITLE_LBL, Y_LBL1, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(title);

        // 発動条件
        S_FIX_SKILL_TIMING timing = MgrGVFix.FindDataSkillTiming(skillData.TIMING_MES_ID);
        // The probability comes from the effect row at the index derived from SKILL_LV, so
        // SKILL_LV is treated as a 1-based ID and converted to an index before lookup. A missing
        // TIMING_MES_ID entry skips only the condition label.
        if(timing != null)
        {
            // TIMING_MSG is used as the format string, so its placeholders receive the probability
            // looked up for this level.
            string procCondMsg = string.Format(timing.TIMING_MSG, effectData.GetEffectProb(Util.IDtoIDX(msg.SKILL_LV)));
            InfoWndLbl procCond = new InfoWndLbl(procCondMsg, DefsCol.UI, X_CONTENT_LBL, Y_LBL1, MgrSystem.FS_W16, this);
            MgrWnd.CreateLbl(procCond);
        }

        // タイトルラベル 範囲
        string extentMsg = GetExtentMsg();
        // A null extent drops both the title and the content, which leaves the Y_LBL2 row empty.
        if(extentMsg != null)
        {
            string extTitleMsg = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_EXTENT);
            InfoWndLbl extTitle = new InfoWndLbl(extTitleMsg, DefsCol.UI, X_TITLE_LBL, Y_LBL2, MgrSystem.FS_W16, this);
            MgrWnd.CreateLbl(extTitle);

            // 範囲
            InfoWndLbl extent = new InfoWndLbl(extentMsg, DefsCol.UI, X_CONTENT_LBL, Y_LBL2, MgrSystem.FS_W16, this);
            MgrWnd.CreateLbl(extent);
        }

        // 横線
        InfoWnd line1 = new InfoWnd(X_LINE, Y_LINE1, W_LINE, 10, this);
        GVWndHLine.CreateFunc(line1);

        InfoWnd line2 = new InfoWnd(X_LINE, Y_LINE2, W_LINE, 10, this);
        GVWndHLine.CreateFunc(line2);

        // タイトルラベル 効果
        string effectMsg = skillData.GetEffectMsg(effectData.GetEffectParam(Util.IDtoIDX(msg.SKILL_LV)));
        InfoWndLbl effect = new InfoWndLbl(effectMsg, DefsCol.UI, X_TITLE_LBL, Y_LBL3, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(effect);

        // タイトルラベル
        string freeMsg = GetFreeSpaceMsg();
        // GetFreeSpaceMsg returns null only when a lookup fails. An empty string still creates the
        // text area.
        if(freeMsg != null)
        {
            InfoWndLbl desc = new InfoWndLbl(freeMsg, DefsCol.UI, X_TITLE_LBL, Y_LBL4, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.LEFT);
            desc.PARAM = new GVWPTextArea(FREE_TEXT_AREA, -20);
            GVWndTextArea.CreateFunc(desc);
        }
    }

    protected void MakeButton()
    {
        // 閉じるボタン
        int btnW = 57;
        int btnH = 60;
        // Half the size is negated, so the button's center sits on the window origin: 57 * 0.5 =
        // 28.5, truncated to 28, gives -28, and 60 gives -30.
        int btnX = 0 - (int)(btnW * 0.5f);
        int btnY = 0 - (int)(btnH * 0.5f);
        IWBtnBtnR btnClose = new IWBtnBtnR(ID_BTN_CLOSE, FREE_TEXT_AREA, btnX, btnY, btnW, btnH, this);
        MgrWnd.CreateBtn(btnClose);
    }

    protected bool FUNC_BTN_CLOSE(int _type, object _param)
    {
        // Only a RELEASE command closes the modal and reports the command as handled. Every other
        // type returns false.
        if(_type == (int)E_COMMAND_TYPE.RELEASE)
        {
            // ウィンドウ閉じる
            MgrWnd.CloseModal(false);
            return true;
        }
        return false;
    }

    protected string GetExtentMsg()
    {
        // パラメータ取得
        GVCPOfficerSkillDetail msg = GetParam<GVCPOfficerSkillDetail>();
        if(msg == null) return null;

        S_FIX_SKILL skillData = MgrGVFix.FindDataSkill(msg.SKILL_ID);
        if(skillData == null) return null;

        S_FIX_SKILL_EFFECT effectData = MgrGVFix.FindDataSkillEffect(skillData.DETAIL_ID);
        if(effectData == null) return null;

        string extentMsg = string.Empty;
        // CONDITION_ID is read as the effect's target kind. Only the four ally and enemy ship
        // kinds map to an extent message.
        E_SKILL_EFF_OBJECT skillObject = (E_SKILL_EFF_OBJECT)effectData.CONDITION_ID;
        switch(skillObject)
        {
        case E_SKILL_EFF_OBJECT.ALLY_SHIP :
            extentMsg = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_EXTENT_ALLY);
            break;

        case E_SKILL_EFF_OBJECT.ENEMY_SHIP :
            extentMsg = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_EXTENT_ENEMY);
            break;

        case E_SKILL_EFF_OBJECT.ALLY_SHIP_ALL :
            extentMsg = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_EXTENT_ALLY_ALL);
            break;

        case E_SKILL_EFF_OBJECT.ENEMY_SHIP_ALL :
            extentMsg = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_EXTENT_ENEMY_ALL);
            break;

        default :
            break;
        }

        // An unmapped target, or a message that comes back empty, becomes null, which tells
        // MakeParts to skip the extent row.
        if(extentMsg == string.Empty) return null;

        return extentMsg;
    }

    protected string GetFreeSpaceMsg()
    {
        // パラメータ取得
        GVCPOfficerSkillDetail msg = GetParam<GVCPOfficerSkillDetail>();
        if(msg == null) return null;

        S_FIX_SKILL skillData = MgrGVFix.FindDataSkill(msg.SKILL_ID);
        if(skillData == null) return null;

        S_FIX_SKILL_EFFECT effectData = MgrGVFix.FindDataSkillEffect(skillData.DETAIL_ID);
        if(effectData == null) return null;

        string output = string.Empty;
        // Slots are walked in index order up to S_FIX_SKILL_EFFECT.NUM_EXTRA_VALUE, and the same index selects
        // the message ID, the extra type and the extra value.
        for(int i = 0;i < S_FIX_SKILL_EFFECT.NUM_EXTRA_VALUE;++ i)
        {
            // A slot whose FREE_EXPLAIN_MES_ID is 0 is skipped completely. It adds no separator
            // and no text.
            if(skillData.FREE_EXPLAIN_MES_ID[i] == 0) continue;

            // The separator goes in before any later slot once output has text. For example,
            // filled slots 0 and 2 give "A\nB". The newline is appended before GetExplainFreeMsg
            // is called for that slot.
            if(i > 0 && output != string.Empty)
            {
                output += "\n";
            }

            // 変数取得
            string ele = string.Empty;
            E_SKILL_EXTRA_PARAM_TYPE paramType = (E_SKILL_EXTRA_PARAM_TYPE)effectData.GetExtraType(i);
            int paramVal = effectData.GetExtraValue(i);
            switch(paramType)
            {
            case E_SKILL_EXTRA_PARAM_TYPE.GENDER :
            case E_SKILL_EXTRA_PARAM_TYPE.GENDER_FLEET :

                // 性別
                E_OFFICER_SEX gender = (E_OFFICER_SEX)paramVal;
                // Values other than MALE or FEMALE leave the element empty.
                if(gender == E_OFFICER_SEX.MALE)
                {
                    ele = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_MALE);
                }
                else if(gender == E_OFFICER_SEX.FEMALE)
                {
                    ele = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_FEMALE);
                }
                break;

            case E_SKILL_EXTRA_PARAM_TYPE.NATION :
                // 国

                S_FIX_NATION nation = MgrGVFix.FindDataNation(paramVal);
                // A nation ID with no matching row, including one that does not exist, shows the
                // pirate message in place of a nation name.
                if(nation == null)
                {
                    ele = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_PIRATE);
                }
                else
                {
                    ele = nation.NAME;
                }
                break;

            case E_SKILL_EXTRA_PARAM_TYPE.OFFICER :
            case E_SKILL_EXTRA_PARAM_TYPE.OFFICER_FLEET :
                // 人物

                S_FIX_OFFICER officer = MgrGVFix.FindDataOfficer(paramVal);
                // An unknown officer ID leaves the element empty.
                if(officer != null)
                {
                    ele = officer.NAME_FULL;
                }
                break;

            case E_SKILL_EXTRA_PARAM_TYPE.CITY_KIND :
                // 都市種別

                E_CULTURE_CITY_KIND cityKind = (E_CULTURE_CITY_KIND)paramVal;
                switch(cityKind)
                {
                case E_CULTURE_CITY_KIND.TRADITION :
                case E_CULTURE_CITY_KIND.COMMERCE :
                case E_CULTURE_CITY_KIND.POLITIC :
                case E_CULTURE_CITY_KIND.MILITARY :
                case E_CULTURE_CITY_KIND.RELIGION :
                case E_CULTURE_CITY_KIND.ART :
                    // Only the six listed city kinds pass the raw value to GetPointType. Any other
                    // value leaves the element empty.
                    ele = MgrGVFix.GetPointType(paramVal);
                    break;

                default :
                    break;
                }
                break;

            case E_SKILL_EXTRA_PARAM_TYPE.AREA :
                // 海域

                S_FIX_AREA area = MgrGVFix.FindDataArea(paramVal);
                if(area != null)
                {
                    ele = area.NAME;
                }
                break;

            case E_SKILL_EXTRA_PARAM_TYPE.EVENT_RESTRICT :
                // イベント制限

                E_SKILL_EVENT_RESTRICT eventRestrict = (E_SKILL_EVENT_RESTRICT)paramVal;
                switch(eventRestrict)
                {
                case E_SKILL_EVENT_RESTRICT.CHANCE_TIME :
                    ele = string.Empty;
                    break;

                case E_SKILL_EVENT_RESTRICT.IN_EVENT :
                    ele = string.Empty;
                    break;

                default :
                    break;
                }
                break;

            case E_SKILL_EXTRA_PARAM_TYPE.TREASUREMAP_RANK :
                // 宝探しランク
                ele = paramVal.ToString();
                break;

            case E_SKILL_EXTRA_PARAM_TYPE.ATTRIBUTE :
                // 属性

                break;

            case E_SKILL_EXTRA_PARAM_TYPE.BATTLE_KIND  :
                // 戦種

                break;

            case E_SKILL_EXTRA_PARAM_TYPE.ADD_STATUS :
                // 加算ステータス

                break;

            default :
                break;
            }

            // 文字列生成
            string space = skillData.GetExplainFreeMsg(i, ele);
            if(space != null)
            {
                output += space;
            }
        }

        // The result may be an empty string when every slot is 0 or produces nothing. It is never
        // null once the lookups succeed.
        return output;
    }
}
