/*
 * Builds an 840x368 panel of the sea maps in one area. Each in-area map becomes a chart button or
 * a greyed sprite, maps that the area only shows are drawn greyed, and vertical border sprites
 * mark where maps on the two X edges of the 180-unit world meet. OnCreate allocates the window IDs
 * for 15 slots and takes the parameter's SEAMAP array. That array holds one identify value per sea
 * map, and m_arSeaMap refers to the same array, so ChangeChart's writes are visible through the
 * parameter too. ChangeChart and SetCheck edit this state and flag the window invalid; Rebuild
 * re-runs MakeChart, which first destroys every part from the previous build. Button presses are
 * forwarded to the window named by the parameter's TARGET_ID as CHANGE or INFO commands.
 */
using UnityEngine;
using System.Collections.Generic;

//================================================
/*!
 * @brief	鎮守府の海図変更
 */
//================================================
public class GVChildChangeChart :  ChildBase {
	/// <summary>
	/// The values follow on from 22: INVALID=22, CHANGE=23, INFO=24.
	/// </summary>
	public enum E_COM
	{
		INVALID = 22,
		CHANGE,
		INFO
	}
	
	// 最大表示海図数
	public const int MAX_ACTIVE_CAHRT = 15;


	//--------------------------------------------------------------
	// ウィンドウID.
	//--------------------------------------------------------------
	private int[] ID_BTN_CHART;
	/// <summary>
	/// Slot arrays are sized MAX_ACTIVE_CAHRT in OnCreate. MakeChart fills chart and cover slots in
	/// order for in-area maps, and DrawBorder uses one border slot per border.
	/// </summary>
	private int[] ID_BTN_COVER;

	/// <summary>
	/// IDs for the greyed maps that the area only shows; they are allocated anew on each build and
	/// destroyed at the start of the next.
	/// </summary>
	private List<int> ID_LIST_OTHER = null;

	// ウィンドウID.
	//--------------------------------------------------------------
	private int[] ID_SPR_BORDER = null;

	/// <summary>
	/// Identify value per sea map, indexed by Util.IDtoIDX(seaMapID); MakeChart treats 0 as
	/// undiscovered.
	/// </summary>
	private byte[] m_arSeaMap = null;
	/// <summary>
	/// Per-sea-map flags, indexed like m_arSeaMap; any value above 0 makes DrawButton call Check()
	/// on that map's button.
	/// </summary>
	private byte[] m_arCheck = null;
	
	/// <summary>
	/// Spans of maps touching world X=0 go into the Right lists, and spans of maps ending at X=180
	/// go into the Left lists. Overlaps of the two become the m_arBorderY/m_arBorderYMax pairs that
	/// DrawBorder draws.
	/// </summary>
	private List<int> m_arBorderLeftY = null;
	private List<int> m_arBorderLeftYMax = null;
	private List<int> m_arBorderRightY = null;
	private List<int> m_arBorderRightYMax = null;
	private List<int> m_arBorderY = null;
	private List<int> m_arBorderYMax = null;

	/// <summary>
	/// Area bounds in world units, set by ResetAreaRect and used by all ConvWorld* conversions.
	/// </summary>
	private Rect  m_rcArea;											// エリアの実座標.
	/// <summary>
	/// Only DrawBorder uses this, for the border width 8*8/2+8 = 40; the snapping in
	/// ConvWorld2Local* uses a literal 8.
	/// </summary>
	private const int GRID_SIZE = 8;								// ローカル座標のG.

	private void Start()
	{
		;
	}
	//--------------------------------------------------------------
	private void Update()
	{
		base.Update ();
	}

	//--------------------------------------------------------------
	// 生成.
	//--------------------------------------------------------------
	public override void OnCreate()
	{
		ID_BTN_CHART = new int[MAX_ACTIVE_CAHRT];
		ID_BTN_COVER = new int[MAX_ACTIVE_CAHRT];
		ID_SPR_BORDER = new int[MAX_ACTIVE_CAHRT];
		for (int i = 0; i < MAX_ACTIVE_CAHRT; i++) {
			ID_BTN_CHART[i] = MgrWnd.GetNewWindowID();
			ID_BTN_COVER[i] = MgrWnd.GetNewWindowID();
			ID_SPR_BORDER[i] = MgrWnd.GetNewWindowID();
		}

		ID_LIST_OTHER = new List<int>();
		// 初期化.
		GVCPChangeChart param = GetParam<GVCPChangeChart> ();
		m_arSeaMap = param.SEAMAP;
		// This starts as all zeros until SetCheck replaces it, so no button is marked on the first
		// build.
		m_arCheck = new byte[89];
			
		MakeChart ();

		base.OnCreate ();
	}
	//--------------------------------------------------------------
	/*!
	 * @brief	再構築申請.
	 */
	//--------------------------------------------------------------
	public override void Rebuild()
	{
		// The rebuild uses the current m_arSeaMap and m_arCheck, so earlier ChangeChart and
		// SetCheck calls show up here.
		MakeChart ();
		// 親クラスへ
		base.Rebuild ();
	}
	//--------------------------------------------------------------
	/*!
	 * @brief	海図の識別IDを配列で取得.
	 */
	//--------------------------------------------------------------
	public byte[] GetIdentifyArray()
	{
		return( m_arSeaMap );
	}
	//--------------------------------------------------------------
	/*!
	 * @brief	海図変更.
	 */
	//--------------------------------------------------------------
	public void ChangeChart(int nChartID)
	{
		S_FIX_CHART chart = MgrGVFix.FindDataChart(nChartID);
		// Unknown chart IDs are ignored; otherwise the chart's identify value replaces the one
		// stored for its sea map.
		if( chart == null ) { return; }
		// 値.
		int nSeaMapID = chart.SEAMAP_ID;
		int nIdentify = chart.IDENTIFY;
		// 海図データ変更.
		m_arSeaMap[Util.IDtoIDX(nSeaMapID)] = (byte)nIdentify;
		// 再更新申請.
		m_bInvalidate= true;
	}
	//--------------------------------------------------------------
	/*!
	 * @brief	海図のずれをセット.
	 */
	//--------------------------------------------------------------
	public void SetCheck( byte[] arCheck )
	{
		// 保存.
		m_arCheck = arCheck;
		// 再更新申請.
		m_bInvalidate= true;
	}

	//--------------------------------------------------------------
	/*!
	 * @brief	幅と高さ.
	 */
	//--------------------------------------------------------------
	public static int CalcWidth()	{ return(840); }
	public static int CalcHeight()	{ return(368); }
	
	//--------------------------------------------------------------
	// パーツ作成.
	//--------------------------------------------------------------
	protected void MakeChart()
	{
		for (int i = 0; i < MAX_ACTIVE_CAHRT; i++) {
			// Destroying every slot first lets the same IDs be reused by this build without
			// duplicates.
			MgrWnd.FindDestroy (ID_BTN_CHART [i]);
			MgrWnd.FindDestroy (ID_BTN_COVER [i]);
			MgrWnd.FindDestroy (ID_SPR_BORDER[i]);
		}

		foreach (int _id in ID_LIST_OTHER) {
			MgrWnd.FindDestroy(_id);
		}
		ID_LIST_OTHER.Clear ();

		// The border lists are recreated on every build so spans from an earlier build are not
		// drawn again.
		m_arBorderLeftY = new List<int>();
		m_arBorderLeftYMax = new List<int>();
		m_arBorderRightY = new List<int>();
		m_arBorderRightYMax = new List<int>();
		m_arBorderY = new List<int>();
		m_arBorderYMax = new List<int>();
		int nCount = 0;
		
		ResetAreaRect ();
		
		// 現在いる鎮守府の海図ID.
		int pointID = MgrGVPlayer.FLEET.POINT_ID;
		// nID is the sea map of the player's current point, or 0 if that point is not found; maps
		// with ID nID never get a CHANGE button.
		int nID = 0;
		S_FIX_POINT point = MgrGVFix.FindDataPoint(pointID);
		if( point != null ) {
			nID = point.SEAMAP_ID;
		}

		GVCPChangeChart param = GetParam<GVCPChangeChart> ();
		int nAreaID = param.AREA_ID;

		// エリアを検索.
		S_FIX_AREA rFixArea = MgrGVFix.FindDataArea(nAreaID);
		// An unknown area leaves the panel empty, because the old parts are already destroyed.
		if( rFixArea == null ) { return; }

		// エリア.
		foreach (S_FIX_SEA rSeaMap in MgrGVFix.GetArraySea())
		{
			int nIdentify = m_arSeaMap[Util.IDtoIDX(rSeaMap.ID)];
			int nChartID = MgrGVFix.GetArrayChart().FindChartIDByID(rSeaMap.ID, nIdentify);
			// Sea maps with no chart for their current identify value are skipped entirely.
			if( nChartID < 0 ) { continue; }
						
			if (rFixArea.IsContainSeaMapID(rSeaMap.ID))
			{
				// Slots are taken in GetArraySea order, only for maps inside the area.
				int btnTmp = ID_BTN_CHART[nCount];
				int spriteTmp = ID_BTN_COVER[nCount];
				nCount++;
				// A discovered map other than the current one gets an enabled-or-not CHANGE button
				// whose param is the sea map ID. The current map, and undiscovered maps, fall to
				// the branch below.
				if (nIdentify != 0 && rSeaMap.ID != nID)
				{
					// 発見済.
					GVWndChartBtn wndChartBtn = DrawButton(btnTmp, spriteTmp, rSeaMap, nIdentify, rFixArea.TOPLEFT_X);
					wndChartBtn.SetParam(rSeaMap.ID);
					wndChartBtn.SetEnable(IsEnableBtn(rSeaMap,nIdentify),true);
						
					RegCommand(btnTmp, new CmdTable(FUNC_BTN_CHANGE));

					// チュートリアル用処理.
					if( TBL_TUTORIAL.IsChartUpdateTutorial() && rSeaMap.ID==23 && nIdentify==2 ) {
						TBL_TUTORIAL.SetArrow( wndChartBtn, true, 0 );
					}
				}
				else
				{
					// 未発見
					if ( MgrGVPlayer.CHART.GetChartData(nChartID) != null
						&& MgrGVPlayer.CHART.GetChartData(nChartID).DOMINATE_FLAG == 0
						&& nIdentify != 101 )	// 管理海域 (管理者を暫定的にしか選出できないのでユーザーに情報を見せないようにしている)
					{
						// Here the map gets a greyed INFO button whose param is the chart ID,
						// shown only when the player has chart data with DOMINATE_FLAG 0 and the
						// identify value is not 101. Otherwise the map is a plain greyed sprite.
						GVWndChartBtn wndChartBtn = DrawButton(btnTmp, spriteTmp, rSeaMap, nIdentify, rFixArea.TOPLEFT_X);
						wndChartBtn.SetParam(MgrGVFix.GetArrayChart().FindChartIDByID(rSeaMap.ID, nIdentify));
						wndChartBtn.SetEnable(IsEnableBtn(rSeaMap,nIdentify),true);
						wndChartBtn.SetColor(Color.gray,true);
						RegCommand(btnTmp, new CmdTable(FUNC_BTN_INFO));

						// 現在位置.
						if (rSeaMap.ID == nID)
						{
							IWIconSprC spr = new IWIconSprC(1, 0, 0, wndChartBtn);
							MgrWnd.CreateSpr(spr);
						}
					}
					else
					{
						WndSprite wndChartSpr = DrawSprite(btnTmp, spriteTmp, rSeaMap, nIdentify, rFixArea.TOPLEFT_X);
						wndChartSpr.SetColor(Color.gray,true);
						// 現在位置.
						if (rSeaMap.ID == nID)
						{
							IWIconSprC spr = new IWIconSprC(1, 0, 0, wndChartSpr);
							MgrWnd.CreateSpr(spr);
						}
					}
				}
					
				SetBorderParam(rSeaMap);
			}
			else if (rFixArea.IsShowSeaMapID(rSeaMap.ID))
			{
				// Maps that the area only shows get fresh IDs and are tracked in ID_LIST_OTHER so
				// the next MakeChart destroys them.
				int spriteTmp = MgrWnd.GetNewWindowID();
				int spriteTmp2 =  MgrWnd.GetNewWindowID();	
				ID_LIST_OTHER.Add( spriteTmp );
				ID_LIST_OTHER.Add( spriteTmp2 );
				
				WndSprite wndChartSpr = DrawSprite(spriteTmp, spriteTmp2, rSeaMap, nIdentify, rFixArea.TOPLEFT_X);
				wndChartSpr.SetColor(Color.gray,true);
				
				SetBorderParam(rSeaMap);
			}
		}
		
		for (int i = 0; i < m_arBorderRightY.Count; i++)
		{
			for (int j = 0; j < m_arBorderLeftY.Count; j++)
			{
				// Each Right span is intersected with each Left span. For example, [10,40] and
				// [30,60] give nMin 30 and nMax 40, so a border runs from 30 to 40; pairs with no
				// overlap are skipped.
				int nMin = Mathf.Max(m_arBorderRightY[i], m_arBorderLeftY[j]);
				int nMax = Mathf.Min(m_arBorderRightYMax[i], m_arBorderLeftYMax[j]);
				if (nMax <= nMin)
					continue;
				
				m_arBorderY.Add(nMin);
				m_arBorderYMax.Add(nMax);
			}
		}
		
		DrawBorder(rFixArea);
	}
	//--------------------------------------------------------------
	private void SetBorderParam(S_FIX_SEA rFixSea)
	{
		// Maps touching neither X=0 nor X=180 add no border span.
		if (rFixSea.X == 0)
		{
			m_arBorderRightY.Add((int)rFixSea.Y);
			m_arBorderRightYMax.Add(rFixSea.Y + (int)rFixSea.HEIGHT);
		}
		else if (rFixSea.X + (int)rFixSea.WIDTH == 180)
		{
			m_arBorderLeftY.Add((int)rFixSea.Y);
			m_arBorderLeftYMax.Add(rFixSea.Y + (int)rFixSea.HEIGHT);
		}
	}
	//--------------------------------------------------------------
	/*!
	 * @brief	エリアの矩形を生成.(微調整あり)
	 */
	//--------------------------------------------------------------
	protected bool ResetAreaRect()
	{
		GVCPChangeChart param = GetParam<GVCPChangeChart> ();
		int nAreaID = param.AREA_ID;
		S_FIX_AREA rFixArea = MgrGVFix.FindDataArea(nAreaID);
		if( rFixArea == null ) { return(false); }
		// The width wraps around the 180-unit world. For example, TOPLEFT_X 150 and BOTTOMRIGHT_X
		// 30 give (180+30-150)%180 = 60, and 20 and 80 give 240%180 = 60.
		m_rcArea = new Rect( rFixArea.TOPLEFT_X, rFixArea.TOPLEFT_Y, ((180 + rFixArea.BOTTOMRIGHT_X - rFixArea.TOPLEFT_X) % 180), rFixArea.BOTTOMRIGHT_Y - rFixArea.TOPLEFT_Y );
		return(true);
	}
	//--------------------------------------------------------------
	// ワールド座標からローカル座標に変換.
	//--------------------------------------------------------------
	protected int ConvWorld2LocalX(int nX)
	{
		// m_rcArea holds floats, so the division is fractional; the result is truncated and then
		// snapped to a multiple of 8. For example, with area x 150, width 60 and nX 165: 15/60*840
		// = 210, which snaps to 208. Negative values snap toward zero.
		int x = (int)((nX - m_rcArea.x) / m_rcArea.width * CalcWidth());
		x -= (x % 8);
		return( x );
	}
	protected int ConvWorld2LocalY(int nY)
	{
		// The same mapping as X, scaled to the panel height of 368 and snapped to 8.
		int y = (int)((nY - m_rcArea.y) / m_rcArea.height * CalcHeight());
		y -= (y % 8);
		return( y );
	}
	protected int ConvWorldSize2LocalW(int nX, int nW )
	{
		int x0 = ConvWorld2LocalX( nX );
		int x1 = ConvWorld2LocalX( nX + nW );
		// The size is the gap between the two snapped edges plus one. For example, edges at 208
		// and 416 give 209.
		return( x1 - x0 + 1);
	}
	protected int ConvWorldSize2LocalH(int nY, int nH )
	{
		int y0 = ConvWorld2LocalY( nY );
		int y1 = ConvWorld2LocalY( nY + nH );
		return( y1 - y0 + 1);
	}
	//--------------------------------------------------------------
	/*!
	 * @brief	Buttonタイプで海図を生成.
	 * @param	nBtnID		  ボタンID
	 * @param	nCoverID	  カバーID
	 * @param	rFixSea		  海ID
	 * @param	nIdentify	  識別ID
	 * @param	nXAreaLeft	  エリアに分割がない場合のX、エリアの右端
	 */
	//--------------------------------------------------------------
	protected GVWndChartBtn DrawButton(int nBtnID, int nCoverID, S_FIX_SEA rFixSea, int nIdentify, int nXAreaLeft)
	{
		int nSeaMapID = rFixSea.ID;
		// A map ending before the area's left X lies across the wrap, so 180 is added first. For
		// example, with area x 150, a map at X 10 and width 20 ends at 30 < 150, so it converts as
		// 190, giving local x 560.
		int x = ConvWorld2LocalX((int)(rFixSea.X + rFixSea.WIDTH >= nXAreaLeft ? rFixSea.X : (rFixSea.X + 180)));
		int y = ConvWorld2LocalY(rFixSea.Y);
		int w = ConvWorldSize2LocalW(rFixSea.X, rFixSea.WIDTH);
		int h = ConvWorldSize2LocalH(rFixSea.Y, rFixSea.HEIGHT);
		IWChartBtn info = new IWChartBtn (nBtnID,nSeaMapID, nIdentify, x, y, w,h, this);
		GVWndChartBtn _wnd = MgrWnd.CreateWindow<GVWndChartBtn>(info);

		// 被せ用.
		InfoWnd coverWnd = new InfoWnd (nCoverID,MgrWnd.Inst.ATLAS, MgrWnd.PATH_CHART, 0, 0, w, h, _wnd, null, null);
		WndBase wndBase = MgrWnd.CreateWindow<WndBase> (coverWnd);
		wndBase.SetColTransparent(false);

		// イベント海図
		int chart = MgrGVFix.GetArrayChart().FindChartIDByID(nSeaMapID, nIdentify);
		// When the player's data for this chart has DOMINATE_FLAG above 0, an icon sprite is added
		// at the button's corner.
		S_CHARTDATA dat = MgrGVPlayer.CHART.GetChartData(chart);
		if( dat != null ) {
			if( dat.DOMINATE_FLAG > 0 ) {
				IWIconSpr flag = new IWIconSpr(282,0,0,26,26,_wnd);
				WndSprite.CreateFunc(flag);
			}
		}
		
		// ズレあり?
		int idx = Util.IDtoIDX(nSeaMapID);
		// The flag set through SetCheck marks this button with Check().
		if( m_arCheck[idx] > 0 ) {
			_wnd.Check();
		}
		return(_wnd);
	}
	//--------------------------------------------------------------
	/*!
	 * @brief	Spriteタイプで海図を生成.
	 * @param	nSprID		  スプライトID
	 * @param	nCoverID	  カバーID
	 * @param	rFixSea		  海ID
	 * @param	nIdentify	  識別ID
	 * @param	nXAreaLeft	  エリアに分割がない場合のX、エリアの右端
	 */
	//--------------------------------------------------------------
	protected WndSprite DrawSprite(int nSprID,int nCoverID, S_FIX_SEA rFixSea, int nIdentify, int nXAreaLeft)
	{
		int nSeaMapID = rFixSea.ID;
		int x = ConvWorld2LocalX((int)(rFixSea.X + rFixSea.WIDTH >= nXAreaLeft ? rFixSea.X : (rFixSea.X + 180)));
		int y = ConvWorld2LocalY(rFixSea.Y);
		int w = ConvWorldSize2LocalW(rFixSea.X, rFixSea.WIDTH);
		int h = ConvWorldSize2LocalH(rFixSea.Y, rFixSea.HEIGHT);
		
		// Undiscovered maps (identify 0) get only a popup-frame sprite, with no cover and no flag
		// icon.
		if (nIdentify != 0)
		{
			IWChartSpr info = new IWChartSpr(nSprID, nSeaMapID, nIdentify, x, y, w, h, this);
			WndSprite spr = MgrWnd.CreateSpr (info);
			// イベント海図.
			int chart = MgrGVFix.GetArrayChart().FindChartIDByID(nSeaMapID, nIdentify);
			S_CHARTDATA dat = MgrGVPlayer.CHART.GetChartData(chart);
			if( dat != null ) {
				if( dat.DOMINATE_FLAG > 0 ) {
					IWIconSpr flag = new IWIconSpr(282,0,0,26,26,spr);
					WndSprite.CreateFunc(flag);
				}
			}

			InfoWnd coverWnd = new InfoWnd (nCoverID,MgrWnd.Inst.ATLAS, MgrWnd.PATH_CHART, 0, 0, w, h, spr, null, null);
			WndBase wndBase = MgrWnd.CreateWindow<WndBase> (coverWnd);
			if( wndBase != null ) {
				wndBase.SetColTransparent(false);
			}

			return(spr);
		}

		InfoWndSprite info_0 = new InfoWndSprite(nSprID, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_POPUP, x, y, w, h, this);
		return MgrWnd.CreateSpr(info_0);
	}
	//--------------------------------------------------------------
	// 境界線を作成.
	//--------------------------------------------------------------
	protected void DrawBorder( S_FIX_AREA rFixArea )
	{
		for (int i = 0; i < m_arBorderY.Count; i++)
		{
			// The border sits at world X 0 when the area ends at 180, and at 180 otherwise; x -
			// w/2 centres the 40-px sprite on that line.
			int x = ConvWorld2LocalX( rFixArea.BOTTOMRIGHT_X == 180 ? 0 : 180 );
			int y = ConvWorld2LocalY( m_arBorderY[i] );
			int w = 8*GRID_SIZE/2+8;
			int h = ConvWorldSize2LocalH(m_arBorderY[i], (m_arBorderYMax[i] - m_arBorderY[i]));

			// 縦線.
				WndBase wnd = MgrWnd.CreateSpr (new InfoWnd(
				ID_SPR_BORDER[i],
				MgrWnd.Inst.ATLAS, "FLOWCHART_VERTICALLY",
				x - w/2, y, w, h,
				this) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE });
		}
	}

	//--------------------------------------------------------------
	/*!
	 * @brief	ボタン押せるか否か.
	 * @param	rFixSea		  海ID
	 * @param	nIdentify	  識別ID
	 */
	//--------------------------------------------------------------
	protected bool IsEnableBtn(S_FIX_SEA rFixSea, int nIdentify)
	{
		// Counts entries in the player's SEA_MAP_STACK whose chart belongs to this sea map; the
		// button is enabled only when there are two or more.
		short[] arSeaMapStack = MgrGVPlayer.CHART.SEA_MAP_STACK;
		int nCount = 0;
		for (int i = 0; i < arSeaMapStack.Length; i++)
		{
			int chartID = arSeaMapStack[i];
			S_FIX_CHART rFixChart = MgrGVFix.FindDataChart(chartID);
			if( rFixChart == null ) { continue; }
			if (rFixChart.SEAMAP_ID == rFixSea.ID)
			{
				nCount++;
			}
		}
		
		if (nCount > 1)
		{
			return (true);
		}
		
		return (false);
	}
	//--------------------------------------------------------------
	// ボタン.
	//--------------------------------------------------------------
	protected bool FUNC_BTN_CHANGE(int _type, object _param)
	{
		// Only type 0 is handled. It posts CHANGE with the button's param (the sea map ID set in
		// MakeChart) to the TARGET_ID window, and returns true even if that window is not found.
		if (_type == 0)
		{
			GVCPChangeChart param = GetParam<GVCPChangeChart> ();
			WndBase wndParent = MgrWnd.Find( param.TARGET_ID );
			if (wndParent != null) { wndParent.DirectPost(ID,(int)E_COM.CHANGE,_param); }
			return (true);
		}

		return (false);
	}
	
	//--------------------------------------------------------------
	// ボタン(情報表示).
	//--------------------------------------------------------------
	protected bool FUNC_BTN_INFO(int _type, object _param)
	{
		// The same as FUNC_BTN_CHANGE but posts INFO; for these buttons the param is the chart ID.
		if (_type == 0)
		{
			GVCPChangeChart param = GetParam<GVCPChangeChart> ();
			WndBase wndParent = MgrWnd.Find( param.TARGET_ID );
			if (wndParent != null) { wndParent.DirectPost(ID,(int)E_COM.INFO,_param); }
			return (true);
		}
		
		return (false);
	}
}
