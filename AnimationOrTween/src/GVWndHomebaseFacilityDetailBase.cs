/*
 * Provides the shared behaviour of a base facility detail window: it wires the close, update,
 * upgrade, upgrade-cancel and destroy buttons and the destroy-select dialog to handlers, and
 * checks whether an upgrade, base extension or relocation can be afforded. A press reaches a FUNC_
 * handler, which opens a yes/no dialog whose Yes callback, CB_ACTION_YES, sends a HOMEBASE_ACTION
 * request carrying the chosen action type and m_eType. OnCreate here creates only the close
 * button, so subclasses set m_eType and create the other buttons before calling it.
 */
using UnityEngine;


/// <summary>
/// 基地施設詳細ベースクラス
/// </summary>
public class GVWndHomebaseFacilityDetailBase : WndBase {
	
	/// <summary>
	/// Target facility, sent as the single sub type of each action request and passed to the
	/// destroy dialog; subclasses assign it, otherwise it keeps the enum's default value.
	/// </summary>
	protected E_HOMEBASE_FACILITY_TYPE m_eType;

	/// <summary>
	/// Each instance draws its own IDs from MgrWnd at construction; OnCreate binds handlers to
	/// these values through RegCommand.
	/// </summary>
	protected int ID_WND_DESTROY_SELECT 		= MgrWnd.GetNewWindowID();
	protected int ID_CHILD_DETAL				= MgrWnd.GetNewWindowID();
	
	// ボタンID
	protected int ID_BTN_CLOSE 					= MgrWnd.GetNewWindowID();
	protected int ID_BTN_UPDATE 				= MgrWnd.GetNewWindowID();
	protected int ID_BTN_FACILITY_UPGRADE		= MgrWnd.GetNewWindowID();
	protected int ID_BTN_FACILITY_DESTROY 		= MgrWnd.GetNewWindowID();
	protected int ID_BTN_FACILITY_UPGRADE_CANCEL= MgrWnd.GetNewWindowID();

    // コマンド定義
    public enum E_COM {
        /// <summary>
        /// CLOSE follows INVALID, so it takes the value 23.
        /// </summary>
        INVALID         = 22,                 // 内部用

        CLOSE,
    }

	#region UNITY Method

	private void Start()
	{
		base.Start();
	}
	
	private void Update()
	{
		base.Update();
	}

	/// <summary>
	/// Handlers are registered before base.OnCreate; subclasses call this at the end of their own
	/// OnCreate, so all six are registered whichever branch they take.
	/// </summary>
	public override void OnCreate()
	{
		const int BTN_X = 21;
		
		const int wnd_x = -24;

		{
			IWBtnBtnR param = new IWBtnBtnR(ID_BTN_CLOSE, BTN_X, wnd_x, -27,
				57, 60, this);
			MgrWnd.CreateBtn(param);
		}

		// コマンド番号登録
		RegCommand(ID_WND_DESTROY_SELECT,	FUNC_WND_DESTROY_SELECT);
		RegCommand(ID_BTN_CLOSE,			FUNC_BTN_CLOSE);
		RegCommand(ID_BTN_UPDATE,			FUNC_BTN_UPDATE);
		RegCommand(ID_BTN_FACILITY_UPGRADE, FUNC_BTN_FACILITY_UPGRADE);
		RegCommand(ID_BTN_FACILITY_DESTROY, FUNC_BTN_FACILITY_DESTROY);
		RegCommand(ID_BTN_FACILITY_UPGRADE_CANCEL, FUNC_BTN_FACILITY_UPGRADE_CANCEL);
		
		base.OnCreate();
	}

	#endregion

	#region VIRTUAL (OVER WRITE)

	/// <summary>
	/// ウィンドウサイズ計算 X
	/// </summary>
	public static int CalcWidth()
	{
        return 605;
	}
	/// <summary>
	/// ウィンドウサイズ計算 Y
	/// </summary>
	public static int CalcHeight()
	{
		return 450;
	}

	#endregion

	/// <summary>
	/// 施設用のボタンが実行可能かの判定
	/// </summary>
	protected bool IsEnableExecButton_Facility()
	{
		GVSPItemHomebaseFacilityInfo info = GetParam<GVSPItemHomebaseFacilityInfo>();
		// Level 10 or higher cannot upgrade (10 + 1 > 10), and a missing fixed-data row for the
		// next or current level also refuses it.
		if( info.FACILITY_LEVEL + 1 > 10 )
			return false;
		
		S_FIX_HOMEBASE_FACILITY next_data = MgrGVFix.GetArrayHomebaseFacility().GetHomebaseFacilityByTypeAndLv(
			info.FACILITY_TYPE, info.FACILITY_LEVEL + 1 );
		if( next_data == null )
			return false;
		
		S_FIX_HOMEBASE_FACILITY now_data = MgrGVFix.GetArrayHomebaseFacility().GetHomebaseFacilityByTypeAndLv(
			info.FACILITY_TYPE, info.FACILITY_LEVEL );
		if( now_data == null )
			return false;
		
		// 拡張後の建造費が上限を超えている場合実行不可
		int total_cost = next_data.COST - now_data.COST;
		if( total_cost > 0 )
		{
			if( MgrGVPlayer.HOMEBASE.COST + total_cost > MgrGVPlayer.HOMEBASE.TOTAL_MAX_COST )
				return false;
		}
		
		// 拡張に必要なアイテムを所持しているかのチェック
		for( int i = 0; i < next_data.NEED_CATEGORY.Length; i++ )
		{
			// NEED_CATEGORY, NEED_ITEM_ID and NEED_COUNT are read as parallel arrays by index;
			// INVALID slots are skipped and the first unpayable requirement fails the whole check.
			int type = next_data.NEED_CATEGORY[i];
			if( (E_REWARD_TYPE)type == E_REWARD_TYPE.INVALID )
				continue;
			
			E_REWARD_TYPE reward_type = (E_REWARD_TYPE)type;
			int item_id = next_data.NEED_ITEM_ID[i];
			int need_num = next_data.NEED_COUNT[i];
			if( ! MgrGVPlayer.HOMEBASE.CheckPayCost( reward_type, item_id, need_num ) )
			{
				return false;
			}
		}

		// ※Ver0.6.9 ドック5レベルは改造不可
		if( info.FACILITY_TYPE 	== E_HOMEBASE_FACILITY_TYPE.DOCK &&
            info.FACILITY_LEVEL >= 5 )
		{
			return false;
		}

		return true;
	}

	/// <summary>
	/// 基地用のボタンが実行可能かの判定
	/// </summary>
	protected bool IsEnableExecButton_Homebase()
	{
		// Base actions are allowed only while the base is idle (INVALID).
		E_HOMEBASE_STATUS status = (E_HOMEBASE_STATUS)MgrGVPlayer.HOMEBASE.STATE;
		if( status != E_HOMEBASE_STATUS.INVALID )
			return false;
		
		GVSPItemHomebaseFacilityInfo info = GetParam<GVSPItemHomebaseFacilityInfo>();
		// Extension is judged on the next base level's row, and unlike the facility check no cost
		// cap applies, only item requirements.
		S_FIX_HOMEBASE next_data = MgrGVFix.GetArrayHomebase().FindByLv( info.FACILITY_LEVEL + 1 );
		if( next_data == null )
			return false;
		
		// 拡張に必要なアイテムを所持しているかのチェック
		for( int i = 0; i < next_data.NEED_ITEM_CATEGORY.Length; i++ )
		{
			int type = next_data.NEED_ITEM_CATEGORY[i];
			if( (E_REWARD_TYPE)type == E_REWARD_TYPE.INVALID )
				continue;
		
			E_REWARD_TYPE reward_type 	= (E_REWARD_TYPE)type;
			int item_id 				= next_data.NEED_ITEM_ID[i];
			int need_num 				= next_data.NEED_ITEM_NUM[i];
			if( ! MgrGVPlayer.HOMEBASE.CheckPayCost( reward_type, item_id, need_num ) )
			{
				return false;
			}
		}
		
		return true;
	}

	/// <summary>
	/// 移住用のボタンが実行可能かの判定
	/// </summary>
	protected bool IsEnableExecButton_HomebaseRelocate()
	{
		GVSPItemHomebaseFacilityInfo info = GetParam<GVSPItemHomebaseFacilityInfo>();
		if( info == null )
			return false;

		// Relocation uses the current level's row, not the next, and reads the RELOCATE_ arrays
		// instead of the extension ones.
		S_FIX_HOMEBASE next_data = MgrGVFix.GetArrayHomebase().FindByLv( info.FACILITY_LEVEL );
		if( next_data == null )
			return false;
		
		// 移住に必要なアイテムを所持しているかのチェック
		for( int i = 0; i < next_data.RELOCATE_ITEM_CATEGORY.Length; i++ )
		{
			int type = next_data.RELOCATE_ITEM_CATEGORY[i];
			if( (E_REWARD_TYPE)type == E_REWARD_TYPE.INVALID )
				continue;

			E_REWARD_TYPE reward_type 	= (E_REWARD_TYPE)type;
			int item_id 				= next_data.RELOCATE_ITEM_ID[i];
			int need_num 				= next_data.RELOCATE_ITEM_NUM[i];
			if( ! MgrGVPlayer.HOMEBASE.CheckPayCost( reward_type, item_id, need_num ) )
			{
				return false;
			}
		}
		
		return true;
	}

	/// <summary>
	/// 施設の廃棄確認ダイアログを出す
	/// </summary>
	protected void CreateDestroySelectDialog()
	{
		// This lock is released in FUNC_WND_DESTROY_SELECT when the dialog reports result 23, 24
		// or 25.
		MgrWnd.LockAdd();

		int w 	= GVWndHomebaseFacilityDestroyConfirm.CalcWidth();
		int h 	= GVWndHomebaseFacilityDestroyConfirm.CalcHeight();
		// The dialog gets the facility type as PARAM; its commands come back to
		// FUNC_WND_DESTROY_SELECT, registered under this same ID.
		InfoWnd info = new InfoWnd( ID_WND_DESTROY_SELECT, 
			0, 0, 
			w, 
			h, this ){
				PARAM = (int)m_eType,
				ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND,
				PARAM_SUBUI = new WndParamSubUIC( DESTROY_SELECT_X, DESTROY_SELECT_Y, w, h ) };
		
		int UPPER_LAYER = 2;
		MgrWnd.CreateSubUI<GVWndHomebaseFacilityDestroyConfirm>( info, UPPER_LAYER );
	}
	
	
	#region ボタン処理

	const int DESTROY_SELECT_X = 0;
	const int DESTROY_SELECT_Y = 19;

	/// <summary>
	/// 施設廃棄ボタンの処理
	/// </summary>
	protected bool FUNC_BTN_FACILITY_DESTROY(int _type, object _param)
	{
		switch(_type)
		{
			case 0:
			{
				CreateDestroySelectDialog();
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// 施設廃棄確認ウィンドウの処理
	/// </summary>
	protected bool FUNC_WND_DESTROY_SELECT(int _type, object _param)
	{
		// Every handled result first closes the dialog and drops the lock; 23 then asks to confirm
		// a level-down, 24 a removal, and 25 only closes. The action type rides as the yes/no
		// parameter into CB_ACTION_YES.
		switch(_type)
		{
			case 23:
			{
				MgrWnd.LockDel();
				MgrWnd.FindDestroy( ID_WND_DESTROY_SELECT );
				
				string mes = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_DO_LV_DWN_YN );
				byte destroy_type = (byte)E_HOMEBASE_ACTION_TYPE.FACILITY_LV_DOWN;
				GVWndYesNo.Create( new WndParamYesNo(
					WndParamYesNo.E_TYPE.YN_MES, mes, DefsCol.UI, destroy_type ),
					(param) => CB_ACTION_YES(param),
					null, false, true );
		
				return true;
			}
			case 24:
			{
				MgrWnd.LockDel();
				MgrWnd.FindDestroy( ID_WND_DESTROY_SELECT );
				
				string mes = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_EQUIP_DESTORY_YN );
				byte destroy_type = (byte)E_HOMEBASE_ACTION_TYPE.FACILITY_REMOVE;
				GVWndYesNo.Create( new WndParamYesNo(
					WndParamYesNo.E_TYPE.YN_MES, mes, DefsCol.UI, destroy_type ),
					(param) => CB_ACTION_YES(param),
					null, false, true );
				
				return true;
			}
			case 25:
			{
				MgrWnd.LockDel();
				MgrWnd.FindDestroy( ID_WND_DESTROY_SELECT );
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// 施設拡張ボタンの処理
	/// </summary>
	protected bool FUNC_BTN_FACILITY_UPGRADE(int _type, object _param)
	{
		switch(_type)
		{
			case 0:
			{
				// While the base is extending or any facility is building, only an acknowledgement
				// with the empty CB_CONFIRM appears and nothing is sent; otherwise Yes sends
				// FACILITY_LV_UP.
				if( MgrGVPlayer.HOMEBASE.IsExtensionStatusHomebase() ||
				    MgrGVPlayer.HOMEBASE.IsExistBuildingFacility() )
				{
					//「すでに施設を拡張しています」
					string mes = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_ALREADY_BUILDING );
					GVWndYesNo.Create( new WndParamYesNo(
						WndParamYesNo.E_TYPE.CONFIRM_MES, mes, DefsCol.UI, _param ),
						CB_CONFIRM,
						null, false, true );
				}
				else
				{
					//「施設の拡張を行いますか」
					string mes = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_DO_EXTENDING_YN );
					byte destroy_type = (byte)E_HOMEBASE_ACTION_TYPE.FACILITY_LV_UP;
					GVWndYesNo.Create( new WndParamYesNo(
						WndParamYesNo.E_TYPE.YN_MES, mes, DefsCol.UI, destroy_type ),
						(param) => CB_ACTION_YES(param),
						null, false, true );
				}
				
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// 施設拡張キャンセルボタンの処理
	/// </summary>
	protected bool FUNC_BTN_FACILITY_UPGRADE_CANCEL(int _type, object _param)
	{
		switch(_type)
		{
			case 0:
			{
				//「施設拡張をキャンセルしますか」
				string mes = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_CANCEL_YN );
				byte cacel_type = (byte)E_HOMEBASE_ACTION_TYPE.FACILITY_LV_UP_CANCEL;
				GVWndYesNo.Create( new WndParamYesNo(
					WndParamYesNo.E_TYPE.YN_MES, mes, DefsCol.UI, cacel_type ),
					(param) => CB_ACTION_YES(param),
					null, false, true );
				
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// 施設廃棄ウィンドウ廃棄要求
	/// </summary>
	protected void CB_ACTION_YES( object _param )
	{
		S_SEND_HOMEBASE_ACTION_DATA data = new S_SEND_HOMEBASE_ACTION_DATA();
		// _param must be a boxed byte: unboxing a boxed int with (byte) throws
		// InvalidCastException, so every caller casts the action type to byte first.
		data.ACTION_TYPE = (byte)_param;
		data.ACTION_SUB_TYPE = new byte[1];
		data.ACTION_SUB_TYPE[0] = (byte)m_eType;		// 対象施設
		MgrGVProtcol.Send(E_PROTO.HOMEBASE_ACTION, data);
	}
	
	/// <summary>
	/// 施設更新ボタンの処理
	/// </summary>
	protected bool FUNC_BTN_UPDATE(int _type, object _param)
	{
		switch(_type)
		{
			case 0:
			{
				S_SEND_HOMEBASE_ACTION_DATA data = new S_SEND_HOMEBASE_ACTION_DATA();
				
				data.ACTION_TYPE = (byte)E_HOMEBASE_ACTION_TYPE.FACILITY_LIST_UPDATE;
				
				// 施設種別が無い時は、基地更新扱いで処理する
				GVSPItemHomebaseFacilityInfo info = GetParam<GVSPItemHomebaseFacilityInfo>();
				// Without a parameter, or for a real facility, FACILITY_LIST_UPDATE is sent; only
				// a parameter with an INVALID type switches it. No sub type is set either way.
				if( info != null )
				{
					if( info.FACILITY_TYPE == E_HOMEBASE_FACILITY_TYPE.INVALID )
					{
						data.ACTION_TYPE = (byte)E_HOMEBASE_ACTION_TYPE.EXTENSION_RESULT;
					}
				}
				
				MgrGVProtcol.Send(E_PROTO.HOMEBASE_ACTION, data);
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// 閉じるボタンの処理
	/// </summary>
	protected bool FUNC_BTN_CLOSE(int _type, object _param)
	{
		switch(_type)
		{
			case 0:
			{
				// Closing is not done here; the command is posted to this window's own ID with the
				// original parameter.
				PostCommand(ID, (int)E_COM.CLOSE, _param);
				return true;
			}
		}
		return false;
	}
	#endregion

	/// <summary>
	/// Callback for acknowledgement-only dialogs; it does nothing, so dismissing them changes no
	/// state.
	/// </summary>
	protected static void CB_CONFIRM( object _param )
	{
	}
}
