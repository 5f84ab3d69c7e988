/*
 * Shows a two-column grid of the player's event items with a close button. OnCreate gathers the
 * items through GetItemList and places the button. It then either creates the grid child window or
 * refreshes an existing one with the new list. Button presses and ManualRefresh both become
 * commands posted back to this window's own ID.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVWndEventItem : WndBase
{
	public enum E_COM
	{
		/// <summary>
		/// CLOSE and REFRESH follow INVALID, so they take the values 23 and 24.
		/// </summary>
		INVALID = 22,
		CLOSE,
		REFRESH,
	}
	
	private List<GVSPItemItem> m_arList;
	
	private int ID_BTN_CLOSE			= MgrWnd.GetNewWindowID();
	private int ID_GRID_ITEM_ITEM_LIST	= MgrWnd.GetNewWindowID();
	
	public GVWndEventItem()
	{
	}
	
	private static int DEF_COLS = 2;
	private static int DEF_ROWS = 3;
	
	//---------------------------------------------------------------//
	public void Start()		{	base.Start();	}
	public void Update()	{	base.Update();	}
	
	public override void OnCreate()
	{
		m_arList = GetItemList();
		
		int fixX	= 813;
		int fixY	= -45;
		
		string strName = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_RETURN);
		GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_CLOSE, fixX, fixY, 0, 0, this) { PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_CIR, strName) }  );
		RegCommand(ID_BTN_CLOSE, new CmdTable(FUNC_BTN_CLOSE));
		
		// The row count is the item count divided by two and rounded up, with a minimum of three.
		// For example, seven items give ceil(3.5) = 4 rows.
		int rows = Mathf.CeilToInt((float)m_arList.Count / (float)DEF_COLS);
		rows = (rows < DEF_ROWS) ? DEF_ROWS : rows;
		GVSPGridItem spGridItem = new GVSPGridItem(DEF_COLS, DEF_COLS, DEF_ROWS, rows, 5, m_arList);
		spGridItem.SetSliderBar(true);
		
		// If a grid with this ID already exists, only its contents are swapped instead of a new
		// child window being created.
		GVChildGridItem wndGrid = MgrWnd.Find(ID_GRID_ITEM_ITEM_LIST) as GVChildGridItem;
		if (wndGrid == null)
		{
			int fixChildX = 28;
			int fixChildY = 37;
			MgrWnd.CreateWindow<GVChildGridItem>(new InfoWnd(ID_GRID_ITEM_ITEM_LIST, fixChildX, fixChildY, GVChildGridItem.CalcWidth(DEF_COLS, DEF_ROWS, rows, 5), GVChildGridItem.CalcHeight(DEF_ROWS, DEF_COLS, DEF_COLS, 5), this) { PARAM = spGridItem } );
		}
		else
		{
			wndGrid.Refresh(m_arList);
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
	
	public void ManualRefresh()
	{
		PostCommand(ID, (int)E_COM.REFRESH, null);
	}
	
	//---------------------------------------------------------------//
	protected bool FUNC_BTN_CLOSE(int _type, object _param)
	{
		if (_type == 0)
		{
			PostCommand(ID, (int)E_COM.CLOSE, _param);
			return true;
		}
		
		return false;
	}
	
	protected List<GVSPItemItem> GetItemList()
	{
		List<GVSPItemItem> list = new List<GVSPItemItem>();
		
		// Items are grouped in this order, DRIVE_FULL before DRIVE_ONE. Within a group they keep
		// the player's inventory order, and items with no fixed data are dropped.
		E_ITEM_ID[] arOrder = new E_ITEM_ID[] { E_ITEM_ID.DRIVE_FULL, E_ITEM_ID.DRIVE_ONE };
		foreach (E_ITEM_ID eItemID in arOrder)
		{
			Debug.Log(eItemID);
			for (int i = 0; i < MgrGVPlayer.ITEM_LIST.ITEM_ARRAY.Count; i++)
			{
				S_INFO_ITEM infoItem = MgrGVPlayer.ITEM_LIST.ITEM_ARRAY[i];
				
				if (infoItem.ID != (int)eItemID)									continue;
				
				S_FIX_ITEM fixItem = MgrGVFix.FindDataItem(infoItem.ID);
				if (fixItem == null)												continue;
				
				GVSPItemItem spItem = new GVSPItemItem(infoItem, 5);
				list.Add(spItem);
			}
		}
		
		// Pads the list with disabled blank slots up to six, so the first three rows are always
		// filled.
		for (int i = list.Count; i < DEF_COLS * DEF_ROWS; ++i)
		{
			GVSPItemItem spItem = new GVSPItemItem(5);
			spItem.SetEnable(false);
			
			list.Add(spItem);
		}
		
		return list;
	}
}
