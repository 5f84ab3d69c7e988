/*
 * Shows what a shop product contains when it is an item pack: a centred title flanked by two
 * icons, buy and return buttons, and a two-by-two grid of the pack's rewards. OnCreate reads the
 * product ID from the window parameter before anything else, because both the title and
 * GetFilteredList look it up. The rewards come from a chain of lookups: shop entry, then item,
 * then pack via the item's POWER. Buy and return presses are forwarded to the parent as E_COM
 * commands, and Rebuild recreates only the reward grid.
 */
using UnityEngine;
using System.Collections.Generic;


public class GVWndItemPackDetail : WndBase
{
	const int DEF_COLS = 2;
	const int DEF_ROWS = 2;
	const int MAX_PAGE_VIEW_NUM		= 20;

	int ID_GRID_ITEMPACK_LIST		= MgrWnd.GetNewWindowID();
	
	int ID_BTN_BUY					= MgrWnd.GetNewWindowID();
	int ID_BTN_CLOSE				= MgrWnd.GetNewWindowID();

	/// <summary>
	/// Vertical positions of the side icons and the title; MARGIN_W is the gap between the title
	/// text and each icon.
	/// </summary>
	const int WING_Y = 37;
	const int TITLE_Y = 35;
	const int MARGIN_W = 24;

	const int LIST_X 				= 28;
	const int LIST_Y 				= 108;

	/// <summary>
	/// Refilled by MakeItemPackList; FUNC_CHILD_GRID reads each entry's CHECK flag.
	/// </summary>
	List<GVSPItemItemPackDetail> m_arList;
	/// <summary>
	/// Shop product ID from the window parameter; GetFilteredList depends on it, so it must be set
	/// before the list is built.
	/// </summary>
	int m_nProductID;

	public enum E_COM{
		INVALID = 22,
		CLOSE,
		BUY,
	};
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
		GVWPItemPackDetail wp = GetParam<GVWPItemPackDetail>();
		m_nProductID = wp.ITEM_ID;
		
		//表題表示
		int fontSize = MgrSystem.FS_W24;
		S_FIX_ITEM_SHOP_ITEM itemShopItem = MgrGVFix.FindDataItemShopItem(m_nProductID);
		// If the shop entry or its item is missing, no title or icons are drawn, but the buttons
		// and the list are still created.
		if(itemShopItem != null)
		{
			S_FIX_ITEM item = MgrGVFix.FindDataItem(itemShopItem.ITEM_ID);
			if(item != null)
			{
				string str = item.NAME;
				int x2 = (int)MgrWnd.CalcTextSize(str, fontSize).x;
				// Centres the text: with width 911 and text width 200, x1 = 455 - 100 = 355, the
				// right icon lands at 355+200+24 = 579 and the left one ends 24 before 355.
				int x1 = (int)((float)CalcWidth()/2F)-(int)((float)x2/2F);
				InfoWndLbl il = new InfoWndLbl( str, DefsCol.UI, x1, TITLE_Y, fontSize, this );
				MgrWnd.CreateLbl( il );
				
				// A sprite info at the origin is built only to read icon 58's width, so the left
				// icon can be placed to end MARGIN_W before the text.
				IWIconSpr gspL = new IWIconSpr(58, 0, 0, this);
				int w = gspL.WIDTH;
				IWIconSpr spL = new IWIconSpr( 58, x1-w-MARGIN_W, WING_Y, this );
				MgrWnd.CreateSpr( spL );
				IWIconSpr spR = new IWIconSpr( 59, x1+x2+MARGIN_W, WING_Y, this );
				MgrWnd.CreateSpr( spR );
				
			}
		}
		
		
		
		MakeParts();
		MakeItemPackList();
		
		RegCommand( ID_GRID_ITEMPACK_LIST, FUNC_CHILD_GRID );
		RegCommand( ID_BTN_BUY, FUNC_BTN_BUY );
		RegCommand( ID_BTN_CLOSE, FUNC_BTN_CLOSE );



		base.OnCreate();
	}
	//--------------------------------------------
	// 再生成
	//--------------------------------------------
	public override void Rebuild()
	{
		// Only the grid is rebuilt; title, icons and buttons created in OnCreate stay as they are.
		InitListAndPageBtns();
		base.Rebuild();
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

	//-----------------------------------------------------
	// 確認
	//-----------------------------------------------------
	protected void FUNC_BTN_CONFIRM(object _param)
	{
	}
	//-----------------------------------------------------
	//アイテムパックのGrid処理
	//-----------------------------------------------------
	protected bool FUNC_CHILD_GRID(int _type, object _param)
	{
		if( _type == 11 )
		{
			// On type 11 the IDs of entries whose CHECK is set are collected and the command
			// counts as handled.
			List<int> listReward = new List<int>();
			foreach( GVSPItemItemPackDetail data in m_arList )
			{
				if( !data.CHECK )
					continue;
				listReward.Add( (int)(data.ID) );
			}
			return true;
		}
		return false;
	}
	//-----------------------------------------------------
	
	protected bool FUNC_BTN_BUY( int _type, object _param )
	{
		if( _type == 0 ) // 購入
		{
			// BUY is 24 in E_COM; the parameter is forwarded unchanged.
			PostCommand( ID, (int)E_COM.BUY, _param );
			return true;
		}
		return false;
	}
	
	//-----------------------------------------------------
	protected bool FUNC_BTN_CLOSE( int _type, object _param )
	{
		if( _type == 0 ) // 戻る
		{
			PostCommand( ID, (int)E_COM.CLOSE, _param );
			return true;
		}
		return false;
	}
	//-----------------------------------------------------
	// パーツを作る
	//-----------------------------------------------------
	protected void MakeParts()
	{
		// 購入
		string str = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_PURCHASE);
		// The buy button's position comes from the window size, and its size is fixed at 188 by
		// 55.
		int x = GVWndComBtn.ComX( CalcWidth(), 7, 0 );
		int y = GVWndComBtn.ComY( CalcHeight() );
		InfoWnd info01 = new InfoWnd( ID_BTN_BUY, x, y, 0, 0, this );
		GVWPComBtn wp01 = new GVWPComBtn( E_SYS_BTN.GENERIC_DECO, str );
		wp01.SetSize( 188, 55 );
		info01.PARAM = wp01;
		GVWndComBtn.CreateFunc( info01 );
		
		// 戻る
		int x1 = 788;
		// The return button uses fixed coordinates and a fixed 142 by 50 size, not values derived
		// from CalcWidth.
		int y1 = -49;
		int w = 142;
		int h = 50;

		str = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_RETURN_HOME);
		InfoWnd info = new InfoWnd( ID_BTN_CLOSE, x1, y1, 0, 0, this );
		GVWPComBtn wp = new GVWPComBtn( E_SYS_BTN.GENERIC_CIR, str );
		wp.SetSize( w, h );
		info.PARAM = wp;
		GVWndComBtn.CreateFunc( info );
	}
	//-----------------------------------------------------
	// Wnd為再初期化
	//-----------------------------------------------------
	protected void InitListAndPageBtns()
	{
		MakeItemPackList();
	}
	
	
	
	//-----------------------------------------------------
	// リストを作る
	//-----------------------------------------------------
	protected void MakeItemPackList()
	{
		MgrWnd.FindDestroy( ID_GRID_ITEMPACK_LIST );
		m_arList = GetFilteredList();
		// The four padded entries give 2 rows; 7 rewards give ceil(7/2)=4.
		int nRow = Mathf.CeilToInt( ( (float)(m_arList.Count) / (float)(DEF_COLS) ) );
		if( nRow < DEF_ROWS )
			nRow = DEF_ROWS;
		GVSPGridItemPackDetail sp = new GVSPGridItemPackDetail( DEF_COLS, DEF_COLS, DEF_ROWS, nRow, m_arList );
		sp.SetSliderBar( true );
		GVChildGridItemPackDetail child = MgrWnd.Find(ID_GRID_ITEMPACK_LIST) as GVChildGridItemPackDetail;
		if( child == null )
		{
			int x = LIST_X;
			int y = LIST_Y;
			// Width and height are both computed from the fixed DEF_ROWS, not from nRow.
			MgrWnd.CreateWindow<GVChildGridItemPackDetail>( new InfoWnd( ID_GRID_ITEMPACK_LIST, x, y, GVChildGridItemPackDetail.CalcWidth( DEF_COLS, DEF_ROWS, DEF_ROWS ), GVChildGridItemPackDetail.CalcHeight( DEF_ROWS, DEF_COLS, DEF_COLS ), this ){ PARAM = sp } );
		}
		else
		{
			child.Refresh( m_arList );
		}
	}
	//-----------------------------------------------------
	// リストアイテム全取得
	//-----------------------------------------------------
	protected List<GVSPItemItemPackDetail> GetFilteredList()
	{
		List<GVSPItemItemPackDetail> list = new List<GVSPItemItemPackDetail>();

		int nShift = 0;
		S_FIX_ITEM item = null;
		S_FIX_ITEM_SHOP_ITEM itemShopItem = MgrGVFix.FindDataItemShopItem(m_nProductID);
		if(itemShopItem != null)
		{
			item = MgrGVFix.FindDataItem(itemShopItem.ITEM_ID);
			// Only PACK-category items continue, with the pack ID taken from POWER; otherwise the
			// list holds only the four blanks.
			if(item != null && item.CATEGORY == (int)E_ITEM_KIND.PACK)
			{
				int nPackID = item.POWER;
				S_FIX_ITEM_PACK pack = MgrGVFix.FindDataItemPack(nPackID);
				if(pack != null)
				{
					List<S_INFO_REWARD> infoRewardList = MgrGVFix.GetArrayItemPack().GetRewardArrayByPackID(nPackID);
					foreach( S_INFO_REWARD infoReward in infoRewardList )
					{
						Debug.Log("ItemID:"+infoReward.ID);

						// The index passed is 1-based: the first reward gets 1, the second 2. Each
						// reward entry is created disabled.
						GVSPItemItemPackDetail item2 = new GVSPItemItemPackDetail(infoReward, nShift+1, GVSPItemItemPackDetail.E_FLAG.ITEMPACK);
						item2.SetEnable(false);
						list.Add( item2 );
						nShift++;
					}
				}
			}
		}
		
		// Pads with disabled blanks up to four entries; three rewards get one blank.
		int c = DEF_COLS * DEF_ROWS;
		if( list.Count < c )
		{
			for( int i = list.Count; i < c; ++i )
			{
				GVSPItemItemPackDetail sp = new GVSPItemItemPackDetail(0);
				sp.SetEnable(false);
				list.Add(sp);
			}
		}
		return list;
	}

}
