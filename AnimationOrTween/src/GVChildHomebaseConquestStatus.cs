/*
 * Builds a fixed 448x119 panel showing the homebase conquest state held in
 * MgrGVPlayer.HOMEBASE.CONQUEST. A heading and a status line are always shown. In the CONQUEST
 * state it adds a destination line, a return time and an instant-finish button; in WAIT_RESULT it
 * adds only the destination. Pressing the button checks the state again, then either opens a
 * charge prompt for the missing jewels or a yes/no dialog. Choosing yes sends an instant-finish
 * request with the current category.
 */
using UnityEngine;

public class GVChildHomebaseConquestStatus : ChildBase {
	#region 定数 _Home.
	// 「今すぐ完了」ボタン関連
	const int X_BTN_FINISH = 339, Y_BTN_FINISH = 60;
	const int W_BTN_FINISH = 99, H_BTN_FINISH = 52;
	// 情報ラベル表示座標関連
	const int X_STATUS = 12, Y_STATUS = 12;
	/// <summary>
	/// The status line sits at Y_INFO, and further info lines are stacked below it.
	/// </summary>
	const int X_INFO = 12, Y_INFO = 36;
	#endregion  定数

	#region 変数
	// 各ウィンドウID
	int ID_LBL_STATUS = MgrWnd.GetNewWindowID();
	int ID_BTN_INSTANT_FINISH = MgrWnd.GetNewWindowID();
	#endregion  変数
	#region システム

	//------------------------------------------------------.
	// 初期化.
	//------------------------------------------------------.
	//=========================================================================
	public GVChildHomebaseConquestStatus() { }
	//=========================================================================
	void Start() {
		base.Start();
	}
	override public void Update() {
		base.Update();
	}

	//------------------------------------------------------.
	// 構築.
	//------------------------------------------------------.
	override public void OnCreate() {
		// パーツ生成
		MakeParts();
		base.OnCreate();
	}

	/// <summary>
	/// 幅計算.
	/// </summary>
	public static int CalcWidth() {
		return 448;
	}
	/// <summary>
	/// 高さ計算.
	/// </summary>
	public static int CalcHeight() {
		return 119;
	}

	/// <summary>
	/// パーツ生成.
	/// </summary>
	protected void MakeParts() {
		//基地状態.
		{
			string text = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_CONQ_STATUS);
			InfoWndLbl lbl = new InfoWndLbl(
				text,
				DefsCol.UI, X_STATUS, Y_STATUS, MgrSystem.FS_W16, this);
			MgrWnd.CreateLbl(lbl);
		}
		S_INFO_HOMEBASE_CONQUEST Conquest = MgrGVPlayer.HOMEBASE.CONQUEST;
		{
			string text = GetStatusText(Conquest.STATUS);
			InfoWndLbl lbl = new InfoWndLbl(
				ID_LBL_STATUS,
				text,
				DefsCol.UI, X_INFO, Y_INFO, MgrSystem.FS_W16, this);
			MgrWnd.CreateLbl(lbl);
		}
		//任務情報.
		int BaseX = 24;
		// BaseX is the vertical step between info lines: status at 36, destination at 60, return
		// time at 84.
		E_HOMEBASE_CONQUEST_STATUS StateEnum = (E_HOMEBASE_CONQUEST_STATUS)Conquest.STATUS;
		if (StateEnum == E_HOMEBASE_CONQUEST_STATUS.CONQUEST) {
			{
				string text = GetInfoText( Conquest );
				InfoWndLbl lbl = new InfoWndLbl(
					text,
					DefsCol.UI, X_INFO, Y_INFO + BaseX, MgrSystem.FS_W16, this);
				MgrWnd.CreateLbl(lbl);
			}
			//帰還時間.
			{
				// END_DATE is parsed from a string and reformatted by Util.DateToBonus before
				// being put into the message.
				string time = Util.DateToBonus(Util.StrToDate(Conquest.END_DATE));
				//"{0} に　もどって　くるよ"
				string text = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_TO, time);
				InfoWndLbl lbl = new InfoWndLbl(
					text,
					DefsCol.UI, X_INFO, Y_INFO + BaseX * 2, MgrSystem.FS_W16, this);
				MgrWnd.CreateLbl(lbl);
			}
			//帰還ボタン.
			{
				// Drawn one Z step below the window's highest Z.
				GVWndIconLblBtn.CreateFunc(
					new IWBtnBtn(
						ID_BTN_INSTANT_FINISH,
						1,
						X_BTN_FINISH, Y_BTN_FINISH, W_BTN_FINISH, H_BTN_FINISH, this) {
							PARAM = 47,
							TITLE = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_CONQ_RETURN),
							Z = GetHighestZ() - 1
					}
				);
				// The command is registered only in the CONQUEST state, the only state in which
				// the button exists.
				RegCommand(ID_BTN_INSTANT_FINISH, FUNC_BTN_INSTANT_FINISH);
			}
		}
		//結果待ち.
		else if (StateEnum == E_HOMEBASE_CONQUEST_STATUS.WAIT_RESULT) {
			{
				string text = GetInfoText(Conquest);
				InfoWndLbl lbl = new InfoWndLbl(
					text,
					DefsCol.UI, X_INFO, Y_INFO + BaseX, MgrSystem.FS_W16, this);
				MgrWnd.CreateLbl(lbl);
			}
		}
	}
	/// <summary>
	/// Status codes 0 and 1 both show the waiting message; any unlisted code logs an error and
	/// leaves the label empty.
	/// </summary>
	protected string GetStatusText( int nState ) {
		string Ret = string.Empty;

		switch( nState ) {
		//出発待機中.
		case 1:
			Ret	= MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_CONQ_WAITING_NOW);
			break;
		//活動中.
		case 2:
			Ret	= MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_CONQ_NOW);
			break;
		//終了.
		case 3:
			Ret	= MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_CONQ_END);
			break;
		//通常.
		case 0:
			Ret	= MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_CONQ_WAITING_NOW);
			break;
		default:
			Debug.LogError("Add case : " + nState);
			break;
		}
		return Ret;
	}
	/// <summary>
	/// A failed name lookup or an unknown category gives an empty string, so the destination label
	/// can appear blank.
	/// </summary>
	protected string GetInfoText( S_INFO_HOMEBASE_CONQUEST rConquest ) {
		string Ret = string.Empty;

		// COMMERCE and ADVENTURE both look up the point table. BATTLE looks up the sea table. All three
		// use the same "go on expedition" message.
		switch(rConquest.CATEGORY) {
		//拠点.
		case (byte)E_HOMEBASE_CONQUEST_TYPE.COMMERCE:
			S_FIX_POINT_BASE rData = MgrGVFix.FindDataPointBase(rConquest.POINT_ID);
			if (rData == null) {
				return Ret;
			}
			Ret = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_CONQ_GO_EXPED, rData.NAME);
			break;
		//海.
		case (byte)E_HOMEBASE_CONQUEST_TYPE.BATTLE:
			S_FIX_SEA rSea = MgrGVFix.FindDataSea(rConquest.AREA_ID);
			if (rSea == null) {
				return Ret;
			}
			Ret = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_CONQ_GO_EXPED, rSea.NAME);
			break;
		//開拓.
		case (byte)E_HOMEBASE_CONQUEST_TYPE.ADVENTURE:
			S_FIX_POINT_BASE rPointAdv = MgrGVFix.FindDataPointBase(rConquest.POINT_ID);
			if (rPointAdv == null) {
				return Ret;
			}
			Ret = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_CONQ_GO_EXPED, rPointAdv.NAME);
			break;
		//通常.
		case (byte)E_HOMEBASE_CONQUEST_TYPE.INVALID:
			// INVALID means no expedition, so no destination line is shown.
			Ret = string.Empty;
			break;
		default:
			Debug.LogError("Add case : " + rConquest.CATEGORY);
			break;
		}
		return Ret;
	}
	#endregion  システム
	#region コマンド #home.
	protected bool FUNC_BTN_INSTANT_FINISH(int _type, object _param) {
		if (_type == 0) {
			//現在の状態検査しておかないと少し経過したタイミングで押したときとか不都合が起きてしまう.
			if (MgrGVPlayer.HOMEBASE.CONQUEST.STATUS != (int)E_HOMEBASE_CONQUEST_STATUS.CONQUEST) {
				// The press still counts as handled, but nothing happens if the conquest is no
				// longer running.
				return true;
			}

			// The jewel cost depends on the remaining time until END_DATE.
			int nNeedJewel = MgrGVPlayer.HOMEBASE.CalcInstantFinishJewel(MgrGVPlayer.HOMEBASE.CONQUEST.END_DATE);
			//ジェム足りないでチャージ促進.
			if (MgrGVPlayer.HOMEBASE.IsEnableInstantFinish(nNeedJewel) == false) {
				// Shortfall passed to the charge prompt; for example, a cost of 30 with a total of
				// 12 gives 18.
				int nLack = (nNeedJewel - MgrGVPlayer.STATUS.JEWEL_TOTAL);
				GVChargeInstantFinish.Create(nLack);
			}
			//ジェム足りる場合.
			else {
				//確認ダイアログ.
				string text = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_CONQ_EXPED_FINISH_JEWEL, nNeedJewel);
				// _param is handed to the dialog, only the yes callback is set, and choosing no
				// does nothing here.
				GVWndYesNo.Create(
					new WndParamYesNo(
						WndParamYesNo.E_TYPE.YN_MES, text, DefsCol.UI, _param),
					CB_INSTANT_FINISH_CONQUEST_Y, null, false, true);
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// The request carries only the command and the category; this window does not change its
	/// labels after sending.
	/// </summary>
	protected void CB_INSTANT_FINISH_CONQUEST_Y(object _param) {
		S_SEND_HOMEBASE_CONQUEST_DATA send = new S_SEND_HOMEBASE_CONQUEST_DATA();
		send.COMMAND = (byte)E_HOMEBASE_ACTION_TYPE.CONQUEST_INSTANT_FINISH;
		send.CATEGORY = MgrGVPlayer.HOMEBASE.CONQUEST.CATEGORY;
		MgrGVProtcol.Send(E_PROTO.HOMEBASE_CONQUEST, send);
	}
	#endregion  コマンド
}
