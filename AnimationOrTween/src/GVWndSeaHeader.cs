/// <summary>
/// Builds a 400 by 82 header for a sea event showing the day, the place name, and food as an icon,
/// a bar and a text value. MakeParts reads S_INFO_EVENT_FIELD from the window parameter and looks
/// up the sea for the log's start map ID. If that lookup fails, it returns before drawing anything.
/// The place name is the sea name unless the player's event list reports a battle or match event,
/// in which case the event name is shown.
/// </summary>
public class GVWndSeaHeader : WndBase
{
	private const int X_DAY					= 52;		//   日数X座標.
	private const int X_AREA				= 150;		//   地域X座標.
	private const int X_FOOD				= 45;		//   食料X座標.
	private const int X_FOOD_BAR			= 84;		//   FoodBarX座標.
	private const int X_FOOD_VAL			= 198;		//   FoodX座標.
	private const int Y_DAY					= 12;		//   日数Y座標.
	private const int Y_AREA				= 12;		//   地域Y座標.
	private const int Y_FOOD				= 38;		//   食料Y座標.
	private const int Y_FOOD_BAR			= 44;		//   FoodBarY座標.
	private const int Y_FOOD_VAL			= 40;		//   FoodY座標.
	private const int W_FOOD_BAR			= 114;		//   FoodBar幅座標.
	private const int H_FOOD_BAR			= 14;		//   FoodBar高さ座標.

	public GVWndSeaHeader()
		 : base()
	{
	}

	// 初期化.
	public new void Start()
	{
		base.Start();
	}
	
	// 更新.
	public new void Update()
	{
		base.Update();
	}
	
	public override void OnCreate()
	{
		this.MakeParts();
		
		base.OnCreate();
	}

	public static int CalcWidth(){
		return 400;
	}

	public static int CalcHeight(){
		return 82;
	}

	protected void MakeParts()
	{
		S_INFO_EVENT_FIELD param = this.GetParam<S_INFO_EVENT_FIELD>();

		// Fix.
		int seamap_id = param.LOG.SEAMAP_START_ID;
		S_FIX_SEA fixSea = MgrGVFix.FindDataSea( seamap_id );
		if( fixSea == null ) return ;

		// 日数.
		IWIconSpr icon = new IWIconSpr( X_DAY, 0, 0, this );
		MgrWnd.CreateSpr( icon );
		// The day number is passed into a system message template instead of being joined to text
		// here.
		string buf1 = MgrGVFix.GetMes( E_SYS_MES.Move_MSG_DIARY_DATE, param.LOG.DAY.ToString() );
		InfoWndLbl lbl01 = new InfoWndLbl( buf1, DefsCol.SYS, X_DAY, 16, MgrSystem.FS_W14, this );

		lbl01.PARAM = new GVWPDecoLbl( DefsCol.SYS, DefsCol.UI );
		GVWndDecoLbl.CreateFunc( lbl01 );
		MgrWnd.CreateLbl( lbl01 );

		// 地域.
		string placeName = fixSea.NAME;
		// 条件付き演算子のため３項演算子にしない
		if( MgrGVPlayer.EVENT_LIST.IsBattleEvent() || MgrGVPlayer.EVENT_LIST.IsMatchEvent() ) {
			placeName = MgrGVPlayer.EVENT_LIST.GetEventName();
		}

		GVWndDecoLbl.CreateFunc( new InfoWndLbl( placeName, DefsCol.SYS, X_AREA, 16, MgrSystem.FS_W14, this )
				{ PARAM = new GVWPDecoLbl( DefsCol.SYS, DefsCol.UI ) });

		// 食料.
		icon = new IWIconSpr( 50, X_FOOD, Y_FOOD, this );
		MgrWnd.CreateSpr( icon );

		// The bar is drawn with a range of 0 to the player's FOOD_MAX and a value of the logged
		// FOOD, and it gets a new window ID each time.
		InfoWndBar bar = new InfoWndBar( MgrWnd.GetNewWindowID(), X_FOOD_BAR, Y_FOOD_BAR, W_FOOD_BAR, H_FOOD_BAR
								, 0, param.LOG.FOOD, MgrGVPlayer.STATUS.FOOD_MAX, this );
		MgrWnd.CreateBar( bar );

		// Both values are printed as plain integers, so food 30 of 100 shows as "30/100".
		string buf2 = string.Format( "{0:D}/{1:D}", param.LOG.FOOD, MgrGVPlayer.STATUS.FOOD_MAX );
		GVWndDecoLbl.CreateFunc( new InfoWndLbl( buf2, DefsCol.SYS, 202, Y_FOOD_BAR, MgrSystem.FS_W12, this )
				{ PARAM = new GVWPDecoLbl( DefsCol.SYS, DefsCol.UI ) });
	}
}
