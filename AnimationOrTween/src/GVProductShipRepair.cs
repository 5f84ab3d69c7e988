/*
 * Plays the ship-repair animation as a 960x600 sub-UI: a broken ship fades in, seven hammer
 * effects strike it one after another, and a level-up ship sprite appears with a flash and a text
 * effect. OnCreate reserves a window ID for each hammer, registers a close handler under each ID,
 * then starts the CoFunc coroutine. CoFunc builds every layer at Z offsets above the highest
 * existing Z and finally sets m_eState to PRODUCT_END. The hammers are emitted under the IDs
 * reserved in OnCreate, so a PRODUCT_END command routed to a handler destroys its matching hammer.
 * StopProductCoroutine halts the sequence and may open the present-add window.
 */
using UnityEngine;
using System.Collections;

//====================================================================================
//
//	製造演出関数
//
//====================================================================================
public class GVProductShipRepair : GVProductBase
{
	//-----------------------------------.
	//	定義.
	//-----------------------------------.
	private static readonly int[] POS_X = new int[7]{170	, -70	, -48	,  64	, 174	, -127	,  131	};
	/// <summary>
	/// Per-hammer tables indexed 0..6, read together in CoFunc's loop: hammer i is placed at
	/// (POS_X[i], POS_Y[i]) and rotated by ROT[i].
	/// </summary>
	private static readonly int[] POS_Y = new int[7]{-58	, -130	,  66	, -78	, 144	,  113	,  144	};
	/// <summary>
	/// Wait after hammer i, multiplied by FPS; the waits add up to 6+8+6+8+6+14+0 = 48, and the
	/// last is 0 so the mask step follows the final hammer at once.
	/// </summary>
	private static readonly int[] WAIT  = new int[7]{  6	,    8	,   6	,   8	,   6	,   14	,    0	};
	/// <summary>
	/// Entries with y = 180 turn the hammer about the Y axis, and their z value tilts it slightly.
	/// </summary>
	private static readonly Vector3[] ROT = new Vector3[7]
	{
		new Vector3(  0f,   0f,  0f),
		new Vector3(  0f, 180f,  9f),
		new Vector3(  0f,   0f,  0f),
		new Vector3(  0f, 180f,  9f),
		new Vector3(  0f,   0f,  0f),
		new Vector3(  0f, 180f, 15f),
		new Vector3(  0f,   0f,  0f),
	};

	//-----------------------------------.
	//	ウィンドウリスト.
	//-----------------------------------.
	private	int[] m_arHammer = new int[7];

	//-----------------------------------.
	//	機能.
	//-----------------------------------.
	public	void	Start   () { base.Start(); }
	/// <summary>
	/// Start and Update only forward to GVProductBase.
	/// </summary>
	public	void	Update  () { base.Update(); }

	//--
	//	コールバック.
	//--
	public override void OnCreate()
	{
		// The IDs are reserved here, before the coroutine runs, so that each command handler can
		// be bound to an ID that no window uses yet.
		for( int i = 0; i < 7; ++i )
		{
			m_arHammer[i] = MgrWnd.GetNewWindowID();
		}

		// Each handler closes over one fixed index, so handler n only ever destroys the hammer in
		// slot n.
		RegCommand( m_arHammer[ 0], new CmdTable( FUNC_HAMMER_CLOSE0 ) );
		RegCommand( m_arHammer[ 1], new CmdTable( FUNC_HAMMER_CLOSE1 ) );
		RegCommand( m_arHammer[ 2], new CmdTable( FUNC_HAMMER_CLOSE2 ) );
		RegCommand( m_arHammer[ 3], new CmdTable( FUNC_HAMMER_CLOSE3 ) );
		RegCommand( m_arHammer[ 4], new CmdTable( FUNC_HAMMER_CLOSE4 ) );
		RegCommand( m_arHammer[ 5], new CmdTable( FUNC_HAMMER_CLOSE5 ) );
		RegCommand( m_arHammer[ 6], new CmdTable( FUNC_HAMMER_CLOSE6 ) );

		//--
		m_eProduct	= E_PRODUCT.SHIP_REPAIR;
		// Cancelling is disabled, so the full sequence plays out.
		m_eCancel	= E_CANCEL.DISABLE;
		m_eSE		= E_SE.PERFECT_REPAIR;
		
		// Started by its string name, which Unity requires for StopCoroutine("CoFunc") in
		// StopProductCoroutine to stop it.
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
	public static GVProductShipRepair Emit( int nWndID, WndBase wndParent )
	{
		int nW = CalcWidth();
		int nH = CalcHeight();

		// The sub-UI uses the fixed 960x600 size from CalcWidth and CalcHeight, both for the
		// window and for its sub-UI parameter.
		InfoWnd infoSubUI = new InfoWnd( nWndID, 0, 0, nW, nH, wndParent );
		infoSubUI.PARAM_SUBUI = new WndParamSubUIC( 0, 0, nW, nH );

		return	MgrWnd.CreateSubUI<GVProductShipRepair>( infoSubUI, 75 );
	}

	//--
	//	製造演出コルーチン停止.
	//--
	protected override void StopProductCoroutine()
	{
		// After the coroutine stops, any windows it already created stay as they are.
		StopCoroutine( "CoFunc" );

		// When IN_PB_FLAG is set, the present-add window opens and the flag is cleared, so it
		// opens only once per set flag.
		if( MgrGVQuest.Inst.IN_PB_FLAG )
		{
			GVWndPresentAdd.Create( false );
			MgrGVQuest.Inst.InPBFlagOff();
		}
	}

	//================================
	//　製造演出コルーチン関数
	//================================
	private	IEnumerator	CoFunc()
	{
		//--
		m_eState = E_STATE.PRODUCT;

		//Zはボタンの上に出したいから取っとく
		int nMaxZ = GetHighestZ() + 2;

		//--
		// 背景.
		//--
		InfoWnd infoBgBg = new InfoWnd( MgrWnd.GetNewWindowID(), 0, 0, GVProductGradBG.CalcWidth(), GVProductGradBG.CalcHeight(), this );
		// Every layer in CoFunc uses the MANUAL child type and an explicit Z relative to nMaxZ:
		// background +0, ship +6, hammers +8, mask +9, level-up ships +10/+11, flash +12, text
		// +13.
		infoBgBg.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
		infoBgBg.Z = nMaxZ;
		MgrWnd.CreateWindow<GVProductGradBG>( infoBgBg );

		//--
		// 船.
		//--
		IWProductCGC info = new IWProductCGC( E_SYS_PRODCUTCG.BREAK_SHIP, 0, 70, this);
		// The broken ship is created at y = 70 and then tweened with a translation of (0, -70).
		info.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
		info.Z = nMaxZ + 6;
		WndBase rShip = MgrWnd.CreateSpr( info );

		rShip.SetAlpha( 0.36f );
		// Over 10*FPS the ship's alpha rises from 0.36 to 1 and the translation tween runs, and
		// the coroutine waits out the same length.
		rShip.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.SIN, 1.0f, 10.0f * FPS );
		rShip.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( 0, -70 ), 10.0f * FPS );
		
		yield return new WaitForSeconds( 10.0f * FPS );

		// ハンマーエフェクト###################.
		for( int i = 0; i < 7; ++i )
		{
			// Each hammer is emitted under its reserved ID, so the FUNC_HAMMER_CLOSE handlers can
			// find it by that ID later.
			GVProductHammer rHammer = GVProductHammer.Emit( m_arHammer[i], this, POS_X[i], POS_Y[i], nMaxZ + 8 );
			rHammer.SetRotLocal( ROT[i].x, ROT[i].y, ROT[i].z );
			yield return new WaitForSeconds( WAIT[i] * FPS );
		}

		//---
		// 船フォトショップマスク.
		{
			// The mask sprite starts at scale 2 and alpha 0 and fades in over 6*FPS; EndDestroy
			// removes it when that tween ends.
			IWProductCGC info2 = new IWProductCGC( E_SYS_PRODCUTCG.BREAK_SHIP_MASK, 0, 0, this);
			info2.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
			info2.Z = nMaxZ + 9;
			WndBase rShipV = MgrWnd.CreateSpr( info2 );

			rShipV.SetScale( 2.0f );
			rShipV.SetAlpha( 0.0f );
			rShipV.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.SIN, 1.0f, 6.0f * FPS, new S_INFO_TWEEN_BASE.END_FUNCTON( S_INFO_TWEEN_BASE.EndDestroy ) );
			yield return new WaitForSeconds( 6.0f * FPS );
		}

		//---
		// 船レベルアップ.
		{
			// The broken ship is removed before the level-up sprites are created, so the two ship
			// images never overlap.
			rShip.Destroy();
			IWProductCGC info2 = new IWProductCGC( E_SYS_PRODCUTCG.LVUP_SHIP, -50, -50, this);
			info2.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
			info2.Z = nMaxZ + 10;
			// Two identical LVUP_SHIP sprites are made: this lower one stays, while the upper copy
			// at Z +11 grows to 1.45 and fades out.
			WndBase rShip2 = MgrWnd.CreateSpr( info2 );

			info2 = new IWProductCGC( E_SYS_PRODCUTCG.LVUP_SHIP, -50, -50, this);
			info2.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
			info2.Z = nMaxZ + 11;
			WndBase rShipV = MgrWnd.CreateSpr( info2 );

			rShipV.SetAlpha( 1.0f );
			rShipV.SetTweenScale( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( 1.45f, 1.45f ), 17f * FPS );
			// EndDestroy removes the upper copy when its 17*FPS fade ends.
			rShipV.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0.0f, 17f * FPS, new S_INFO_TWEEN_BASE.END_FUNCTON( S_INFO_TWEEN_BASE.EndDestroy ) );
			
			//---
			// フラッシュ.
			{
				// The flash is 20 px larger than the 960x600 area and placed at (-10,-10):
				// 980x620, which leaves a 10 px margin past every edge.
				int nWidth  = CalcWidth() + 20;
				int nHeight = CalcHeight()+ 20;

				InfoWndSprite infoFlash = new InfoWndSprite( MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "WND_FADE02", -10, -10, nWidth, nHeight, this );
				infoFlash.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
				infoFlash.Z = nMaxZ + 12;

				WndBase rFlash = MgrWnd.CreateSpr( infoFlash );
				// The flash fades to alpha 0 over 17*FPS with an INV_COS curve, the same duration
				// as the ship's scale-up.
				rFlash.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.INV_COS, 0.0f, 17f * FPS );
			}

			// After only 3*FPS the text appears, while the flash and the scale-up are still
			// running.
			yield return new WaitForSeconds( 3f * FPS );

			{
				//--
				IWTextCGSprC infoStr = new IWTextCGSprC( 59, 25, 48, this );
				infoStr.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
				infoStr.Z = nMaxZ + 13;

				// The text fades in over 13*FPS and moves by (0, -66) over 11*FPS.
				WndBase rStr = MgrWnd.CreateSpr( infoStr );

				rStr.SetAlpha( 0.0f );
				rStr.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.SIN, 1f, 13f * FPS );
				rStr.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( 0, -66 ), 11f * FPS );

				//--
				InfoWndC	infoTextEff	= new InfoWndC( MgrWnd.GetNewWindowID(), 0, 0, 0, 0, rStr );

				infoTextEff.PARAM		= new GVWP2DEffect( GVWP2DEffect.E_KIND.EVENT, E_EFFECT.FONT2, 0f, 0f );
				infoTextEff.CHILD_TYPE	= InfoWnd.E_CHILD_TYPE.MANUAL;
				// The font effect is parented to the text sprite and placed one Z below it.
				infoTextEff.Z			= rStr.INIT_INFO.Z - 1;

				MgrWnd.CreateWindow<GVWnd2DEffect>( infoTextEff );
			}
			// After the final 20*FPS hold the state switches to PRODUCT_END.
			yield return new WaitForSeconds( 20f * FPS );
		}

		// PRODUCT_END marks that the whole sequence has finished.
		m_eState = E_STATE.PRODUCT_END;
		yield return null;
	}
	//-----------------------------
	//	ハンマー演出関数.
	//-----------------------------
	// 消去.
	protected bool FUNC_HAMMER_CLOSE0( int _type, object _param ){ if( _type == (int)E_COM.PRODUCT_END ){ MgrWnd.FindDestroy( m_arHammer[0] ); return true; } return false; }
	/// <summary>
	/// Each handler destroys its hammer and returns true only for PRODUCT_END; every other command
	/// returns false.
	/// </summary>
	protected bool FUNC_HAMMER_CLOSE1( int _type, object _param ){ if( _type == (int)E_COM.PRODUCT_END ){ MgrWnd.FindDestroy( m_arHammer[1] ); return true; } return false; }
	protected bool FUNC_HAMMER_CLOSE2( int _type, object _param ){ if( _type == (int)E_COM.PRODUCT_END ){ MgrWnd.FindDestroy( m_arHammer[2] ); return true; } return false; }
	protected bool FUNC_HAMMER_CLOSE3( int _type, object _param ){ if( _type == (int)E_COM.PRODUCT_END ){ MgrWnd.FindDestroy( m_arHammer[3] ); return true; } return false; }
	protected bool FUNC_HAMMER_CLOSE4( int _type, object _param ){ if( _type == (int)E_COM.PRODUCT_END ){ MgrWnd.FindDestroy( m_arHammer[4] ); return true; } return false; }
	protected bool FUNC_HAMMER_CLOSE5( int _type, object _param ){ if( _type == (int)E_COM.PRODUCT_END ){ MgrWnd.FindDestroy( m_arHammer[5] ); return true; } return false; }
	protected bool FUNC_HAMMER_CLOSE6( int _type, object _param ){ if( _type == (int)E_COM.PRODUCT_END ){ MgrWnd.FindDestroy( m_arHammer[6] ); return true; } return false; }
}
