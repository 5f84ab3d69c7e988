/*
 * Shows the player's ship parts in a two-column grid in ITEM_PARTS mode, built once in OnCreate.
 * GetShipPartsList gives each upgraded part its own entry and stacks parts without upgrades into
 * one entry per FIX_ID, counted with AddNum. The returned list puts upgraded entries first, then
 * stacked entries, then blank padding.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVWndItemShipParts : WndBase
{
	const int DEF_COLS = 2;
	const int DEF_ROWS = 3;
	
	int ID_GRID_SHIP_PARTS_LIST		= MgrWnd.GetNewWindowID();
	
	List<GVSPItemShipPart> m_arList;

	//--------------------------------------------
	// System(Monobehavior)
	//--------------------------------------------
	public void Start()
	{
		base.Start();
	}
	public void Update()
	{
		base.Update();
	}
	//--------------------------------------------
	// 生成/破棄
	//--------------------------------------------
	public override void OnCreate()
	{
		MgrWnd.FindDestroy( ID_GRID_SHIP_PARTS_LIST );
		m_arList = GetShipPartsList();
		
		int nRow = Mathf.CeilToInt( ( (float)(m_arList.Count) / (float)(DEF_COLS) ) );
		if( nRow < DEF_ROWS )
			nRow = DEF_ROWS;
			
		GVSPGridShipPart sp = new GVSPGridShipPart( DEF_COLS, DEF_COLS, DEF_ROWS, nRow, m_arList );
		// ITEM_PARTS mode is set on the grid here and on every entry in GetShipPartsList.
		sp.MODE = GVChildGridShipPart.E_MODE.ITEM_PARTS;
		GVChildGridShipPart child = MgrWnd.Find(ID_GRID_SHIP_PARTS_LIST) as GVChildGridShipPart;
		if( child == null )
		{
			int x = 28;
			int y = 20+17;
			int w = GVChildGridShipPart.CalcWidth( DEF_COLS, DEF_ROWS, nRow, GVChildGridShipPart.E_MODE.ITEM_PARTS );
			int h = GVChildGridShipPart.CalcHeight( DEF_ROWS, DEF_COLS, DEF_COLS, GVChildGridShipPart.E_MODE.ITEM_PARTS );
			MgrWnd.CreateWindow<GVChildGridShipPart>( new InfoWnd( ID_GRID_SHIP_PARTS_LIST, x, y, w, h, this ){ PARAM = sp } );
		}
		else
		{
			child.Refresh( m_arList );
		}

		base.OnCreate();
	}
	//--------------------------------------------
	// 計算後の巾
	//--------------------------------------------
	public static int CalcWidth()
	{
		return 911;
	}
	//--------------------------------------------
	// 計算後の高さ
	//--------------------------------------------
	public static int CalcHeight()
	{
		return 430;
	}
	// リストアイテム全取得
	protected List<GVSPItemShipPart> GetShipPartsList()
	{
		List<GVSPItemShipPart> list = new List<GVSPItemShipPart>();
		// changlist holds the stacked entries for parts without upgrades, at most one per FIX_ID;
		// list holds each upgraded part separately.
		List<GVSPItemShipPart> changlist = new List<GVSPItemShipPart>();
		
		foreach( S_INFO_SHIP_PART _ShipParts in MgrGVPlayer.SHIP_PARTS_LIST.SHIP_PARTS_ARRAY )
		{
			if(_ShipParts == null) continue;
			//0は何もつけていない状態なのでパス
			if(_ShipParts.FIX_ID <= 0) continue;
			
			bool bCreate = true;
		
			if(changlist.Count != 0)
			{	
				foreach(GVSPItemShipPart _GVShipParts in changlist)
				{
					// A part without upgrades whose FIX_ID is already stacked only raises that
					// entry's count: three such parts with FIX_ID 5 yield one entry, with AddNum
					// called twice.
					if(_GVShipParts.FIX_ID == _ShipParts.FIX_ID && _ShipParts.UPGRADE_COUNT == 0 && _ShipParts.UPGRADE_COUNT == 0)
					{
						_GVShipParts.AddNum();
						bCreate = false;
					}
				}
			}
			
			if(bCreate == true)
			{
				// An upgraded part always gets its own entry, even when its FIX_ID is already
				// stacked.
				if(_ShipParts.UPGRADE_COUNT > 0 && _ShipParts.UPGRADE_COUNT > 0)
				{
					GVSPItemShipPart _GVShipPart = new GVSPItemShipPart(0, _ShipParts.FIX_ID, 0, _ShipParts.UPGRADE_BONUS, _ShipParts.UPGRADE_COUNT);
					_GVShipPart.MODE = GVChildGridShipPart.E_MODE.ITEM_PARTS;
					_GVShipPart.SetEnable(false);
					list.Add( _GVShipPart );
				}
				else
				{
					GVSPItemShipPart _GVShipPart = new GVSPItemShipPart(0, _ShipParts.FIX_ID, 0, _ShipParts.UPGRADE_BONUS, _ShipParts.UPGRADE_COUNT);
					_GVShipPart.MODE = GVChildGridShipPart.E_MODE.ITEM_PARTS;
					_GVShipPart.SetEnable(false);
					changlist.Add( _GVShipPart );
				}
			}
		}
		
		int c = DEF_COLS * DEF_ROWS;
		if( list.Count < c )
		{
			// The loop counts only upgraded entries but appends blanks to changlist: with 2
			// upgraded parts, 4 blanks follow the stacked entries.
			for( int i = list.Count; i < c; ++i )
			{
				GVSPItemShipPart sp = new GVSPItemShipPart(0, 0, 0, 0, 0);
				sp.SetEnable(false);
				sp.MODE = GVChildGridShipPart.E_MODE.ITEM_PARTS;
				changlist.Add(sp);
			}
		}
		
		// Upgraded entries come first, then the stacked ones and the padding.
		list.AddRange(changlist);
		return list;
	}
}
