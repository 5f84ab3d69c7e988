/*
 * Lays out an info panel from a GVSPItemShipPart param, with one branch for ship parts and
 * material parts and another for blueprints; other types build nothing. Each branch first builds
 * its labels and icon, then nests them in a WndSizer. The icon sits at the left, a column with
 * name and kind/rarity rows sits beside it, and a description row goes below. Create(0, 0) then
 * makes the windows. The part branch also reads upgrade data by UID to recolour and raise values.
 */
using UnityEngine;

public class GVChildShipPartInfo : WndBase
{
    /// <summary>
    /// Spacing between rows in the part layout; the blueprint layout uses 2 instead.
    /// </summary>
    private const int V_BLANK = 0;
    private const int X_SPRITE = 10;
    private const int Y_SPRITE = 10;
    private const int X_NAME = 87;
    private const int X_RARITY_LABEL = 227;
    private const int X_RARITY = 272;
    private const int X_LABEL_1 = 87;
    private const int X_STAT_1 = 192;
    private const int X_LABEL_2 = 216;
    private const int X_STAT_2 = 323;
    private const int Y_EXPLAIN = 96;
    /// <summary>
    /// Passed as the first GVWPTextArea argument for the description text in both branches.
    /// </summary>
    private const int TEXT_ALIGN = 16;  //ウィンドウ上、左寄りに合わせている
    private int FONT_SIZE = MgrSystem.FS_W16;
    public GVChildShipPartInfo()
    {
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
        base.OnCreate();
        GVSPItemShipPart param = this.GetParam<GVSPItemShipPart>();

        if(param.TYPE == GVSPItemShipPart.CONTENT_TYPE.SHIP_PART || param.TYPE == GVSPItemShipPart.CONTENT_TYPE.SHIP_MATERIAL_PART)
        {
            // A positive UID resolves FIX_ID from the player's parts list and writes it back into
            // the shared param object; otherwise the FIX_ID already in the param is used.
            if(param.UID > 0)
            {
                param.FIX_ID = MgrGVPlayer.SHIP_PARTS_LIST.GetFixID(param.UID);
            }

            S_FIX_SHIP_PARTS info = MgrGVFix.FindDataShipParts(param.FIX_ID);

            // An unknown fixed ID leaves the panel with only what base.OnCreate made, since no
            // sizer is built.
            if(info == null)
            {
                return;
            }

            IWShipPartSprFlex icon = new IWShipPartSprFlex((int)info.IMAGE_ID, this);
            // The frame parameter carries the upgrade count looked up by the same UID.
            icon.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, MgrGVPlayer.SHIP_PARTS_LIST.GetUpgradeCount(param.UID));

            InfoWndLbl infoName = new InfoWndLbl(info.NAME, DefsCol.UI, this.FONT_SIZE, this);
            // A positive upgrade bonus replaces the name label with a UI_BLUE one.
            if(MgrGVPlayer.SHIP_PARTS_LIST.GetUpgradeBonus(param.UID) > 0)
            {
                infoName = new InfoWndLbl(info.NAME, DefsCol.UI_BLUE, this.FONT_SIZE, this);
            }

            InfoWndLbl infoKindLabel = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_EQUIPMENT_KIND_01, S_INFO_SHIP_PART.GetKindName(info.KIND)), DefsCol.UI, this.FONT_SIZE, this);
            InfoWndLbl infoRarityLabel = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_PARTS_RARITY), DefsCol.UI, this.FONT_SIZE, this);
            InfoWndLbl infoRarity = new InfoWndLbl(info.RARITY.ToString(), DefsCol.UI, this.FONT_SIZE, this);
            InfoWndLbl infoCommentsLabel = new InfoWndLbl(info.COMMENTS, DefsCol.UI, this.FONT_SIZE, this);
            // The second argument works out to -10 - 10 = -20.
            infoCommentsLabel.PARAM = new GVWPTextArea(TEXT_ALIGN, -X_SPRITE - 10);
            InfoWndLbl infoStat1Label = new InfoWndLbl(S_INFO_SHIP_PART.GetEffectName(info.ADD_TYPE), DefsCol.UI, this.FONT_SIZE, this);
            InfoWndLbl infoStat1 = new InfoWndLbl(info.ADD_VALUE.ToString(), DefsCol.UI, this.FONT_SIZE, this);
            if(MgrGVPlayer.SHIP_PARTS_LIST.GetUpgradeBonus(param.UID) > 0)
            {
                // The bonus is added to the base value, e.g. ADD_VALUE 30 and bonus 5 show "35" in
                // UI_BLUE.
                infoStat1 = new InfoWndLbl((info.ADD_VALUE + MgrGVPlayer.SHIP_PARTS_LIST.GetUpgradeBonus(param.UID)).ToString(), DefsCol.UI_BLUE, this.FONT_SIZE, this);
            }

            // Each Begin call must be matched by its End in nesting order, so the outer vertical
            // holds the icon row and the description row.
            m_Sizer = new WndSizer();

            m_Sizer.BeginVertical();
            m_Sizer.InsertFlexVBlank(Y_SPRITE);

            m_Sizer.BeginHorizontal();
            m_Sizer.InsertHBlank(X_SPRITE);
            // The icon follows a fixed blank of X_SPRITE (10), and the name/kind/stat column comes
            // after it in the same horizontal row.
            m_Sizer.Insert(GVWndFStill.CreateFunc, icon);

            m_Sizer.BeginVertical();

            m_Sizer.BeginHorizontal();
            m_Sizer.InsertFlexHBlank(X_NAME);
            m_Sizer.Insert(WndLbl.CreateFunc, infoName);
            m_Sizer.EndHorizontal();
            m_Sizer.InsertVBlank(V_BLANK);

            m_Sizer.BeginHorizontal();
            // The kind label has no leading blank, unlike the name and stat rows, which start with
            // flex blanks.
            m_Sizer.Insert(WndLbl.CreateFunc, infoKindLabel);
            m_Sizer.InsertFlexHBlank(X_RARITY_LABEL);
            m_Sizer.Insert(WndLbl.CreateFunc, infoRarityLabel);
            m_Sizer.InsertFlexHBlank(X_RARITY);
            m_Sizer.Insert(WndLbl.CreateFunc, infoRarity);
            m_Sizer.EndHorizontal();
            m_Sizer.InsertVBlank(V_BLANK);

            // ADD_TYPE 0 drops the whole stat row, so the column then has only the name and
            // kind/rarity rows.
            if(info.ADD_TYPE != 0)
            {
                m_Sizer.BeginHorizontal();
                m_Sizer.InsertFlexHBlank(X_LABEL_1);
                m_Sizer.Insert(WndLbl.CreateFunc, infoStat1Label);
                m_Sizer.InsertFlexHBlank(X_STAT_1);
                m_Sizer.Insert(WndLbl.CreateFunc, infoStat1);
                m_Sizer.EndHorizontal();
            }

            m_Sizer.EndVertical();
            m_Sizer.EndHorizontal();

            m_Sizer.InsertFlexVBlank(Y_EXPLAIN);
            // Material parts skip the description row, leaving only the flex blank above it.
            if (param.TYPE != GVSPItemShipPart.CONTENT_TYPE.SHIP_MATERIAL_PART)
            {
                m_Sizer.BeginHorizontal();
                m_Sizer.InsertHBlank(X_SPRITE);
                m_Sizer.Insert(GVWndTextArea.CreateFunc, infoCommentsLabel);
                m_Sizer.EndHorizontal();
            }

            m_Sizer.EndVertical();
            // The layout is only built into windows here, after every row has been inserted.
            m_Sizer.Create(0, 0);
        }
        else if(param.TYPE == GVSPItemShipPart.CONTENT_TYPE.BLUEPRINT)
        {
            // The blueprint's SHIP_ID gives the ship base data whose EXP text is used as the
            // description.
            S_FIX_BLUE_PRINT bpfix = MgrGVFix.FindDataBluePrint(param.BLUEPRINT);
            S_FIX_SHIP_BASE fix = MgrGVFix.FindDataShipBase(bpfix.SHIP_ID);

            IWIconSpr icon = new IWIconSpr(214, this);
            icon.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);

            // The name is the ship name directly followed by the blueprint rank name, with no
            // separator.
            InfoWndLbl infoName = new InfoWndLbl(bpfix.GetShipName() + bpfix.RANK_NAME, DefsCol.UI, this.FONT_SIZE, this);
            // The kind text is the equipment-kind message filled with the ship-plans message
            // instead of a part kind name.
            InfoWndLbl infoKindLabel = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_EQUIPMENT_KIND_01, MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_PLANS)), DefsCol.UI, this.FONT_SIZE, this);
            InfoWndLbl infoRarityLabel = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_PARTS_RARITY), DefsCol.UI, this.FONT_SIZE, this);
            InfoWndLbl infoRarity = new InfoWndLbl(bpfix.RARITY.ToString(), DefsCol.UI, this.FONT_SIZE, this);
            InfoWndLbl infoCommentsLabel = new InfoWndLbl(fix.EXP, DefsCol.UI, this.FONT_SIZE, this);
            infoCommentsLabel.PARAM = new GVWPTextArea(TEXT_ALIGN, -X_SPRITE - 10);

            m_Sizer = new WndSizer();

            m_Sizer.BeginVertical();
            m_Sizer.InsertFlexVBlank(Y_SPRITE);

            m_Sizer.BeginHorizontal();
            m_Sizer.InsertHBlank(X_SPRITE);
            m_Sizer.Insert(GVWndFStill.CreateFunc, icon);

            m_Sizer.BeginVertical();

            m_Sizer.BeginHorizontal();
            m_Sizer.InsertFlexHBlank(X_NAME);
            m_Sizer.Insert(WndLbl.CreateFunc, infoName);
            m_Sizer.EndHorizontal();
            // Rows here are separated by 2 and no stat row is added.
            m_Sizer.InsertVBlank(2);

            m_Sizer.BeginHorizontal();
            m_Sizer.Insert(WndLbl.CreateFunc, infoKindLabel);
            m_Sizer.InsertFlexHBlank(X_RARITY_LABEL);
            m_Sizer.Insert(WndLbl.CreateFunc, infoRarityLabel);
            m_Sizer.InsertFlexHBlank(X_RARITY);
            m_Sizer.Insert(WndLbl.CreateFunc, infoRarity);
            m_Sizer.EndHorizontal();
            m_Sizer.InsertVBlank(2);

            m_Sizer.EndVertical();
            m_Sizer.EndHorizontal();

            m_Sizer.InsertFlexVBlank(Y_EXPLAIN);
            // Unlike the part branch, the description row is always added for blueprints.
            m_Sizer.BeginHorizontal();
            m_Sizer.InsertHBlank(X_SPRITE);
            m_Sizer.Insert(GVWndTextArea.CreateFunc, infoCommentsLabel);
            m_Sizer.EndHorizontal();

            m_Sizer.EndVertical();
            m_Sizer.Create(0, 0);
        }
    }
    /// <summary>
    /// The size is fixed at 344 by 145 whatever rows the layout contains.
    /// </summary>
    public static int CalcWidth()
    {
        return 344;
    }
    public static int CalcHeight()
    {
        return 145;
    }

}
