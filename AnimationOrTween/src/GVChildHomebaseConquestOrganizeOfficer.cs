using UnityEngine;

/// <summary>
/// 陣営・将官子ウィンドウ.
/// </summary>
public class GVChildHomebaseConquestOrganizeOfficer : ChildBase 
{
	// ------------------------------------------------------------
	// public enum

	public enum E_COM
	{
		/// <summary>
		/// Values are based on the ship window's INVALID, which is 22, so SORT is 23 and FILTER is
		/// 24.
		/// </summary>
		INVALID = (int)GVChildHomebaseConquestOrganizeShip.E_COM.INVALID,
		SORT = (int)GVChildHomebaseConquestOrganizeShip.E_COM.INVALID + 1,
		FILTER,
	}

	// ------------------------------------------------------------
	// public static

	// ------------------------------------------------------------
	// public メソッド

	// ------------------------------------------------------------
	// public 変数

	// ------------------------------------------------------------
	// private static

	private const int MAX_COL		= 2;
	private const int MAX_ROW		= 2;

	// ------------------------------------------------------------
	// private

	private int ID_COMBO_LINAGE		= MgrWnd.GetNewWindowID();
	private int ID_COMBO_SORT		= MgrWnd.GetNewWindowID();
	private int ID_CHILD_OFFICER	= MgrWnd.GetNewWindowID();

	// ------------------------------------------------------------
	// private メソッド

	// ------------------------------------------------------------
	// public メソッド

	// ------------------------------------------------------------
	// override

	public GVChildHomebaseConquestOrganizeOfficer() : base() {}

	void Start()
	{
		base.Start();
	}
		
	void Update()
	{
		base.Update();
	}

	/// <summary>
	/// Creates the.
	/// </summary>
	public override void OnCreate()
	{
		// The filter combo is at x 0 and 82 wide. The sort combo starts at 86 (a 4 px gap) and is
		// 162 wide. Both are 42 high, which is why MakeGrid places the grid at top 42.
		GVWndUtilCombo.CreateLinage( ID_COMBO_LINAGE, GVWndUtilCombo.LIST_DEFAULT_FILTER, MAX_COL, 0, this, 0, 82, 42 );
		GVWndUtilCombo.CreateConquestOrgnaizeSort( ID_COMBO_SORT, 82 + 4, 0, this, 0, 152 + 10, 42 );

		MakeGrid( );

		RegCommand( ID_COMBO_LINAGE, new CmdTable( FUNC_COMBO_FILTER ) );
		RegCommand( ID_COMBO_SORT, new CmdTable( FUNC_COMBO_SORT ) );

		RegCommand( ID_CHILD_OFFICER, new CmdTable( FUNC_CHILD_LIST_OFFICER ) );

		base.OnCreate();
	}

	/// <summary>
	/// Calcs the width.
	/// </summary>
	/// <returns>The width.</returns>
	public static int CalcWidth()
	{
		return 680;
	}

	/// <summary>
	/// Calcs the height.
	/// </summary>
	/// <returns>The height.</returns>
	public static int CalcHeight()
	{
		return 241;
	}

	/// <summary>
	/// Calcs the width.
	/// </summary>
	/// <returns>The width.</returns>
	/// <param name="param">Parameter.</param>
	public static int CalcWidth( GVSPGridOfficer param )
	{
		// Width takes the row counts and height takes the column counts, in the same argument
		// order used elsewhere for GVChildGridOfficer.
		return GVChildGridOfficer.CalcWidth( param.COL_SHOW, param.ROW_SHOW, param.ROW_MAX, param.FLAG );
	}

	/// <summary>
	/// Calcs the height.
	/// </summary>
	/// <returns>The height.</returns>
	/// <param name="param">Parameter.</param>
	public static int CalcHeight( GVSPGridOfficer param )
	{
		return GVChildGridOfficer.CalcHeight( param.ROW_SHOW, param.COL_SHOW, param.COL_MAX, param.FLAG );
	}

	/// <summary>
	/// Rebuild this instance.
	/// </summary>
	public override void Rebuild()
	{
		MakeGrid( );
		base.Rebuild();
	}

	/// <summary>
	/// Refresh the specified rParam.
	/// </summary>
	/// <param name="rParam">R parameter.</param>
	public void Refresh( GVSPGridOfficer rParam )
	{
		m_infoInit.PARAM	= rParam;

		m_bInvalidate		= true;
	}

	/// <summary>
	/// Makes the grid.
	/// </summary>
	protected void MakeGrid()
	{
		GVSPGridOfficer infoInit	= GetParam<GVSPGridOfficer>( );
		if( infoInit == null ) { return; }

		int left		= 0;
		// The grid starts just below the 42 px high combo row.
		int top			= 42;

		GVChildGridOfficer wnd			= MgrWnd.Find<GVChildGridOfficer>( ID_CHILD_OFFICER );
		if( wnd == null )
		{
			int flag					= infoInit.FLAG;
			// Size comes from the fixed 2 x 2 visible cells and 50, not from the parameter's
			// counts. Only FLAG is taken from the parameter.
			int width					= GVChildGridOfficer.CalcWidth( MAX_COL, MAX_ROW, 50, flag );
			int height					= GVChildGridOfficer.CalcHeight( MAX_ROW, MAX_COL, MAX_COL, flag );
			InfoWnd info				= new InfoWnd( ID_CHILD_OFFICER, left, top, width, height, this ) { PARAM = infoInit };
			wnd							= MgrWnd.CreateWindow<GVChildGridOfficer>( info );
		}
		else
		{
			// An existing grid is only refreshed, so its position and size stay as first created.
			wnd.Refresh( infoInit.PARAM );
		}
	}

	// ------------------------------------------------------------
	// command

	/// <summary>
	/// Funcs the combo filter.
	/// </summary>
	/// <returns><c>true</c>, if combo filter was funced, <c>false</c> otherwise.</returns>
	/// <param name="_type">Type.</param>
	/// <param name="_param">Parameter.</param>
	protected bool FUNC_COMBO_FILTER( int _type, object _param )
	{
		// Only type 15 is passed on, renamed as FILTER. Other types return false and are left to
		// other handlers.
		if( _type == 15 )	{ PostCommand( ID, (int)E_COM.FILTER, _param ); return true; }
		return false;
	}

	/// <summary>
	/// Funcs the combo sort.
	/// </summary>
	/// <returns><c>true</c>, if combo sort was funced, <c>false</c> otherwise.</returns>
	/// <param name="_type">Type.</param>
	/// <param name="_param">Parameter.</param>
	protected bool FUNC_COMBO_SORT( int _type, object _param )
	{
		// Same as the filter: only type 15 is passed on, renamed as SORT.
		if( _type == 15 )	{ PostCommand( ID, (int)E_COM.SORT, _param ); return true; }
		return false;
	}

	/// <summary>
	/// Funcs the child list officer.
	/// </summary>
	/// <returns><c>true</c>, if child list officer was funced, <c>false</c> otherwise.</returns>
	/// <param name="_type">Type.</param>
	/// <param name="_param">Parameter.</param>
	protected bool FUNC_CHILD_LIST_OFFICER( int _type, object _param )
	{
		// Grid commands go to the parent with their type unchanged.
		PostCommand( ID, _type, _param );	return true;
	}
}
