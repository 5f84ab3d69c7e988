/*
 * Draws a header strip with a status button and a value label whose content depends on the
 * player's STATUS_PACK: card count, material, battle points, dig points, mileage or remaining
 * chance time. Pressing the button steps STATUS_PACK to the next pack and marks the window
 * invalid, so Rebuild remakes both the button and the label. Update polls each frame. In the
 * battle point pack it invalidates when the point changes. In the chance pack it invalidates only
 * when the shown minute or second would change, and sets m_nChanceTimeUpdate so Rebuild remakes
 * just the label. MakeText stores the span it drew in m_nTimeSpan for Update to compare against.
 */
using System;
using UnityEngine;


public class GVChildOfficerMax : ChildBase
{
	/// <summary>
	/// Last battle point seen; Update compares against it so it invalidates only on change.
	/// </summary>
	private int m_nPrevBtlPoint = 0;
	/// <summary>
	/// Set by Update for a countdown tick so the next Rebuild skips remaking the button; Rebuild
	/// clears it.
	/// </summary>
	private bool m_nChanceTimeUpdate = false;
	/// <summary>
	/// Remaining time that MakeText last drew; starts at zero.
	/// </summary>
	private TimeSpan m_nTimeSpan = new TimeSpan();

	private int	ID_BTN_STATUS	= MgrWnd.GetNewWindowID();
	private int	ID_LBL_MAX		= MgrWnd.GetNewWindowID();



	public GVChildOfficerMax(){}



	/// =======================================================================
	///	Gameloop内初回processの直前に一回だけ呼び出されます.
	///	@brief		初期化処理.
	public new void Start()
	{
		base.Start();
		return;
	}

	/// =======================================================================
	///	Gameloop内毎Frame呼び出されます.
	///	@brief		継続処理.
	public new void Update()
	{
		base.Update();
		// 判定.
		if (MgrGVPlayer.STATUS.STATUS_PACK == S_INFO_STATUS.E_STATUS_PACK.BTL_POINT) {
			// バトルポイント更新.
			MgrGVPlayer.PVP.UpdateBtlPoint();
			if(m_nPrevBtlPoint != MgrGVPlayer.PVP.BTL_POINT)
			{
				// 値更新.
				m_nPrevBtlPoint = MgrGVPlayer.PVP.BTL_POINT;
				UpdateValue();
			}
		}

		// USER INFO のチャンス時間分表示処理.

		if (MgrGVPlayer.STATUS.STATUS_PACK == S_INFO_STATUS.E_STATUS_PACK.CHANCE) {
			// Outside gold rush and victory chance nothing is polled, leaving the label on its
			// last text.
			if (!MgrGVPlayer.STATUS.IsGoldRash(false) && !MgrGVPlayer.STATUS.IsVictoryChance())
			{
				return;
			}
			// The victory chance end overrides the fever end when both apply, the same choice
			// MakeText makes.
			TimeSpan nTmpTimeSpan = MgrGVPlayer.STATUS.FEVER_END_DATE - MgrGVPlayer.SYSTEM.SERVER_TIME;
			if (MgrGVPlayer.STATUS.IsVictoryChance()) {
				nTmpTimeSpan = MgrGVPlayer.STATUS.VICTORY_END_DATE - MgrGVPlayer.SYSTEM.SERVER_TIME;
			}
			// The label is redrawn only when the whole-minute count changes above one minute, or
			// when the seconds change below a minute. Once both the stored and the current time
			// have run out, it stops redrawing.
			if (nTmpTimeSpan.TotalMinutes > 1 && (int)m_nTimeSpan.TotalMinutes == (int)nTmpTimeSpan.TotalMinutes ||
				(nTmpTimeSpan.Minutes <= 0 && nTmpTimeSpan.Seconds > 0 && m_nTimeSpan.Seconds == nTmpTimeSpan.Seconds) ||
				(m_nTimeSpan.TotalSeconds <= 0 && nTmpTimeSpan.TotalSeconds <= 0)
				) {
				return;
			}
			m_nChanceTimeUpdate = true;
			UpdateValue();
		}
	}

	override public void	OnCreate()
	{
		// Widgets are made before base.OnCreate, and the battle point is recorded so the first
		// Update does not invalidate for an unchanged value.
		MakeButton();
		MakeText();
		m_nPrevBtlPoint = MgrGVPlayer.PVP.BTL_POINT;
		// Routes the button's commands to FUNC_BTN_STATUS.
		RegCommand(ID_BTN_STATUS, new CmdTable(FUNC_BTN_STATUS));
		base.OnCreate();
		return;
	}
	override public void	Rebuild()
	{
		// リビルド.

		if (m_nChanceTimeUpdate) {
			// A countdown tick only changes the label text, so the button is left as is.
			MakeText();
			m_nChanceTimeUpdate = false;
		} else {
			MakeButton();
			MakeText();
		}

		base.Rebuild();
		return;
	}

	/// =======================================================================
	///	均一な値更新.
	public void	UpdateValue()
	{
		// Only sets m_bInvalidate; nothing is redrawn here.
		m_bInvalidate	= true;
		return;
	}

	/// <summary>
	/// Fixed 104 by 16 size reported for this child.
	/// </summary>
	public static	int	CalcWidth()
	{
		return	104;
	}
	public static	int	CalcHeight()
	{
		return	16;
	}

	protected void MakeButton()
	{

		// The old button is destroyed first so repeated calls from Rebuild do not stack copies
		// under the same ID.
		MgrWnd.FindDestroy(ID_BTN_STATUS);

		InfoWnd	Iinfo	= new InfoWnd(ID_BTN_STATUS, -15, 0, 0, 0, this);
		GVWPComBtn rGVWindow = null;
		// Only the caption differs between packs; the button type is STATUS in every case.
		switch (MgrGVPlayer.STATUS.STATUS_PACK) {
		case S_INFO_STATUS.E_STATUS_PACK.OFFCER:
			rGVWindow = new GVWPComBtn(E_SYS_BTN.STATUS , MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_HEADER_INFO_SAILORS));
			break;
		case S_INFO_STATUS.E_STATUS_PACK.MATERIAL:
			rGVWindow = new GVWPComBtn(E_SYS_BTN.STATUS , MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_HEADER_INFO_MATERIAL));
			break;
		case S_INFO_STATUS.E_STATUS_PACK.BTL_POINT:
			rGVWindow = new GVWPComBtn(E_SYS_BTN.STATUS , MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_HEADER_INFO_VSPOWER));
			break;
		case S_INFO_STATUS.E_STATUS_PACK.DIG_POINT:
			rGVWindow = new GVWPComBtn(E_SYS_BTN.STATUS , MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_HEADER_INFO_DIGPT));
			break;
		case S_INFO_STATUS.E_STATUS_PACK.MILEAGE:
			rGVWindow = new GVWPComBtn(E_SYS_BTN.STATUS , MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_POINTMALL_08));
			break;
		case S_INFO_STATUS.E_STATUS_PACK.CHANCE:
			rGVWindow = new GVWPComBtn(E_SYS_BTN.STATUS , MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_HEADER_INFO_CHANCE));
			break;
		}

		rGVWindow.SetFontColor(DefsCol.BTNB);
		rGVWindow.SetSize(90, 0);

		Iinfo.PARAM				= rGVWindow;
		GVWndComBtn	GVwndComBtn	= GVWndComBtn.CreateFunc(Iinfo);
		GVwndComBtn.ExpandColSize(1, 2);

	}

	protected void MakeText()
	{
		// The label is destroyed and recreated on every call, with its text and colour set at
		// creation.
		MgrWnd.FindDestroy(ID_LBL_MAX);
		string					nTextValue		= string.Empty;
		Color					rColor			= DefsCol.HEADER;
		switch (MgrGVPlayer.STATUS.STATUS_PACK) {
			// 上から順に設定.
			case S_INFO_STATUS.E_STATUS_PACK.OFFCER:
				int		nNum	= MgrGVPlayer.CARD_LIST.GetNum();
				int		nMax	= MgrGVPlayer.STATUS.CARD_MAX;
				int		nAlermValue = nMax - 10;
				// The count turns to the warning colour within 10 of the cap: with CARD_MAX 100,
				// at 91 cards or more.
				if(nNum > nAlermValue) { rColor = DefsCol.TWEET_MANAGE; }
				// Each number is right-aligned to width 3, e.g. " 95/100".
				nTextValue			= string.Format("{0,3}/{1,3}", nNum, nMax);
				// memo: キャラ入手チュートリアルでキャラクター所持数を隠す.
				if (TBL_TUTORIAL.IsCharaReadyTutorial()) {
					GVWndViewBase gvView = MgrGVApp.GetView();
					if (gvView != null && gvView.VIEW_TYPE == GVWndViewBase.E_VIEW_TYPE.CHARACTER) {
						// 非表示の場合
						nTextValue = string.Format("???/{0,3}", nMax);
					}
				}
				break;
			case S_INFO_STATUS.E_STATUS_PACK.MATERIAL:
				int nMaterialShip = MgrGVPlayer.STATUS.MATERIAL_SHIP;
				nTextValue = nMaterialShip.ToString (); 
				break;
			case S_INFO_STATUS.E_STATUS_PACK.BTL_POINT:
				MgrGVPlayer.PVP.UpdateBtlPoint();
				int nBtlPoint = MgrGVPlayer.PVP.BTL_POINT;
				nTextValue = nBtlPoint.ToString ();
				break;
			case S_INFO_STATUS.E_STATUS_PACK.DIG_POINT:
				// Both dig point values are reduced by integer division by 18 before display.
				int nDigPoint = MgrGVPlayer.STATUS.DIG_POINT/18;
				int nMaxDigPoint = MgrGVPlayer.STATUS.GetMaxDigPoint (0)/18;
				nTextValue = string.Format("{0,2}/{1,2}", nDigPoint, nMaxDigPoint);
				break;
			case S_INFO_STATUS.E_STATUS_PACK.MILEAGE:
				int nMileage = MgrGVPlayer.STATUS.MILEAGE;
				nTextValue = nMileage.ToString ();
				break;
			case S_INFO_STATUS.E_STATUS_PACK.CHANCE:
				// Without gold rush or victory chance there is no countdown, and m_nTimeSpan is
				// left unchanged.
				if (!MgrGVPlayer.STATUS.IsGoldRash(false) && !MgrGVPlayer.STATUS.IsVictoryChance())
				{
					nTextValue = "-----";
				}
				else
				{
					TimeSpan nTimeSpan = MgrGVPlayer.STATUS.FEVER_END_DATE - MgrGVPlayer.SYSTEM.SERVER_TIME;
					nTextValue = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_REST);
					if (MgrGVPlayer.STATUS.IsVictoryChance()) {
						nTimeSpan = MgrGVPlayer.STATUS.VICTORY_END_DATE - MgrGVPlayer.SYSTEM.SERVER_TIME;
					}

					// The total remaining time is checked.
					if (nTimeSpan.TotalSeconds >0) {
						// Above one minute, whole minutes are shown, clamped to 1..999 (150
						// seconds gives 2). Otherwise only the seconds part is shown, so 45
						// seconds gives 45.
						if (nTimeSpan.TotalMinutes > 1) {
							nTextValue += Mathf.Clamp((int)nTimeSpan.TotalMinutes, 1, 999) + MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_MINUTE);
						} else {
							nTextValue += nTimeSpan.Seconds + MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_SECOND);
						}
					} else {
						nTextValue = "-----";
					}
					// Stored even when expired, so Update can stop redrawing once both spans are
					// non-positive.
					m_nTimeSpan = nTimeSpan;
				}
				break;
		}

		InfoWndLbl	IinfoLbl	= new InfoWndLbl(ID_LBL_MAX, nTextValue, rColor, 126, 7, MgrSystem.FS_W14, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
		MgrWnd.CreateLbl(IinfoLbl);
	}

	protected bool FUNC_BTN_STATUS(int _type, System.Object _param)
	{
		// Only _type 0 acts: it steps the pack forward, wrapping after 5 back to 0, and flags the
		// window so both button and text reflect the new pack. The method always returns false.
		if (_type == 0)
		{
			int ENUM = (int)MgrGVPlayer.STATUS.STATUS_PACK;
			ENUM += 1;
			if (ENUM > 5)
			{
				ENUM = 0;
			}

			MgrGVPlayer.STATUS.STATUS_PACK = (S_INFO_STATUS.E_STATUS_PACK)ENUM;
			UpdateValue();
		}
		return false;
	}

}
