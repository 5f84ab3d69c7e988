/*
 * Shows a modal for the fleet's current point, as given by MgrGVPlayer.FLEET.POINT_ID. It lists
 * explorable ruin names as plain labels and discovered items as a one-column grid, with a close
 * button. OnCreate builds the title and ruin labels directly and hands the grid to
 * CreateDiscoverList. Both lists are read from MgrGVPlayer at creation. The only command handled
 * is the close button, which closes the modal.
 */
using UnityEngine;

// --------------------------------------------------
/// GVWndRuinDetail 
/// 発見した遺跡一覧UI.
// --------------------------------------------------
public class GVWndRuinDetail : WndBase
{
	public enum E_COM
	{
		INVALID =22,
		CLOSE,
	}
	
	// ウィンドウのID
	private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID (); 
	private int ID_GRID_ITEM_LIST = MgrWnd.GetNewWindowID (); 

	private const int RUIN_TITLE_X = 24;
	private const int RUIN_TITLE_Y = 24;
	
	private const int DISC_TITLE_X = 24;
	private const int DISC_TITLE_Y = 152;

	private const int RUIN_NAME_X = 24;
	private const int RUIN_NAME_Y = 47;
	/// <summary>
	/// Vertical step between consecutive ruin name labels.
	/// </summary>
	private const int RUIN_NAME_SPAN = 23;		// 間隔幅

	private const int DISC_NAME_X = 24;
	private const int DISC_NAME_Y = 178;
	
	private const int MAX_COL = 1;
	/// <summary>
	/// One column by six rows; CreateDiscoverList pads items up to MAX_ROW.
	/// </summary>
	private const int MAX_ROW = 6;

	void Start()
	{
	}

	void Update()
	{
		base.Update();
	}
	
	// --------------------------------------------------
	//! ウィンドウの高さと横のサイズを計算する.
	public static int CalcWidth() 
	{
		return 372;
	}
	public static int CalcHeight() 
	{
		return 442;
	}
	
	// WndBase ------------------------------------
	// インスタンス化された直後に呼ばれる関数(まだオブジェクト生成されていない)
	public override void OnCreate()
	{
		// 遺跡一覧
		{
			string strMes = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_DISCOVERED_RUINS );
			InfoWndLbl infoRuinTag = new InfoWndLbl ( strMes, DefsCol.UI,
			                                         RUIN_TITLE_X, RUIN_TITLE_Y,
			                                         MgrSystem.FS_W16, this);
			MgrWnd.CreateLbl(infoRuinTag);
			
			// 遺跡リスト
			int nPointID = MgrGVPlayer.FLEET.POINT_ID;
			//使用した順番が格納されている
			System.Collections.Generic.List<S_FIX_RUIN_BASE> 
				infoRuinList	= MgrGVPlayer.RUIN_LIST.GetEnableExploreList(nPointID, false);
			// Each name sits RUIN_NAME_SPAN below the previous one. For example, i = 0 is at y 47
			// and i = 5 at 47 + 23 * 5 = 162.
			for( int i = 0; i < infoRuinList.Count; ++i )
			{
				InfoWndLbl infoRuin = new InfoWndLbl ( infoRuinList[i].NAME, DefsCol.UI,
				                                      RUIN_NAME_X, RUIN_NAME_Y + RUIN_NAME_SPAN*i,
				                                      MgrSystem.FS_W16, this);
				MgrWnd.CreateLbl(infoRuin);
			}
		}
		
		// 発見一覧
		{
			string strMes = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_TROVE );
			InfoWndLbl infoRuinTag = new InfoWndLbl ( strMes, DefsCol.UI,
			                                         DISC_TITLE_X, DISC_TITLE_Y,
			                                         MgrSystem.FS_W16, this);
			MgrWnd.CreateLbl(infoRuinTag);
			
			int nPointID = MgrGVPlayer.FLEET.POINT_ID;
			CreateDiscoverList(nPointID);
		}


		// 閉じるボタン
		{
			// A 57 by 60 button from group 21, centered on the point nAddX, nAddY.
			int nGrp    = 21;
			int nWidth  = 57;
			int nHeight = 60;
			int nAddX = 0;
			int nAddY = 0;
			// Modal左上からのオフセット位置
			int nX = nAddX - nWidth/2;
			// Integer halving gives an offset of (-28, -30) for these sizes.
			int nY = nAddY - nHeight/2;
			IWBtnBtnR infoBtn = new IWBtnBtnR(ID_BTN_CLOSE, nGrp, nX, nY, nWidth, nHeight, this);
			MgrWnd.CreateBtn(infoBtn);
		}

		RegCommand(ID_BTN_CLOSE, new WndBase.CmdTable(FUNC_BTN_CLOSE));
		
		base.OnCreate();
	}
	
	// --------------------------------------------------
	//! ボタンを押された時の挙動.
	protected bool FUNC_BTN_CLOSE(int _type, object _param)
	{
		if(_type == (int)E_COMMAND_TYPE.COMMAND){
			// The modal is closed directly rather than by posting a command to a parent.
			MgrWnd.CloseModal (true);
			return true;
		}
		return false;	
	}	

	// --------------------------------------------------
	//! 発見一覧を作る.
	protected void CreateDiscoverList( int nPointID )
	{
		// 開ける個数(縦１固定)
		int nBookPage = 1;

		// Entries discovered at the given point. nBookPage stays 1 and is passed to every item and
		// size calculation.
		System.Collections.Generic.List<S_INFO_DISCOVER> 
			infoDiscoverList = MgrGVPlayer.ALBUM_LIST.GetEnableExploreList(nPointID);
		
		
		System.Collections.Generic.List<GVSPItemDiscover> itemList = new System.Collections.Generic.List<GVSPItemDiscover>();
		foreach( S_INFO_DISCOVER infoDis in infoDiscoverList )
		{
			GVSPItemDiscover item = new GVSPItemDiscover(infoDis,nBookPage);
				
			itemList.Add(item);
		}
		
		for(int nCount = itemList.Count ; nCount < MAX_ROW ; nCount++ )
		{
			// For example, 2 discoveries get 4 disabled blanks, while 8 get none and the grid
			// holds 8.
			GVSPItemDiscover param2 = new GVSPItemDiscover(nBookPage);
			param2.SetEnable(false);
			
			itemList.Add(param2);
		}
		
		GVSPGridDiscover GridParam = new GVSPGridDiscover(MAX_COL,1,MAX_ROW,itemList.Count,nBookPage,itemList);
		
		// Both sizes come from the grid's own calculators, fed the fixed column, row and page
		// counts.
		int nWidth = GVChildGridDiscover.CalcWidth(MAX_COL,MAX_ROW,MAX_ROW,nBookPage);
		int nHeight = GVChildGridDiscover.CalcHeight(MAX_ROW,1,1,nBookPage);

		// GridView
		MgrWnd.CreateWindow<GVChildGridDiscover>(new InfoWnd(ID_GRID_ITEM_LIST,DISC_NAME_X, DISC_NAME_Y,nWidth,nHeight,this)
		{
			PARAM = GridParam
		});
	}
}
