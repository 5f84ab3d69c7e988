/// <summary>
/// Builds a battle point button that shows a point icon, the points it uses and the attack value it
/// adds. MakeContents reads the row param and draws the button image and its children under a fixed
/// main window ID. SetSelectID compares the button's VALUE with the chosen value and passes SELECT
/// or NORMAL to SetButtonState. SetButtonState stores the new STATE in the param, destroys the main
/// window and calls MakeContents again, so a DISABLE button keeps its look because SetSelectID
/// returns before any rebuild.
/// </summary>
public class GVSelItemBtlPointBtn : SelItemBase
{
	private const int X_POS_POINT		= 16;
	private const int Y_POS_POINT		= 6;
	private const int X_POS_NUM 		= 48;
	private const int Y_POS_NUM 		= 16;
	
	private const int X_POS_VALUE		= 12;
	private const int Y_POS_VALUE		= 42;

	/// <summary>
	/// Taken once per instance, so every rebuild creates the main button window under the same ID
	/// that SetButtonState destroys.
	/// </summary>
	private int ID_WND_MAIN				= MgrWnd.GetNewWindowID();
	private int ID_ICON_PT				= MgrWnd.GetNewWindowID();
	
	public GVSelItemBtlPointBtn(){
		
	}
	
	public  void Start () {
		base.Start();
	}
	
	public  void Update () {
		base.Update();
	}
	
	public static int CalcWidth()
	{
		return 114;
	}
	
	public static int CalcHeight()
	{
		return 80;
	}
	
	/// <summary>
	/// Disabled buttons never change state; others show SELECT only when their VALUE matches.
	/// </summary>
	public void SetSelectID( int _nSelect ) {
		GVSPItemBtlPointBtn param = GetParam<GVSPItemBtlPointBtn>();
		
		if ( param.STATE == GVSPItemBtlPointBtn.E_BTN_STATE.DISABLE ){
			return;
		}
		
		// For example, buttons with VALUE 1, 2 and 3 given a selection of 2 leave only the second
		// one selected.
		if( param.VALUE == _nSelect ){
			
			SetButtonState(GVSPItemBtlPointBtn.E_BTN_STATE.SELECT);
		}else{
			
			SetButtonState(GVSPItemBtlPointBtn.E_BTN_STATE.NORMAL);
		}
	}

	protected override void MakeContents()
	{
		GVSPItemBtlPointBtn param = GetParam<GVSPItemBtlPointBtn>();

		int value = param.VALUE;

		SetParam ( param.ID );

		bool isDouble = param.ECONOMY;

		int fs = MgrSystem.FS_W14;

		// Disabled buttons use a different atlas as well as the inactive tint.
		int atlas = 23;
		if ( param.STATE == GVSPItemBtlPointBtn.E_BTN_STATE.DISABLE ) {
			atlas = 24;
		}

		InfoWnd button_image = new InfoWnd(
			                               ID_WND_MAIN,
										   MgrGVAtlas.AtlasBtn(atlas), MgrGVAtlas.PathBtn(atlas),
			                               0, 0,
			                               CalcWidth(), CalcHeight(),
			                               this
		                             );

		WndBase button_main = MgrWnd.CreateWindow<WndBase>(button_image);

		IWIconSpr iwPointSpr = new IWIconSpr( ID_ICON_PT, 283, X_POS_POINT, Y_POS_POINT, 36, 36, button_main );
		WndSprite point = MgrWnd.CreateSpr(iwPointSpr);
		// Both the image and the point icon get the inactive tint, so the whole disabled button
		// looks dimmed.
		if (param.STATE == GVSPItemBtlPointBtn.E_BTN_STATE.DISABLE) {
			button_main.SetColor(DefsCol.Get(E_COL.INACTIVE));
			point.SetColor(DefsCol.Get(E_COL.INACTIVE));
		}

		int nUsePoint = value;
		// Economy mode halves the displayed cost, rounding up, so 5 gives 3.
		if(isDouble) {
			// The cast to float matters: integer 5 / 2 would give 2 before rounding, so the shown
			// cost would round down instead of up.
			nUsePoint = UnityEngine.Mathf.CeilToInt( (float)nUsePoint / 2 );
		}

		string numStr = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_TAIEVENT_USEPOINT_COUNT , nUsePoint.ToString());
		InfoWndLbl iwNum = new InfoWndLbl( numStr, UnityEngine.Color.black, X_POS_NUM, Y_POS_NUM, fs, button_main );

		string valueStr = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_ATTACK);
		// Competition and match events use their own value table.
		if(param.EV_TYPE == E_EVENT_TYPE.COMPETITION || param.EV_TYPE == E_EVENT_TYPE.MATCH )
		{
			valueStr += MgrGVFix.GetMes(E_SYS_MES.Event_MSG_TAIEVENT_USEPOINT_COUNT, GetMatchUpValueStr( value ) );
		}
		else
		{
			valueStr += MgrGVFix.GetMes(E_SYS_MES.Event_MSG_TAIEVENT_USEPOINT_COUNT , GetUpValueStr(value) );
		}
		
		InfoWndLbl iwValue = new InfoWndLbl( valueStr, UnityEngine.Color.black, X_POS_VALUE, Y_POS_VALUE, fs, button_main );

		// Disabled buttons draw both labels as decorated labels with DefsCol.SYS and black, while
		// other states use plain labels.
		if ( param.STATE == GVSPItemBtlPointBtn.E_BTN_STATE.DISABLE ){
			iwNum.PARAM		= new GVWPDecoLbl( DefsCol.SYS, UnityEngine.Color.black);
			GVWndDecoLbl.CreateFunc( iwNum );
			iwValue.PARAM	= new GVWPDecoLbl( DefsCol.SYS, UnityEngine.Color.black);
			GVWndDecoLbl.CreateFunc( iwValue );
		} else {
			WndLbl.CreateFunc( iwNum );
			WndLbl.CreateFunc( iwValue );
		}
	}		

	/// <summary>
	/// Unlisted point levels log an error and add nothing after the base text.
	/// </summary>
	protected string GetUpValueStr( int nNum ) {
		switch(nNum)
		{
		// The int VALUE is matched against the battle point levels; for example, POINT_4 returns
		// "3.0", which goes into the usepoint message and is appended to the attack text.
		case (int)E_BATTLE_POINT_LEVEL.POINT_1: 
			return "0.5";
		case (int)E_BATTLE_POINT_LEVEL.POINT_2:
			return "1.0";
		case (int)E_BATTLE_POINT_LEVEL.POINT_3:
			return "2.0";
		case (int)E_BATTLE_POINT_LEVEL.POINT_4:
			return "3.0";
		case (int)E_BATTLE_POINT_LEVEL.POINT_6:
			return "5.0";
		default:
			UnityEngine.Debug.LogError( "critical_error!!" );
			break;
		}
		
		return string.Empty;
	}

	/// <summary>
	/// Returns the same string for each level as GetUpValueStr, so changing competition or match
	/// values means editing only this switch.
	/// </summary>
	protected string GetMatchUpValueStr( int nNum ) {
		switch(nNum)
		{
		case (int)E_BATTLE_POINT_LEVEL.POINT_1: 
			return "0.5";
		case (int)E_BATTLE_POINT_LEVEL.POINT_2:
			return "1.0";
		case (int)E_BATTLE_POINT_LEVEL.POINT_3:
			return "2.0";
		case (int)E_BATTLE_POINT_LEVEL.POINT_4:
			return "3.0";
		case (int)E_BATTLE_POINT_LEVEL.POINT_6:
			return "5.0";
		default:
			UnityEngine.Debug.LogError( "critical_error!!" );
			break;
		}
		
		return string.Empty;
	}

	/// <summary>
	/// Rebuilds only when the state really changes, so repeated SetSelectID calls with the same
	/// selection leave the windows untouched.
	/// </summary>
	protected void SetButtonState( GVSPItemBtlPointBtn.E_BTN_STATE _eState ) {
		GVSPItemBtlPointBtn param = GetParam<GVSPItemBtlPointBtn>();
		
		//状態が同じだったら作り直ししない
		if( param.STATE == _eState ){
			return;
		}

		//作り直し
		param.STATE		= _eState;
		// The changed param is written back so MakeContents reads the new state.
		m_infoInit.PARAM	= param;
		
		// The main window is destroyed before rebuilding so its ID is free again.
		MgrWnd.FindDestroy(ID_WND_MAIN);
		
		// MakeContents redraws from the updated param and reuses ID_WND_MAIN and ID_ICON_PT for
		// the new windows.
		MakeContents();
	}
}
