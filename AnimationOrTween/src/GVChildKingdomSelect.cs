/*
 * Shows a centred prompt above a two-column grid of GVChildKingdomFlag children, one for each
 * index 0 to 4 except the index of the kingdom ID passed in PARAM, giving four flags in two rows.
 * Each flag window's ID is registered to FUNC_BTN, which re-posts the flag's command under this
 * window's ID. MakeIcon first destroys any flags recorded in ID_ICON_LIST, so calling it again
 * replaces the flags rather than adding more.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVChildKingdomSelect : ChildBase {

	// ID.
	List<int> ID_ICON_LIST;

	// パラメータ.
	int ICON_X = 52;
	int ICON_Y = 60;
	int OFFSET_X = 4;
	int OFFSET_Y = 1;

	int m_nKingdomID;

	public void Start() {

	}

	public void Update() {
	}

	public override void OnCreate() {
		m_nKingdomID = (int)INIT_INFO.PARAM;
		ID_ICON_LIST = new List<int>();
		int nTextY = 19;
		// げんとテキスト.
		string mes = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_STRATEGY_TARGET_SELECT);
		MgrWnd.CreateLbl(
			new InfoWndLbl(mes, DefsCol.UI, (CalcWidth() / 2), nTextY, MgrSystem.FS_W16, this,MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL)
		);

		MakeIcon();

		base.OnCreate();
	}

	public override void Rebuild() {
		base.Rebuild();
	}

	/**
	 * 横幅算出.
	 */
	static public int CalcWidth() {
		return (476);
	}

	/**
	 * 縦幅算出.
	 */
	static public int CalcHeight() {
		return (357);
	}

	/**
	 * 国家アイコンを生成.
	 */
	protected void MakeIcon() {

		// 破棄.
		foreach(int id in ID_ICON_LIST){
			MgrWnd.FindDestroy(id);
		}
		ID_ICON_LIST.Clear();

		int local_count = 0;
		for(int i = 0; i < 5; i++){
			// local_count advances only for placed flags, so skipping the own kingdom leaves no
			// gap in the grid.
			if(i == Util.IDtoIDX(m_nKingdomID)){
				continue;
			}
			int x = GetIconX(local_count);
			int y = GetIconY(local_count);
			int w = GVChildKingdomFlag.CalcWidth();
			int h = GVChildKingdomFlag.CalcHeight();
			int iconid = MgrWnd.GetNewWindowID();
			ID_ICON_LIST.Add(iconid);
			InfoWnd param = new InfoWnd(iconid, x, y, w, h, this) {
				PARAM = Util.IDXtoID(i),
			};
			GVChildKingdomFlag rCtrl = MgrWnd.CreateWindow<GVChildKingdomFlag>(param);
			rCtrl.SetParam(Util.IDXtoID(i));
			RegCommand(iconid, new CmdTable(FUNC_BTN));
			local_count ++;
		}
	}

	/**
	 * アイコンX位置取得.
	 */
	protected int GetIconX(int _nIndex){
		// Example: indices 0 to 3 give (52,60), (241,60), (52,197) and (241,197), using 189 = 4 +
		// 185 across and 137 = 1 + 136 down.
		int line = _nIndex % 2;
		return ICON_X + (line * (OFFSET_X + GVChildKingdomFlag.CalcWidth()));
	}

	/**
	 * アイコンY位置取得.
	 */
	protected int GetIconY(int _nIndex){
		int column = _nIndex / 2;
		return ICON_Y + (column * (OFFSET_Y + GVChildKingdomFlag.CalcHeight()));
	}

	protected bool FUNC_BTN(int _type, object _param) {
		if (_type == (int)E_COMMAND_TYPE.COMMAND) {
			// 選択時.
			PostCommand(ID, _type, _param);
			return (true);
		}
		return false;
	}
}
