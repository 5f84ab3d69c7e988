/*
 * Builds the player's fleet summary window: a nation icon, the player's name with a fleet caption,
 * the fleet's total battle power, and up to five ship slots. Each slot is an attribute icon plus a
 * GVChildVoyageResultShip child window. The display mode comes from the init parameter, and MATCH
 * does two things: it shows the fleet's real strength instead of the thumbnail value, and it hides
 * the rental slot. A close button closes the modal.
 */
using UnityEngine;
using System;

public class GVWndMyFleetInfo : WndBase {

	public enum E_DISP
	{
		INVALID,
		NORMAL,
		MATCH,
	}

	//ボタン
	private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();

	//処理

	//コンストラクタ
	public GVWndMyFleetInfo()
	{
	}
	
	//Use this for initialization
	void Start () {
	}
	
	//Update is called once per frame
	void Update () {
		//親のアップデート
		base.Update();
	}

	//作成（継承して共通で作る事もできます）
	public override void OnCreate()
	{
		E_DISP eDisp = E_DISP.INVALID;

		if(PARAM != null){
			// The init parameter is unboxed through int, so it must hold a boxed int matching an
			// E_DISP value; with no parameter the mode stays INVALID and behaves like NORMAL.
			eDisp = (E_DISP)(int)INIT_INFO.PARAM;
		}

		//パーツ作成
		int nKingdomId = MgrGVPlayer.KINGDOM.ID;
		int nIconId = S_FIX_NATION.GetIconID(nKingdomId);
		IWIconSpr cIconNation = new IWIconSpr(nIconId, 39, 25, 40, 40, this);
		MgrWnd.CreateSpr(cIconNation);

		string strName = MgrGVPlayer.STATUS.NAME + MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_FLEET);
		InfoWndLbl cNameLbl = new InfoWndLbl(strName, DefsCol.UI, 84, 32, MgrSystem.FS_W20, this);
		MgrWnd.CreateLbl(cNameLbl);

		string strPotential = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_FLEET_WAR_POTENTIAL);
		bool bThumb = true; //迎撃側はサムネでなく実戦力
		if(eDisp == E_DISP.MATCH){
			bThumb = false;
		}

		// The label sits at x 39 (388-349) and its right-aligned value at x 402 (388+14), both on
		// row 71.
		InfoWndLbl cPotentialL = new InfoWndLbl(strPotential, DefsCol.UI, 388-349, 71, MgrSystem.FS_W16, this);
		WndLbl.CreateFunc(cPotentialL);
		InfoWndLblR cPotentialR = new InfoWndLblR(MgrGVPlayer.FLEET.GetTotalBattlePower(bThumb).ToString(), DefsCol.UI, 388+14, 71, MgrSystem.FS_W16, this);
		WndLbl.CreateFunc(cPotentialR);

		//船
		for(int i=0; i<5; ++i){
			S_INFO_SHIP cInfo = null;
			int nIdx = i+1;
			// Slots 1–4 come from fleet order, resolved to a UID and then to ship data; slot 5 is
			// reserved for the rental ship and is skipped when no rental is active.
			if(nIdx == 5){	//レンタルは5固定
				if(eDisp == E_DISP.MATCH){
					continue; //迎撃側は表示しない
				}
				if(MgrGVPlayer.RENTAL.IsACTIVE){
					cInfo = MgrGVPlayer.RENTAL.SHIP;
				} else {
					continue;
				}
			} else {
				S_INFO_UID cUID = MgrGVPlayer.FLEET.GetShipUIDbyOrder(nIdx);
				cInfo = MgrGVPlayer.SHIP_LIST.GetShipByUID(cUID);
			}

			//UIDが設定にしかないなら値無し
			if(cInfo == null){
				continue;
			}

			// Each slot shifts by 100: slot i=0 puts the icon at x 80 and the child window's first
			// coordinate at 50, while i=2 gives 280 and 250.
			int nPosX = 80 + i * 100;
			int nPosY = 50 + i * 100;

			IWIconSpr cIconType = new IWIconSpr(cInfo.GetAttrIcon(), nPosX, 108, 40, 32, this);
			MgrWnd.CreateSpr(cIconType);

			int nWidth = GVChildVoyageResultShip.CalcWidth();
			int nHeight = GVChildVoyageResultShip.CalcHeight();
			MgrWnd.CreateWindow<GVChildVoyageResultShip>(new InfoWnd(nPosY, 145, nWidth, nHeight, this){PARAM = cInfo});
		}

		IWBtnBtnR cCancel = new IWBtnBtnR(ID_BTN_CLOSE, 21, -33, -33, 57, 57, this);
		MgrWnd.CreateBtn(cCancel);
		RegCommand(ID_BTN_CLOSE, new CmdTable(FUNC_BTN_CLOSE));
		
		//親のクリエイトを読んで終了
		base.OnCreate();
	}

	//計算幅・高さ
	public static int CalcWidth()
	{
		return 591;
	}
	public static int CalcHeight()
	{
		return 310;
	}

	protected bool FUNC_BTN_CLOSE(int _type, System.Object _param)
	{
		switch(_type){
		case (int)E_COMMAND_TYPE.COMMAND:
			MgrWnd.CloseModal(true);
			return true;
		}
		// Every command type is reported as handled, not only COMMAND.
		return true;
	}
}
