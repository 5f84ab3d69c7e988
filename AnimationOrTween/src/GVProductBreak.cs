/*
 * Plays a timed break sequence for one card. A coroutine builds background layers, flies in one
 * talisman sprite per break item, reveals, flashes and flips the card, shows a caption, and
 * finally sets the state to PRODUCT_END. Most motion after launch is run by tween-completion
 * callbacks that chain one tween to the next and read each window's PARAM to pick offsets and
 * durations. Durations here are counts multiplied by FPS, called units below. Update stops the
 * effect sounds once the state ends or on a left trigger.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/*
===========================================================
[GVProducBreak]
開花演出
===========================================================
*/
public class GVProductBreak : GVProductBase
{
	//---variable---
	private static int nStepOne = 170;
	/// <summary>
	/// Talismans start nStepOne + nStepSnd (230) below their slot and tween up nStepOne (170);
	/// BringSlow then covers the remaining 60.
	/// </summary>
	private static int nStepSnd = 60;
	//static position of x offset.
	private static int[] POS_CARD_X = new int[] { 395, 735, 55, 565, 225, 395, 735, 55, 565, 225};
	//static position of y offset.
	private static int[] POS_CARD_Y = new int[] {  50,  70,  70, 100, 100, 310, 330, 330, 360, 360};

	//===================================
	// MonoBehaviour
	//===================================
	public void Start()
	{
		base.Start();
	}
	public void Update()
	{
		// A left trigger and the end state are handled alike, so skipping stops the loop started
		// in OnCreate as well as the one-shot effect sounds.
		if( MgrInput.Inst.IsTrigLeft() || m_eState == E_STATE.PRODUCT_END )
		{
			MgrGVSE.Stop( E_SE.CHARA_BRING_EF1 );
			MgrGVSE.Stop( E_SE.CHARA_BRING_EF2 );
			MgrGVSE.Stop( E_SE.CHARA_BRING_EF3 );
			MgrGVSE.Stop( E_SE.CHARA_BRING_EF4 );
			MgrGVSE.Stop( E_SE.CHARA_BRING_EF5 );

		}
		base.Update();

	}

	//===================================
	// protected
	//===================================

	/*
	---------------------------------------
	生成
	---------------------------------------
	*/
	public override void OnCreate()
	{
		// This loop keeps playing until Update stops it explicitly.
		MgrGVSE.PlayLoop( E_SE.CHARA_BRING_EF1 );

		//種類
		m_eProduct = E_PRODUCT.CHARA_BRING;
		
		// Started by name because Unity's StopCoroutine(string), used in StopProductCoroutine,
		// only stops coroutines that were started with the string overload.
		StartCoroutine( "CoFunc" );

		// 基底処理
		base.OnCreate();
	}

	/*
	---------------------------------------
	演出の幅取得
	---------------------------------------
	 return  演出の値
	*/
	public static int CalcWidth  ( ) { return 960; }
	/*
	---------------------------------------
	演出の高さ取得
	---------------------------------------
	 return  演出の値
	*/
	public static int CalcHeight ( ) { return 600; }

	/*
	---------------------------------------
	演出の動作を停止
	---------------------------------------
	*/
	protected override void StopProductCoroutine()
	{
		StopCoroutine( "CoFunc" );
	}

	/*
	---------------------------------------
	メイン処理
	---------------------------------------
	 return  コルーチンの値
	*/
	IEnumerator CoFunc( )
	{
		GVPPBreak rParam = GetParam<GVPPBreak>();
		m_eState = E_STATE.PRODUCT;

		S_INFO_CARD rInfoCard = rParam.INFO_CARD;
		S_FIX_CARD rFixCard = MgrGVFix.FindDataCard( rParam.INFO_CARD.ID );

		int nMoveTargetY = 600;
		// Z values below are offsets from the highest Z found here, so every layer of the sequence
		// draws above existing children.
		int nMaxZ = GetHighestZ();
		int nW = 60;
		int nH = 60;

		WndBase rBG = MgrWnd.CreateSpr( new IWProductCGC( E_SYS_PRODCUTCG.SCOUT_BACK, 0, 0, this ){ CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ } );
		rBG.SetScale( (float)(GVProductScout.CalcWidth() / nW), (float)(GVProductScout.CalcHeight() / nH) );
		MgrWnd.CreateWindow<GVProductGradBG>( new InfoWnd( MgrWnd.GetNewWindowID(), 0, 0, GVProductGradBG.CalcWidth(), GVProductGradBG.CalcHeight(), this ){ CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ+1 } );

		// The fade sprite overhangs each edge by 10 so its border stays off-screen; it is kept for
		// 14 units, then faded out.
		WndBase rWndBG = MgrWnd.CreateSpr( new InfoWndSprite( MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "WND_FADE01", -10, -10, CalcWidth() + 20, CalcHeight() + 20, this ){ CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ+5 } );

		yield return new WaitForSeconds( 5 * FPS );

		//Wait
		yield return new WaitForSeconds( 9 * FPS );
		// EndDestroy removes the fade sprite when the 20-unit fade ends, so no other code has to
		// destroy it.
		rWndBG.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0, 20 * FPS, S_INFO_TWEEN_BASE.EndDestroy );
		yield return new WaitForSeconds( 20 * FPS );

		int nWTarget = 260;
		int nHTarget = 345;
		//　母艦カード

		InfoWndC infoTarget = new InfoWndC( MgrWnd.GetNewWindowID(), 0, -138, nWTarget, nHTarget, this );

		GVWPOfficer rTargetParam = new GVWPOfficer( GVWPOfficer.E_FRAME.ON, GVWPOfficer.E_EFFECT.OFF );
		rTargetParam.SetAlbumInfo( rFixCard.GROUP_ID, rFixCard.GetAwakeStep(), 0 );
		infoTarget.PARAM = rTargetParam;
		infoTarget.CHILD_TYPE	= InfoWnd.E_CHILD_TYPE.MANUAL;
		infoTarget.Z	= nMaxZ + 13;
		
		WndBase wndBring = MgrWnd.CreateWindow<GVWndOfficer>( infoTarget );
		// The card starts invisible and is only revealed after the talismans have flown in.
		wndBring.SetAlpha( 0 );

		int nTalismanCount = 0;

		{
			S_FIX_ARRAY_OFFICER_BREAK rFixBreak = MgrGVFix.GetArrayOfficerBreak();
			// The talisman count comes from the break table for the card's rarity and current
			// break count. The slot tables hold ten positions, so the loop below needs this count
			// to be at most ten.
			nTalismanCount = rFixBreak.GetBreakItemNum( (E_OFFICER_RANK)rInfoCard.GetRarity(), rInfoCard.BREAK_COUNT );
		}

		// エフェクト
		MgrWnd.CreateWindow<GVWnd2DEffect>( new InfoWnd( 0, 0, 1, 1, this ){ PARAM = new GVWP2DEffect( GVWP2DEffect.E_KIND.EVENT, E_EFFECT.CHARS_BRING2, 0, 0 ), CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ+17 } );

		// Raises the base above the background layers; the loop then lifts it to each new
		// talisman's highest Z so later talismans stack over earlier ones.
		nMaxZ += 4;

		//　タリスマン
		MgrGVSE.Play( E_SE.CHARA_BRING_EF2, 1f );
		int nMatW = 128, nMatH = 128;
		List<WndBase> arWindow = new List<WndBase>();
		for(int i = 0; i < nTalismanCount; i++ )
		{
			E_SYS_PRODCUTCG eTalismanCG = E_SYS_PRODCUTCG.TALISMAN_BRONZE;
			// Rare ranks 1-3, 4-6, 7-9 and 10-12 pick bronze, silver, gold and platinum; any other
			// rank keeps the bronze default.
			switch( rFixCard.GetRareRank() )
			{
				case 1:
				case 2:
				case 3:
					eTalismanCG = E_SYS_PRODCUTCG.TALISMAN_BRONZE;
					break;
				case 4:
				case 5:
				case 6:
					eTalismanCG = E_SYS_PRODCUTCG.TALISMAN_SILVER;
					break;
				case 7:
				case 8:
				case 9:
					eTalismanCG = E_SYS_PRODCUTCG.TALISMAN_GOLD;
					break;
				case 10:
				case 11:
				case 12:
					eTalismanCG = E_SYS_PRODCUTCG.TALISMAN_PLATINUM;
					break;
			}

			// Each talisman is created 600 below its slot and rises 600 over 6 units, after which
			// FlowWait takes over.
			WndBase wndMaterial = MgrWnd.CreateSpr( new IWProductCGC( eTalismanCG, POS_CARD_X[i], POS_CARD_Y[i] + nMoveTargetY, this ){ CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ + 14 } );
			int nX = POS_CARD_X[i];
			int nY = POS_CARD_Y[i] + nMoveTargetY;
			wndMaterial.SetPos( new Vector2( nX, nY ) );
			// PARAM holds the slot index; FlowWait, BringSlow and BringFront read it to choose
			// direction, delay and final target.
			wndMaterial.SetParam( i );
			wndMaterial.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( 0, -nMoveTargetY ), 6 * FPS, FlowWait );
			arWindow.Add( wndMaterial );
			// As a slave child the flash follows its talisman; its alpha chain continues through
			// FlowWaitWhite, WhiteOut and WhiteWeek.
			WndBase wndFlash = MgrWnd.CreateSpr( new InfoWndSpriteC( MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "WND_FADE02", 0, 0, nMatW, nMatH, wndMaterial ){ CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE } );
			wndFlash.SetAlpha( 0 );
			wndFlash.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0, 6 * FPS, FlowWaitWhite );

			nMaxZ = wndMaterial.GetHighestZ();

			yield return new WaitForSeconds( 2 * FPS );


		}


		// The loop has already waited 2 units per talisman, so 61 - 2n makes the time from the
		// first talisman to the card reveal 61 units for any count; with 4 talismans nWait is 53,
		// split into 18 and 35.
		int nWait = 61 - nTalismanCount * 2;
		yield return new WaitForSeconds( 18 * FPS );

		MgrGVSE.Play( E_SE.CHARA_BRING_EF3, 1f );
		yield return new WaitForSeconds( (nWait - 18 ) * FPS );

		wndBring.ClearTweenAlpha();
		// The card fades in while moving down 60, the same 60 that is subtracted when it is
		// recentred later.
		wndBring.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 1, 6 * FPS );
		wndBring.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2( 0, 60 ), 6 * FPS );
		{
			WndBase wndFlash = MgrWnd.CreateSpr( new InfoWndSpriteC( MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "WND_FADE02", 0, 0, nWTarget, nHTarget, wndBring ){ CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = wndBring.GetHighestZ() + 1 } );
			wndFlash.SetAlpha( 0 );
			// The flash window's PARAM carries the talisman count that CardFlash reads back from
			// its units digit.
			wndFlash.SetParam( nTalismanCount );
			// The alpha is already 0, so this tween only delays the first CardFlash call by 27
			// units.
			wndFlash.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0, 27 * FPS, CardFlash );
		}

		MgrGVSE.Play( E_SE.CHARA_BRING_EF4, 1f );

		// Releases the first five talismans 3 units apart. The wait is outside the check, so this
		// loop always takes 15 units even with fewer talismans; on the third step the card
		// switches to a looping 10-unit bob.
		for(int i = 0; i < 5; i++ )
		{
			if( i == 2 )
			{
				wndBring.ClearTweenTrans();
				wndBring.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, new Vector2( 0, 10 ), 25 * FPS );
			}
			//　タリスマン
			if( arWindow.Count > i && arWindow[i] != null )
			{

				int nMoveShort = nStepOne + nStepSnd;
				int nX = POS_CARD_X[i];
				int nY = POS_CARD_Y[i+5] + nMoveShort;
				arWindow[i].SetPos( new Vector2( nX, nY ) );
				// After this 170-unit rise, BringSlow moves the last 60 and starts the chain that
				// ends in BringFront.
				arWindow[i].SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( 0, -nStepOne ), 3 * FPS, BringSlow );
			}

			yield return new WaitForSeconds( 3 * FPS );


		}
		yield return new WaitForSeconds( 11 * FPS );

		InfoWnd infoEff = new InfoWndC( MgrWnd.GetNewWindowID(), 0, 0, 0, 0, wndBring );
		infoEff.PARAM = new GVWP2DEffect( GVWP2DEffect.E_KIND.EVENT, E_EFFECT.CHARS_BRING, 0, 0 );
		infoEff.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
		infoEff.Z = wndBring.GetHighestZ() + 14;
		MgrWnd.CreateWindow<GVWnd2DEffect>( infoEff );
		// Here the wait is inside the check, so slots with no talisman add no time.
		for(int i = 5; i < 10; i++ )
		{
			//　タリスマン
			if( arWindow.Count > i && arWindow[i] != null )
			{
				int nMoveShort = nStepOne + nStepSnd;
				int nX = POS_CARD_X[i];
				int nY = POS_CARD_Y[i] + nMoveShort;
				arWindow[i].SetPos( new Vector2( nX, nY ) );
				arWindow[i].SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( 0, -nStepOne ), 3 * FPS, BringSlow );
				yield return new WaitForSeconds( 3 * FPS );
			}


		}

		yield return new WaitForSeconds( 21 * FPS );

		// Recentres the card in the 960x600 area: with a 260x345 card, x = 480 - 130 = 350 and y =
		// 300 - 172 - 60 = 68.
		wndBring.SetPos( new Vector2( 480 - nWTarget / 2, 300 - nHTarget / 2 - 60/* タリスマンの移動分 */ ) );
		wndBring.SetScale( 0.5f );

		wndBring.ClearTweenTrans();
		wndBring.SetTweenScale( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2( 2, 2 ), 8 * FPS );
		wndBring.SetTweenRot( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector3( 0, 90, 0 ), 4 * FPS );
		yield return new WaitForSeconds( 1 * FPS );

		MgrGVSE.Play( E_SE.CHARA_BRING_EF7, 1f );
		WndBase wndLight = MgrWnd.CreateSpr( new IWProductCGC( E_SYS_PRODCUTCG.LIGHT_BALL, 0, -80, this ){ CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ + 14 } );
		wndLight.SetTweenScale( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( 7.5f, 7.5f ), 0.5f, S_INFO_TWEEN_BASE.EndDestroy );

		MgrGVSE.Play( E_SE.CHARA_BRING_EF6, 1f );
		yield return new WaitForSeconds( 3 * FPS );

		// After the first 90-degree turn, the rotation is set to -90 and a second 90-degree turn
		// tween started, which together make up the card's flip.
		wndBring.SetRotLocal( 0, -90, 0 );
		wndBring.ClearTweenRot();
		wndBring.SetTweenRot( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector3( 0, 90, 0 ), 4 * FPS );

		yield return new WaitForSeconds( 5 * FPS );

		WndBase rStrA = MgrWnd.CreateSpr( new IWTextCGSprC( 93, 0, 0, this ){ CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = GetHighestZ() + 27 } );
		rStrA.SetPos( new Vector2( 300, 100 ) );
		rStrA.SetScale( 2.6f );
		rStrA.SetAlpha( 0 );
		rStrA.SetTweenScale( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2( 0.3f, 0.3f ), 3 * FPS );
		rStrA.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 1f, 3 * FPS );
		yield return new WaitForSeconds( 3 * FPS );

		// Each scale tween of the caption is followed by an explicit SetScale that snaps it to
		// 0.8, then 1.2, and finally 1.
		rStrA.SetScale( 0.8f );
		yield return new WaitForSeconds( 2 * FPS );

		rStrA.SetScale( 1.2f );
		rStrA.SetTweenScale( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2( 0.83f, 0.83f ), 2 * FPS );
		yield return new WaitForSeconds( 2 * FPS );
		rStrA.SetScale( 1 );
		yield return new WaitForSeconds( 12 * FPS );

		rStrA.Destroy();

		wndBring.SetTweenScale( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( 1.25f, 1.25f ), 3 * FPS );
		wndBring.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2( -112, 18 ), 3 * FPS );
		yield return new WaitForSeconds( 3 * FPS );

		wndBring.ClearTweenScale();
		wndBring.ClearTweenTrans();

		wndBring.SetTweenScale( S_INFO_TWEEN_BASE.E_TWEEN.INV_COS, new Vector2( 0.8f, 0.8f ), 2 * FPS );
		wndBring.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2( -63, 50 ), 2 * FPS );
		yield return new WaitForSeconds( 3 * FPS );


		yield return new WaitForSeconds( 0.5f );
		// Update sees this state on its next frame and stops the effect sounds.
		m_eState = E_STATE.PRODUCT_END;
		yield return null;
	}

	/// <summary>
	/// Called each time a card-flash tween ends. PARAM packs the talisman count plus 100 times the
	/// number of flashes so far, and each call adds 100. On odd counts the flash fades out over 1
	/// unit. On even counts it jumps to full alpha and fades over 2 units, until the threshold for
	/// the talisman count is met. It then holds at full alpha and finishes in CardFlashEnd.
	/// </summary>
	public void CardFlash( WndBase wndTarget, float fParam )
	{
		int nParam = (int)wndTarget.PARAM;
		int nCount = nParam % 100;
		int nFlash = nParam / 100;

		wndTarget.ClearTweenAlpha();
		wndTarget.SetParam( (nFlash+1) * 100 + nCount );

		if( nFlash % 2 == 0 )
		{
			if( nFlash > 0 )
			{
				int[]  arMat = { 1, 2, 4, 5 };
				int nTargetIndex = (nFlash/2) - 1;
				// Counts 0-1 end at flash 2, count 2 at flash 4, counts 3-4 at flash 6. Five or
				// more end at flash 8, where the index reaches 3 and the first test ends it
				// regardless. Example with 3: index 0 gives 1 >= 3 false, index 1 gives 2 false,
				// index 2 gives 4 >= 3 true.
				if( nTargetIndex >= arMat.Length - 1 || arMat[nTargetIndex]  >= nCount )
				{
					MgrGVSE.Play( E_SE.CHARA_BRING_EF5, 1f );
					wndTarget.SetAlpha( 1 );
					// The final hold shortens for later endings: 45 units at index 0, 39 at index
					// 2.
					wndTarget.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.SIN, 1, ((45- (nTargetIndex*3) ) ) * FPS , CardFlashEnd );
					return;
				}
			}

			wndTarget.SetAlpha( 1 );
			wndTarget.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0, 2 * FPS, CardFlash );
		}
		else
			wndTarget.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0, 1 * FPS, CardFlash );

	}
	/// <summary>
	/// Gives the card flash a 4-unit fade from full alpha, after which EndDestroy removes the flash
	/// window.
	/// </summary>
	public static void CardFlashEnd( WndBase wndTarget, float fParam )
	{
		wndTarget.SetAlpha( 1 );
		wndTarget.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0, 4 * FPS, S_INFO_TWEEN_BASE.EndDestroy );
	}

	//Flow1WaitLoop End
	public static void FlowWait( WndBase wndTarget, float fParam )
	{
		// Called when a talisman finishes rising. Slots 1, 4, 6, 7 and 9 bob with the opposite
		// sign. The hold of 34 units changes by nParam - 8 from slot 7 on, giving 33, 34 and 35
		// for slots 7, 8 and 9. The bob is 2 units shorter than the alpha tween, whose end hands
		// the talisman to FadeOut.
		int nParam = (int)wndTarget.PARAM;
		int nWait = 34;

		int nSlowY = 20;
		if( nParam == 1 || nParam == 4 || nParam == 6 || nParam == 7 || nParam == 9 )
		{
			nSlowY *= -1;
		}
		

		int nWaitShort = nParam < 7 ? 0 : nParam - 8;

		nWait += nWaitShort;

		wndTarget.ClearTweenTrans();
		wndTarget.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, new Vector2( 0, nSlowY ), (nWait-2) * FPS );
		wndTarget.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 1, nWait * FPS, FadeOut );

	}

	/// <summary>
	/// Moves the talisman 600 up over 5 units; the coroutine later puts it back with SetPos before
	/// the bring chain.
	/// </summary>
	public static void FadeOut( WndBase wndTarget, float fParam )
	{
		int nY = 600;
		wndTarget.ClearTweenTrans();
		wndTarget.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( 0, -nY), 5 * FPS );
	}
	/// <summary>
	/// Finishes the approach with the remaining 60. Slots 0-4 then pause 12 units in BringWait,
	/// while later slots pause only 3 units in BringWaitShort.
	/// </summary>
	public static void BringSlow( WndBase wndTarget, float fParam )
	{
		int nParam = (int)wndTarget.PARAM;

		wndTarget.ClearTweenTrans();
		if( nParam < 5)
			wndTarget.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( 0, -nStepSnd), 3 * FPS, BringWait );
		else
			wndTarget.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( 0, -nStepSnd), 3 * FPS, BringWaitShort );
	}

	public static void BringWait( WndBase wndTarget, float fParam )
	{
		wndTarget.ClearTweenTrans();
		// A zero-distance tween serves as a timed pause before BringUpside.
		wndTarget.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( 0, 0), 12 * FPS, BringUpside );
	}
	public static void BringWaitShort( WndBase wndTarget, float fParam )
	{
		wndTarget.ClearTweenTrans();
		wndTarget.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( 0, 0), 3 * FPS, BringUpside );
	}

	public static void BringUpside( WndBase wndTarget, float fParam )
	{
		wndTarget.ClearTweenTrans();
		// Lifts the talisman 100 over 12 units and attaches an effect as a slave child so it moves
		// with the talisman.
		wndTarget.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( 0, -100), 12 * FPS, BringFront );
		
		InfoWnd infoEff = new InfoWndC( MgrWnd.GetNewWindowID(), 0, 0, 0, 0, wndTarget );
		infoEff.PARAM = new GVWP2DEffect( GVWP2DEffect.E_KIND.EVENT, E_EFFECT.CHARS_BRING3, 0, 0 );
		infoEff.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		MgrWnd.CreateWindow<GVWnd2DEffect>( infoEff );
	}
	public static void BringFront( WndBase wndTarget, float fParam )
	{

		// The target is (0,-100) shifted by slot: 1/6 go to (-340,-120), 2/7 to (340,-120), 3/8 to
		// (-170,-140), 4/9 to (170,-140), and 0/5 stay at (0,-100). The move is the difference
		// from the window's world position. Over the same 5 units the talisman shrinks to zero,
		// and EndDestroy then removes it.
		Vector3 vTargetPos = new Vector3( 0, -100, 0 );
		int nParam = (int)wndTarget.PARAM;
		if( nParam == 1 || nParam == 2 || nParam == 6 || nParam == 7 )
		{
			vTargetPos.y -= 20;
		}
		if( nParam == 3 || nParam == 4 || nParam == 8 || nParam == 9 )
		{
			vTargetPos.y -= 40;
		}
		if( nParam == 1 || nParam == 6 )
		{
			vTargetPos.x -= 340;
		}
		if( nParam == 2 || nParam == 7 )
		{
			vTargetPos.x += 340;
		}
		if( nParam == 3 || nParam == 8 )
		{
			vTargetPos.x -= 170;
		}
		if( nParam == 4 || nParam == 9 )
		{
			vTargetPos.x += 170;
		}
		Vector3 vCurPos = wndTarget.transform.position;

		Vector2 vSlow = new Vector2( vTargetPos.x - vCurPos.x, vTargetPos.y - vCurPos.y );
		wndTarget.ClearTweenTrans();
		wndTarget.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, vSlow, 5 * FPS );
		wndTarget.SetTweenScale( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( 0, 0), 5 * FPS, S_INFO_TWEEN_BASE.EndDestroy );
		
	}

	public static void FlowWaitWhite( WndBase wndTarget, float fparam )
	{
		// This runs once the flash child's first 6-unit tween ends. It rises to half alpha over 32
		// units, WhiteOut then brings it to full over 5 units, and WhiteWeek leaves it at 0.5.
		wndTarget.ClearTweenAlpha();
		wndTarget.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0.5f, 32 * FPS, WhiteOut );
	}
	public static void WhiteOut( WndBase wndTarget, float fparam )
	{
		wndTarget.ClearTweenAlpha();
		wndTarget.SetAlpha( 0.5f );
		wndTarget.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.SIN, 1, 5 * FPS, WhiteWeek );
	}
	public static void WhiteWeek( WndBase wndTarget, float fparam )
	{
		wndTarget.ClearTweenAlpha();
		wndTarget.SetAlpha( 0.5f );
	}
}
