/*
 * Builds and maintains a framed portrait tile: a backing sprite, the face parented to it, a tinted
 * frame parented to the face, and badges (rank, level, lock, order or preset icon, ship skill
 * point) parented to the frame. OnCreate builds the whole tree from a GVWPFFace parameter, and
 * Replace reuses or rebuilds its parts for a new parameter without recreating the window. When
 * both an order-style icon and a skill point exist, a 3-second repeating timer runs SwapFlipOrder,
 * and Show and Hide restart and cancel that timer. A nonzero BREAK_COUNT sets a flag that Update
 * turns into the looping CoBreakEffect coroutine.
 */
using UnityEngine;
using System;
using System.Collections;

//! 顔ウィンドウ
//________________________________________________________________________________
public class GVWndFFace : WndBase
{
	//インスタンスメソッド
	//________________________________________
	public GVWndFFace()
	{
	}
	
	public void Start()
	{
		//! スーパークラスを使う
		base.Start();
	}
	
	public void Update()
	{
		//! スーパークラスを使う
		base.Update();
		// The flag is only a request from OnCreate or Replace; m_bBreakEffectRunning keeps a
		// second request from starting a second copy of the coroutine while one is still looping.
		if(this.m_bStartBreakEffect == true)
		{
			//超カッコイイエフェクト
			if(this.m_bBreakEffectRunning == false)
			{
				base.StartCoroutine("CoBreakEffect");
				this.m_bBreakEffectRunning = true;
			}

			this.m_bStartBreakEffect = false;
		}
	}
	
	public void OnDisable()
	{
		// Hiding stops the coroutine, so a later Replace may start it again.
		this.m_bBreakEffectRunning = false;
	}
	
	// 小ウィンドウ作成
	public override void OnCreate()
	{
		// Every child below is sized from m_infoInit, so a 100x100 window gets a 100x100 face and
		// a 102x102 frame.
		GVWPFFace rParam = GetParam<GVWPFFace>();
		
		int nIconID = GetBackIconID( rParam );
		
		//━━━━━
		// 背景ガラのアイコン
		IWIconSpr infoFace = new IWIconSpr( ID_STILL_BACK, nIconID, 0, 0, m_infoInit.WIDTH, m_infoInit.HEIGHT, this );
		WndBase rWndConfig = MgrWnd.CreateSpr( infoFace );
		// IMAGE_ID 0 hides everything, while an IMAGE_ID of 3000 or more shows only the face and
		// hides the backing and frame.
		rWndConfig.SetVisible( rParam.IMAGE_ID != 0 && 3000 > rParam.IMAGE_ID );

		//━━━━━
		//顔
		IWOfficerFaceSpr infoOfficer = new IWOfficerFaceSpr( ID_STILL_FACE, rParam.IMAGE_ID, 0, 0, m_infoInit.WIDTH, m_infoInit.HEIGHT, rWndConfig );
		WndBase rWndFace = MgrWnd.CreateSpr( infoOfficer );
		rWndFace.SetVisible( rParam.IMAGE_ID != 0 );
		// CoBreakEffect later places its flash at this Z plus one, so the flash sits just in front
		// of the portrait.
		m_nFaceZ = rWndFace.GetZ();

		//顔枠
		InfoWnd infoFrame = new InfoWnd( ID_STILL_FRAME, MgrWnd.Inst.ATLAS, MgrWnd.PATH_FACE_F, 0, 0, m_infoInit.WIDTH + 2, m_infoInit.HEIGHT + 2, rWndFace );
		//フレーム
		WndBase rWndFrame = MgrWnd.CreateWindow<WndColNull>( infoFrame );
		rWndFrame.SetColor( GetFrameColor( rParam ) );
		rWndFrame.SetVisible( rParam.IMAGE_ID != 0 && 3000 > rParam.IMAGE_ID );

		//━━━━━
		// シップスキルポイント
		WndBase rWndPoint = null;
		WndBase rWndPointIcon = null;
		// A negative SHIP_SKILL_POINT means no skill point, so no icon is made and the timer
		// branches below cannot start.
		if ( rParam.SHIP_SKILL_POINT >= 0 )
		{
			IWIconSprR_SP infoPointIcon = new IWIconSprR_SP( ID_SHIP_SKILL_ICON, 320, 17, 2, rWndFrame );
			rWndPointIcon = MgrWnd.CreateSpr( infoPointIcon );

			// Values outside 0 to 10 fall back to 0 inside GetNumIconID, and the sprite takes that
			// icon's own size.
			int nNumIconId = GetNumIconID( rParam.SHIP_SKILL_POINT );
			int nWidthNum 	= MgrGVAtlas.WidthIcon( nNumIconId );
			int nHeightNum 	= MgrGVAtlas.HeightIcon( nNumIconId );
			IWIconSprR_SP infoPoint = new IWIconSprR_SP( ID_SHIP_SKILL_POINT
					, nNumIconId, 4, 3, nWidthNum, nHeightNum, rWndFrame );
			rWndPoint = MgrWnd.CreateSpr( infoPoint );
		}
		
		//━━━━━
		//スプレッド指示番号
		int nOrederIconID = 0;
		// ORDER takes priority over the home base, UR keyman and preset cases; an ORDER outside 1
		// to 5 leaves the icon ID at 0, so no icon and no timer are made.
		if( 0 != rParam.ORDER )
		{
			switch( rParam.ORDER )
			{
			case 1: nOrederIconID = Convert.ToInt32( E_SYS_ICON.FACE_ORDER1 ); break;
			case 2: nOrederIconID = Convert.ToInt32( E_SYS_ICON.FACE_ORDER2 ); break;
			case 3: nOrederIconID = Convert.ToInt32( E_SYS_ICON.FACE_ORDER3 ); break;
			case 4: nOrederIconID = Convert.ToInt32( E_SYS_ICON.FACE_ORDER4 ); break;
			case 5: nOrederIconID = Convert.ToInt32( E_SYS_ICON.FACE_ORDER_5 ); break;
			default:
				break;
			}
			//存在するときのみ
			if( 0 != nOrederIconID )
			{
				IWIconSprR_SP infoIcon = new IWIconSprR_SP( ID_STILL_ORDER, nOrederIconID, 0, 0, rWndFrame );
				MgrWnd.CreateSpr( infoIcon );
				//シップスキルポイントはタイマーで切り替える。
				if( null != rWndPointIcon && null != rWndPoint )
				{
					rWndPointIcon.Hide();
					rWndPoint.Hide();
					//切り替えタイマー設定
					m_bInvokeRepeating = true;
					// The skill point starts hidden so the order icon shows first; the flag lets
					// Show and Hide restart or cancel this timer later.
					base.InvokeRepeating( "SwapFlipOrder", 3f, 3f );	//３秒ごとにオーダウィンドウとシップスキルポイントを切り替える
				}
			}
		}
		//  <ホームベース>
		else if ( rParam.IS_HOMEBASE)
		{
			//  <ホームベース> ORDERがない場合のポジション
			IWIconSprR_SP infoIcon = new IWIconSprR_SP( ID_STILL_ORDER, 333, 0, 0, rWndFrame );
			MgrWnd.CreateSpr( infoIcon );
			//シップスキルポイントはタイマーで切り替える。
			if( null != rWndPointIcon && null != rWndPoint )
			{
				rWndPointIcon.Hide();
				rWndPoint.Hide();
				//切り替えタイマー設定
				m_bInvokeRepeating = true;
				base.InvokeRepeating( "SwapFlipOrder", 3f, 3f );	//３秒ごとにオーダウィンドウとシップスキルポイントを切り替える
			}
		}
		else if ( rParam.IS_UR_KEYMAN )
		{
		}
		else if ( 0 < rParam.PRESET_FLAG )
		{
			//  プリセットアイコン
			IWIconSprR_SP infoIcon = new IWIconSprR_SP( ID_STILL_ORDER, 334, 0, 0, rWndFrame );
			MgrWnd.CreateSpr( infoIcon );
			//シップスキルポイントはタイマーで切り替える。
			if( null != rWndPointIcon && null != rWndPoint )
			{
				rWndPointIcon.Hide();
				rWndPoint.Hide();
				//切り替えタイマー設定
				m_bInvokeRepeating = true;
				base.InvokeRepeating( "SwapFlipOrder", 3f, 3f );	//３秒ごとにオーダウィンドウとシップスキルポイントを切り替える
			}
		}

		//━━━━━
		// ランクアイコン
		int nRankIconID = GetRankIconID( rParam );
		// The info is built for every tile but only turned into a sprite when the rank badge
		// applies, which needs a visible backing (IMAGE_ID from 1 to 2999).
		IWIconSpr_SP infoRankIcon = new IWIconSpr_SP( ID_STILL_RANK, nRankIconID, rWndFrame );
		//ランク表示対象ならば
		if( rParam.ON_PARTS && rParam.RANK != 0 && rParam.IMAGE_ID != 0 && 3000 > rParam.IMAGE_ID )
		{
			MgrWnd.CreateSpr( infoRankIcon );
		}

		//━━━━━
		//士官レベル表示
		if( rParam.ON_PARTS == true && rParam.LV != 0 )
		{
			// The number display and its label share this width: the label's right offset is
			// nWidthNum + 4, which places it just left of the digits.
			int nWidthNum = GVChildNumberDisplay.CalcWidth( rParam.LV );						// アイコン一つの横幅

			GVChildNumberDisplay comLevel = MgrWnd.CreateWindow<GVChildNumberDisplay>(			// 士官レベルを使ってアイコンを作る。
				new InfoWndRB(ID_CHILD_LEVEL, 4, 3, nWidthNum, GVChildNumberDisplay.CalcHeight( rParam.LV ), rWndFrame ){ PARAM = rParam.LV } );
			if( 0 != rParam.BREAK_COUNT )	// レベル限界突破
			{
				comLevel.SetColor( DefsCol.LEVEL_BREAK_BLUE, true );
			}

			//		I200(Lv)を右下寄せで（4, 3）に表示
			IWIconSprRB_SP infoLevel = new IWIconSprRB_SP( ID_STILL_LEVEL, 51, nWidthNum + 4, 3, rWndFrame );
			//		表示
			MgrWnd.CreateSpr( infoLevel );
		}

		//━━━━━
		//ロックビット
		if( rParam.IS_LOCK )
		{
			// The lock icon is created only when locked; Replace shows or hides an existing one
			// instead of rebuilding it.
			IWIconSpr_SP infoIcon = new IWIconSpr_SP( ID_STILL_LOCK, 326, 2, 61, 15, 15, rWndFrame );
			MgrWnd.CreateSpr( infoIcon );
		}

		//━━━━━
		//レイヤーボタン
		if( rParam.LAYER )
		{
			// The button covers the whole tile and is parented to this window, not the frame, so
			// it stays clickable even when the backing and frame are hidden.
			InfoWnd infoButton = new InfoWndC( ID_BTN_LAYER, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, 0, 0, m_infoInit.WIDTH, m_infoInit.HEIGHT, this );
			infoButton.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
			MgrWnd.CreateBtn( infoButton );
		}

		// With no break count, any effect left from an earlier state is stopped here.
		if( 0 != rParam.BREAK_COUNT )
		{
			this.m_bStartBreakEffect = true;
		}
		else
		{
			base.StopCoroutine("CoBreakEffect");
		}

		// Clicks on the layer button reach FUNC_BTN_LAYER, which forwards them as this window's
		// own command.
		RegCommand( ID_BTN_LAYER, FUNC_BTN_LAYER );

		// All children are registered before the base class finishes creation.
		base.OnCreate();
	}
	
	// 自身の置き換え
	public void Replace( GVWPFFace rParam )
	{
		// Storing the parameter keeps later GetParam calls consistent with what is now shown.
		m_infoInit.PARAM = rParam;
		
		WndSprite rWndConfig = MgrWnd.Find( ID_STILL_BACK ) as WndSprite;
		
		if( null != rWndConfig )
		{
			rWndConfig.SetVisible( rParam.IMAGE_ID != 0 && 3000 > rParam.IMAGE_ID );
			
			int nIconID = GetBackIconID( rParam );
						
			rWndConfig.ChangeSprite( 
				MgrGVAtlas.AtlasIcon(nIconID), 
				MgrGVAtlas.PathIcon(nIconID) );
		}
		
		WndSprite rWndFace = MgrWnd.Find( ID_STILL_FACE ) as WndSprite;
		
		if( null != rWndFace )
		{
			
			rWndFace.SetVisible( rParam.IMAGE_ID != 0 );
			
			rWndFace.ChangeSprite( 
				MgrGVAtlas.AtlasOfficerFace(rParam.IMAGE_ID), 
				MgrGVAtlas.PathOfficerFace(rParam.IMAGE_ID) );
		}

		WndBase rWndFrame = MgrWnd.Find( ID_STILL_FRAME );
		//NULLはあり得ないはず、参考実装
		if( null != rWndFrame )
		{
			// Tint and visibility are refreshed in place; the frame is the parent used for every
			// badge rebuilt below.
			rWndFrame.SetVisible( rParam.IMAGE_ID != 0 && 3000 > rParam.IMAGE_ID );
			rWndFrame.SetColor( GetFrameColor( rParam ) );
		}


		//  表示・非表示の切り替えを行うので、とっておくのは基準サイズ
		// シップスキルポイントのアイコン
		MgrWnd.FindDestroy( ID_SHIP_SKILL_ICON );
		// When the icon is not found it is recreated from scratch with the same layout as in
		// OnCreate.
		WndSprite rWndPointIcon = MgrWnd.Find<WndSprite>( ID_SHIP_SKILL_ICON );
		if ( rParam.SHIP_SKILL_POINT >= 0 )
		{
			if ( null == rWndPointIcon )
			{
				IWIconSprR_SP infoPointIcon = new IWIconSprR_SP( ID_SHIP_SKILL_ICON, 320, 17, 2, rWndFrame );
				MgrWnd.CreateSpr( infoPointIcon );
			}
			else
			{
				rWndPointIcon.SetVisible( rParam.IMAGE_ID != 0 && 3000 > rParam.IMAGE_ID );
			}	
		}
		

		
		MgrWnd.FindDestroy( ID_SHIP_SKILL_POINT );
		//スプレッドスキルポイント
		WndSprite rWndPoint = MgrWnd.Find<WndSprite>( ID_SHIP_SKILL_POINT );
		if ( rParam.SHIP_SKILL_POINT >= 0 )
		{
			int nNumIconId = GetNumIconID( rParam.SHIP_SKILL_POINT );
				
			if ( null == rWndPoint ) 
			{
				int nWidthNum 	= MgrGVAtlas.WidthIcon( nNumIconId );
				int nHeightNum 	= MgrGVAtlas.HeightIcon( nNumIconId );
				IWIconSprR_SP infoPoint = new IWIconSprR_SP( ID_SHIP_SKILL_POINT
						, nNumIconId, 4, 3, nWidthNum, nHeightNum, rWndFrame );
				//表示
				rWndPoint = MgrWnd.CreateSpr( infoPoint );

			}
			else
			{
				rWndPoint.ChangeSprite( 
					MgrGVAtlas.AtlasIcon(nNumIconId), 
					MgrGVAtlas.PathIcon(nNumIconId) );
				rWndPoint.SetVisible( rParam.IMAGE_ID != 0 && 3000 > rParam.IMAGE_ID );
			}
		}
	
		WndSprite rWndRank = MgrWnd.Find( ID_STILL_RANK ) as WndSprite;
		
		if( null != rWndRank )
		{
			// This branch omits the IMAGE_ID != 0 check that the creation branch below uses.
			rWndRank.SetVisible( rParam.ON_PARTS && rParam.RANK != 0 && 3000 > rParam.IMAGE_ID );
			
			int nRankIconID = GetRankIconID(rParam);
						
			rWndRank.ChangeSprite( 
				MgrGVAtlas.AtlasIcon(nRankIconID), 
				MgrGVAtlas.PathIcon(nRankIconID) );
		}
		else
		{
			int nRankIconID = GetRankIconID(rParam);
			//ランク表示対象ならば
			if( rParam.ON_PARTS && rParam.RANK != 0 && 3000 > rParam.IMAGE_ID && rParam.IMAGE_ID != 0 )
			{
				IWIconSpr_SP infoRankIcon = new IWIconSpr_SP( ID_STILL_RANK, nRankIconID, rWndFrame );
				MgrWnd.CreateSpr( infoRankIcon );
			}
		}
		
		WndSprite rWndLock = MgrWnd.Find( ID_STILL_LOCK ) as WndSprite;
	
		if( null != rWndLock )
		{
			if( rParam.IS_LOCK )
			{
				rWndLock.Show();
			}
			else
			{
				rWndLock.Hide();
			}
		}
		else
		{
			if( rParam.IS_LOCK )
			{
				// This lock icon is created smaller and lower (12x12 at 2,49) than the one built
				// in OnCreate (15x15 at 2,61).
				IWIconSpr infoLock = new IWIconSpr( ID_STILL_LOCK, 326, 2, 49, 12, 12, rWndFrame );
				MgrWnd.CreateSpr( infoLock );
			}
		}

		//━━━━━
		//士官レベル表示を真っ先に削除
		MgrWnd.FindDestroy( ID_CHILD_LEVEL );
		//Infomationstringがゴミとして残るので、関連する画像ウィンドウはこのタイミングで削除する必要がある。
		MgrWnd.FindDestroy( ID_STILL_LEVEL );
		
		// The level display is always rebuilt rather than updated, since both its width and its
		// tint depend on the new LV and BREAK_COUNT.
		if( rParam.ON_PARTS == true && rParam.LV != 0 )
		{
			int nWidthNum = GVChildNumberDisplay.CalcWidth( rParam.LV );						// アイコン一つの横幅
			GVChildNumberDisplay comLevel = MgrWnd.CreateWindow<GVChildNumberDisplay>(			// 士官レベルを使ってアイコンを作る。
				new InfoWndRB(ID_CHILD_LEVEL, 4, 3, nWidthNum, GVChildNumberDisplay.CalcHeight( rParam.LV ), rWndFrame ){ PARAM = rParam.LV } );

			if( 0 != rParam.BREAK_COUNT )	// レベル限界突破
			{
				comLevel.SetColor( DefsCol.LEVEL_BREAK_BLUE, true );
			}

			IWIconSprRB_SP infoLevel = new IWIconSprRB_SP(				// LVアイコンを付ける
				ID_STILL_LEVEL, 51, nWidthNum + 4, 3, rWndFrame );
			MgrWnd.CreateSpr( infoLevel );
		}

		// Clearing the running flag together with StopCoroutine lets a later break count start the
		// effect again through Update.
		if( 0 != rParam.BREAK_COUNT )
		{
			this.m_bStartBreakEffect = true;
		}
		else
		{
			base.StopCoroutine("CoBreakEffect");
			this.m_bBreakEffectRunning = false;
		}
		
	}
	
	//メソッド
	//________________________________________
	// メニューにして作成
	public static WndBase CreateFunc( InfoWnd rInfo )
	{
		// Used as a factory so a menu can build this window from an InfoWnd.
		return MgrWnd.CreateWindow<GVWndFFace>( rInfo );
	}

	//超カッコイイエフェクト
	System.Collections.IEnumerator CoBreakEffect()
	{
		//FEの基盤にラインカットを張り付けて差し
		var rFlash = MgrWnd.CreateSpr(new IWProductCG(E_SYS_PRODCUTCG.LVUP_LINE,0,0,this.m_infoInit.WIDTH,this.m_infoInit.HEIGHT,this)
		                              {CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = this.m_nFaceZ + 1});

		// A top pivot lets the 1/13 vertical scale grow downward from the flash's top edge.
		rFlash.GetComponent<UISprite>().pivot = UIWidget.Pivot.Top;
		rFlash.SetPos( new Vector2(0, m_infoInit.HEIGHT / 4f ));
		rFlash.SetScale(1, 0.07692308f);		//1/13
		rFlash.SetAlpha(0);

		// Timings are counted in frames of 1/24 second, so the first wait of 10 frames is about
		// 0.42 seconds.
		float FPS = 0.041666668f;
		int randomTimeSpan = 10;
		while(true)
		{
			// Each pass waits, sweeps the line down three quarters of the height while fading in
			// over 6.4 frames, stretches it to full height while fading to 0.2 over 2.4 frames,
			// then resets.
			yield return new WaitForSeconds(randomTimeSpan * FPS);

			rFlash.SetAlpha(DELAY_STD_TIME);
			rFlash.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(0, - m_infoInit.HEIGHT * 3 / 4f) , FPS * 6.4f);
			rFlash.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 1, FPS * 6.4f);

			yield return new WaitForSeconds(6.4f * FPS );

			// Scale 13 times the starting 1/13 brings the flash back to full size almost
			// instantly.
			rFlash.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(1,13),  FPS * 0.0008f);
			rFlash.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0.2f, FPS * 2.4f); //ここでを0に絞る手と、最後に0にする手使いたいので分けている
			yield return new WaitForSeconds(2.4f * FPS);

			rFlash.SetPos( new Vector2(0, m_infoInit.HEIGHT / 4f ));
			rFlash.SetScale(1, 0.07692308f);		//1/13
			rFlash.SetAlpha(0);

			// Random.Range with ints excludes the maximum, so later gaps are 50 to 99 frames,
			// about 2 to 4 seconds.
			randomTimeSpan = UnityEngine.Random.Range( 50, 100 );
		}
	}

	// 限界突破回数0：0、1：1、2：2
	// ランク1～3 N1~3
	// ランク4～6 R1~3
	// ランク7～9 S1~3
	// ランク10以上 U1~?
	protected int GetBackIconID( GVWPFFace rParam )
	{
		// Groups ranks in threes: ranks 1 to 3 give 1, ranks 4 to 6 give 2, rank 10 gives 4.
		int nRankIconNo = (rParam.RANK - 1) / 3 + 1;
		
		switch( rParam.SIDE )
		{
		// Battle sides use fixed backings and ignore rank.
		case E_BATTLE_SIDE.ALLY:  return 290;
		case E_BATTLE_SIDE.ENEMY: return 291;
		}
		
		// Rank 5 gives group 2, so the result is 77 + 2 - 1 = 78.
		return 77 + nRankIconNo - 1;		//-1は要素数1からなので
	}

	// ランクアイコンを取得
	protected int GetRankIconID( GVWPFFace rParam )
	{
		// Rank 0 and rank 1 both map to 81, and rank 4 maps to 84.
		if( 0 == rParam.RANK ) return 81;

		//! (ランク-1)でランクNをスタートにしている
		return 81 + rParam.RANK - 1;
	}

	//枠の色を判定
	protected Color GetFrameColor( GVWPFFace rParam )
	{
		// Zero is kept only for ALLY and ENEMY, which selects the side colour below.
		int nRank = 0;
		//選択種族によって、レアリティを判定するか、レアリティを判定しないかを分けている(こっちの方がスッキリ)
		switch( rParam.SIDE )
		{
		case E_BATTLE_SIDE.ALLY:
		case E_BATTLE_SIDE.ENEMY:
			break;
		default:
			// Integer division truncates toward zero, so rank 0 gives (-1)/3 + 1 = 1 and takes the
			// N colour; rank 13 gives 5 and falls through to white.
			nRank = (rParam.RANK - 1) / 3 + 1;
			break;
		}

		//ランクに応じた色を判定
		switch( nRank )
		{
		case 0:
			switch( rParam.SIDE )
			{
			case E_BATTLE_SIDE.ALLY:  return DefsCol.BTL_ALLY;
			case E_BATTLE_SIDE.ENEMY: return DefsCol.BTL_ENEMY;
			}
			break;
		//N
		case 1: return DefsCol.RANK_N;
		//R
		case 2: return DefsCol.RANK_R;
		//S
		case 3: return DefsCol.RANK_S;
		//U
		case 4: return DefsCol.RANK_U;
		}
		
		// Reached by rank groups of 5 or more, rank groups below 0, and group 0 from a side other
		// than ALLY or ENEMY.
		return Color.white;
	}
	// シップスキルポイント数字の画像取得
	protected int GetNumIconID( int nNum )
	{
		// An out-of-range value is logged and then displayed as 0, not rejected.
		if ( nNum < 0 || 10 < nNum ) 
		{
			nNum = 0;
			UnityEngine.Debug.LogError( " Invalid num. " );
		}
		
		int nIconNo = 0;
		//ゼロの場合のみカウント切り替えが分かれる
		if ( 0 == nNum ) 
		{
			// 1 maps to 7 and 10 maps to 16, so both 0 and 10 use icon 16.
			nIconNo = 16;
		} 
		else 
		{
			//関連付けられているNUMリソースから画像指定
			nIconNo = 7 + nNum - 1;	//-1は要素数から始まっているため
		}
		
		return nIconNo;
	}
	// コマンド（リスト作成ボタン）
	protected bool FUNC_BTN_LAYER( int _type, object _param )
	{
		// Returning true marks the command as handled after passing it on with this window's ID
		// and stored parameter.
		PostCommand( ID, _type, m_objParam );
		return true;
	}

	// 表示  表示してる間の時間に合わせて、OrderとShipSkillPointを切り替えたい。
	public override void Show()
	{
		// Hiding the skill point again puts the order icon in front; the timer restarts with a
		// fresh 3-second delay.
		base.Show();
		if( m_bInvokeRepeating )
		{
			WndSprite rWndPoint = MgrWnd.Find<WndSprite>( ID_SHIP_SKILL_POINT );
			if ( rWndPoint ) {
				rWndPoint.Hide();
			}
			WndSprite rWndPointIcon = MgrWnd.Find<WndSprite>( ID_SHIP_SKILL_ICON );
			if ( rWndPointIcon ) {
				rWndPointIcon.Hide();
			}
			
			base.InvokeRepeating( "SwapFlipOrder", 3f, 3f );
		}
	}
	
	// 非表示
	public override void Hide()
	{		
		// Cancelling only when the timer was set up avoids touching invokes this window never
		// scheduled.
		if( m_bInvokeRepeating )
		{
			base.CancelInvoke( "SwapFlipOrder" );
		}
		
		base.Hide();
	}
	
	protected void SwapFlipOrder()
	{
		// The flag starts false, so the first tick sets it true and shows the skill point in place
		// of the order icon; the next tick swaps back.
		m_bFlipOrder = !m_bFlipOrder;
		if ( false == m_bFlipOrder )
		{
			WndBase rWndConfig = MgrWnd.Find( ID_STILL_ORDER );
			if( null != rWndConfig ) rWndConfig.Show();
			WndBase rWndPointIcon = MgrWnd.Find( ID_SHIP_SKILL_ICON );
			if( null != rWndPointIcon ) rWndPointIcon.Hide();
			WndBase rWndPoint = MgrWnd.Find( ID_SHIP_SKILL_POINT );
			if( null != rWndPoint ) rWndPoint.Hide();
		}
		else
		{
			WndBase rWndConfig = MgrWnd.Find( ID_STILL_ORDER );
			if( null != rWndConfig ) rWndConfig.Hide();
			WndBase rWndPointIcon = MgrWnd.Find( ID_SHIP_SKILL_ICON );
			if( null != rWndPointIcon ) rWndPointIcon.Show();
			WndBase rWndPoint = MgrWnd.Find( ID_SHIP_SKILL_POINT );
			if( null != rWndPoint ) rWndPoint.Show();
		}
	}
	//フィールド
	//________________________________________
	//! ウィンドウ番号
	private int ID_STILL_BACK 		= MgrWnd.GetNewWindowID();
	/// <summary>
	/// Each instance allocates its own IDs on construction, so several face tiles can exist without
	/// their children colliding in MgrWnd.
	/// </summary>
	private int ID_STILL_FACE 		= MgrWnd.GetNewWindowID();
	private int ID_STILL_FRAME		= MgrWnd.GetNewWindowID();
	private int ID_STILL_RANK 		= MgrWnd.GetNewWindowID();
	private int ID_CHILD_LEVEL		= MgrWnd.GetNewWindowID();
	private int ID_STILL_LEVEL 		= MgrWnd.GetNewWindowID();
	//オーダー->ShipSkillPoint
	private int ID_STILL_ORDER 		= MgrWnd.GetNewWindowID();
	//ロック
	private int ID_STILL_LOCK 		= MgrWnd.GetNewWindowID();	
	//シップスキルポイント表示メソッド -> オーダ表示
	private int ID_SHIP_SKILL_POINT	= MgrWnd.GetNewWindowID();
	private int ID_SHIP_SKILL_ICON 	= MgrWnd.GetNewWindowID();

	//! ウィンドウボタン
	private int	ID_BTN_LAYER 		= MgrWnd.GetNewWindowID();

	private int ID_WND_GLITER = MgrWnd.GetNewWindowID();

	/// <summary>
	/// Set only when an order-style icon and a skill point both exist; Show and Hide use it to
	/// restart or cancel the swap timer.
	/// </summary>
	private bool m_bInvokeRepeating = false;
	private bool m_bFlipOrder 		= false;
	private bool m_bStartBreakEffect = false;
	private bool m_bBreakEffectRunning = false;
	/// <summary>
	/// Z of the face sprite, captured in OnCreate so the flash can be layered above it.
	/// </summary>
	private int m_nFaceZ = 0;
}
