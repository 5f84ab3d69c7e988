/*
 * Builds the jewel shop panel. OnCreate turns each entry of the player's payment shop-jewel array
 * into a disabled GVSPItemShop, wraps the list in a grid parameter and creates a GVChildGridShop
 * child at (12, 21). When the player status reports a first charge, it also adds a red label. When
 * a jewel bonus limit is set, it adds a label showing the remaining bonus count. It then hands off
 * to the base OnCreate.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVWndShopJewel : WndBase
{
	private List<GVSPItemShop>	m_arList;
	/// <summary>
	/// Assigned by the field initializer, so each window object draws its own grid child ID when
	/// constructed.
	/// </summary>
	private	int	ID_GRID_SHOP_ITEM_LIST	= MgrWnd.GetNewWindowID();

	public GVWndShopJewel()
	{
	}

	private static int DEF_COLS  = 2;
	private static int DEF_ROWS  = 3;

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
		MgrWnd.FindDestroy(ID_GRID_SHOP_ITEM_LIST);

		m_arList = GetFixItemShopJewelList();
		// With no shop entries, OnCreate returns here, so no grid or labels are built and
		// base.OnCreate is never reached.
		if( m_arList.Count == 0){
			return;
		}
		
		// Five entries over two columns gives ceil(2.5) = 3 rows. Any smaller result is raised to
		// DEF_ROWS, so the grid never gets fewer than 3 rows.
		int rows = Mathf.CeilToInt((float)m_arList.Count / (float)DEF_COLS);
		rows = rows < DEF_ROWS ? DEF_ROWS : rows;

		GVSPGridShop param_grid = new GVSPGridShop(DEF_COLS, DEF_COLS, DEF_ROWS, rows, m_arList);
		param_grid.SetSliderBar(false);
		
		int x = 0 + 12;
		int y = 0 + 21;
		
		if (MgrGVPlayer.STATUS.IsFirstCharge())
		{
			string str = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_NEW_PLAYER_JEWEL_CP_SHOP_1);
			InfoWndLbl info_lbl = new InfoWndLbl(str, DefsCol.UI_RED, 40, 369, MgrSystem.FS_W18, this);
			WndLbl.CreateFunc(info_lbl);
		}

		GVChildGridShop cshop = MgrWnd.Find(ID_GRID_SHOP_ITEM_LIST) as GVChildGridShop;
		if( cshop == null){
			MgrWnd.CreateWindow<GVChildGridShop>(new InfoWnd(ID_GRID_SHOP_ITEM_LIST,
			                                                 x,
			                                                 y,
			                                                 GVChildGridShop.CalcWidth(DEF_COLS, DEF_ROWS, DEF_ROWS),
			                                                 GVChildGridShop.CalcHeight(DEF_ROWS, DEF_COLS, DEF_COLS),
			                                                 this){
				                                                 PARAM = param_grid
			});
		}else{
			cshop.Refresh(m_arList);
		}

		if( MgrGVPlayer.PAYMENT.m_nJewelBonusLimit > 0 ){
			// For example, a limit of 5 with 2 used leaves 3, drawn in blue. A remainder of 0 or
			// less is drawn in red.
			int remain = MgrGVPlayer.PAYMENT.m_nJewelBonusLimit - MgrGVPlayer.PAYMENT.m_nJewelBonusCnt;
			string str = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_JEWELBOUNUS_TIME, remain);
			Color col = remain > 0 ? DefsCol.UI_BLUE : DefsCol.UI_RED;
			int x_lbl = 27;
			// Anchored 55 pixels above the fixed 449-pixel window height, so at y = 394.
			int y_lbl = CalcHeight() - 55;
			WndLbl.CreateFunc(new InfoWndLbl(MgrWnd.GetNewWindowID(), str, col, x_lbl, y_lbl, MgrSystem.FS_W16, this));
		}

		base.OnCreate();
	}

	public static int CalcWidth()
	{
		return 959;
	}

	public static int CalcHeight()
	{
		return 449;
	}

	protected List<GVSPItemShop>	GetFixItemShopJewelList(){
		List<GVSPItemShop>	param_list = new List<GVSPItemShop>();
		
		foreach(S_INFO_SHOP_JEWEL info in MgrGVPlayer.PAYMENT.SHOP_JEWEL_ARRAY){
			GVSPItemShop param = new GVSPItemShop (info);
			// Every jewel entry is passed to the grid with SetEnable(false).
			param.SetEnable(false);
			param_list.Add(param);
		}

		return param_list;
	}


}
