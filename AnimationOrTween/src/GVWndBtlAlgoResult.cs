/*
 * Shows the ally's and the enemy's chosen battle attributes as two icons that slide in from
 * opposite sides, then shows the outcome. Both slide tweens call OnEndFadeIn when they end, and
 * each call runs DrawResult. DrawResult judges ally against enemy and places a result text sprite
 * plus a looping animated still. The four window IDs are allocated once per instance and shared by
 * OnCreate, DrawResult and Remove. Remove destroys the result sprites and tweens both icons back
 * out.
 */
using UnityEngine;

public class GVWndBtlAlgoResult : WndBase
{
	/// <summary>
	/// These IDs are fixed per instance so later calls can find or destroy the same sprites.
	/// DrawResult uses that to replace its sprites rather than stack them when it runs once for
	/// each icon.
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
		// The ally icon starts at x -960 and the enemy icon at 960. They are tweened by equal and
		// opposite offsets over 0.5 s, so they arrive together.
		IWIconSprC allyInfo = new IWIconSprC(this.ID_SPR_ALLY_ALGO, this.GetIconID(param.ALLY, E_BATTLE_SIDE.ALLY), -960, 0, this);
		WndBase pAlly = MgrWnd.CreateSpr(allyInfo);
		IWIconSprC enemyInfo = new IWIconSprC(this.ID_SPR_ENEMY_ALGO, this.GetIconID(param.ENEMY, E_BATTLE_SIDE.ENEMY), 960, 0, this);
		WndBase pEnemy = MgrWnd.CreateSpr(enemyInfo);
		pAlly.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(768f, 0f), 0.5f, new S_INFO_TWEEN_BASE.END_FUNCTON(this.OnEndFadeIn), 0f);
		pEnemy.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(-768f, 0f), 0.5f, new S_INFO_TWEEN_BASE.END_FUNCTON(this.OnEndFadeIn), 0f);
		base.OnCreate();
	}

	public void Remove()
	{
		MgrWnd.FindDestroy(this.ID_SPR_RESULT);
		MgrWnd.FindDestroy(this.ID_SPR_RESULT_STILL);
		// Each icon is looked up first, because it may already have been destroyed. The tween is
		// skipped when the lookup returns null.
		WndBase pAlly = MgrWnd.Find(this.ID_SPR_ALLY_ALGO);
		if (pAlly != null)
		{
			pAlly.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(-960f, 0f), 0.5f, null, 0f);
		}
		WndBase pEnemy = MgrWnd.Find(this.ID_SPR_ENEMY_ALGO);
		if (pEnemy != null)
		{
			pEnemy.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(960f, 0f), 0.5f, null, 0f);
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

	/// <summary>
	/// Each side has its own three icon IDs. An unmatched side or attribute falls back to the ally
	/// long-range icon.
	/// </summary>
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
		return 269;
	}

	protected void DrawResult()
	{
		GVWPBtlAlgoResult param = base.GetParam<GVWPBtlAlgoResult>();
		BtlAlgoFunc.E_ALGO_RESULT eResult = BtlAlgoFunc.Judge(param.ALLY, param.ENEMY);
		// If Judge returns a value other than these three, the text sprite ID stays 0 and the
		// second switch creates no still.
		int nResultSpr = 0;
		switch (eResult)
		{
		case BtlAlgoFunc.E_ALGO_RESULT.WIN:
			nResultSpr = 31;
			break;
		case BtlAlgoFunc.E_ALGO_RESULT.DRAW:
			nResultSpr = 30;
			break;
		case BtlAlgoFunc.E_ALGO_RESULT.LOSE:
			nResultSpr = 32;
			break;
		}
		MgrWnd.FindDestroy(this.ID_SPR_RESULT);
		InfoWnd resultInfo = new IWTextCGSprC(this.ID_SPR_RESULT, nResultSpr, 0, 80, this);
		MgrWnd.CreateSpr(resultInfo);
		MgrWnd.FindDestroy(this.ID_SPR_RESULT_STILL);
		switch (eResult)
		{
		case BtlAlgoFunc.E_ALGO_RESULT.WIN:
		{
			IWIconSprC winInfo = new IWIconSprC(this.ID_SPR_RESULT_STILL, 257, 0, 0, this);
			WndBase pWin = MgrWnd.CreateSpr(winInfo);
			// Each result loops differently: a win sways 20 px right, a draw pulses to 1.2 scale,
			// and a loss sways 20 px left, all on 0.5 s loops.
			pWin.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, new Vector2(20f, 0f), 0.5f, null, 0f);
			break;
		}
		case BtlAlgoFunc.E_ALGO_RESULT.DRAW:
		{
			IWIconSprC drawInfo = new IWIconSprC(this.ID_SPR_RESULT_STILL, 256, 0, 0, this);
			WndBase pDraw = MgrWnd.CreateSpr(drawInfo);
			pDraw.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, new Vector2(1.2f, 1.2f), 0.5f, null, 0f);
			break;
		}
		case BtlAlgoFunc.E_ALGO_RESULT.LOSE:
		{
			IWIconSprC loseInfo = new IWIconSprC(this.ID_SPR_RESULT_STILL, 258, 0, 0, this);
			WndBase pLose = MgrWnd.CreateSpr(loseInfo);
			pLose.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, new Vector2(-20f, 0f), 0.5f, null, 0f);
			break;
		}
		}
	}

	public void OnEndFadeIn(WndBase wndTarget, float fParam)
	{
		this.DrawResult();
	}
}
