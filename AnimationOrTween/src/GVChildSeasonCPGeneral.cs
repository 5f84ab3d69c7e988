/*
 * Builds the season campaign panel: a title, the campaign term, two explanation texts, an optional
 * sold-out sprite, a divider line, the owned item count, and an icon, quantity badge and buy
 * button for each shop item, split into a normal left column and a limited right column by
 * LIMIT_FLAG. MakeParts copies each item's ID, price and quantity into fields that the button
 * handlers read later, so it has to run before any button press; OnCreate and Rebuild both call
 * it. A press checks the 999 holding cap, then opens a payment confirmation. Only a "yes" sends
 * SEASON_CP_BUY_ITEM with the stored shop item ID.
 */
using UnityEngine;

public class GVChildSeasonCPGeneral : WndBase
{
    private const int m_nTextWidth = 16;

    /// <summary>
    /// Shop item IDs captured in MakeParts and sent by the matching YES handler. When several items
    /// share a LIMIT_FLAG kind, the last one iterated wins.
    /// </summary>
    private int m_nItemID;
    private int m_nLimitItemID;
    // 値段
    private int m_nItemPrice;
    private int m_nItemPriceLimit;
    // 数
    private int m_nItemNum;
    private int m_nItemNumLimit;
    // タイトルラベル座標
    private int TITLE_LABEL_X = 16;
    private int TITLE_TERM_LABEL_X = 115;
    private int TITLE_LABEL_Y = 16;
    // 説明
    private int EXPLAIN_LABEL_Y = 55;
    private int EXPLAIN_DETAIL_LABEL_X = 180;
    private int EXPLAIN_DETAIL_LABEL_Y = 95;
    // 売り切れCG座標
    private int TITLE_CG_X = -80;
    private int TITLE_CG_Y = -45;
    //　同じ行の開始位置
    const int TEXT_ALIGN = 21;
    // ライン座標
    private int LINE_X = 26;
    private int LINE_Y = 185;
    private int LINE_W = 340;
    private int LINE_H = 8;
    // アイテムタイトルラベル座標
    private int ITEM_LABEL_X = 16;
    private int ITEM_LABEL_Y = 198;
    // 所持数表示
    private int ITEM_LABEL_DETAIL_X = 216;
    // アイテムサイズ
    private int ICON_ITEM_SIZE = 62;
    private int BTN_SIZE_W = 82;
    private int BTN_SIZE_H = 36;
    // アイテム画像座標(左右)
    private int ICON_NORMAL_ITEM_X = 50;
    private int ICON_SPECIAL_ITEM_X = 205;
    private int ICON_ITEM_Y = 235;
    // アイテムボタン座標(左右)
    private int BTN_NORMAL_ITEM_X = 45;
    private int BTN_SPECIAL_ITEM_X = 200;
    private int BTN_ITEM_Y = 310;
    // 限定品ラベル座標
    private int ITEM_LIMIT_LABEL_X = 285;
    private int ITEM_LIMIT_LABEL_Y = 257;

    // ボタンID
    private int ID_BTN_BUY_ITEM_NORMAL = MgrWnd.GetNewWindowID();
    private int ID_BTN_BUY_ITEM_SPECIAL = MgrWnd.GetNewWindowID();

    // 初期化
    public GVChildSeasonCPGeneral() { }
    
    // コンテンツ生成
    public override void OnCreate()
    {
        // Children are made before base.OnCreate so the base setup already sees them.
        MakeParts();
        base.OnCreate();
    }

    // 幅
    public static int CalcWidth()
    {
        return 330;
    }

    // 高さ
    public static int CalcHeight()
    {
        return 266;
    }

    // パーツ生成
    protected void MakeParts()
    {
        // The shop data passed in as the window parameter is used here only for its free item
        // count.
        S_RECV_SEASON_CP_READY_DATA shopData = this.GetParam<S_RECV_SEASON_CP_READY_DATA>();

        string strTitle = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_CAMPAIGN_04);
        InfoWndLbl rTitleLabel = new InfoWndLbl(strTitle, DefsCol.UI, TITLE_LABEL_X, TITLE_LABEL_Y, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(rTitleLabel);

        // 日付
        string beginDate = MgrGVPlayer.SEASON_CP.BEGIN.ToString("MM/dd");
        string endDate = MgrGVPlayer.SEASON_CP.END.ToString("MM/dd");
        string strTerm = string.Format("{0}～{1}", beginDate, endDate);
        InfoWndLbl rTermLabel = new InfoWndLbl(strTerm, DefsCol.UI, TITLE_TERM_LABEL_X, TITLE_LABEL_Y, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(rTermLabel);

        // 説明
        string strExplain = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_SEASON_CP_GENERAL_TITLE_1);
        // Both explanation blocks go into text areas using the same TEXT_ALIGN and -20 parameters,
        // so wrapped lines line up.
        GVWndTextArea.CreateFunc(new InfoWndLbl(strExplain, DefsCol.UI, TITLE_LABEL_X, EXPLAIN_LABEL_Y, MgrSystem.FS_W16, this)
        { PARAM = new GVWPTextArea(TEXT_ALIGN, -20) });

        // 詳細
        string strExplainDetail = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_SEASON_CP_GENERAL_TITLE_2);
        GVWndTextArea.CreateFunc(new InfoWndLbl(strExplainDetail, DefsCol.UI, EXPLAIN_DETAIL_LABEL_X, EXPLAIN_DETAIL_LABEL_Y, MgrSystem.FS_W16, this)
        { PARAM = new GVWPTextArea(TEXT_ALIGN, -20) });

        // 売り切れCG
        if (shopData.SEASON_CP_FREE_ITEM_COUNT >= 50u)
        {
            IWTextCGSprC rSoldSoutCG = new IWTextCGSprC(87, TITLE_CG_X, TITLE_CG_Y, this);
            rSoldSoutCG.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
            // A manual child placed three Z steps above this window and scaled to 0.28, so it is
            // drawn over the title area rather than laid out with the other children.
            rSoldSoutCG.Z = GetZ() + 3;
            WndBase rSoldSoutCGSpr = MgrWnd.CreateSpr(rSoldSoutCG);
            rSoldSoutCGSpr.SetScale(0.28f, 0.28f);
        }

        // ライン
        InfoWndLine rLine = new InfoWndLine(LINE_X, LINE_Y, LINE_W, LINE_H, this);
        GVWndHLine.CreateFunc(rLine);

        // アイテム
        var ssItemArray = MgrGVFix.GetArraySeasonCPShopItem();

        // ガチャアイテムラベル
        string strGachaTitle = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_SEASON_CP_GENERAL_TITLE_3);
        InfoWndLbl rItemLabel = new InfoWndLbl(strGachaTitle, DefsCol.UI, ITEM_LABEL_X, ITEM_LABEL_Y, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(rItemLabel);

        // 所持数ラベル
        string strGachaHaveItemCnt = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_SEASON_CP_ITEM_CNT_LABEL, MgrGVPlayer.SEASON_CP.ITEM_CNT);
        InfoWndLbl rItemLabelDetail = new InfoWndLbl(strGachaHaveItemCnt, DefsCol.UI, ITEM_LABEL_DETAIL_X, ITEM_LABEL_Y, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(rItemLabelDetail);

        // ボタン
        foreach (S_FIX_SEASON_CP_SHOP_ITEM item in ssItemArray)
        {
            // LIMIT_FLAG 0 places the item in the left (normal) column. Any other value places it
            // in the right (limited) column, with an extra limited label and a stricter enable
            // rule.
            if (item.LIMIT_FLAG == 0)
            {
                m_nItemID = item.ID;
                m_nItemPrice = item.PRICE;
                m_nItemNum = item.NUM;

                // アイテムアイコン
                IWIconSpr rItemIconSpr = new IWIconSpr(348, this);
                rItemIconSpr.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
                rItemIconSpr.X = ICON_NORMAL_ITEM_X;
                rItemIconSpr.Y = ICON_ITEM_Y;
                rItemIconSpr.WIDTH = ICON_ITEM_SIZE;
                rItemIconSpr.HEIGHT = ICON_ITEM_SIZE;
                var rItemFStil = GVWndFStill.CreateFunc(rItemIconSpr);

                // The quantity badge is a slave child of the icon, offset 8,8. It is sized from
                // the quantity, so a larger number gets a wider badge.
                MgrWnd.CreateWindow<GVChildNumberDisplay>(new InfoWndRB(MgrWnd.GetNewWindowID(),
                    8, 8,
                    GVChildNumberDisplay.CalcWidth(m_nItemNum),
                    GVChildNumberDisplay.CalcHeight(m_nItemNum), rItemFStil)
                {
                    CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE, PARAM = m_nItemNum
                });

                // The button's title is the price as plain text. Presses arrive through the ID
                // registered below.
                var rItemBtn = GVWndIconLblBtn.CreateFunc(
                    new IWBtnBtn(ID_BTN_BUY_ITEM_NORMAL, 1,
                    BTN_NORMAL_ITEM_X, BTN_ITEM_Y,
                    BTN_SIZE_W, BTN_SIZE_H, this)
                    {
                        PARAM = 47,
                        TITLE = m_nItemPrice.ToString()
                    });

                // A player with exactly the price can buy. With 100 jewels and a price of 100 the
                // button is enabled, and with 99 it is disabled.
                if (MgrGVPlayer.STATUS.JEWEL_TOTAL < m_nItemPrice)
                {
                    rItemBtn.SetEnable(false, true);
                }
                else
                {
                    rItemBtn.SetEnable(true, true);
                }

                RegCommand(ID_BTN_BUY_ITEM_NORMAL, FUNC_BTN_BUY_ITEM_NORMAL);
            }
            else
            {
                m_nLimitItemID = item.ID;
                m_nItemPriceLimit = item.PRICE;
                m_nItemNumLimit = item.NUM;

                // アイテムアイコン
                IWIconSpr rItemIconSpr = new IWIconSpr(348, this);
                rItemIconSpr.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
                rItemIconSpr.X = ICON_SPECIAL_ITEM_X;
                rItemIconSpr.Y = ICON_ITEM_Y;
                rItemIconSpr.WIDTH = ICON_ITEM_SIZE;
                rItemIconSpr.HEIGHT = ICON_ITEM_SIZE;
                var rItemFStil = GVWndFStill.CreateFunc(rItemIconSpr);

                MgrWnd.CreateWindow<GVChildNumberDisplay>(new InfoWndRB(MgrWnd.GetNewWindowID(),
                    8, 8,
                    GVChildNumberDisplay.CalcWidth(m_nItemNumLimit),
                    GVChildNumberDisplay.CalcHeight(m_nItemNumLimit), rItemFStil)
                {
                    CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE, PARAM = m_nItemNumLimit
                });

                var rItemBtn = GVWndIconLblBtn.CreateFunc(
                    new IWBtnBtn(ID_BTN_BUY_ITEM_SPECIAL, 1,
                    BTN_SPECIAL_ITEM_X, BTN_ITEM_Y,
                    BTN_SIZE_W, BTN_SIZE_H, this)
                    {
                        PARAM = 47,
                        TITLE = m_nItemPriceLimit.ToString()
                    });

                // The limited label sits to the right of the special icon and is created only when
                // a limited item exists.
                string strLimitTitle = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_SEASON_CP_ITEM_LIMIT_LABEL);
                InfoWndLbl limitItemLabel = new InfoWndLbl(strLimitTitle, DefsCol.UI, ITEM_LIMIT_LABEL_X, ITEM_LIMIT_LABEL_Y, MgrSystem.FS_W16, this);
                MgrWnd.CreateLbl(limitItemLabel);

                // The limited button needs enough jewels, and FIRST_CHARGE must also be false. If
                // it is true, the button stays disabled even with enough jewels.
                if (MgrGVPlayer.STATUS.JEWEL_TOTAL < m_nItemPriceLimit)
                {
                    rItemBtn.SetEnable(false, true);
                }
                else if (MgrGVPlayer.SEASON_CP.FIRST_CHARGE)
                {
                    rItemBtn.SetEnable(false, true);
                }
                else
                {
                    rItemBtn.SetEnable(true, true);
                }

                RegCommand(ID_BTN_BUY_ITEM_SPECIAL, FUNC_BTN_BUY_ITEM_SPECIAL);
            }
        }
    }

    // 通常アイテム交換押下処理
    protected bool FUNC_BTN_BUY_ITEM_NORMAL(int _type, object _param)
    {
        // Only _type 0 is handled as a press and returns true. Any other type returns false so it
        // can be handled elsewhere.
        if (_type == 0)
        {
            int itemCnt = (int)MgrGVPlayer.SEASON_CP.ITEM_CNT;

            // Holdings are capped at 999. With 995 owned and a quantity of 5, the total is 1000,
            // so only the "full" notice appears; with 994 the total is 999 and the purchase goes
            // ahead.
            if (itemCnt + m_nItemNum > 999)
            {
                // ガチャアイテム所持上限を超えてしまう
                string strItemFull = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SHOP_ITEM_FULL);
                WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strItemFull, DefsCol.UI);
                // The notice uses the message-only dialog type, and its callback does nothing, so
                // closing it simply returns to the panel.
                GVWndYesNo.Create(param, FUNC_YESNO_CONFIRM, null, false, true);
                return true;
            }

            // The confirmation shows price and quantity, then a newline and the campaign notice.
            string mes = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_SEASON_CP_BUY_ITEM_CONFIRM, m_nItemPrice, m_nItemNum) + "\n" 
                + MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_SEASON_CP_ITEM_NOTICE);
            WndParamYesNo rParam = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_WITH_PAYMENT, mes, DefsCol.UI);

            // The purchase is sent only from the yes callback, so declining the dialog changes
            // nothing.
            GVWndYesNo.Create(rParam, FUNC_BUY_ITEM_NORMAL_YES, null, false, false);
            return true;
        }

        return false;
    }

    // 限定アイテム交換押下処理
    protected bool FUNC_BTN_BUY_ITEM_SPECIAL(int _type, object _param)
    {
        if (_type == 0)
        {
            int itemCnt = (int)MgrGVPlayer.SEASON_CP.ITEM_CNT;

            if (itemCnt + m_nItemNumLimit > 999)
            {
                // ガチャアイテム所持上限を超えてしまう
                string strItemFull = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SHOP_ITEM_FULL);
                WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strItemFull, DefsCol.UI);
                GVWndYesNo.Create(param, FUNC_YESNO_CONFIRM, null, false, true);
                return true;
            }

            string mes = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_SEASON_CP_BUY_ITEM_CONFIRM, m_nItemPriceLimit, m_nItemNumLimit) + "\n" 
                + MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_SEASON_CP_ITEM_NOTICE);
            WndParamYesNo rParam = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_WITH_PAYMENT, mes, DefsCol.UI);

            GVWndYesNo.Create(rParam, FUNC_BUY_ITEM_SPECIAL_YES, null, false, false);
            return true;
        }

        return false;
    }

    // はいのみのwindow用コールバック
    protected void FUNC_YESNO_CONFIRM(object _param) { }

    // 通常アイテム購入(はい)押下処理
    protected void FUNC_BUY_ITEM_NORMAL_YES(object _param)
    {
        // The window lock is added before the request goes out and stays held while the purchase
        // request is in flight.
        MgrWnd.LockAdd();

        S_SEND_SEASON_CP_BUY_ITEM_DATA sendData = new S_SEND_SEASON_CP_BUY_ITEM_DATA();
        // Only the shop item ID is sent. The price shown to the player is not part of the request.
        sendData.SHOP_ITEM_ID = m_nItemID;
        MgrGVProtcol.Send(E_PROTO.SEASON_CP_BUY_ITEM, sendData);
    }

    // 限定アイテム購入(はい)押下処理
    protected void FUNC_BUY_ITEM_SPECIAL_YES(object _param)
    {
        // Same flow as the normal purchase, but it sends the limited item's ID.
        MgrWnd.LockAdd();

        S_SEND_SEASON_CP_BUY_ITEM_DATA sendData = new S_SEND_SEASON_CP_BUY_ITEM_DATA();
        sendData.SHOP_ITEM_ID = m_nLimitItemID;
        MgrGVProtcol.Send(E_PROTO.SEASON_CP_BUY_ITEM, sendData);
    }

    // リフレッシュ
    public override void Rebuild()
    {
        // 全子要素を削除
        for (int i = m_arChild.Count - 1; i >= 0; i--)
        {
            // Children are destroyed from the end, so the indices still to be visited stay valid
            // if Destroy removes entries from m_arChild.
            m_arChild[i].Destroy();
        }

        // Rebuilding rereads the campaign dates, counts, jewels and FIRST_CHARGE, so the labels
        // and enabled states reflect the latest player data.
        MakeParts();

        base.Rebuild();
    }
}
