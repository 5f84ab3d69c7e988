/*
 * Lets the player pick a guild boss appointment time and submit it to the server. OnCreate seeds
 * hour, minute and day from the stored appointment string, builds the time labels, the plus and
 * minus buttons, the close and appoint buttons and a tip text, then maps each button ID to a
 * handler. The step handlers change m_nHour, m_nMinute and m_nDay and call UpdateChallengeTime to
 * redraw the labels. FUNC_APPOINT checks the chosen time against server time and asks for
 * confirmation, FUNC_APPOINT_YES sends the request, and CB_GUILD_APPOINT_S stores the server's
 * reply, closes the window and posts CLOSE to the parent.
 */
using System;
using UnityEngine;


public class GVChildGuildBossAppoint : ChildBase {


	// ====== 필드 ======

	const 	int 	CHALLENGE_TIME_X = 50;
	const 	int 	CHALLENGE_TIME_Y = 50;

	const 	int 	CLOSE_X = 750 - 455;
	const 	int 	CLOSE_Y = 180;

	const 	int 	APPOINT_XR = 750 - 455;		
	const 	int 	APPOINT_Y = 180;		

	const 	int 	TIPS_X = 300;
	const 	int 	TIPS_Y = 100;

	int 	m_nHour;
	int 	m_nMinute;
	/// <summary>
	/// Day of month shown beside the hour. Hours 15 to 23 are shown on the day before the stored
	/// appointment's date, and hours 0 to 14 on that date itself. OnCreate and both hour step
	/// handlers keep this rule.
	/// </summary>
	int 	m_nDay;

	/// <summary>
	/// Each instance reserves its own window IDs when it is constructed. OnCreate creates the
	/// controls under these IDs, RegCommand routes clicks by them and UpdateChallengeTime finds the
	/// labels by them.
	/// </summary>
	int 	ID_BTN_CLOSE 		= MgrWnd.GetNewWindowID();
	int 	ID_BTN_APPOINT 		= MgrWnd.GetNewWindowID();
	int 	ID_COMBO_HOUR 		= MgrWnd.GetNewWindowID();
	int 	ID_COMBO_MINUTE 	= MgrWnd.GetNewWindowID();
	int 	ID_LBL_CHALLENGE_TIME	= MgrWnd.GetNewWindowID();

	int 	ID_BTN_HOUR_INC 	= MgrWnd.GetNewWindowID();
	int 	ID_BTN_HOUR_DEC 	= MgrWnd.GetNewWindowID();
	int 	ID_BTN_MINUTE_INC 	= MgrWnd.GetNewWindowID();
	int 	ID_BTN_MINUTE_DEC 	= MgrWnd.GetNewWindowID();

	int 	ID_LBL_DAY 	= MgrWnd.GetNewWindowID();

	int		ID_LBL_HOUR 	= MgrWnd.GetNewWindowID();
	int		ID_LBL_MINUTE 	= MgrWnd.GetNewWindowID();



	//고치지 마라
	//-----------------------------------
	public enum E_COM {
	INVALID = 22,

	/// <summary>
	/// CLOSE (23) is the code CB_GUILD_APPOINT_S posts to the parent once the server reply has
	/// arrived.
	/// </summary>
	CLOSE = 23,

	};







	// ====== 상속 ======

    public GVChildGuildBossAppoint() {
    }

	public void Start() {
		base.Start();
	}
	
    public void Update() {
		base.Update();
	}

	public override void OnCreate() {

		// A string that Convert.ToDateTime cannot parse throws here, before any control is built.
		string strAppointTime = MgrGVPlayer.GUILD_BOSS.APPOINT_TIME;

		DateTime dAppoint = Convert.ToDateTime(strAppointTime);
		
		m_nHour = dAppoint.Hour;
		m_nMinute = dAppoint.Minute;
		// Example: a stored time of 16:30 on the 10th gives hour 16, minute 30 and day 9, while a
		// stored 09:05 on the 10th keeps day 10.
		m_nDay = (m_nHour >= 15) ? dAppoint.AddDays(-1).Day : dAppoint.Day;

		//-----------------------------------------

		int nCenterX = GVWndComBtn.ComX( CalcWidth(), 7, 0 );
		int nCenterY = GVWndComBtn.ComY( CalcHeight() );

		//close
		InfoWnd iw = new InfoWnd(ID_BTN_CLOSE, CLOSE_X, CLOSE_Y, 0, 0,this);
		iw.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_CIR,MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_DB_CLOSE ));
		WndBase wCOMBO = GVWndComBtn.CreateFunc(iw);


		//appoint
		iw = new InfoWndR(ID_BTN_APPOINT, APPOINT_XR + (int)wCOMBO.GetSize().x, APPOINT_Y, 0, 0,this);
		iw.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_CIR,MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_APPOINT_BUTTON ) );
		WndBase wCOMBO1 = GVWndComBtn.CreateFunc(iw);


//--------------------lbl
								//hour
		InfoWndLbl iwlbl = new InfoWndLbl(ID_LBL_DAY, string.Format("{0:00}",m_nDay), DefsCol.UI, MgrSystem.FS_W24, this);

		InfoWndLbl iwlbl0 = new InfoWndLbl(MgrWnd.GetNewWindowID(), MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_TIME_00), DefsCol.UI, MgrSystem.FS_W24, this);

		InfoWndLbl iwlbl1 = new InfoWndLbl(ID_LBL_HOUR, string.Format("{0:00}",m_nHour), DefsCol.UI, MgrSystem.FS_W24, this);
				
		InfoWndLbl iwlbl11 = new InfoWndLbl(MgrWnd.GetNewWindowID(), MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_TIME_01), DefsCol.UI, MgrSystem.FS_W24, this);
				


								//minute
		InfoWndLbl iwlbl2 = new InfoWndLbl(ID_LBL_MINUTE, string.Format("{0:00}",m_nMinute), DefsCol.UI, MgrSystem.FS_W24, this);

		InfoWndLbl iwlbl22 = new InfoWndLbl(MgrWnd.GetNewWindowID(), MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_TIME_02), DefsCol.UI, MgrSystem.FS_W24, this);
				


//---------------------------btn
		string strAM = "+";
		// Plus buttons raise and minus buttons lower the hour or the minute. The sizer below
		// places them in rows above and below the time labels.
		IWBtnBtnR iwAM = new IWBtnBtnR(ID_BTN_HOUR_INC,1,TIPS_Y,TIPS_Y,48,48,this);iwAM.TITLE = strAM;

		string strPM = "-";
		IWBtnBtnR iwPM = new IWBtnBtnR(ID_BTN_HOUR_DEC,1,140,TIPS_Y,48,48,this);iwPM.TITLE = strPM;



		string strAM2 = "+";
		IWBtnBtnR iwAM2 = new IWBtnBtnR(ID_BTN_MINUTE_INC,1,180,TIPS_Y,48,48,this);iwAM2.TITLE = strAM2;

		string strPM2 = "-";
		IWBtnBtnR iwPM2 = new IWBtnBtnR(ID_BTN_MINUTE_DEC,1,220,TIPS_Y,48,48,this);iwPM2.TITLE = strPM2;

//--------------------------------tip

		string strTIps = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_APPOINT_CHOOSE);
		// The tip is created directly as a text area, outside the sizer.
		InfoWnd iwTIps = new InfoWndLbl( strTIps, DefsCol.UI, TIPS_X,TIPS_Y, MgrSystem.FS_W18,this);
		iwTIps.PARAM = new GVWPTextArea(6,-20);
		GVWndTextArea.CreateFunc(iwTIps);


//---------------sizer	

		// 다 만들었으면 한번에 사이저로 모아준다.
		m_Sizer = new WndSizer();

		// Three rows: the plus buttons, then the day, hour and minute labels with their message
		// texts between them, then the minus buttons. Create anchors the whole block at (70, 40).
		m_Sizer.BeginVertical();		// 세로
			m_Sizer.BeginHorizontal();    
				m_Sizer.InsertHBlank(64);
				m_Sizer.Insert(GVWndIconLblBtn.CreateFunc, iwAM);
				
				m_Sizer.InsertHBlank(32);
			
				m_Sizer.Insert(GVWndIconLblBtn.CreateFunc, iwAM2);
			m_Sizer.EndHorizontal();
			m_Sizer.BeginHorizontal();    
				//hour
				m_Sizer.Insert(WndLbl.CreateFunc, iwlbl);
				m_Sizer.InsertHBlank(1);
				m_Sizer.Insert(WndLbl.CreateFunc, iwlbl0);
				m_Sizer.InsertHBlank(1);

				m_Sizer.Insert(WndLbl.CreateFunc, iwlbl1);
				m_Sizer.InsertHBlank(1);
				m_Sizer.Insert(WndLbl.CreateFunc, iwlbl11);

				//minute
				m_Sizer.InsertHBlank(1);
				m_Sizer.Insert(WndLbl.CreateFunc, iwlbl2);
				m_Sizer.InsertHBlank(1);
				m_Sizer.Insert(WndLbl.CreateFunc, iwlbl22);


			m_Sizer.EndHorizontal();

			m_Sizer.BeginHorizontal(); 
					
				m_Sizer.InsertHBlank(64);
				m_Sizer.Insert(GVWndIconLblBtn.CreateFunc, iwPM);
				m_Sizer.InsertHBlank(32);
				m_Sizer.Insert(GVWndIconLblBtn.CreateFunc, iwPM2);

			m_Sizer.EndHorizontal();

		m_Sizer.EndVertical();

		m_Sizer.Create(70,40);		// 사이저의 시작점 지정
		

		//-----------------------------

		RegCommand(ID_BTN_CLOSE,FUNC_CLOSE);
		// Every handler returns true only for COMMAND events, so other event types on these
		// buttons fall through unhandled.
		RegCommand(ID_BTN_APPOINT,FUNC_APPOINT);
		RegCommand(ID_BTN_HOUR_INC,FUNC_BTN_HOUR_INC);

		RegCommand(ID_BTN_HOUR_DEC,FUNC_BTN_HOUR_DEC);
		RegCommand(ID_BTN_MINUTE_INC,FUNC_BTN_MINUTE_INC);
		RegCommand(ID_BTN_MINUTE_DEC,FUNC_BTN_MINUTE_DEC);


							
		
		// base.OnCreate runs only after all child controls and handlers exist.
		base.OnCreate();
	}

	public static int CalcWidth() {
		return 500;
	}

	public static int CalcHeight() {
		return 250;
	}
//----------------------

	protected void UpdateChallengeTime() {

		// Redraws the three labels from the fields as two-digit numbers. It finds them by the IDs
		// used in OnCreate, so it must not run before OnCreate.
		WndLbl wnd = MgrWnd.Find(ID_LBL_HOUR) as WndLbl;
		int nH = m_nHour; // 해당 시간으로만
		string strH = string.Format("{0:00}", nH )+ "";
		wnd.SetText(strH);

		WndLbl wnd1 = MgrWnd.Find(ID_LBL_MINUTE) as WndLbl;
		int nM = m_nMinute; // 해당 시간으로만
		string strM = string.Format("{0:00}", nM ) + "";
		wnd1.SetText(strM);

		WndLbl wnd2 = MgrWnd.Find(ID_LBL_DAY) as WndLbl;
		// 일반
		string strD = string.Format("{0:00}",m_nDay)+ "";
		wnd2.SetText(strD);
	
	}

//-----------------------------

	protected bool FUNC_CLOSE(int _type, object _param ) {
		
		// A click destroys this window and calls MgrWnd.LockDel. Any other event type returns
		// false.
		if ( _type == (int)E_COMMAND_TYPE.COMMAND )	
		{ // 좌클릭인가
			Destroy();
			MgrWnd.LockDel();
			return true;
		}
		return false;
	}

//----------------------------

protected bool FUNC_APPOINT(int _type, object _param ) {
		
		if ( _type == (int)E_COMMAND_TYPE.COMMAND )	{ 

			// The appointment is rebuilt on the stored appointment's date with the chosen hour and
			// minute and zero seconds. For hours 15 and later it is moved one day back, to match
			// the day shown.
			string strAppointTime = MgrGVPlayer.GUILD_BOSS.APPOINT_TIME;

			DateTime dAppoint = Convert.ToDateTime(strAppointTime);
			DateTime dAppointAppoint ;
			dAppointAppoint = new DateTime();
			DateTime dNow = MgrGVPlayer.SYSTEM.SERVER_TIME;

				if(m_nHour >= 15){

				dAppoint = dAppoint.AddDays(-1);
			}
			// Example: with a stored date of the 10th, a choice of 16:20 gives 16:20 on the 9th,
			// and 08:45 gives 08:45 on the 10th.
			dAppointAppoint = new DateTime(dAppoint.Year, dAppoint.Month, dAppoint.Day, m_nHour, m_nMinute, 0);


		// The past-time check runs before the hour 14 check, so a past time at 14:xx shows the
		// past-time message. Both cases return true and leave this window open, with the empty
		// FUNC_ERROR as the confirm callback.
		if ( dAppointAppoint < dNow ) {
			//예약시간이 현재시간보다 앞인가
				//시간이 지나면 예약시간이 변경되기 전까지 계속 이 팝업이 뜬다.
				//"현재 시간보다 빠른 시간을 예약 하실 수 없습니다.\n 예약 시간을 확인해 주세요."

				string strYN = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_APPOINT_TIME_MISS, MgrGVPlayer.SYSTEM.SERVER_TIME.ToShortTimeString() );
				WndParamYesNo pYN = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strYN,DefsCol.UI);
				GVWndYesNo.Create(pYN,FUNC_ERROR);
				
				return true;
		}
			
		// Hour 14 is refused with its own message even when it lies in the future.
		if ( m_nHour == 14) {
				string strYN = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_APPOINT_COLDDOWN_MISS );
				WndParamYesNo pYN = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strYN,DefsCol.UI);
				GVWndYesNo.Create(pYN,FUNC_ERROR);
				
				return true;
		}

			// The confirmation shows a one-hour window starting at the chosen time. At hour 13 its
			// end is cut back to 14:00, so 13:25 gives 13:25 to 14:00 rather than 14:25, while
			// 10:25 gives 10:25 to 11:25.
			string strBonusTime = Util.DateToBonus(dAppointAppoint);
			string strBonusTime2 = Util.DateToBonus(dAppointAppoint.AddHours(1));

			if(dAppointAppoint.Hour == 13){
				strBonusTime2 = Util.DateToBonus(dAppointAppoint.AddHours(1).AddMinutes( -dAppointAppoint.Minute));
			}

			string strYN1 = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_APPOINT_SUCCESS, strBonusTime, strBonusTime2 );
			WndParamYesNo pYN1 = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, strYN1,DefsCol.UI);
			// Only Yes goes on to FUNC_APPOINT_YES. No goes to the empty FUNC_ERROR.
			GVWndYesNo.Create(pYN1,FUNC_APPOINT_YES,FUNC_ERROR);
			
			return true;
		}

		return false;

	}

	//-----------------------------

	protected void FUNC_APPOINT_YES(object _param) {

		// Recomputes the appointment with the same day-shift rule as FUNC_APPOINT. The two must
		// stay in step, or the time sent differs from the one the player confirmed.
		string strAppointTime = MgrGVPlayer.GUILD_BOSS.APPOINT_TIME;

			DateTime dAppoint = Convert.ToDateTime(strAppointTime);
			DateTime dAppointAppoint;
			dAppointAppoint = new DateTime();
			DateTime dNow = MgrGVPlayer.SYSTEM.SERVER_TIME;

			if(m_nHour >= 15){
			
			dAppoint = dAppoint.AddDays(-1);
			}
			dAppointAppoint = new DateTime(dAppoint.Year, dAppoint.Month, dAppoint.Day, m_nHour, m_nMinute, 0);
			
		// 서버에 요청
		S_SEND_GUILD_BOSS_APPOINT_DATA sData = new S_SEND_GUILD_BOSS_APPOINT_DATA();

		// HH is the 24-hour form, so an appointment at 4 pm is sent with 16 as the hour and 00 as
		// the seconds.
		sData.APOINT_TIME = dAppointAppoint.ToString("yyyy-MM-dd HH:mm:ss");
		

		// The callback is registered before Send so that the reply is caught.
		MgrGVProtcol.RegCallBack( E_PROTO.GUILD_BOSS_APPOINT, CB_GUILD_APPOINT_S );
		MgrGVProtcol.Send(E_PROTO.GUILD_BOSS_APPOINT, sData);
		
	}
		//-------------------------------

		protected static void FUNC_ERROR(object _param) {}

	//-----------------------------
	protected bool CB_GUILD_APPOINT_S(E_PROTO _proto, object _param) {
		// Reply handler. The server's time is stored as the player's appointment so that later
		// windows read it, then this window is removed and CLOSE is posted to the parent with the
		// reply object.
		S_RECV_GUILD_BOSS_APPOINT_DATA iObj = _param as S_RECV_GUILD_BOSS_APPOINT_DATA;

		// 혹시 모르니 내 것도 갱신
		MgrGVPlayer.GUILD_BOSS.SetAppointTime(iObj.APOINT_TIME);

		
		Destroy();
		MgrWnd.LockDel();

		PostCommand(ID, (int)E_COM.CLOSE, _param);

		return true;
	}


//-----------------------------

	protected bool FUNC_BTN_HOUR_INC(int _type, object _param ) {

		if ( _type == (int)E_COMMAND_TYPE.COMMAND ) {
			// Hours step by one. Passing 23 wraps to 0 on the stored date's day, and reaching 15
			// moves the day back one. For example, with day 10, going from 14 to 15 shows day 9,
			// and going from 23 to 0 shows day 10.
			m_nHour ++;
			string appoint = MgrGVPlayer.GUILD_BOSS.APPOINT_TIME;
			DateTime dy = Convert.ToDateTime(appoint);

			if ( m_nHour >= 24 ) {
				m_nHour = 0;
				m_nDay = dy.Day;
			}
				else if(m_nHour == 15){
					m_nDay  = dy.AddDays(-1).Day;
				}
			UpdateChallengeTime();
			
			return true;
		}
		return false;
	}

		//-----------------------------

	protected bool FUNC_BTN_HOUR_DEC(int _type, object _param ) {

		if ( _type == (int)E_COMMAND_TYPE.COMMAND ) {
			// Mirror of the increment: 0 wraps to 23 on the previous day, and stepping from 15
			// down to 14 returns to the stored day.
			m_nHour --;
			string appoint = MgrGVPlayer.GUILD_BOSS.APPOINT_TIME;
			DateTime dy = Convert.ToDateTime(appoint);

			if ( m_nHour < 0 ) {
				m_nHour = 23;
				m_nDay = dy.AddDays(-1).Day;
			}
			else if(m_nHour == 14){
				m_nDay = dy.Day;
			}
			UpdateChallengeTime();
			
			return true;
		}
		return false;
	}

		//-----------------------------

	protected bool FUNC_BTN_MINUTE_INC(int _type, object _param ) {

		if ( _type == (int)E_COMMAND_TYPE.COMMAND ) {
			// Minutes step by five and wrap from 55 to 0 without changing the hour. An unaligned
			// start such as 32 goes 37, 42 and so on to 57, then 0.
			m_nMinute += 5;
			if ( m_nMinute >= 60 ) {
				m_nMinute = 0;
			}
			UpdateChallengeTime();
			return true;
		}

		return false;
	}
		//-----------------------------

	protected bool FUNC_BTN_MINUTE_DEC(int _type, object _param ) {

		if ( _type == (int)E_COMMAND_TYPE.COMMAND ) {
			// Going below 0 wraps to 55, again leaving the hour alone.
			m_nMinute -= 5;
			if ( m_nMinute < 0 ) {
				m_nMinute = 55;
			}
			UpdateChallengeTime();
			return true;
		}
		return false;
	}



}
