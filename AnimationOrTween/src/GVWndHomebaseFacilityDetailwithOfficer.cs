/*
 * Shows one facility's details as a two-page window, a detail page and an officer page toggled by
 * left and right buttons, on top of the base class's action handling. OnCreate reads the facility
 * info parameter, sets m_eType, creates the detail child, the page buttons and the action buttons
 * that suit the facility's status, then lets the base class register its handlers. The officer
 * page is created on the first page turn and afterwards only shown or hidden, and turns are
 * refused while either page is tweening. When the detail child reports code 23 after the build end
 * time, the cancel button is replaced by the confirm button.
 */
using UnityEngine;


/// <summary>
/// 基地施設詳細ウィンドウ(基地司令部情報付き)
/// </summary>
public class GVWndHomebaseFacilityDetailwithOfficer : GVWndHomebaseFacilityDetailBase {

	private int ID_BTN_L 						= MgrWnd.GetNewWindowID();
	private int ID_BTN_R 						= MgrWnd.GetNewWindowID();

	/// <summary>
	/// MgrWnd.Find on these IDs tells whether a page exists yet.
	/// </summary>
	private int ID_CHILD_FACILITY_DETAIL 		= MgrWnd.GetNewWindowID();
	private int ID_CHILD_FACILITY_OFFICER 		= MgrWnd.GetNewWindowID();

	#region UNITY Method
	
	private void Start()
	{
		base.Start();
	}
	
	private void Update()
	{
		base.Update();
	}
	
	public override void OnCreate()
	{
		GVSPItemHomebaseFacilityInfo param = GetParam<GVSPItemHomebaseFacilityInfo>();
		// With no parameter or an INVALID facility type only the base setup runs: close button and
		// handlers exist, but no pages or action buttons.
		if( param == null )
		{
			base.OnCreate();
			return;
		}
		
		m_eType = param.FACILITY_TYPE;
		if( m_eType == E_HOMEBASE_FACILITY_TYPE.INVALID )
		{
			base.OnCreate();
			return;
		}
		
		// 施設詳細ウィンドウ生成
		MgrWnd.CreateWindow<GVChildHomebaseFacilityDetailSP>(
			new InfoWnd(
				ID_CHILD_FACILITY_DETAIL, 
				0,
				0, 
				GVChildHomebaseFacilityDetailSP.CalcWidth(), 
				GVChildHomebaseFacilityDetailSP.CalcHeight(), this ){ 
					PARAM = param } );

		// ボタンの描画
		{
			int W 		= 152;
			int X 		= 75;
			int Y		= 15;
			IWBtnBtn param_btn = new IWBtnBtn(ID_BTN_L, X, Y, W, this);
			WndBase 	wnd = MgrWnd.CreateBtn(param_btn);
			wnd.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, new Vector2( 1.2f, 1.2f ), 1.0f );
		}
		
		{
			int W 		= 152;
			int X 		= 547;
			IWBtnBtn param_btn = new IWBtnBtn(ID_BTN_R, 73, X, W, this);
			WndBase 	wnd = MgrWnd.CreateBtn(param_btn);
			wnd.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, new Vector2( 1.2f, 1.2f ), 1.0f );
		}
		
		// Buttons follow the status captured at creation; in this class only FUNC_CHILD_DETAIL
		// changes it later, from BUILDING to NEED_UPDATE.
		MakeButtonsFacility( param.FACILITY_STATUS );
		
		// Left and right share one handler; each press toggles between the two pages, so direction
		// does not matter.
		RegCommand( ID_BTN_L, FUNC_BTN_CHANGE_PAGE );
		RegCommand( ID_BTN_R, FUNC_BTN_CHANGE_PAGE );
		
		// Both child pages are wired to their handlers.
		RegCommand( ID_CHILD_FACILITY_OFFICER, FUNC_OFFICER_INFO );
		RegCommand( ID_CHILD_FACILITY_DETAIL, FUNC_CHILD_DETAIL );

		base.OnCreate();
	}

	#endregion

	/// <summary>
	/// ウィンドウサイズ計算 X
	/// </summary>
	public static new int CalcWidth()
	{
        return 605;
	}
	/// <summary>
	/// ウィンドウサイズ計算 Y
	/// </summary>
	public static new int CalcHeight()
	{
		return 450;
	}
	
	#region SUB

	const int BTN_X_1 = 134;
	const int BTN_X_2 = 312;
	const int BTN_Y   = 394;

	/// <summary>
	/// 施設ボタンの生成
	/// </summary>
	protected void MakeButtonsFacility(GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS eStatus)
	{
		// BUILDING gets cancel, READY gets destroy and upgrade, NEED_UPDATE gets confirm, and any
		// other status gets no action button. Cancel, upgrade and confirm share the BTN_X_2 slot
		// because one status never shows two of them.
		if(eStatus == GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.BUILDING)
		{
			{
				string mes = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_EXTEND_STOP );
				GVWndComBtn.CreateFunc(
					new InfoWnd(
						ID_BTN_FACILITY_UPGRADE_CANCEL, 
							BTN_X_2,
							BTN_Y,
							0,
							0, this ){ PARAM = new GVWPComBtn(
								E_SYS_BTN.GENERIC_SQU, mes )});
			}
		}
		else if(eStatus == GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.READY)
		{
			{
				// 廃棄ボタン
				string mes = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_LV_DOWN );
				GVWndComBtn.CreateFunc(
					new InfoWnd(
						ID_BTN_FACILITY_DESTROY, 
						BTN_X_1,
						BTN_Y,
						0,
						0, this ){ PARAM = new GVWPComBtn(
							E_SYS_BTN.GENERIC_SQU, mes )});
			}
			
			{
				// 拡張ボタン
				string mes = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_DO_EXTEND );
				GVWndComBtn wnd = GVWndComBtn.CreateFunc(
					new InfoWnd(
						ID_BTN_FACILITY_UPGRADE, 
						BTN_X_2,
						BTN_Y,
						0,
						0, this ){ PARAM = new GVWPComBtn(
							E_SYS_BTN.GENERIC_SQU, mes )});
				
				// The upgrade button is always created for READY, but disabled when the base
				// class's level, cost or item checks fail.
				wnd.SetEnable( IsEnableExecButton_Facility(), true );
			}
		}
		else if(eStatus == GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.NEED_UPDATE)
		{
			{
				string mes = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_CONFIRM );
				GVWndComBtn.CreateFunc( new InfoWnd(ID_BTN_UPDATE, BTN_X_2, BTN_Y, 0, 0, this )
				{ PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, mes )});
			}
		}
	}
	/// <summary>
	/// オフィサー情報からの命令
	/// </summary>
	protected bool FUNC_OFFICER_INFO(int _type, object _param)
	{
		
		if( _type == 24 )
		{
			// この施設に対応するオフィサータイプを設定
			E_HOMEBASE_OFFICER_TYPE eType = MgrGVPlayer.HOMEBASE.GetHomebaseOffcierTypeByFacility(m_eType);
			// The facility type is mapped to its officer type and reposted under this window's ID
			// with the same code 24.
			PostCommand(ID, 24, (int)eType );
			return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// 施設詳細ウィンドウからの命令
	/// </summary>
	protected bool FUNC_CHILD_DETAIL(int _type, object _param)
	{
		if( _type == 23 )
		{
			// 終了時刻を越えている場合には、確認ボタンにする
			GVSPItemHomebaseFacilityInfo param = GetParam<GVSPItemHomebaseFacilityInfo>();
			if( param == null )
				return false;
			
			if( param.FACILITY_STATUS != GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.BUILDING )
				return false;

			// DateTime.Parse reads the text in the current culture and throws FormatException on a
			// string it cannot parse.
			System.DateTime END_DATE =  System.DateTime.Parse(param.UPDATE_END_DATE);
			if( END_DATE < MgrGVPlayer.SYSTEM.SERVER_TIME)
			{
				// The status is changed on the parameter object itself, so a later call stops at
				// the BUILDING check and the confirm button is not created twice.
				param.FACILITY_STATUS = GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.NEED_UPDATE;
				MgrWnd.FindDestroy( ID_BTN_FACILITY_UPGRADE_CANCEL );
				
				{
					string mes = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_CONFIRM );
					GVWndComBtn.CreateFunc( new InfoWnd(ID_BTN_UPDATE, BTN_X_2, BTN_Y, 0, 0, this )
					{ PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, mes )});
				}
				return true;
			}
		}
		
		return false;
	}

	/// <summary>
	/// 拡張準備時はページ変更できないように
	/// </summary>
	protected bool IsChanging()
	{
		// A page that does not exist counts as idle; either page in an active tween blocks page
		// turns.
		WndBase wnd0 = MgrWnd.Find( ID_CHILD_FACILITY_DETAIL );
		WndBase wnd1 = MgrWnd.Find( ID_CHILD_FACILITY_OFFICER );
		if( wnd0 != null )
		{
			if( wnd0.IsActiveTween() )
			{
				return true;
			}
		}
		if( wnd1 != null )
		{
			if( wnd1.IsActiveTween() )
			{
				return true;
			}
		}
		
		return false;
	}
	
	/// <summary>
	/// ページ変更ボタン
	/// </summary>
	protected bool FUNC_BTN_CHANGE_PAGE(int _type, object _param)
	{
		switch(_type)
		{
			case 0:
			{
				if(IsChanging())
				{
				    return false;
				}
				
				WndBase wnd0 = MgrWnd.Find( ID_CHILD_FACILITY_DETAIL );
				WndBase wnd1 = MgrWnd.Find( ID_CHILD_FACILITY_OFFICER );
				
				// A visible detail page is hidden and the officer page shown, created on first use
				// with the same facility parameter. Otherwise the officer page is showing, since
				// it is created before the detail page is first hidden.
				if( wnd0.IsShow() )
				{
					wnd0.Hide();
					
					// オフィサーウィンドウがまだ生成されていない場合は生成する
					if( wnd1 == null )
					{
						InfoWnd param = new InfoWnd( ID_CHILD_FACILITY_OFFICER, 
							0, 0, GVChildHomebaseFacilityDetailSPOfficer.CalcWidth(), GVChildHomebaseFacilityDetailSPOfficer.CalcHeight(), this );
						GVSPItemHomebaseFacilityInfo info = GetParam<GVSPItemHomebaseFacilityInfo>();
						
						param.PARAM = info;
						// オフィサーウィンドウ生成
						MgrWnd.CreateWindow<GVChildHomebaseFacilityDetailSPOfficer>( param );
					}
					else
					{
						wnd1.Show();
					}
				}
				else
				{
					wnd0.Show();
					wnd1.Hide();
				}

				return true;
			}
		}
		return false;
	}
	#endregion
}
