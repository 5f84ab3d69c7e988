/*
 * Shows the guild boss shop: an explanation label, a framed label with the current boss piece
 * count, and a grid of shop entries for the player's current guild boss event. MakeParts destroys
 * and recreates every part, and OnCreate, Rebuild and the purchase confirmation all go through it,
 * so each redraw reads fresh data. When the grid reports type 11 with an entry, a GUILD_BOSS_BUY
 * request is sent. Its callback updates player status and the boss piece count, then opens a
 * confirmation dialog, and closing that dialog rebuilds the window.
 */
using UnityEngine;

public class GVWndGuildBossShop : WndBase
{
    private const int X_EXP     = 28;
    private const int X_FRAME   = 539;
    private const int X_POINT   = 15;
    private const int X_GRID    = 28;
    private const int Y_EXP     = 26;
    private const int Y_FRAME   = 61;
    private const int Y_POINT   = 7;
    private const int Y_GRID    = 109;

    private const int W_FRAME   = 283;
    private const int H_FRAME   = 34;

    private int ID_LBL_EXP      = MgrWnd.GetNewWindowID();
    private int ID_WND_FRAME    = MgrWnd.GetNewWindowID();
    private int ID_LBL_POINT    = MgrWnd.GetNewWindowID();
    private int ID_CHILD_GRID   = MgrWnd.GetNewWindowID();

    public GVWndGuildBossShop() : base() { }

    private static int DEF_COLS = 3;
    private static int DEF_ROWS = 2;
    
    public void Start()
    { base.Start(); }

    public void Update()
    { }

    public override void OnCreate()
    {
        MakeParts();

        base.OnCreate();
    }

    public override void Rebuild()
    {
        MakeParts();

        base.Rebuild();
    }

	public static int CalcWidth()
	{
		return 951;
	}

	public static int CalcHeight()
	{
		return 430;
	}

    protected void MakeParts()
    {
        // Each part is destroyed before it is recreated, so repeated rebuilds do not leave
        // duplicate windows under the same IDs.
        MgrWnd.FindDestroy(ID_CHILD_GRID);
        MgrWnd.FindDestroy(ID_LBL_EXP);
        MgrWnd.FindDestroy(ID_WND_FRAME);
        MgrWnd.FindDestroy(ID_LBL_POINT);

        string mes        = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_SHOP_EXPLAIN);
        InfoWndLbl exp    = new InfoWndLbl(ID_LBL_EXP, mes, DefsCol.UI, X_EXP, Y_EXP, MgrSystem.FS_W16, this);
        WndLbl l          = (WndLbl)WndLbl.CreateFunc(exp);

        InfoWnd frame   = new InfoWnd(ID_WND_FRAME, MgrWnd.Inst.ATLAS, MgrWnd.PATH_FRAME_SELITEM_BASE, X_FRAME, Y_FRAME, W_FRAME, H_FRAME, this, null, null);
        WndBase frame_w = MgrWnd.CreateWindow<WndBase>(frame);

        string mes2      = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_SHOP_BOSS_PIECE, MgrGVPlayer.GUILD_BOSS.BOSS_PIECE);
        // The point label's parent is frame_w, so X_POINT and Y_POINT are offsets inside the
        // frame, not inside this window.
        InfoWndLbl point = new InfoWndLbl(ID_LBL_POINT, mes2, DefsCol.UI, X_POINT, Y_POINT, MgrSystem.FS_W16, frame_w);
        WndLbl l2        = (WndLbl)WndLbl.CreateFunc(point);

        // POINT_MALL 情報の作成
        System.Collections.Generic.List<S_INFO_POINT_MALL> ar_point_mall = new System.Collections.Generic.List<S_INFO_POINT_MALL>();
        S_FIX_ARRAY_GUILD_BOSS_SHOP arShop = MgrGVFix.GetArrayGuildBossShop();
        // Only shop rows whose EVENT_ID matches the player's current guild boss event are listed;
        // if none match, the grid holds only blank padding cells.
        foreach (S_FIX_GUILD_BOSS_SHOP shop in arShop)
        {
            if (shop.EVENT_ID == MgrGVPlayer.GUILD_BOSS.EVENT_ID)
            {
                S_INFO_POINT_MALL pointmall = new S_INFO_POINT_MALL(0, shop.EVENT_ID, shop.ID,
                                                                    E_EVENT_POINT_MALL_TYPE.INVALID,
                                                                    S_INFO_POINT_MALL.E_POINT_TYPE.GUILD_BOSS);
                pointmall.REWARD.SetParam(shop.ITEM_TYPE, shop.ITEM_ID, shop.ITEM_NUM, shop.COST, 0, 0);
                ar_point_mall.Add(pointmall);
            }
        }

        // グリッドの列数などを求める
		int rows = Mathf.CeilToInt((float)ar_point_mall.Count / (float)DEF_COLS);
        rows = DEF_ROWS > rows ? DEF_ROWS : rows;

		// Pads the list with blank entries up to DEF_COLS * DEF_ROWS, so 4 entries gain 2 blanks
		// and the 3x2 visible area is always full.
		for (int i = ar_point_mall.Count; i < DEF_COLS * DEF_ROWS; i++)
		{
			S_INFO_POINT_MALL pointmall = new S_INFO_POINT_MALL(0, 0, 0, E_EVENT_POINT_MALL_TYPE.INVALID,
																S_INFO_POINT_MALL.E_POINT_TYPE.GUILD_BOSS);
			ar_point_mall.Add(pointmall);
		}

		//２個にしか表示されてないと、横の表示ズレとスクロールバーができてしまうのでから埋めする
		int free = ar_point_mall.Count % 3;
		int arc = free == 0 ? 0 : DEF_COLS - free;
		for (int i = 0; i < arc; i++)
		{
			S_INFO_POINT_MALL pointmall = new S_INFO_POINT_MALL(0, 0, 0, E_EVENT_POINT_MALL_TYPE.INVALID,
																S_INFO_POINT_MALL.E_POINT_TYPE.GUILD_BOSS);
			ar_point_mall.Add(pointmall);
		}

        // グリッドの作成
        int grid_x = X_GRID;
        int grid_y = Y_GRID;
        // When rows exceeds DEF_ROWS, the width gains room for a vertical scrollbar. DEF_COLS is
        // passed for both column arguments, so no horizontal scrollbar height is added.
        int grid_width  = GVChildGridPointMall.CalcWidth(DEF_COLS, DEF_ROWS, rows);
		int grid_height = GVChildGridPointMall.CalcHeight(DEF_ROWS, DEF_COLS, DEF_COLS);
        InfoWnd grid     = new InfoWnd(ID_CHILD_GRID, grid_x, grid_y, grid_width, grid_height, this);
        GVSPGridPointMall param = new GVSPGridPointMall(DEF_COLS, DEF_COLS, DEF_ROWS, rows, ar_point_mall);
        grid.PARAM       = param;
        MgrWnd.CreateWindow<GVChildGridPointMall>(grid);

        GVWndFooter footer = MgrWnd.Find((int)E_USER_CTRL.WND_FOOTER) as GVWndFooter;
        footer.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_GUIDE_EXCHANGE));

        // The handler is registered after the grid is created, and again on every rebuild.
        RegCommand(ID_CHILD_GRID, FUNC_CHILD_GRID);
	}

    protected virtual bool FUNC_CHILD_GRID(int _type, object _param)
    {
        if (_type == 11)
        {
            S_INFO_POINT_MALL rPointMall = _param as S_INFO_POINT_MALL;
            // A type 11 command whose parameter is not an S_INFO_POINT_MALL is treated as handled,
            // and nothing is sent.
            if (null == rPointMall)
            {
                return true;
            }

			Send(rPointMall);
			return true;
        }
        return false;
    }

	protected void Send(S_INFO_POINT_MALL rPointMall)
	{
		if (null == rPointMall)
		{
			return;
		}

		// Entries with a zero CAMPAIGN_ID or INDEX are ignored without sending anything.
		if (0 == rPointMall.CAMPAIGN_ID || 0 == rPointMall.INDEX)
		{
			return;
		}

		S_SEND_GUILD_BOSS_BUY_DATA data = new S_SEND_GUILD_BOSS_BUY_DATA();
		data.ITEM_ID = rPointMall.INDEX;

		// The response callback is registered before the request is sent, so the reply is routed
		// to CB_GUILD_BOSS_BUY_S.
		MgrGVProtcol.RegCallBack(E_PROTO.GUILD_BOSS_BUY, CB_GUILD_BOSS_BUY_S, null);
		MgrGVProtcol.Send(E_PROTO.GUILD_BOSS_BUY, data);
	}

	protected bool CB_GUILD_BOSS_BUY_S(E_PROTO _proto, object _param)
	{
		S_RECV_GUILD_BOSS_BUY_DATA data = _param as S_RECV_GUILD_BOSS_BUY_DATA;

        // Player status and the boss piece count are updated before the dialog opens, so the
        // rebuild it triggers shows the new balance.
        MgrGVPlayer.STATUS.Init(data.GET_PLAYER());
        GVWndPlayerStatus.NotifyUpdate();

		MgrGVPlayer.GUILD_BOSS.SetBossPiece(data.BOSS_PIECE_NUM);

        string mes = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_POINTMALL_09);
        WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, mes, DefsCol.UI);
        // FUNC_CONFIRM is passed for both dialog callbacks, so either way of closing the dialog
        // rebuilds the shop.
        GVWndYesNo.Create(param, FUNC_CONFIRM, FUNC_CONFIRM, false, true);
		return true;
	}

	protected void FUNC_CONFIRM(object _param)
	{
        Rebuild();
	}
};
