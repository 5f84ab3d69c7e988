/*
 * Shows one entry of MgrGVPlayer.RENTAL_LIST as a child panel with three officer faces and their
 * power values, ship name, kind and feature, condition, crew and other stats, enhancement values,
 * emblem, equipped parts and a ship skill block. OnCreate takes a build ID from the init parameter
 * and finds its index in the list. MakeBorrowParameter then copies that row of the list's parallel
 * arrays into m_rBorrow and passes it to m_rShip.Init. MakeLayoutSP reads m_rBorrow, m_rShip and
 * the ID_SLOTS window IDs, so it must run after all three are filled; it builds everything through
 * m_Sizer. MakeLayer then adds a full-height button layer whose commands FUNC_TEXTAREA re-posts.
 */
using UnityEngine;

/// <summary>
/// グローバル・借り受け艦情報表示
/// </summary>
public class GVChildRental : ChildFlickable
{
    /// <summary>
    /// ライン幅
    /// </summary>
    private const int W_LINE = 340;

    /// <summary>
    /// 強化情報の表示行数
    /// </summary>
    private const int ENHANCE_INFO_NUM = 3;

    /// <summary>
    /// アイコン間のスペース
    /// </summary>
    private const int ICON_GAP = 0;

    /// <summary>
    /// 顔サイズ
    /// </summary>
    private const int SIZE_FACE = 82;

    /// <summary>
    /// アイコンサイズ
    /// </summary>
    private const int SIZE_ICON = 22;

    /// <summary>
    /// Sub-UI 幅
    /// </summary>
    private const int WIDTH = 360;

    /// <summary>
    /// Sub-UI 高さ
    /// </summary>
    private const int HEIGHT = 410;

    /// <summary>
    /// Sub-UI 幅
    /// </summary>
    private const int WIDTH_SUBUI = 360;

    /// <summary>
    /// Sub-UI 高さ
    /// </summary>
    private const int HEIGHT_SUBUI = 970;

    /// <summary>
    /// 顔の部分のY座標
    /// </summary>
    private const int Y_LINE1 = 126;

    /// <summary>
    /// 装備部分のY座標
    /// </summary>
    private const int Y_LINE_PARTS = 209;

    /// <summary>
    /// 内枠X座標
    /// </summary>
    private const int X_INNER_FRAME = 10;

    /// <summary>
    /// 内枠Y座標
    /// </summary>
    private const int Y_INNER_FRAME = 226;

    /// <summary>
    /// 内枠Width
    /// </summary>
    private const int W_INNER_FRAME = 168;

    /// <summary>
    /// 内枠Height
    /// </summary>
    private const int H_INNER_FRAME = 98;

    /// <summary>
    /// アイコンX座標
    /// </summary>
    private const int X_ICON = 299;

    /// <summary>
    /// アイコンY座標
    /// </summary>
    private const int Y_ICON = 127;

    /// <summary>
    /// ラベル1 X座標
    /// </summary>
    private const int X_LABEL_1 = 19;

    /// <summary>
    /// ステータスX座標
    /// </summary>
    private const int X_STATS = 79;

    /// <summary>
    /// ラベル2 X座標
    /// </summary>
    private const int X_LABEL_2 = 191;

    /// <summary>
    /// バーWidth
    /// </summary>
    private const int W_BAR = 66;

    /// <summary>
    /// バーHeight
    /// </summary>
    private const int H_BAR = 6;

    /// <summary>
    /// 間隔小
    /// </summary>
    private const int H_BLANK_1 = 167;

    /// <summary>
    /// 間隔中
    /// </summary>
    private const int H_BLANK_2 = 339;

    /// <summary>
    /// ライン1
    /// </summary>
    private const int Y_LINE_1 = 111;

    /// <summary>
    /// ライン2
    /// </summary>
    private const int Y_LINE_2 = 202;

    /// <summary>
    /// ライン3
    /// </summary>
    private const int Y_LINE_3 = 428;

    /// <summary>
    /// ライン4
    /// </summary>
    private const int Y_LINE_4 = 522;

    /// <summary>
    /// ライン5
    /// </summary>
    private const int Y_LINE_5 = 690;

    /// <summary>
    /// 装備スロットID
    /// </summary>
    private int[] ID_SLOTS;

    /// <summary>
    /// 装備枠ID
    /// </summary>
    private int ID_SLOTS_EMBLEM=MgrWnd.GetNewWindowID();

    /// <summary>
    /// 遷移レイヤーID
    /// </summary>
    private int ID_LAYER = MgrWnd.GetNewWindowID();

    /// <summary>
    /// 艦船スキル情報ID
    /// </summary>
    private int ID_SHIP_SKILL_INFO = MgrWnd.GetNewWindowID();

    /// <summary>
    /// ターゲットの艦建造ID
    /// </summary>
    private ulong m_nTargetID;

    /// <summary>
    /// 艦の配列上のインデックス
    /// </summary>
    private int m_nIndex;

    /// <summary>
    /// 艦船性能情報
    /// </summary>
    private S_INFO_SHIP m_rShip = new S_INFO_SHIP();

    /// <summary>
    /// 借り受け情報
    /// </summary>
    private S_UT_BORROW m_rBorrow = new S_UT_BORROW();

    /// <summary>
    /// 強化部分の色
    /// </summary>
    private Color m_rColorEnhance = DefsCol.UI_BLUE;

    /// <summary>
    /// スタート
    /// </summary>
    private void Start()
    {
    }

    /// <summary>
    /// アップデート
    /// </summary>
    private void Update()
    {
        // Per-frame work is left to the base class; this class adds nothing of its own each frame.
        base.Update();
    }

    /// <summary>
    /// Order matters here: the borrow data and the slot IDs must exist before MakeLayoutSP reads
    /// them. base.OnCreate runs last on both the normal path and the early-exit path.
    /// </summary>
    public override void OnCreate()
    {
        //---------------------
        // 建造IDの取得
        //---------------------
        m_nTargetID = (ulong)m_infoInit.PARAM;

        // GetIndex reports a build ID that is not in the list as a negative index, and the check
        // below depends on that.
        m_nIndex = MgrGVPlayer.RENTAL_LIST.GetIndex(m_nTargetID);

        // Leaving early keeps MakeBorrowParameter from indexing every parallel array with a
        // negative value. In that case no layout, no command layer and no slot IDs are created,
        // and ID_SLOTS stays null.
        if (m_nIndex < 0)
        {
            base.OnCreate();

            return;
        }
        //---------------------
        // 借り受けパラメータ作成
        //---------------------
        MakeBorrowParameter();

        // One window ID per equipment slot, in the same order as PARTS1 to PARTS8. MakeLayoutSP
        // hands ID_SLOTS[0] to ID_SLOTS[7] to the eight part sprites, so the array must be filled
        // before that call.
        ID_SLOTS = new int[8];
        for (int n=0;n<8;n++)
        {
            ID_SLOTS[n] = MgrWnd.GetNewWindowID();
        }

        //---------------------
        // UI作成
        //---------------------
        MakeLayoutSP();
        // Adds the command layer over the finished layout; MakeLayer sets its size and Z.
        MakeLayer(0);

        base.OnCreate();
    }

    /// <summary>
    /// 横幅を返します
    /// </summary>
    /// <returns>横幅</returns>
    public static int CalcWidth()
    {
        // Fixed panel width of 360. Being static, it can be queried without an instance.
        return WIDTH;
    }

    /// <summary>
    /// 高さを返します
    /// </summary>
    /// <returns>高さ</returns>
    public static int CalcHeight()
    {
        // Fixed panel height of 410, independent of how much content is laid out below.
        return HEIGHT;
    }

    // ------------------------------------------------

    /// <summary>
    /// Sub-UIの横幅を返します
    /// </summary>
    /// <returns>横幅</returns>
    public static int CalcSubUIWidth()
    {
        // Inner width of 360, the same value as WIDTH.
        return WIDTH_SUBUI;
    }

    /// <summary>
    /// Sub-UIの高さを返します
    /// </summary>
    /// <returns>高さ</returns>
    public static int CalcSubUIHeight()
    {
        // Inner height of 970. MakeLayer also uses it as the height of the command layer, so
        // changing it resizes that layer too.
        return HEIGHT_SUBUI;
    }

    /// <summary>
    /// 借り受け情報を生成
    /// </summary>
    protected void MakeBorrowParameter()
    {
        // The list keeps one array per field rather than one record per ship. A ship is assembled
        // by reading the same m_nIndex from every array, so the index must be valid for each of
        // them.
        S_UT_RENTAL _rLIST = MgrGVPlayer.RENTAL_LIST.LIST;

        //---------------------
        // 借り受けパラメータの作成
        //---------------------
        m_rBorrow.SHIP_NAME = _rLIST.SHIP_NAME[m_nIndex];
        // SHIP_ID is later narrowed to ushort to look up the ship base data. An EMBLEM_ID of 0
        // keeps the emblem out of the layout.
        m_rBorrow.SHIP_ID = _rLIST.SHIP_ID[m_nIndex];
        m_rBorrow.EMBLEM_ID = _rLIST.EMBLEM_ID[m_nIndex];


        // Part IDs for the eight equipment slots. An ID of 0 marks an empty slot, and MakeLayoutSP
        // looks up images only for positive IDs.
        m_rBorrow.PARTS1 = _rLIST.PARTS1[m_nIndex];
        m_rBorrow.PARTS2 = _rLIST.PARTS2[m_nIndex];
        m_rBorrow.PARTS3 = _rLIST.PARTS3[m_nIndex];
        m_rBorrow.PARTS4 = _rLIST.PARTS4[m_nIndex];
        m_rBorrow.PARTS5 = _rLIST.PARTS5[m_nIndex];
        m_rBorrow.PARTS6 = _rLIST.PARTS6[m_nIndex];
        m_rBorrow.PARTS7 = _rLIST.PARTS7[m_nIndex];
        m_rBorrow.PARTS8 = _rLIST.PARTS8[m_nIndex];

        // The base stats are copied as they are. The labels read their numbers from m_rShip after
        // Init, not from these fields.
        m_rBorrow.MAX_DURABILITY = _rLIST.MAX_DURABILITY[m_nIndex];
        m_rBorrow.MAX_CREW = _rLIST.MAX_CREW[m_nIndex];
        m_rBorrow.MAX_CRUSE_RANGE = _rLIST.MAX_CRUSE_RANGE[m_nIndex];
        m_rBorrow.MAX_CARGO = _rLIST.MAX_CARGO[m_nIndex];
        m_rBorrow.ATTACK = _rLIST.ATTACK[m_nIndex];
        m_rBorrow.DEFENSE = _rLIST.DEFENSE[m_nIndex];
        m_rBorrow.ATTR = _rLIST.ATTR[m_nIndex];

        // AP_ID, BP_ID and CP_ID select the three officer cards. Each _LV value feeds both the
        // face and the power lookup, and each _BONUS value is a percentage applied to that power
        // in MakeLayoutSP.
        m_rBorrow.AP_ID = _rLIST.AP_ID[m_nIndex];
        m_rBorrow.BP_ID = _rLIST.BP_ID[m_nIndex];
        m_rBorrow.CP_ID = _rLIST.CP_ID[m_nIndex];
        m_rBorrow.AP_LV = _rLIST.AP_LV[m_nIndex];
        m_rBorrow.BP_LV = _rLIST.BP_LV[m_nIndex];
        m_rBorrow.CP_LV = _rLIST.CP_LV[m_nIndex];
        m_rBorrow.AP_BONUS = _rLIST.AP_BONUS[m_nIndex];
        m_rBorrow.BP_BONUS = _rLIST.BP_BONUS[m_nIndex];
        m_rBorrow.CP_BONUS = _rLIST.CP_BONUS[m_nIndex];

        // The break counts are used only by the matching face widget, through SetBreakCount.
        m_rBorrow.AP_BREAK_COUNT = _rLIST.AP_BREAK_COUNT[m_nIndex];
        m_rBorrow.BP_BREAK_COUNT = _rLIST.BP_BREAK_COUNT[m_nIndex];
        m_rBorrow.CP_BREAK_COUNT = _rLIST.CP_BREAK_COUNT[m_nIndex];

        // This class does not read the skill IDs or the per-officer skill points. They reach the
        // skill block because GVCPShipSkill is built from the whole m_rBorrow.
        m_rBorrow.SKILL_ID1 = _rLIST.SKILL_ID1[m_nIndex];
        m_rBorrow.SKILL_ID2 = _rLIST.SKILL_ID2[m_nIndex];
        m_rBorrow.SKILL_ID3 = _rLIST.SKILL_ID3[m_nIndex];

        m_rBorrow.AP_SHIP_SKILL_POINT = _rLIST.AP_SHIP_SKILL_POINT[m_nIndex];
        m_rBorrow.BP_SHIP_SKILL_POINT = _rLIST.BP_SHIP_SKILL_POINT[m_nIndex];
        m_rBorrow.CP_SHIP_SKILL_POINT = _rLIST.CP_SHIP_SKILL_POINT[m_nIndex];

        // Enhancement values. The labels take their tint from m_rShip's ENHANCE_ fields and the
        // counter text from ENHANCE_NUM and MAX_ENHANCE_NUM, all read after Init.
        m_rBorrow.ENHANCE_NUM = _rLIST.ENHANCE_NUM[m_nIndex];
        m_rBorrow.ENHANCE_DUR = _rLIST.ENHANCE_DUR[m_nIndex];
        m_rBorrow.ENHANCE_CRUISE = _rLIST.ENHANCE_CRUISE[m_nIndex];
        m_rBorrow.ENHANCE_CARGO = _rLIST.ENHANCE_CARGO[m_nIndex];
        m_rBorrow.ENHANCE_CREW = _rLIST.ENHANCE_CREW[m_nIndex];
        m_rBorrow.ENHANCE_ATTACK = _rLIST.ENHANCE_ATTACK[m_nIndex];
        m_rBorrow.ENHANCE_DEFENCE = _rLIST.ENHANCE_DEFENCE[m_nIndex];
        m_rBorrow.ENHANCE_DEF_SHORT = _rLIST.ENHANCE_DEF_SHORT[m_nIndex];
        m_rBorrow.ENHANCE_DEF_MIDDLE = _rLIST.ENHANCE_DEF_MIDDLE[m_nIndex];
        m_rBorrow.ENHANCE_DEF_LONG = _rLIST.ENHANCE_DEF_LONG[m_nIndex];
        // Per-slot addition values, copied in the same slot order as PARTS1 to PARTS8.
        m_rBorrow.PARTS1_ADDITION = _rLIST.PARTS1_ADDITION[m_nIndex];
        m_rBorrow.PARTS2_ADDITION = _rLIST.PARTS2_ADDITION[m_nIndex];
        m_rBorrow.PARTS3_ADDITION = _rLIST.PARTS3_ADDITION[m_nIndex];
        m_rBorrow.PARTS4_ADDITION = _rLIST.PARTS4_ADDITION[m_nIndex];
        m_rBorrow.PARTS5_ADDITION = _rLIST.PARTS5_ADDITION[m_nIndex];
        m_rBorrow.PARTS6_ADDITION = _rLIST.PARTS6_ADDITION[m_nIndex];
        m_rBorrow.PARTS7_ADDITION = _rLIST.PARTS7_ADDITION[m_nIndex];
        m_rBorrow.PARTS8_ADDITION = _rLIST.PARTS8_ADDITION[m_nIndex];

        // 情報を伝達
        m_rShip.Init(m_rBorrow);
    }

    /// <summary>
    /// UIを生成
    /// </summary>
    protected void MakeLayoutSP()
    {
        //---------------------
        // 変数
        //---------------------
        // 顔
        S_FIX_CARD rCardAP = MgrGVFix.GetArrayCard().FindByID(m_rBorrow.AP_ID);
        // FindByID can give null for an unknown card ID, and the checks below rely on that. A
        // missing card leaves a blank face and a power of 0 in its column.
        S_FIX_CARD rCardBP = MgrGVFix.GetArrayCard().FindByID(m_rBorrow.BP_ID);
        S_FIX_CARD rCardCP = MgrGVFix.GetArrayCard().FindByID(m_rBorrow.CP_ID);
        // The face window info is created even when the card is missing. It gets a PARAM, and is
        // inserted into the sizer, only when the card exists.
        InfoWnd infoAP = new InfoWnd(0, 0, SIZE_FACE, SIZE_FACE, this);
        if (rCardAP != null) {
            // The face is built from the card's image, its rarity rank and the borrowed level. The
            // break count is set on the same object right after, through a cast of PARAM.
            infoAP.PARAM = new GVWPFFace(rCardAP.IMAGE_ID, rCardAP.GetRareRank(), m_rBorrow.AP_LV, 0, true, false, E_BATTLE_SIDE.INVALID);
            ((GVWPFFace)infoAP.PARAM).SetBreakCount(m_rBorrow.AP_BREAK_COUNT);
        }
        InfoWnd infoBP = new InfoWnd(0, 0, SIZE_FACE, SIZE_FACE, this);
        if (rCardBP != null) {
            infoBP.PARAM = new GVWPFFace(rCardBP.IMAGE_ID, rCardBP.GetRareRank(), m_rBorrow.BP_LV, 0, true, false, E_BATTLE_SIDE.INVALID);
            ((GVWPFFace)infoBP.PARAM).SetBreakCount(m_rBorrow.BP_BREAK_COUNT);
        }
        InfoWnd infoCP = new InfoWnd(0, 0, SIZE_FACE, SIZE_FACE, this);
        if (rCardCP != null) {
            infoCP.PARAM = new GVWPFFace(rCardCP.IMAGE_ID, rCardCP.GetRareRank(), m_rBorrow.CP_LV, 0, true, false, E_BATTLE_SIDE.INVALID);
            ((GVWPFFace)infoCP.PARAM).SetBreakCount(m_rBorrow.CP_BREAK_COUNT);
        }

        // アイコンと戦力
        int nPowAP = 0;
        if (rCardAP != null) {
            int nTmpPowAP = rCardAP.GetParam(E_OFFICER_POW_KIND.AP, m_rBorrow.AP_LV, 0);
            // Power is the card's value at the borrowed level, scaled by the bonus percent,
            // clamped to 0..65535 and truncated through ushort. For example, base 1000 with bonus
            // 25 gives 1000 * 1.25 = 1250, and bonus -150 gives -500, which clamps to 0. Dividing
            // by 100f keeps the bonus fractional; integer division would turn 25 into 0.
            nPowAP = (ushort)Mathf.Clamp(nTmpPowAP * (1f + m_rBorrow.AP_BONUS / 100f), 0f, 65535f);
        }

        int nPowBP = 0;
        if (rCardBP != null) {
            int nTmpPowBP = rCardBP.GetParam(E_OFFICER_POW_KIND.BP, m_rBorrow.BP_LV, 0);
            nPowBP = (ushort)Mathf.Clamp(nTmpPowBP * (1f + m_rBorrow.BP_BONUS / 100f), 0f, 65535f);
        }

        int nPowCP = 0;
        if (rCardCP != null) {
            int nTmpPowCP = rCardCP.GetParam(E_OFFICER_POW_KIND.CP, m_rBorrow.CP_LV, 0);
            nPowCP = (ushort)Mathf.Clamp(nTmpPowCP * (1f + m_rBorrow.CP_BONUS / 100f), 0f, 65535f);
        }

        //wnd情報
        IWIconSpr iconAP = new IWIconSpr(53, 0, 0, SIZE_ICON, SIZE_ICON, this);
        IWIconSpr iconBP = new IWIconSpr(55, 0, 0, SIZE_ICON, SIZE_ICON, this);
        IWIconSpr iconCP = new IWIconSpr(54, 0, 0, SIZE_ICON, SIZE_ICON, this);

        // Power labels are created for all three columns, so a column with a missing card still
        // shows its value of 0.
        InfoWndLbl labelAP = new InfoWndLbl(Util.PowVal(nPowAP), DefsCol.UI, MgrSystem.FS_W12, this);
        InfoWndLbl labelBP = new InfoWndLbl(Util.PowVal(nPowBP), DefsCol.UI, MgrSystem.FS_W12, this);
        InfoWndLbl labelCP = new InfoWndLbl(Util.PowVal(nPowCP), DefsCol.UI, MgrSystem.FS_W12, this);

        // A value whose enhancement field is positive is tinted with this colour. The crew label
        // uses m_rColorEnhance instead, which starts with the same value.
        Color rColorUp = DefsCol.UI_BLUE;

        InfoWndLbl labelShip = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP), DefsCol.UI, MgrSystem.FS_W16, this);
        // The displayed name comes from m_rShip after Init, not directly from m_rBorrow.SHIP_NAME.
        InfoWndLbl labelValShip = new InfoWndLbl(m_rShip.NAME, DefsCol.UI, MgrSystem.FS_W16, this);

        InfoWndLbl labelShipKind = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_KIND), DefsCol.UI, MgrSystem.FS_W16, this);

        // The base record for the ship type supplies the kind name, the feature text and the
        // attribute icon drawn further down.
        S_FIX_SHIP_BASE rDataShipBase = MgrGVFix.FindDataShipBase((ushort)m_rBorrow.SHIP_ID);
        InfoWndLbl labelValShipKind = new InfoWndLbl(rDataShipBase.NAME, DefsCol.UI, MgrSystem.FS_W16, this);

        InfoWndLbl labelFeature = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_FEATURE), DefsCol.UI, MgrSystem.FS_W16, this);
        InfoWndLbl labelValFeature = new InfoWndLbl(rDataShipBase.GetFeature(), DefsCol.UI, MgrSystem.FS_W16, this);

        InfoWndLbl labelSub0 = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_CONDITION), DefsCol.UI, MgrSystem.FS_W16, this);
        // Condition is shown twice: as text with a percent sign, so 75 shows as "75%", and as a
        // bar whose upper value is 100.
        InfoWndLbl labelValSub0 = new InfoWndLbl(m_rShip.CONDITION + "%", DefsCol.UI, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
        InfoWndBar barCondition = new InfoWndBar(MgrWnd.GetNewWindowID(), W_BAR, H_BAR, 0, m_rShip.CONDITION, 100, this);
        barCondition.COLOR = DefsCol.SHIP_HP;

        int nVal1 = m_rShip.MAX_DURABILITY;
        InfoWndLbl labelSub1 = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_LIFE), DefsCol.UI, MgrSystem.FS_W16, this);
        // Each stat value is right-aligned and tinted only when its enhancement field is above 0.
        // An enhancement of 0 leaves it in the normal UI colour.
        InfoWndLbl labelValSub1 = new InfoWndLbl(nVal1.ToString(), m_rShip.ENHANCE_DURABILITY > 0 ? rColorUp : DefsCol.UI, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);

        int nVal2 = m_rShip.MAX_CRUSE_RANGE;
        InfoWndLbl labelSub2 = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_CRUSING_RANGE), DefsCol.UI, MgrSystem.FS_W16, this);
        InfoWndLbl labelValSub2 = new InfoWndLbl(nVal2.ToString(), m_rShip.ENHANCE_CRUISE > 0 ? rColorUp : DefsCol.UI, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);

        int nVal3 = m_rShip.MAX_CARGO;
        InfoWndLbl labelSub3 = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_CARGO), DefsCol.UI, MgrSystem.FS_W16, this);
        InfoWndLbl labelValSub3 = new InfoWndLbl(nVal3.ToString(), m_rShip.ENHANCE_CARGO > 0 ? rColorUp : DefsCol.UI, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);

        // 幸運
        int nLuck = m_rShip.LUCK;
        // Here labelValLuck holds the caption text and labelSub4 the number, the reverse of the
        // naming used in the other rows. The layout below places the caption first and the number
        // second.
        InfoWndLbl labelValLuck = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_PARTS_EFFECT_LUCK), DefsCol.UI, MgrSystem.FS_W16, this);
        InfoWndLbl labelSub4 = new InfoWndLbl(nLuck.ToString(), DefsCol.UI, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);

        InfoWndLbl labelSub5 = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_SAILOR_NUM), DefsCol.UI, MgrSystem.FS_W16, this);
        // Crew and maximum crew are each right-aligned in three characters, so 45 of 120 shows as
        // " 45/120" and the slash stays in place as the numbers change. The tint depends on
        // ENHANCE_CREW.
        InfoWndLbl labelValSub5 = new InfoWndLbl(string.Format("{0,3}/{1,3}", m_rShip.CREW, m_rShip.MAX_CREW), m_rShip.ENHANCE_CREW > 0 ? m_rColorEnhance : DefsCol.UI, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
        // The crew bar takes the current crew as its value and MAX_CREW as its upper value.
        InfoWndBar barCrew = new InfoWndBar(MgrWnd.GetNewWindowID(), W_BAR, H_BAR, 0, (int)m_rShip.CREW, m_rShip.MAX_CREW, this);
        barCrew.COLOR = DefsCol.SHIP_SAILOR;

        int nVal5 = m_rShip.ATTACK;
        InfoWndLbl labelSub6 = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_ATTACK), DefsCol.UI, MgrSystem.FS_W16, this);
        InfoWndLbl labelValSub6 = new InfoWndLbl(nVal5.ToString(), m_rShip.ENHANCE_ATTACK > 0 ? rColorUp : DefsCol.UI, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);

        int nVal6 = m_rShip.DEFENSE;
        InfoWndLbl labelSub7 = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_ARMOR), DefsCol.UI, MgrSystem.FS_W16, this);
        InfoWndLbl labelValSub7 = new InfoWndLbl(nVal6.ToString(), m_rShip.ENHANCE_DEFENCE > 0 ? rColorUp : DefsCol.UI, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);

        // 艦ロゴ
        int nImageIdEmblem = 0;
        int nIdTmpEmblem = (int)m_rBorrow.EMBLEM_ID != 0 ? (int)m_rBorrow.EMBLEM_ID : 0;

        // An EMBLEM_ID of 0 leaves the image ID at 0 and keeps the emblem out of the layout. A
        // positive ID with no parts data still gets its slot placed, with image ID 0.
        if (nIdTmpEmblem > 0)
        {
            S_FIX_SHIP_PARTS rDataShipParts = MgrGVFix.FindDataShipParts(nIdTmpEmblem);
            if (rDataShipParts != null)
            {
                nImageIdEmblem = rDataShipParts.IMAGE_ID;
            }
        }

        // The emblem sprite info is built every time, but it is inserted into the sizer only when
        // the emblem ID is positive.
        IWShipPartSpr slotsEmblem = new IWShipPartSpr(ID_SLOTS_EMBLEM, nImageIdEmblem, 0, 0, this);
        slotsEmblem.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true);

        // 装備
        int[] nImageIdParts = new int[8];

        for (int n = 0; n < nImageIdParts.Length; n++)
        {
            nImageIdParts[n] = 0;
        }

        // bParts becomes true when any of the eight part IDs is positive. It decides whether the
        // equipment rows are laid out at all.
        bool bParts = false;
        S_FIX_SHIP_PARTS rDataShipParts2 = null;

        // Only the image ID is kept from each lookup, so rDataShipParts2 is reused for every slot.
        // A slot whose ID is not positive keeps image ID 0.
        if (m_rBorrow.PARTS1 > 0)
        {
            rDataShipParts2 = MgrGVFix.FindDataShipParts(m_rBorrow.PARTS1);
            nImageIdParts[0] = rDataShipParts2.IMAGE_ID;
            bParts = true;
        }

        if (m_rBorrow.PARTS2 > 0)
        {
            rDataShipParts2 = MgrGVFix.FindDataShipParts(m_rBorrow.PARTS2);
            nImageIdParts[1] = rDataShipParts2.IMAGE_ID;
            bParts = true;
        }

        if (m_rBorrow.PARTS3 > 0)
        {
            rDataShipParts2 = MgrGVFix.FindDataShipParts(m_rBorrow.PARTS3);
            nImageIdParts[2] = rDataShipParts2.IMAGE_ID;
            bParts = true;
        }

        if (m_rBorrow.PARTS4 > 0)
        {
            rDataShipParts2 = MgrGVFix.FindDataShipParts(m_rBorrow.PARTS4);
            nImageIdParts[3] = rDataShipParts2.IMAGE_ID;
            bParts = true;
        }

        if (m_rBorrow.PARTS5 > 0)
        {
            rDataShipParts2 = MgrGVFix.FindDataShipParts(m_rBorrow.PARTS5);
            nImageIdParts[4] = rDataShipParts2.IMAGE_ID;
            bParts = true;
        }

        if (m_rBorrow.PARTS6 > 0)
        {
            rDataShipParts2 = MgrGVFix.FindDataShipParts(m_rBorrow.PARTS6);
            nImageIdParts[5] = rDataShipParts2.IMAGE_ID;
            bParts = true;
        }

        if (m_rBorrow.PARTS7 > 0)
        {
            rDataShipParts2 = MgrGVFix.FindDataShipParts(m_rBorrow.PARTS7);
            nImageIdParts[6] = rDataShipParts2.IMAGE_ID;
            bParts = true;
        }

        if (m_rBorrow.PARTS8 > 0)
        {
            rDataShipParts2 = MgrGVFix.FindDataShipParts(m_rBorrow.PARTS8);
            nImageIdParts[7] = rDataShipParts2.IMAGE_ID;
            bParts = true;
        }

        //---------------------
        // X,Y座標は付けるので、WndSprite.CreateFunc()を使用したらだめ
        //---------------------
        IWShipPartSpr slots0 = new IWShipPartSpr(ID_SLOTS[0], nImageIdParts[0], 0, 0, this);
        // Each slot sprite gets its own frameless GVWPFStill. Slot n uses ID_SLOTS[n] and the
        // image of part n + 1.
        slots0.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true);
        IWShipPartSpr slots1 = new IWShipPartSpr(ID_SLOTS[1], nImageIdParts[1], 0, 0, this);
        slots1.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true);
        IWShipPartSpr slots2 = new IWShipPartSpr(ID_SLOTS[2], nImageIdParts[2], 0, 0, this);
        slots2.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true);
        IWShipPartSpr slots3 = new IWShipPartSpr(ID_SLOTS[3], nImageIdParts[3], 0, 0, this);
        slots3.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true);
        //---------------------
        // X,Y座標は付けるので、WndSprite.CreateFunc()を使用したらだめ
        //---------------------
        IWShipPartSpr slots4 = new IWShipPartSpr(ID_SLOTS[4], nImageIdParts[4], 0, 0, this);
        slots4.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true);
        IWShipPartSpr slots5 = new IWShipPartSpr(ID_SLOTS[5], nImageIdParts[5], 0, 0, this);
        slots5.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true);
        IWShipPartSpr slots6 = new IWShipPartSpr(ID_SLOTS[6], nImageIdParts[6], 0, 0, this);
        slots6.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true);
        IWShipPartSpr slots7 = new IWShipPartSpr(ID_SLOTS[7], nImageIdParts[7], 0, 0, this);
        slots7.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true);

        // 艦船スキル情報
        InfoWnd infoShipSkill = new InfoWnd(ID_SHIP_SKILL_INFO, GVChildShipSkill.CalcWidth(), GVChildShipSkill.CalcHeight(), this);
        // The skill parameter receives the whole borrow record, not m_rShip.
        GVCPShipSkill paramShipSkill = new GVCPShipSkill(m_rBorrow);
        infoShipSkill.PARAM = paramShipSkill;

        // 強化情報
        InfoWndLbl labelEnhanceNum = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_REINFORCEMENT_COUNT), DefsCol.UI, MgrSystem.FS_W16, this);
        // Shows the count against the maximum, both cast to int before formatting, so 3 out of 5
        // shows as "3/5".
        InfoWndLbl labelValEnhanceNum = new InfoWndLbl(string.Format("{0}/{1}",  (int)m_rShip.ENHANCE_NUM, (int)m_rShip.MAX_ENHANCE_NUM), DefsCol.UI, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);

        // 耐久力以外の情報のラベル
        InfoWndLbl[] labelsEnhance = new InfoWndLbl[ENHANCE_INFO_NUM * 2];

        // 情報表示端数
        int nList = 0;

        // 機銃
        labelsEnhance[nList] = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_PARTS_EFFECT_DEFENCE_SHORT_RANGE), DefsCol.UI, MgrSystem.FS_W16, this);
        // labelsEnhance holds ENHANCE_INFO_NUM * 2 = 6 labels in pairs: even indices are captions
        // and odd indices are values. nList walks from 0 to 5, so every slot is filled before the
        // layout loop reads them.
        nList++;
        // The short-range defence value is tinted when ENHANCE_DEF_S is positive. The middle-range
        // and long-range pairs below follow the same pattern.
        labelsEnhance[nList] = new InfoWndLbl(m_rShip.DEF_S.ToString(), m_rShip.ENHANCE_DEF_S > 0 ? rColorUp : DefsCol.UI, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
        nList++;

        // 対空
        labelsEnhance[nList] = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_PARTS_EFFECT_DEFENCE_MIDDLE_RANGE), DefsCol.UI, MgrSystem.FS_W16, this);
        nList++;
        labelsEnhance[nList] = new InfoWndLbl(m_rShip.DEF_M.ToString(), m_rShip.ENHANCE_DEF_M > 0 ? rColorUp : DefsCol.UI, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
        nList++;

        // 対潜
        labelsEnhance[nList] = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_PARTS_EFFECT_DEFENCE_LONG_RANGE), DefsCol.UI, MgrSystem.FS_W16, this);
        nList++;
        labelsEnhance[nList] = new InfoWndLbl(m_rShip.DEF_L.ToString(), m_rShip.ENHANCE_DEF_L > 0 ? rColorUp : DefsCol.UI, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
        nList++;

        // 顔・艦船情報の分割線
        InfoWnd lineFace = new InfoWnd(W_LINE, X_INNER_FRAME, this);

        // 艦船情報・艦船ステータスの分割線
        InfoWnd lineShipStats = new InfoWnd(W_LINE, X_INNER_FRAME, this);

        // 強化情報・艦ロゴの分割線
        InfoWnd lineEnhanceShipSkillBasic = new InfoWnd(W_LINE, X_INNER_FRAME, this);

        // 艦ロゴ・装備枠の分割線
        InfoWnd lineShipLogo = new InfoWnd(340, X_INNER_FRAME, this);

        // 装備枠・艦船スキル情報の分割線
        InfoWnd lineParts = new InfoWnd(W_LINE, X_INNER_FRAME, this);

        //---------------------
        // 枠作成
        //---------------------
        string pathFrameChild = MgrWnd.PATH_FRAME_CHILD2;
        // The inner frame at (10, 226), 168 by 98, is created directly through MgrWnd.CreateWindow
        // as a SLAVE child, not through the sizer, so its position is fixed by these constants.
        InfoWnd infoFrameChild = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, pathFrameChild, X_INNER_FRAME, Y_INNER_FRAME, W_INNER_FRAME, H_INNER_FRAME, this, null, null);
        infoFrameChild.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
        MgrWnd.CreateWindow<WndBase>(infoFrameChild);

        // 艦画像を作って表示
        IWIconSpr iconShip = new IWIconSprFlex((E_SYS_ICON)rDataShipBase.GetAttrIcon(), X_ICON, Y_ICON, this);
        // The attribute icon is also created at fixed coordinates (299, 127), outside the sizer.
        // Its icon comes from the ship base data.
        WndSprite.CreateFunc(iconShip);

        //---------------------
        // Wnd配置
        //---------------------
        //---------------------
        // Sizer作成
        //---------------------
        m_Sizer = new WndSizer();

        //-----------------------
        // 全体
        //-----------------------
        m_Sizer.BeginVertical();
        //-----------------------
        // 顔
        //-----------------------
        {
            // 余白
            m_Sizer.InsertVBlank(4);

            // Every BeginHorizontal below is closed by an EndHorizontal, all inside the single
            // BeginVertical. This face row is a 33 blank, then three 82-wide faces separated by 16
            // blanks: 33 + 82 + 16 + 82 + 16 + 82 = 311 wide.
            m_Sizer.BeginHorizontal();
            {
                // 余白
                m_Sizer.InsertHBlank(33);

                // 顔アイコン
                if (rCardAP != null)
                {
                    m_Sizer.Insert(GVWndFFace.CreateFunc, infoAP);
                }
                else
                {
                    // A missing card is replaced by a blank sprite of the same 82 by 82 size, so
                    // the remaining faces keep their positions.
                    InfoWnd info = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.PATH_BLANK, 0, 0, SIZE_FACE, SIZE_FACE, this, null, null);
                    m_Sizer.Insert(WndBase.CreateFunc, info);
                }

                // 余白
                m_Sizer.InsertHBlank(16 - 0);

                // 顔アイコン
                if (rCardBP != null)
                {
                    m_Sizer.Insert(GVWndFFace.CreateFunc, infoBP);
                }
                else
                {
                    InfoWnd info = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.PATH_BLANK, 0, 0, SIZE_FACE, SIZE_FACE, this, null, null);
                    m_Sizer.Insert(WndBase.CreateFunc, info);
                }

                // 余白
                m_Sizer.InsertHBlank(16 - 0);

                // 顔アイコン
                if (rCardCP != null)
                {
                    m_Sizer.Insert(GVWndFFace.CreateFunc, infoCP);
                }
                else
                {
                    InfoWnd info = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.PATH_BLANK, 0, 0, SIZE_FACE, SIZE_FACE, this, null, null);
                    m_Sizer.Insert(WndBase.CreateFunc, info);
                }

            }
            m_Sizer.EndHorizontal();

            // 余白
            m_Sizer.InsertVBlank(5);

            // 横シーザー開始
            m_Sizer.BeginHorizontal();
            {
                // 余白
                m_Sizer.InsertFlexHBlank(34);

                // アイコン
                m_Sizer.Insert(WndSprite.CreateFunc, iconAP);

                // ラベル+余白
                m_Sizer.InsertFlexRVBlock(WndLbl.CreateFunc, labelAP, 118, 6);

                // 余白
                m_Sizer.InsertHBlank(16 - 0);

                // アイコン
                m_Sizer.Insert(WndSprite.CreateFunc, iconBP);

                // ラベル+余白
                m_Sizer.InsertFlexRVBlock(WndLbl.CreateFunc, labelBP, 217, 6);

                // 余白
                m_Sizer.InsertHBlank(16 - 0);

                // アイコン
                m_Sizer.Insert(WndSprite.CreateFunc, iconCP);

                // ラベル+余白
                m_Sizer.InsertFlexRVBlock(WndLbl.CreateFunc, labelCP, 316, 6);
            }
            // 横シーザー終了
            m_Sizer.EndHorizontal();
        }

        // The dividers are spaced by flex blanks that take the Y_LINE constants: 111, 202, 428,
        // 522 and 690.
        m_Sizer.InsertFlexVBlank(Y_LINE_1);

        // Each divider row is indented by X_INNER_FRAME and draws a W_LINE line, covering x 10 to
        // 350 of the 360-wide panel.
        m_Sizer.BeginHorizontal();
        m_Sizer.InsertHBlank(X_INNER_FRAME);
        m_Sizer.Insert(GVWndHLine.CreateFunc, lineFace);
        m_Sizer.EndHorizontal();

        m_Sizer.InsertVBlank(6);

        m_Sizer.InsertFlexVBlank(130);

        //-----------------------
        // 艦船ステータス
        //-----------------------

        m_Sizer.BeginHorizontal();
        // In the ship info rows, the caption follows an X_LABEL_1 (19) blank and the value follows
        // an X_STATS (79) blank.
        m_Sizer.InsertFlexHBlank(X_LABEL_1);
        // 艦船名
        m_Sizer.Insert(WndLbl.CreateFunc, labelShip);
        m_Sizer.InsertFlexHBlank(X_STATS);
        // 艦船名
        m_Sizer.Insert(WndLbl.CreateFunc, labelValShip);
        m_Sizer.EndHorizontal();

        m_Sizer.BeginHorizontal();
        m_Sizer.InsertFlexHBlank(X_LABEL_1);
        m_Sizer.Insert(WndLbl.CreateFunc, labelShipKind);
        m_Sizer.InsertFlexHBlank(X_STATS);
        // 艦型
        m_Sizer.Insert(WndLbl.CreateFunc, labelValShipKind);
        m_Sizer.EndHorizontal();

        m_Sizer.BeginHorizontal();
        m_Sizer.InsertFlexHBlank(X_LABEL_1);
        m_Sizer.Insert(WndLbl.CreateFunc, labelFeature);
        m_Sizer.InsertFlexHBlank(X_STATS);
        // 特徴1
        m_Sizer.Insert(WndLbl.CreateFunc, labelValFeature);
        m_Sizer.EndHorizontal();

        m_Sizer.InsertFlexVBlank(Y_LINE_2);
        
        m_Sizer.BeginHorizontal();
        m_Sizer.InsertHBlank(X_INNER_FRAME);
        m_Sizer.Insert(GVWndHLine.CreateFunc, lineShipStats);
        m_Sizer.EndHorizontal();

        m_Sizer.InsertVBlank(3);

        //-----------------------
        // 艦船のコンディション
        //-----------------------
        m_Sizer.BeginHorizontal();
        // The stats rows hold two columns. The left caption is at X_LABEL_1 (19) with its value at
        // H_BLANK_1 (167); the right caption is at X_LABEL_2 (191) with its value at H_BLANK_2
        // (339). Values use the RIGHT pivot so their last digits line up.
        m_Sizer.InsertFlexHBlank(X_LABEL_1);
        m_Sizer.Insert(WndLbl.CreateFunc, labelSub0);
        m_Sizer.InsertFlexHBlank(H_BLANK_1);
        m_Sizer.Insert(WndLbl.CreateFunc, labelValSub0);

        m_Sizer.InsertFlexHBlank(X_LABEL_2);
        m_Sizer.Insert(WndLbl.CreateFunc, labelSub5);
        m_Sizer.InsertFlexHBlank(H_BLANK_2);
        m_Sizer.Insert(WndLbl.CreateFunc, labelValSub5);
        m_Sizer.EndHorizontal();

        // ゲージ
        m_Sizer.BeginHorizontal();
        // The bar offsets are the value columns minus the 66-wide bar: 167 - 66 = 101 and 339 - 66
        // + 1 = 274.
        m_Sizer.InsertFlexHBlank(H_BLANK_1 - W_BAR);
        m_Sizer.Insert(GVWndBarSmall.CreateFunc, barCondition);
        m_Sizer.InsertFlexHBlank(H_BLANK_2 - W_BAR + 1);
        m_Sizer.Insert(GVWndBarSmall.CreateFunc, barCrew);
        m_Sizer.EndHorizontal();

        m_Sizer.InsertVBlank(3);

        //-----------------------
        // 耐久力
        //-----------------------
        m_Sizer.BeginHorizontal();
        m_Sizer.InsertFlexHBlank(X_LABEL_1);
        m_Sizer.Insert(WndLbl.CreateFunc, labelSub1);
        m_Sizer.InsertFlexHBlank(H_BLANK_1);
        m_Sizer.Insert(WndLbl.CreateFunc, labelValSub1);

        m_Sizer.InsertFlexHBlank(X_LABEL_2 );
        m_Sizer.Insert(WndLbl.CreateFunc, labelSub6);
        m_Sizer.InsertFlexHBlank(H_BLANK_2);
        m_Sizer.Insert(WndLbl.CreateFunc, labelValSub6);
        m_Sizer.EndHorizontal();

        // The blank of 3 - 6, that is -3, is passed as written, and the same value follows the
        // next row.
        m_Sizer.InsertVBlank(3 - 6);

        //-----------------------
        // 航続距離
        //-----------------------
        m_Sizer.BeginHorizontal();
        m_Sizer.InsertFlexHBlank(X_LABEL_1);
        m_Sizer.Insert(WndLbl.CreateFunc, labelSub2);
        m_Sizer.InsertFlexHBlank(H_BLANK_1);
        m_Sizer.Insert(WndLbl.CreateFunc, labelValSub2);

        m_Sizer.InsertFlexHBlank(X_LABEL_2);
        m_Sizer.Insert(WndLbl.CreateFunc, labelSub7);
        m_Sizer.InsertFlexHBlank(H_BLANK_2);
        m_Sizer.Insert(WndLbl.CreateFunc, labelValSub7);
        m_Sizer.EndHorizontal();

        m_Sizer.InsertVBlank(3 - 6);

        //-----------------------
        // 貨物
        //-----------------------
        m_Sizer.BeginHorizontal();
        m_Sizer.InsertFlexHBlank(X_LABEL_1);
        m_Sizer.Insert(WndLbl.CreateFunc, labelSub3);
        m_Sizer.InsertFlexHBlank(H_BLANK_1);
        m_Sizer.Insert(WndLbl.CreateFunc, labelValSub3);

        m_Sizer.InsertFlexHBlank(X_LABEL_2);
        // 幸運
        m_Sizer.Insert(WndLbl.CreateFunc, labelValLuck);
        m_Sizer.InsertFlexHBlank(H_BLANK_2);
        m_Sizer.Insert(WndLbl.CreateFunc, labelSub4);
        m_Sizer.EndHorizontal();

        m_Sizer.InsertVBlank(6);

        // The same 336 blank is used before and after the enhancement count row.
        m_Sizer.InsertFlexVBlank(336);

        //-----------------------
        // 強化回数
        //-----------------------
        m_Sizer.BeginHorizontal();
        m_Sizer.InsertFlexHBlank(X_LABEL_1);
        m_Sizer.Insert(WndLbl.CreateFunc, labelEnhanceNum);
        m_Sizer.InsertFlexHBlank(H_BLANK_1);
        m_Sizer.Insert(WndLbl.CreateFunc, labelValEnhanceNum);
        m_Sizer.EndHorizontal();

        m_Sizer.InsertFlexVBlank(336);

        //-----------------------
        // 強化情報
        //-----------------------
        for (int nLine = 0; nLine < ENHANCE_INFO_NUM; nLine++)
        {
            if (labelsEnhance[nLine * 2] == null)
            {
                continue;
            }

            m_Sizer.BeginHorizontal();
            m_Sizer.InsertFlexHBlank(X_LABEL_2);
            m_Sizer.Insert(WndLbl.CreateFunc, labelsEnhance[nLine * 2]);
            m_Sizer.InsertFlexHBlank(H_BLANK_2);
            m_Sizer.Insert(WndLbl.CreateFunc, labelsEnhance[nLine * 2 + 1]);
            m_Sizer.EndHorizontal();

            // A 10 blank follows every row, including the last one.
            m_Sizer.InsertVBlank(10);
        }

        m_Sizer.InsertFlexVBlank(Y_LINE_3);

        m_Sizer.InsertVBlank(8);

        m_Sizer.BeginHorizontal();
        m_Sizer.InsertHBlank(X_INNER_FRAME);
        m_Sizer.Insert(GVWndHLine.CreateFunc, lineEnhanceShipSkillBasic);
        m_Sizer.EndHorizontal();

        m_Sizer.InsertVBlank(2);

        //-----------------------
        // 艦ロゴ
        //-----------------------

        m_Sizer.BeginHorizontal();
        // The emblem row always opens with a 27 blank. With EMBLEM_ID 0 the row is still opened
        // and closed, just with nothing inside.
        m_Sizer.InsertHBlank(27);
        // 艦ロゴがあれば配置
        if (nIdTmpEmblem > 0)
        {
            m_Sizer.Insert(GVWndFStill.CreateFunc, slotsEmblem);
        }
        m_Sizer.EndHorizontal();

        m_Sizer.InsertFlexVBlank(Y_LINE_4);
        m_Sizer.BeginHorizontal();
        m_Sizer.InsertHBlank(X_INNER_FRAME);
        m_Sizer.Insert(GVWndHLine.CreateFunc, lineShipLogo);
        m_Sizer.EndHorizontal();

        m_Sizer.InsertVBlank(6);

        //-----------------------
        // 装備枠
        //-----------------------
        if (bParts)
        {
            //-----------------------
            // １行目
            //-----------------------
            m_Sizer.BeginHorizontal();
            m_Sizer.InsertHBlank(27);
            if (m_rBorrow.PARTS1 != 0)
            {
                m_Sizer.Insert(GVWndFStill.CreateFunc, slots0);
                m_Sizer.InsertHBlank(ICON_GAP);
            }
            
            if (m_rBorrow.PARTS2 != 0)
            {
                m_Sizer.Insert(GVWndFStill.CreateFunc, slots1);
                m_Sizer.InsertHBlank(ICON_GAP);
            }
            
            if (m_rBorrow.PARTS3 != 0)
            {
                m_Sizer.Insert(GVWndFStill.CreateFunc, slots2);
                m_Sizer.InsertHBlank(ICON_GAP);
            }
            
            if (m_rBorrow.PARTS4 != 0)
            {
                m_Sizer.Insert(GVWndFStill.CreateFunc, slots3);
            }
            m_Sizer.EndHorizontal();

            m_Sizer.BeginHorizontal();
            m_Sizer.InsertHBlank(27);
            if (m_rBorrow.PARTS5 != 0)
            {
                m_Sizer.Insert(GVWndFStill.CreateFunc, slots4);
                m_Sizer.InsertHBlank(ICON_GAP);
            }
            
            if (m_rBorrow.PARTS6 != 0)
            {
                m_Sizer.Insert(GVWndFStill.CreateFunc, slots5);
                m_Sizer.InsertHBlank(ICON_GAP);
            }
            
            if (m_rBorrow.PARTS7 != 0)
            {
                m_Sizer.Insert(GVWndFStill.CreateFunc, slots6);
                m_Sizer.InsertHBlank(ICON_GAP);
            }
            
            if (m_rBorrow.PARTS8 != 0)
            {
                m_Sizer.Insert(GVWndFStill.CreateFunc, slots7);
            }
            m_Sizer.EndHorizontal();
        }

        m_Sizer.InsertFlexVBlank(Y_LINE_5);
        m_Sizer.BeginHorizontal();
        m_Sizer.InsertHBlank(X_INNER_FRAME);
        m_Sizer.Insert(GVWndHLine.CreateFunc, lineParts);
        m_Sizer.EndHorizontal();

        m_Sizer.InsertVBlank(6);

        m_Sizer.BeginHorizontal();
        m_Sizer.InsertVBlank(6);
        // The skill block comes last, below the Y_LINE_5 divider, as the only entry in its own
        // horizontal row.
        m_Sizer.Insert(GVChildShipSkill.CreateFunc, infoShipSkill);
        m_Sizer.EndHorizontal();




        //-----------------------
        // 全体の囲い終了
        //-----------------------
        m_Sizer.EndVertical();

        // Create is called once, after EndVertical has closed the outer group.
        m_Sizer.Create();
    }

    /// <summary>
    /// 遷移レイヤーを作成
    /// </summary>
    protected void MakeLayer(int nY)
    {
        // The command layer starts at x 7. It is m_infoInit.WIDTH wide and CalcSubUIHeight (970)
        // tall, uses the null frame graphic, is a MANUAL child and sits at a Z two above this
        // window's.
        MgrWnd.CreateBtn(new InfoWnd(ID_LAYER, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, 7, MY, m_infoInit.WIDTH, CalcSubUIHeight(), this, null, null) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = GetZ() + 2 });
        // Commands from ID_LAYER are routed to FUNC_TEXTAREA.
        RegCommand(ID_LAYER, new WndBase.CmdTable(FUNC_TEXTAREA));
    }

    /// <summary>
    /// 遷移レイヤーのコマンドを処理するメソッド
    /// </summary>
    /// <param name="_type">コマンドタイプ</param>
    /// <param name="_param">パラメータ</param>
    /// <returns>処理したらtrueを返す</returns>
    protected bool FUNC_TEXTAREA(int _type, object _param)
    {
        // Types 7 and 5 are re-posted unchanged, with this window's ID and the same parameter, and
        // reported as handled. Any other type returns false.
        switch (_type)
        {
            case 7:
            case 5:

                PostCommand(ID, _type, _param);
                return true;

            default:
                break;
        }

        return false;
    }
}
