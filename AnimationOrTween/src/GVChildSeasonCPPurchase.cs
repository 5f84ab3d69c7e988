/*
 * Builds one campaign page and handles its buy buttons. MakeParts reads the bonus array from the
 * window parameter and keeps only item bonuses with three specific item ids, which MakeBonusList
 * lays out as icons with short names. It then reads booster rows from the fixed shop table to get
 * each side's id and price, and uses SEASON_CP.PROB to decide which side gets a button and which
 * gets a sold-out sprite. Pressing a booster stores its id in m_nItemID and opens a payment
 * dialog, whose Yes locks input and sends a buy request. Rebuild destroys every child and runs
 * MakeParts again against current data.
 */
using System.Collections.Generic;

/// <summary>
/// Campaign page for the bonus list, the exchange button, and two drop-rate boosters whose
/// availability depends on SEASON_CP.PROB.
/// </summary>
public class GVChildSeasonCPPurchase : WndBase
{
    // 座標などの設定
    private const int SLOT_NUM = 3;
    // タイトルラベル座標
    private int TITLE_LABEL_X = 16;
    private int TITLE_LABEL_Y = 16;
    // 受け取るボタン座標
    private int BTN_EXCHANGE_X = 325;
    private int BTN_EXCHANGE_Y = 10;
    // ボタンサイズ
    private int BTN_SIZE_W = 82;
    private int BTN_SIZE_H = 36;
    // ライン座標
    private int LINE_X = 26;
    private int LINE_Y = 185;
    private int LINE_W = 340;
    private int LINE_H = 8;
    // アイテムタイトルラベル座標
    private int ITEM_LABEL_X = 16;
    private int ITEM_LABEL_Y = 198;
    // アイテムサイズ
    private int ICON_ITEM_SIZE = 62;
    // アイテム座標
    private int ICON_FIRST_ITEM_X = 30;
    private int ICON_SECOND_ITEM_X = 235;
    private int ICON_ITEM_Y = 235;
    // 特殊アイテムボタン座標
    private int BTN_FIRST_ITEM_X = 25;
    private int BTN_SECOND_ITEM_X = 230;
    private int BTN_ITEM_Y = 310;
    // 特殊アイテム排出確率ラベル座標
    private int ITEM_PROB_FIRST_LABEL_X = 100;
    private int ITEM_PROB_SECOND_LABEL_X = 305;
    private int ITEM_PROB_LABEL_Y = 257;

    // ボタンID
    private int ID_BTN_BUY_REWARD = MgrWnd.GetNewWindowID();
    private int ID_BTN_BUY_ITEM_FIRST = MgrWnd.GetNewWindowID();
    private int ID_BTN_BUY_ITEM_SECOND = MgrWnd.GetNewWindowID();

    /// <summary>
    /// Starts empty and is replaced by GetParam on every MakeParts call, so each rebuild reads the
    /// current window parameter.
    /// </summary>
    private S_FIX_ARRAY_SEASON_CP_BONUS m_arrFixSeasonCPBonus = new S_FIX_ARRAY_SEASON_CP_BONUS();
    /// <summary>
    /// Replaced on each build from the fixed data table; only rows with EFFECT_LEVEL 1 or 2 are
    /// used.
    /// </summary>
    private S_FIX_ARRAY_SEASON_CP_SHOP_PROB_ITEM m_arrFixSeasonCPShopProbItem = new S_FIX_ARRAY_SEASON_CP_SHOP_PROB_ITEM();

    // PROB LEVEL 0でのCG座標
    private int ITEM_PROB_FIRST_CG_X = -70;
    /// <summary>
    /// 135 is 205 to the right of -70, the same gap as icons 30 to 235 and buttons 25 to 230, so
    /// each sprite lines up with its booster column.
    /// </summary>
    private int ITEM_PROB_SECOND_CG_X = 135;
    private int ITEM_PROB_CG_Y = 115;

    /// <summary>
    /// Filled in the prob-item loop; used for the button titles, the jewel checks and the confirm
    /// messages.
    /// </summary>
    private int m_nItemFirstID;
    private int m_nItemSecondID;
    private int m_nItemPriceFirst;
    private int m_nItemPriceSecond;

    /// <summary>
    /// Set by whichever booster button was pressed, then read by the shared Yes callback; the
    /// dialog must confirm the last button pressed.
    /// </summary>
    private int m_nItemID;

    // 初期化
    public GVChildSeasonCPPurchase() { }

    // 起動処理
    public void Start()
    {
        // 親クラスの関数を呼ぶ
        base.Start();
    }

    // 更新
    public void Update()
    {
        // 親クラスの関数を呼ぶ
        base.Update();
    }

    // コンテンツ生成
    public override void OnCreate()
    {
        // MakeParts runs first, so the children already exist when base.OnCreate runs.
        MakeParts();
        base.OnCreate();
    }

    // 幅
    public static int CalcWidth()
    {
        // Fixed size that does not depend on how many bonuses or boosters are listed.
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
        string strTitle = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_SEASON_CP_GENERAL_TITLE_4);
        InfoWndLbl rTitleLabel = new InfoWndLbl(strTitle, DefsCol.UI, TITLE_LABEL_X, TITLE_LABEL_Y, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(rTitleLabel);

        // 受け取るボタン
        GVWndIconLblBtn.CreateFunc(
            new IWBtnBtn(ID_BTN_BUY_REWARD, 1,
            BTN_EXCHANGE_X, BTN_EXCHANGE_Y,
            BTN_SIZE_W, BTN_SIZE_H, this){TITLE = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_SEASON_CP_EXCHANGE_LABEL)});

        // ボーナス(特殊アイテムのみ)
        m_arrFixSeasonCPBonus = this.GetParam<S_FIX_ARRAY_SEASON_CP_BONUS>();
        // Keeps the order of the parameter array, so the first three matching bonuses take the
        // slots from left to right.
        var cpBonus = new List<S_FIX_SEASON_CP_BONUS>();
        foreach (S_FIX_SEASON_CP_BONUS item in m_arrFixSeasonCPBonus)
        {
            // Type 1 is the only type looked at; bonuses of any other type are never shown here.
            if (item.BONUS_TYPEID == 1)
            {
                // A bonus id not in the three listed cases matches nothing, and the switch has no
                // default, so it is silently skipped.
                switch ((E_ITEM_ID)item.BONUS_ID)
                {
                    case E_ITEM_ID.ITEM_INSURENCE:
                    case E_ITEM_ID.ITEM_SPECIALREPAIR:
                    case E_ITEM_ID.ITEM_SPECIALMERCHANT:
                        cpBonus.Add(item);
                        break;
                }
            }
        }
        // MakeBonusList shows at most SLOT_NUM entries; extras beyond three are not displayed.
        MakeBonusList(cpBonus);

        // ライン
        InfoWndLine rLine = new InfoWndLine(LINE_X, LINE_Y, LINE_W, LINE_H, this);
        GVWndHLine.CreateFunc(rLine);

        string strItemTitle = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_SEASON_CP_GENERAL_TITLE_5);
        InfoWndLbl rItemTitle = new InfoWndLbl(strItemTitle, DefsCol.UI, ITEM_LABEL_X, ITEM_LABEL_Y, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(rItemTitle);
 
        m_arrFixSeasonCPShopProbItem = MgrGVFix.GetArraySeasonCPShopProbItem();

        // 追加項目から確率を取り出す
        foreach (S_FIX_SEASON_CP_SHOP_PROB_ITEM item in m_arrFixSeasonCPShopProbItem)
        {
            // EFFECT_LEVEL 1 fills the left booster and 2 the right; other levels are ignored,
            // leaving that id and price at 0.
            if (item.EFFECT_LEVEL == 1)
            {
                InfoWndLbl itemOneLabel = new InfoWndLbl(MgrGVFix.GetMes(
                    E_SYS_MES.Sc_Msg_MSG_SEASON_CP_PROB_ITEM_LABEL, item.EFFECT), DefsCol.UI,
                    ITEM_PROB_FIRST_LABEL_X, ITEM_PROB_LABEL_Y, MgrSystem.FS_W16, this);
                MgrWnd.CreateLbl(itemOneLabel);


                // If two rows share a level, the later row's id and price win, and a second label
                // is drawn at the same spot.
                m_nItemFirstID = item.ID;
                m_nItemPriceFirst = item.PRICE;
            }
            else if (item.EFFECT_LEVEL == 2)
            {
                InfoWndLbl itemOneLabel = new InfoWndLbl(MgrGVFix.GetMes(
                    E_SYS_MES.Sc_Msg_MSG_SEASON_CP_PROB_ITEM_LABEL, item.EFFECT), DefsCol.UI,
                    ITEM_PROB_SECOND_LABEL_X, ITEM_PROB_LABEL_Y, MgrSystem.FS_W16, this);
                MgrWnd.CreateLbl(itemOneLabel);

                m_nItemSecondID = item.ID;
                m_nItemPriceSecond = item.PRICE;
            }
        }

        // アイテム画像
        GVWndFStill.CreateFunc(new IWIconSpr(349, this)
        {
            PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0),
            X = ICON_FIRST_ITEM_X,
            Y = ICON_ITEM_Y,
            WIDTH = ICON_ITEM_SIZE,
            HEIGHT = ICON_ITEM_SIZE
        });

        // アイテムボタン
        IWBtnBtn rItemBtnOne = new IWBtnBtn(ID_BTN_BUY_ITEM_FIRST, 1,
            BTN_FIRST_ITEM_X, BTN_ITEM_Y,
            BTN_SIZE_W, BTN_SIZE_H, this);
        // 47 is the same PARAM value the price buttons in the general page use.
        rItemBtnOne.PARAM = 47;
        // The price is set as the title before the button exists, so CreateFunc builds it with
        // this build's price.
        rItemBtnOne.TITLE = m_nItemPriceFirst.ToString();

        // アイテム画像
        GVWndFStill.CreateFunc(new IWIconSpr(350, this)
        {
            PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0),
            X = ICON_SECOND_ITEM_X,
            Y = ICON_ITEM_Y,
            WIDTH = ICON_ITEM_SIZE,
            HEIGHT = ICON_ITEM_SIZE
        });

        // アイテムボタン
        IWBtnBtn rItemBtnTwo = new IWBtnBtn(ID_BTN_BUY_ITEM_SECOND, 1,
            BTN_SECOND_ITEM_X, BTN_ITEM_Y,
            BTN_SIZE_W, BTN_SIZE_H, this);
        rItemBtnTwo.PARAM = 47;
        rItemBtnTwo.TITLE = m_nItemPriceSecond.ToString();

        // 解放前売り切れCGの準備
        IWTextCGSprC rForSoldSoutCGOne = new IWTextCGSprC(87, ITEM_PROB_FIRST_CG_X, ITEM_PROB_CG_Y, this);
        rForSoldSoutCGOne.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
        // Three above this window so the sold-out mark draws over the booster icon and its label.
        rForSoldSoutCGOne.Z = GetZ() + 3;

        IWTextCGSprC rForSoldSoutCGTwo = new IWTextCGSprC(87, ITEM_PROB_SECOND_CG_X, ITEM_PROB_CG_Y, this);
        rForSoldSoutCGTwo.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
        rForSoldSoutCGTwo.Z = GetZ() + 3;

        // PROB 0 offers both boosters, 10 blocks the left, 15 blocks the right, 25 blocks both;
        // any other value shows neither button nor sprite.
        switch (MgrGVPlayer.SEASON_CP.PROB)
        {
            //どちらも買える
            case 0:
                // Variables declared in case 0 belong to the whole switch block, so the later
                // cases assign them without declaring them again.
                WndBase rOneItemBtn = GVWndIconLblBtn.CreateFunc(rItemBtnOne);
                WndBase rTwoItemBtn = GVWndIconLblBtn.CreateFunc(rItemBtnTwo);

                // Unlike case 10 and 15, affordable buttons are left in their default enabled
                // state rather than set explicitly.
                if (MgrGVPlayer.STATUS.JEWEL_TOTAL < m_nItemPriceFirst )
                {
                    rOneItemBtn.SetEnable(false, true);
                }

                if (MgrGVPlayer.STATUS.JEWEL_TOTAL < m_nItemPriceSecond)
                {
                    rTwoItemBtn.SetEnable(false, true);
                }
                break;

            //ｘが買えない
            case 10:
                // The left column gets the sold-out sprite at 0.28 scale instead of a button, so
                // it cannot be pressed.
                rOneItemBtn = MgrWnd.CreateSpr(rForSoldSoutCGOne);
                rOneItemBtn.SetScale(0.28f, 0.28f);
                rTwoItemBtn = GVWndIconLblBtn.CreateFunc(rItemBtnTwo);
                if (MgrGVPlayer.STATUS.JEWEL_TOTAL < m_nItemPriceSecond)
                {
                    rTwoItemBtn.SetEnable(false, true);
                }
                break;

            // ｙが買えない
            case 15:
                rOneItemBtn = GVWndIconLblBtn.CreateFunc(rItemBtnOne);
                if (MgrGVPlayer.STATUS.JEWEL_TOTAL < m_nItemPriceFirst)
                {
                    rOneItemBtn.SetEnable(false, true);
                }

                rTwoItemBtn = MgrWnd.CreateSpr(rForSoldSoutCGTwo);
                rTwoItemBtn.SetScale(0.28f, 0.28f);
                break;

            // Both columns show the sold-out sprite and no booster button is created.
            case 25:
                rOneItemBtn = MgrWnd.CreateSpr(rForSoldSoutCGOne);
                rOneItemBtn.SetScale(0.28f, 0.28f);

                rTwoItemBtn = MgrWnd.CreateSpr(rForSoldSoutCGTwo);
                rTwoItemBtn.SetScale(0.28f, 0.28f);
                break;
        }

        // ボタン
        RegCommand(ID_BTN_BUY_REWARD, FUNC_BTN_BUY_REWARD);
        RegCommand(ID_BTN_BUY_ITEM_FIRST, FUNC_BTN_BUY_ITEM_FIRST);
        RegCommand(ID_BTN_BUY_ITEM_SECOND, FUNC_BTN_BUY_ITEM_SECOND);
    }

    // 子パーツ生成
    protected void MakeBonusList(List<S_FIX_SEASON_CP_BONUS> rList)
    {
        // Top-left origin of the bonus row; each slot steps 115 to the right.
        int nLineX = 40;
        int nLineY = 55;
        // アイコンの生成
        for (int i = 0; i < SLOT_NUM && i < rList.Count; i++)
        {
            // 報酬アイコン
            int nIX = i * 115 + nLineX;
            int nIY = nLineY;

            // 個数
            int nTX = i * 115 + nLineX - 5;
            // For example, slot i=2 puts the icon at x=270, y=55 and its name at x=265, y=135,
            // which is 80 below the icon top and 5 to the left.
            int nTY = nLineY + 75 + 5;

            // 報酬アイテム
            InfoWnd rInfoWnd = null;
            // The InfoWnd returned for this type and id has its PARAM and rect overwritten before
            // it is created, so every slot uses the same frame and size.
            rInfoWnd = DefsReward.GetRewardIcon(rList[i].BONUS_TYPEID, rList[i].BONUS_ID, this);
            rInfoWnd.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
            rInfoWnd.SetRect(nIX, nIY, ICON_ITEM_SIZE, ICON_ITEM_SIZE);
            GVWndFStill.CreateFunc(rInfoWnd);

            // アイテム名
            var item = MgrGVFix.FindDataItem(rList[i].BONUS_ID);
            // The label shows the item's short name looked up by BONUS_ID, not a count.
            string strTitle = item.SHORT_NAME;
            InfoWndLbl rNumLabel = new InfoWndLbl(strTitle, DefsCol.UI, nTX, nTY, MgrSystem.FS_W16, this);
            MgrWnd.CreateLbl(rNumLabel);
        }
    }

    // 報酬受け取りボタン(母ウインドウでコールバック処理を受け付け)
    protected bool FUNC_BTN_BUY_REWARD(int _type, object _param)
    {
        // Only type 0 is handled; other types return false so the event is not treated as
        // consumed.
        if (_type == 0)
        {
            // Command 24 is forwarded to the parent window, which handles the reward claim.
            PostCommand(ID, 24, _param);
            return true;
        }
        return false;
    }

    // アイテム1
    protected bool FUNC_BTN_BUY_ITEM_FIRST(int _type, object _param)
    {
        if (_type == 0)
        {
            // Only the price is formatted into this message, while the pack confirm on the general
            // page also passes a count.
            string strBuyMes = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_SEASON_CP_BUY_PROB_ITEM_CONFIRM, m_nItemPriceFirst) + "\n"
                + MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_SEASON_CP_ITEM_NOTICE);
            WndParamYesNo rParam = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_WITH_PAYMENT, strBuyMes, DefsCol.UI);

            // Stored before the dialog opens so the Yes callback sends this booster's id.
            m_nItemID = m_nItemFirstID;
            GVWndYesNo.Create(rParam, FUNC_BUY_ITEM_YES, null, false, false);

            return true;
        }
        return false;
    }

    // アイテム2
    protected bool FUNC_BTN_BUY_ITEM_SECOND(int _type, object _param)
    {
        if (_type == 0)
        {
            string strBuyMes = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_SEASON_CP_BUY_PROB_ITEM_CONFIRM, m_nItemPriceSecond) + "\n"
                + MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_SEASON_CP_ITEM_NOTICE);
            WndParamYesNo rParam = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_WITH_PAYMENT, strBuyMes, DefsCol.UI);

            m_nItemID = m_nItemSecondID;

            GVWndYesNo.Create(rParam, FUNC_BUY_ITEM_YES, null, false, false);

            return true;
        }
        return false;
    }

    // はいのみのwindow用コールバック
    protected void FUNC_YESNO_CONFIRM(object _param) { }


    // 購入(はい)押下処理
    protected void FUNC_BUY_ITEM_YES(object _param)
    {
        // Locks input before sending so a second purchase cannot start while this request is
        // pending.
        MgrWnd.LockAdd();

        S_SEND_SEASON_CP_BUY_ITEM_DATA sendData = new S_SEND_SEASON_CP_BUY_ITEM_DATA();
        // Sends the id saved by the last booster button pressed.
        sendData.SHOP_ITEM_ID = m_nItemID;
        // The flag marks the request as a booster purchase, sharing the protocol used by item
        // packs.
        sendData.PROB_ITEM_FLAG = 1;

        MgrGVProtcol.Send(E_PROTO.SEASON_CP_BUY_ITEM, sendData);
    }

    // リフレッシュ
    public override void Rebuild()
    {
        // 全子要素を削除
        for (int i = m_arChild.Count - 1; i >= 0; i--)
        {
            // Clears every child of the previous build, including labels, buttons and sprites, so
            // MakeParts does not add a second set.
            m_arChild[i].Destroy();
        }

        // Runs again with the current parameter, fixed table, PROB value and jewel total, so
        // sold-out marks and enabled states follow the latest data.
        MakeParts();

        // Called after the new children exist, so the base sees the fresh set.
        base.Rebuild();
    }
}
