/*
 * Builds and refreshes one grid cell showing a ship part or blueprint, with a layout picked by the
 * stored GVSPItemShipPart's MODE. MakeContents builds the cell for that param. SELL shows an icon,
 * sell price and check mark; ITEM_PARTS lays out icon, name, comment and count; PARTS_MANAGE goes
 * to MakeContentsPartsManage; any other mode shows an icon, greyed when disabled, plus a lock
 * icon. Replace updates an existing cell in place through ReplaceGeneral and then stores the new
 * param. Child windows use per-instance IDs, and the check state lives in the param's CHECK flag,
 * mirrored by showing or hiding the check window.
 */
using UnityEngine;

internal class GVSelItemShipPart : SelItemBase
{
	public void Start(){}
	public void Update()
	{
		base.Update();
	}

	/// <summary>
	/// Only modes outside SELL, ITEM_PARTS and PARTS_MANAGE are rebuilt in place; those three log
	/// an error and keep their current children, but the selection frame, stored param and layer
	/// button are still updated.
	/// </summary>
	public void Replace(GVSPItemShipPart rParam)
	{
		// rPrm is the param stored before this call; its MODE picks the path and its delay values
		// are copied back onto rParam further down.
		GVSPItemShipPart rPrm = GetParam<GVSPItemShipPart>();
		
		switch( rPrm.MODE )
		{
		// 作り直し対象
		case GVChildGridShipPart.E_MODE.SELL:
		case GVChildGridShipPart.E_MODE.ITEM_PARTS:
		case GVChildGridShipPart.E_MODE.PARTS_MANAGE:
			{
				Debug.LogError( "再配置対象を追加して下さい" );
			}
			break;
		
		default:
			ReplaceGeneral(rParam);
			break;
		}

		// 選択時の枠
		MgrWnd.FindDestroy( ID_WND_SELECTED );
		// The frame is destroyed first and recreated only when selected, so clearing SELECTED
		// removes it and repeated calls never stack frames.
		if( rParam.SELECTED )
		{
			string cur = MgrWnd.PATH_FRAME_CURSOR;
			// This frame sits at (2,2) and is NP_Y square, 84×84, the same as the default-mode
			// frame in MakeContents.
			MgrWnd.CreateWindow<WndBase>( new InfoWnd( ID_WND_SELECTED, MgrWnd.Inst.ATLAS, cur, 2, 2, NP_Y, NP_Y, this ){ CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE } );
		}
		
		// 引数をそのまま入れてしまうと、初期化と更新時で違いが出てくるので、
		// ここでrPrmの値を戻して対応する
		rParam.DELAY = rPrm.DELAY;
		rParam.DELAY_TIME = rPrm.DELAY_TIME;
		
		// The new param is kept in m_infoInit, stored through SetParam and handed to the layer
		// button if it exists, so later GetParam calls see the new values.
		m_infoInit.PARAM = rParam;
		SetParam(m_infoInit.PARAM);
		
		WndBase lay = MgrWnd.Find( ID_LAYER_BUTTON );
		if( lay != null )
		{
			lay.SetParam( m_infoInit.PARAM );
		}
		
		// 選択状態を解除する
		DelSelFrame();
		
		// IDが0のパーツは再作成しない
		if( rParam.FIX_ID == 0 )
		{
			// For FIX_ID 0 the part icon window is removed entirely, whatever image ReplaceGeneral
			// gave it.
			MgrWnd.FindDestroy( ID_BTN_PART );
		}
	}
	
	
	/// <summary>
	/// Default 64×64 cell; the mode overloads below also return 64 for modes they don't list.
	/// </summary>
	public static int CalcWidth()
	{
		return 64;
	}
	
	public static int CalcHeight()
	{
		return 64;
	}
	
	/// <summary>
	/// Width per mode: SELL and PARTS_MANAGE 124, ITEM_PARTS 418, PART_SLOT 90, anything else 64.
	/// With CalcHeight(mode) this gives, for example, a 418×115 ITEM_PARTS cell.
	/// </summary>
	public static int CalcWidth( GVChildGridShipPart.E_MODE _mode )
	{
		if( _mode == GVChildGridShipPart.E_MODE.SELL
		||	_mode == GVChildGridShipPart.E_MODE.PARTS_MANAGE )
		{
			return 124;
		}
		
		else if( _mode == GVChildGridShipPart.E_MODE.ITEM_PARTS )
		{
			return 418;
		}
		else if( _mode == GVChildGridShipPart.E_MODE.PART_SLOT )
		{
			return 90;
		}
		
		return 64;
	}
	
	public static int CalcHeight( GVChildGridShipPart.E_MODE _mode )
	{
		if( _mode == GVChildGridShipPart.E_MODE.SELL
		||	_mode == GVChildGridShipPart.E_MODE.PARTS_MANAGE )
		{
			return 112;
		}
		else if( _mode == GVChildGridShipPart.E_MODE.ITEM_PARTS )
		{
			return 115;
		}
		else if( _mode == GVChildGridShipPart.E_MODE.PART_SLOT )
		{
			return 90;
		}
		
		return 64;
	}

	/*--------------------------------------------------------------
	間引きに対応するため強制的に印をつける
	--------------------------------------------------------------*/
	public void CheckForce(bool bCheck)
	{
		// Sets CHECK rather than toggling it. Does nothing with no param, or for an empty slot
		// (SHIP_PART with FIX_ID 0, BLUEPRINT with BLUEPRINT 0). The flag is set even when no
		// check window exists, so a later SELL-mode MakeContents draws it checked.
		GVSPItemShipPart rPrm = GetParam<GVSPItemShipPart>();
		if( rPrm == null )
		{
			return;
		}
		
		if( rPrm.TYPE == GVSPItemShipPart.CONTENT_TYPE.SHIP_PART && rPrm.FIX_ID == 0 )
		{
			return;
		}
		if( rPrm.TYPE == GVSPItemShipPart.CONTENT_TYPE.BLUEPRINT && rPrm.BLUEPRINT == 0 )
		{
			return;
		}
		
		rPrm.CHECK = bCheck;
		WndBase wnd = MgrWnd.Find( ID_WND_CHK );
		if( wnd == null )
		{
			return;
		}
		
		if( bCheck )
		{
			wnd.Show();
		}
		else
		{
			wnd.Hide();
		}
	}
	

	/// <summary>
	/// The part icon and selection frame are destroyed before rebuilding so repeated calls replace
	/// them. rParts may be null; each branch checks it or passes it to a method that does.
	/// </summary>
	protected override void MakeContents()
	{
		// パーツ作成
		MgrWnd.FindDestroy( ID_BTN_PART );
		
		MgrWnd.FindDestroy( ID_WND_SELECTED );
		
		
		GVSPItemShipPart rPrm = GetParam<GVSPItemShipPart>();
		
		S_FIX_SHIP_PARTS rParts = MgrGVFix.FindDataShipParts( rPrm.FIX_ID );
		
		
		// 建造
		if( rPrm.MODE == GVChildGridShipPart.E_MODE.SELL )
		{
			// BluePrint
			if( rPrm.TYPE == GVSPItemShipPart.CONTENT_TYPE.BLUEPRINT )
			{
				// In SELL mode a BLUEPRINT param draws the blueprint icon, a selection frame, the
				// price icon and the blueprint's sell price, then the check icon.
				WndBase wnd = GVWndFStill.CreateFunc( new IWIconSpr( 214, ICON_X, ICON_Y, 60, 60, this ){ PARAM = new GVWPFStill( GVWPFStill.E_FRAME.NONE, true, 0 ) });
				
				S_FIX_BLUE_PRINT rBlue = MgrGVFix.FindDataBluePrint(rPrm.BLUEPRINT);
				
				if( rBlue == null )
				{
					// nullになる場合はありえない
					ChangeBack();
					// This return also skips the final SetParam.
					return;
				}

				// 選択時の枠
				{
					// 大きさが違うので、選択アイコンだけは別枠をとる
					if( rPrm.SELECTED )
					{
						string cur = MgrWnd.PATH_FRAME_CURSOR;
						// The SELL-mode frame is at (18,3) and 72×72, smaller than the 84×84 frame
						// used by Replace and the default mode.
						MgrWnd.CreateWindow<WndBase>( new InfoWnd( ID_WND_SELECTED, MgrWnd.Inst.ATLAS, cur, 18, 3, 72, 72, this ){ CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE } );
					}
				}

				IWIconSpr nps = new IWIconSpr( 49, NP_X, NP_Y, NP_W, NP_W, this );
				WndSprite.CreateFunc( nps );
				InfoWndLblC lb = new InfoWndLblC( rBlue.GetSellNP().ToString(), DefsCol.UI, 0, PRICE_Y, MgrSystem.FS_W14, this );
				WndLbl.CreateFunc( lb );
				
				
				// チェックアイコン
				MakeCheckIcon(rPrm.CHECK);
			}
			
			// パーツ
			if( rParts != null )
			{
				// Unlike the blueprint icon, which passes 0, the part icon passes UPGRADE_COUNT
				// into its still param.
				WndBase wnd =  GVWndFStill.CreateFunc( new IWShipPartSprFlex( ID_BTN_PART, rParts.IMAGE_ID, ICON_X, ICON_Y, this ){ PARAM = new GVWPFStill( GVWPFStill.E_FRAME.NONE, true, rPrm.UPGRADE_COUNT ) });

				// 選択時の枠
				if( rPrm.SELECTED )
				{
					// 大きさが違うので、選択アイコンだけは別枠をとる
					string cur = MgrWnd.PATH_FRAME_CURSOR;
					MgrWnd.CreateWindow<WndBase>( new InfoWnd( ID_WND_SELECTED, MgrWnd.Inst.ATLAS, cur, 18, 3, 72, 72, this ){ CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE } );
				}

				IWIconSpr nps = new IWIconSpr( 49, NP_X, NP_Y, NP_W, NP_W, this );
				WndSprite.CreateFunc( nps );
				InfoWndLblC lb = new InfoWndLblC( rParts.GetSellNP().ToString(), DefsCol.UI, 0, PRICE_Y, MgrSystem.FS_W14, this );
				WndLbl.CreateFunc( lb );

				// チェックアイコン
				MakeCheckIcon(rPrm.CHECK);
			}

			ChangeBack();
		}
		
		// ITEM
		else if( rPrm.MODE == GVChildGridShipPart.E_MODE.ITEM_PARTS )
		{
			if( rParts != null )
			{
				// ITEM_PARTS positions icon, name and comment through the sizer below, while the
				// count caption and value are created directly at fixed positions.
				int iLeft = NP_W;
				int iMiddle = 10;
				IWShipPartSpr wPartSpr = new IWShipPartSpr( ID_BTN_PART, rParts.IMAGE_ID, iLeft, iMiddle, this );
				wPartSpr.PARAM = new GVWPFStill( GVWPFStill.E_FRAME.NONE, true, rPrm.UPGRADE_COUNT );

				string wStr = rParts.NAME;
				InfoWndLbl wNameLbl = new InfoWndLbl( wStr, DefsCol.UI, MgrSystem.FS_W16, this );
				// ボーナスがあるときのみ、色をかえる
				if( 0 < rPrm.UPGRADE_BONUS && 0 < rPrm.UPGRADE_COUNT )
				{
					// Only when both the bonus and the upgrade count are positive is the name
					// rebuilt in blue, with the effect name and the boosted value added. For
					// example, ADD_VALUE 5 plus UPGRADE_BONUS 3 shows 8. The first name label is
					// replaced before any CreateFunc sees it.
					wNameLbl = new InfoWndLbl( wStr, DefsCol.UI_BLUE, MgrSystem.FS_W16, this );
					InfoWndLblR wEffectType = new InfoWndLblR( S_INFO_SHIP_PART.GetEffectName(rParts.ADD_TYPE), DefsCol.UI, 58, 8, MgrSystem.FS_W16, this );
					WndLbl.CreateFunc( wEffectType );
					InfoWndLblR wValue = new InfoWndLblR( (rParts.ADD_VALUE+rPrm.UPGRADE_BONUS).ToString(), DefsCol.UI_BLUE, 30, 8, MgrSystem.FS_W16, this );
					WndLbl.CreateFunc( wValue );
				}
				InfoWndLbl wCommentLbl = new InfoWndLbl( rParts.COMMENTS, DefsCol.UI, MgrSystem.FS_W16, this );
				wCommentLbl.PARAM = new GVWPTextArea( 16, -20 );
				
				// Caption at x 90 and right-aligned count at x 190, both at y 85, outside the
				// sizer.
				InfoWndLbl wNumStr = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_ITEM_NUM, string.Empty ), DefsCol.UI, 90, 85, MgrSystem.FS_W16, this );
				WndLbl.CreateFunc( wNumStr );
				InfoWndLblR wNumLbl = new InfoWndLblR( rPrm.NUM.ToString(), DefsCol.UI, 190, 85, MgrSystem.FS_W16, this );
				WndLbl.CreateFunc( wNumLbl );
				
				int iX = 10;
				int iY = 10;
				// One row is built: part sprite, a 78 blank, then a column of name, a 30 blank and
				// comment. Create places it at (10,10), and the sizer creates those windows
				// itself.
				m_Sizer = new WndSizer();
				m_Sizer.BeginHorizontal();
					m_Sizer.Insert( GVWndFStill.CreateFunc, wPartSpr );
					m_Sizer.InsertFlexHBlank( 78 );
					m_Sizer.BeginVertical();
						m_Sizer.Insert( WndLbl.CreateFunc, wNameLbl );
						m_Sizer.InsertFlexVBlank( 30 );
						m_Sizer.Insert( GVWndTextArea.CreateFunc, wCommentLbl );
					m_Sizer.EndVertical();
				m_Sizer.EndHorizontal();
				m_Sizer.Create( iX, iY );
			}
		}
		else if( rPrm.MODE == GVChildGridShipPart.E_MODE.PARTS_MANAGE )
		{
			MakeContentsPartsManage( rPrm, rParts );
		}
		else
		{
			// nImg is 0 when no part data is found. A BLUEPRINT param then gets the blueprint
			// icon, and any other type gets no icon.
			short nImg = rParts != null ? rParts.IMAGE_ID : ( short )0;
			
			m_bEnable = rPrm.ENABLE;
			
			// エンプティ、ロック表示
			if( nImg != 0 )
			{
				// パーツアイコン
				IWShipPartSprFlex iPart = new IWShipPartSprFlex( ID_BTN_PART, nImg, 10, 10, this ){ PARAM = new GVWPFStill( GVWPFStill.E_FRAME.NONE, nImg!=0, rPrm.UPGRADE_COUNT ) };
				iPart.ATTR |= 8;
				GVWndFStill wnd =  MgrWnd.CreateWindow<GVWndFStill>( iPart );
				
				// Only greyed here; ReplaceGeneral also turns the icon back to white when it is
				// re-enabled.
				if( !m_bEnable )
				{
					wnd.SetColor( Color.gray, true );
				}
				
				// ロックアイコン
				MakeLockIcon( rPrm, wnd );
			}
			else if( rPrm.TYPE == GVSPItemShipPart.CONTENT_TYPE.BLUEPRINT )
			{
				GVWndFStill.CreateFunc( new IWIconSpr( 214, 10, 10, 60, 60, this ){ PARAM = new GVWPFStill( GVWPFStill.E_FRAME.NONE, true, 0 ) });
			}

			// 選択時の枠
			if( rPrm.SELECTED )
			{
				// 大きさが違うので、選択アイコンだけは別枠をとる
				string cur = MgrWnd.PATH_FRAME_CURSOR;
				MgrWnd.CreateWindow<WndBase>( new InfoWnd( ID_WND_SELECTED, MgrWnd.Inst.ATLAS, cur, 2, 2, NP_Y, NP_Y, this ){ CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE } );
			}
		}

		// The param is stored again at the end; the early return in the SELL blueprint branch
		// skips this.
		SetParam( rPrm );
	}
	
	// 所持パーツの作成
	protected void MakeContentsPartsManage( GVSPItemShipPart rParam, S_FIX_SHIP_PARTS rFixParts )
	{
		// Runs only for a PARTS_MANAGE param. A blueprint always draws its icon and takes its
		// price from blueprint data when found; a ship part needs rFixParts for both icon and
		// price.
		if( rParam == null )
		{
			return;
		}
		
		if( rParam.MODE != GVChildGridShipPart.E_MODE.PARTS_MANAGE )
		{
			return;
		}
		
		int iSell = 0;
		WndBase wParent = null;
		
		if( rParam.TYPE == GVSPItemShipPart.CONTENT_TYPE.BLUEPRINT )
		{
			wParent = GVWndFStill.CreateFunc( new IWIconSpr( 214, ICON_X, ICON_Y, 60, 60, this ){ PARAM = new GVWPFStill( GVWPFStill.E_FRAME.NONE, true, 0 ) });

			S_FIX_BLUE_PRINT rBlue = MgrGVFix.FindDataBluePrint(rParam.BLUEPRINT);
			if( rBlue != null )
			{
				iSell = rBlue.GetSellNP();
			}
		}
		if( rParam.TYPE == GVSPItemShipPart.CONTENT_TYPE.SHIP_PART && rFixParts != null )
		{
			wParent =  GVWndFStill.CreateFunc( new IWShipPartSprFlex( ID_BTN_PART, rFixParts.IMAGE_ID, ICON_X, ICON_Y, this ){ PARAM = new GVWPFStill( GVWPFStill.E_FRAME.NONE, true, rParam.UPGRADE_COUNT ) } );
			iSell = rFixParts.GetSellNP();
		}

		// iSell stays 0 when no price was found, and then no price icon or label is drawn.
		if( 0 < iSell )
		{
			IWIconSpr nps = new IWIconSpr( 49, NP_X, NP_Y, NP_W, NP_W, this );
			WndSprite.CreateFunc( nps );
			InfoWndLblC lb = new InfoWndLblC( iSell.ToString(), DefsCol.UI, 0, PRICE_Y, MgrSystem.FS_W14, this );
			WndLbl.CreateFunc( lb );
		}

		// wParent is null when no icon was created, and MakeLockIcon then returns at once.
		MakeLockIcon( rParam, wParent );
	}
	
	// ロックアイコン
	protected void MakeLockIcon( GVSPItemShipPart rParam, WndBase wndParent )
	{
		// Looks up the param's UID in the player's blueprint list for BLUEPRINT and in the ship
		// part list for any other TYPE, and draws the lock only if that entry is locked. A missing
		// parent, param or entry returns without touching an existing lock sprite.
		if( wndParent == null || rParam == null )
		{
			return;
		}
		
		bool bLock = false;
		
		if( rParam.TYPE == GVSPItemShipPart.CONTENT_TYPE.BLUEPRINT )
		{
			S_INFO_SHIP_BLUEPRINT work = MgrGVPlayer.SHIP_BLUEPRINT_LIST.Find( rParam.UID );
			if( work == null )
			{
				return;
			}
			
			bLock = work.IsLock();
		}
		else
		{
			S_INFO_SHIP_PART work = MgrGVPlayer.SHIP_PARTS_LIST.Find( rParam.UID );
			if( work == null )
			{
				return;
			}
			
			bLock = work.IsLock();
		}

		if( bLock )
		{
			MgrWnd.FindDestroy( ID_SPR_LOCK );
			// The lock sprite keeps one fixed ID, so the old one is removed first. It is placed at
			// (3,44), 15×15, as a slave of wndParent.
			MgrWnd.CreateSpr( new IWIconSpr_SP( ID_SPR_LOCK, 326, 3, 44, 15, 15, wndParent ){ CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE } );
		}
	}
	
	protected void ReplaceGeneral(GVSPItemShipPart rParam)
	{
		
		// Updates the part icon in place when it exists; otherwise creates it as the default
		// branch of MakeContents does. The lock sprite is always destroyed first, so it comes back
		// only if the entry is still locked.
		m_bEnable = rParam.ENABLE;
		
		// エンプティ、ロック表示
		MgrWnd.FindDestroy( ID_SPR_LOCK );
			
		GVWndFStill wnd = MgrWnd.Find( ID_BTN_PART ) as GVWndFStill;
		if( wnd != null )
		{
			// 探すのは普通のパーツ
			wnd.SetColor( m_bEnable ? Color.white : Color.gray, true );

			S_FIX_SHIP_PARTS rParts = MgrGVFix.FindDataShipParts( rParam.FIX_ID );
			if( rParts != null )
			{
				wnd.Replace( MgrGVAtlas.AtlasShipPart(rParts.IMAGE_ID), MgrGVAtlas.PathShipPart(rParts.IMAGE_ID), new GVWPFStill( GVWPFStill.E_FRAME.NONE, rParts.IMAGE_ID != 0, rParam.UPGRADE_COUNT ), m_bEnable );
			}
			else
			{
				// Without part data the icon is kept but swapped to the blank image with no frame
				// and upgrade 0.
				wnd.Replace( MgrWnd.Inst.ATLAS, MgrWnd.PATH_BLANK, new GVWPFStill( GVWPFStill.E_FRAME.NONE, false, 0 ), m_bEnable );
			}
			
			// ロックアイコン
			MakeLockIcon( rParam, wnd );
		}
		else
		{
			S_FIX_SHIP_PARTS rParts = MgrGVFix.FindDataShipParts( rParam.FIX_ID );
			// When no icon exists yet and there is no part data, nothing is created, and a
			// blueprint param gets no blueprint icon on this path.
			if( rParts == null )
			{
				return;
			}
			
			m_bEnable = rParam.ENABLE;
			
			IWShipPartSprFlex iPart = new IWShipPartSprFlex( ID_BTN_PART, rParts.IMAGE_ID, 10, 10, this ){ PARAM = new GVWPFStill( GVWPFStill.E_FRAME.NONE, rParts.IMAGE_ID != 0, rParam.UPGRADE_COUNT ) };
			iPart.ATTR |= 8;
			GVWndFStill wndNew = MgrWnd.CreateWindow<GVWndFStill>( iPart );
			
			if( !m_bEnable )
			{
				wndNew.SetColor( Color.gray, true );
			}
			
			// ロックアイコン
			MakeLockIcon( rParam, wndNew );

			// 選択時の枠
			if( rParam.SELECTED )
			{
				// 大きさが違うので、選択アイコンだけは別枠をとる
				string cur = MgrWnd.PATH_FRAME_CURSOR;
				MgrWnd.CreateWindow<WndBase>( new InfoWnd( ID_WND_SELECTED, MgrWnd.Inst.ATLAS, cur, 2, 2, NP_Y, NP_Y, this ){ CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE } );
			}
		}
	}


	protected override void MakeLayerButton()
	{
		GVSPItemShipPart rParam = GetParam<GVSPItemShipPart>();
		// Empty params get no layer button from the base class.
		if( rParam.EMPTY )
		{
			return;
		}
		
		base.MakeLayerButton();
	}
	
	// CheckIconの更新
	protected override void onCommandLayer()
	{
		// Toggles CHECK only when the check window exists, which happens only after MakeCheckIcon
		// ran in SELL mode; in other modes CHECK is left as it is.
		WndBase wnd = MgrWnd.Find( ID_WND_CHK );
		if( wnd != null )
		{
			GVSPItemShipPart rPrm = GetParam<GVSPItemShipPart>();
			rPrm.CHECK = !rPrm.CHECK;
			
			if (rPrm.CHECK)
			{
				wnd.Show();
			}
			else 
			{
				wnd.Hide();
			}
		}
	}
	
	protected override bool FUNC_BT_LAYER_BUTTON( int _type, object _param )
	{
		// A COMMAND toggles the check before forwarding. Every type is forwarded with this cell's
		// ID, and the method always returns true.
		switch( _type )
		{
		case (int)E_COMMAND_TYPE.COMMAND:
			{
				onCommandLayer();
			
				PostCommand( ID, _type, _param );
			
			return true;
			}
		}
		PostCommand( ID, _type, _param );
		return true;
	}

	
	protected void MakeCheckIcon(bool bIsCheck)
	{
		// Creates the check sprite at (62,1) and hides it when unchecked. onCommandLayer and
		// CheckForce then only show or hide it and never recreate it.
		WndBase wnd = MgrWnd.CreateSpr( new IWIconSpr( ID_WND_CHK, 60, CHECK_X, CHECK_Y, this ){ CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE } );
		if( !bIsCheck )
		{
			wnd.Hide();
		}
	}
	
	/// <summary>
	/// Maps a value onto icon IDs counted from 18. 0 gives 27, 1 gives 18 and 5 gives 22. Values
	/// from 10 up clamp to 10 and give 27, and negative values clamp to 0 and give 17.
	/// </summary>
	protected int GetIconID(int nVal)
	{
		const int iIconIDTop = 18;
		const int iIconIDbottom = 28;

		if (0 == nVal)
		{
			return iIconIDbottom-1;
		}

		nVal = Mathf.Clamp( nVal, 0, iIconIDbottom - iIconIDTop );
		
		return iIconIDTop + nVal - 1;
	}


	/*--------------------------------------------------------------
	フィールド
	--------------------------------------------------------------*/


	// 窓ID
	private int ID_BTN_PART = MgrWnd.GetNewWindowID();
	/// <summary>
	/// IDs are allocated for each instance, so each cell finds and destroys only its own child
	/// windows.
	/// </summary>
	private int ID_WND_CHK = MgrWnd.GetNewWindowID();
	private int ID_WND_SELECTED = MgrWnd.GetNewWindowID();
	private int ID_SPR_LOCK = MgrWnd.GetNewWindowID();
	
	/// <summary>
	/// Holds the last param's ENABLE and picks a grey or white part icon.
	/// </summary>
	private bool m_bEnable = true;


	/*--------------------------------------------------------------
	定数
	--------------------------------------------------------------*/

	
	private const int X_SPRITE = 10;
	private const int Y_SPRITE = 10;

	private const int BLANK_WIDTH = 60;
	private const int BLANK_HEIGHT = 60;
	/// <summary>
	/// Icon origin for the SELL and PARTS_MANAGE layouts.
	/// </summary>
	private const int ICON_X = 26;
	private const int ICON_Y = 11;
	private const int NP_X = 3;
	/// <summary>
	/// NP_Y is also used as the 84-pixel side of the selection frame.
	/// </summary>
	private const int NP_Y = 84;
	private const int NP_W = 20;
	private const int PRICE_Y = 38;
	private const int CHECK_X = 62;
	private const int CHECK_Y = 1;
}
