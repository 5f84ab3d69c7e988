/*
 * Hosts a ship-management page with two GVChildManageShip lists, one in COMMISSION mode and one in
 * RESERVE mode, plus a decide button and an arrow sprite between them. Each list posts
 * E_COM.UPDATE to this window, and the decide button is enabled whenever either list has pending
 * changes. Answering yes in the confirmation dialog packs the IDs from both change lists into one
 * SHIP_MOVE request. The response reloads the player's fleet and ship list and refreshes both
 * lists. While MgrWnd holds a drag capture, Update keeps a ship icon under the cursor and destroys
 * it once the capture ends.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


public class GVWndDockyardManageShip : WndBase
{
	/// <summary>
	/// Side in pixels of the dragged ship icon; DrawMoveIcon centres it on the cursor using half of
	/// this, 32.
	/// </summary>
	private const int ICON_SIZE = 64;
	/// <summary>
	/// Top-left of the commission list; the reserve list sits on the same row at x 513, and the
	/// arrow sprite sits between them at 413, 208.
	/// </summary>
	private const int X_GRID_COMMISSION = 34;
	private const int Y_GRID_COMMISSION = 66;
	private const int X_GRID_RESERVE = 513;
	private const int Y_GRID_RESERVE = 66;
	private const int X_ALLOW = 413;
	private const int Y_ALLOW = 208;
	
	private bool m_bInvalidateInfo = false;
	
	/// <summary>
	/// Each initializer calls MgrWnd.GetNewWindowID once per instance; Find, RegCommand and the
	/// creation calls below refer to the parts by these IDs.
	/// </summary>
	private int	ID_WND_COMMISSION_LIST	= MgrWnd.GetNewWindowID();
	private int	ID_WND_RESERVE_LIST		= MgrWnd.GetNewWindowID();
	private int	ID_WND_MOVE				= MgrWnd.GetNewWindowID();
	private int ID_WND_MOVE_CHILD		= MgrWnd.GetNewWindowID();
	private int	ID_BTN_DECIDE			= MgrWnd.GetNewWindowID();



	public enum E_COM
	{
		/// <summary>
		/// UPDATE follows INVALID and so has the value 23, which is the only type FUNC_LIST
		/// handles.
		/// </summary>
		INVALID = 22,
		
		UPDATE,
	}
	
	
	// ------------------------------------------------------------

    public GVWndDockyardManageShip()
	{
	}
	
	// ------------------------------------------------------------
	
    void Start()
	{
		base.Start();
	}
	
	// ------------------------------------------------------------
	
	void Update()
	{
		// A drag counts as active only while both a capture ID and its payload are set; the
		// payload is what the floating icon shows.
		if( MgrWnd.CAPTURE_ID != 0 && MgrWnd.CAPTURE_PARAM != null )
		{
			DrawMoveIcon();
		}
		else
		{
			// With no capture, any floating icon left from the last drag is removed.
			WndBase _wnd = MgrWnd.Find( ID_WND_MOVE );
			if( _wnd != null )
			{
				_wnd.Destroy();
			}
		}
			
		if( m_bInvalidateInfo == true )
		{
			m_bInvalidateInfo = false;
		}
		
		base.Update();
	}
	
	// ------------------------------------------------------------
	
	void OnApplicationFocus( bool _focus )
	{
		// Losing focus ends the capture, so the next Update destroys the floating icon instead of
		// leaving it on screen.
		if( _focus == false )
		{
			MgrWnd.Inst.CaptureEnd();
		}
	}
	
	// ------------------------------------------------------------
	
	public override void OnCreate()
	{
		MakeCommissionList();
		MakeReserveList();
		MakeParts();
		
		RegCommand( ID_BTN_DECIDE,				new CmdTable( FUNC_BTN_DECIDE ) );
		
		// Both lists share FUNC_LIST, so an UPDATE from either one re-checks the decide button.
		RegCommand( ID_WND_COMMISSION_LIST,		new CmdTable( FUNC_LIST ) );
		RegCommand( ID_WND_RESERVE_LIST,		new CmdTable( FUNC_LIST ) );
		
		MgrGVProtcol.RegCallBack( E_PROTO.SHIP_MOVE,	new MgrGVProtcol.CallBackProtocol( CB_SHIP_MOVE_S ),	null );
		
		// The window registered under ID 16 is cast to GVWndFooter and gets the shipdock guide
		// message.
		GVWndFooter _wnd_footer = MgrWnd.Find( 16 ) as GVWndFooter;
		_wnd_footer.ChangeGuideMsg( MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPDOCK_GUIDE ) );
		
		base.OnCreate();
	}
	
	// ------------------------------------------------------------
	
	public static int CalcWidth()
	{
		return MgrSystem.FLEX_PAGE_WIDTH;
	}
	
	// ------------------------------------------------------------
	
	public static int CalcHeight()
	{
		return MgrSystem.FLEX_PAGE_HEIGHT;
	}
	
	// ------------------------------------------------------------
	
	/// <summary>
	/// 部品生成.
	/// </summary>
	protected void MakeParts()
	{
		// The button is placed by GVWndComBtnFlex from the page size and starts disabled until
		// UpdateBtn finds a pending change.
		int _idx_x = GVWndComBtnFlex.ComX( CalcWidth(), E_SYS_BTN.GENERIC_DECO );
		int _idx_y = GVWndComBtnFlex.ComY( CalcHeight() );
		
		InfoWnd _wnd_info = new InfoWnd(
			ID_BTN_DECIDE,
			_idx_x, _idx_y,
			0, 0,
			this
		);
		_wnd_info.PARAM = new GVWPComBtnFlex( E_SYS_BTN.GENERIC_DECO, MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_DICISION ), GVWPComBtnFlex.E_SIZE.SP );
		GVWndComBtn _wnd = GVWndComBtn.CreateFunc( _wnd_info );
		_wnd.SetEnable( false );
		
		IWIconSpr _iw_sprite = new IWIconSpr(
			(int)E_SYS_ICON.PROFILE_ARROW,
			X_ALLOW, Y_ALLOW,
			this
		);
		WndSprite _wnd_sprite = (WndSprite)WndSprite.CreateFunc( _iw_sprite );
	}
	
	
	/// <summary>
	/// 生成ドシウィンドウ生成.
	/// </summary>
	protected void MakeCommissionList()
	{
		// PARAM carries the mode, and CalcWidth and CalcHeight size the child for that same mode.
		GVChildManageShip.E_MODE _mode = GVChildManageShip.E_MODE.COMMISSION;
		GVChildManageShip _wnd_child = MgrWnd.CreateWindow<GVChildManageShip>(
			new InfoWnd(
				ID_WND_COMMISSION_LIST,
				X_GRID_COMMISSION, Y_GRID_COMMISSION,
				GVChildManageShip.CalcWidth( _mode ), GVChildManageShip.CalcHeight( _mode ),
				this
			)
			{ PARAM = _mode }
		);
	}
	
	
	/// <summary>
	/// 予備ドック生成.
	/// </summary>
	protected void MakeReserveList()
	{
		GVChildManageShip.E_MODE _mode = GVChildManageShip.E_MODE.RESERVE;
		GVChildManageShip _wnd_child = MgrWnd.CreateWindow<GVChildManageShip>(
			new InfoWnd(
				ID_WND_RESERVE_LIST,
				X_GRID_RESERVE, Y_GRID_RESERVE,
				GVChildManageShip.CalcWidth( _mode ), GVChildManageShip.CalcHeight( _mode ),
				this
			)
			{ PARAM = _mode }
		);
	}
	
	
	/// <summary>
	/// 転移ウィンドウ描画.
	/// </summary>
	protected void DrawMoveIcon()
	{
		int _w = ICON_SIZE;
		int _h = ICON_SIZE;	
		float _half_w = (float)_w / 2;
		float _half_h = (float)_h / 2;
		
		Vector3 _pos = MgrInput.Inst.GetMousePos();
		// The cursor is clamped so the icon stays inside a 960 by 600 area: with a 64 pixel icon,
		// x stays in 32..928 and y in 32..568, so a cursor at x 5 is treated as 32.
		_pos.x = Mathf.Clamp( _pos.x, _half_w, 960f - _half_w );
		_pos.y = Mathf.Clamp( _pos.y, _half_h, 600f - _half_h );
		Vector3 _src_pos = GetTopLeft();
		// The position is made relative to this window's top-left, and the half size is later
		// subtracted so the cursor sits at the icon's centre.
		Vector3 _anc_pos = _pos - _src_pos;
		WndBase _wnd = MgrWnd.Find( ID_WND_MOVE );
		if( _wnd != null )
		{
			// Once the icon exists it is only moved, so the sound and window creation happen only
			// on the first frame of a drag.
			_wnd.SetPos( new Vector2( _anc_pos.x - _half_w, _anc_pos.y - _half_h ) );
		}
		else
		{
			if( MgrGVSE.IsPlay( E_SE.SWIPE ) == false )
			{
				MgrGVSE.Play( E_SE.SWIPE );
			}
			
			m_bInvalidateInfo = true;
			
			// The outer window is an empty frame holding the position.
			InfoWnd _info = new InfoWnd(
				ID_WND_MOVE,
				MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL,
				(int)(_anc_pos.x - _half_w), (int)(_anc_pos.y - _half_h),
				_w, _h,
				this
			);
			// A GVChildShipIconMove sub-UI is then parented to this frame with the capture payload
			// as PARAM and a 78 by 78 area, the icon plus 14 pixels.
			_wnd = MgrWnd.CreateWindow<WndBase>( _info );
			
			 // 描画キャプチャ.
			MgrWnd.CreateSubUI<GVChildShipIconMove>(
				new InfoWnd(
					ID_WND_MOVE_CHILD,
					0, 0,
					_w, _h,
					_wnd
				)
				{
					PARAM = MgrWnd.CAPTURE_PARAM,
					PARAM_SUBUI = new WndParamSubUI(
						(int)(_anc_pos.x - _half_w), (int)(_anc_pos.y - _half_h),
						_w + 14, _h + 14,
						this, false
					)
				},
				2
			);
		}
	}
	
	
	/// <summary>
	/// 子ウィンドウ更新.
	/// </summary>
	protected void UpdateChild()
	{
		// Called after the SHIP_MOVE response; a list that is not open is skipped.
		GVChildManageShip _child = MgrWnd.Find<GVChildManageShip>( ID_WND_COMMISSION_LIST );
		if( _child != null )
		{
			_child.Reflesh();
		}
		
		_child = MgrWnd.Find<GVChildManageShip>( ID_WND_RESERVE_LIST );
		if( _child != null )
		{
			_child.Reflesh();
		}
	}
	
	
	/// <summary>
	/// ボタン状態を更新.
	/// </summary>
	protected void UpdateBtn()
	{
		// The button is enabled if either list has at least one change and disabled when both are
		// empty; nothing happens if the button is absent.
		bool _ready_change = false;
		
		GVChildManageShip _child = MgrWnd.Find<GVChildManageShip>( ID_WND_COMMISSION_LIST );
		if( _child != null )
		{
			List<S_INFO_UID> _temp_list = _child.GetChangeList();
			if( _temp_list.Count > 0 )
			{
				_ready_change = true;
			}
		}
		
		_child = MgrWnd.Find<GVChildManageShip>( ID_WND_RESERVE_LIST );
		if( _child != null )
		{
			List<S_INFO_UID> _temp_list = _child.GetChangeList();
			if( _temp_list.Count > 0 )
			{
				_ready_change = true;
			}
		}
		
		GVWndComBtn _btn = MgrWnd.Find<GVWndComBtn>( ID_BTN_DECIDE );
		if( _btn == null )
		{
			return;
		}
		_btn.SetEnable( _ready_change );
	}
	
	
	/// <summary>
	/// ボタン用関数(決定).
	/// </summary>
	protected bool FUNC_BTN_DECIDE( int _type, object _param )
	{
		// Only a COMMAND press opens the confirmation; the move itself is sent from CB_CONFIRM_Y.
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			string _mes = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPDOCK_06 );
			GVWndYesNo.Create(
				new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, _mes, DefsCol.UI ),
				CB_CONFIRM_Y
			);
			return true;
		}
		return false;
	}
	
	
	/// <summary>
	/// ドックリスト用関数.
	/// </summary>
	protected bool FUNC_LIST( int _type, object _param )
	{
		if( _type == (int)E_COM.UPDATE )
		{
			UpdateBtn();
			return true;
		}
		return false;
	}
	
	
	/// <summary>
	/// 決定処理.
	/// </summary>
	protected void CB_CONFIRM_Y( object _param )
	{
		// Each array stays null when its list is missing or unchanged, so two commission changes
		// and none in reserve send COMMISSION of length 2 and RESERVE null.
		S_SEND_SHIP_MOVE_DATA _send = new S_SEND_SHIP_MOVE_DATA();
		
		// ドック配列.
		GVChildManageShip _child = MgrWnd.Find<GVChildManageShip>( ID_WND_COMMISSION_LIST );
		if( _child != null )
		{
			List<S_INFO_UID> _temp_list = _child.GetChangeList();
			if( _temp_list.Count != 0 )
			{
				_send.COMMISSION = new System.UInt64[ _temp_list.Count ];
				int _idx = 0;
				foreach( S_INFO_UID _temp in _temp_list )
				{
					_send.COMMISSION[ _idx ++ ] = _temp.ID;
				}
			}
		}
		
		// ドック配列.
		_child = MgrWnd.Find<GVChildManageShip>( ID_WND_RESERVE_LIST );
		if( _child != null )
		{
			List<S_INFO_UID> _temp_list = _child.GetChangeList();
			if( _temp_list.Count != 0 )
			{
				_send.RESERVE = new System.UInt64[ _temp_list.Count ];
				int _idx = 0;
				foreach( S_INFO_UID _temp in _temp_list )
				{
					_send.RESERVE[ _idx ++ ] = _temp.ID;
				}
			}
		}
		
		if( _send.COMMISSION == null && _send.RESERVE == null )
		{
			// 送るものが無い.
			return;
		}
		
		MgrGVProtcol.Send( E_PROTO.SHIP_MOVE, _send );
	}
	
	
	/// <summary>
	/// 艦移動通信コールバック：応答　[E_PROTO.SHIP_MOVE]
	/// </summary>
	/// <param name="_proto">プロトコル</param>
	/// <param name="_param">JSON文字列や変換済みデータ</param>
	/// <returns>実行判定</returns>
	protected bool CB_SHIP_MOVE_S( E_PROTO _proto, object _param )
	{
		// The fleet and ship list data are replaced first so that the refreshed lists read the new
		// player data.
		S_RECV_SHIP_MOVE_DATA _recv_data = _param as S_RECV_SHIP_MOVE_DATA;
		
		MgrGVPlayer.FLEET.Init( _recv_data.GET_FLEET() );
		MgrGVPlayer.SHIP_LIST.Init( _recv_data.GET_SHIP() );
		
		UpdateChild();
		
		return true;
	}
}
