/*
 * Plays a short scripted duel between two officer sprites, then shows a win or lose banner and a
 * button that closes the window. OnCreate builds both sprites from the fleet captain's card. The
 * Exec coroutine drives the animation and must run only after OnCreate, since it moves m_rSprA and
 * m_rSprB. The Next button reuses ID_BTN_CLOSE, so pressing it reaches FUNC_BTN_CLOSE and the
 * callback given to SetCloseFunc.
 */
using System.Collections;
using UnityEngine;

public class GVChildDigBattle : ChildBase
{
	public delegate void OnCloseCallback();

	private OnCloseCallback m_onCloseCallback;

	/// <summary>
	/// Allocated per instance when the field initialises; OnCreate registers it and the Next button
	/// created at the end of Exec reuses it.
	/// </summary>
	private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();

	private WndSprite m_rSprA;

	private WndSprite m_rSprB;

	private void Start()
	{
		base.Start();
	}

	private void Update()
	{
		base.Update();
	}

	public override void OnCreate()
	{
		// Stays 0 if the lookup chain throws; the exception is only logged, so both sprites are
		// still created.
		int shipGraID = 0;
		try
		{
			S_FIX_CARD card = MgrGVFix.FindDataCard(MgrGVPlayer.CARD_LIST.Find(MgrGVPlayer.FLEET.GetCaptainUID(E_OFFICER_POW_KIND.BP, 0)).ID);
			shipGraID = card.OFFICER_ID;
		}
		catch (System.Exception ex)
		{
			Debug.Log(ex.Message);
		}
		// Both sprites use the same graphic, placed symmetrically at x -200 and x 200.
		m_rSprA = MgrWnd.CreateSpr(new IWOfficerC(MgrWnd.GetNewWindowID(), shipGraID, -200, 300, this));
		m_rSprB = MgrWnd.CreateSpr(new IWOfficerC(MgrWnd.GetNewWindowID(), shipGraID, 200, 300, this));
		RegCommand(ID_BTN_CLOSE, FUNC_BTN_CLOSE);
		base.OnCreate();
	}

	public static int CalcWidth()
	{
		return 960;
	}

	public static int CalcHeight()
	{
		return 600;
	}

	public void SetCloseFunc(OnCloseCallback _callback)
	{
		m_onCloseCallback = _callback;
	}

	public IEnumerator Exec()
	{
		// Each iteration yields once, so the sprites get one step per frame: 10 frames here, then
		// 10, 2, 5, 5, 5 and 5 in the loops below, 42 frames in all plus the half-second pause.
		for (int j = 0; j < 10; j++)
		{
			int move2 = 30;
			m_rSprA.MoveTo(new Vector2(0f, -move2));
			m_rSprB.MoveTo(new Vector2(0f, -move2));
			yield return null;
		}
		WndBase wnd = MgrWnd.CreateWindow<WndBase>(new InfoWnd(MgrWnd.GetNewWindowID(), CalcWidth() / 2 - 100, 100, 300, 50, this));
		string strSingleCombat = MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_DIG_SINGLE_COMBAT);
		MgrWnd.CreateLbl(new InfoWndLblC(strSingleCombat, DefsCol.UI, 0, 0, MgrSystem.FS_W16, wnd));
		yield return new WaitForSeconds(0.5f);
		// From here on A and B always receive mirrored x offsets, so they move towards or away
		// from each other in step.
		for (int i = 0; i < 10; i++)
		{
			int move = 9;
			m_rSprA.MoveTo(new Vector2(-move, 0f));
			m_rSprB.MoveTo(new Vector2(move, 0f));
			yield return null;
		}
		for (int k = 0; k < 2; k++)
		{
			int move3 = 48;
			m_rSprA.MoveTo(new Vector2(move3, 0f));
			m_rSprB.MoveTo(new Vector2(-move3, 0f));
			yield return null;
		}
		for (int l = 0; l < 5; l++)
		{
			int move4 = 24;
			m_rSprA.MoveTo(new Vector2(-move4, 0f));
			m_rSprB.MoveTo(new Vector2(move4, 0f));
			yield return null;
		}
		for (int m = 0; m < 5; m++)
		{
			int move5 = 24;
			m_rSprA.MoveTo(new Vector2(move5, 0f));
			m_rSprB.MoveTo(new Vector2(-move5, 0f));
			yield return null;
		}
		for (int n = 0; n < 5; n++)
		{
			int move6 = 32;
			m_rSprA.MoveTo(new Vector2(-move6, 0f));
			m_rSprB.MoveTo(new Vector2(move6, 0f));
			yield return null;
		}
		for (int o = 0; o < 5; o++)
		{
			int move7 = 32;
			m_rSprA.MoveTo(new Vector2(move7, 0f));
			m_rSprB.MoveTo(new Vector2(-move7, 0f));
			yield return null;
		}
		DigMapInfo param = GetParam<DigMapInfo>();
		string strMsg = MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_DIG_COMBAT_WIN);
		// A RESULT of 0 shows the win text; any other value shows the lose text.
		if (param.RESULT != 0)
		{
			strMsg = MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_DIG_COMBAT_LOSE);
		}
		// The banner starts at x 480 with no parent, and the tween below slides it by -480 over 2
		// seconds.
		InfoWndLblBtnC info = new InfoWndLblBtnC(MgrWnd.GetNewWindowID(), strMsg, DefsCol.UI, 480, 0, 200, 100, null);
		// Places the banner one layer above the current front layer so it draws over everything.
		FrontSetting(info);
		WndBase btn = MgrWnd.CreateLblBtn(info);
		btn.SetColor(DefsCol.Get(E_COL.BROWN), false);
		btn.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(-480f, 0f), 2f, S_INFO_TWEEN_BASE.EndDestroy, 0f);
		// Matches the 2-second tween, so the Next button appears only once the banner has been
		// destroyed by EndDestroy.
		yield return new WaitForSeconds(2f);
		MgrWnd.CreateLblBtn(new InfoWndLblBtnC(ID_BTN_CLOSE, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_NEXT), DefsCol.SYS, 0, 0, 200, 100, this));
		yield return null;
	}

	protected void FrontSetting(InfoWnd info)
	{
		int priority = MgrWnd.Inst.FindFrontLayer();
		info.Z = priority + 1;
		info.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
	}

	protected bool FUNC_BTN_CLOSE(int _type, object _param)
	{
		// Only type 0 fires the callback and counts as handled; any other type returns false.
		if (_type == 0)
		{
			if (m_onCloseCallback != null)
			{
				m_onCloseCallback();
			}
			return true;
		}
		return false;
	}
}
