/*
 * Lays out the homebase conquest panel as three child windows at fixed offsets inside a fixed
 * 510x457 window. MakeParts fills a one-row officer grid from the homebase conquest officer UIDs
 * and opens a ship detail in CONQUEST mode for the conquest ship UID. It then adds a status
 * window. OnCreate runs MakeParts before base.OnCreate.
 */
using System.Collections.Generic;
using UnityEngine;


public class GVChildHomebaseConquestInfo : ChildBase {
	// 定数.
	private const int   CONQUEST_COL_NUM    = 5;
	private const int   CONQUEST_ROW_NUM    = 1;

	private const int X_CONQUEST_OFFICER	= 31;
	private const int Y_CONQUEST_OFFICER	= 45;

	private const int X_SHIP_DETAIL			= 31;
	private const int Y_SHIP_DETAIL			= 194;

	private const int X_STATUS				= 31;
	private const int Y_STATUS				= 303;


	// メンバ.
	private int ID_WND_OFFICER_INFO = MgrWnd.GetNewWindowID();
	private int ID_WND_SHIP_INFO = MgrWnd.GetNewWindowID();
	private int ID_WND_CONQUEST_INFO = MgrWnd.GetNewWindowID();
	

	//==============================================================================
	// @summary: 初期化.
	//==============================================================================
	void Start() {
		base.Start();
	}

	//==============================================================================
	// @summary: ステップ
	//==============================================================================
	void Update () {
		base.Update();
	}
	
	//==============================================================================
	// @summary: オブジェクトの生成.
	//==============================================================================
	public override void OnCreate()
	{
		MakeParts();
		base.OnCreate();
	}


	//==============================================================================
	// @summary: ウィンドウの幅計算.
	//==============================================================================
	public static int CalcWidth()
	{
		return 510;
	}


	//==============================================================================
	// @summary: ウィンドウの高さ計算.
	//==============================================================================
	public static int CalcHeight()
	{
		return 457;
	}

	//==============================================================================
	// @summary: パーツの生成.
	//==============================================================================
	protected void MakeParts()
	{
		// 初期艦隊情報作り.
		List<GVSPItemOfficer> arChara = new List<GVSPItemOfficer>();
		// The same nChildID value goes to every officer item and to the grid parameter.
		int nChildID = 2097156;
		for( int i = 0 ; i < CONQUEST_COL_NUM ; ++i ) {
			S_INFO_UID rCardUID = MgrGVPlayer.HOMEBASE.CONQUEST.OFFICER_UID[i];
			S_INFO_CARD rCardInfo = MgrGVPlayer.CARD_LIST.FindHomebase(rCardUID);
			GVSPItemOfficer rCharaOff = new GVSPItemOfficer( nChildID );
			// A slot with no matching card becomes an empty entry with a blank UID, level 0 and ID
			// 0, so the grid always has five items.
			if (rCardInfo == null) {
				rCharaOff.SetConquestData( new S_INFO_UID(), 0, 0 );
			} else {
				rCharaOff.SetConquestData( rCardInfo.UID, rCardInfo.LV, rCardInfo.ID );
			}
			arChara.Add( rCharaOff );
		}
		
		// 占拠艦隊表示.
		int nWidth = GVChildHomebaseConquestOfficer.CalcWidth();
		int nHeight = GVChildHomebaseConquestOfficer.CalcHeight();
		
		MgrWnd.CreateWindow<GVChildHomebaseConquestOfficer>( new InfoWnd(ID_WND_OFFICER_INFO, X_CONQUEST_OFFICER, Y_CONQUEST_OFFICER, nWidth, nHeight, this) {
			PARAM = new GVSPGridOfficer(CONQUEST_COL_NUM, CONQUEST_COL_NUM, CONQUEST_ROW_NUM, CONQUEST_ROW_NUM, nChildID, arChara) } );
		
		// 旗艦情報詳細.
		int nWndDetailW = GVChildShipDetail.CalcConquestInfoWidth();
		int nWndDetailH = GVChildShipDetail.CalcConquestInfoHeight();
		S_INFO_UID nCardUID = MgrGVPlayer.HOMEBASE.CONQUEST.SHIP_UID;
		// The detail window shows the conquest flagship by its UID in CONQUEST mode.
		GVCPShipInfo rParamDetail = new GVCPShipInfo(GVCPShipInfo.E_MODE.CONQUEST, nCardUID);
		MgrWnd.CreateWindow<GVChildShipDetail>( new InfoWnd(ID_WND_SHIP_INFO, X_SHIP_DETAIL, Y_SHIP_DETAIL,
		                                        nWndDetailW, nWndDetailH, this) { PARAM = rParamDetail } );
		
		// 占拠艦隊情報展開.
		int nWndStatusW = GVChildHomebaseConquestStatus.CalcWidth();
		int nWndStatusH = GVChildHomebaseConquestStatus.CalcHeight();
		// The status window gets no extra parameter and is sized only by its own CalcWidth and
		// CalcHeight.
		InfoWnd rInfoStatus = new InfoWnd(ID_WND_CONQUEST_INFO, X_STATUS, Y_STATUS, nWndStatusW, nWndStatusH, this);
		MgrWnd.CreateWindow<GVChildHomebaseConquestStatus>( rInfoStatus );
	}
}
