/*
 * Builds the modal detail card for one discovered item from the list entry (GVSPItemDiscover) and
 * the fixed data found by its ID. OnCreate lays out the still image, an optional fishing record
 * with length and weight, a framed panel, and a vertical sizer stack of name, kind, value,
 * description and where the item is found. Its close button only posts CLOSE under the window's
 * own ID; the discovery list registered a handler for that ID and closes the modal there.
 */
using UnityEngine;

public class GVWndDiscoveryDetail : WndBase
{
	/* ======================================================================= */
	// コマンド
	/* ======================================================================= */
	public enum E_COM
	{
		/// <summary>
		/// CLOSE is 23, the value the list's FUNC_WND_DETAIL checks before closing the modal.
		/// </summary>
		INVALID = 22,
		CLOSE,       // ポスト用
	}
	
	
	/* ======================================================================= */
	// Private 変数
	/* ======================================================================= */
	protected int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();
	
	private const int X_STILL = 31;
	private const int Y_STILL = 29;
	private const int X_CHILD = 179;
	private const int Y_CHILD = 30;
	private const int W_CHILD = 430;
	private const int H_CHILD = 343;

	/* ======================================================================= */
	/* */
	/* インターフェイス */
	/* */
	/* ======================================================================= */
	/* ======================================================================= */
	/// <summary>
	/// 初期化.
	/// </summary>
	public void Start()
	{
		base.Start();
	}

	/* ======================================================================= */
	/// <summary>
	/// 更新.
	/// </summary>
	public void Update()
	{
		base.Update();
	}

	
	/* ======================================================================= */
	/// <summary>
	/// ウィンドウ生成時のイベント.
	/// </summary>
	public override void OnCreate()
	{
		GVSPItemDiscover wpParam = this.GetParam<GVSPItemDiscover>();
		S_FIX_DISCOVERY rSeaBioFix = MgrGVFix.FindDataDiscovery( (int)wpParam.ID );
		// An ID with no fixed data leaves the window empty: the method returns before any part is
		// built.
		if ( rSeaBioFix == null )
		{
			return;
		}


        /* =================================================================== */
		// 閉じるボタン
		/* =================================================================== */
        int nX = 21;
		int nY = 57;
        int nH = 60;
        // x and y are the negative halves of the 57 and 60 passed after them, using integer
        // division: 0 - 57/2 = -28 and 0 - 60/2 = -30.
        int x = 0 - (nY / 2);
        int y = 0 - (nH / 2);
        IWBtnBtnR buttonDetailClose = new IWBtnBtnR( ID_BTN_CLOSE, nX, x, y, nY, nH, this );
		MgrWnd.CreateBtn( buttonDetailClose );
				
		/* =================================================================== */
		// スチル
		/* =================================================================== */
		GVWndFStill.CreateFunc(
			new IWDiscoverySpr( rSeaBioFix.IMAGE_ID, X_STILL, Y_STILL, this )
			{
				PARAM = new GVWPFStill( GVWPFStill.E_FRAME.NONE, true )
			}
		);
		
		/* =================================================================== */
		// 捕獲情報
		/* =================================================================== */
		float fTotalLength = 0f;
		float fWeight = 0f;
		string strCapture = string.Empty;
		// The record block appears only for items that are both sea-search and fishing items;
		// length and weight come from the list entry, not the fixed data.
		if( rSeaBioFix.SEA_SEARCH_FLAG > 0 && rSeaBioFix.FISHING_FLAG > 0 )
		{
			strCapture = MgrGVFix.GetMes( E_SYS_MES.SeaSearch_MSG_SEASEARCH_FISHING_RECORD );

			//体長
			fTotalLength = wpParam.TOTAL_LENGTH;
			//体重
			fWeight = wpParam.WEIGHT;
			//体長
			string strTotalLength = string.Empty;
			// A zero or negative length shows the hyphen message in the length format instead of a
			// number; weight below follows the same rule.
			if( fTotalLength <= 0)
			{
				string strHyphen = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_HYPHEN );
				strTotalLength = MgrGVFix.GetMes( E_SYS_MES.SeaSearch_MSG_SEASEARCH_FISHING_HEIGHT, strHyphen );
			}else
			{
				strTotalLength = GVWndSeaSearch.GetSeaBioTotalLengthSizeString( fTotalLength );
			}
			//体重
			string strWeight = string.Empty;
			if( fWeight <= 0)
			{
				string strHyphen = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_HYPHEN );
				strWeight = MgrGVFix.GetMes( E_SYS_MES.SeaSearch_MSG_SEASEARCH_FISHING_WEIGHT, strHyphen );
			}else
			{
				strWeight = GVWndSeaSearch.GetSeaBioWeightString( fWeight );
			}

			// 大きさ文字列の作成
			string strSize = strTotalLength + "\n" + strWeight;
			// Both labels share X_STILL and a leading of 10; the record heading uses 179 (X_CHILD)
			// and the size text 209 as their second coordinate.
			int nLeading = 10;
            WndLbl.CreateFunc( new InfoWndLbl( strCapture, DefsCol.UI, X_STILL, X_CHILD, MgrSystem.FS_W16, this)
            {
                PARAM = new GVWPTextArea( nLeading ,-20)
            });
			WndLbl.CreateFunc( new InfoWndLbl( strSize, DefsCol.UI, X_STILL, 209, MgrSystem.FS_W16, this)
            {
                PARAM = new GVWPTextArea( nLeading ,-20)
            });
		}
		
		/* =================================================================== */
		// テキストエリア外枠
		/* =================================================================== */
		
		//キャプチャ生成しないといけないので、個別で・・・・
		int nID = MgrWnd.GetNewWindowID();
		// The frame is a plain WndBase built from the frame atlas path, 430 x 343 at (179, 30).
		InfoWnd wndChild = new InfoWnd(
			nID,
			MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD ,
			X_CHILD, Y_CHILD, W_CHILD, H_CHILD, this
		);
		MgrWnd.CreateWindow< WndBase >( wndChild );

		//右に来るエリアの作成
		string strName     = rSeaBioFix.NAME;
		// The kind name is looked up from the fixed data's KIND_ID and then inserted into a kind
		// message format.
		string strKindName = rSeaBioFix.GetKindString( (E_DIG_DISCOV_KIND)rSeaBioFix.KIND_ID );
		InfoWndLbl wndName = new InfoWndLbl( strName, DefsCol.UI, MgrSystem.FS_W16, this ); 

        string strKind     = MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_EQUIPMENT_KIND_01, strKindName );
		InfoWndLbl wndKind = new InfoWndLbl( strKind, DefsCol.UI, MgrSystem.FS_W16, this ); 
		
		string strPointStar = MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_DISCOVERY_VALUE );
		// The value line is the message text, a space, then RARITY as is, e.g. RARITY 3 gives the
		// message followed by " 3".
		string strPoint     = string.Format("{0} {1}",strPointStar,rSeaBioFix.RARITY);
		InfoWndLbl wndStar  = new InfoWndLbl( strPoint, DefsCol.UI, MgrSystem.FS_W16, this );

		/* =================================================================== */
		// 線
		/* =================================================================== */
		
		int nWidth = 400;
		int nHeight = 10;
		// Two 400 x 10 rules: one above the description and one above the location lines.
		InfoWnd wndHLine01 = new InfoWndLine( nWidth, nHeight, this );
		InfoWnd wndHLine02 = new InfoWndLine( nWidth, nHeight, this );

		/* =================================================================== */
		// テキストエリア
		/* =================================================================== */
		string strText = rSeaBioFix.INFO;
		strText = Util.ReplaceMsg( strText );//@校長@か@提督@を変換する
		InfoWndLbl wndInfo = new InfoWndLbl( strText, DefsCol.UI, MgrSystem.FS_W16, this )
		{
			PARAM = new GVWPTextArea( 20 ,-20 )
		};
		
		/* =================================================================== */
		// キャプション
		/* =================================================================== */
		string strSearchArea   = string.Empty;
		string strCapturePoint = string.Empty;
		string strAreaName      = string.Empty;
		string strSeaName       = string.Empty;
		
		// Sea-search items name the sea area where they are found; other items name a point base
		// or a ruin base.
		if( rSeaBioFix.SEA_SEARCH_FLAG > 0 )
		{
			strSearchArea = MgrGVFix.GetMes( E_SYS_MES.SeaSearch_MSG_SEASEARCH_FISHING_SEA_AREA );
			// A CHART_ID of 0 leaves the location line empty.
			if( wpParam.CHART_ID == 0)
			{
				strCapturePoint = string.Empty;
			}else
			{
				S_FIX_CHART rFix = MgrGVFix.FindDataChart( wpParam.CHART_ID );
				// A missing chart leaves nMapID at 0, and the area and sea lookups then run with
				// 0; any name not found stays empty in the formatted line.
				int nMapID = 0;

				if ( rFix != null )
				{
					nMapID = rFix.SEAMAP_ID;
				}

				//海マップＩＤから海域名,海名を取り出す
				S_FIX_AREA rAreaFix = MgrGVFix.GetArrayArea().FindBySeaMapID( nMapID ) as S_FIX_AREA;

				if ( rAreaFix != null )
				{    
					strAreaName = rAreaFix.NAME;
				}

				S_FIX_SEA rSeaFix = MgrGVFix.FindDataSea( nMapID );

				if ( rSeaFix != null )
				{    
					strSeaName = rSeaFix.NAME ;
				}

				strCapturePoint = MgrGVFix.GetMes( E_SYS_MES.SeaSearch_MSG_SEASEARCH_FISHING_SEA_POINT_DETAIL, strAreaName, strSeaName );

			}
		}else
		{
			strSearchArea = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_DISCOVERY_BASE );
			if ( rSeaBioFix.POINT_ID != 0)// 海発見,陸海両方の場合
			{
                S_FIX_POINT_BASE rFix = MgrGVFix.FindDataPointBase( rSeaBioFix.POINT_ID );
				if ( rFix != null )
				{
					strCapturePoint = rFix.NAME;
				}
			}else
			{
                // A POINT_ID of 0 falls back to the ruin base; a missing record leaves the line
                // empty.
                S_FIX_RUIN_BASE rFix = MgrGVFix.FindDataRuinBase( rSeaBioFix.RUIN_ID );
				if ( rFix != null )
				{
					strCapturePoint = rFix.NAME;
				}
			}	
		}
		InfoWndLbl wndCapArea    = new InfoWndLbl( strSearchArea, DefsCol.UI, MgrSystem.FS_W16, this );
		InfoWndLbl wndCapSeaArea = new InfoWndLbl( strCapturePoint, DefsCol.UI, MgrSystem.FS_W16, this );
		/* =================================================================== */
		// SIZERの作成
		/* =================================================================== */
		
		m_Sizer = new WndSizer();
		m_Sizer.BeginVertical();
		m_Sizer.Insert( WndLbl.CreateFunc, wndName );
		m_Sizer.Insert( WndLbl.CreateFunc, wndKind );
		m_Sizer.Insert( WndLbl.CreateFunc, wndStar );
		m_Sizer.InsertFlexVBlank( 80 );


		m_Sizer.Insert( GVWndHLine.CreateFunc, wndHLine01 );
		m_Sizer.InsertVBlank(8);
		m_Sizer.Insert( GVWndTextArea.CreateFunc, wndInfo );
		m_Sizer.InsertFlexVBlank( 257 );
		
		m_Sizer.Insert( GVWndHLine.CreateFunc, wndHLine02 );
		m_Sizer.InsertVBlank(8);
		m_Sizer.Insert( WndLbl.CreateFunc, wndCapArea );
		m_Sizer.Insert( WndLbl.CreateFunc, wndCapSeaArea );
		m_Sizer.EndVertical();
		m_Sizer.Create( 190, 41 );

        //Tips開放表示
		if(wpParam.REPORT >= (int)S_INFO_DISCOVER.E_REPORT.TIPS)
		{
			// Shown when REPORT is TIPS or any later state, compared as ints.
			IWIconSpr wndNew = new IWIconSpr(146, 420, 48, this );
			MgrWnd.CreateSpr( wndNew );
		}
        
		RegCommand( ID_BTN_CLOSE,        new CmdTable(FUNC_BTN_CLOSE) );

		base.OnCreate();
	}

	/* ======================================================================= */
	/// <summary>
	/// 横幅計算.
	/// </summary>
	static public int CalcWidth()
	{
		// The list uses 651 x 410 to size this modal.
		return 651;
	}

	/* ======================================================================= */
	/// <summary>
	/// 高さ計算.
	/// </summary>
	static public int CalcHeight()
	{
		return 410;
	}
	
	
	/* ======================================================================= */
	/// <summary>
	/// 閉じるボタン押下時のハンドラ
	/// </summary>
	protected bool FUNC_BTN_CLOSE( int _type, object _param )
	{
		switch ( _type )
		{
		case (int)E_COMMAND_TYPE.COMMAND:
			// Posts CLOSE under this window's ID; the list's FUNC_WND_DETAIL then closes the
			// modal, so nothing is closed in this handler.
			PostCommand( ID, (int)E_COM.CLOSE, _param );
			return true;
		}
		return false;
	}
}
