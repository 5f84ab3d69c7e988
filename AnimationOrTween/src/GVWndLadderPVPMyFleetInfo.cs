/// <summary>
/// Builds a modal panel that sums up the player's ladder PVP standing and fleet: the kingdom flag,
/// a title made of the player name plus a fleet suffix, total battle power, the PVP battle ranking
/// and grade, and, for each filled fleet slot, an attribute icon and a ship detail child window.
/// All content is made once in OnCreate and handed to MgrWnd with this window as parent, and
/// base.OnCreate runs only after every child exists. The only input is the close button, whose ID
/// is tied to FUNC_BTN_CLOSE through RegCommand.
/// </summary>
public class GVWndLadderPVPMyFleetInfo : WndBase
{
	/// <summary>
	/// Taken from MgrWnd when the instance is built; the same value goes to the close button and to
	/// RegCommand so a press reaches FUNC_BTN_CLOSE.
	/// </summary>
	private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();
	
	public GVWndLadderPVPMyFleetInfo() : base()
	{
	}

	private void Start()
	{
	}

	private void Update()
	{
        base.Update();
	}

	public override void OnCreate()
	{
		// 所属国家の国旗アイコン
		int ikID = MgrGVPlayer.KINGDOM.ID;
		int iiconID = S_FIX_NATION.GetIconID(ikID);
		IWIconSpr iwsIcon = new IWIconSpr(iiconID,39,25,40,40,this);
		MgrWnd.CreateSpr(iwsIcon);
		
		//部隊名ウィンドタイトル
		string str;
		str = MgrGVPlayer.STATUS.NAME;
		// The fleet suffix is appended straight after the player name, with no separator added.
		str += MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_FLEET );
		InfoWndLbl iwltitle = new InfoWndLbl(
													str
												,	DefsCol.UI
												,	84
												,	32
												,	MgrSystem.FS_W20
												,	this
											);
		MgrWnd.CreateLbl( iwltitle );
		
		
		
		//----------------------------------------------------------------------------
		// 戦力
		WndLbl.CreateFunc( new InfoWndLbl(
										MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_FLEET_WAR_POTENTIAL )
									,	DefsCol.UI
									,	39
									,	71
									,	MgrSystem.FS_W16
									,	this
									)
             );
		
		WndLbl.CreateFunc( new InfoWndLblR(
										MgrGVPlayer.FLEET.GetTotalBattlePower(false).ToString()
									,	DefsCol.UI
									,	402
									,	71
									,	MgrSystem.FS_W16
									,	this
									)
             );
		// PVP戦闘順位
		int iX_1 = 211;
		int iX_2 = 203;
		int iX_3 = 412;
		int iX_4 = 467;
		int ilY = 71;
		System.Text.StringBuilder sbPVPOrder = new System.Text.StringBuilder();
		sbPVPOrder.Append( MgrGVFix.GetMes( E_SYS_MES.Kr_Msg_MSG_PVP_BATTLE ) );
		sbPVPOrder.Append( MgrGVFix.GetMes( E_SYS_MES.Event_MSG_EVENT_GENERAL_ORDER ) ); // 戦闘順位
		WndLbl.CreateFunc( new InfoWndLbl(
										sbPVPOrder.ToString()
									,	DefsCol.UI
									,	iX_1
									,	ilY
									,	MgrSystem.FS_W16
									,	this
									)
             );
		string strLadderPVPRankingNum = MgrGVPlayer.LADDER_PVP.SELF_RANKING.ToString();
		// A ranking of 0 is shown as the aggregate message text instead of the digit 0.
		if ( MgrGVPlayer.LADDER_PVP.SELF_RANKING == 0 )
		{
			strLadderPVPRankingNum = MgrGVFix.GetMes( E_SYS_MES.Kr_Msg_MSG_PVP_RANKING_AGGREGATE );
		}
		WndLbl.CreateFunc( new InfoWndLblR(
										strLadderPVPRankingNum
									,	DefsCol.UI
									,	iX_2
									,	ilY
									,	MgrSystem.FS_W16
									,	this
									)
             );
		// 戦闘評価
		MgrWnd.CreateLbl(
							new InfoWndLbl(
										MgrGVFix.GetMes( E_SYS_MES.Kr_Msg_MSG_PVP_BATTLE_GRADE )  //"戦闘評価"
										, DefsCol.UI
										, iX_3
										, ilY
										, MgrSystem.FS_W16
										, this
									)
						);
		// The grade comes from the player's rank through GetRankTitle, not from the numeric
		// ranking shown before it.
		string strLadderPVPRankingGrade = MgrGVPlayer.LADDER_PVP.GetRankTitle( MgrGVPlayer.LADDER_PVP.PLAYER_RANK );
		MgrWnd.CreateLbl(
							new InfoWndLbl(
										strLadderPVPRankingGrade
										, DefsCol.UI
										, iX_4
										, ilY
										, MgrSystem.FS_W16
										, this
									)
						);
		

		
		// 表示する艦隊1～5を指定
		for (int il=0; il<5; il++)
		{
			S_INFO_SHIP iss = null;
			
			// Orders run from 1 to 5, but order 5 is skipped, so at most four ships are shown.
			int iOrder = il+1;
			
			if ( iOrder == 5 )
			{
				continue;
			}
			
			S_INFO_UID uid = MgrGVPlayer.FLEET.GetShipUIDbyOrder ( iOrder );
			
			iss = MgrGVPlayer.SHIP_LIST.GetShipByUID (uid);
			
			// Empty slots, and UIDs not found in the ship list, are skipped; later ships keep
			// their own slot's column, so a gap stays visible.
			if (iss==null)
			{				
				continue;
			}
			
			int ixPos;
			// Columns are 100 pixels apart: for il = 2 the icon sits at x 280 and the detail
			// window at x 250.
			ixPos = 80 + il*100;
			
			//船属性アイコン
			int iX_sIcon;
			iX_sIcon = 50 + il*100;
			
			IWIconSpr iwsShipAttrIcon = new IWIconSpr(
											iss.GetAttrIcon()
										,	ixPos
										, 108
										, 40
										, 32
										, this
									);
			MgrWnd.CreateSpr( iwsShipAttrIcon );
			
			// 船詳細情報
			int iw = GVChildVoyageResultShip.CalcWidth();
        	int ih = GVChildVoyageResultShip.CalcHeight();
			// The ship object is passed as PARAM for the child window to read.
			MgrWnd.CreateWindow<GVChildVoyageResultShip>( new InfoWnd( iX_sIcon, 145, iw, ih, this ) { PARAM = iss   } );
		}
		
		IWBtnBtnR iwbBtn = new IWBtnBtnR(
										ID_BTN_CLOSE
										,	21
										,	-33
										,	-33
										,	57
										,	57
										,	this
									);
		MgrWnd.CreateBtn( iwbBtn );
		RegCommand( ID_BTN_CLOSE, new CmdTable( this.FUNC_BTN_CLOSE) );
        
        base.OnCreate();
	}
	
	
	public static int CalcWidth()	
	{	
	    return 591; 
	}
	public static int CalcHeight()
	{
		return 310;
	}
	
	
	protected bool FUNC_BTN_CLOSE(int _type, object _param)
	{
		switch( _type )
		{
		case (int)E_COMMAND_TYPE.COMMAND:
			// Command types other than COMMAND do nothing but still return true.
			MgrWnd.CloseModal( true );
			return true;
		}
		
		return true;
	}
}
