/*
 * Shows one dug treasure with its name, owned count and trap count, and offers plunder, trap and
 * close buttons. Every label and button is built from a GVSPItemEventDigTreasure taken from this
 * window's parameter; without it the window gets neither labels nor buttons. The plunder and trap
 * handlers do not act themselves. They post PLUNDER or TRAP under this window's own ID, with the
 * same treasure data as the argument. Close shuts the modal directly.
 */
using UnityEngine;

public class GVWndEventDigTreasureAction : WndBase 
{
	public enum E_COM : int {
		/// <summary>
		/// Commands start at 22, after the codes WndBase itself sends (0-21), so they cannot clash.
		/// </summary>
		INVALID = 22,
		PLUNDER,
		TRAP,
		CLOSE,
	};

	// ↑親ウインドウの原点からの座標
	private const int X_LBL_HAVE	= 70;
	private const int X_LBL_TRAP	= 183;
	
	private const int X_BTN_TRAP	= 89;
	private const int X_BTN_PLUNDER	= X_BTN_TRAP;
	
	private const int Y_BTN_TRAP	= 98;
	private const int Y_BTN_PLUNDER	= 148;
	
	private const int W_BTN		= 162;
	private const int H_BTN		= 38;
	
	/// <summary>
	/// Evaluates to -66, which places the treasure title above the window's origin.
	/// </summary>
	private const int Y_LBL_TREASURE	= 0 - (38 + 28);
	private const int Y_LBL_HAVE		= 61;
	private const int Y_LBL_TRAP		= Y_LBL_HAVE;
	
	private int ID_BTN_PLUNDER	= MgrWnd.GetNewWindowID();
	private int ID_BTN_TRAP		= MgrWnd.GetNewWindowID();
	private int ID_BTN_CLOSE	= MgrWnd.GetNewWindowID();

	//---------------------------------------------------
	public GVWndEventDigTreasureAction()
	{
	}

	//---------------------------------------------------
	public void Start()
	{
		base.Start();
	}
	
	//---------------------------------------------------
	public void Update()
	{
		base.Update();
	}
	
	//---------------------------------------------------
	public override void OnCreate()
	{
		// ラベル
		MakeLabels();
		// ボタン作成
		MakeButtons();
		base.OnCreate();
	}

	//---------------------------------------------------
	public static int CalcWidth()
	{
		return 343;
	}
	
	//---------------------------------------------------
	public static int CalcHeight()
	{
		return 203;
	}

	//---------------------------------------------------
	protected void MakeLabels()
	{
		// 情報取得
		GVSPItemEventDigTreasure info = GetParam<GVSPItemEventDigTreasure>();
		if (info == null) { return; }

		// 宝
		string treasureName = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_ADVEVENT_TRAP_DIALOG_TITLE,
												MgrGVPlayer.EVENT_DIG.GetNameStr(info.TREASURE_ID, false),
												MgrGVPlayer.EVENT_DIG.GetColorStr(info.TREASURE_ID, true));
		InfoWndLblC infoL1 = new InfoWndLblC(treasureName, DefsCol.UI, 0, Y_LBL_TREASURE, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(infoL1);

		// 所有数
		string haveStr = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_ADVEVENT_TRAP_DIALOG_NUM, info.TREASURE_NUM);
		InfoWndLbl infoL2 = new InfoWndLbl(haveStr, DefsCol.UI, X_LBL_HAVE, Y_LBL_HAVE, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(infoL2);
		
		// 罠数
		string trapStr = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_ADVEVENT_TRAP_DIALOG_BOMB, info.TRAP_NUM);
		InfoWndLbl infoL3 = new InfoWndLbl(trapStr, DefsCol.UI, X_LBL_TRAP, Y_LBL_TRAP, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(infoL3);
	}

	//---------------------------------------------------
	protected void MakeButtons()
	{
		// 情報取得
		GVSPItemEventDigTreasure info = GetParam<GVSPItemEventDigTreasure>();
		if (info == null) { return; }
	
		// 奪取ボタン
		GVWndIconLblBtn.CreateFunc(
					new IWBtnBtn(ID_BTN_PLUNDER,  
								 1,
								 X_BTN_PLUNDER, Y_BTN_PLUNDER,
								 W_BTN, H_BTN, this)
					{TITLE = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_ADVEVENT_STEAL_TREASURE_BUTTON)});

		// 罠ボタン
		GVWndIconLblBtn.CreateFunc(
					new IWBtnBtn(ID_BTN_TRAP,  
								 1,
								 X_BTN_TRAP, Y_BTN_TRAP,
								 W_BTN, H_BTN, this)
					{TITLE = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_ADVEVENT_SET_TRAP_BUTTON)});
		
		// 閉じるボタン
		int close_ofs = 21;
		int close_w = 57;
		int close_h = 60;
		int close_x = 0;
		int close_y = 0;
		IWBtnBtnR rbtn = new IWBtnBtnR(ID_BTN_CLOSE, close_ofs, close_x, close_y, close_w, close_h, this);
		MgrWnd.CreateBtn(rbtn);

		// 登録
		RegCommand(ID_BTN_PLUNDER, new CmdTable(FUNC_BTN_PLUNDER));
		RegCommand(ID_BTN_TRAP, new CmdTable(FUNC_BTN_TRAP));
		RegCommand(ID_BTN_CLOSE, new CmdTable(FUNC_BTN_CLOSE));
	}

	//---------------------------------------------------
	protected bool FUNC_BTN_PLUNDER(int nType, object rParam)
	{
		switch (nType)
		{
		case (int)E_COMMAND_TYPE.COMMAND:
			{
				GVSPItemEventDigTreasure trInfo = GetParam<GVSPItemEventDigTreasure>();
				// A missing parameter still returns true, so the press counts as handled but
				// nothing is posted.
				if (trInfo == null) { return true; }
			
				// 宝取得
				return PostCommand(ID, (int)E_COM.PLUNDER, trInfo);
			}
		}
		return false;
	}

	//---------------------------------------------------
	protected bool FUNC_BTN_TRAP(int nType, object rParam)
	{
		switch (nType)
		{
		case (int)E_COMMAND_TYPE.COMMAND:
			{
				GVSPItemEventDigTreasure trInfo = GetParam<GVSPItemEventDigTreasure>();
				if (trInfo == null) { return true; }
			
				// 罠設置
				return PostCommand(ID, (int)E_COM.TRAP, trInfo);
			}
		}
		return false;
	}

	//---------------------------------------------------
	protected bool FUNC_BTN_CLOSE(int nType, object rParam)
	{
		switch (nType)
		{
		case (int)E_COMMAND_TYPE.COMMAND:		// タッチ解放
			// Closes the modal directly instead of posting CLOSE, so E_COM.CLOSE is not sent from
			// this handler.
			MgrWnd.CloseModal(true);
			return true;
		}
		return false;
	}

}
