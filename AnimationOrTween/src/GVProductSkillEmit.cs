/*
 * Plays the skill-use animation: a growing text sprite with a font effect, two expanding rings,
 * and two background sprites whose alpha loops without end. When the skill's officer can be shown,
 * an officer box also opens horizontally. IsSkillOfficerActive decides whether the officer box
 * appears, using the GVPPSkillEmit parameter that CoFunc reads with GetParam. LoopAlphaFunc is
 * chained as the end callback of each background alpha tween and steps a phase number to start the
 * next fade. The coroutine sets PRODUCT_END after a total of 46*FPS of waits.
 */
using UnityEngine;
using System.Collections;

//--
//	演出.
//--
public class GVProductSkillEmit : GVProductBase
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
		m_eProduct	= E_PRODUCT.SKILL_EMIT;
		// Cancelling is disabled, so the full sequence plays out.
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
	//	製造演出コルーチン停止.
	//--
	protected override void StopProductCoroutine()
	{
		// Stopping leaves the windows already created in place, including the background sprites
		// whose alpha keeps looping.
		StopCoroutine( "CoFunc" );
	}

	//--
	//	特技官が有効か確認
	//--
	private static bool IsSkillOfficerActive(GVPPSkillEmit ParamSkillEmit)
	{
		// A missing parameter means no officer box is shown.
		if (ParamSkillEmit == null)
		{
			return false;
		}
		if (ParamSkillEmit.TYPE == GVPPSkillEmit.E_TYPE.RENTAL)
		{
			// A rental officer counts only while the rental is active and the captain slot
			// matching KIND has an ID above 0. Any KIND other than AP, BP or CP gives false.
			if (!MgrGVPlayer.RENTAL.IsACTIVE)
			{
				return false;
			}

			bool isActive = false;
			switch (ParamSkillEmit.KIND)
			{
			case E_OFFICER_POW_KIND.AP:
				isActive = MgrGVPlayer.RENTAL.GetAdvCap().ID > 0;
				break;
			case E_OFFICER_POW_KIND.BP:
				isActive = MgrGVPlayer.RENTAL.GetBtlCap().ID > 0;
				break;
			case E_OFFICER_POW_KIND.CP:
				isActive = MgrGVPlayer.RENTAL.GetTradeCap().ID > 0;
				break;
			default:
				break;
			}
			return isActive;
		}
		// Any non-rental type counts only if its UID is found in the player's card list. CoFunc
		// relies on this for SELF, where it fetches the card again and reads its fields.
		return MgrGVPlayer.CARD_LIST.Find(ParamSkillEmit.UID) != null;
	}

	//================================
	//　製造演出コルーチン関数
	//================================
	private	IEnumerator	CoFunc()
	{
		//--
		m_eState = E_STATE.PRODUCT;
		// Every wait and tween duration in this coroutine is multiplied by FPS.
		yield return new WaitForSeconds( 2f * FPS );

		//--
		int nEffY = -60;
		// Every layer here is placed relative to nZ: the text at +3, and the rings, backgrounds
		// and officer windows at +2.
		int	nZ	= GetHighestZ();

		//--
		IWTextCGSprC info = new IWTextCGSprC( 79, 0, nEffY, this );
		info.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
		info.Z = nZ + 3;

		WndBase rWndStr = MgrWnd.CreateSpr( info );
		rWndStr.SetScale( 0.01f );
		rWndStr.SetAlpha( 0f );
		// The text starts at scale 0.01 and alpha 0, then scales and fades in over 7*FPS.
		rWndStr.SetTweenScale( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( 100f, 100f ), 7f * FPS );
		rWndStr.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.SIN, 1f, 7f * FPS );

		InfoWndC	infoFontEff	= new InfoWndC( MgrWnd.GetNewWindowID(), 0, 0, 0, 0, rWndStr );

		infoFontEff.PARAM		= new GVWP2DEffect( GVWP2DEffect.E_KIND.EVENT, E_EFFECT.FONT2, 0f, 0f );
		infoFontEff.CHILD_TYPE	= InfoWnd.E_CHILD_TYPE.MANUAL;
		// The font effect goes one Z below the highest Z of the text window.
		infoFontEff.Z			= rWndStr.GetHighestZ() - 1;

		MgrWnd.CreateWindow<GVWnd2DEffect>( infoFontEff );

		yield return new WaitForSeconds( 7f * FPS );

		IWProductCGC info2 = new IWProductCGC( E_SYS_PRODCUTCG.RING, 0, nEffY, this );
		info2.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
		info2.Z = nZ + 2;

		// The first ring fades to 0 linearly while scaling to 7 over 11*FPS.
		WndBase rWndRing1 = MgrWnd.CreateSpr( info2 );
		rWndRing1.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR	, 0f	, 11f * FPS );
		rWndRing1.SetTweenScale( S_INFO_TWEEN_BASE.E_TWEEN.SIN		, new Vector2( 7f, 7f ), 11f * FPS );
		
		//--
		WndBase rWndEff1 = MgrWnd.CreateSpr( new IWProductCGC( E_SYS_PRODCUTCG.SKILL_BACK01, 0, nEffY, this )
		{ CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nZ + 2 } );

		rWndEff1.SetAlpha( 0f );
		// Phase 1 sends this sprite through LoopAlphaFunc's 1 to 3 cycle: up to 1, down to 0, each
		// over 12*FPS.
		rWndEff1.SetTweenAlpha(			S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 1f, 12f * FPS, new S_INFO_TWEEN_BASE.END_FUNCTON( LoopAlphaFunc ) );
		rWndEff1.SetParam(1);

		//--
		WndBase rWndEff2 = MgrWnd.CreateSpr( new IWProductCGC( E_SYS_PRODCUTCG.SKILL_BACK02, 0, nEffY, this )
		{ CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nZ + 2 } );
		
		// Phase 2 sends this sprite through the 2 to 4 cycle: after this first 16*FPS tween it
		// holds at 1 for 8*FPS, then falls to 0 over 16*FPS, and repeats.
		rWndEff2.SetTweenAlpha(			S_INFO_TWEEN_BASE.E_TWEEN.LINEAR	, 1f, 16f * FPS, new S_INFO_TWEEN_BASE.END_FUNCTON( LoopAlphaFunc ) );
		rWndEff2.SetParam(2);
		
		yield return new WaitForSeconds( 1f * FPS );

		//--
		WndBase rWindowFace = null;
		{
			GVPPSkillEmit ParamSkillEmit = GetParam<GVPPSkillEmit>();
			// Only when the officer check passes is rWindowFace created; otherwise it stays null
			// and the later scale reset skips it.
			if (IsSkillOfficerActive(ParamSkillEmit))
			{
				int nX = 0;
				int nY = 60;
				int nWidth = 451;
				int nHeight = 152;
				//--

				InfoWndC	infoFace = new InfoWndC( MgrWnd.GetNewWindowID(), nX, nY, nWidth, nHeight, this );
				infoFace.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
				infoFace.Z = nZ + 2;
				// The plain 451x152 window at (0, 60) acts as a container, so the officer box and
				// its scale and alpha tweens are applied through it.
				rWindowFace = MgrWnd.CreateWindow<WndBase>( infoFace );

				GVChildOfficerBox.E_SHAPE	eShape = GVChildOfficerBox.E_SHAPE.SKILL_EMIT;
				int	nW = GVChildOfficerBox.CalcWidth( eShape );
				int	nH = GVChildOfficerBox.CalcHeight( eShape );

				InfoWnd	infoOfficer = new InfoWnd( MgrWnd.GetNewWindowID(), 0, 0, nW, nH, rWindowFace );
				GVCPOfficerBox param = new GVCPOfficerBox( eShape );
				if (ParamSkillEmit.TYPE == GVPPSkillEmit.E_TYPE.SELF)
				{
					S_INFO_CARD rInfoCard = MgrGVPlayer.CARD_LIST.Find(ParamSkillEmit.UID);
					// For SELF the card was already confirmed present by IsSkillOfficerActive, so
					// rInfoCard is not null here.
					param.SetCommissionInfo(new S_INFO_UID(rInfoCard.UID.ID), rInfoCard.LV, rInfoCard.ID, 0);
				}
				else
				{
					// Rental officers are identified by their kind rather than by a card.
					param.m_eRentalKind = ParamSkillEmit.KIND;
				}
				param.SetSkillID(ParamSkillEmit.SKILL_ID);
				infoOfficer.PARAM		= param;
				infoOfficer.CHILD_TYPE	= InfoWnd.E_CHILD_TYPE.MANUAL;
				infoOfficer.Z			= nZ + 2;

				MgrWnd.CreateWindow<GVChildOfficerBox>( infoOfficer );

				// The container starts narrow on X at 0.33 with alpha 0 and is tweened over 3*FPS,
				// so the box opens horizontally.
				rWindowFace.SetScale( 0.33f, 1.0f );
				rWindowFace.SetAlpha( 0.0f );
				rWindowFace.SetTweenScale( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( 3.0f, 1.0f ), 3.0f * FPS );
				rWindowFace.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.SIN, 1.0f, 3.0f * FPS );
			}
		}
		
		//---
		yield return new WaitForSeconds( 1f * FPS );
		// The text holds a slight 1.05 scale for 2*FPS, then both the text and the face window
		// snap to scale 1.
		rWndStr.SetScale( 1.05f );
		yield return new WaitForSeconds( 2f * FPS );

		if( rWindowFace != null )
		{
			rWindowFace.SetScale( 1f );
		}
		rWndStr.SetScale( 1f );
		yield return new WaitForSeconds( 3f * FPS );

		// The second ring repeats the first ring's fade and expansion.
		IWProductCGC info3 = new IWProductCGC( E_SYS_PRODCUTCG.RING, 0, nEffY, this );
		info3.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
		info3.Z = nZ + 2;

		WndBase rWndRing2 = MgrWnd.CreateSpr( info3 );
		rWndRing2.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0f	, 11f * FPS );
		rWndRing2.SetTweenScale( S_INFO_TWEEN_BASE.E_TWEEN.SIN	, new Vector2(7f,7f), 11f * FPS );

		// A 30*FPS hold comes before the state switches to PRODUCT_END.
		yield return new WaitForSeconds( 30f * FPS );

		m_eState = E_STATE.PRODUCT_END;
		yield return null;
	}

	//-----------------------------
	//	アルファリングループ演出関数.
	//-----------------------------
	public static void	LoopAlphaFunc( WndBase wndTarget, float fParam )
	{
		// The unboxing cast expects the phase set with SetParam to be an int.
		int nParam = (int)wndTarget.PARAM;

		// The running alpha tween is cleared before the next one is chained.
		wndTarget.ClearTweenAlpha();
		// Phases 1 and 3 alternate, and so do 2 and 4. Any other value sets no new tween, which
		// ends the loop.
		switch( nParam )
		{
			case 1:	wndTarget.SetParam( 3 ); wndTarget.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0f, 12f * FPS, new S_INFO_TWEEN_BASE.END_FUNCTON( LoopAlphaFunc ) ); break;
			case 2:	wndTarget.SetParam( 4 ); wndTarget.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 1f, 8f * FPS, new S_INFO_TWEEN_BASE.END_FUNCTON( LoopAlphaFunc ) ); break;
			case 3:	wndTarget.SetParam( 1 ); wndTarget.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 1f, 12f * FPS, new S_INFO_TWEEN_BASE.END_FUNCTON( LoopAlphaFunc ) ); break;
			case 4:	wndTarget.SetParam( 2 ); wndTarget.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0f, 16f * FPS, new S_INFO_TWEEN_BASE.END_FUNCTON( LoopAlphaFunc ) ); break;
		}
	}
}
