/*
 * Builds a fixed 476 by 242 child panel with a centred prompt that embeds a nation name, two icon
 * sprites and two square buttons. OnCreate reads the nation ID from INIT_INFO.PARAM, creates the
 * widgets, registers one handler per button window ID and then calls base.OnCreate. Each handler
 * posts its own E_COM code under this window's ID and passes the button's param along, so a
 * listener on this window tells the two choices apart by that code.
 */
using UnityEngine;

public class GVChildKingdomDirection : ChildBase {
	public enum E_COM : int {
		/// <summary>
		/// Commands start at 22, after the codes WndBase itself sends (0-21), so they cannot clash.
		/// </summary>
		INVALID = 22,
		/// <summary>
		/// Implicit numbering makes OPPOSE 23 and FRIEND 24.
		/// </summary>
		OPPOSE,
		FRIEND,
	};

	// ID.
	// WINDOW ID.
	int		ID_BTN_OPPOSE	    = MgrWnd.GetNewWindowID();
	/// <summary>
	/// Each ID is used both to create a button and to register its handler, so the two uses must
	/// stay paired.
	/// </summary>
	int		ID_BTN_FRIEND		= MgrWnd.GetNewWindowID();

	// PARAM.
	// 文字の位置.
	int Y_TITLE = 31;
	// アイコンの位置.
	int X_ICON_1 = 92;
	int X_ICON_2 = 281;
	int Y_ICON = 61;
	// ボタンの位置.
	int X_BTN_1 = 64;
	int X_BTN_2 = 251;
	int Y_BTN = 161;
	int SIZE_ICON = 100;
	int W_BTN = 165, H_BTN = 48;

	public void Start() {

	}

	public void Update() {
	}

	/**
	 * 作成.
	 */
	public override void OnCreate() {
		int nNationID = (int)INIT_INFO.PARAM;
		string strNationName = string.Empty;
		S_FIX_NATION nation = MgrGVFix.FindDataNation(nNationID);
		// A missing nation record leaves the name empty, and the prompt is still built.
		if(nation != null){
			strNationName = nation.NAME;
		}
		// げんとテキスト.
		string mes = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_STRATEGY_POLICY_SELECT,strNationName);
		MgrWnd.CreateLbl(
			new InfoWndLbl(mes, DefsCol.UI, (CalcWidth() / 2), Y_TITLE, MgrSystem.FS_W16, this,MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL)
		);

		// アイコン1.
		IWIconSpr icon1 = new IWIconSpr(117, X_ICON_1, Y_ICON, SIZE_ICON, SIZE_ICON, this);
		MgrWnd.CreateSpr(icon1);

		// アイコン2.
		IWIconSpr icon2 = new IWIconSpr(118, X_ICON_2, Y_ICON, SIZE_ICON, SIZE_ICON, this);
		MgrWnd.CreateSpr(icon2);

		// 共通ボタン1.
		InfoWnd param_1 = new InfoWnd(ID_BTN_OPPOSE, X_BTN_1, Y_BTN, 0, 0, this);
		GVWPComBtn btnParam_1 = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_STRATEGY_POLICY_ATTACK));
		// The InfoWnd gets a 0 by 0 size; the button's real size, 165 by 48, comes from SetSize on
		// its parameter.
		btnParam_1.SetSize(W_BTN, H_BTN);
		param_1.PARAM = btnParam_1;
		GVWndComBtn btn1 = GVWndComBtn.CreateFunc(param_1);

		// 共通ボタン2.
		InfoWnd param_2 = new InfoWnd(ID_BTN_FRIEND, X_BTN_2, Y_BTN, 0, 0, this);
		GVWPComBtn btnParam_2 = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_STRATEGY_POLICY_FRIEND));
		btnParam_2.SetSize(W_BTN, H_BTN);
		param_2.PARAM = btnParam_2;
		GVWndComBtn btn2 = GVWndComBtn.CreateFunc(param_2);

		// コマンド.
		RegCommand(ID_BTN_OPPOSE, new CmdTable(FUNC_BTN_OPPOSE));
		RegCommand(ID_BTN_FRIEND, new CmdTable(FUNC_BTN_FRIEND));

		base.OnCreate();
	}

	static public int CalcWidth() {
		return (476);
	}

	static public int CalcHeight() {
		return (242);
	}

	protected bool FUNC_BTN_OPPOSE(int _type, object _param) {
		// Only COMMAND events are handled; other types return false and are left unconsumed.
		if (_type == (int)E_COMMAND_TYPE.COMMAND) {
			PostCommand(ID, (int)E_COM.OPPOSE, _param);
			return (true);
		}
		return false;
	}

	protected bool FUNC_BTN_FRIEND(int _type, object _param) {
		if (_type == (int)E_COMMAND_TYPE.COMMAND) {
			PostCommand(ID, (int)E_COM.FRIEND, _param);
			return (true);
		}
		return false;
	}
}
