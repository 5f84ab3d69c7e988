/*
 * Builds one market list entry for a trade good. The entry shows a framed 64x64 still of the
 * goods, its name, a bracketed category line, its comment text and a row of up to five fleet ship
 * icons. MakeContents reads the goods id from the item's GVSPItemMarketDetail parameter and looks
 * up the goods data; if either is missing it returns with nothing drawn. A WndSizer lays out the
 * still and the text, while the ship icons are placed by hand near the lower left of the 427x165
 * cell.
 */
using UnityEngine;


public class GVSelItemMarketDetail : SelItemBase
{
    public GVSelItemMarketDetail() { }
    public void Start(){}
    public void Update()
    {
        base.Update();
    }

    public static int CalcWidth()
    {
        return 427;
    }
    public static int CalcHeight()
    {
        return 165;
    }

    protected override void MakeContents()
    {
        var param = GetParam<GVSPItemMarketDetail>();
        if (param == null) { return; }
        var work = MgrGVFix.FindDataTradeGoods(param.TRADE_GOODS_ID);
        if (work == null) { return; }

        IWTradeSpr spr;
        spr = new IWTradeSpr(MgrWnd.GetNewWindowID(), work.ID, 0, 0, 64, 64, this);
        spr.PARAM = new GVWPFStill(
            GVWPFStill.E_FRAME.TRADE,
            true
        );

        InfoWndLbl lblName;
        lblName = new InfoWndLbl(work.NAME, DefsCol.UI, MgrSystem.FS_W16, this);

        string sJob;
        sJob = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_MIDDLE_DOT);
        string sCategoryName;
        sCategoryName = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_LEFT_BRACKET);
        int count = 0;
        // Up to three category slots are read, and a zero slot is skipped without adding a
        // separator, so categories (A, 0, B) give left bracket, A, middle dot, B, right bracket.
        for (int i = 0; i < 3; ++i)
        {
            E_TRADEGOODS_CLASS eClass;
            eClass = (E_TRADEGOODS_CLASS)work.GetCategory(i);
            if (eClass == 0) { continue; }
            if (count > 0)
            {
                sCategoryName += sJob;
            }
            int nIdx = Util.IDtoIDX((int)eClass);
            // The category text is found by adding the index from Util.IDtoIDX to
            // Others_MSG_OTHERS_SAMPLE_ALCOHOL, so category messages are read as a run of
            // consecutive enum values starting at that entry.
            sCategoryName += MgrGVFix.GetMes((E_SYS_MES)(E_SYS_MES.Others_MSG_OTHERS_SAMPLE_ALCOHOL + nIdx));
            ++count;
        }
        sCategoryName += MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_RIGHT_BRACKET);
        InfoWndLbl lblCategory;
        lblCategory = new InfoWndLbl(sCategoryName, DefsCol.UI, MgrSystem.FS_W16, this);

        string sComment;
        sComment = work.COMMENT;
        InfoWndLbl lblComment;
        lblComment = new InfoWndLbl(sComment, DefsCol.UI, MgrSystem.FS_W16, this);
        lblComment.PARAM = new GVWPTextArea(16, -20);


        // The still sits to the left of a column that holds the name, the category, a 5-unit gap
        // and the comment area.
        m_Sizer = new WndSizer();
        m_Sizer.BeginVertical();
        m_Sizer.BeginHorizontal();
        m_Sizer.Insert(GVWndFStill.CreateFunc, spr);
        m_Sizer.BeginVertical();
        m_Sizer.Insert(WndLbl.CreateFunc, lblName);
        m_Sizer.Insert(WndLbl.CreateFunc, lblCategory);
        m_Sizer.InsertVBlank(5);
        m_Sizer.Insert(GVWndTextArea.CreateFunc, lblComment);
        m_Sizer.EndVertical();
        m_Sizer.EndHorizontal();
        m_Sizer.EndVertical();
        m_Sizer.Create(8, 8);


        var resIDs = new[]
        {
            E_SYS_ICON.FACE_ORDER1,
            E_SYS_ICON.FACE_ORDER2,
            E_SYS_ICON.FACE_ORDER3,
            E_SYS_ICON.FACE_ORDER4,
            E_SYS_ICON.FACE_ORDER_5,
        };
        //グレーアイコン.
        var resIDsGray = new[]
        {
            E_SYS_ICON.FACE_ORDER_GRAY1,
            E_SYS_ICON.FACE_ORDER_GRAY2,
            E_SYS_ICON.FACE_ORDER_GRAY3,
            E_SYS_ICON.FACE_ORDER_GRAY4,
            E_SYS_ICON.FACE_ORDER_5_GRAY,
        };

        var icons = new IWIconSpr[5];
        for (int i = 0; i < icons.Length; ++i)
        {
            const int SIZE = 22;
            const int PITCH = 23;
            const int ROW_SIZE = 3;
            // Icons wrap three per row on a 23-pixel pitch, so slot 0 lands at (8, 85) and slot 4
            // at (8 + 23, 85 + 23) = (31, 108).
            int nX = 8 + ((i % ROW_SIZE) * PITCH);
            int nY = 85 + ((i / ROW_SIZE) * PITCH);

            int nW = SIZE;
            int nH = SIZE;
            int nResID = 0;

            // 取引スキル所持状況取得.
            GVChildMarketPosess.E_SHIP_SKILL_FLAG eSkillFlag =
                MgrGVPlayer.FLEET.GetTradeShipSkillFlag(i, param.TRADE_GOODS_ID);

            // Positions come from the slot index, so a skipped ship leaves a gap and its icons
            // entry stays null; resIDs and resIDsGray must list their icons in slot order.
            if (eSkillFlag == GVChildMarketPosess.E_SHIP_SKILL_FLAG.NONE)
            {
                //取扱不可の船は配置しない.
                continue;
            }
            else if (eSkillFlag == GVChildMarketPosess.E_SHIP_SKILL_FLAG.TARGET_ONLY)
            {
                //グレーアイコン.
                nResID = (int)resIDsGray[i];
            }
            else
            {
                //通常アイコン.
                nResID = (int)resIDs[i];
            }

            icons[i] = new IWIconSpr(nResID, nX, nY, nW, nH, this);
            MgrWnd.CreateSpr(icons[i]);
        }
    }
}
