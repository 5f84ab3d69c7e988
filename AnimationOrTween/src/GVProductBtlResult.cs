/*
 * Plays the end-of-battle result animation, picking one of four sequences from the E_BATTLE_RESULT
 * passed to Emit. Emit builds a 960×600 sub-UI and stores the result in PARAM; OnCreate starts the
 * CoFunc coroutine, which casts m_infoInit.PARAM back to the enum. GetTextID turns the same value
 * into the text sprite ID. CoFunc sets the state to PRODUCT when it starts and to PRODUCT_END when
 * it finishes, and StopProductCoroutine lets the base class halt it early by name.
 */
using System.Collections;
using UnityEngine;

public class GVProductBtlResult : GVProductBase
{
	public void Start()
	{
		base.Start();
	}

	public void Update()
	{
		base.Update();
	}

	/// <summary>
	/// StartCoroutine runs CoFunc up to its first yield straight away, so the state change to
	/// PRODUCT and the sound effect both happen before base.OnCreate runs.
	/// </summary>
	public override void OnCreate()
	{
		this.m_eProduct = GVProductBase.E_PRODUCT.BTL_RESULT;
		this.m_eCancel = GVProductBase.E_CANCEL.DISABLE;

		// The coroutine is started by its string name, and StopProductCoroutine can only stop it
		// if the same name is passed there.
		StartCoroutine("CoFunc");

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

	/// <summary>
	/// PARAM must hold an E_BATTLE_RESULT, because GetTextID and CoFunc cast it back without any
	/// check.
	/// </summary>
	public static GVProductBtlResult Emit(int nID, WndBase wndParent, E_BATTLE_RESULT eResult)
	{
		int nWidth = CalcWidth();
		int nHeight = CalcHeight();
		InfoWnd infoInit = new InfoWnd(nID, 0, 0, nWidth, nHeight, wndParent);
		infoInit.PARAM = eResult;
		infoInit.PARAM_SUBUI = new WndParamSubUIC(0, 0, nWidth, nHeight);

		return (MgrWnd.CreateSubUI<GVProductBtlResult>(infoInit, 75));
	}

	protected override void StopProductCoroutine()
	{
		StopCoroutine("CoFunc");;
	}

	/// <summary>
	/// Both loss results share text 4. Any value not listed falls back to 3, the same ID as a draw.
	/// </summary>
	protected int GetTextID()
	{
		E_BATTLE_RESULT eResult = (E_BATTLE_RESULT)this.m_infoInit.PARAM;
		switch (eResult)
		{
		case E_BATTLE_RESULT.LOSE_INFERIORITY:
		case E_BATTLE_RESULT.LOSE_COMPLETE:
			//負け
			return 4;
		case E_BATTLE_RESULT.DRAW:
			//引き分け
			return 3;
		case E_BATTLE_RESULT.WIN_SUPERIORITY:
			//勝ち
			return 6;
		case E_BATTLE_RESULT.WIN_COMPLETE:
			//パーフェクト
			return 5;
		default:
			return 3;
		}
	}

	private IEnumerator CoFunc()
	{
		this.m_eState = GVProductBase.E_STATE.PRODUCT;

		E_BATTLE_RESULT eResult = (E_BATTLE_RESULT)this.m_infoInit.PARAM;
		int nTextID = this.GetTextID();

		// A result that matches no case skips every animation and sound and goes straight to
		// PRODUCT_END.
		switch (eResult)
		{
		case E_BATTLE_RESULT.LOSE_INFERIORITY:
		case E_BATTLE_RESULT.LOSE_COMPLETE:	//負け

			MgrGVSE.Play(E_SE.DUEL_LOSE, 1.0f);

			yield return new WaitForSeconds(4.0f * FPS);

			{
				// On a loss the text starts invisible, 40 below centre, and fades in while
				// drifting by (0, 56) over 16 FPS units.
				WndBase wndText = MgrWnd.CreateSpr(new IWTextCGSprC(nTextID, 0, -40, this)
				{
					CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL,
					Z = GetZ() + 2
				});

				wndText.SetAlpha(0.0f);
				wndText.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 1.0f, 16.0f * FPS, null, 0.0f);

				wndText.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(0.0f, 56.0f), 16.0f * FPS, null, 0.0f);

				yield return new WaitForSeconds(6.0f * FPS);

				// Making the fade sprite 20 larger than the 960×600 area and offsetting it by -10
				// gives a 980×620 quad with a 10-unit margin on every side.
				WndBase rWndBG = MgrWnd.CreateSpr(new InfoWndSprite(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "WND_FADE01", -10, -10, CalcWidth() + 20, CalcHeight() + 20, this)
				{
					CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL,
					Z = GetZ() + 1
				});
				rWndBG.SetAlpha(0.0f);
				rWndBG.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0.35f, 10.0f * FPS, null, 0.0f);

				yield return new WaitForSeconds(10.0f * FPS);

				// The text was created at t=4 and its 16-unit tweens end at t=4+6+10=20, which is
				// exactly when this second move begins.
				wndText.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(0.0f, -16.0f), 4.0f * FPS, null, 0.0f);
			}
			// The loss sequence runs for 4+6+10+30 = 50 FPS units in total.
			yield return new WaitForSeconds(30.0f * FPS);
			break;
		case E_BATTLE_RESULT.DRAW:			//引き分け

			MgrGVSE.Play(E_SE.BTL_DRAW, 1.0f);

			yield return new WaitForSeconds(2.0f * FPS);

			{
				WndBase wndText = MgrWnd.CreateSpr(new IWTextCGSprC(nTextID, 0, 0, this)
				{
					CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL,
					Z = GetZ() + 2
				});
			}

			yield return new WaitForSeconds(30.0f * FPS);
			break;
		case E_BATTLE_RESULT.WIN_SUPERIORITY:

			MgrGVSE.Play(E_SE.DUEL_WIN, 1.0f);

			yield return new WaitForSeconds(4.0f * FPS);

			{
				WndBase wndText = MgrWnd.CreateSpr(new IWTextCGSprC(nTextID, 0, 0, this)
				{
					CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL,
					Z = GetZ() + 2
				});

				// The text starts almost invisible at scale 0.08. Note that 0.08 × 12.5 = 1.0.
				wndText.SetScale(0.08f);
				wndText.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(12.5f, 12.5f), 9.0f * FPS, null, 0.0f);
			}

			yield return new WaitForSeconds(9.0f * FPS);

			{
				GVWP2DEffect param2DEff = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.CONFETTI_2D);
				InfoWnd infoWinEff = new InfoWnd(0, 0, 10, 10, this);
				infoWinEff.PARAM = param2DEff;
				infoWinEff.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
				infoWinEff.Z = GetZ() + 1;
				MgrWnd.CreateWindow<GVWnd2DEffect>(infoWinEff);
			}

			// A second copy of the same text is placed over the first one, grows to 1.62 and fades
			// out, and EndDestroy removes it. The first copy stays on screen.
			WndBase wndText__ = MgrWnd.CreateSpr(new IWTextCGSprC(nTextID, 0, 0, this)
			{
				CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL,
				Z = GetZ() + 2
			});
			wndText__.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(1.62f, 1.62f), 9.0f * FPS, null, 0.0f);
			wndText__.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0.0f, 9.0f * FPS, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy), 0.0f);

			yield return new WaitForSeconds(1.0f * FPS);

			{
				// No SetAlpha is called here, so the fade sprite starts at its default alpha,
				// fades to 0 over 8 units and then destroys itself.
				WndBase rWndBG = MgrWnd.CreateSpr(new InfoWndSprite(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "WND_FADE02", -10, -10, CalcWidth() + 20, CalcHeight() + 20, this)
				{
					CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL,
					Z = GetZ() + 1
				});
				rWndBG.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0.0f, 8.0f * FPS, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy), 0.0f);
			}
		
			// This wait is 3.5 plain seconds, not a multiple of FPS.
			yield return new WaitForSeconds(3.5f);
			break;
		case E_BATTLE_RESULT.WIN_COMPLETE:	//パーフェクト

			MgrGVSE.Play(E_SE.DUEL_WIN, 1.0f);

			yield return new WaitForSeconds(4.0f * FPS);

			{
				WndBase wndText = MgrWnd.CreateSpr(new IWTextCGSprC(nTextID, 0, 146, this)
				{
					CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL,
					Z = GetZ() + 3
				});
				{
					GVWP2DEffect param2DEff = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.FONT);
					// The effect is parented to wndText rather than to this window, so it is
					// attached to the moving text.
					InfoWnd infoWinEff = new InfoWndC(MgrWnd.GetNewWindowID(), 0, 0, 0, 0, wndText);
					infoWinEff.PARAM = param2DEff;
					infoWinEff.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
					infoWinEff.Z = GetZ() + 2;
					MgrWnd.CreateWindow<GVWnd2DEffect>(infoWinEff);
				}

				// 3.22 × 0.66 × 0.47 comes to about 0.999, and SetScale(1.0f) afterwards pins it
				// to exactly 1. The y moves of 19 and -165 added to the start of 146 give 0, the y
				// the flares use.
				wndText.SetScale(3.22f);
				wndText.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(0.66f, 0.66f), 6.0f * FPS, null, 0.0f);

				wndText.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(0, 19), 6.0f * FPS, null, 0.0f);

				yield return new WaitForSeconds(6.0f * FPS);

				wndText.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(0.47f, 0.47f), 6.0f * FPS, null, 0.0f);

				wndText.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(0, -165), 6.0f * FPS, null, 0.0f);

				yield return new WaitForSeconds(6.0f * FPS);

				wndText.SetScale(1.0f);
			}

			// Three flare copies grow to 1.62 and fade to 0 over 8 units before destroying
			// themselves. Copy 0 stays centred, copy 1 moves by 151 and copy 2 by -152.
			for (int i = 0; i < 3; ++i)
			{
				WndBase wndTextFlare = MgrWnd.CreateSpr(new IWTextCGSprC(nTextID, 0, 0, this)
				{
					CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL,
					Z = GetZ() + 4
				});
				wndTextFlare.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(1.62f, 1.62f), 8.0f * FPS, null, 0.0f);
				if (i == 1)
				{
					wndTextFlare.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(0.0f, 151.0f), 8.0f * FPS, null, 0.0f);
				}
				else if (i == 2)
				{
					wndTextFlare.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(0.0f, -152.0f), 8.0f * FPS, null, 0.0f);
				}
				wndTextFlare.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0.0f, 8.0f * FPS, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy), 0.0f);
			}

			{
				GVWP2DEffect param2DEff = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.FIREWORK_2D);
				InfoWnd infoWinEff = new InfoWnd(0, 0, 10, 10, this);
				infoWinEff.PARAM = param2DEff;
				infoWinEff.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
				infoWinEff.Z = GetZ() + 1;
				MgrWnd.CreateWindow<GVWnd2DEffect>(infoWinEff);
			}

			yield return new WaitForSeconds(1.0f * FPS);

			{
				WndBase rWndBG = MgrWnd.CreateSpr(new InfoWndSprite(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "WND_FADE02", -10, -10, CalcWidth() + 20, CalcHeight() + 20, this)
				{
					CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL,
					Z = GetZ() + 4
				});
				rWndBG.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0.36f, 7.0f * FPS, null, 0.0f);

				yield return new WaitForSeconds(7.0f * FPS);

				rWndBG.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0.0f, 4.0f * FPS, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy), 0.0f);
			}

			yield return new WaitForSeconds(3.5f);
			break;
		}

		// PRODUCT_END is set only after every yield in the chosen case, so stopping the coroutine
		// early leaves the state at PRODUCT.
		this.m_eState = GVProductBase.E_STATE.PRODUCT_END;
		yield return null;
	}
}
