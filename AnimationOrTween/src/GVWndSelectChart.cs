/*
 * Lets the player browse a list of charts and pick one. OnCreate creates the quit and decide
 * buttons and the left and right arrows, then draws the current chart through MakeChart. MakeChart
 * removes the previous chart parts and looks up the chart and sea data for the selected list
 * entry. It then draws the sea sprite, a title, either a completion icon or a mission button,
 * tutorial arrows, and point markers scaled onto the sprite, with island names. The arrows change
 * the index held in the GVWPSelectChart parameter and mark the window invalid, and Rebuild redraws
 * through MakeChart. The mission button asks the server for mission info, and a reply opens a
 * mission sub-UI.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVWndSelectChart : WndBase
{
	//ボタンID
	private int ID_BTN_LEFT = MgrWnd.GetNewWindowID();
	private int ID_BTN_RIGHT = MgrWnd.GetNewWindowID();
	private int ID_BTN_RETURN = MgrWnd.GetNewWindowID();
	private int ID_BTN_DECIDE = MgrWnd.GetNewWindowID();
	
	//海図ID
	private int ID_SPR_CHART = MgrWnd.GetNewWindowID();
    /// <summary>
    /// Fixed IDs for the parts MakeChart destroys and recreates; point markers and island labels
    /// instead get fresh IDs and are parented to the chart sprite.
    /// </summary>
    private int ID_LBL_CHART = MgrWnd.GetNewWindowID();
    private int ID_BTN_CHART_MISSION = MgrWnd.GetNewWindowID();
    private int ID_ICON_COMPLETE = MgrWnd.GetNewWindowID();

	public GVWndSelectChart() {}

	void Start ()
	{}

	void Update ()
	{
		base.Update();
	}

	//初期化
	public override void OnCreate ()
	{
		//--------------------------
		// 戻るボタン
		//--------------------------
		InfoWnd info = new InfoWnd(ID_BTN_RETURN, 157, 396, 0, 0, this);
		// Quit and decide share y 396, at x 157 and 322.
		string name = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_QUIT);
		info.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, name);
        GVWndComBtn.CreateFunc(info);
        
		//--------------------------
		// 選択ボタン
		//--------------------------
		InfoWnd info2 = new InfoWnd(ID_BTN_DECIDE, 322, 396, 0, 0, this);
		string name2 = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DICISION);
		info2.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, name2);
        GVWndComBtn.CreateFunc(info2);

		//--------------------------
		// 各海図
		//--------------------------
		IWBtnBtnC btnLeft = new IWBtnBtnC(ID_BTN_LEFT, 75, -194, 0, this);
        MgrWnd.CreateBtn(btnLeft);

		IWBtnBtnC btnRight = new IWBtnBtnC(ID_BTN_RIGHT, +73, +194, 0, this);
        MgrWnd.CreateBtn(btnRight);

		// MakeChart runs after the decide and left buttons exist, because it looks them up to set
		// the chart ID and tutorial arrows.
		MakeChart();

		//--------------------------
		// コマンド登録
		//--------------------------
		RegCommand(ID_BTN_RETURN, FUNC_BTN_RETURN);
		RegCommand(ID_BTN_DECIDE, FUNC_BTN_DECIDE);

		RegCommand(ID_BTN_LEFT, FUNC_BTN_LEFT);
		RegCommand(ID_BTN_RIGHT, FUNC_BTN_RIGHT);

		// コールバック登録
		MgrGVProtcol.RegCallBack(E_PROTO.CHART_MISSION_INFO, CB_CHART_MISSION_S, CB_CHART_MISSION_F);

		base.OnCreate();
	}

	public override void Rebuild()
	{
		// Redraws the chart for the current index; MakeChart first removes the previous fixed-ID
		// parts.
		MakeChart();
		base.Rebuild();
	}

	// 幅
	public static int CalcWidth()
	{
	    return 651;
	}

	// 高さ
	public static int CalcHeight()
	{
	    return 451;
	}

	//=================================================
	// 各海図画面
	//=================================================
	protected void MakeChart()
	{
        // Destroying the fixed-ID parts first keeps a rebuild from leaving two copies of them.
        MgrWnd.FindDestroy(ID_SPR_CHART);
        MgrWnd.FindDestroy(ID_LBL_CHART);
        MgrWnd.FindDestroy(ID_BTN_CHART_MISSION);
		MgrWnd.FindDestroy(ID_ICON_COMPLETE);

		GVWPSelectChart param = GetParam<GVWPSelectChart>();
        // The value stored at INDEX is the chart ID used for the chart lookup, the player's chart
        // data, the mission button and the tutorial checks.
        int index = param.LIST[param.INDEX];

		// 海図マスタを検索する
		S_FIX_CHART fixChart = MgrGVFix.FindDataChart( index );
		// If chart or sea data is missing, the method stops after the old parts are removed,
		// leaving no chart drawn.
		if (fixChart == null) {
			return;
		}

		// 海マスタを検索する
		S_FIX_SEA fixSea = MgrGVFix.FindDataSea( fixChart.SEAMAP_ID );
		if (fixSea == null) {
			return;
		}

		//--------------------------
		// 海スプライト
		//--------------------------
		IWChartSprC spr = new IWChartSprC(ID_SPR_CHART, fixChart.SEAMAP_ID, fixChart.IDENTIFY, 0, 0, this);
        WndBase spr_chart =MgrWnd.CreateSpr(spr);

		// 海ラベル
		string text = fixSea.NAME;
		// For any other IDENTIFY, the value is appended to the sea name; for example, IDENTIFY 3
		// gives the sea name followed by "3".
		if(fixChart.IDENTIFY != 101)
		{
			//strの101はミステリーを検出する記号
			text = text + fixChart.IDENTIFY;
		}

		// The title is centred horizontally at y -188.
		InfoWndLblC info_label = new InfoWndLblC(ID_LBL_CHART, text, DefsCol.UI, 0, -188, MgrSystem.FS_W20, this);
        MgrWnd.CreateLbl(info_label);

		//----------------------------------------
		// 地図のためミステリーでは達成報告を詳しく出さない
		//----------------------------------------
		if (fixChart.IDENTIFY != 101)
		{
			// 達成チェック
            bool bDomi = false;
            S_CHARTDATA fcd = MgrGVPlayer.CHART.GetChartData(index);
            // The chart counts as complete only when player chart data exists and DOMINATE_FLAG >
            // 0; with no data, the mission button is shown instead.
            if (fcd != null && fcd.DOMINATE_FLAG > 0)
            {
                bDomi = true;
            }
			
			if (bDomi) {
				IWIconSpr iconComplete = new IWIconSpr(ID_ICON_COMPLETE, 282, 139, 18, 40, 40, this);
				WndSprite.CreateFunc(iconComplete);
			}
			// 詳細ボタン
			else {
				InfoWnd infomission = new InfoWnd(ID_BTN_CHART_MISSION, 449, 11, 0, 0, this);
				string missionname = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_CHART_MISSION_BUTTON);
				GVWPComBtn nsbtn = new GVWPComBtn(E_SYS_BTN.GENERIC_BLOCK, missionname);
				nsbtn.SetSize(169, 57);
				nsbtn.SetFontColor(DefsCol.UI);
				infomission.PARAM = nsbtn;
				// The button's parameter is the chart index, which FUNC_BTN_CHART_MISSION casts
				// back to int. The command is registered only when this button is created.
				GVWndComBtn misShionBTn = GVWndComBtn.CreateFunc(infomission);
				misShionBTn.SetParam(index);
				RegCommand(ID_BTN_CHART_MISSION, FUNC_BTN_CHART_MISSION);
			}
		}

        // Tutorial arrows depend on the index: chart 5 points at the left arrow, and chart 1
        // (further down) points at the decide button.
        if (TBL_TUTORIAL.IsChartUpdateTutorial() && index == 5)
        {
            WndBase child = MgrWnd.Find(ID_BTN_LEFT);
            TBL_TUTORIAL.SetArrow(child, false);
        }

		//--------------------------
		// 「これを使う」ボタン
		//--------------------------
		WndBase btnMove = MgrWnd.Find(ID_BTN_DECIDE);
		if (btnMove != null) 
		{
			// Gives the decide button the chart's ID, so FUNC_BTN_DECIDE posts CHANGE with it.
			btnMove.SetParam(fixChart.ID);
            if (TBL_TUTORIAL.IsChartUpdateTutorial() && index == 1)
            {
                TBL_TUTORIAL.SetArrow(btnMove, true);
            }
		}

		//--------------------------
		// ポイントボタン
		//--------------------------
		List<S_FIX_POINT> list = new List<S_FIX_POINT>();
		// Points are fetched for this sea map and then filtered to those whose IDENTIFY matches
		// the chart.
		MgrGVFix.GetArrayPoint().GetArrayBySeaMapID(ref list, fixChart.SEAMAP_ID);
		bool boMystery = false;		//ミステリー判定
		foreach (S_FIX_POINT cp in list) {
			if(cp.IDENTIFY != fixChart.IDENTIFY) continue;
			// Reset for each point, so a treasure match on one point does not carry over to the
			// next.
			boMystery = false;

			int img = 0;
			// KIND 1 and 6 use image 101 and KIND 2 uses 97. KIND 5 and 7 use 352 only when a
			// treasure map entry for this point has status 1 or 2, otherwise img stays 0. Any
			// other kind is skipped.
			switch( cp.KIND ) {
			case 1:
				img = 101;
				break;
			case 2:
				img = 97;
				break;
			case 6:
				img = 101;
				break;

			case 5:
			case 7:
				foreach( S_INFO_TREASURE_MAP data in MgrGVPlayer.TREASURE_MAP_LIST.TREASURE_MAP )
				{
					if( data == null )
					{
						continue;
					}
					
					if( data.TREASURE_MAP_POINT_ID == cp.ID )
					{
						if( data.TREASURE_MAP_STATUS == 1 || data.TREASURE_MAP_STATUS == 2)
						{
							img = 352;
							boMystery = true;
							// Leaves only the treasure-map loop; the switch then breaks normally.
							break;
						}
					}
				}
				break;
			default:
				continue;
			}
			// Points not marked by a treasure map must be discovered to be drawn; a KIND 5 or 7
			// point without a matching map passes this check but draws nothing, since img is 0.
			if(boMystery == false)
			{
				if (MgrGVPlayer.POINT.IsDiscover((ushort)cp.ID) == false) continue;
			}

            // 大きさを計算する
            Vector2 vSize = spr_chart.GetSize();
            // Maps sea coordinates onto the sprite. For example, a 600-wide sprite over a sea
            // WIDTH of 1200 gives 0.5, and cp.X 4000 becomes 4000/10*0.5 = 200.
            float fXRatio = vSize.x / fixSea.WIDTH;
            float fYRatio = vSize.y / fixSea.HEIGHT;

            // ボタン位置を決める
            Vector2 vPosition = Vector2.zero;
            vPosition.x = ((float)cp.X / 10) * fXRatio;
            vPosition.y = ((float)cp.Y / 10) * fYRatio;

            // サイズを掛け合わせる
            int width1 = MgrGVAtlas.WidthBtn(img);
            int height1 = MgrGVAtlas.HeightBtn(img);
            // Markers are drawn at 80% size, so a 50 px button becomes 40 px.
            width1 = (int)((float)width1 * 0.8f);
            height1 = (int)((float)height1 * 0.8f);

			// Shifts the marker so its centre lands on the computed position.
			int x = (int)vPosition.x - width1 / 2;
			int y = (int)vPosition.y - height1 / 2;

			if(img != 0)
			{
				if(img == 352) {
					//imgの352はミステリー用のアイコン
					int width2 = (int)((float)MgrGVAtlas.WidthIcon(352) * 0.8f);
					// Both dimensions come from WidthIcon(352), so this icon is drawn square.
					int height2 = (int)((float)MgrGVAtlas.WidthIcon(352) * 0.8f);
					
					int X2 = (int)vPosition.x - width2 / 2;
					int Y2 = (int)vPosition.y - height2 / 2;
					
					IWIconBtn spr1 = new IWIconBtn(MgrWnd.GetNewWindowID(), img, X2, Y2, width2, height2, spr_chart);
					MgrWnd.CreateSpr(spr1);
				}
				else {
					IWBtnSpr btn = new IWBtnSpr(MgrWnd.GetNewWindowID(), img, x, y, width1, height1, spr_chart);
					MgrWnd.CreateSpr(btn);
				}
			}
			
            // 島名がつけられる
            if (cp.KIND == 1 || cp.KIND == 6) {
                // The label goes just below the marker (y + height) unless LABEL_POS is 1, which
                // puts it 16 px above the marker's top.
                byte nLPos = cp.LABEL_POS;
                int ly = (int)y + height1;
                if (nLPos == 1) {
                    ly = (int)y - 16;
                }

                int fs = MgrSystem.FS_W12;
                string txt = cp.GetBaseName();
                int nWidth = (int)MgrWnd.CalcTextSize(txt, fs).x;
				// ラベルが海図からはみ出さないように位置を調整する
				int dX = 0;
				// Keeps the label inside the sprite. For example, with width 600, centre 580 and
				// text 60 wide, the right edge is 610, so dX = -10; with centre 20, the left edge
				// is -10, so dX = 10.
				if( (int)x + width1 / 2 + nWidth / 2 > vSize.x )
				{
					dX = (int)vSize.x - ((int)x + width1 / 2 + nWidth / 2);
				}
				else if( (int)x + width1 / 2 - nWidth / 2 < 0 )
				{
					dX = -((int)x + width1 / 2 - nWidth / 2);
				}
				
                // With a centre pivot, the x passed is the label's centre, the marker centre plus
                // any clamp shift.
                InfoWndLbl info_island = new InfoWndLbl(MgrWnd.GetNewWindowID(), txt, DefsCol.SYS, (int)x + width1 / 2 + dX, ly, fs, spr_chart, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
                info_island.PARAM = new GVWPDecoLbl(DefsCol.SYS, DefsCol.UI);
                GVWndDecoLbl.CreateFunc(info_island);
            }
		}
	}

	//-------------------------------
	// ファンクション
	//-------------------------------
	public enum E_COM {
		/// <summary>
		/// CANCEL is 0 and CHANGE is 1; the quit and decide handlers post these to this window's
		/// ID.
		/// </summary>
		CANCEL,
		CHANGE
	}

	protected bool FUNC_BTN_RETURN(int _type, object _param)
	{
		if( _type == 0 ) {
			PostCommand( ID, (int)E_COM.CANCEL, _param );
			return true;
		}
		return false;
	}

	protected bool FUNC_BTN_DECIDE(int _type, object _param)
	{
		if( _type == 0 ) {
			PostCommand( ID, (int)E_COM.CHANGE, _param );
			return true;
		}
		return false;
	}


	//-------------------------------
	// 画像変更
	//-------------------------------
	protected bool FUNC_BTN_LEFT(int _type, object _param)
	{
		if( _type == 0 ) {
			GVWPSelectChart param = GetParam<GVWPSelectChart>();
            // Moves the index in the shared parameter and marks the window invalid; MakeChart
            // reads the new INDEX when the chart is redrawn.
            param.SubIndex();
            m_bInvalidate = true;
			return true;
		}
		return false;
	}

	protected bool FUNC_BTN_RIGHT(int _type, object _param)
	{
		if( _type == 0 ) {
			GVWPSelectChart param = GetParam<GVWPSelectChart>();
            param.AddIndex();
            m_bInvalidate = true;
			return true;
		}
		return false;
	}

	protected bool FUNC_BTN_CHART_MISSION(int _type, object _param)
	{

        if (_type == 0)
        {
            // _param is the chart index set on the button in MakeChart. The method returns false
            // even after sending.
            int chartId = (int)_param;
            S_SEND_CHART_MISSION_INFO_DATA data = new S_SEND_CHART_MISSION_INFO_DATA();
            data.CHART_ID = chartId;
            MgrGVProtcol.Send(E_PROTO.CHART_MISSION_INFO, data);
        }
        return false;
	}

	protected bool CB_CHART_MISSION_S(E_PROTO _proto, object _param)
	{
		// The reply's chart ID and TARGET_RESULT feed a mission sub-UI at (138, 14) with a 960 x
		// 600 sub-UI area; a window lock is added just before it is created.
		S_RECV_CHART_MISSION_INFO_DATA data = _param as S_RECV_CHART_MISSION_INFO_DATA;
		int chartId = data.CHART_ID;
        GVCPChartMission cParam = new GVCPChartMission(chartId, data.TARGET_RESULT);
		int x = 138;
		int y = 14;

		InfoWnd info = new InfoWnd(MgrWnd.GetNewWindowID(),x,y,GVChildChartMission.CalcWidth(), GVChildChartMission.CalcHeight(), this);
		info.PARAM_SUBUI = new WndParamSubUI(0, 0, 960, 600, null, false);
		info.PARAM = cParam;
		MgrWnd.LockAdd();
		MgrWnd.CreateSubUI<GVChildChartMission>(info, 2 );
		return true;
	}

	protected bool CB_CHART_MISSION_F(E_PROTO _proto, object _param)
	{
		// A failed request is ignored and returns true.
		return true;
	}
};
