/*
 * Plays the chart-acquired sequence as a fixed 960×600 sub-UI. A dark curtain fades out while a
 * scroll spins and shrinks in, then slides right to unroll a chart base. The scroll then gives way
 * to sliding text, a flash, the chart graphic, rings and a ray. OnCreate starts CoFunc by name,
 * and StopProductCoroutine stops it by that name. CoFunc is one frame loop that adds
 * Time.deltaTime to m_fSec and picks a branch by comparing it with multiples of FPS, while
 * m_nEffStep makes each one-shot branch spawn its sprites once and in order.
 */
using UnityEngine;
using System.Collections;

public class GVProductChartGet  : GVProductBase
{
	/// <summary>
	/// Curtain sprite; set to null after it is destroyed, so the destroy branch cannot run a second
	/// time.
	/// </summary>
	private WndSprite	m_rWndBG;
	/// <summary>
	/// Scroll sprite; its image is swapped when m_nEffStep is 1 and it is destroyed when m_nEffStep
	/// is 2.
	/// </summary>
	private WndSprite	m_rRoll;
	/// <summary>
	/// Chart base, created on the first frame of the unroll window and null before that.
	/// </summary>
	private WndSprite	m_rBase;
	/// <summary>
	/// Runs 0 to 8. Each one-shot branch fires only when this equals its own value, so every step
	/// depends on the previous one having run inside its own time window.
	/// </summary>
	private byte		m_nEffStep;

	public void Start()
	{
		base.Start ();
	}
	public void Update()
	{
		base.Update ();
	}

	/// <summary>
	/// Unity runs a new coroutine synchronously up to its first yield, so the curtain and scroll
	/// sprites exist before base.OnCreate runs.
	/// </summary>
	public override void	OnCreate()
	{
		m_eProduct	= E_PRODUCT.CHART_GET;
		m_eCancel	= E_CANCEL.DISABLE;
		StartCoroutine("CoFunc");
		
		base.OnCreate();
	}

	public	static int CalcWidth()
	{
		return	960;
	}
	public	static int CalcHeight()
	{
		return	600;
	}

    public static GVProductChartGet Emit(WndBase wndParent)
	{
		int nW	= GVProductChartGet.CalcWidth();
		int nH	= GVProductChartGet.CalcHeight();
		
        InfoWnd infoWnd	= new InfoWnd(58, 0, 0, nW, nH, wndParent);
		infoWnd.PARAM_SUBUI	= new WndParamSubUIC(0, 0, nW, nH);

		return	MgrWnd.CreateSubUI<GVProductChartGet>(infoWnd, 75);
    }

	/// <summary>
	/// StopCoroutine with a string only stops coroutines started with that same string, which is
	/// why OnCreate starts CoFunc by name.
	/// </summary>
	protected override	void StopProductCoroutine()
	{
		StopCoroutine("CoFunc");
	}

    IEnumerator CoFunc()
	{
		m_eState	= E_STATE.PRODUCT;
		// Layers relative to this: ray and curtain +1, base +2, graphic +3, scroll and line +4,
		// centre text and rings +6, sliding text +8, flash +9.
		int		nMaxZ		= GetHighestZ() + 2;
		InfoWnd	infoFontEff	= null;

		// 暗幕
		InfoWndSprite	infoBlack	= new InfoWndSprite(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "WND_FADE01", -10, -10, CalcWidth() + 20, CalcHeight() + 20, this);
		// The curtain reaches 10 px past every edge of the 960×600 area.
		infoBlack.CHILD_TYPE		= InfoWnd.E_CHILD_TYPE.MANUAL;
		infoBlack.Z					= nMaxZ + 1;
		m_rWndBG					= MgrWnd.CreateSpr(infoBlack);

		// 巻物
		IWProductCGC	infoRoll	= new IWProductCGC(E_SYS_PRODCUTCG.CHART_ROLL, 0, 0, this);
		infoRoll.CHILD_TYPE			= InfoWnd.E_CHILD_TYPE.MANUAL;
		infoRoll.Z					= nMaxZ + 4;
		m_rRoll						= MgrWnd.CreateSpr(infoRoll);

		// m_fSec is only ever compared against multiples of FPS below.
		m_fSec	= 0.0f;
		while (true)
		{
			// 暗幕のフェード
			if (m_fSec < 8.0f * FPS)
			{
				m_rWndBG.SetAlpha(1.0f);
			}
			else if (m_fSec < 16.0f * FPS)
			{
				// The fade runs from 8×FPS to 16×FPS; at 12×FPS, fT = 4/8 = 0.5, so alpha is 0.5.
				float	fT	= (m_fSec - 8.0f * FPS) / (8.0f * FPS);
				if (fT > 1.0f)
				{
					fT	= 1.0f;
				}
				m_rWndBG.SetAlpha(1.0f - fT);
			}
			else if (m_fSec < 17.0f * FPS && m_rWndBG != null)
			{
				// Runs in the 16–17×FPS window. Nulling the field ends this branch through its
				// null check.
				m_rWndBG.Destroy();
				m_rWndBG	= null;
			}

			if (m_fSec < 13.0f * FPS)
			{
				// 巻物の回転縮小
				float	fT	= m_fSec / (13.0f * FPS);
				if (fT > 1.0f)
				{
					fT	= 1.0f;
				}
				// From 0 to 13×FPS the scale falls from 3 to 1 and the Z rotation from −55.6 to 0.
				// The x position moves from 480 − 20 = 460 to 480 − 200 − 20 = 260, and y stays at
				// 300 − 128 = 172.
				m_rRoll.SetScale(3.0f - fT * 2.0f);
				m_rRoll.SetRotLocal(0.0f, 0.0f, -55.6f + fT * 55.6f);
				float	fX	= CalcWidth() / 2 - fT * 200.0f;
				float	fY	= CalcHeight() / 2 - 128.0f;
				m_rRoll.SetPos(new Vector2(fX - 20.0f, fY));
			}
			else if (m_fSec < 25.0f * FPS)
			{
				// 海図を広げる
				if (m_rBase == null)
				{
					// The sound and the base are created only once, on the first frame of this
					// window.
					MgrGVSE.Play(E_SE.PRODUCT_GAIN_CHART, 1.0f);
					IWProductCGC	infoBase	= new IWProductCGC(E_SYS_PRODCUTCG.CHART_BASE, 0, 0, this);
					infoBase.CHILD_TYPE			= InfoWnd.E_CHILD_TYPE.MANUAL;
					infoBase.Z					= nMaxZ + 2;
					m_rBase						= MgrWnd.CreateSpr(infoBase);
				}
				// fT stays within 0–1 only because of the branch bounds of 13–25×FPS. At fT 0.5,
				// fX is 480, the scroll sits at 460, and the base sits at −200 + (280 + 480)/2 =
				// 180 with an x scale of 0.5. At fT 1 the base reaches x 280 at full width.
				float	fT		= (m_fSec - 13.0f * FPS) / (12.0f * FPS);
				float	fStartX	= CalcWidth() / 2 - 200.0f;
				float	fX		= fStartX + fT * 400.0f;
				float	fY		= CalcHeight() / 2 - 128.0f;
				m_rRoll.SetPos(new Vector2(fX - 20.0f, fY));
				// Sets the end pose of the spin once, since the spin branch's last frame may stop
				// short of fT 1.
				if (m_nEffStep == 0)
				{
					m_rRoll.SetScale(1.0f);
					m_rRoll.SetRotLocal(0.0f, 0.0f, 0.0f);
					m_nEffStep++;
				}
				m_rBase.SetPos(new Vector2(-200.0f + (fStartX + fX) / 2.0f, fY + 7.0f));
				m_rBase.SetScale(fT, 1.0f);
			}
			else if (m_fSec < 26.0f * FPS)
			{
				if (m_nEffStep == 1)
				{
					// Swaps the scroll to CG 72 and moves it to x 480 + 190 = 670.
					m_rRoll.ChangeSprite(MgrGVAtlas.AtlasProductCG(72), MgrGVAtlas.PathProductCG(72));
					float	fX	= CalcWidth() / 2 + 190.0f;
					float	fY	= CalcHeight() / 2 - 128.0f;
					m_rRoll.SetPos(new Vector2(fX, fY));
					m_nEffStep++;
				}
			}
			else if (m_fSec < 29.0f * FPS)
			{
				if (m_nEffStep == 2)
				{
					// m_rRoll is not nulled, and no later branch uses it.
					m_rRoll.Destroy();
					m_nEffStep++;
				}
			}
			else if (m_fSec < 32.0f * FPS)
			{
				if (m_nEffStep == 3)
				{
					// 文字の流れ込み
					IWTextCGSprC	infoStrA	= new IWTextCGSprC(78, -430, -30, this);
					infoStrA.CHILD_TYPE			= InfoWnd.E_CHILD_TYPE.MANUAL;
					infoStrA.Z					= nMaxZ + 8;
					WndBase	rStrA				= MgrWnd.CreateSpr(infoStrA);
					rStrA.SetAlpha(0.0f);
					rStrA.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 1.0f, 3.0f * FPS, null, 0.0f);
					rStrA.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector3(430.0f, 0.0f, 0.0f), 3.0f * FPS, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy), 0.0f);

					IWTextCGSprC	infoStrB	= new IWTextCGSprC(78, 430, -30, this);
					infoStrB.CHILD_TYPE			= InfoWnd.E_CHILD_TYPE.MANUAL;
					infoStrB.Z					= nMaxZ + 8;
					WndBase	rStrB				= MgrWnd.CreateSpr(infoStrB);
					rStrB.SetAlpha(0.0f);
					rStrB.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 1.0f, 3.0f * FPS, null, 0.0f);
					rStrB.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector3(-430.0f, 0.0f, 0.0f), 3.0f * FPS, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy), 0.0f);

					// flash
					InfoWndSprite	infoFlash	= new InfoWndSprite(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "WND_FADE02", -10, -10, CalcWidth() + 20, CalcHeight() + 20, this);
					infoFlash.CHILD_TYPE		= InfoWnd.E_CHILD_TYPE.MANUAL;
					infoFlash.Z					= nMaxZ + 9;
					WndBase	rWndFlash			= MgrWnd.CreateSpr(infoFlash);
					rWndFlash.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0.0f, 6.0f * FPS, null, 0.0f);
					m_nEffStep++;
				}
			}
			else if (m_fSec < 33.0f * FPS)
			{
				if (m_nEffStep == 4)
				{
					// 海図のグラフィック
					IWProductCGC	infoGraph	= new IWProductCGC(E_SYS_PRODCUTCG.CHART_GRAPHIC, 0, 0, this);
					// The graphic fades in over 6×FPS and sits between the base and the line
					// layers.
					infoGraph.CHILD_TYPE		= InfoWnd.E_CHILD_TYPE.MANUAL;
					infoGraph.Z					= nMaxZ + 3;
					WndBase	rGraph				= MgrWnd.CreateSpr(infoGraph);
					rGraph.SetAlpha(0.0f);
					rGraph.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 1.0f, 6.0f * FPS, null, 0.0f);

					// 文字
					IWTextCGSprC	infoStrA	= new IWTextCGSprC(78, 0, -30, this);
					infoStrA.CHILD_TYPE			= InfoWnd.E_CHILD_TYPE.MANUAL;
					infoStrA.Z					= nMaxZ + 6;
					WndBase	rStrA				= MgrWnd.CreateSpr(infoStrA);
					// This copy of text 78 stays at the centre and grows from 0.75 to 1.3. Its
					// tween has no end function, so the tween does not destroy it.
					rStrA.SetScale(0.75f);
					rStrA.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector3(1.3f, 1.3f, 1.0f), 3.0f * FPS, null, 0.0f);

					// 文字のエフェクト
					if (infoFontEff == null)
					{
						// The effect is parented to the centre text and placed one Z below that
						// text's highest Z. infoFontEff is a local that starts as null, so this
						// block runs on the single pass through step 4.
						infoFontEff				= new InfoWndC(MgrWnd.GetNewWindowID(), 0, 0, 0, 0, rStrA);
						infoFontEff.PARAM		= new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.FONT3, 0.0f, 0.0f);
						infoFontEff.CHILD_TYPE	= InfoWnd.E_CHILD_TYPE.MANUAL;
						infoFontEff.Z			= rStrA.GetHighestZ() - 1;
						MgrWnd.CreateWindow<GVWnd2DEffect>(infoFontEff);
					}

					// 波
					IWProductCGC	infoRing	= new IWProductCGC(E_SYS_PRODCUTCG.RING, 0, 0, this);
					infoRing.CHILD_TYPE			= InfoWnd.E_CHILD_TYPE.MANUAL;
					infoRing.Z					= nMaxZ + 6;
					WndBase	rRing				= MgrWnd.CreateSpr(infoRing);
					// Each ring fades out while doubling in size over 6×FPS and is destroyed at
					// the end. The same ring is emitted again at steps 5, 6 and 7.
					rRing.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0.0f, 6.0f * FPS, null, 0.0f);
					rRing.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector3(2.0f, 2.0f, 1.0f), 6.0f * FPS, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy), 0.0f);

					// ライン
					IWProductCGC	infoLine	= new IWProductCGC(E_SYS_PRODCUTCG.LVUP_LINE, 0, -30, this);
					infoLine.CHILD_TYPE			= InfoWnd.E_CHILD_TYPE.MANUAL;
					infoLine.Z					= nMaxZ + 4;
					WndBase	rLine				= MgrWnd.CreateSpr(infoLine);
					rLine.SetAlpha(0.0f);
					rLine.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0.5f, 3.0f * FPS, null, 0.0f);
					rLine.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector3(3.0f, 10.0f, 1.0f), 3.0f * FPS, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy), 0.0f);

					// 光線
					GVProductRay.Emit(MgrWnd.GetNewWindowID(), 0, 0, nMaxZ + 1, this);
					m_nEffStep++;
				}
			}
			else if (m_fSec < 34.0f * FPS)
			{
				if (m_nEffStep == 5)
				{
					IWProductCGC	infoRing	= new IWProductCGC(E_SYS_PRODCUTCG.RING, 0, 0, this);
					infoRing.CHILD_TYPE			= InfoWnd.E_CHILD_TYPE.MANUAL;
					infoRing.Z					= nMaxZ + 6;
					WndBase	rRing				= MgrWnd.CreateSpr(infoRing);
					rRing.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0.0f, 6.0f * FPS, null, 0.0f);
					rRing.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector3(2.0f, 2.0f, 1.0f), 6.0f * FPS, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy), 0.0f);
					m_nEffStep++;
				}
			}
			else if (m_fSec < 37.0f * FPS)
			{
				// 待機
			}
			else if (m_fSec < 38.0f * FPS)
			{
				if (m_nEffStep == 6)
				{
					IWProductCGC	infoRing	= new IWProductCGC(E_SYS_PRODCUTCG.RING, 0, 0, this);
					infoRing.CHILD_TYPE			= InfoWnd.E_CHILD_TYPE.MANUAL;
					infoRing.Z					= nMaxZ + 6;
					WndBase	rRing				= MgrWnd.CreateSpr(infoRing);
					rRing.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0.0f, 6.0f * FPS, null, 0.0f);
					rRing.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector3(2.0f, 2.0f, 1.0f), 6.0f * FPS, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy), 0.0f);
					m_nEffStep++;
				}
			}
			else if (m_fSec < 39.0f * FPS)
			{
				if (m_nEffStep == 7)
				{
					IWProductCGC	infoRing	= new IWProductCGC(E_SYS_PRODCUTCG.RING, 0, 0, this);
					infoRing.CHILD_TYPE			= InfoWnd.E_CHILD_TYPE.MANUAL;
					infoRing.Z					= nMaxZ + 6;
					WndBase	rRing				= MgrWnd.CreateSpr(infoRing);
					rRing.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0.0f, 6.0f * FPS, null, 0.0f);
					rRing.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector3(2.0f, 2.0f, 1.0f), 6.0f * FPS, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy), 0.0f);
					m_nEffStep++;
				}
			}
			else if (m_fSec > 90.0f * FPS)
			{
				// Nothing runs between 39×FPS and 90×FPS. After that, PRODUCT_END is set every
				// frame, and the loop continues until the coroutine is stopped.
				m_eState	= E_STATE.PRODUCT_END;
			}

			// Time advances after the branch, so the first frame runs with m_fSec at 0.
			m_fSec	+= Time.deltaTime;
			yield return null;
		}
	}
}
