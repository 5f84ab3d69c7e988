using UnityEngine;

public class GVWndBtlAlgoResult : WndBase
{
	/// <summary>
	/// The IDs are reserved when the window is constructed, so Remove and DrawResult can find and
	/// replace these sprites later.
	/// </summary>
	private int ID_SPR_ALLY_ALGO = MgrWnd.GetNewWindowID();
	private int ID_SPR_ENEMY_ALGO = MgrWnd.GetNewWindowID();
	private int ID_SPR_RESULT = MgrWnd.GetNewWindowID();
	private int ID_SPR_RESULT_STILL = MgrWnd.GetNewWindowID();

	public GVWndBtlAlgoResult()
	{
	}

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
		GVWPBtlAlgoResult param = base.GetParam<GVWPBtlAlgoResult>();
		// Both icons start 960 off-screen on opposite sides and slide 768 toward the centre.
		IWIconSprC iparam = new IWIconSprC(this.ID_SPR_ALLY_ALGO, this.GetIconID(param.ALLY, E_BATTLE_SIDE.ALLY), -960, 0, this);
		WndBase wndBase = MgrWnd.CreateSpr(iparam);
		IWIconSprC iparam2 = new IWIconSprC(this.ID_SPR_ENEMY_ALGO, this.GetIconID(param.ENEMY, E_BATTLE_SIDE.ENEMY), 960, 0, this);
		WndBase wndBase2 = MgrWnd.CreateSpr(iparam2);
		// Both tweens call OnEndFadeIn, so DrawResult runs once per icon. It destroys the existing
		// result sprites before recreating them, so only one copy stays on screen.
		wndBase.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(768f, 0f), 0.5f, new S_INFO_TWEEN_BASE.END_FUNCTON(this.OnEndFadeIn), 0f);
		wndBase2.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(-768f, 0f), 0.5f, new S_INFO_TWEEN_BASE.END_FUNCTON(this.OnEndFadeIn), 0f);
		base.OnCreate();
	}

	/// <summary>
	/// The result sprites are destroyed at once, while the tactic icons slide back out by the full
	/// 960 instead of being destroyed here.
	/// </summary>
	public void Remove()
	{
		MgrWnd.FindDestroy(this.ID_SPR_RESULT);
		MgrWnd.FindDestroy(this.ID_SPR_RESULT_STILL);
		WndBase wndBase = MgrWnd.Find(this.ID_SPR_ALLY_ALGO);
		if (wndBase != null)
		{
			wndBase.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(-960f, 0f), 0.5f, null, 0f);
		}
		WndBase wndBase2 = MgrWnd.Find(this.ID_SPR_ENEMY_ALGO);
		if (wndBase2 != null)
		{
			wndBase2.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(960f, 0f), 0.5f, null, 0f);
		}
	}

	public static int CalcWidth()
	{
		return 960;
	}

	public static int CalcHeight()
	{
		return 600;
	}

	protected int GetIconID(E_BATTLE_ATTR eStrategy, E_BATTLE_SIDE eSide)
	{
		switch (eSide)
		{
		case E_BATTLE_SIDE.ALLY:
			switch (eStrategy)
			{
			case E_BATTLE_ATTR.LONG:
				return 269;
			case E_BATTLE_ATTR.MIDDLE:
				return 270;
			case E_BATTLE_ATTR.SHORT:
				return 271;
			}
			break;
		case E_BATTLE_SIDE.ENEMY:
			switch (eStrategy)
			{
			case E_BATTLE_ATTR.LONG:
				return 272;
			case E_BATTLE_ATTR.MIDDLE:
				return 273;
			case E_BATTLE_ATTR.SHORT:
				return 274;
			}
			break;
		}
		// An unknown side or tactic falls back to the ally long-range icon.
		return 269;
	}

	protected void DrawResult()
	{
		GVWPBtlAlgoResult param = base.GetParam<GVWPBtlAlgoResult>();
		BtlAlgoFunc.E_ALGO_RESULT e_ALGO_RESULT = BtlAlgoFunc.Judge(param.ALLY, param.ENEMY);
		// If Judge returns none of the three results, the sprite ID stays 0.
		int num = 0;
		switch (e_ALGO_RESULT)
		{
		case BtlAlgoFunc.E_ALGO_RESULT.WIN:
			num = 31;
			break;
		case BtlAlgoFunc.E_ALGO_RESULT.DRAW:
			num = 30;
			break;
		case BtlAlgoFunc.E_ALGO_RESULT.LOSE:
			num = 32;
			break;
		}
		MgrWnd.FindDestroy(this.ID_SPR_RESULT);
		InfoWnd iparam = new IWTextCGSprC(this.ID_SPR_RESULT, num, 0, 80, this);
		MgrWnd.CreateSpr(iparam);
		MgrWnd.FindDestroy(this.ID_SPR_RESULT_STILL);
		switch (e_ALGO_RESULT)
		{
		case BtlAlgoFunc.E_ALGO_RESULT.WIN:
		{
			IWIconSprC iparam2 = new IWIconSprC(this.ID_SPR_RESULT_STILL, 257, 0, 0, this);
			WndBase wndBase = MgrWnd.CreateSpr(iparam2);
			// The still image swings right on a win and left on a loss, and it pulses in scale on
			// a draw.
			wndBase.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, new Vector2(20f, 0f), 0.5f, null, 0f);
			break;
		}
		case BtlAlgoFunc.E_ALGO_RESULT.DRAW:
		{
			IWIconSprC iparam3 = new IWIconSprC(this.ID_SPR_RESULT_STILL, 256, 0, 0, this);
			WndBase wndBase2 = MgrWnd.CreateSpr(iparam3);
			wndBase2.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, new Vector2(1.2f, 1.2f), 0.5f, null, 0f);
			break;
		}
		case BtlAlgoFunc.E_ALGO_RESULT.LOSE:
		{
			IWIconSprC iparam4 = new IWIconSprC(this.ID_SPR_RESULT_STILL, 258, 0, 0, this);
			WndBase wndBase3 = MgrWnd.CreateSpr(iparam4);
			wndBase3.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, new Vector2(-20f, 0f), 0.5f, null, 0f);
			break;
		}
		}
	}

	public void OnEndFadeIn(WndBase wndTarget, float fParam)
	{
		this.DrawResult();
	}
}
