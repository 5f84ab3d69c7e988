/*
 * Shows a stamp: a flash text image zooms down and is then replaced by the plain stamp text with a
 * burst effect. E_TYPE, carried in PARAM, chooses the COMPLETE or GET images. Emit creates an
 * ordinary window, and EmitSubUI creates a 960×600 sub-UI. The coroutine, started in OnCreate and
 * stopped by name, sets PRODUCT_END after 16×FPS of waits.
 */
using UnityEngine;
using System.Collections;

public class GVProductComplete : GVProductBase
{
	public enum E_TYPE
	{
		COMPLETE = 0,
		GET
	};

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
		m_eProduct	= E_PRODUCT.COMPLETE;
		m_eCancel	= E_CANCEL.DISABLE;
		// The sound is chosen before base.OnCreate. The coroutine is started first and reaches its
		// first yield before base.OnCreate runs.
		m_eSE	= E_SE.STAMP;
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

	public static GVProductComplete Emit(int nWinID, WndBase wndParent, E_TYPE eType)
	{
		int nW	= GVProductComplete.CalcWidth();
		int nH	= GVProductComplete.CalcHeight();
		
		InfoWnd	info	= new InfoWndC(nWinID, 0, 0, nW, nH, wndParent);
		info.PARAM	= eType;

		return	MgrWnd.CreateWindow<GVProductComplete>(info);
	}

    public static GVProductComplete EmitSubUI(int nWinID, WndBase wndParent, E_TYPE eType)
    {
		int nW	= GVProductComplete.CalcWidth();
		int nH	= GVProductComplete.CalcHeight();
		
		InfoWnd	infoWnd	= new InfoWnd(nWinID, 0, 0, nW, nH, wndParent);
		infoWnd.PARAM	= eType;
		infoWnd.PARAM_SUBUI	= new WndParamSubUIC(0, 0, nW, nH);

		return	MgrWnd.CreateSubUI<GVProductComplete>(infoWnd, 2);
    }

	protected override	void StopProductCoroutine()
	{
		StopCoroutine("CoFunc");
	}

	IEnumerator CoFunc()
	{
		m_eState	= E_STATE.PRODUCT;
		int	nMaxZ	= GetHighestZ() + 2;

		E_SYS_TEXTCG	eStr	= E_SYS_TEXTCG.STAMP_COMP;
		E_SYS_TEXTCG	eFlash	= E_SYS_TEXTCG.STAMP_COMP_FLASH;
		// Any value other than GET keeps the COMPLETE images.
		if ((E_TYPE)PARAM == E_TYPE.GET)
		{
			eStr	= E_SYS_TEXTCG.STAMP_GET;
			eFlash	= E_SYS_TEXTCG.STAMP_GET_FLASH;
		}

		IWTextCGSprC	infoFlash	= new IWTextCGSprC((int)eFlash, 0, 0, this);
		infoFlash.CHILD_TYPE	= InfoWnd.E_CHILD_TYPE.MANUAL;
		infoFlash.Z				= nMaxZ + 3;
		WndBase	rWndStr			= MgrWnd.CreateSpr(infoFlash);
		// The flash text starts at 2.7, eases to 0.95 over 2×FPS, and is then held at 1.26 for
		// 1×FPS.
		rWndStr.SetScale(2.7f);
		rWndStr.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector3(0.95f, 0.95f, 1.0f), 2.0f * FPS, null, 0.0f);

		yield return new WaitForSeconds(2.0f * FPS);

		rWndStr.SetScale(1.26f);

		yield return new WaitForSeconds(1.0f * FPS);

		// The flash sprite is destroyed, and its variable is reused for the plain stamp at the
		// same Z.
		rWndStr.Destroy();
		IWTextCGSprC	infoStr	= new IWTextCGSprC((int)eStr, 0, 0, this);
		infoStr.CHILD_TYPE	= InfoWnd.E_CHILD_TYPE.MANUAL;
		infoStr.Z			= nMaxZ + 3;
		rWndStr				= MgrWnd.CreateSpr(infoStr);

		rWndStr.SetScale(0.56f);
		yield return new WaitForSeconds(1.0f * FPS);

		InfoWnd	infoEff				= new InfoWndC(MgrWnd.GetNewWindowID(), 0, 0, 0, 0, this);
		infoEff.PARAM				= new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.COMPLETE, 0.0f, 0.0f);
		// This effect is created as SLAVE, unlike the MANUAL sprites around it.
		infoEff.CHILD_TYPE			= InfoWnd.E_CHILD_TYPE.SLAVE;
		MgrWnd.CreateWindow<GVWnd2DEffect>(infoEff);

		rWndStr.SetScale(0.6f);
		rWndStr.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector3(0.95f, 0.95f, 1.0f), 2.0f * FPS, null, 0.0f);

		yield return new WaitForSeconds(12.0f * FPS);

		m_eState	= E_STATE.PRODUCT_END;

		yield return null;
	}
}
