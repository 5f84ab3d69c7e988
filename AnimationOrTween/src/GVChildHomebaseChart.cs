/*
 * Draws the chart for one sea map and places its points on it as buttons with optional name
 * labels. InitParam reads the page parameters and the sea definition to set the band margins, the
 * chart size and the pixels-per-map-unit spans. MakeChart draws the map sprite and its frame,
 * MakeLayerButton adds a full-size layer that parents every point, and MakePoint places the
 * points. OnCreate and Rebuild run these in that order, and every position depends on the values
 * InitParam set. Clicking a kind 1 or kind 2 point posts CITYPOINT or RUINPOINT with that point's
 * S_INFO_POS.
 */
using UnityEngine;
using System.Collections.Generic;

// 各海域マップの表示
public class GVChildHomebaseChart : ChildBase {
	// コマンド
	public enum E_COM
	{
		/// <summary>
		/// Command codes sent through PostCommand by FUNC_BTN_POINT: CITYPOINT for kind 1 points
		/// and RUINPOINT for kind 2 points.
		/// </summary>
		INVALID = 22,
		RUINPOINT = 23,
		CITYPOINT = 24,
	}

	// 内部状態
	public enum E_STATE
	{
		NONE = 0,
		DRAW_LINE,				// 表示中
		CHANGE_MAP,

	}

	// 定数.
	const float MAP_SEARCH_SCALE = 0.3f;
	const int	MAX_WIDTH = 480;
	const int	MAX_HEIGHT = 320;
	/// <summary>
	/// Used in three unrelated ways below: the player-level limit for drawing inlet icons, the
	/// pixel lift of a label placed above its icon, and a chart subject type checked in
	/// GetPirateIcon.
	/// </summary>
	const int	MAX_OUTSIDE = 10;
	const int	MAP_EDGE_WIDTH = 2;

	List<int> ID_SPR_OUTSIDE_LIST;
	/// <summary>
	/// Holds one ID per drawn point, even when no window is created for it, so the next MakePoint
	/// can release and destroy them all; SetArrow skips IDs whose window is missing.
	/// </summary>
	List<int> ID_BTN_POINT_LIST;
	List<int> ID_LBL_POINT_LIST;
	
	// メンバ.
	private int			BAND_WIDTH = 32;
	private int			BAND_HEIGHT = 32;
	/// <summary>
	/// These IDs are taken once per instance and reused on every rebuild, which is why MakeChart
	/// and MakeLayerButton destroy any window with the same ID before creating it again.
	/// </summary>
	int					ID_SPR_CENTER = MgrWnd.GetNewWindowID();
	int					ID_SPR_CENTER_COVER = MgrWnd.GetNewWindowID();
	int					ID_BTN_LAYER = MgrWnd.GetNewWindowID();
	bool				m_bFinished = false;
	/// <summary>
	/// Chart size in pixels, not counting the bands on either side.
	/// </summary>
	int					m_nChartWidth;
	int					m_nChartHeight;
	/// <summary>
	/// Sea origin in map units, subtracted in Map2Coord.
	/// </summary>
	float				m_fXOffset;
	float				m_fYOffset;
	/// <summary>
	/// Pixels per sea-map unit on each axis, set by InitParam.
	/// </summary>
	float				m_fXSpan;
	float				m_fYSpan;
	/// <summary>
	/// m_rDefault is the fleet's current position, and m_arMove always starts with it;
	/// GetEndPointID reads the last entry as the destination.
	/// </summary>
	S_INFO_POS			m_rDefault;
	List<S_INFO_POS>	m_arMove;
	
	// プロパティ
	public bool IS_FINISH {
		get {
			return m_bFinished;
		}
	}

	// Use this for initialization
	public void Start () {
		base.Start();
	}
	
	// Update is called once per frame
	public void Update () {
		base.Update();
	}

	public override void OnCreate()
	{
		InitParam();

		ID_SPR_OUTSIDE_LIST = new List<int>();
		ID_BTN_POINT_LIST = new List<int>();
		ID_LBL_POINT_LIST = new List<int>();

		// If the fleet's point has no fixed data, the start position is built from the fleet's raw
		// sea map and coordinates instead.
		int nPoint = MgrGVPlayer.FLEET.POINT_ID;
		S_FIX_POINT rFixPoint = MgrGVFix.FindDataPoint(nPoint);
		if (rFixPoint == null) {
			m_rDefault = new S_INFO_POS(nPoint, MgrGVPlayer.FLEET.SEAMAP_ID, MgrGVPlayer.FLEET.COORD_X, MgrGVPlayer.FLEET.COORD_Y, this);
		} else {
			m_rDefault = new S_INFO_POS(rFixPoint, this);
		}
		m_rDefault.CHANGE_MAP = true;

		m_arMove = new List<S_INFO_POS>();
		m_arMove.Add(m_rDefault);

		// MakePoint returns without drawing anything if the layer window is missing, so
		// MakeLayerButton has to run before it.
		MakeChart();
		MakeLayerButton();
		MakePoint();

		base.OnCreate();
	}

	public override void Rebuild()
	{
		InitParam();

		// リサイズ.
		{
			// Resizes the camera to the chart plus both bands, keeping the old centre. Example:
			// camera width 400 and chart width 416 with 32-pixel bands give nW2=480 and difW=80,
			// so x moves left by 40. InitParam must run first because nW2 uses m_nChartWidth.
			UnityEngine.Camera camera = m_infoInit.ANCHOR.transform.parent.GetComponent<UnityEngine.Camera>();
			UISubScaler scaler = camera.gameObject.GetComponent<UISubScaler>();
			if( scaler != null )
			{
				int nW = (int)scaler.rParam.CAM_RECT.width;
				int nH = (int)scaler.rParam.CAM_RECT.height;
				int nW2 = m_nChartWidth + (BAND_WIDTH * 2);
				int nH2 = m_nChartHeight + (BAND_HEIGHT * 2);
				int difW = nW2 - nW;
				int difH = nH2 - nH;
				scaler.rParam.SetCamRect( scaler.rParam.CAM_RECT.x - difW/2, scaler.rParam.CAM_RECT.y - difH/2, nW2, nH2 );

				Vector2 v = new Vector2( nW2, nH2 );
				Resize( v, E_RESIZE_MODE.TOPLEFT);
			}
		}

		MakeChart();
		MakeLayerButton();
		MakePoint();

		base.Rebuild();
	}

	// 座標変換関数.
	public Vector2 Local2Coord(int nX, int nY)
	{
		// Point coordinates are stored in tenths of a unit, so they are divided by 10 before
		// scaling. Example: nX=1234 with span 0.5 gives 61.7. Band margins are not added here;
		// MakePoint adds them.
		Vector2 v = Vector2.zero;
		v.x = ((float)nX / 10.0f) * m_fXSpan;
		v.y = ((float)nY / 10.0f) * m_fYSpan;
		return v;
	}

	public Vector2 Coord2Local(Vector2 vCoord)
	{
		Vector2 v = Vector2.zero;
		// Inverse of Local2Coord: it scales back into tenths of a map unit.
		v.x = vCoord.x * 10.0f / m_fXSpan;
		v.y = vCoord.y * 10.0f / m_fYSpan;
		return v;
	}

	// マップサイズから枠幅計算.
	public static int CalcWidth( int nSeaMapID, int nMaxWidth, int nMaxHeight )
	{
		S_FIX_SEA rFix = MgrGVFix.FindDataSea(nSeaMapID);
		if (rFix == null) {
			return nMaxWidth;
		}
		
		// Picks the frame width from the sea's aspect ratio. Example: max 480x320 and a 200x400
		// sea give ratio 0.5, so the width is min(160,480)=160. A square sea uses the smaller
		// maximum, a wider sea uses the full maximum width, and an unknown sea uses nMaxWidth.
		float fDest = (float)rFix.WIDTH / (float)rFix.HEIGHT;
		if (fDest == 1.0f) {
			return Mathf.Min(nMaxWidth, nMaxHeight);
		} else if (fDest > 1.0f) {
			return nMaxWidth;
		} else {
			return Mathf.Min((int)(fDest * nMaxHeight), nMaxWidth);
		}
	}
	
	// マップサイズから枠高さ計算.
	public static int CalcHeight( int nSeaMapID, int nMaxWidth, int nMaxHeight )
	{
		S_FIX_SEA rFix = MgrGVFix.FindDataSea(nSeaMapID);
		if (rFix == null) {
			return nMaxHeight;
		}
		
		// Mirror of CalcWidth. Example: max 480x320 and a 400x200 sea give ratio 2, so the height
		// is min(240,320)=240. A taller sea uses the full maximum height.
		float fDest = (float)rFix.WIDTH / (float)rFix.HEIGHT;
		if (fDest == 1.0f) {
			return Mathf.Min(nMaxWidth, nMaxHeight);
		} else if (fDest > 1.0f) {
			return Mathf.Min((int)(nMaxWidth / fDest), nMaxHeight);
		} else {
			return nMaxHeight;
		}
	}

	// 目的地のポイントIDを返す.
	public int GetEndPointID()
	{
		// Returns 0 when there is no entry, which GetDestStringColor treats as "no destination"
		// and answers with the default colour.
		if (m_arMove.Count == 0) {
			return 0;
		}
		return m_arMove[m_arMove.Count - 1].POINT_ID;
	}
	
	// 目的地プレートのテキストカラーを拠点情報から設定.
	public Color GetDestStringColor( int nEndPointID, Color rDefColor, bool bUseChart = true )
	{
		// The checks run in order. ID 0, unknown points and kind 2 keep rDefColor. Kind 5 returns
		// UI_RED even when bUseChart is true. A point with no owning kingdom keeps the default.
		// Later checks can overwrite a colour set by an earlier check, and bUseChart chooses
		// between the chart palette and the UI palette.
		Color color = rDefColor;
		if (nEndPointID == 0) {
			return color;
		}
		
		S_FIX_POINT rPoint = MgrGVFix.FindDataPoint(nEndPointID);
		if (rPoint == null) {
			return color;
		}
		if (rPoint.KIND == 2) {
			return color;
		}
		if (rPoint.KIND == 5) {
			color = DefsCol.UI_RED;
			return color;
		}
		
		int nKingdom = MgrGVPlayer.POINT.GetAlliencePort((ushort)rPoint.ID);
		if (nKingdom == (int)E_WORLD_NATION.INVALID) {
			return color;
		}
		
		// 領主港.
		if (rPoint.KIND == 6) {
			S_FIX_POINT_BASE rFixBase = MgrGVFix.FindDataPointBase(rPoint.POINT_BASE_ID);
			if (rFixBase != null) {
				// 初期拠点は親密度は見方意外は見ない.
				int nIntimacy = rFixBase.GetIntimacy( MgrGVPlayer.KINGDOM.ID );
				if (nIntimacy >= 20) {
					if (bUseChart == true) {
						return DefsCol.CHART_BLUE;
					} else {
						return DefsCol.UI_BLUE;
					}
				}
				
				if (bUseChart == true) {
					color = DefsCol.CHART_RED;
				} else {
					color = DefsCol.UI_RED;
				}
			}
		}

		if (MgrGVPlayer.KINGDOM.ID == nKingdom) {
			// 自分のカラー.
			if (bUseChart == true) {
				color = DefsCol.CHART_BLUE;
			} else {
				color = DefsCol.UI_BLUE;
			}
		} else {
			// RELATION_ARRAY is indexed by the player's kingdom. A red colour is set only when
			// that entry's policy is OPPOSE, its TARGET_ID is this point's kingdom, and that
			// kingdom either has intimacy below 40 or a policy other than FRIEND. Otherwise the
			// colour keeps its earlier value.
			int nIdx = Util.IDtoIDX(MgrGVPlayer.KINGDOM.ID);
			if( (int)E_WORLD_KINGDOM_POLICY.OPPOSE == MgrGVPlayer.KINGDOM_RELATION.RELATION_ARRAY[nIdx].POLICY ) {
				// 国交のある国
				int nTargetID = MgrGVPlayer.KINGDOM_RELATION.RELATION_ARRAY[nIdx].TARGET_ID;
				if( nTargetID == nKingdom ) {
					// 方針が一致していて且つ親密度が中立以上であればNPAを行うと判定する.
					int policy = MgrGVPlayer.KINGDOM_RELATION.RELATION_ARRAY[ Util.IDtoIDX(nKingdom) ].POLICY;
					int nIntimacy = MgrGVPlayer.KINGDOM_RELATION.RELATION_ARRAY[nIdx].GetIntimacy( (E_WORLD_NATION)nTargetID );
					if( nIntimacy < 40 || policy != (int)E_WORLD_KINGDOM_POLICY.FRIEND ) {
						// 領主国.
						if (bUseChart == true) {
							color = DefsCol.CHART_RED;
						} else {
							color = DefsCol.UI_RED;
						}
					}
				}

			}
		}
		
		return color;
	}

	// 矢印を設定.
	public void SetArrow(int nTargetPointID)
	{
		// Matches each button's point by POINT_BASE_ID rather than point ID. Only the first match
		// gets the arrow, and the second argument is true only when the target ID is 5.
		foreach(int id in ID_BTN_POINT_LIST) {
			WndBase rBtn = MgrWnd.Find(id);
			if (rBtn == null) {
				continue;
			}

			S_INFO_POS rInfo = rBtn.PARAM as S_INFO_POS;
			if( rInfo == null || rInfo.POINT_ID == 0 ) {
				continue;
			} else {
                S_FIX_POINT rFixed = MgrGVFix.FindDataPoint(rInfo.POINT_ID);
                if (rFixed.POINT_BASE_ID == nTargetPointID) {
                    TBL_TUTORIAL.SetArrow(rBtn, nTargetPointID == 5, 0);
                    return;
                }
            }
		}
	}

	// 継承クラスでの初期化
	protected void InitParam()
	{
		// パラメータ取得.
		GVCPHomebaseChart rParam = this.GetParam<GVCPHomebaseChart>();

		// 海域情報取得.
		S_FIX_SEA rFix = MgrGVFix.FindDataSea(rParam.SEAMAP_ID);
		// On an unknown sea this returns with every field unchanged, so the spans stay zero if
		// this is the first call.
		if (rFix == null) {
			return;
		}
		
		// 必要な情報はページ遷移情報から取得しています.
		BAND_WIDTH = rParam.BAND_WIDTH;
		BAND_HEIGHT = rParam.BAND_HEIGHT;
		// Example: a 480x240 frame with 32-pixel bands gives a 416x176 chart.
		m_nChartWidth = CalcWidth(rParam.SEAMAP_ID, rParam.MAX_WIDTH,rParam.MAX_HEIGHT) - ( BAND_WIDTH * 2 );
		m_nChartHeight = CalcHeight(rParam.SEAMAP_ID, rParam.MAX_WIDTH,rParam.MAX_HEIGHT) - ( BAND_HEIGHT * 2 );
		
		// 海図の座標 = 要素座標 * 海図サイズ / そのサイズ.
		m_fXOffset = rFix.X;
		m_fYOffset = rFix.Y;
		// Example: a 416-pixel chart over a sea 832 units wide gives a span of 0.5.
		m_fXSpan = (float)m_nChartWidth / (float)rFix.WIDTH;
		m_fYSpan = (float)m_nChartHeight / (float)rFix.HEIGHT;
	}

	// 海図の生成.
	protected void MakeChart()
	{
		// 中央の海図を生成
		MgrWnd.FindDestroy(ID_SPR_CENTER);
		MgrWnd.FindDestroy(ID_SPR_CENTER_COVER);
		foreach (int id in ID_SPR_OUTSIDE_LIST) {
			MgrWnd.FindDestroy(id);
		}
		ID_SPR_OUTSIDE_LIST.Clear();

		// 海図生成の為のパラメータ.
		GVCPHomebaseChart rParam = this.GetParam<GVCPHomebaseChart>();
		
		// 描画の為のパラメータを拠点IDで作成(海域マップの定義).
		S_FIX_SEA rFix = MgrGVFix.FindDataSea(rParam.SEAMAP_ID);
		if (rFix == null) {
			return;
		}
		// 中央の海図を生成.
		Vector2 vnp = Map2Coord( rFix.X, rFix.Y );
		Vector2 vnsub = Map2Size( rFix.WIDTH , rFix.HEIGHT );
		IWChartSpr rInfoInner = new IWChartSpr(ID_SPR_CENTER, rParam.SEAMAP_ID, rParam.IDENTIFY, (int)vnp.x, (int)vnp.y, (int)vnsub.x, (int)vnsub.y, this);
		WndBase rNode = MgrWnd.CreateSpr(rInfoInner);

		// 縁.
		InfoWnd rInfo = new InfoWnd(ID_SPR_CENTER_COVER, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD, 0, 0, (int)vnsub.x, (int)vnsub.y, rNode);
		MgrWnd.CreateWindow<WndBase>(rInfo);
	}

	// ポイントの作成.
	protected void MakePoint()
	{
		// パラメータ.
		GVCPHomebaseChart rParam = this.GetParam<GVCPHomebaseChart>();
		
		// 既存のポイントを破棄.
		foreach(int id in ID_BTN_POINT_LIST) {
			// Each command is released before its window is destroyed, so old handlers do not stay
			// registered against reused IDs.
			ReleaseCommand(id);
			MgrWnd.FindDestroy(id);
		}
		ID_BTN_POINT_LIST.Clear();
		foreach(int id in ID_LBL_POINT_LIST) {
			ReleaseCommand(id);
			MgrWnd.FindDestroy(id);
		}
		ID_LBL_POINT_LIST.Clear();
		
		// 親ウィンドウの取得.
		WndBase rLayer = MgrWnd.Find(ID_BTN_LAYER);
		if (rLayer == null) {
			return;
		}

		// ポイント情報をもとに生成.
		int		idx = 0;
		List<S_FIX_POINT> arFixPoint = new List<S_FIX_POINT>();
		MgrGVFix.GetArrayPoint().GetArrayBySeaMapID(ref arFixPoint, rParam.SEAMAP_ID);
		foreach(S_FIX_POINT rFixPoint in arFixPoint) {
			// ポイントの表示.
			if (IsNeedDraw( rFixPoint, rParam.MODE ) != true) {
				continue;
			}
			
			// ポイント座標計算.
			int nIconID = GetIconID(rFixPoint, idx);
			Vector2 vCoord = Local2Coord(rFixPoint.X, rFixPoint.Y);
			int nWidth = MgrGVAtlas.WidthBtn(nIconID);
			int nHeight = MgrGVAtlas.HeightBtn(nIconID);
			// Centres the icon on the point and shifts it by the band. Example: coord (100,50), a
			// 40x40 icon and 32-pixel bands give (112,62).
			int nPosX = (int)vCoord.x - (nWidth  / 2) + BAND_WIDTH;
			int nPosY = (int)vCoord.y - (nHeight / 2) + BAND_HEIGHT;
			int newID = MgrWnd.GetNewWindowID();
			ID_BTN_POINT_LIST.Add(newID);
			WndBase rBtn = null;
			// A zero icon ID gets no chart button. It may get the inlet icon instead, drawn only
			// while the player's level is below MAX_OUTSIDE and m_bCallOnCreate is false, with a
			// pulsing alpha tween.
			if (nIconID != 0) {
				// ボタンを生成.
				IWBtnBtn rInfo = new IWBtnBtn(newID, nIconID, nPosX, nPosY, rLayer);
				rInfo.ATTR |= 256;
				rBtn = MgrWnd.CreateBtn(rInfo);
				
			} else {
				// 入り江を生成.
				bool bDraw = MgrGVPlayer.STATUS.LEVEL < MAX_OUTSIDE && !m_bCallOnCreate;
				if (bDraw) {
					int nWidth2 = MgrGVAtlas.WidthIcon(6);
					int nHeight2 = MgrGVAtlas.WidthIcon(6);
					int nPosX2 = (int)vCoord.x - (nWidth2  / 2) + BAND_WIDTH;
					int nPosY2 = (int)vCoord.y - (nHeight2 / 2) + BAND_HEIGHT;
					IWIconBtn rInfo = new IWIconBtn(newID, 6, nPosX2, nPosY2, rLayer);
					rBtn = MgrWnd.CreateBtn(rInfo);
					rBtn.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0.0f, 2.0f);
				}
			}
			
			// Points that IsEnableCommand rejects are shown in their disabled colour.
			if (rBtn != null && IsEnableCommand(rFixPoint) == false) {
				rBtn.SetColTransparent(false);
			}
			if (rBtn != null) {
				
				int nDeptTargetID = MgrGVPlayer.QUEST_LIST.GetDeptTargetID(rFixPoint.POINT_BASE_ID);
				// 海賊船の辞令出されている時は海賊船の戦闘情報を受け渡す
				if( rFixPoint.KIND == 5 && nDeptTargetID == 0 &&
				   rParam.BATTLE_POINT_ID.Length > idx ) {
					int nBtlPointID = 0;
					int nDeckID = 0;
					for( int i = 0 ; i < rParam.BATTLE_POINT_ID.Length ; ++i ){
						if( rFixPoint.ID == rParam.BATTLE_POINT_ID[i] ) {
							nBtlPointID = rParam.BATTLE_POINT_ID[i];
							nDeckID = rParam.BATTLE_DECK_ID[i];
						}
					}
					
					S_INFO_POS rInfoPos = null;
					if( MgrGVPlayer.EVENT_LIST.IsMatchEvent() ) {
						rInfoPos = new S_INFO_POS(rFixPoint, this, nBtlPointID, nDeckID);
					} else {
						rInfoPos = new S_INFO_POS(rFixPoint, this, nBtlPointID, nDeckID);
					}
					rBtn.SetParam( rInfoPos );
					++idx;
				} else {
					S_INFO_POS rPos = new S_INFO_POS(rFixPoint, this);
					rBtn.SetParam( rPos );
				}
			}
			// NPCの場合はポイント名は表示しない
			if (IsNeedName(rFixPoint) == true) {
				// ポイント名テキスト.
				int newLblId = MgrWnd.GetNewWindowID();
				ID_LBL_POINT_LIST.Add(newLblId);


				// By default the label sits under the icon; LABEL_POS 1 moves it MAX_OUTSIDE
				// pixels above the icon's top.
				byte byLblPos = rFixPoint.LABEL_POS;
				int nLblPosY = nPosY + nHeight;
				if (byLblPos == 1) {
					nLblPosY = nPosY - MAX_OUTSIDE;
				}
				
				Color color = GetDestStringColor(rFixPoint.ID, DefsCol.SYS);
				int fontsize = MgrSystem.FS_W12;
				string strLbl = rFixPoint.GetBaseName();
				int nTextw = (int)MgrWnd.CalcTextSize(strLbl, fontsize).x;
				
				// エッジに近い時の調整.
				int nAdj = 0;
				// Shifts the label centre so the text stays inside the chart and its bands.
				// Example: a total width of 480, an icon centre at 460 and 60-pixel text give
				// 490>480, so nAdj=-10.
				if (nPosX + (nWidth / 2) + (nTextw / 2) > m_nChartWidth + (BAND_WIDTH*2)) {
					nAdj = m_nChartWidth + (BAND_WIDTH*2) - (nPosX + (nWidth / 2) + (nTextw / 2));
				} else if (nPosX + (nWidth / 2) - (nTextw / 2) < 0) {
					nAdj = -(nPosX + (nWidth / 2) - (nTextw / 2));
				}
				
				GVWndDecoLbl.CreateFunc( new InfoWndLbl(newLblId, strLbl, color, nPosX + (nWidth / 2) + nAdj, nLblPosY, fontsize, rLayer, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL) { PARAM = new GVWPDecoLbl(color,DefsCol.UI) } );
			}
			
			// コマンド情報を保存.
			if (rParam.MODE == GVCPHomebaseChart.E_MODE.EXPLORE ||
				rParam.MODE == GVCPHomebaseChart.E_MODE.INVITE) {
				RegCommand(newID, FUNC_BTN_POINT);
			}
		}
	}

	protected void MakeLayerButton()
	{
		// Creates a full-size SLAVE child that parents all point buttons and labels. Its handler
		// takes COMMAND events.
		MgrWnd.FindDestroy(ID_BTN_LAYER);
		InfoWndC rInfoLayer = new InfoWndC(ID_BTN_LAYER, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD, 0, 0, m_infoInit.WIDTH, m_infoInit.HEIGHT, this);
		rInfoLayer.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		MgrWnd.CreateBtn(rInfoLayer);
		RegCommand(ID_BTN_LAYER, FUNC_BTN_LAYER);
	}
	
	protected int GetIconID(S_FIX_POINT rFixPoint, int nBtlIdx = 0)
	{
		// Kinds 1 and 6 show a port icon and kind 2 shows a land icon. While an event is active
		// these are shown with no further checks; otherwise quest targets use the pirate icon and
		// undiscovered points get INVALID. Kind 5 uses the match-event icon during a match event.
		// Any other kind gets INVALID.
		switch( rFixPoint.KIND ) {
		case 1:
			if (MgrGVPlayer.EVENT_LIST.IsActive()) {
				return (int)E_SYS_BTN.CHART_PORT;
			}
			else{
				// 拠点依頼.
				int nDeptTargetID = MgrGVPlayer.QUEST_LIST.GetDeptTargetID(rFixPoint.POINT_BASE_ID);
				if( nDeptTargetID != 0 ) {
					return GetPirateIcon( rFixPoint, nBtlIdx );
				}
				// 未発見.
				if( MgrGVPlayer.POINT.IsDiscover((ushort)rFixPoint.ID ) == false ) {
					return (int)E_SYS_BTN.INVALID;
				}
			}
			return (int)E_SYS_BTN.CHART_PORT;
			
		case 2:
			if (MgrGVPlayer.EVENT_LIST.IsActive()) {
				return (int)E_SYS_BTN.CHART_LAND;
			}
			else{
				// 拠点依頼.
				int nDeptTargetID = MgrGVPlayer.QUEST_LIST.GetDeptTargetID(rFixPoint.POINT_BASE_ID);
				if( nDeptTargetID != 0 ) {
					return GetPirateIcon( rFixPoint, nBtlIdx );
				}
				
				// 未発見.
				if( MgrGVPlayer.POINT.IsDiscover((ushort)rFixPoint.ID ) == false ) {
					return (int)E_SYS_BTN.INVALID;
				}
			}
			return (int)E_SYS_BTN.CHART_LAND;
			
		case 6:
			if (MgrGVPlayer.EVENT_LIST.IsActive()) {
				return (int)E_SYS_BTN.CHART_PORT;
			}
			else{
				// 拠点依頼.
				int nDeptTargetID = MgrGVPlayer.QUEST_LIST.GetDeptTargetID(rFixPoint.POINT_BASE_ID);
				if( nDeptTargetID != 0 ) {
					return GetPirateIcon( rFixPoint, nBtlIdx );
				}
				
				// 未発見.
				if( MgrGVPlayer.POINT.IsDiscover((ushort)rFixPoint.ID ) == false ) {
					return (int)E_SYS_BTN.INVALID;
				}
			}
			return (int)E_SYS_BTN.CHART_PORT;
			
		case 5:
			if( MgrGVPlayer.EVENT_LIST.IsMatchEvent() ) {
				return GetMatchEventIcon( rFixPoint, nBtlIdx );
			}
			return GetPirateIcon( rFixPoint, nBtlIdx );
		}
		return (int)E_SYS_BTN.INVALID;
	}
	
	// 海賊ポイントのマップアイコン
	protected int GetPirateIcon(S_FIX_POINT rFixPoint, int nBtlIdx = 0)
	{
		// Takes the deck from the quest's TARGET_B, or else from the battle arrays. With no quest
		// and no battle entries the icon stays INVALID, but an unknown deck returns CHART_PIRATES.
		int nIconID = (int)E_SYS_BTN.INVALID;

		GVCPHomebaseChart rParam = this.GetParam<GVCPHomebaseChart>();
		
		bool bQuest = false;
		int nDeckID = 0;
		
		// 拠点依頼.
		int nDeptTargetID = MgrGVPlayer.QUEST_LIST.GetDeptTargetID(rFixPoint.POINT_BASE_ID);
		S_FIX_QUEST rQuestData = MgrGVFix.FindDataQuest(nDeptTargetID);
		if (rQuestData != null) {
			bQuest = true;
			nDeckID = rQuestData.TARGET_B;
			nIconID = (int)E_SYS_BTN.CHART_QUEST_PIRATES;
		} else if (rParam.BATTLE_POINT_ID.Length > nBtlIdx) {
			// トリガー情報からのバトル.
			for( int i = 0 ; i < rParam.BATTLE_POINT_ID.Length ; ++i ){
				if( rFixPoint.ID == rParam.BATTLE_POINT_ID[i] ) {
					nDeckID = rParam.BATTLE_DECK_ID[i];
				}
			}
			nIconID = (int)E_SYS_BTN.CHART_PIRATES;
		}

		S_FIX_NPC_DECK rDeckData = MgrGVFix.FindDataNPCDeck(nDeckID);
		if (rDeckData == null) {
			return (int)E_SYS_BTN.CHART_PIRATES;
		}


		// 特殊行動船(6)は海賊ではない(5)は臨時.
		if (2 == rDeckData.TYPE) {
			nIconID = (int)E_SYS_BTN.CHART_ENEMY;
			if (bQuest) {
				nIconID = (int)E_SYS_BTN.CHART_QUEST_ENEMY;
			}
		}
		
		// イベント中は適当な敵艦を攻勢を通常攻勢を入れ替える.
		if (MgrGVPlayer.EVENT_LIST.IsActive()) {
			if( 6 == rDeckData.TYPE ) {
				nIconID = (int)E_SYS_BTN.CHART_BOSS;
			}
			else if( 5 == rDeckData.TYPE ) {
				nIconID = (int)E_SYS_BTN.CHART_SEMIBOSS;
			}
		}
		
		int nChartID = MgrGVFix.GetArrayChart().FindChartIDByID(rFixPoint.SEAMAP_ID, rFixPoint.IDENTIFY );
		S_FIX_CHART rFixedChart = MgrGVFix.FindDataChart(nChartID);
		S_CHARTDATA rChartData = MgrGVPlayer.CHART.GetChartData(nChartID);
		if (rFixedChart == null || rChartData == null) {
			return nIconID;
		}

		// 制海権処理が行われていない海域の海賊は処理をしない.
		if (rChartData.DOMINATE_FLAG != 0) {
			return nIconID;
		}
		
		// トリガーとヘッドクォーターの艦隊情報が一致するなら.
		if (rFixedChart.SUBJECT_TYPE == 3 ||
			rFixedChart.SUBJECT_TYPE == 9) {
			// For subject types 3 and 9, a deck matching SUBJECT_TARGET at the current degree is a
			// boss when the degree equals 3 (type 3) or 5 (type 9), and a semi-boss otherwise.
			// Example: type 9 at degree 5 gives a boss, and at degree 2 a semi-boss.
			int e = rChartData.DOMINATE_DEGREE;
			int nTargetDeckID = rFixedChart.SUBJECT_TARGET[e];
			if (nDeckID == nTargetDeckID) {
				// levelはminIndex.
				int nType = 3;
				if (rFixedChart.SUBJECT_TYPE == 9) {
					nType = 5;
				}
				
				if ((int)nType == e) {
					nIconID = (int)E_SYS_BTN.CHART_BOSS;
				} else {
					nIconID = (int)E_SYS_BTN.CHART_SEMIBOSS;
				}
			}
		}
		if (rFixedChart.SUBJECT_TYPE == 4 ||
			rFixedChart.SUBJECT_TYPE == MAX_OUTSIDE) {
			// For subject types 4 and MAX_OUTSIDE, only the first target deck counts, and a match
			// is always a boss.
			int nTargetDeckID = rFixedChart.SUBJECT_TARGET[0];
			if (nDeckID == nTargetDeckID) {
				// levelはmaxIndex.
				nIconID = (int)E_SYS_BTN.CHART_BOSS;
			}
		}
		
		return nIconID;
	}



	protected int GetMatchEventIcon(S_FIX_POINT rFixPoint, int nBtlIdx = 0)
	{
		GVCPHomebaseChart rParam = this.GetParam<GVCPHomebaseChart>();

		int nDeckID = 0;

		// トリガー情報からのバトル.
		if (rParam.BATTLE_POINT_ID.Length > nBtlIdx) {
			for( int i = 0 ; i < rParam.BATTLE_POINT_ID.Length ; ++i ){
				if( rFixPoint.ID == rParam.BATTLE_POINT_ID[i] ) {
					nDeckID = rParam.BATTLE_DECK_ID[i];
				}
			}
		}

		// 強制イベント艦.
		if (nDeckID > 10000 ) {
			return (int)E_SYS_BTN.CHART_ENEMY;
		}

		S_FIX_NPC_DECK rDeckData = MgrGVFix.FindDataNPCDeck(nDeckID);
		if (rDeckData == null) {
			return (int)E_SYS_BTN.CHART_ENEMY;
		}

		// デッキが7か6のときだけアイコンを他の者と差別化する.
		if( 7 == rDeckData.TYPE ||
		    6 == rDeckData.TYPE ) {
			return (int)E_SYS_BTN.CHART_BOSS;
		}

		return (int)E_SYS_BTN.CHART_ENEMY;
	}

	
	
	// 表示するかどうか
	protected bool IsNeedDraw(S_FIX_POINT rFixPoint, GVCPHomebaseChart.E_MODE eMode )
	{
		GVCPHomebaseChart rParam = this.GetParam<GVCPHomebaseChart>();
		// A point is drawn only if it has the same IDENTIFY as the page and IsPort is true.
		// EXPLORE then shows kind 2, INVITE shows kind 1, and BATTLE shows every kind; any other
		// mode shows nothing.
		if (rFixPoint.IDENTIFY != rParam.IDENTIFY) {
			return false;
		}
		
		if (rFixPoint.IsPort() != true) {
			return false;
		}

		// 探索の時に表示する条件.
		if( eMode == GVCPHomebaseChart.E_MODE.EXPLORE ) {
			if( rFixPoint.KIND == 2 ) {
				return true;
			}
		}
		// 招待の時に表示する条件
		else if( eMode == GVCPHomebaseChart.E_MODE.INVITE ) {
			if( rFixPoint.KIND == 1 ) {
				return true;
			}
		}
		else if( eMode == GVCPHomebaseChart.E_MODE.BATTLE ) {
			return true;
		}
		
		return false;
	}
	
	// ポイント名を表示するかどうか.
	protected bool IsNeedName(S_FIX_POINT rFixPoint)
	{
		// 依頼のターゲットではない拠点は発見していない場合は表示しない.
		if (MgrGVPlayer.QUEST_LIST.GetDeptTargetID(rFixPoint.POINT_BASE_ID) == 0 &&
			!MgrGVPlayer.POINT.IsDiscover((ushort)rFixPoint.ID )) {
			return false;
		}

		switch(rFixPoint.KIND) {
		case 1:
		case 6:
			return true;
		}
		return false;
	}
	
	// コマンドを受け取れるか.
	protected bool IsEnableCommand(S_FIX_POINT rFixPoint)
	{
		// Kinds 1, 2 and 6 are disabled only when no event is active, the point is not a quest
		// target and it is undiscovered. Every other kind is always enabled.
		switch( rFixPoint.KIND ) {
		case 1:
		case 2:
		case 6:
			// 依頼のターゲットになっている時は発見してなくても通過できる.
			if (MgrGVPlayer.EVENT_LIST.IsActive()) {
				return true;
			}else{
				// 拠点依頼.
				int nDeptTargetID = MgrGVPlayer.QUEST_LIST.GetDeptTargetID(rFixPoint.POINT_BASE_ID);
				if( nDeptTargetID != 0 ) {
					return true;
				}
				
				// 未発見.
				if( MgrGVPlayer.POINT.IsDiscover((ushort)rFixPoint.ID ) == false ) {
					return false;
				}
			}
			break;
		}
		return true;
	}

	// 拠点座標変換.
	protected Vector2 Map2Coord(int nX, int nY)
	{
		Vector2 v = Vector2.zero;
		// Example: offset 100, span 0.5, 32-pixel bands and nX 300 give (300-100)*0.5+32=132.
		v.x = (nX - m_fXOffset) * m_fXSpan + BAND_WIDTH;
		v.y = (nY - m_fYOffset) * m_fYSpan + BAND_HEIGHT;
		
		v.x = Mathf.Round(v.x);
		v.y = Mathf.Round(v.y);
		
		return v;
	}
	
	// サイズ変換.
	protected Vector2 Map2Size(int nW, int nH)
	{
		Vector2 v = Vector2.zero;
		v.x = nW * m_fXSpan;
		v.y = nH * m_fYSpan;
		
		// Floors each side, then rounds up to an even size at least one larger. Example: 207.6
		// becomes 208 and 208.3 becomes 210.
		float fw = Mathf.Floor(v.x);
		float fh = Mathf.Floor(v.y);
		v.x = ((int)fw % 2 == 0 ? fw + 2 : fw + 1);
		v.y = ((int)fh % 2 == 0 ? fh + 2 : fh + 1);
		
		return v;
	}
	
	protected bool FUNC_BTN_LAYER(int _type, object _param)
	{
		// インスタンス取得.
		WndBase rInfo = MgrWnd.Find(ID_BTN_LAYER);
		// Returns true (handled) for COMMAND or when the layer is gone, and false for other event
		// types.
		if (rInfo == null) {
			return true;
		}

		switch( _type ) {
		case (int)E_COMMAND_TYPE.COMMAND:
			return true;
		}

		return false;
	}
	
	// ポイント情報ボタン.
	protected bool FUNC_BTN_POINT(int _type, object _param)
	{
		switch( _type ) {
		case (int)E_COMMAND_TYPE.COMMAND:
			// パラメータ.
			S_INFO_POS rInfo = _param as S_INFO_POS;
			if( rInfo == null ) {
				return true;
			}
			
			// Only kinds 1 and 2 post a command; clicks on other kinds, or with a missing
			// parameter, are still reported as handled.
			S_FIX_POINT rFixPoint = MgrGVFix.FindDataPoint(rInfo.POINT_ID);
			if (rFixPoint != null) {
				if (rFixPoint.KIND == 1) {
					PostCommand(ID, (int)E_COM.CITYPOINT, _param);
					return true;
					
				} else if (rFixPoint.KIND == 2) {
					PostCommand(ID, (int)E_COM.RUINPOINT, _param);
					return true;
				}
			}
			return true;
		}
		return false;
	}
}
