//=============================================================================
//	ギャラクシーギア用 国旗子ウィンドウ.
//=============================================================================
using UnityEngine;

public class GVChildKingdomFlag : ChildBase {
	/// <summary>
	/// Neither field is assigned in this class, so both keep the default 0: the flag sits at y 0
	/// and the button at x 0.
	/// </summary>
	int			Y_FLAG;
	int			X_BTN;

	// ID.
	int ID_CHILD_FLAG	= MgrWnd.GetNewWindowID();
	int	ID_COM_BTN		= MgrWnd.GetNewWindowID();

	// PARAM.
	int	X_FLAG						= 48;
	int Y_BTN						= 89;
	int	W_BTN = 185, H_BTN = 47;
	int SIZE_ICON = 80;

	/**
	 * 開始.
	 */
	public void Start() {
	
	}

	public void Update() {
	}

	/**
	 * 作成.
	 */
	public override void OnCreate() {
		int nNationID = (int)INIT_INFO.PARAM;
		S_FIX_NATION nation = MgrGVFix.FindDataNation(nNationID);
		// The sprite's resource ID is derived from the nation ID, not from the fetched record.
		int nResID = S_FIX_NATION.GetIconID(nNationID);

		// アイコン.
		IWIconSpr icon1 = new IWIconSpr(ID_CHILD_FLAG, nResID, X_FLAG, Y_FLAG, SIZE_ICON, SIZE_ICON, this);
		MgrWnd.CreateSpr(icon1);

		// 共通ボタン.
		InfoWnd param = new InfoWnd(ID_COM_BTN, X_BTN, Y_BTN, 0, 0, this);
		// The nation ID must have a record here, since NAME is read without a null check.
		GVWPComBtn btnParam = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, nation.NAME);
		btnParam.SetSize(W_BTN, H_BTN);
		param.PARAM = btnParam;
		GVWndComBtn btn1 = GVWndComBtn.CreateFunc(param);
		btn1.SetParam(nNationID);

		// コマンド.
		RegCommand(ID_COM_BTN, new CmdTable(FUNC_BTN));

		base.OnCreate();
	}

	/**
	 * 横幅算出.
	 */
	static public int CalcWidth() {
		return (185);
	}

	/**
	 * 縦幅算出.
	 */
	static public int CalcHeight() {
		return (136);
	}

	/// <summary>
	/// Re-posts the press under this window's ID, using the incoming type itself as the command
	/// code and passing the param unchanged; GVChildKingdomSelect registers its FUNC_BTN on this
	/// window's ID to receive it.
	/// </summary>
	protected bool FUNC_BTN(int _type, object _param) {
		if (_type == (int)E_COMMAND_TYPE.COMMAND) {
			// 選択時.
			PostCommand(ID, _type, _param);
			return (true);
		}
		return false;
	}
}
