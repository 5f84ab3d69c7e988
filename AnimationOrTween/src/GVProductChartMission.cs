/*
 * Plays the chart-mission completion sequence for one chart ID as a fixed 960×600 sub-UI. Emit
 * stores the ID in PARAM, and CoFunc reads it back, looks up the chart data, and goes straight to
 * PRODUCT_END if none is found. Otherwise CoFunc runs a straight timeline of waits. First come a
 * white curtain, the base with the map sprite and a stamp. The base then pulses while the curtain
 * fades, and the reward child appears. Last come converging text, a flash, rings and a line,
 * followed by a long hold before PRODUCT_END. StopProductCoroutine stops CoFunc by the name
 * OnCreate used to start it.
 */
using UnityEngine;
using System.Collections;

public class GVProductChartMission  : GVProductBase
{
	/// <summary>
	/// Passed to GVChildChart to size the map sprite for the chart's sea map.
	/// </summary>
	private int CHART_WIDTH  = 200;
	private int CHART_HEIGHT = 200;

	public void Start()
	{
		base.Start ();
	}
	public void Update()
	{
		base.Update ();
	}

	public override void	OnCreate()
	{
		m_eProduct	= E_PRODUCT.CHART_MISSION;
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

    /// <summary>
    /// The caller supplies the window ID here, whereas the chart-get Emit always uses 58.
    /// </summary>
    public static GVProductChartMission Emit(int nWndID, WndBase wndParent, int nChartID)
	{
		int nW	= GVProductChartMission.CalcWidth();
		int nH	= GVProductChartMission.CalcHeight();
		
		InfoWnd	infoWnd	= new InfoWnd(nWndID, 0, 0, nW, nH, wndParent);
		infoWnd.PARAM_SUBUI	= new WndParamSubUIC(0, 0, nW, nH);
		infoWnd.PARAM		= nChartID;

		return			MgrWnd.CreateSubUI<GVProductChartMission>(infoWnd, 75);
    }

	protected override	void StopProductCoroutine()
	{
		StopCoroutine("CoFunc");
	}

    IEnumerator CoFunc()
	{
		m_eState			= E_STATE.PRODUCT;
		// The cast expects PARAM to hold a boxed int, as Emit sets it.
		int		nChartID	= (int)INIT_INFO.PARAM;
		var		rFixChart	= MgrGVFix.FindDataChart(nChartID);
		if (rFixChart == null)
		{
			// CHART データが無い！
			m_eState	= E_STATE.PRODUCT_END;
			yield break;
		}
		// Layers relative to this: curtain +1, base +2, line +4, effect +5, text and rings +6,
		// flash +7, centre text +8.
		int	nMaxZ	= GetHighestZ() + 2;

		// ホワイトアウト
		InfoWndSprite	infoBG	= new InfoWndSprite(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "WND_FADE01", -10, -10, CalcWidth() + 20, CalcHeight() + 20, this);
		infoBG.CHILD_TYPE	= InfoWnd.E_CHILD_TYPE.MANUAL;
		infoBG.Z			= nMaxZ + 1;
		WndBase		rWndBG	= MgrWnd.CreateSpr(infoBG);

		// ベース（芯）
		const int	nUP		= -30;
		// nUP moves the layout by −30: the base by nUP × 2 = −60, the effect and rings by −30, and
		// the text lines to −30 + nUP = −60.
		IWProductCGC	infoBase	= new IWProductCGC(E_SYS_PRODCUTCG.CHART_BASE, 0, nUP * 2, this);
		infoBase.CHILD_TYPE	= InfoWnd.E_CHILD_TYPE.MANUAL;
		infoBase.Z			= nMaxZ + 2;
        WndBase     rBase   = MgrWnd.CreateSpr(infoBase);

		// 海図
		int		nSeaMapID		= rFixChart.SEAMAP_ID;
		int		nIdentify		= rFixChart.IDENTIFY;
		int 	nW				= GVChildChart.CalcWidth (nSeaMapID, CHART_WIDTH, CHART_HEIGHT);
		int 	nH				= GVChildChart.CalcHeight(nSeaMapID, CHART_WIDTH, CHART_HEIGHT);
		// The map sprite is parented to rBase rather than to this window.
		InfoWnd	infoWndChart	= new IWChartSprC(MgrWnd.GetNewWindowID(), nSeaMapID, nIdentify, 0, 0, nW, nH, rBase);
		WndBase	rSpr			= MgrWnd.CreateSpr(infoWndChart);

		// Every wait is a multiple of FPS in WaitForSeconds, so it follows Unity's scaled time.
		yield return new WaitForSeconds(2.0f * FPS);

		// Window ID 56 is cleared before the stamp is created with that same ID. The stamp is then
		// placed at (91, 33 − 60) = (91, −27).
		MgrWnd.FindDestroy(56);
        GVProductComplete	rWndStamp	= GVProductComplete.Emit(56, this, GVProductComplete.E_TYPE.COMPLETE);
        rWndStamp.MoveTo(new Vector2(91, 33 + (nUP * 2)));

		yield return new WaitForSeconds(4.0f * FPS);

		// フラッシュ
		rBase.SetScale(0.96f);
		yield return new WaitForSeconds(1.0f * FPS);
		// The base dips to 0.96, jumps to 1.03 and eases to 0.97 over 2×FPS, while the curtain
		// fades out over 8×FPS and is then destroyed.
		rBase.SetScale(1.03f);
		rBase.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(0.97f, 0.97f), 2.0f * FPS, null, 0.0f);

		rWndBG.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0.0f, 8.0f * FPS, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy), 0.0f);

		yield return new WaitForSeconds(2.0f * FPS);


		// The reward child is placed at (0, 200 + nUP) = (0, 170).
		GVChildChartMissionReward.Create(MgrWnd.GetNewWindowID(), this, nChartID, 0, 200 + nUP);


		// Set to 1 right after a 2×FPS wait that matches the length of the 0.97 tween.
		rBase.SetScale(1.0f);

		yield return new WaitForSeconds(19.0f * FPS);


		// 文字演出
		E_SYS_TEXTCG	eStr	= E_SYS_TEXTCG.CHART_MISSION;
		// Copies of the mission text start at x −437 and x 424 and slide to x 0 over 3×FPS, fading
		// from 0.3 to 1. Only the left copy is destroyed when its move ends; the right copy, rStr,
		// stays and is rescaled below.
		IWTextCGSprC	infoStr2	= new IWTextCGSprC((int)eStr, -437, -30 + nUP, this);
		infoStr2.CHILD_TYPE	= InfoWnd.E_CHILD_TYPE.MANUAL;
		infoStr2.Z			= nMaxZ + 6;
		WndBase			rStr2	= MgrWnd.CreateSpr(infoStr2);
		rStr2.SetAlpha(0.3f);
		rStr2.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 1.0f, 3.0f * FPS, null, 0.0f);
		rStr2.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector3(437.0f, 0.0f, 0.0f), 3.0f * FPS, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy), 0.0f);

		IWTextCGSprC	infoStr	= new IWTextCGSprC((int)eStr, 424, -30 + nUP, this);
		infoStr.CHILD_TYPE	= InfoWnd.E_CHILD_TYPE.MANUAL;
		infoStr.Z			= nMaxZ + 6;
		WndBase	rStr			= MgrWnd.CreateSpr(infoStr);
		rStr.SetAlpha(0.3f);
		rStr.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 1.0f, 3.0f * FPS, null, 0.0f);
		rStr.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector3(-424.0f, 0.0f, 0.0f), 3.0f * FPS, null, 0.0f);
		
		// The flash covers the whole area just above the text layer and fades out over 6×FPS.
		InfoWndSprite	infoFlash	= new InfoWndSprite(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "WND_FADE02", -10, -10, CalcWidth() + 20, CalcHeight() + 20, this);
		infoFlash.CHILD_TYPE	= InfoWnd.E_CHILD_TYPE.MANUAL;
		infoFlash.Z				= nMaxZ + 7;
		WndBase	rWndFlash	= MgrWnd.CreateSpr(infoFlash);
        rWndFlash.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0.0f, 6 * FPS, null, 0.0f);

		yield return new WaitForSeconds(3.0f * FPS);


		// Text 91 starts at double size and shrinks to 0.375 over 4×FPS while fading out over
		// 6×FPS, after which it is destroyed. rStr gets the same shrink.
		IWTextCGSprC	infoStrA	= new IWTextCGSprC(91, 0, -30 + nUP, this);
		infoStrA.CHILD_TYPE	= InfoWnd.E_CHILD_TYPE.MANUAL;
		infoStrA.Z			= nMaxZ + 8;
        WndBase     rStrA   = MgrWnd.CreateSpr(infoStrA);
		rStrA.SetScale(2.0f);
        rStrA.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0.0f, 6 * FPS, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy), 0.0f);
        rStrA.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector3(0.375f, 0.375f, 1.0f), 4.0f * FPS, null, 0.0f);


        InfoWnd     infoEff   = new InfoWndC(MgrWnd.GetNewWindowID(), 0, 0 + nUP, 0, 0, this);
		infoEff.PARAM			= new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.FONT2, 0.0f, 0.0f);
		infoEff.CHILD_TYPE		= InfoWnd.E_CHILD_TYPE.MANUAL;
		infoEff.Z				= nMaxZ + 5;
		MgrWnd.CreateWindow<GVWnd2DEffect>(infoEff);


		rStr.SetScale(2.0f);
		rStr.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector3(0.375f, 0.375f, 1.0f), 4.0f * FPS, null, 0.0f);

        IWProductCGC  iwprRing = new IWProductCGC(E_SYS_PRODCUTCG.RING, 0, 0 + nUP, this);
		iwprRing.CHILD_TYPE	= InfoWnd.E_CHILD_TYPE.MANUAL;
		iwprRing.Z			= nMaxZ + 6;
		WndBase					rRing	= MgrWnd.CreateSpr(iwprRing);
		rRing.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0.0f, 6.0f * FPS, null, 0.0f);
		rRing.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector3(2.0f, 2.0f, 1.0f), 6.0f * FPS, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy), 0.0f);
        IWProductCGC  iwprLVUPLine = new IWProductCGC(E_SYS_PRODCUTCG.LVUP_LINE, 0, -30 + nUP, this);
		iwprLVUPLine.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
		iwprLVUPLine.Z 			= nMaxZ + 4;
		WndBase					rLine = MgrWnd.CreateSpr(iwprLVUPLine);
		rLine.SetAlpha(0.0f);
		rLine.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0.5f, 3.0f * FPS, null, 0.0f);
		rLine.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector3(3.0f, 10.0f, 1.0f), 3.0f * FPS, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy), 0.0f);

		yield return new WaitForSeconds(1.0f * FPS);


		// とどめ
        IWProductCGC  rInfR = new IWProductCGC(E_SYS_PRODCUTCG.RING, 0, 0 + nUP, this);
		rInfR.CHILD_TYPE	= InfoWnd.E_CHILD_TYPE.MANUAL;
		rInfR.Z				= nMaxZ + 6;
		WndBase	rRing2		= MgrWnd.CreateSpr(rInfR);
		rRing2.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0.0f, 6.0f * FPS, null, 0.0f);
		rRing2.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector3(2.0f, 2.0f, 1.0f), 6.0f * FPS, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy), 0.0f);
		
		yield return new WaitForSeconds(3.0f * FPS);
		
		// Both text sprites grow to 1.33 over 2×FPS, 4×FPS after rStrA appeared.
		rStrA.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector3(1.33f, 1.33f, 1.0f), 2.0f * FPS, null, 0.0f);
		rStr.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector3(1.33f, 1.33f, 1.0f), 2.0f * FPS, null, 0.0f);
		
		// The second wait of 2 is in plain seconds and is not scaled by FPS.
		yield return new WaitForSeconds(30.0f * FPS);

		yield return new WaitForSeconds(2);

		m_eState = E_STATE.PRODUCT_END;
		
		yield return null;
    }
}
