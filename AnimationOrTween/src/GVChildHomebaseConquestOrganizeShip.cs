/*
 * Builds the fleet-organize screen: two ship-management child lists, commission on the left and
 * conquest on the right, with a two-way arrow icon between them and decide and cancel buttons
 * below. OnCreate builds the parts first and then registers handlers, so button presses and list
 * notifications reach this window's command functions. While a window capture holds a parameter,
 * Update keeps a floating ship icon under the mouse, and it destroys that icon once the capture
 * ends. A list change re-evaluates the decide button, decide posts the conquest list's first ship
 * UID, and cancel posts CANCEL.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// 陣営 部隊の編成 艦船管理 子ウィンドウのクラス
/// </summary>
public class GVChildHomebaseConquestOrganizeShip : ChildBase
{
	// ------------------------------------------------------------
	// public enum

	public enum E_COM
	{
		/// <summary>
		/// The organize-officer window's E_COM starts from this value, so its SORT is 23 and its
		/// FILTER is 24, sharing numbers with UPDATE and DECIDE_SHIP here.
		/// </summary>
		INVALID = 22,
		/// <summary>
		/// UPDATE is 23, which is the type FUNC_LIST reacts to.
		/// </summary>
		UPDATE = INVALID + 1,
		DECIDE_SHIP,
		CANCEL,
	}

	// ------------------------------------------------------------
	// public static

	// ------------------------------------------------------------
	// public メソッド

	// ------------------------------------------------------------
	// public 変数

	// ------------------------------------------------------------
	// private static

	private const int ICON_SIZE			= 64;
	/// <summary>
	/// Offsets of the two ship lists inside this window; both share the same top row.
	/// </summary>
	private const int X_GRID_COMMISSION	= 34;
	private const int Y_GRID_COMMISSION	= 66;
	private const int X_GRID_CONQUEST	= 513;
	private const int Y_GRID_CONQUEST	= 66;

	/// <summary>
	/// Position of the arrow sprite drawn between the two lists.
	/// </summary>
	private const int X_ALLOW			= 413;
	private const int Y_ALLOW			= 208;

	// ------------------------------------------------------------
	// private

	private int ID_WND_COMMISSION_LIST	= MgrWnd.GetNewWindowID();
	private int ID_WND_CONQUEST_LIST	= MgrWnd.GetNewWindowID();

	/// <summary>
	/// The dragged icon uses a frame window plus a sub-UI child; Update finds and destroys the
	/// frame by this ID when a capture ends.
	/// </summary>
	private int ID_WND_MOVE	= MgrWnd.GetNewWindowID();
	private int ID_WND_MOVE_CHILD	= MgrWnd.GetNewWindowID();

	private int ID_BTN_DECIDE	= MgrWnd.GetNewWindowID();
	private int ID_BTN_CANCEL	= MgrWnd.GetNewWindowID();

	private bool m_bInvalidateInfo;		// Infoの更新がかかったかどうか.




	// ------------------------------------------------------------
	// private メソッド

	// ------------------------------------------------------------
	// public メソッド

	/// <summary>
	/// Start this instance.
	/// </summary>
	private void Start()
	{
		base.Start();
	}

	/// <summary>
	/// Update this instance.
	/// </summary>
	private void Update()
	{
		// Both a capture ID and a capture parameter are needed; the parameter becomes the moving
		// icon's content.
		if( MgrWnd.CAPTURE_ID != 0 && MgrWnd.CAPTURE_PARAM != null )
		{
			DrawMoveIcon();
		}
		else
		{
			var move = MgrWnd.Find(ID_WND_MOVE);
			if( move != null )
			{
				move.Destroy();
			}
		}

		if (m_bInvalidateInfo)
		{
			m_bInvalidateInfo = false;
		}

		base.Update();
	}

	// ------------------------------------------------------------
	// override

	/// <summary>
	/// Creates the.
	/// </summary>
	public override void OnCreate()
	{
		// 各パーツを作成する
		MakeParts();

		RegCommand( ID_BTN_DECIDE, new CmdTable( FUNC_BTN_DECIDE ) );
		RegCommand( ID_BTN_CANCEL, new CmdTable( FUNC_BTN_CANCEL ) );
		RegCommand( ID_WND_COMMISSION_LIST, new CmdTable( FUNC_LIST ) );
		RegCommand( ID_WND_CONQUEST_LIST, new CmdTable( FUNC_LIST ) );

		GVWndFooter footer = MgrWnd.Find( 16 ) as GVWndFooter;
		footer.ChangeGuideMsg( MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_GUIDE_CONQ_03 ) );

		base.OnCreate();
	}

	// ================================================
	// static method

	/// <summary>
	/// 横幅を取得.
	/// </summary>
	/// <returns>The width.</returns>
	public static int CalcWidth()
	{
		return MgrSystem.FLEX_PAGE_WIDTH;
	}

	/// <summary>
	/// 縦幅を取得.
	/// </summary>
	/// <returns>The height.</returns>
	public static int CalcHeight()
	{
		return MgrSystem.FLEX_PAGE_HEIGHT;
	}

	/// <summary>
	/// Makes the parts.
	/// </summary>
	protected void MakeParts()
	{
		MakeCommisionList();
		MakeConquestList();

		IWIconSpr iw	= new IWIconSpr( (int)E_SYS_ICON.TWOWAY_ARROW, X_ALLOW, Y_ALLOW, this );
		WndSprite.CreateFunc( iw );

		// Slot 0 of the flex button row for decide; cancel uses slot 1.
		int x				= GVWndComBtnFlex.ComX( CalcWidth( ), E_SYS_BTN.GENERIC_DECO, 0 );
		int y				= GVWndComBtnFlex.ComY( CalcHeight( ) );
		GVWndComBtn wnd		= GVWndComBtn.CreateFunc( new InfoWnd( ID_BTN_DECIDE, x, y, 0, 0, this ) {
			PARAM		= new GVWPComBtnFlex( E_SYS_BTN.GENERIC_DECO, MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_DICISION ), GVWPComBtnFlex.E_SIZE.SP )
		} );
		// Decide starts disabled and waits for a list-change notification to pass through
		// UpdateBtn.
		wnd.SetEnable( false, true );

		x					= GVWndComBtnFlex.ComX( CalcWidth( ), E_SYS_BTN.GENERIC_DECO, 1 );
		// The cancel button is pushed a further 20 px right of its computed slot.
		x					+= 20;
		y					= GVWndComBtnFlex.ComY( CalcHeight( ) );
		GVWndComBtn.CreateFunc( new InfoWnd( ID_BTN_CANCEL, x, y, 0, 0, this ) {
			PARAM		= new GVWPComBtnFlex( E_SYS_BTN.GENERIC_DECO, MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_COMMAND_STOP ), GVWPComBtnFlex.E_SIZE.SP )
		} );
	}

	/// <summary>
	/// Makes the commision list.
	/// </summary>
	protected void MakeCommisionList()
	{
		GVChildManageShip.E_MODE mode	= GVChildManageShip.E_MODE.COMMISSION;
		MgrWnd.CreateWindow<GVChildManageShip>( new InfoWnd( ID_WND_COMMISSION_LIST, X_GRID_COMMISSION, Y_GRID_COMMISSION,
			GVChildManageShip.CalcWidth( mode ), GVChildManageShip.CalcHeight( mode ), this ) { PARAM = mode } );
	}

	/// <summary>
	/// Makes the conquest list.
	/// </summary>
	protected void MakeConquestList()
	{
		GVChildManageShip.E_MODE mode	= GVChildManageShip.E_MODE.CONQUEST;
		MgrWnd.CreateWindow<GVChildManageShip>( new InfoWnd( ID_WND_CONQUEST_LIST, X_GRID_CONQUEST, Y_GRID_CONQUEST,
			GVChildManageShip.CalcWidth( mode ), GVChildManageShip.CalcHeight( mode ), this ) { PARAM = mode } );
	}

	/// <summary>
	/// Draws the move icon.
	/// </summary>
	protected void DrawMoveIcon()
	{
		int w			= ICON_SIZE;
		int h			= ICON_SIZE;
		// Integer division runs before the conversion to float, so 64 / 2 gives 32.
		float mw		= w / 2;
		float mh		= h / 2;

		// マウスの座標を取得
		Vector3 pos = MgrInput.Inst.GetMousePos();
		// Keeps the icon's centre at least half an icon inside a 960 by 600 area; with 64 px icons
		// x stays in 32 to 928 and y in 32 to 568.
		pos.x		= Mathf.Clamp( pos.x, mw, 960f - mw );
		pos.y		= Mathf.Clamp( pos.y, mh, 600f - mh );
		
		// 左上の座標を取得
		Vector3 topLeft = GetTopLeft();
		// Turns the clamped screen position into coordinates local to this window.
		Vector3 mouse	= pos - topLeft;

		// マウスの座標にアイコン作るよ
		WndBase wnd		= MgrWnd.Find( ID_WND_MOVE );
		if( wnd != null )
		{
			// Subtracting half the size centres the existing icon on the cursor; for example, with
			// the mouse at local (200, 100) it moves to (168, 68).
			wnd.SetPos( new Vector2( mouse.x - mw, mouse.y - mh ) );
		}
		else
		{
			// The swipe sound plays only when the icon is first created, and only if it isn't
			// already playing.
			if( !MgrGVSE.IsPlay( E_SE.SWIPE ) )
			{
				MgrGVSE.Play( E_SE.SWIPE );
			}

			m_bInvalidateInfo	= true;

			InfoWnd info	= new InfoWnd( ID_WND_MOVE, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, (int)(mouse.x - mw), (int)(mouse.y - mh), w, h, this );
			wnd				= MgrWnd.CreateWindow<WndBase>( info );
			// The sub-UI gets the captured parameter and a rectangle 14 px larger than the icon in
			// each dimension.
			MgrWnd.CreateSubUI<GVChildShipIconMove>( new InfoWnd( ID_WND_MOVE_CHILD, 0, 0, w, h, wnd ) {
				PARAM		= MgrWnd.CAPTURE_PARAM,
				PARAM_SUBUI		= new WndParamSubUI( (int)(mouse.x - mw), (int)(mouse.y - mh), w + 14, h + 14, this, false )
			}, 2 );
		}
	}

	/// <summary>
	/// リストの状態によってボタン有効判定
	/// </summary>
	protected void UpdateBtn()
	{
		bool bEnable				= true;

		// Each list reports its pending changes through GetChangeList; a missing list is skipped.
		GVChildManageShip list		= MgrWnd.Find<GVChildManageShip>( ID_WND_COMMISSION_LIST );
		if( list != null )
		{
			List<S_INFO_UID> insert	= list.GetChangeList( );
			if( insert.Count > 0 ) { bEnable = true; }
		}

		list						= MgrWnd.Find<GVChildManageShip>( ID_WND_CONQUEST_LIST );
		if( list != null )
		{
			List<S_INFO_UID> insert	= list.GetChangeList( );
			if( insert.Count > 0 ) { bEnable = true; }
		}

		// If the decide button has not been created yet, the method returns without changing
		// anything.
		GVWndComBtn btnDecide		= MgrWnd.Find<GVWndComBtn>( ID_BTN_DECIDE );
		if( btnDecide == null ) { return; }
		btnDecide.SetEnable(bEnable, true);
	}

	/// <summary>
	/// 部隊が変更した
	/// </summary>
	/// <returns><c>true</c>, if list was funced, <c>false</c> otherwise.</returns>
	/// <param name="_type">Type.</param>
	/// <param name="_param">Parameter.</param>
	protected bool FUNC_LIST( int _type, object _param )
	{
		// Only type 23 (E_COM.UPDATE) from either list is handled; any other type returns false
		// and is not consumed.
		if( _type == 23 )
		{
			UpdateBtn( );
			return true;
		}
		return false;
	}

	// ------------------------------------------------------------
	// public メソッド

	// ------------------------------------------------------------
	// command

	/// <summary>
	/// Funcs the button decide.
	/// </summary>
	/// <returns><c>true</c>, if button decide was funced, <c>false</c> otherwise.</returns>
	/// <param name="_type">Type.</param>
	/// <param name="_param">Parameter.</param>
	protected bool FUNC_BTN_DECIDE( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND ) {
			GVChildManageShip wlf	= MgrWnd.Find<GVChildManageShip>( ID_WND_CONQUEST_LIST );
			if( wlf != null ) {
				// When the conquest list is empty, DECIDE_SHIP is posted with this
				// default-constructed UID.
				S_INFO_UID infoUid				= new S_INFO_UID();
				var shipUidList					= wlf.GetShipUIDList();

				// 母艦のみ改修部品を持てる
				if( shipUidList.Count > 0 ) {
					// Only the first ship in the conquest list is checked and sent.
					infoUid						= shipUidList[0];
					S_INFO_SHIP info			= MgrGVPlayer.SHIP_LIST.GetShipByUID(infoUid);
					// A ship that uses upgrade parts opens a confirmation dialog and returns
					// early, so DECIDE_SHIP is not posted.
					if( info.IsUseUpgradeParts() ) {
						Debug.Log( "1" );
						string mes		= MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_SHIPPARTS_UPGRADE_FAIL_01 );
						WndParamYesNo p	= new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, mes, DefsCol.UI );
						GVWndYesNo.Create( p, FUNC_BTN_CONFRIM );
						return true;
					}
				}

				PostCommand( ID, (int)E_COM.DECIDE_SHIP, infoUid );
			}
			// A COMMAND press is consumed even if the conquest list cannot be found.
			return true;
		}
		return false;
	}

	/// <summary>
	/// Funcs the btn confrim.
	/// </summary>
	/// <param name="_param">Parameter.</param>
	protected void FUNC_BTN_CONFRIM( object _param )
	{
	}

	/// <summary>
	/// Funcs the button cancel.
	/// </summary>
	/// <returns><c>true</c>, if button cancel was funced, <c>false</c> otherwise.</returns>
	/// <param name="_type">Type.</param>
	/// <param name="_param">Parameter.</param>
	protected bool FUNC_BTN_CANCEL( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND ) {
			// The caller's parameter is forwarded unchanged with the CANCEL code.
			PostCommand( ID, (int)E_COM.CANCEL, _param );
			return true;
		}
		return false;
	}
}
