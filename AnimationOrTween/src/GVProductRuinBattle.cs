/*
 * Plays a full-screen duel sequence in a 960x600 window. OnCreate sets the sound and product kind,
 * then starts CoFunc by name; StopProductCoroutine stops it by the same string. CoFunc stretches a
 * background sprite, animates two character sprites, swaps them to second sprites, then fades them
 * out. It continues with an effect window, a fade overlay and a flash, then six sword frames shown
 * one after another. Each frame's ID is stored in ID_SPR_SWORD_EFF so that FindDestroy can remove
 * it before the next frame appears. A spinning sword sprite, a second effect and a final flash
 * follow, and the state then becomes PRODUCT_END. Layers are offsets from a Z captured at the
 * start.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 荒ぶる戦士
/// </summary>
public class GVProductRuinBattle : GVProductBase
{
	// 背景ID
	private int ID_SPR_BACK = MgrWnd.GetNewWindowID();
	// 剣の画像
	private WndBase m_rWndSword = null;
	// 剣演出ID
	private int ID_SPR_SWORD_EFF = 0;

	public void Start()
	{
		base.Start ();
	}

	public void Update()
	{
		base.Update();				
	}
	
	public override void OnCreate()
	{
		// 各種パラメータの設定
		m_eSE = E_SE.DUEL_SOUND;
		m_eProduct = E_PRODUCT.SKILL_EMIT;
		// 演出開始
		StartCoroutine( "CoFunc" );
		
		base.OnCreate ();
	}
	
	public static int CalcWidth()
	{
		return 960;
	}
	
	public static int CalcHeight()
	{
		return 600;
	}

	// コルーチンストップ
	protected override void StopProductCoroutine ()
	{
		StopCoroutine ( "CoFunc" );
	}

	/// <summary>
	/// 演出用コルーチン
	/// </summary>
	private IEnumerator CoFunc()
	{
		m_eState = E_STATE.PRODUCT;

		InfoWnd infoEff1 = null;
		InfoWnd infoEff2 = null;

		// All layers are offsets from this value. The background and characters use +2, the
		// overlay +3, the flash and sword sprites +4, the first effect +5 and the final flash +6.
		int nZ = GetHighestZ ();

		float nW = 60;
		float nH = 384;
		{
			WndBase rBG = MgrWnd.CreateSpr( new IWProductCGC( E_SYS_PRODCUTCG.DUEL_BACK, 0, 0, this ){ CHILD_TYPE=InfoWnd.E_CHILD_TYPE.MANUAL, Z=nZ+2 } );
			// Dividing the window size by 60x384 stretches the sprite over the window: 960/60
			// gives 16 and 600/384 gives 1.5625.
			rBG.SetScale( (float)CalcWidth() / nW, (float)CalcHeight() / nH );
		}
				
		yield return new WaitForSeconds( 1.0f * FPS );
		
		// This is the base multiplier for every character scale below.
		float m_fDefScale = 2.0f;
		
		WndBase rWndChar1;
		WndBase rWndChar2;
		
		rWndChar1 = MgrWnd.CreateSpr( new IWProductCGC( E_SYS_PRODCUTCG.DUEL_CHARA_L1, -90, -20, this ){ CHILD_TYPE=InfoWnd.E_CHILD_TYPE.MANUAL, Z=nZ+2 } );
		// Character 1 starts at 1.1*2 = 2.2 and character 2 at 0.875*2 = 1.75, each slightly
		// tilted.
		rWndChar1.SetScale( 1.1f * m_fDefScale );
		rWndChar1.SetRotLocal( 0, 0, 1 );
		rWndChar1.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2( -44, 0 ), 8.0f * FPS, null, 0 );
		rWndChar1.SetTweenScale( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2( 0.9f, 0.9f ), 8.0f * FPS, null, 0 );
		rWndChar1.SetTweenRot( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector3( 0, 0, 1 ), 8.0f * FPS, null, 0 );
		
		rWndChar2 = MgrWnd.CreateSpr( new IWProductCGC( E_SYS_PRODCUTCG.DUEL_CHARA_R1, 112, -20, this ){ CHILD_TYPE=InfoWnd.E_CHILD_TYPE.MANUAL, Z=nZ+2 } );
		rWndChar2.SetScale( 0.875f * m_fDefScale );
		rWndChar2.SetRotLocal( 0, 0, -1.2f );
		rWndChar2.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2( 8, 0 ), 8.0f * FPS, null, 0 );
		rWndChar2.SetTweenScale( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2( 1.14f, 1.14f ), 8.0f * FPS, null, 0 );
		rWndChar2.SetTweenRot( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector3( 0, 0, -1.2f ), 8.0f * FPS, null, 0 );
		
		yield return new WaitForSeconds( 8.0f *FPS );
		
		rWndChar1.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2( 2, 0 ), 5.0f * FPS, null, 0 );
		// Both scales snap to 2.0 with no tween before the next 5-step moves.
		rWndChar1.SetScale( 1.0f * m_fDefScale );
		rWndChar1.SetTweenRot( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector3( 0, 0, -0.3f ), 5.0f * FPS, null, 0 );
		
		rWndChar2.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2( 6, 0 ), 5.0f * FPS, null, 0 );
		rWndChar2.SetScale( 1.0f * m_fDefScale );
		rWndChar2.SetTweenRot( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector3( 0, 0, 0.8f ), 5.0f * FPS, null, 0 );
		
		yield return new WaitForSeconds( 5.0f * FPS );
		
		rWndChar1.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2( 2, 0 ), 4.0f * FPS, null, 0 );
		rWndChar1.SetTweenRot( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector3( 0, 0, 0.3f ), 4.0f * FPS, null, 0 );
		
		rWndChar2.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2( 4, 0 ), 4.0f * FPS, null, 0 );
		rWndChar2.SetTweenRot( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector3( 0, 0, -0.8f ), 4.0f * FPS, null, 0 );
		
		yield return new WaitForSeconds( 4.0f * FPS );
		
		E_SYS_PRODCUTCG eCGID = E_SYS_PRODCUTCG.DUEL_CHARA_L2;
		float nNewW = MgrGVAtlas.WidthProductCG( (int)eCGID );
		float nNewH = MgrGVAtlas.HeightProductCG( (int)eCGID );
		// The scale factors are the ratio of the new sprite's atlas size to that of product CG 46.
		// The later SetScale calls multiply by these ratios after ChangeSprite.
		float fSX1 = nNewW / (float)MgrGVAtlas.WidthProductCG( 46 );
		float fSY1 = nNewH / (float)MgrGVAtlas.HeightProductCG( 46 );
		rWndChar1.ChangeSprite( MgrGVAtlas.AtlasProductCG( (int)eCGID ) , MgrGVAtlas.PathProductCG( ( int)eCGID ) );
		
		eCGID = E_SYS_PRODCUTCG.DUEL_CHARA_R2;
		nNewW = MgrGVAtlas.WidthProductCG( (int)eCGID );
		nNewH = MgrGVAtlas.HeightProductCG( (int)eCGID );
		// The same ratio is computed for the right character against product CG 48.
		float fSX2 = nNewW / (float)MgrGVAtlas.WidthProductCG( 48 );
		float fSY2 = nNewH / (float)MgrGVAtlas.HeightProductCG( 48 );
		rWndChar2.ChangeSprite( MgrGVAtlas.AtlasProductCG( (int)eCGID ) , MgrGVAtlas.PathProductCG( ( int)eCGID ) );
		// The tilt is cleared so the swapped sprites start level.
		rWndChar1.SetRotLocal( 0, 0, 0 );
		rWndChar2.SetRotLocal( 0, 0, 0 );
		
		rWndChar1.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2( 30, 0 ), 1.0f * FPS, null, 0 );
		rWndChar2.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2( -30, 0 ), 1.0f * FPS, null, 0 );
			
		rWndChar1.SetScale( 1.0f * fSX1 * m_fDefScale, 1.0f * fSY1 * m_fDefScale );
		rWndChar2.SetScale( 1.0f * fSX2 * m_fDefScale, 1.0f * fSY2 * m_fDefScale );
		
		yield return new WaitForSeconds( 1.0f * FPS );
		
		// Both characters jump to mirrored positions at x = ±136.
		rWndChar1.MoveTo ( new Vector2 ( -136, 12.7f ) );
		rWndChar2.MoveTo ( new Vector2 ( 136, 12.7f ) );
		
		rWndChar1.SetAlpha( 0.65f );
		rWndChar2.SetAlpha( 0.65f );
		// The sprites are enlarged to 1.3 times their ratio-adjusted scale, then tweened toward
		// 1.5 while fading.
		rWndChar1.SetScale( 1.3f * fSX1 * m_fDefScale, 1.3f * fSY1 * m_fDefScale );
		rWndChar2.SetScale( 1.3f * fSX2 * m_fDefScale, 1.3f * fSY2 * m_fDefScale );
		rWndChar1.SetTweenScale( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2( 1.5f, 1.5f ), 2.0f * FPS, null, 0 );
		rWndChar2.SetTweenScale( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2( 1.5f, 1.5f ), 2.0f * FPS, null, 0 );
		rWndChar1.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2( 368, 24 ), 2.0f * FPS, null, 0 );
		rWndChar2.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2( -368, 24 ), 2.0f * FPS, null, 0 );
		// EndDestroy removes each character once its 2-step fade ends. Neither reference is used
		// after this point.
		rWndChar1.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0, 2.0f * FPS, S_INFO_TWEEN_BASE.EndDestroy, 0 );
		rWndChar2.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0, 2.0f * FPS, S_INFO_TWEEN_BASE.EndDestroy, 0 );
		
		// The zero-sized effect window sits 120 below the centre at nZ+5, above the characters.
		infoEff1 = new InfoWndC( MgrWnd.GetNewWindowID(), 0, -120, 0, 0, this );
		infoEff1.PARAM = new GVWP2DEffect( GVWP2DEffect.E_KIND.EVENT, E_EFFECT.RUIN_BATTLE, 0, 0 );
		infoEff1.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
		infoEff1.Z = nZ+5;
		MgrWnd.CreateWindow<GVWnd2DEffect>( infoEff1 );
		
		yield return new WaitForSeconds( 1.0f * FPS );
		
		// The overlay is 980x620, offset by -10, so it reaches 10 past every window edge. It fades
		// in over 4 steps and uses the ID reserved in the field.
		WndBase rWndBG = MgrWnd.CreateSpr( new InfoWndSprite( ID_SPR_BACK, MgrWnd.Inst.ATLAS, "WND_FADE01", -10, -10, CalcWidth() + 20, CalcHeight() + 20, this ){ CHILD_TYPE=InfoWnd.E_CHILD_TYPE.MANUAL, Z=nZ+3 } );
		rWndBG.SetAlpha( 0 );
		rWndBG.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 1, 4.0f * FPS, null, 0 );
		
		yield return new WaitForSeconds( 7.0f * FPS );
		
		WndBase rWndFlash = MgrWnd.CreateSpr( new InfoWndSprite( MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "WND_FADE02", -10, -10, CalcWidth() + 20, CalcHeight() + 20, this ){ CHILD_TYPE=InfoWnd.E_CHILD_TYPE.MANUAL, Z=nZ+4 } );
		// The flash tweens its alpha to 1 over 2 steps and is then destroyed.
		rWndFlash.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 1, 2.0f * FPS, S_INFO_TWEEN_BASE.EndDestroy, 0 );

		{
			WndBase rBG = MgrWnd.CreateSpr( new IWProductCGC( E_SYS_PRODCUTCG.DUEL_SWORD01, 0, 0, this ){ CHILD_TYPE=InfoWnd.E_CHILD_TYPE.MANUAL, Z=nZ+4 } );
			// Each sword frame is stretched by 960/256 = 3.75 and 600/192 = 3.125.
			rBG.SetScale( (float)CalcWidth() / 256.0f, (float)CalcHeight() / 192.0f );
			ID_SPR_SWORD_EFF = rBG.ID;
		}
		
		yield return new WaitForSeconds( 2.0f * FPS );
		
		// The current frame is removed by its stored ID before the next one is created. Frames one
		// to four stay for 2 steps each, frame five for 1 and frame six for 3.
		MgrWnd.FindDestroy( ID_SPR_SWORD_EFF );
		
		{
			WndBase rBG = MgrWnd.CreateSpr( new IWProductCGC( E_SYS_PRODCUTCG.DUEL_SWORD02, 0, 0, this ){ CHILD_TYPE=InfoWnd.E_CHILD_TYPE.MANUAL, Z=nZ+4 } );
			rBG.SetScale( (float)CalcWidth() / 256.0f, (float)CalcHeight() / 192.0f );
			ID_SPR_SWORD_EFF = rBG.ID;
		}
		
		yield return new WaitForSeconds( 2.0f * FPS );
		
		MgrWnd.FindDestroy( ID_SPR_SWORD_EFF );
		
		{
			WndBase rBG = MgrWnd.CreateSpr( new IWProductCGC( E_SYS_PRODCUTCG.DUEL_SWORD03, 0, 0, this ){ CHILD_TYPE=InfoWnd.E_CHILD_TYPE.MANUAL, Z=nZ+4 } );
			rBG.SetScale( (float)CalcWidth() / 256.0f, (float)CalcHeight() / 192.0f );
			ID_SPR_SWORD_EFF = rBG.ID;
		}
		
		yield return new WaitForSeconds( 2.0f * FPS );
		
		MgrWnd.FindDestroy( ID_SPR_SWORD_EFF );
		
		{
			WndBase rBG = MgrWnd.CreateSpr( new IWProductCGC( E_SYS_PRODCUTCG.DUEL_SWORD04, 0, 0, this ){ CHILD_TYPE=InfoWnd.E_CHILD_TYPE.MANUAL, Z=nZ+4 } );
			rBG.SetScale( (float)CalcWidth() / 256.0f, (float)CalcHeight() / 192.0f );
			ID_SPR_SWORD_EFF = rBG.ID;
		}
		
		yield return new WaitForSeconds( 2.0f * FPS );
		
		MgrWnd.FindDestroy( ID_SPR_SWORD_EFF );
		
		{
			WndBase rBG = MgrWnd.CreateSpr( new IWProductCGC( E_SYS_PRODCUTCG.DUEL_SWORD05, 0, 0, this ){ CHILD_TYPE=InfoWnd.E_CHILD_TYPE.MANUAL, Z=nZ+4 } );
			rBG.SetScale( (float)CalcWidth() / 256.0f, (float)CalcHeight() / 192.0f );
			ID_SPR_SWORD_EFF = rBG.ID;
		}
		
		yield return new WaitForSeconds( 1.0f * FPS );
		
		MgrWnd.FindDestroy( ID_SPR_SWORD_EFF );
		
		{
			WndBase rBG = MgrWnd.CreateSpr( new IWProductCGC( E_SYS_PRODCUTCG.DUEL_SWORD06, 0, 0, this ){ CHILD_TYPE=InfoWnd.E_CHILD_TYPE.MANUAL, Z=nZ+4 } );
			rBG.SetScale( (float)CalcWidth() / 256.0f, (float)CalcHeight() / 192.0f );
			ID_SPR_SWORD_EFF = rBG.ID;
		}
		
		yield return new WaitForSeconds( 3.0f * FPS );
		
		MgrWnd.FindDestroy( ID_SPR_SWORD_EFF );
		
		// The wait after the last frame lasts 13 steps.
		yield return new WaitForSeconds( 13.0f * FPS );

		IWProductCGC infoSword = new IWProductCGC( E_SYS_PRODCUTCG.DUEL_SWORD, 0, 0, this );
		infoSword.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
		infoSword.Z = nZ+4;
		m_rWndSword = MgrWnd.CreateSpr ( infoSword );

		m_rWndSword.SetAlpha( 1 );
		
		m_rWndSword.SetScale( 0.44f, 0.44f );
		
		// The sword starts at (-364, 186) at scale 0.44 and rotation -148. It then tweens
		// translation toward (180, -700) and rotation toward 960 over 15 steps.
		m_rWndSword.MoveTo ( new Vector2 ( -364, 186 ) );
		m_rWndSword.SetRotLocal( 0, 0, -148 );
		
		m_rWndSword.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2( 180, -700 ), 15.0f * FPS, null, 0 );
		m_rWndSword.SetTweenRot( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector3( 0, 0, 960 ), 15.0f * FPS, null, 0 );
		
		// This wait of 32 steps outlasts the 15-step tweens.
		yield return new WaitForSeconds( 32.0f * FPS );
		
		// The sword is reset to rotation -65, position (120, 460) and scale 1.6 for its second
		// pass.
		m_rWndSword.SetRotLocal( 0, 0, -65 );
		
		m_rWndSword.MoveTo ( new Vector2 ( 120, 460 ) );
		
		m_rWndSword.SetScale( 1.6f, 1.6f );
		
		m_rWndSword.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2( 260, 620 ), 2.0f * FPS, null, 0 );
		m_rWndSword.SetTweenScale( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2( 1.3f, 1.3f ), 2.0f * FPS, null, 0 );
		
		yield return new WaitForSeconds( 2.0f * FPS );
		
		m_rWndSword.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2( -20, -60 ), 2.0f * FPS, null, 0 );
		
		if ( infoEff2 == null )
		{
			infoEff2 = new InfoWndB( MgrWnd.GetNewWindowID(), 570, 0, 0, 0, this );
			infoEff2.PARAM = new GVWP2DEffect( GVWP2DEffect.E_KIND.EVENT, E_EFFECT.RUIN_BATTLE2, 0, 0 );
			infoEff2.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
			// The layer is recomputed from GetHighestZ() at this moment rather than taken from nZ.
			infoEff2.Z = (int)GetHighestZ()+5;
			MgrWnd.CreateWindow<GVWnd2DEffect>( infoEff2 );
		}
		
		yield return new WaitForSeconds( 2.0f * FPS );
		
		// The last flash sits on top at nZ+6 and fades to 0 over 9 steps before destroying itself.
		// The following 10-step wait lets it finish before the state is set.
		WndBase rWndFlash2 = MgrWnd.CreateSpr( new InfoWndSprite( MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "WND_FADE02", -10, -10, CalcWidth() + 20, CalcHeight() + 20, this ){ CHILD_TYPE=InfoWnd.E_CHILD_TYPE.MANUAL, Z=nZ+6 } );
		rWndFlash2.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0, 9.0f * FPS, S_INFO_TWEEN_BASE.EndDestroy, 0 );

		yield return new WaitForSeconds( 10.0f * FPS );
		
		// 演出終了
		m_eState = E_STATE.PRODUCT_END;

		yield return null;
	}
}
