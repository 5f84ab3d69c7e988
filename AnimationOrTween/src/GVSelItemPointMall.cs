/*
 * Builds one 265 by 142 row of a point exchange list: reward icon, name, quantity, price and, for
 * some mall types, a remaining-count limit, plus a buy button. MakeContents draws the labels and
 * icon, and MakeLayerChild puts the button in the button layer. Both read the same
 * GVSPItemPointMall parameter and branch on POINT_TYPE, so a MILE_POINT entry uses MakeIcon,
 * MakeName and MakeButton, while a GUILD_BOSS entry uses the guild boss variants. A press opens a
 * yes/no dialog built from the player's current balance, and only a yes reaches FUNC_BUY, which
 * posts the entry as command 0.
 */
using UnityEngine;

public class GVSelItemPointMall : SelItemBase
{
    // ================================================================
    // 定数
    private const int X_ICON = 10;
    /// <summary>
    /// Positions are in pixels relative to this row, and the X_ and Y_ constants pair up by suffix:
    /// icon at (10, 33), name at (10, 8), quantity at (84, 54), price at (14, 107) and button at
    /// (143, 43).
    /// </summary>
    private const int X_NAME = 10;
    private const int X_NUM = 84;
    private const int X_POINT = 14;
    private const int X_BTN = 143;

    private const int Y_ICON = 33;
    private const int Y_NAME = 8;
    private const int Y_NUM = 54;
    private const int Y_POINT = 107;
    private const int Y_BTN = 43;

    /// <summary>
    /// Buy button size, applied through GVWPComBtn.SetSize because the button's InfoWnd is created
    /// with zero width and height.
    /// </summary>
    private const int W_BTN = 114;
    private const int H_BTN = 52;

    /// <summary>
    /// Every icon, whether an officer face or an item still, is drawn at 64 by 64 at (X_ICON,
    /// Y_ICON).
    /// </summary>
    private const int OFFICER_ICON_SIZE = 64;

    // ================================================================
    // パラメータ
    private int ID_BTN_BUY = MgrWnd.GetNewWindowID();

    // ================================================================
    // 関数

    /// <summary>
    /// 初期化
    /// </summary>
    public void Start()
    {
    }

    /// <summary>
    /// 更新
    /// </summary>
    public void Update()
    {
        base.Update();
    }

    /// <summary>
    /// 横幅計算
    /// </summary>
    /// <returns>横幅</returns>
    public static int CalcWidth()
    {
        // Sizes are fixed and don't depend on the entry, so every row in the list has the same
        // footprint.
        return 265;
    }

    /// <summary>
    /// 縦幅計算
    /// </summary>
    /// <returns>縦幅</returns>
    public static int CalcHeight()
    {
        return 142;
    }

    /// <summary>
    /// コンテンツ作成
    /// </summary>
    protected override void MakeContents()
    {
        GVSPItemPointMall param = GetParam<GVSPItemPointMall>();
        if (param == null) return;

        // SetParam runs before the empty-entry check, so a row whose CAMPAIGN_ID and FIX_ID are
        // both zero still records its ID.
        SetParam(param.ID);
        // An entry with both IDs zero draws nothing here, and MakeLayerChild and MakeButton test
        // the same condition, so such a row also gets no button.
        if ((param.POINT_MALL.CAMPAIGN_ID == 0) && (param.POINT_MALL.FIX_ID == 0))
        {
            return;
        }

        // Only MILE_POINT and GUILD_BOSS point types draw content; any other type leaves the row
        // blank.
        if (param.POINT_MALL.POINT_TYPE == S_INFO_POINT_MALL.E_POINT_TYPE.MILE_POINT)
        {
            MakeIcon(param.POINT_MALL);
            MakeName(param.POINT_MALL);
        }
        else if (param.POINT_MALL.POINT_TYPE == S_INFO_POINT_MALL.E_POINT_TYPE.GUILD_BOSS)
        {
            MakeGuildBossShopIcon(param.POINT_MALL);
            MakeGuildBossShopName(param.POINT_MALL);
        }
    }

    protected override void MakeLayerChild()
    {
        var param = GetParam<GVSPItemPointMall>();
        if (param == null) return;

        if ((param.POINT_MALL.CAMPAIGN_ID == 0) && (param.POINT_MALL.FIX_ID == 0))
        {
            return;
        }

        // The button goes into the layer registered under ID_LAYER_BUTTON rather than into this
        // row directly; if no such layer is found, no button is made.
        var layer = MgrWnd.Find(ID_LAYER_BUTTON);
        if (layer == null) return;

        if (param.POINT_MALL.POINT_TYPE == S_INFO_POINT_MALL.E_POINT_TYPE.MILE_POINT)
        {
            MakeButton(param.POINT_MALL, layer);
        }
        else if (param.POINT_MALL.POINT_TYPE == S_INFO_POINT_MALL.E_POINT_TYPE.GUILD_BOSS)
        {
            MakeGuildBossShopButton(param.POINT_MALL, layer);
        }
    }

    /// <summary>
    /// アイコン作成
    /// </summary>
    /// <param name="rPointMall">交換所情報</param>
    protected void MakeIcon(S_INFO_POINT_MALL rPointMall)
    {
        // REWARD.TYPE 2 is looked up as a card and drawn as a face from the card's IMAGE_ID and
        // RANK; if the card is missing, the icon is left out.
        if (rPointMall.REWARD.TYPE == 2)
        {
            // 提督
            S_FIX_CARD cCard = MgrGVFix.FindDataCard(rPointMall.REWARD.ID);
            if (cCard == null) return;

            MgrWnd.CreateWindow<GVWndFFace>(new InfoWnd(X_ICON, Y_ICON, OFFICER_ICON_SIZE, OFFICER_ICON_SIZE, this) { PARAM = new GVWPFFace(cCard.IMAGE_ID, cCard.RANK, 0, 0, true, false, E_BATTLE_SIDE.INVALID) });
            return;
        }

        // For REWARD.TYPE 1 the item record supplies category, power and image. For any type other
        // than 1 or 2, nCategory stays 0, so the reward-icon path below is taken.
        int nID = rPointMall.REWARD.ID;
        int nCategory = 0;
        int nImageID = 0;
        int nPower = 0;
        if (rPointMall.REWARD.TYPE == 1)
        {
            S_FIX_ITEM cItem = MgrGVFix.FindDataItem(nID);
            if (cItem == null) return;
            nCategory = cItem.CATEGORY;
            nPower = cItem.POWER;
            nImageID = cItem.IMAGE_ID;
        }

        InfoWnd cInfo = null;
        // Item category 6 is drawn as a face from the item's IMAGE_ID and POWER instead of as a
        // still.
        if (nCategory == 6)
        {
            // 提督
            cInfo = new InfoWnd(0, 0, OFFICER_ICON_SIZE, OFFICER_ICON_SIZE, this);
            cInfo.PARAM = new GVWPFFace(nImageID, nPower, 0, 0, true, false, E_BATTLE_SIDE.INVALID);
        }
        else
        {
            cInfo = DefsReward.GetRewardIcon(rPointMall.REWARD.TYPE, nID, this);
            cInfo.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
        }
        // Position and size are set after the InfoWnd is built, so any coordinates GetRewardIcon
        // filled in are replaced and both paths end at (10, 33), 64 by 64.
        cInfo.X = X_ICON;
        cInfo.Y = Y_ICON;
        cInfo.WIDTH = OFFICER_ICON_SIZE;
        cInfo.HEIGHT = OFFICER_ICON_SIZE;

        // The creator must match the PARAM type set above: GVWPFFace goes to GVWndFFace and
        // GVWPFStill goes to GVWndFStill.
        if (nCategory == 6)
        {
            GVWndFFace.CreateFunc(cInfo);
        }
        else
        {
            GVWndFStill.CreateFunc(cInfo);
        }
    }

    /// <summary>
    /// 作戦部アイコン作成
    /// </summary>
    /// <param name="rPointMall">交換所情報</param>
    protected void MakeGuildBossShopIcon(S_INFO_POINT_MALL rPointMall)
    {
        // Same steps as MakeIcon, line for line; a change to one is not carried over to the other.
        if (rPointMall.REWARD.TYPE == 2)
        {
            // 提督
            S_FIX_CARD cCard = MgrGVFix.FindDataCard(rPointMall.REWARD.ID);
            if (cCard == null) return;

            MgrWnd.CreateWindow<GVWndFFace>(new InfoWnd(X_ICON, Y_ICON, OFFICER_ICON_SIZE, OFFICER_ICON_SIZE, this) { PARAM = new GVWPFFace(cCard.IMAGE_ID, cCard.RANK, 0, 0, true, false, E_BATTLE_SIDE.INVALID) });
            return;
        }

        int nID = rPointMall.REWARD.ID;
        int nCategory = 0;
        int nImageID = 0;
        int nPower = 0;
        if (rPointMall.REWARD.TYPE == 1)
        {
            S_FIX_ITEM cItem = MgrGVFix.FindDataItem(nID);
            if (cItem == null) return;
            nCategory = cItem.CATEGORY;
            nPower = cItem.POWER;
            nImageID = cItem.IMAGE_ID;
        }

        InfoWnd cInfo = null;
        if (nCategory == 6)
        {
            // 提督
            cInfo = new InfoWnd(0, 0, OFFICER_ICON_SIZE, OFFICER_ICON_SIZE, this);
            cInfo.PARAM = new GVWPFFace(nImageID, nPower, 0, 0, true, false, E_BATTLE_SIDE.INVALID);
        }
        else
        {
            cInfo = DefsReward.GetRewardIcon(rPointMall.REWARD.TYPE, nID, this);
            cInfo.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
        }
        cInfo.X = X_ICON;
        cInfo.Y = Y_ICON;
        cInfo.WIDTH = OFFICER_ICON_SIZE;
        cInfo.HEIGHT = OFFICER_ICON_SIZE;

        if (nCategory == 6)
        {
            GVWndFFace.CreateFunc(cInfo);
        }
        else
        {
            GVWndFStill.CreateFunc(cInfo);
        }
    }

    protected void MakeName(S_INFO_POINT_MALL rPointMall)
    {
        // Reward type 12 uses a name that already includes the count, and the quantity label below
        // then shows 1. For example, with NUM 5 the name carries the 5 and the label reads the
        // GENERAL_MULTI text followed by 1.
        string strName = DefsReward.GetRewardName(rPointMall.REWARD.TYPE, rPointMall.REWARD.ID, true);
        if (rPointMall.REWARD.TYPE == 12)
        {
            strName = DefsReward.GetRewardNameWithNum(rPointMall.REWARD.TYPE, rPointMall.REWARD.ID, rPointMall.REWARD.NUM, true);
        }

        InfoWndLbl cInfo = new InfoWndLbl(strName, DefsCol.UI, X_NAME, Y_NAME, MgrSystem.FS_W16, this);
        WndLbl.CreateFunc(cInfo);


        int nSize = MgrSystem.FS_W14;
        string strMulti = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_MULTI);
        string strNum = string.Format("{0}{1}", strMulti, rPointMall.REWARD.NUM);
        if (rPointMall.REWARD.TYPE == 12)
        {
            strNum = string.Format("{0}{1}", strMulti, 1);
        }
        InfoWndLbl cInfoNum = new InfoWndLbl(strNum, DefsCol.UI, X_NUM, Y_NUM, nSize, this);
        WndLbl.CreateFunc(cInfoNum);


        // The price is passed as the argument of the Dispenser_MSG_POINTMALL_03 message and drawn
        // at (14, 107) in the 14-size font.
        string strPoint = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_POINTMALL_03, rPointMall.REWARD.PRICE);
        InfoWndLbl cInfoPoint = new InfoWndLbl(strPoint, DefsCol.UI, X_POINT, Y_POINT, nSize, this);
        WndLbl.CreateFunc(cInfoPoint);


        string strLimit = string.Empty;
        // For MILEAGE malls strLimit stays empty, yet its label is still created. Other types show
        // the no-limit text when MAX_CHANGE_NUM is 0, or otherwise the remaining count:
        // MAX_CHANGE_NUM 3 with CURRENT_CHANGE_NUM 1 gives 2.
        if (rPointMall.MALL_TYPE != E_EVENT_POINT_MALL_TYPE.MILEAGE)
        {
            // 回収はのみ残り回数制限表示
            if (rPointMall.REWARD.MAX_CHANGE_NUM == 0)
            {
                //制限なし
                strLimit = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_SALVAGE_SHOP_NO_LIMIT);
            }
            else
            {
                strLimit = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_SALVAGE_SHOP_LIMIT_NUM, rPointMall.REWARD.MAX_CHANGE_NUM - rPointMall.REWARD.CURRENT_CHANGE_NUM);
            }
        }
        // Drawn in red on the price line, 150 pixels right of the price, at x 164.
        InfoWndLbl cInfoLimit = new InfoWndLbl(strLimit, DefsCol.UI_RED, X_POINT + 150, Y_POINT, nSize, this);
        WndLbl.CreateFunc(cInfoLimit);
    }

    /// <summary>
    /// 作戦部用 説明文表示作成
    /// </summary>
    /// <param name="rPointMall">交換所情報</param>
    protected void MakeGuildBossShopName(S_INFO_POINT_MALL rPointMall)
    {
        // Guild boss entries get no type-12 count handling and no limit label; the name and
        // quantity use the reward's own NUM.
        string strName = DefsReward.GetRewardName(rPointMall.REWARD.TYPE, rPointMall.REWARD.ID, true);

        InfoWndLbl cInfo = new InfoWndLbl(strName, DefsCol.UI, X_NAME, Y_NAME, MgrSystem.FS_W16, this);
        WndLbl.CreateFunc(cInfo);


        int nSize = MgrSystem.FS_W14;
        string strMulti = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_MULTI);
        string strNum = string.Format("{0}{1}", strMulti, rPointMall.REWARD.NUM);
        InfoWndLbl cInfoNum = new InfoWndLbl(strNum, DefsCol.UI, X_NUM, Y_NUM, nSize, this);
        WndLbl.CreateFunc(cInfoNum);


        // The price line sits 10 pixels lower than in MakeName, at y 117, and fills the
        // BOSS_PIECE_NUMBER text with string.Format instead of passing the price to GetMes.
        int x = X_POINT;
        int y = Y_POINT + 10;
        string strPoint = string.Format(MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_SHOP_BOSS_PIECE_NUMBER), rPointMall.REWARD.PRICE);
        InfoWndLbl cInfoPoint = new InfoWndLbl(strPoint, DefsCol.UI, x, y, nSize, this);
        WndLbl.CreateFunc(cInfoPoint);
    }

    /// <summary>
    /// ボタン作成
    /// </summary>
    /// <param name="rPointMall">交換所情報</param>
    protected void MakeButton(S_INFO_POINT_MALL rPointMall, WndBase rParent)
    {
        // Repeats the empty-entry check from MakeLayerChild, and also returns on a null entry.
        if ((rPointMall == null) || ((rPointMall.CAMPAIGN_ID == 0) && (rPointMall.FIX_ID == 0)))
        {
            return;
        }

        // The button's window ID is this row's ID_BTN_BUY, which RegCommand binds below; each
        // instance gets its own ID from MgrWnd.GetNewWindowID when it is constructed.
        InfoWnd cInfo = new InfoWnd(ID_BTN_BUY, X_BTN, Y_BTN, 0, 0, rParent);

        GVWPComBtn mmm = new GVWPComBtn(E_SYS_BTN.GENERIC_BLOCK, MgrGVFix.GetMes(E_SYS_MES.Others_MSG_ITEM_CONVERT_05));
        mmm.SetFontColor(DefsCol.BTNB);
        mmm.SetSize(W_BTN, H_BTN);
        cInfo.PARAM = mmm;

        GVWndComBtn btn = GVWndComBtn.CreateFunc(cInfo);
        btn.ExpandColSize(1.0f, 2.0f);

        // Picks the balance to compare against the price: mileage for MILEAGE, salvage points for
        // SALVAGE and SALVAGE_LIMITED. Any other mall type leaves it at 0, so any positive price
        // disables the button. For example, a price of 300 with 250 mileage disables it.
        int nNum = 0;
        if (rPointMall.MALL_TYPE == E_EVENT_POINT_MALL_TYPE.MILEAGE)
        {
            nNum = MgrGVPlayer.STATUS.MILEAGE;
        }
        else if ((rPointMall.MALL_TYPE == E_EVENT_POINT_MALL_TYPE.SALVAGE) || (rPointMall.MALL_TYPE == E_EVENT_POINT_MALL_TYPE.SALVAGE_LIMITED))
        {
            nNum = MgrGVPlayer.STATUS.SALVAGE_PT;
        }
        if (nNum < rPointMall.REWARD.PRICE)
        {
            btn.SetEnable(false, true);
        }

        // A nonzero MAX_CHANGE_NUM caps exchanges, so at 3 of 3 the button is disabled even when
        // points suffice; zero means no cap, as the no-limit text in MakeName shows.
        if ((rPointMall.REWARD.MAX_CHANGE_NUM != 0) && (rPointMall.REWARD.CURRENT_CHANGE_NUM >= rPointMall.REWARD.MAX_CHANGE_NUM))
        {
            btn.SetEnable(false, true);
        }

        // Presses on ID_BTN_BUY go to FUNC_BTN_BUY, which asks for confirmation before anything is
        // posted.
        RegCommand(ID_BTN_BUY, new CmdTable(FUNC_BTN_BUY));
    }

    /// <summary>
    /// 作戦部用ボタン作成
    /// </summary>
    /// <param name="rPointMall">交換所情報</param>
    protected void MakeGuildBossShopButton(S_INFO_POINT_MALL rPointMall, WndBase rParent)
    {
        // Only CAMPAIGN_ID is tested here, so a guild boss entry with CAMPAIGN_ID 0 gets no button
        // whatever its FIX_ID.
        if ((rPointMall == null) || (rPointMall.CAMPAIGN_ID == 0))
        {
            return;
        }

        InfoWnd cInfo = new InfoWnd(ID_BTN_BUY, X_BTN, Y_BTN, 0, 0, rParent);

        GVWPComBtn mmm = new GVWPComBtn(E_SYS_BTN.GENERIC_BLOCK, MgrGVFix.GetMes(E_SYS_MES.Others_MSG_ITEM_CONVERT_05));
        mmm.SetFontColor(DefsCol.BTNB);
        mmm.SetSize(W_BTN, H_BTN);
        cInfo.PARAM = mmm;

        GVWndComBtn btn = GVWndComBtn.CreateFunc(cInfo);
        btn.ExpandColSize(1.0f, 2.0f);

        // Guild boss prices are paid in BOSS_PIECE, and this path has no exchange-count check.
        if (MgrGVPlayer.GUILD_BOSS.BOSS_PIECE < rPointMall.REWARD.PRICE)
        {
            btn.SetEnable(false, true);
        }

        RegCommand(ID_BTN_BUY, new CmdTable(FUNC_BTN_GUILD_BOSS_BUY));
    }

    /// <summary>
    /// 交換の処理
    /// </summary>
    /// <param name="_param">パラメータ</param>
    protected void FUNC_BUY(object _param)
    {
        GVSPItemPointMall param = GetParam<GVSPItemPointMall>();
        if (param == null) return;

        // Exchanges nothing itself: it posts command 0 under this row's m_nID with the POINT_MALL
        // entry as payload, and both confirmation dialogs lead here.
        PostCommand((int)m_nID, 0, param.POINT_MALL);
    }

    protected bool FUNC_BTN_BUY(int _type, object _param)
    {
        // Only command type 0, the press, is handled. It returns true to mark the command
        // consumed, even when the parameter is missing; other types return false.
        if (_type == 0)
        {
            //確認出す
            GVSPItemPointMall param = GetParam<GVSPItemPointMall>();
            if (param == null) return true;

            string strName = DefsReward.GetRewardName(param.POINT_MALL.REWARD.TYPE, param.POINT_MALL.REWARD.ID, false);
            E_SYS_MES eSys = E_SYS_MES.INVALID;
            int nPoint = 0;
            int nNext = 0;
            // The mall type picks the confirmation message and the balance; the default case
            // leaves the message INVALID and both numbers at 0.
            switch (param.POINT_MALL.MALL_TYPE)
            {
                case E_EVENT_POINT_MALL_TYPE.MILEAGE:
                    eSys = E_SYS_MES.Dispenser_MSG_POINTMALL_05;
                    nPoint = MgrGVPlayer.STATUS.MILEAGE;
                    nNext = MgrGVPlayer.STATUS.MILEAGE - param.POINT_MALL.REWARD.PRICE;
                    break;

                case E_EVENT_POINT_MALL_TYPE.SALVAGE:
                case E_EVENT_POINT_MALL_TYPE.SALVAGE_LIMITED:
                    eSys = E_SYS_MES.SeaSearch_MSG_SEASEARCH_STORE_MESSAGE_2;
                    nPoint = MgrGVPlayer.STATUS.SALVAGE_PT;
                    nNext = MgrGVPlayer.STATUS.SALVAGE_PT - param.POINT_MALL.REWARD.PRICE;
                    break;

                default:
                    break;
            }
            // Floors the balance-after value at zero. For example, 1000 mileage at price 300 gives
            // 700, while 200 at price 300 gives -100, which Clamp raises to the minimum of 0.
            nNext = Mathf.Clamp(nNext, 0, nNext);

            // Message arguments in order: price, reward name, quantity, current balance, and
            // balance after the exchange.
            string strMes = MgrGVFix.GetMes(eSys, param.POINT_MALL.REWARD.PRICE, strName, param.POINT_MALL.REWARD.NUM, nPoint, nNext);

            WndParamYesNo cInfo = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, strMes, DefsCol.UI);
            // FUNC_BUY is passed as this dialog's yes callback, so the exchange command is posted
            // only after the player confirms.
            GVWndYesNo.Create(cInfo, new WndYesNo.YesNoCallBack(FUNC_BUY), null, false, true);
            
            return true;
        }
        return false;
    }

    /// <summary>
    /// 作戦部用購入確認ダイアログ表示
    /// </summary>
    /// <param name="_type">タイプ</param>
    /// <param name="_param">パラメータ</param>
    /// <returns>処理したかどうか</returns>
    protected bool FUNC_BTN_GUILD_BOSS_BUY(int _type, object _param)
    {
        if (_type == 0)
        {
            //確認出す
            GVSPItemPointMall param = GetParam<GVSPItemPointMall>();
            if (param == null) return true;

            string strName = DefsReward.GetRewardName(param.POINT_MALL.REWARD.TYPE, param.POINT_MALL.REWARD.ID, false);
            // Same balance-after calculation as FUNC_BTN_BUY, using BOSS_PIECE: 50 pieces at price
            // 80 show 0, not -30.
            int nNext = MgrGVPlayer.GUILD_BOSS.BOSS_PIECE - param.POINT_MALL.REWARD.PRICE;
            nNext = Mathf.Clamp(nNext, 0, nNext);

            string strMes = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_SHOP_EXCHANGE_CONFIRM, param.POINT_MALL.REWARD.PRICE, strName, param.POINT_MALL.REWARD.NUM, MgrGVPlayer.GUILD_BOSS.BOSS_PIECE, nNext);

            WndParamYesNo cInfo = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, strMes, DefsCol.UI);
            // Both shops post the same command through FUNC_BUY, carrying only the POINT_MALL
            // entry.
            GVWndYesNo.Create(cInfo, new WndYesNo.YesNoCallBack(FUNC_BUY), null, false, true);

            return true;
        }
        return false;
    }
}
