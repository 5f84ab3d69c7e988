//=============================================================================
//	ギャラクシーギア用 Lv子ウィンドウ.
//=============================================================================
using UnityEngine;

//=============================================================================
/**
 * ステータス用の子ウィンドウ.
 */
//=============================================================================
public class GVChildLevel : ChildBase {
	// レベル.
	int m_nLevel = 0;

	// ID.
	int ID_LBL_LEVEL	= MgrWnd.GetNewWindowID();

	/**
	 * 開始.
	 */
	public void Start() {
		base.Start();
	}

	public void Update() {
		base.Update();
	}

	/**
	 * 作成.
	 */
	public override void OnCreate() {
		// The level is a snapshot; UpdateValue must be called to show a later value.
		m_nLevel = MgrGVPlayer.STATUS.LEVEL;

		WndBase header = MgrWnd.CreateLbl(new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_RES_HEAD_006,"" ), DefsCol.HEADER, 0, 0, MgrSystem.FS_W16, this));
		// The number label starts at the header label's width, so it sits right after the header
		// text, 2 pixels lower.
		MgrWnd.CreateLbl(new InfoWndLbl(ID_LBL_LEVEL, GetLevelLabel(), DefsCol.HEADER, header.INIT_INFO.WIDTH, 2, MgrSystem.FS_W14, this));

		base.OnCreate();
	}

	/**
	 * 値更新.
	 */
	public void UpdateValue() {
		m_nLevel = MgrGVPlayer.STATUS.LEVEL;
		// Precondition: OnCreate has already created the label, since the result of the as cast is
		// used without a null check.
		WndLbl lbl = (MgrWnd.Find(ID_LBL_LEVEL) as WndLbl);
		lbl.SetText(GetLevelLabel());
	}

	/**
	 * 横幅算出.
	 */
	static public int CalcWidth() {
		return (60);
	}

	/**
	 * 縦幅算出.
	 */
	static public int CalcHeight() {
		return (22);
	}

	/**
	 * : ラベル用のテキストを取得.
	 */
	protected string GetLevelLabel() {
		// Plain decimal text, e.g. level 12 gives "12".
		string str = string.Format("{0}", m_nLevel);
		return (str);
	}
}
