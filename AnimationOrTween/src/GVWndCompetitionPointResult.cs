/*
 * Shows a modal with a competition point breakdown taken from an S_UT_COMPETITION_POINT. Create
 * calls MgrWnd.LockAdd, puts the point data in the anchor's PARAM and opens the window as a sub UI
 * with an expand animation. OnCreate reads that PARAM back to build four label rows and adds a
 * confirm button. The confirm handler calls MgrWnd.LockDel, balancing the LockAdd from Create, and
 * posts command 23 to this window.
 */
using UnityEngine;

public class GVWndCompetitionPointResult : WndBase
{
	public enum E_COM
	{
		/// <summary>
		/// Values start at 22, so CLOSE is 23, the command FUNC_BTN_CONFIRM posts.
		/// </summary>
		INVALID = 22,
		CLOSE
	}

	private const int BTN_X = 125;

	private const int BTN_Y = 165;

	private const int LBL_X_1 = 20;

	private const int LBL_X_2 = 320;

	private int ID_BTN_CONFIRM = MgrWnd.GetNewWindowID();

	public GVWndCompetitionPointResult()
	{
	}

	public void Start()
	{
		base.Start();
	}

	public void Update()
	{
		base.Update();
	}

	public override void OnCreate()
	{
		this.MakeLabel();
		GVWndComBtn.CreateFunc(new InfoWnd(this.ID_BTN_CONFIRM, 125, 165, 0, 0, this)
		{
			PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_CONFIRM))
		});
		this.RegCommand(this.ID_BTN_CONFIRM, new WndBase.CmdTable(this.FUNC_BTN_CONFIRM));
		base.OnCreate();
	}

	public static int CalcWidth()
	{
		return 400;
	}

	public static int CalcHeight()
	{
		return 230;
	}

	/// <summary>
	/// The anchor sits at 0,0 in wndParent, and the sub UI area covers the same 400x230 taken from
	/// CalcWidth and CalcHeight.
	/// </summary>
	public static void Create(int nWndID, S_UT_COMPETITION_POINT rPoint, WndBase wndParent)
	{
		MgrWnd.LockAdd();
		int x = GVWndCompetitionPointResult.CalcWidth();
		int y = GVWndCompetitionPointResult.CalcHeight();
		// ポイント表示用モーダル
		InfoWnd anchor = new InfoWnd(nWndID, 0, 0, x, y, wndParent);
		anchor.PARAM = rPoint;
		anchor.PARAM_SUBUI = new WndParamSubUIC(0, 0, x, y, null, true);
		anchor.ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND;
		MgrWnd.CreateSubUI<GVWndCompetitionPointResult>(anchor, 2);
	}

	protected void MakeLabel()
	{
		S_UT_COMPETITION_POINT param = base.GetParam<S_UT_COMPETITION_POINT>();
		// With no point data no labels are made, but OnCreate still adds the confirm button.
		if (param == null)
		{
			return;
		}
		int nFontSize = MgrSystem.FS_W16;
		Color color = DefsCol.UI;
		// ラベル
		InfoWndLbl lblGetHead = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_COMPOINT_GET), color, nFontSize, this);
		InfoWndLbl lblBonusHead = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_COMPOINT_BONUS), color, nFontSize, this);
		InfoWndLbl lblGetTotalHead = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_COMPOINT_GET_TOTAL), color, nFontSize, this);
		InfoWndLbl lblTotalHead = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_COMPOINT_TOTAL), color, nFontSize, this);
		// 値
		Color colBonus = DefsCol.UI;
		string strBonus = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_NOTHING);
		// Same bonus rule as the PvP result: above 100 it becomes a one-decimal multiplier in blue
		// (250 gives 2.5); otherwise the 'nothing' message is shown in the normal colour.
		if (param.BONUS > 100)
		{
			float fBonusRate = param.BONUS / 100f;
			strBonus = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_CROSS, string.Format("{0:f1}", fBonusRate));
			colBonus = DefsCol.UI_BLUE;
		}
		InfoWndLbl lblBase = new InfoWndLbl(param.BASE.ToString(), color, nFontSize, this);
		InfoWndLbl lblBonus = new InfoWndLbl(strBonus, colBonus, nFontSize, this);
		InfoWndLbl lblGet = new InfoWndLbl(param.GET.ToString(), color, nFontSize, this);
		InfoWndLbl lblTotal = new InfoWndLbl(param.TOTAL.ToString(), color, nFontSize, this);
		// ラベルを表示する
		this.m_Sizer = new WndSizer();
		this.m_Sizer.BeginVertical();

		this.m_Sizer.BeginHorizontal();
		this.m_Sizer.InsertHBlank(20);
		this.m_Sizer.Insert(WndLbl.CreateFunc, lblGetHead);
		this.m_Sizer.InsertFlexR(WndLbl.CreateFunc, lblBase, 320);
		this.m_Sizer.EndHorizontal();
		this.m_Sizer.InsertVBlank(6);

		this.m_Sizer.BeginHorizontal();
		this.m_Sizer.InsertHBlank(20);
		this.m_Sizer.Insert(WndLbl.CreateFunc, lblBonusHead);
		this.m_Sizer.InsertFlexR(WndLbl.CreateFunc, lblBonus, 320);
		this.m_Sizer.EndHorizontal();
		this.m_Sizer.InsertVBlank(6);

		this.m_Sizer.BeginHorizontal();
		this.m_Sizer.InsertHBlank(20);
		this.m_Sizer.Insert(WndLbl.CreateFunc, lblGetTotalHead);
		this.m_Sizer.InsertFlexR(WndLbl.CreateFunc, lblGet, 320);
		this.m_Sizer.EndHorizontal();
		this.m_Sizer.InsertVBlank(6);

		this.m_Sizer.BeginHorizontal();
		this.m_Sizer.InsertHBlank(20);
		this.m_Sizer.Insert(WndLbl.CreateFunc, lblTotalHead);
		this.m_Sizer.InsertFlexR(WndLbl.CreateFunc, lblTotal, 320);
		this.m_Sizer.EndHorizontal();

		this.m_Sizer.EndVertical();
		this.m_Sizer.Create(21, 27);
	}

	/// <summary>
	/// Handles only type 0. It releases the lock taken in Create and posts CLOSE (23) with the same
	/// parameter to this window's ID, returning true.
	/// </summary>
	protected bool FUNC_BTN_CONFIRM(int _type, object _param)
	{
		if (_type == 0)
		{
			MgrWnd.LockDel();
			PostCommand(this.ID, 23, _param);
			return true;
		}
		return false;
	}
}
