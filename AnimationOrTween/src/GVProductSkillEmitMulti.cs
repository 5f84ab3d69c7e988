/*
 * Shows a combined skill-use banner for several skill entries: a small battle-skill window slides
 * in from the left, holds, and slides back out. CoFunc counts the entries in the
 * GVPPSkillEmitMulti parameter that carry a skill ID, and keeps the data of the last such entry.
 * With exactly one entry it resolves that officer's card so the banner can show it; otherwise it
 * shows a count label. Emit creates the 960x600 sub-UI and stores the parameter that CoFunc reads.
 */
using UnityEngine;
using System.Collections;

//--
//	演出.
//--
public class GVProductSkillEmitMulti : GVProductBase
{
	//-----------------------------------.
	//	機能.
	//-----------------------------------.
	public	void	Start			() { base.Start(); }
	/// <summary>
	/// Start and Update only forward to GVProductBase.
	/// </summary>
	public	void	Update			() { base.Update(); }

	//--
	//	コールバック.
	//--
	public override void OnCreate()
	{
		//--
		m_eProduct	= E_PRODUCT.SKILL_EMIT_MULTI;
		m_eCancel	= E_CANCEL.DISABLE;
		m_eSE		= E_SE.EFF_USE_SKILL;
		
		// Started by its string name so that StopCoroutine("CoFunc") can stop it.
		StartCoroutine("CoFunc");
		base.OnCreate();
	}
	//--
	//	横幅計算.
	//--
	public static int CalcWidth     () { return 960; }

	//--
	//	縦幅計算.
	//--
	public static int CalcHeight    () { return 600; }

	//--
	//	派生クラスごとの出現.
	//--
	public static GVProductSkillEmitMulti Emit( int nWndID, WndBase wndParent, GVPPSkillEmitMulti rParam )
	{
		int nW = CalcWidth();
		int nH = CalcHeight();
		//--

		InfoWnd	infoSubUI = new InfoWnd( nWndID, 0, 0, nW, nH, wndParent );

		// CoFunc later reads this parameter back through GetParam<GVPPSkillEmitMulti>.
		infoSubUI.PARAM		= rParam;
		infoSubUI.PARAM_SUBUI	= new WndParamSubUIC( 0, 0, nW, nH );
		return	MgrWnd.CreateSubUI<GVProductSkillEmitMulti>( infoSubUI, 2 );
	}

	//--
	//	製造演出コルーチン停止.
	//--
	protected override void StopProductCoroutine()
	{
		StopCoroutine( "CoFunc" );
	}
	//================================
	//　製造演出コルーチン関数
	//================================
	private	IEnumerator	CoFunc()
	{
		//--
		m_eState = E_STATE.PRODUCT;
		GVPPSkillEmitMulti rParam = GetParam<GVPPSkillEmitMulti>();
		int nNum = 0;
		GVPPSkillEmit.E_TYPE eType = GVPPSkillEmit.E_TYPE.SELF;
		E_OFFICER_POW_KIND eKind = E_OFFICER_POW_KIND.INVALID;
		S_INFO_UID rUID = null;
		int nSkillID = 0;
		for( int i = 0; i < rParam.PARAM_LIST.Count; ++i )
		{
			// Entries with SKILL_ID 0 or less are skipped; each later match overwrites the earlier
			// one, so the last match wins.
			if( rParam.PARAM_LIST[i].SKILL_ID > 0 )
			{
				eType = rParam.PARAM_LIST[i].TYPE;
				eKind = rParam.PARAM_LIST[i].KIND;
				rUID = rParam.PARAM_LIST[i].UID;
				nSkillID = rParam.PARAM_LIST[i].SKILL_ID;
				nNum++;
			}
		}
		yield return new WaitForSeconds( 2f * FPS );

		int	nZ	= GetHighestZ();
		S_INFO_CARD rInfoCard = null;
		// A card is looked up only when exactly one entry matched. For SELF it is looked up by
		// UID, and for a rental by KIND; an unknown kind leaves it null.
		if (nNum == 1)
		{
			if (eType == GVPPSkillEmit.E_TYPE.SELF)
			{
				rInfoCard = MgrGVPlayer.CARD_LIST.Find(rUID);
			}
			else
			{
				switch (eKind)
				{
				case E_OFFICER_POW_KIND.AP:	rInfoCard = MgrGVPlayer.RENTAL.GetAdvCap(); break;
				case E_OFFICER_POW_KIND.BP:	rInfoCard = MgrGVPlayer.RENTAL.GetBtlCap(); break;
				case E_OFFICER_POW_KIND.CP:	rInfoCard = MgrGVPlayer.RENTAL.GetTradeCap(); break;
				}
			}
		}
		// Without a card the skill level is 0, so the skill is built from the last skill ID found,
		// which is 0 if no entry matched.
		int nSkillLV = rInfoCard != null ? rInfoCard.SKILL_LV : 0;
		S_INFO_SKILL rSkill = new S_INFO_SKILL(nSkillID, nSkillLV);
		//--
		int nW = GVWndBtlSkill.CalcWidthSmall();
		// The window starts one width off to the left at x = -nW, then tweens by (+nW, 0) to x = 0
		// over 3*FPS.
		int nX = -nW;
		int nY = 436;
		int nH = GVWndBtlSkill.CalcHeightSmall();
		//--

		InfoWnd	infoCap = new InfoWnd( MgrWnd.GetNewWindowID(), nX, nY, nW, nH, this );
		if (rInfoCard != null)
		{
			infoCap.PARAM = new GVWPBtlSkill(rInfoCard, rSkill, GVWPBtlSkill.E_MODE.SMALL_ONLY);
		}
		else
		{
			// With no card, meaning zero, several or one unresolved match, the banner shows a text
			// label built from nNum.
			infoCap.PARAM = new GVWPBtlSkill(0, string.Format("合計{0}人", nNum), rSkill, GVWPBtlSkill.E_MODE.SMALL_ONLY);
		}
		infoCap.LAYER_TYPE		= InfoWnd.E_LAYER_TYPE.NORMAL;
		infoCap.Z				= nZ + 2;
		GVWndBtlSkill rWndFace	= MgrWnd.CreateWindow<GVWndBtlSkill>( infoCap );
		rWndFace.SetAlpha( 0.0f );
		rWndFace.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.SIN, 1f, 3f * FPS );
		rWndFace.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( nW, 0f ), 3f * FPS );

		//---
		yield return new WaitForSeconds( 3f * FPS );
		// The banner holds for 45*FPS in total after its 3*FPS slide-in, then slides back by -nW
		// while fading out.
		yield return new WaitForSeconds( 45f * FPS );
		rWndFace.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0.0f, 3.0f * FPS );
		rWndFace.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( -nW, 0f ), 3.0f * FPS );
		yield return new WaitForSeconds( 3.0f * FPS );

		m_eState = E_STATE.PRODUCT_END;
		yield return null;
	}
}
