using System;
using System.Collections.Generic;

/// <summary>
/// Wraps a GVChildGridOfficer grid and turns its selections into target or material decisions.
/// Which one depends on FLAG bits in the GVSPGridOfficer parameter.
/// </summary>
public class GVChildListKeyMapURBringUp : ChildBase
{
	/// <summary>
	/// Each instance takes its own window ID at field initialisation, so several of these panels
	/// can coexist without their grids clashing.
	/// </summary>
	private int ID_GRID_OFFICER		= MgrWnd.GetNewWindowID();

	public enum E_COM
	{
		/// <summary>
		/// Command codes start at 22, so they follow on from other command values instead of
		/// starting at zero.
		/// </summary>
		INVALID		= 22,
		DECIDE_TARGET,				//!< ターゲットを決定する。
		DECIDE_MATERIAL,			//!< 素材を決定する。
		CANCEL_TARGET,				//!< ターゲットをキャンセルする。
		CANCEL_MATERIAL,			//!< 素材をキャンセルする。
	}
	
	public enum E_MODE
	{
		SELECT_TARGET,				//!< ターゲットを選択するモード
		SELECT_MATERIAL,			//!< 素材を選択するモード
	}
	
    //===============================
    // Function
    //===============================
	/// @name 初期化
	//===============================
    public GVChildListKeyMapURBringUp() {}
	public void Start()
    {
		base.Start();
	}
	
	/// @name 過負荷
	//===============================
	public void Update()
    {
	    base.Update();
	}

	/// @name 生成時
	//===============================
	public override void OnCreate()
	{
		// 各種パラメータ
		// このアイテムリストに表示する情報
		GVSPGridOfficer PARAM = GetParam<GVSPGridOfficer>();

		// 項目リスト
		MgrWnd.CreateWindow<GVChildGridOfficer>(new InfoWnd( ID_GRID_OFFICER, 0, 0,
													   GVChildGridOfficer.CalcWidth( PARAM.COL_SHOW, PARAM.ROW_SHOW, PARAM.ROW_MAX, PARAM.FLAG ),
													   GVChildGridOfficer.CalcHeight( PARAM.ROW_SHOW, PARAM.COL_SHOW, PARAM.COL_MAX, PARAM.FLAG ),
													   this )
		{
	        PARAM = PARAM
		} );

		// Grid button events are routed to FUNC_BTN_GRID. This has to happen after the grid exists
		// under ID_GRID_OFFICER.
		RegCommand( ID_GRID_OFFICER, FUNC_BTN_GRID );

		base.OnCreate();
	}
	
	//===============================
	/// @name パラメータアイテム再設定
	/// @-
	//===============================
	public void Replace( GVSPGridOfficer rInParam )
	{
		// If the grid has not been created yet, the call does nothing, and m_infoInit keeps the
		// old parameter too.
		GVChildGridOfficer aoMembers = MgrWnd.Find( ID_GRID_OFFICER ) as GVChildGridOfficer;
		if( aoMembers != null )
		{
			aoMembers.Replace( rInParam );
			// 再生成用にデータの参照先を更新しておく
			m_infoInit.PARAM = rInParam;
		}
	}

	//===============================
	/// @name 選択中のUIDリストを取得
	/// @-
	//===============================
	public List<S_INFO_UID> GetSelectedList()
	{
		List<S_INFO_UID> result = new List<S_INFO_UID>();

		// Reads the CHECK flags from the parameter objects rather than from the grid widgets, so
		// it reflects whatever the grid wrote into them.
		GVSPGridOfficer param = GetParam<GVSPGridOfficer>();
		foreach( GVSPItemOfficer item in param.PARAM )
		{
			if( item.CHECK )
			{
				// Each result holds a new S_INFO_UID built from the item UID, in parameter order.
				// An empty list means nothing is checked.
				result.Add( new S_INFO_UID( item.UID ) );
			}
		}
		return result;
	}
	
	//===============================
	/// @name 幅の取得
	//===============================
	public static int CalcWidth()
	{
		// Fixed size matching GVWndCharaBring, for callers without a parameter object.
		return GVWndCharaBring.CalcWidth();
	}
	
	//===============================
	/// @name 高さ
	//===============================
	public static int CalcHeight( )
	{
		return GVWndCharaBring.CalcHeight();
	}

	public static int CalcWidth( GVSPGridOfficer param )
	{
		// Width depends on the column count and on ROW values, because the grid's own CalcWidth
		// takes them in that order.
		return GVChildGridOfficer.CalcWidth( param.COL_SHOW, param.ROW_SHOW, param.ROW_MAX, param.FLAG );
	}
	
	public static int CalcHeight( GVSPGridOfficer param )
	{
		return GVChildGridOfficer.CalcHeight( param.ROW_SHOW, param.COL_SHOW, param.COL_MAX, param.FLAG );
	}

	/// @name Get
	//===============================

	public float GetVScrollValue()
	{
		// Assumes the grid exists; Find returning null here throws.
		GVChildGridOfficer child = MgrWnd.Find( ID_GRID_OFFICER ) as GVChildGridOfficer;
		return child.GetVScrollValue();
	}

	/// @name Set
	//===============================
	public void SetVScrollValue( float fPos )
	{
		GVChildGridOfficer child = MgrWnd.Find( ID_GRID_OFFICER ) as GVChildGridOfficer;
		child.SetVScrollPos( fPos );
	}

	protected bool IsTarget()
	{
		return E_MODE.SELECT_TARGET == GetMode();
	}

	protected bool IsCheckBox()
	{
		GVSPGridOfficer param = GetParam<GVSPGridOfficer>();
		// Bit 256 of FLAG switches the grid to checkbox mode, and a null parameter counts as not
		// checkbox.
		if( param != null && ( param.FLAG & 256 ) > 0 )
		{
			return true;
		}

		return false;
	}

	protected E_MODE GetMode()
	{
		GVSPGridOfficer param = GetParam<GVSPGridOfficer>();
		if( param != null )
		{
			// Bit 4096 is checked before 8192, so when both are set the target mode wins. When
			// neither is set, the mode also falls back to target.
			if( 0 < ( param.FLAG & 4096 ) )
			{
				return E_MODE.SELECT_TARGET;
			}
			else if( 0 < ( param.FLAG & 8192 ) )
			{
				return E_MODE.SELECT_MATERIAL;
			}
		}
		return E_MODE.SELECT_TARGET;
	}

	// リストボタンクリック処理
	protected bool FUNC_BTN_GRID( int _type, object _param )
	{
		// Only the grid's selection is handled. Other event types return false so they can be handled
		// elsewhere.
		if( _type == (int)E_COMMAND_TYPE.GRID_SELECT )
		{
			// In checkbox mode the selection is still consumed (returns true), but no decide command
			// is posted.
			if( !IsCheckBox() )
			{
				E_COM eCom = IsTarget() ? E_COM.DECIDE_TARGET : E_COM.DECIDE_MATERIAL;
		        PostCommand( ID, (int)eCom, _param );
			}
		
		    return true;
		}
		
		
		return false;
	}

}
