using UnityEngine;

/// <summary>
/// 陣営・将官子ウィンドウ.
/// </summary>
public class GVChildHomebaseConquestOfficer : ChildBase 
{
	// ------------------------------------------------------------
	// public enum

	// ------------------------------------------------------------
	// public static

	// ------------------------------------------------------------
	// public メソッド

	// ------------------------------------------------------------
	// public 変数

	// ------------------------------------------------------------
	// private static

	private const int AP_X = 14;
	/// <summary>
	/// The three power panels sit side by side, each POWER_W wide: AP at x 14, BP at 154, CP at
	/// 294. The last one ends at 434, inside the 448 width from CalcWidth.
	/// </summary>
	private const int AP_Y = 7;
	private const int POWER_W = 140;
	private const int POWER_H = 40;


	private const int BP_X = AP_X + POWER_W;
	private const int BP_Y = 7;

	private const int CP_X = BP_X + POWER_W;
	private const int CP_Y = 7;

	private const int ICON_X = 10;
	private const int ICON_Y = 8;
	private const int POWER_NUM_X = 130;
	private const int POWER_NUM_Y = 11;

	private const int OFFICER_X = 15;
	private const int OFFICER_Y = 52;

	private const int OFFICER_W = 80;
	private const int OFFICER_H = 80;

	/// <summary>
	/// Window IDs are taken per instance when the object is built, so each instance finds only its
	/// own grid and labels.
	/// </summary>
	int ID_CHILD_GRID				= MgrWnd.GetNewWindowID();
	int ID_LBL_AP					= MgrWnd.GetNewWindowID();
	int ID_LBL_CP					= MgrWnd.GetNewWindowID();
	int ID_LBL_BP					= MgrWnd.GetNewWindowID();

	// ------------------------------------------------------------
	// private メソッド

	// ------------------------------------------------------------
	// public メソッド

	// ------------------------------------------------------------
	// override

	public GVChildHomebaseConquestOfficer() : base() {}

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
		MakeParts();

		RegCommand(ID_CHILD_GRID, new CmdTable(FUNC_CHILD_GRID));

		base.OnCreate();
	}

	/// <summary>
	/// Calcs the width.
	/// </summary>
	/// <returns>The width.</returns>
	public static int CalcWidth()
	{
		return 448;
	}

	/// <summary>
	/// Calcs the height.
	/// </summary>
	/// <returns>The height.</returns>
	public static int CalcHeight()
	{
		return 143;
	}

	/// <summary>
	/// Rebuild this instance.
	/// </summary>
	public override void Rebuild()
	{
		// The grid is refreshed before the totals are redrawn. UpdatePower sums the same parameter
		// list that the grid shows.
		MakePartsOfficer();
		UpdatePower();
		base.Rebuild();
	}

	/// <summary>
	/// Refresh the specified rParam.
	/// </summary>
	/// <param name="rParam">R parameter.</param>
	public void Refresh( GVSPGridOfficer rParam )
	{
		// This only stores the list and marks the window invalid. The grid and labels change on
		// the next Rebuild.
		m_infoInit.PARAM	= rParam;

		m_bInvalidate		= true;
	}

	//---------------------------------
	// make parts

	/// <summary>
	/// Makes the parts.
	/// </summary>
	protected void MakeParts()
	{
		InfoWnd info = new InfoWnd( MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD, 0, 0, CalcWidth(), CalcHeight(), this );
		WndBase wndBack = MgrWnd.CreateWindow<WndBase>( info );

		MakePartsPower( wndBack );
		MakePartsOfficer();
	}

	/// <summary>
	/// Makes the parts power.
	/// </summary>
	/// <param name="wndParent">Window parent.</param>
	protected void MakePartsPower( WndBase wndParent )
	{
		MakePartsPower( wndParent, AP_X, AP_Y, E_OFFICER_POW_KIND.AP );
		MakePartsPower( wndParent, BP_X, BP_Y, E_OFFICER_POW_KIND.BP );
		MakePartsPower( wndParent, CP_X, CP_Y, E_OFFICER_POW_KIND.CP );
	}

	/// <summary>
	/// Makes the parts power.
	/// </summary>
	/// <param name="wndParent">Window parent.</param>
	/// <param name="_nX">N x.</param>
	/// <param name="_nY">N y.</param>
	/// <param name="_ePow">E pow.</param>
	protected void MakePartsPower( WndBase wndParent, int _nX, int _nY, E_OFFICER_POW_KIND _ePow )
	{
		int id			= 0;
		int spr			= 0;
		Color col		= DefsCol.UI;
		switch( _ePow )
		{
		case E_OFFICER_POW_KIND.AP:
			id			= ID_LBL_AP;
			spr			= (int)E_SYS_ICON.GEN_ADV;
			col			= DefsCol.AP;
			break;
		case E_OFFICER_POW_KIND.BP:
			id			= ID_LBL_BP;
			spr			= (int)E_SYS_ICON.GEN_BTL;
			col			= DefsCol.BP;
			break;
		case E_OFFICER_POW_KIND.CP:
			id			= ID_LBL_CP;
			spr			= (int)E_SYS_ICON.GEN_TRD;
			col			= DefsCol.CP;
			break;
		default:
			Debug.LogError( "Add case : " + _ePow );
			break;
		}

		// 背景
		InfoWnd infoColor	= new InfoWnd( MgrWnd.GetNewWindowID( ), MgrWnd.Inst.ATLAS, MgrWnd.PATH_FUDDATION, _nX, _nY, POWER_W, POWER_H, wndParent );
		WndBase wnd			= MgrWnd.CreateWindow<WndColNull>( infoColor );
		wnd.SetColor( col );

		// アイコン
		IWIconSpr_SP iconSpr	= new IWIconSpr_SP( spr, ICON_X, ICON_Y + 0, wnd );
		MgrWnd.CreateSpr( iconSpr );

		// A label first shows the saved total. UpdatePower later replaces it with the sum for the
		// selected officers.
		int iPow			= MgrGVPlayer.HOMEBASE.GetConquestTotalPower( _ePow );
		string str			= Util.PowVal( iPow );

		// テキスト
		InfoWndLbl info		= new InfoWndLbl( id, str, DefsCol.UI, POWER_NUM_X, POWER_NUM_Y, MgrSystem.FS_W16, wnd, MgrWnd.E_INNER_PIVOT.RIGHT );
		MgrWnd.CreateLbl( info );
	}

	/// <summary>
	/// Updates the power.
	/// </summary>
	protected void UpdatePower()
	{
		UpdatePower( E_OFFICER_POW_KIND.AP );
		UpdatePower( E_OFFICER_POW_KIND.BP );
		UpdatePower( E_OFFICER_POW_KIND.CP );
	}

	/// <summary>
	/// Updates the power.
	/// </summary>
	/// <param name="_ePow">E pow.</param>
	protected void UpdatePower( E_OFFICER_POW_KIND _ePow )
	{
		int id			= 0;
		switch( _ePow )
		{
		case E_OFFICER_POW_KIND.AP:
			id			= ID_LBL_AP;
			break;
		case E_OFFICER_POW_KIND.BP:
			id			= ID_LBL_BP;
			break;
		case E_OFFICER_POW_KIND.CP:
			id			= ID_LBL_CP;
			break;
		default:
			Debug.LogError( "Add case : " + _ePow );
			break;
		}

		int pow			= MgrGVPlayer.HOMEBASE.GetConquestTotalPower( _ePow );
		int powEquip		= CalcNowPower( _ePow );
		// sub is the selected sum minus the saved total. For example, saved 1200 and selected 1350
		// gives +150 and blue; selected 1000 gives -200 and red. Equal values keep the UI color,
		// and the text always shows the selected sum.
		int sub			= powEquip - pow;
		WndLbl wnd		= MgrWnd.Find<WndLbl>( id );
		// If the label has not been made yet, nothing is changed.
		if( wnd == null ) { return; }
		Color col		= DefsCol.UI;
		if( sub != 0 )
		{
			col			= (sub > 0 ) ? DefsCol.UI_BLUE : DefsCol.UI_RED;
			wnd.SetColor( col );
			wnd.SetText( powEquip + "" );
		}
		else
		{
			wnd.SetColor( col );
			wnd.SetText( powEquip + "" );
		}
	}

	/// <summary>
	/// Makes the parts officer.
	/// </summary>
	protected void MakePartsOfficer()
	{
		GVSPGridOfficer infoInit	= GetParam<GVSPGridOfficer>( );
		// Without a parameter no grid is made, and CalcNowPower returns 0 in that case.
		if( infoInit == null ) { return; }

		GVChildGridOfficer wnd			= MgrWnd.Find<GVChildGridOfficer>( ID_CHILD_GRID );
		// The grid is created once and after that only refreshed, so ID_CHILD_GRID keeps pointing
		// at the same window across rebuilds.
		if( wnd == null )
		{
			int flag					= 2097156;
			int width					= GVChildGridOfficer.CalcWidth( infoInit.COL_SHOW, infoInit.ROW_SHOW, infoInit.ROW_MAX, flag );
			int height					= GVChildGridOfficer.CalcHeight( infoInit.ROW_SHOW, infoInit.COL_SHOW, infoInit.COL_MAX, flag );
			InfoWnd info				= new InfoWnd( ID_CHILD_GRID, OFFICER_X, OFFICER_Y, width, height, this ) { PARAM = infoInit };
			wnd							= MgrWnd.CreateWindow<GVChildGridOfficer>( info );
		}
		else
		{
			wnd.Refresh( infoInit.PARAM );
		}
	}

	// ---------------------------------
	// tool

	/// <summary>
	/// Calculates the now power.
	/// </summary>
	/// <returns>The now power.</returns>
	/// <param name="_ePow">E pow.</param>
	protected int CalcNowPower( E_OFFICER_POW_KIND _ePow )
	{
		GVSPGridOfficer infoInit	= GetParam<GVSPGridOfficer>( );
		if( infoInit == null ) { return 0; }
		int pow				= 0;
		// Officers whose UID is not found in the card list add nothing. An empty list gives 0.
		foreach( GVSPItemOfficer item in infoInit.PARAM )
		{
			S_INFO_CARD rInfoCard	= MgrGVPlayer.CARD_LIST.FindAll( item.UID );
			if( rInfoCard == null ) continue;

			pow						+= rInfoCard.GetPower( _ePow );
		}
		return pow;
	}

	// ---------------------------------
	// command

	/// <summary>
	/// Funcs the child grid.
	/// </summary>
	/// <returns><c>true</c>, if child grid was funced, <c>false</c> otherwise.</returns>
	/// <param name="_type">Type.</param>
	/// <param name="_param">Parameter.</param>
	protected bool FUNC_CHILD_GRID( int _type, object _param )
	{
		// Every grid command is passed on to the parent unchanged, under this window's ID.
		PostCommand( ID, _type, _param );
		return true;
	}

	// 遠征に出せるオフィサーの最大数 (OFFICER_UID1～5)
	public const int MAX_CONQUEST = 5;
}
