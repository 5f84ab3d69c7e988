/*============================================================================*/
/*									 GVChildMiddleDetailQuestInfo                                         */
/*============================================================================*/
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Builds the content of a quest detail child window from the GVCPQuestInfo parameter returned by
/// GetParam. OnCreate picks one of two layouts. A quest whose step is NONE gets an
/// acceptance-conditions panel from CreateConditionInfo; any other step gets a sizer-driven detail
/// column from CreateQuestInfoForSP. The conditions path gathers unmet requirements through
/// AddToList into a dictionary keyed by E_CONDITION_TYPE, and MakeAllConditionStr renders that
/// dictionary as one multi-line text in a fixed group order. GetStatusString and GetTimeLimitString
/// supply the status and deadline rows; they read player state from MgrGVPlayer and message text
/// from MgrGVFix. Rebuild destroys the existing children first and shows a single message label
/// when the parameter carries no quest.
/// </summary>
public class GVChildMiddleDetailQuestInfo : ChildBase
{
	public GVChildMiddleDetailQuestInfo() {}
	
	public void Start () { base.Start(); }


	public void Update () { base.Update(); }



	/// <summary>
	/// Returns the progress text for the status row, and needs no window instance because it is
	/// static. CONTRACT maps to a fixed message, and ACHIEVE and COMPLETE share another. Only
	/// FINISH looks at the quest kind to show current progress against the target. INVALID, NONE
	/// and any unlisted step give an empty string.
	/// </summary>
	public static string	GetStatusString( E_QUEST_STEP _eStep, S_FIX_QUEST _rQuest )
	{
		// Stays empty for INVALID, NONE and unlisted steps; the caller still builds a label from
		// it.
		string	strState = string.Empty;
		switch( _eStep )
		{
		case E_QUEST_STEP.CONTRACT:
			strState	= MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_CONTRACTOR );
			break;

		case E_QUEST_STEP.ACHIEVE:
		case E_QUEST_STEP.COMPLETE:
			strState	= MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_ACHEIVEMENT );
			break;

		case E_QUEST_STEP.FINISH:
			// In FINISH the text depends on the quest kind. Kinds without a case fall back to the
			// same contractor message used for CONTRACT.
			switch( _rQuest.KIND )
			{
			case E_QUEST_KIND.BATTLE_NUMBER:
				{
					// The player's record for this quest holds current progress in PARAM. rInfo is
					// read without a null check, so the quest has to be in QUEST_LIST on this
					// path.
					S_INFO_QUEST	rInfo	= MgrGVPlayer.QUEST_LIST.Find( _rQuest.ID );

					strState	= MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_PRIFILE_19 );
					// Appends "progress/target" after a full-width space, with the target being
					// TARGET_B times 10. For example, PARAM 23 with TARGET_B 5 shows "23/50".
					strState	+= string.Format( "　{0}/{1}",
														rInfo.PARAM,
														_rQuest.TARGET_B * 10 );
				}
				break;

			case E_QUEST_KIND.BATTLE_FLEET:
				{
					S_INFO_QUEST	rInfo	= MgrGVPlayer.QUEST_LIST.Find( _rQuest.ID );

					// Unlike BATTLE_NUMBER, the fleet-count target is passed as TARGET_B without
					// scaling.
					strState	= MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_DEFEATED_FLEET_NUM,
													rInfo.PARAM.ToString( ),
													( _rQuest.TARGET_B ).ToString( ) );
				}
				break;

			case E_QUEST_KIND.FUND_LOAN:
			case E_QUEST_KIND.SAVE_MONEY:
				// Loan and savings quests both compare the player's current SILVER with TARGET_A;
				// no per-quest progress record is read.
				strState	= MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_FUNDING,
												MgrGVPlayer.STATUS.SILVER.ToString( ),
												_rQuest.TARGET_A.ToString( ) );
				break;

			case E_QUEST_KIND.TRADE:
				{
					S_INFO_QUEST	rInfo	= MgrGVPlayer.QUEST_LIST.Find( _rQuest.ID );
					// When TARGET_D is 7, both progress and target are multiplied by 1000, so
					// PARAM 3 with TARGET_C 5 displays 3000 and 5000. Any other TARGET_D shows the
					// raw values.
					if( _rQuest.TARGET_D == 7 )
					{
						strState	= MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_DELIVERY_NUM,
													(rInfo.PARAM * 1000 ).ToString( ),
													(_rQuest.TARGET_C * 1000).ToString( ) );
					}
					else
					{
						strState	= MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_DELIVERY_NUM,
													rInfo.PARAM.ToString( ),
													_rQuest.TARGET_C.ToString( ) );
					}
				}
				break;

			case E_QUEST_KIND.INVEST:
				{
					S_INFO_QUEST	rInfo	= MgrGVPlayer.QUEST_LIST.Find( _rQuest.ID );

					// Only the progress value is passed here; no target figure appears for
					// investment quests.
					strState	= MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_GOAL_LV,	rInfo.PARAM.ToString( ) );
				}
				break;

			case E_QUEST_KIND.MATCH_POINT:
				{
					S_INFO_QUEST	rInfo	= MgrGVPlayer.QUEST_LIST.Find( _rQuest.ID );

					// As with BATTLE_NUMBER, the target is TARGET_B times 10, but here it is
					// passed as an int rather than a string.
					strState	= MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_DEFEATED_MATCH_POINT_NUM,
				                                   rInfo.PARAM.ToString( ), (_rQuest.TARGET_B * 10) );
				}
				break;

			case E_QUEST_KIND.MATCH_WIN:
				{
					S_INFO_QUEST	rInfo	= MgrGVPlayer.QUEST_LIST.Find( _rQuest.ID );

					strState	= MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_DEFEATED_MATCH_WIN_NUM,
				                                   rInfo.PARAM.ToString( ), _rQuest.TARGET_B.ToString( ) );
				}
				break;

			case E_QUEST_KIND.ROYAL:
				{
					// Util.IDtoIDX turns the player's kingdom ID into the index used for the
					// per-kingdom CONTRIBUTION and PEERAGE arrays read below.
					int		nKingdomIDX		= Util.IDtoIDX( MgrGVPlayer.KINGDOM.ID );
					int		nContribution	= MgrGVPlayer.KINGDOM.CONTRIBUTION[nKingdomIDX];
					// TARGET_B is used as a peerage code. Its table row supplies both the required
					// contribution and the target title name used on the second line.
					S_FIX_PLAYER_PEERAGE	rTargetPeerage	= MgrGVFix.FindDataPlayerPeerage( _rQuest.TARGET_B );
					int		nTargetContribution				= rTargetPeerage.CONTRIBUTION;
					strState		= MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_CONTRIBUTION, nContribution, nTargetContribution );

					byte	nPeerageCode	= MgrGVPlayer.KINGDOM.PEERAGE[nKingdomIDX];
					S_FIX_PLAYER_PEERAGE	rPeerage	= MgrGVFix.FindDataPlayerPeerage( nPeerageCode );
					string	strPeerageName				= rPeerage.NAME;
					string	strTargetPeerageName	= rTargetPeerage.NAME;
					// The royal status has two lines: current versus required contribution, then
					// current peerage name versus target peerage name.
					strState	+= "\n";
					strState	+= MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_PEERAGE, strPeerageName, strTargetPeerageName );
				}
				break;

			default:
				strState	= MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_CONTRACTOR );
				break;
			}
			break;

		case E_QUEST_STEP.INVALID:
		case E_QUEST_STEP.NONE:
		default:
			break;
		}

		return	strState;
	}


	/// <summary>
	/// Builds the deadline row. Key-map accept, cancel and report windows get an empty string,
	/// which CreateQuestInfoForSP treats as "no label". CHALLENGE quests use a cut-off of 08:59:59
	/// on the following day. Other quests either count down TIME_LIMIT minutes from the start date
	/// in FINISH, or show the raw limit in INVALID and NONE.
	/// </summary>
	public string	GetTimeLimitString( E_QUEST_STEP _eStep, string _strDate, S_FIX_QUEST _rFixQuest )
	{
		string	strState	= string.Empty;

		// The window type is checked first, so key-map windows return before any date parsing or
		// message lookup.
		GVCPQuestInfo	rParam		= GetParam<GVCPQuestInfo>();
		if( rParam.TYPE == GVCPQuestInfo.E_TYPE.KEYMAP_ACCEPT ||
			rParam.TYPE == GVCPQuestInfo.E_TYPE.KEYMAP_CANCEL ||
			rParam.TYPE == GVCPQuestInfo.E_TYPE.KEYMAP_REPORT )
		{
			return	string.Empty;
		}

		// This localized pattern is passed to DateTime.ToString for every absolute deadline
		// printed below.
		string	date_format	= MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_YMDHMS );
		if( _rFixQuest.TYPE == E_QUEST_TYPE.CHALLENGE )
		{
			if( _eStep == E_QUEST_STEP.NONE )
			{
				// For a CHALLENGE quest not yet taken, the deadline is 08:59:59 on the day after
				// current server time. For example, server time 14:00 on the 3rd gives 08:59:59 on
				// the 4th.
				System.DateTime	nextDay	= (MgrGVPlayer.SYSTEM.SERVER_TIME).AddDays(1);
				System.DateTime	limitDay	= (MgrGVPlayer.SYSTEM.SERVER_TIME);
				try {
					limitDay			= new System.DateTime(nextDay.Year,nextDay.Month,nextDay.Day,8,59,59);
				}catch{}
				if (nextDay.Hour < 9)
					limitDay = new System.DateTime(nextDay.Year,nextDay.Month,nextDay.Day,8,59,59);
				strState	= MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_QUEST_TIME_LIMIT ) + limitDay.ToString(date_format);
			}
			else
			{
				// For a CHALLENGE quest already taken, the deadline is 08:59:59 on the day after
				// _strDate. A string that DateTime.Parse rejects throws FormatException, and this
				// branch has no catch for it.
				System.DateTime	ReqDate	= System.DateTime.Parse(_strDate);
				ReqDate =ReqDate.AddDays(1);
				System.DateTime	LimitDate	= (MgrGVPlayer.SYSTEM.SERVER_TIME);
				try {
					LimitDate			= new System.DateTime(ReqDate.Year,ReqDate.Month,ReqDate.Day,8,59,59);
				}catch{}
				if (ReqDate.Hour < 9)
					LimitDate = new System.DateTime(ReqDate.Year,ReqDate.Month,ReqDate.Day,8,59,59);
				
				// Once server time is past that deadline, the row shows the time-up message
				// instead of a date.
				if (MgrGVPlayer.SYSTEM.SERVER_TIME > LimitDate)
					strState	= MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_QUEST_TIME_LIMIT ) +
						MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_QUET_TIMEUP_MENU );

				else
					strState	= MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_QUEST_TIME_LIMIT ) + LimitDate.ToString(date_format);
			}
			return	strState;
		}
		
		
		// TIME_LIMIT is counted in minutes, as the AddMinutes call below shows.
		int	nTimeLimit	= _rFixQuest.TIME_LIMIT;

		switch( _eStep )
		{
		case E_QUEST_STEP.FINISH:
			// If the start date cannot be parsed, the FormatException is caught below and logged,
			// and the result stays empty, so no time-limit label is added.
			try
			{
				System.DateTime	DateTime	= System.DateTime.Parse(_strDate);
				// The deadline is the start date plus TIME_LIMIT minutes; for example, a 90 limit
				// from 10:00 gives 11:30.
				DateTime	= DateTime.AddMinutes( nTimeLimit );

				if( MgrGVPlayer.SYSTEM.SERVER_TIME > DateTime )
				{
					strState	= MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_QUEST_TIME_LIMIT ) +
									MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_QUET_TIMEUP_MENU );
				}
				else
				{
					// Remaining time from now to the deadline. For example, 1 day 2 h 5 min 0 s
					// left prints 26 with the hour unit, then 5 with the minute unit.
					System.TimeSpan	rTSpan	= DateTime-(MgrGVPlayer.SYSTEM.SERVER_TIME);

					strState	= MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_QUEST_TIME_LIMIT );
					// Zero parts are left out. The hour part uses TotalHours, so whole days are
					// counted as hours.
					if( (int)rTSpan.TotalHours > 0 )	strState	+= (int)rTSpan.TotalHours + MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_HOUR );
					if( rTSpan.Minutes > 0 ){strState += rTSpan.Minutes + MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_MINUTE );}
					if( rTSpan.Seconds > 0 ){strState += rTSpan.Seconds + MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_SECOND );}
				}
			}
			catch( System.FormatException )
			{
				Debug.LogError( "sync_error." );
			}
			break;

		case E_QUEST_STEP.INVALID:
		case E_QUEST_STEP.NONE:
			{
				// Before the quest runs, the limit is shown as a duration. Under 60 minutes it is
				// the bare minute count. Otherwise it is the hours, the hour unit, then the
				// leftover minutes, so 135 gives "2" + hour unit + "15", with no minute unit
				// appended.
				int	nHour	= nTimeLimit/60;
				int	nMin 	= nTimeLimit;
				string	_strTime 	= nTimeLimit.ToString();
				if( nHour > 0 )
				{
					nMin			= nTimeLimit%60;
					_strTime		= nHour.ToString()+MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_HOUR )+nMin.ToString();
				}
				// The assembled duration string is formatted into the time-limit message.
				strState	= MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_TIME_LIMIT,_strTime);
			}
			break;
		}
		
		return	strState;
	}

	/// <summary>
	/// Chooses the layout by quest step: NONE gets the acceptance-condition panel, and any other
	/// step gets the full detail column. In both cases base.OnCreate runs after the content is
	/// built.
	/// </summary>
	public override void	OnCreate( )
	{
		//-----------------------------------------------------
		//	条件依頼情報ならば
		//-----------------------------------------------------
		GVCPQuestInfo	rParam	= GetParam<GVCPQuestInfo>();
		if( rParam.STEP == E_QUEST_STEP.NONE )
		{
			CreateConditionInfo();
			base.OnCreate();
			return;
		}

		CreateQuestInfoForSP();
		base.OnCreate();
	}


	/// <summary>
	/// Fixed content size of 440 by 362. CalcWidth also sets the width of the chapter header
	/// windows created in this class.
	/// </summary>
	public  static int	CalcWidth ()	{ return 440; }
	public  static int	CalcHeight ()	{ return 362; }
	
	/// <summary>
	/// Recreates the content for the current parameter after discarding what was built before.
	/// </summary>
	public override void Rebuild( )
	{
		// Children are destroyed from the last index down, so the loop's indices stay valid if
		// Destroy removes entries from m_arChild.
		for( int i = m_arChild.Count-1; i >= 0; --i ){ m_arChild[i].Destroy(); }

		GVCPQuestInfo	rParam	= GetParam<GVCPQuestInfo>();
		// A missing quest, or one with ID 0, means there is nothing to show. The window then holds
		// a single message label chosen by window type.
		if( rParam.FIX == null ||
			rParam.FIX.ID == 0 )
		{
			string	strMsg	= string.Empty;

			// Window types other than LIST, ACCEPT and CONFIRM leave the message empty, but the
			// label is still created.
			switch( rParam.TYPE )
			{
			case GVCPQuestInfo.E_TYPE.LIST:
				strMsg	= MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_QUEST_NO_ACCEPT_NOW );
				break;

			case GVCPQuestInfo.E_TYPE.ACCEPT:
			case GVCPQuestInfo.E_TYPE.CONFIRM:
				strMsg	= MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_QUET_CAUTION_ACCEPT_ALREADY );
				break;
			}

			InfoWndLblC	rInfoLbl	= new InfoWndLblC( strMsg, DefsCol.UI, 0, 0, MgrSystem.FS_W18, this );
			MgrWnd.CreateLbl( rInfoLbl );

			// This early path finishes with base.OnCreate, not base.Rebuild.
			base.OnCreate();

			return;
		}
		// Unlike OnCreate, Rebuild always uses the detail layout, whatever the step, and never the
		// condition panel.
		CreateQuestInfoForSP();

		base.Rebuild();
	}

	/// <summary>
	/// Lays out the detail view as one vertical WndSizer column: name, rule, description, rule,
	/// reward row, spacer, rule, status title, status text and an optional time limit. Nothing
	/// becomes a window until m_Sizer.Create runs at the end, whose start position depends on
	/// whether a chapter header is shown.
	/// </summary>
	protected void	CreateQuestInfoForSP( )
	{
		//クエスト詳細情報ウィンドウ
		GVCPQuestInfo	rParam	= GetParam<GVCPQuestInfo>();


		InfoWndLbl	rQuestName		= new InfoWndLbl( rParam.FIX.QUEST_NAME,
											  DefsCol.UI, MgrSystem.FS_W16, this );
		// The description text is passed through Util.ReplaceMsg before it is shown.
		string strInfo				= Util.ReplaceMsg(rParam.FIX.QUEST_INFO);
		InfoWndLbl	rQuestInfo		= new InfoWndLbl(strInfo,
													 DefsCol.UI, MgrSystem.FS_W16, this );
		// The description goes in as a text area rather than a plain label, so it is inserted with
		// GVWndTextArea.CreateFunc below.
		rQuestInfo.PARAM			= new GVWPTextArea( 20, -20 );

		InfoWndLbl	rRewardTitle	= new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_QUEST_REWARD ),
													  DefsCol.UI, MgrSystem.FS_W16, this );
		InfoWndLbl	rStatusTitle	= new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_QUEST_SITUATION ),
													  DefsCol.UI, MgrSystem.FS_W16, this );
		InfoWndLbl	rStatus			= new InfoWndLbl( GetStatusString( rParam.STEP, rParam.FIX ),
													  DefsCol.UI, MgrSystem.FS_W16, this );

		// Three rules of width 425 separate the sections, and each is inserted after a horizontal
		// blank of -12.
		int	nHLineW	= 425;
		InfoWnd		rHLine1	= new InfoWnd( nHLineW, 10, this );
		InfoWnd		rHLine2	= new InfoWnd( nHLineW, 10, this );
		InfoWnd		rHLine3	= new InfoWnd( nHLineW, 10, this );


		m_Sizer	= new WndSizer( );

		m_Sizer.BeginVertical();
		{
			m_Sizer.Insert( WndLbl.CreateFunc,	rQuestName );
			
			m_Sizer.BeginHorizontal();
			{
				m_Sizer.InsertHBlank( -12 );
				m_Sizer.Insert( GVWndHLine.CreateFunc, rHLine1 );
			}
			m_Sizer.EndHorizontal();
			
			m_Sizer.InsertVBlank( 8 );

			m_Sizer.Insert( GVWndTextArea.CreateFunc,	rQuestInfo );
			m_Sizer.InsertFlexVBlank( 138 );
			
			m_Sizer.BeginHorizontal();
			{
				m_Sizer.InsertHBlank( -12 );
				m_Sizer.Insert( GVWndHLine.CreateFunc, rHLine2 );
			}
			m_Sizer.EndHorizontal();
			
			
			m_Sizer.BeginHorizontal();
			{
				m_Sizer.Insert( WndLbl.CreateFunc,	rRewardTitle );
				// The experience caption and value appear only when FAME is positive; the number
				// shown is FAME itself.
				if(rParam.FIX.FAME>0)
				{
					m_Sizer.InsertFlexHBlank( 98 );
					InfoWndLbl	rWindowExpTitle = 	new InfoWndLbl(MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_EXP),
																	  DefsCol.UI, MgrSystem.FS_W16, this );
					m_Sizer.Insert( WndLbl.CreateFunc,rWindowExpTitle);
					InfoWndLbl	rWindowExp		=	new InfoWndLbl(rParam.FIX.FAME.ToString(),
																   DefsCol.UI, MgrSystem.FS_W16, this );
					m_Sizer.Insert( WndLbl.CreateFunc,rWindowExp);
				}
			}
			m_Sizer.EndHorizontal();

			m_Sizer.BeginHorizontal();
			{
				//お金報酬
				if( rParam.FIX.REWARD_SILVER > 0 && rParam.FIX.REWARD_MASK == 0)
				{
					// The silver reward shows only when REWARD_SILVER is positive and REWARD_MASK
					// is zero. Its icon comes from GetRewardIcon with the fixed arguments 12 and
					// 1.
					InfoWndSprite	rIconRewardSilver	= DefsReward.GetRewardIcon( 12, 1, this );
					rIconRewardSilver.PARAM	= new GVWPFStill( GVWPFStill.E_FRAME.NONE, true, 0);
					m_Sizer.Insert( GVWndFStill.CreateFunc, rIconRewardSilver );

					//	投資ならば報酬にmultが掛かる
					int	nSilverNum	= rParam.FIX.REWARD_SILVER;
					// For INVEST quests the displayed silver is multiplied by
					// MgrGVQuest.GetInvestDifficulty, so 500 at multiplier 3 shows 1500. Only the
					// local copy changes, not the table value.
					if( rParam.FIX.KIND == E_QUEST_KIND.INVEST )
					{
						int	nMult	= MgrGVQuest.GetInvestDifficulty( rParam.FIX );
						nSilverNum	*= nMult;
					}

					m_Sizer.InsertHBlank( 5 );
					m_Sizer.BeginVertical();
					m_Sizer.InsertVBlank(5);
					InfoWndLbl	rSilver			= new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_SHEETS, nSilverNum.ToString( )),
																	  DefsCol.UI, MgrSystem.FS_W16, this );
					m_Sizer.Insert( WndLbl.CreateFunc, rSilver );
					m_Sizer.EndVertical();
					m_Sizer.InsertHBlank( 15 );
					m_Sizer.InsertFlexHBlank( 198);
				}

				//依頼報酬
				if( rParam.FIX.REWARD_TYPE != 0 && rParam.FIX.REWARD_MASK == 0)
				{
					// The item reward follows the silver reward in the same row under the same
					// REWARD_MASK rule, and appears whenever REWARD_TYPE is nonzero.
					InfoWndSprite	rIconReward	= DefsReward.GetRewardIcon( rParam.FIX.REWARD_TYPE, rParam.FIX.REWARD_ID, this );
					rIconReward.PARAM	= new GVWPFStill( GVWPFStill.E_FRAME.NONE, true, 0);
					m_Sizer.Insert( GVWndFStill.CreateFunc, rIconReward );

					m_Sizer.InsertHBlank( 5 );

					m_Sizer.BeginVertical();
					m_Sizer.InsertVBlank(5);
					string	strRewardName	= DefsReward.GetRewardName( rParam.FIX.REWARD_TYPE, rParam.FIX.REWARD_ID );
					// A count line is added only when REWARD_NUM exceeds 1, so a single item shows
					// just its name.
					if( rParam.FIX.REWARD_NUM > 1 )
					{
						strRewardName	+= "\n" + MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_CROSS, rParam.FIX.REWARD_NUM.ToString( ) );
					}

					InfoWndLbl	rRewardName		= new InfoWndLbl( strRewardName, DefsCol.UI, MgrSystem.FS_W16, this );
					rRewardName.PARAM			= new GVWPTextArea( 6, -20 );

					m_Sizer.Insert( GVWndTextArea.CreateFunc,	rRewardName );
					m_Sizer.EndVertical();
				}

			}
			m_Sizer.EndHorizontal();
			
			m_Sizer.InsertVBlank(5);

			// Quests with a chapter get a flex blank 10 smaller than quests without one.
			if( rParam.FIX.MIDDLE_TITLE_ID != 0 )
			{
				m_Sizer.InsertFlexVBlank( 247 );
			}
			else
			{
				m_Sizer.InsertFlexVBlank( 257 );
			}

			m_Sizer.BeginHorizontal();
			{
				m_Sizer.InsertHBlank( -12 );
				m_Sizer.Insert( GVWndHLine.CreateFunc, rHLine3 );
			}
			m_Sizer.EndHorizontal();
			m_Sizer.Insert( WndLbl.CreateFunc, rStatusTitle );
			m_Sizer.Insert( WndLbl.CreateFunc, rStatus );

			// The time-limit row is considered only for quests with a positive TIME_LIMIT or of
			// CHALLENGE type. It is skipped when GetTimeLimitString returns an empty string.
			if( rParam.FIX.TIME_LIMIT > 0 || rParam.FIX.TYPE == E_QUEST_TYPE.CHALLENGE)
			{
				string strTimeLimit	= GetTimeLimitString( rParam.STEP, rParam.DATE, rParam.FIX );
				if( strTimeLimit != string.Empty )
				{
					InfoWndLbl	rTimeLimit	= new InfoWndLbl( strTimeLimit, DefsCol.UI, MgrSystem.FS_W16,this );
					m_Sizer.Insert( WndLbl.CreateFunc, rTimeLimit );
				}
			}

		}
		m_Sizer.EndVertical();

		// A chapter header window is added only when the quest has a chapter and no KEYMAP_PARAM.
		// The sizer column then starts at y 44 instead of 20.
		if( rParam.KEYMAP_PARAM == null && rParam.FIX.MIDDLE_TITLE_ID != 0 )
		{
			InfoWnd	rChapterWnd	= new InfoWnd( MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.PATH_CHAPTER,
											0, 15, CalcWidth(), 20, this );
			WndBase	rChapter	= MgrWnd.CreateWindow<WndBase>( rChapterWnd );
			string	strChapterName	= string.Empty;
			// A chapter ID with no table row leaves the header label empty, but the header window
			// is still created.
			S_FIX_SCENARIO_CHAPTER rChapter2 = MgrGVFix.FindDataScenarioChapter( rParam.FIX.MIDDLE_TITLE_ID );
			if( rChapter2 != null )
			{
				strChapterName = rChapter2.LABEL;
			}
			MgrWnd.CreateLbl( new InfoWndLblC( strChapterName, DefsCol.CHAPTER, 0, -6, MgrSystem.FS_W16, rChapter ) );

			m_Sizer.Create( 20, 44 );
		}
		else
		{
			m_Sizer.Create( 20, 20 );
		}
	}
		
	/// <summary>
	/// Builds the panel for a quest the player cannot yet see: a header with the unknown-quest
	/// name, a conditions title, and one text area listing unmet requirements. Requirements come
	/// from three sources in turn: the table quest found from this ID, the key-map subject tied to
	/// this quest, and the quest judgement table. rListTempQuest keeps any quest from being listed
	/// twice across these sources.
	/// </summary>
	protected void	CreateConditionInfo( )
	{
		int		nTitleX		= 10;
		int		nTitleY		= 20;
		int		nTitleSize	= MgrSystem.FS_W18;
		// This panel places windows at literal positions instead of using a sizer; the header sits
		// at nTitleX and nTitleY.
		InfoWnd	rChapterWnd	= new InfoWnd( MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.PATH_CHAPTER,
												0, nTitleX, CalcWidth(), nTitleY, this );
		WndBase	rChapter	= MgrWnd.CreateWindow<WndBase>( rChapterWnd );
		string strUnknownQuestName	= MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_NAME);
		MgrWnd.CreateLbl( new InfoWndLblC( strUnknownQuestName, DefsCol.CHAPTER, 0, -6, nTitleSize, rChapter ) );

		//サブウィンドウのOffset
		int		nSubWindowX	= 18;
		int		nSubWindowY	= 44;
		InfoWndLbl	rConditionTitle = new InfoWndLbl( MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_CONDITION_TITLE),
													  DefsCol.UI, nSubWindowX, nSubWindowY, nTitleSize, this );
		WndLbl.CreateFunc( rConditionTitle );

		int		nConditionX		= 18;
		int		nConditionY		= 85;
		int		nConditionSize	= MgrSystem.FS_W16;	//16pxで統一
		Dictionary<E_CONDITION_TYPE,List<string[]>>	rConditionDict	= new Dictionary<E_CONDITION_TYPE, List<string[]>>();

		GVCPQuestInfo	rParam	= GetParam<GVCPQuestInfo>();
		List<int>	rListTempQuest = new List<int>();

		//クエストクリア済みのもの(現在受注中、受注可能クエストからもれたものを含む)
		S_FIX_QUEST	rFixQuest	= MgrGVFix.GetArrayQuest().FindByNext( rParam.FIX.ID );
		// FindByNext is called with this quest's ID. The quest it returns is listed as a clear
		// condition only if the guide for its chapter exists and shows it uncleared.
		if( rFixQuest != null )
		{
			S_INFO_QUEST_GUIDE	rObjQuestGuide	= MgrGVPlayer.QUEST_GUIDE_LIST.FindByMiddleID(rFixQuest.MIDDLE_TITLE_ID); 
			if( rObjQuestGuide != null && !rObjQuestGuide.IsQuestClear(rFixQuest.ID) && !rListTempQuest.Contains( rFixQuest.ID ) )
			{
				rListTempQuest.Add( rFixQuest.ID );
				string	strQuestName	= GetQuestName( rFixQuest );
				AddToList( rConditionDict, E_CONDITION_TYPE.QUEST_CLEAR, strQuestName );
			}
		}

		//海図
		S_FIX_KEYMAP_SUBJECT	rFixSubject	= MgrGVFix.GetArrayKeyMapSubject().FindByQuestID( rParam.FIX.ID );
		// Key-map subject conditions apply only when this quest belongs to a subject; rFixSubject
		// is reused in the empty-result fallback further down.
		if( rFixSubject != null )
		{

			//クエストクリア済みのもの(現在受注中、受注可能クエストからもれたものを含む)
			int iLoop = rFixSubject.NEED_QUEST.Length;
			// Each uncleared NEED_QUEST is listed once, with clear status read from
			// CLEARED_QUEST_LIST. Key-map quest types also carry their sea name, so they print as
			// two lines.
			for(int iLoopCnt = 0; iLoopCnt < iLoop; iLoopCnt++)
			{
					if(!MgrGVPlayer.CLEARED_QUEST_LIST.IsQuestClear(rFixSubject.NEED_QUEST[iLoopCnt]))
					{
						S_FIX_QUEST	rFixQuestTemp	= MgrGVFix.FindDataQuest(rFixSubject.NEED_QUEST[iLoopCnt]);
						if( rFixQuestTemp != null && !rListTempQuest.Contains(rFixQuestTemp.ID) )
						{
							rListTempQuest.Add( rFixQuestTemp.ID );
							string	strQuestName	= GetQuestName( rFixQuestTemp );
							//海図クリア
							if( rFixQuestTemp.TYPE == E_QUEST_TYPE.KEYMAP ||
								rFixQuestTemp.TYPE == E_QUEST_TYPE.KEYMAP_TRIAL
							)
							{
								string strKeyMapName = GetKeyMapName( rFixQuestTemp );
								AddToList( rConditionDict, E_CONDITION_TYPE.KEYMAP_QUEST_CLEAR, strKeyMapName , strQuestName );
							}
							else
							{
								AddToList( rConditionDict, E_CONDITION_TYPE.QUEST_CLEAR, strQuestName );
							}
						}
					}
			}

			S_FIX_KEYMAP	rFixKeyMap	= MgrGVFix.FindDataKeyMap( rFixSubject.KEYMAP_ID );
			if( rFixKeyMap != null )
			{
				S_FIX_SEA		rFixSea		= MgrGVFix.FindDataSea( rFixKeyMap.SEAMAP_ID );
				S_INFO_KEYMAP	rInfoKeyMap	= MgrGVPlayer.KEYMAP_LIST.GetInfoFromID( rFixSubject.KEYMAP_ID );
				// The key map's own prerequisite quests are listed only while the player has no
				// record for it, or has one in INVALID state.
				if( rInfoKeyMap == null	||
					rInfoKeyMap.STATE == E_KEYMAP_STATE.INVALID )
				{
					//（ID１番の海図取得条件には未定義があるので常に未取得）
					if( rFixSubject.KEYMAP_ID != 1 )
					{
						foreach( int nQuestID in rFixKeyMap.NEED_QUEST )
						{
							if( nQuestID == 0 )	continue;

							//クエストクリア済みのもの(現在受注中、受注可能クエストからもれたものを含む)
							if( !MgrGVPlayer.QUEST_GUIDE_LIST.IsQuestClear( nQuestID ) )
							{
								S_FIX_QUEST	rFixQuestTemp	= MgrGVFix.FindDataQuest( nQuestID );
								if( rFixQuestTemp != null && !rListTempQuest.Contains( rFixQuestTemp.ID) )
								{
									rListTempQuest.Add( rFixQuestTemp.ID );
									string	strQuestName	= GetQuestName( rFixQuestTemp );
									//海図クリア
									if( rFixQuestTemp.TYPE == E_QUEST_TYPE.KEYMAP ||
										rFixQuestTemp.TYPE == E_QUEST_TYPE.KEYMAP_TRIAL
										)
									{
										string strKeyMapName = GetKeyMapName( rFixQuestTemp );
										AddToList( rConditionDict, E_CONDITION_TYPE.KEYMAP_QUEST_CLEAR, strKeyMapName , strQuestName );
									}
									else
									{
										AddToList( rConditionDict, E_CONDITION_TYPE.QUEST_CLEAR, strQuestName );
									}
								}
							}
						}
					}
				}
				else if( rInfoKeyMap.STATE == E_KEYMAP_STATE.ENABLE_GET )
				{
					// In ENABLE_GET state the sea name becomes a KEYMAP_GET condition, provided
					// the sea row exists.
					if( rFixSea != null )
					{
						AddToList( rConditionDict, E_CONDITION_TYPE.KEYMAP_GET, rFixSea.NAME );
					}
				}
				else if( rInfoKeyMap.STATE >= E_KEYMAP_STATE.ENABLE_SURVEY )
				{
					// For ENABLE_SURVEY and any later state, by enum order, a point shortfall
					// lists the needed points and the sea name. For example, POINT 40 against
					// NEED_POINT 100 lists 100.
					if( rInfoKeyMap.POINT < rFixSubject.NEED_POINT )
					{
						AddToList( rConditionDict, E_CONDITION_TYPE.KEYMAP_PT,
									rFixSubject.NEED_POINT.ToString( ), rFixSea.NAME );
					}
				}
			}

			// A subject tied to a different nation lists that nation's name.
			if( MgrGVPlayer.KINGDOM.ID != rFixSubject.NATION )
			{
				S_FIX_NATION	rFixNation	= MgrGVFix.FindDataNation( rFixSubject.NATION );
				if( rFixNation != null )
				{
					AddToList( rConditionDict, E_CONDITION_TYPE.NATIONAL,
								rFixNation.NAME );
				}
			}
			int		nKingdomIDX		= Util.IDtoIDX( MgrGVPlayer.KINGDOM.ID );
			byte	nPeerageCode	= MgrGVPlayer.KINGDOM.PEERAGE[nKingdomIDX];
			// Peerage codes are compared numerically: a player code below the subject's PEERAGE
			// lists the required peerage name.
			if( nPeerageCode < rFixSubject.PEERAGE )
			{
				S_FIX_PLAYER_PEERAGE rFixPeerage	= MgrGVFix.FindDataPlayerPeerage( rFixSubject.PEERAGE );
				if( rFixPeerage != null )
				{
					AddToList( rConditionDict, E_CONDITION_TYPE.PEERAGE,
								rFixPeerage.NAME );
				}
			}

			// An OFFICER_GID of 0 means no officer condition. Otherwise, with no album entry, the
			// rarity and name of the group's first card are listed.
			if( rFixSubject.OFFICER_GID != 0 )
			{
				S_INFO_ALBUM_OFFICER	rOfficer	= MgrGVPlayer.ALBUM_LIST.FindOfficer( rFixSubject.OFFICER_GID );
				if( rOfficer == null )
				{
					S_FIX_CARD_GROUP	rGroup	= MgrGVFix.FindDataCardGroup( rFixSubject.OFFICER_GID );
					if( rGroup != null )
					{
						S_FIX_CARD		rCard	= MgrGVFix.FindDataCard( rGroup.GetCardID( 0 ) );
						if( rCard != null )
						{
							AddToList( rConditionDict, E_CONDITION_TYPE.OFFICER_GET,
										rCard.GetRareRankStr(), rCard.GetName() );
						}
					}
				}
			}
		}

		//クエストの判定条件
		S_FIX_QUEST_JUDGEMENT	rFixQuestJdg	= MgrGVFix.GetArrayQuestJudgement().FindByQuestID( rParam.FIX.ID );
		if( rFixQuestJdg != null )
		{
			// GetConditionData maps a condition number to its list of IDs or values. Numbers 1 to
			// 11 are handled below, and any other number is ignored.
			Dictionary<int,List<int>>	rTempDict	= rFixQuestJdg.GetConditionData();
			foreach( KeyValuePair<int,List<int>> kvTemp in rTempDict )
			{
				switch( kvTemp.Key )
				{
				case 1: //受注条件クエストクリア
					// Case 1 lists uncleared quests by chapter guide, split into key-map and plain
					// clears like the blocks above. A missing guide only logs an error.
					foreach( int nID in kvTemp.Value )
					{
						S_FIX_QUEST rFixQuestTemp	= MgrGVFix.GetArrayQuest().FindByID( nID );
						if( rFixQuestTemp != null )
						{
							S_INFO_QUEST_GUIDE	rObjQuestGuide	= MgrGVPlayer.QUEST_GUIDE_LIST.FindByMiddleID(rFixQuestTemp.MIDDLE_TITLE_ID); 
							if( rObjQuestGuide == null )
							{
								Debug.LogError("Lack of Quest Guide information ");
							}
							else if( !rObjQuestGuide.IsQuestClear(rFixQuestTemp.ID) && !rListTempQuest.Contains( rFixQuestTemp.ID ) )
							{
								rListTempQuest.Add( rFixQuestTemp.ID );
								string	strQuestName	= GetQuestName( rFixQuestTemp );
								//海図クリア
								if( rFixQuestTemp.TYPE == E_QUEST_TYPE.KEYMAP ||
									rFixQuestTemp.TYPE == E_QUEST_TYPE.KEYMAP_TRIAL )
								{
									string strKeyMapName = GetKeyMapName( rFixQuestTemp );
									AddToList( rConditionDict, E_CONDITION_TYPE.KEYMAP_QUEST_CLEAR, strKeyMapName , strQuestName );
								}
								else
								{
									AddToList( rConditionDict, E_CONDITION_TYPE.QUEST_CLEAR, strQuestName );
								}
							}
						}
					}
					break;

				case 2: //受注条件武将解説クエストクリア
					foreach( int nID in kvTemp.Value )
					{
						// An officer counts as unmet when absent from the album or when
						// IsLearnExSkill is false. Groups or cards missing from the table are
						// skipped without a log.
						S_INFO_ALBUM_OFFICER	rOfficer	= MgrGVPlayer.ALBUM_LIST.FindOfficer( nID );
						if( rOfficer == null ||
							rOfficer.IsLearnExSkill() == false )
						{
							S_FIX_CARD_GROUP	rGroup	= MgrGVFix.FindDataCardGroup( nID );
							if( rGroup == null ) continue;
							S_FIX_CARD		rCard	= MgrGVFix.FindDataCard( rGroup.GetCardID( 0 ) );
							if( rCard == null ) continue;
							AddToList( rConditionDict, E_CONDITION_TYPE.BIO_QUEST_CLEAR,
										rCard.GetRareRankStr(), rCard.GetShortName( ) );
						}
					}
					break;

				case 3: //受注条件発見事件クエストクリア
					foreach( int nID in kvTemp.Value )
					{
						S_FIX_DISCOVERY	rFixDiscover	= MgrGVFix.GetArrayDiscovery().FindByID( nID );
						if( MgrGVPlayer.ALBUM_LIST.FindDiscover(nID) == null )	//アルバム情報に含まれていない、＝未完了
						{
							AddToList( rConditionDict, E_CONDITION_TYPE.DISCOVERY_CLEAR,
										rFixDiscover.NAME );
						}
					}
					break;

				case 4: //受注条件レベル
					foreach( int nID in kvTemp.Value )
					{
						// Each value is a required level, and each one above the current LEVEL
						// adds an entry; MakeAllConditionStr prints only the first.
						if( MgrGVPlayer.STATUS.LEVEL < nID )
						{
							AddToList( rConditionDict, E_CONDITION_TYPE.LEVEL_CLEAR,
										nID.ToString() );
						}
					}
					break;

				case 5: //受注条件到達経験海域
					{
						//現在到達している海域
						S_FIX_AREA	rFixAreaNow	= MgrGVFix.GetArrayArea().FindBySeaMapID( MgrGVPlayer.FLEET.SEAMAP_ID  );
						// Without a current area the error is logged, and this break leaves the
						// switch, so the condition is skipped.
						if( rFixAreaNow == null )
						{
							Debug.LogError("Lack of Area Info ");
							break;
						}
						// bExist records whether the fleet's current area is among the listed IDs.
						// When none matches, every listed area name is added as an alternative.
						bool	bExist	= false;
						foreach( int nID in kvTemp.Value )
						{
							if( rFixAreaNow.ID == nID )
							{
								bExist	= true;
								break;
							}
						}
						if( !bExist )
						{
							foreach( int nID in kvTemp.Value )
							{
								string	strFixAreaName	= MgrGVFix.GetArrayArea().FindByID( nID ).NAME;
								if( strFixAreaName != string.Empty )
								{
									AddToList( rConditionDict, E_CONDITION_TYPE.ARRIVED_AREA,
										strFixAreaName );
								}
							}
						}
					}
					break;

				case 6: //受注条件禁止海域
					{
						//現在到達している海域
						S_FIX_AREA	rFixAreaNow	= MgrGVFix.GetArrayArea().FindBySeaMapID( MgrGVPlayer.FLEET.SEAMAP_ID  );
						if( rFixAreaNow == null )
						{
							Debug.LogError("Lack of Area Info ");
							break;
						}
						bool	bExist	= false;
						foreach( int nID in kvTemp.Value )
						{
							if( rFixAreaNow.ID == nID )
							{
								bExist	= true;
								break;
							}
						}
						// The excluded-area case is the reverse: names are listed only when the
						// current area is one of the forbidden IDs.
						if( bExist )
						{
							foreach( int nID in kvTemp.Value )
							{
								string	strFixAreaName	= MgrGVFix.GetArrayArea().FindByID( nID ).NAME;
								if( strFixAreaName != null )
								{
									AddToList( rConditionDict, E_CONDITION_TYPE.ARRIVED_EXCEPT_AREA,
										strFixAreaName );
								}
							}
						}
					}
					break;

				case 7: //受注条件到達経験海
					{
						//現在到達している海
						S_FIX_SEA	rFixSeaNow	= MgrGVFix.GetArraySea().FindByID( MgrGVPlayer.FLEET.SEAMAP_ID  );
						if( rFixSeaNow == null )
						{
							Debug.LogError("Lack of Sea Info ");
							break;
						}

						bool	bExist	= false;
						foreach( int nID in kvTemp.Value )
						{
							if( rFixSeaNow.ID == nID )
							{
								bExist	= true;
								break;
							}
						}
						if( !bExist )
						{
							foreach( int nID in kvTemp.Value )
							{
								string	strFixSeaName	= MgrGVFix.GetArraySea().FindByID( nID ).NAME;
								if( strFixSeaName != null )
								{
									AddToList( rConditionDict, E_CONDITION_TYPE.ARRIVED_SEA,
										strFixSeaName );
								}
							}
						}
					}
					break;

				case 8: //受注条件禁止海
					{
						//現在到達している海
						S_FIX_SEA	rFixSeaNow	= MgrGVFix.GetArraySea().FindByID( MgrGVPlayer.FLEET.SEAMAP_ID  );
						if( rFixSeaNow == null )
						{
							Debug.LogError("Lack of Sea Info ");
							break;
						}
						bool	bExist	= false;
						foreach( int nID in kvTemp.Value )
						{
							if( rFixSeaNow.ID == nID )
							{
								bExist	= true;
								break;
							}
						}
						// The excluded-sea case lists names only when the current sea is among the
						// forbidden IDs.
						if( bExist )
						{
							foreach( int nID in kvTemp.Value )
							{
								string	strFixSeaName	= MgrGVFix.GetArraySea().FindByID( nID ).NAME;
								if( strFixSeaName != null )
								{
									AddToList( rConditionDict, E_CONDITION_TYPE.ARRIVED_EXCEPT_SEA,
										strFixSeaName );
								}
							}
						}
					}
					break;

				case 9: //受注条件到達経験街
					{
						// The current port is resolved in two steps, point then point base, and
						// the listed IDs are compared with the point-base ID. A missing point or
						// base logs an error and skips the case.
						S_FIX_POINT	rFixPointNow	= MgrGVFix.GetArrayPoint().FindByID( MgrGVPlayer.FLEET.POINT_ID  );
						S_FIX_POINT_BASE	rFixPointBaseNow	
										= rFixPointNow == null ? null : MgrGVFix.GetArrayPointBase().FindByID( rFixPointNow.POINT_BASE_ID );

						if( rFixPointBaseNow == null )
						{
							Debug.LogError("Lack of Port Info ");
							break;
						}

						bool	bExist	= false;
						foreach( int nID in kvTemp.Value )
						{
							if( rFixPointBaseNow.ID == nID )
							{
								bExist	= true;
								break;
							}
						}
						if( !bExist )
						{
							foreach( int nID in kvTemp.Value )
							{
								string	strFixPointBaseName	= MgrGVFix.GetArrayPointBase().FindByID( nID ).NAME;
								if( strFixPointBaseName != null )
								{
									AddToList( rConditionDict, E_CONDITION_TYPE.ARRIVED_CITY,
										strFixPointBaseName );
								}
							}
						}
					}
					break;

				case 10://受注条件禁止街
					{
						S_FIX_POINT rFixPointNow	= MgrGVFix.GetArrayPoint().FindByID( MgrGVPlayer.FLEET.POINT_ID  );
						S_FIX_POINT_BASE rFixPointBaseNow
											= rFixPointNow == null ? null : MgrGVFix.GetArrayPointBase().FindByID( rFixPointNow.POINT_BASE_ID );
						if( rFixPointBaseNow == null )
						{
							Debug.LogError("Lack of Port Info ");
							break;
						}

						bool	bExist	= false;
						foreach( int nID in kvTemp.Value )
						{
							if( rFixPointBaseNow.ID == nID )
							{
								bExist	= true;
								break;
							}
						}
						// The excluded-city case lists names only when the current point base is
						// among the forbidden IDs.
						if( bExist )
						{
							foreach( int nID in kvTemp.Value )
							{
								string	strFixPointBaseName	= MgrGVFix.GetArrayPointBase().FindByID( nID ).NAME;
								if( strFixPointBaseName != null )
								{
									AddToList( rConditionDict, E_CONDITION_TYPE.ARRIVED_EXCEPT_CITY,
										strFixPointBaseName );
								}
							}
						}
					}
					break;

				case 11://受注条件艦船図面数
					foreach( int nID in kvTemp.Value )
					{
						// Each value is a minimum blueprint count, compared with
						// SHIP_BLUEPRINT_LIST.GetNum().
						if( MgrGVPlayer.SHIP_BLUEPRINT_LIST.GetNum( ) < nID )
						{
							AddToList( rConditionDict, E_CONDITION_TYPE.NUM_SHIP_BLUEPRINT,
								nID.ToString( ) );
						}
					}
					break;

				default:
					break;
				}
			}
		}

		// When nothing unmet was found, a quest with a key-map subject shows the subject's
		// acceptance condition (sea name and subject quest name). A quest with no subject shows
		// the no-condition message instead.
		if( rConditionDict == null ||
			rConditionDict.Count == 0 )
		{
			if( rFixSubject != null )
			{
				//海図
				S_FIX_KEYMAP	rFixKeyMap	= MgrGVFix.FindDataKeyMap( rFixSubject.KEYMAP_ID );
				if( rFixKeyMap != null )
				{
					S_FIX_SEA		rFixSea		= MgrGVFix.FindDataSea( rFixKeyMap.SEAMAP_ID );
					if( rFixSea != null )
					{
						S_FIX_QUEST		rFixQuestSubject	= MgrGVFix.GetArrayQuest().FindByID( rFixSubject.QUEST_ID );
						if( rFixQuestSubject != null )
						{
							AddToList( rConditionDict, E_CONDITION_TYPE.KEYMAP_SUBJECT_ACCEPT,
										rFixSea.NAME, rFixQuestSubject.QUEST_NAME  );
						}
					}
				}
			}
			else
			{
				//条件なし（テーブルに定義がなければ受けられる）
				AddToList( rConditionDict, E_CONDITION_TYPE.ARRIVED_ANY_CITY );
			}
		}

		// All conditions become a single text area at x 18, y 85. The object initializer sets
		// PARAM before the InfoWndLbl is passed to CreateFunc.
		GVWndTextArea.CreateFunc( new InfoWndLbl( MakeAllConditionStr(rConditionDict),
													  DefsCol.UI, nConditionX, nConditionY, nConditionSize, this )
										{ PARAM= new GVWPTextArea( 20, -20 ) } );

		
	}

	/// <summary>
	/// Records one condition under its type, keeping only the non-null strings in their given
	/// order. The key is created even when every string is null, which is how ARRIVED_ANY_CITY is
	/// stored with no entries; MakeAllConditionStr only tests for its presence.
	/// </summary>
	protected void	AddToList( Dictionary<E_CONDITION_TYPE,List<string[]>> arList, E_CONDITION_TYPE eCondType,
													string strCond0 = null, string strCond1 = null, string strCond2 = null )
	{
		List<string>	lstTemp	= new List<string>();
		if( strCond0 != null )	lstTemp.Add( strCond0 );
		if( strCond1 != null )	lstTemp.Add( strCond1 );
		if( strCond2 != null )	lstTemp.Add( strCond2 );

		if( arList.ContainsKey( eCondType ) == false )
		{
			arList.Add( eCondType, new List<string[]>( ) );
		}


		// A call with no strings adds no entry, so a key can exist with an empty list.
		if( lstTemp.Count != 0 )	arList[eCondType].Add( lstTemp.ToArray( ) );
	}

	/// <summary>
	/// Writes the condition groups in a fixed order, regardless of insertion order: quest clears,
	/// area, sea, city, discoveries, officer bios, then the single-value conditions. Each list
	/// group is a heading followed by one quoted line per entry.
	/// </summary>
	protected string	MakeAllConditionStr( Dictionary<E_CONDITION_TYPE,List<string[]>> arList )
	{
		string strAllCollection	= string.Empty;
		bool	bNowEventClear = false;
		if(arList.ContainsKey(E_CONDITION_TYPE.QUEST_CLEAR))
		{
			bNowEventClear = true;
			//	クエストクリア条件：以下クエストのいずれか一つをクリア済みの時
			strAllCollection	+= MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_CONDITION_2 ) + "\n";

			foreach( string[] strTemp in arList[E_CONDITION_TYPE.QUEST_CLEAR] )
			{
				strAllCollection	+= MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_CONDITION_QUOTES, strTemp[0]) + "\n";
			}
		}
		// Key-map clears share the quest-clear heading, added only if QUEST_CLEAR has not already
		// printed it. Each entry prints its sea-name line, then its quest-name line.
		if(arList.ContainsKey(E_CONDITION_TYPE.KEYMAP_QUEST_CLEAR))
		{
			if(!bNowEventClear)
			{
				//	クエストクリア条件：以下クエストのいずれか一つをクリア済みの時
				strAllCollection	+= MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_CONDITION_2 ) + "\n";
			}

			foreach( string[] strTemp in arList[E_CONDITION_TYPE.KEYMAP_QUEST_CLEAR] )
			{
				strAllCollection	+= MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_CONDITION_QUOTES_KEYMAP, strTemp[0] ) + "\n";
				strAllCollection	+= MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_CONDITION_QUOTES, strTemp[1]) + "\n";
			}
		}
		// Reached and excluded areas share one heading. Reached ones use the plain quote message,
		// and excluded ones use the EXCEPT variant.
		bool	bArriveArea		= arList.ContainsKey( E_CONDITION_TYPE.ARRIVED_AREA );
		bool	bArriveExArea	= arList.ContainsKey( E_CONDITION_TYPE.ARRIVED_EXCEPT_AREA );
		if( bArriveArea || bArriveExArea )
		{
			//	海域：以下から一つでも到達している海域がある時
			strAllCollection	+= MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_CONDITION_8 ) + "\n";
		}
		if( bArriveArea )
		{
			foreach( string[] strTemp in arList[E_CONDITION_TYPE.ARRIVED_AREA] )
			{
				strAllCollection	+= MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_CONDITION_QUOTES, strTemp[0]) + "\n";
			}
		}
		if( bArriveExArea )
		{
			foreach( string[] strTemp in arList[E_CONDITION_TYPE.ARRIVED_EXCEPT_AREA] )
			{
				strAllCollection	+= MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_CONDITION_QUOTES_EXCEPT, strTemp[0]) + "\n";
			}
		}
		// Seas follow the same shared-heading pattern as areas.
		bool	bArriveSea		= arList.ContainsKey( E_CONDITION_TYPE.ARRIVED_SEA );
		bool	bArriveExSea	= arList.ContainsKey( E_CONDITION_TYPE.ARRIVED_EXCEPT_SEA );
		if( bArriveSea || bArriveExSea )
		{
			//	海：以下から一つでも到達している海がある時
			strAllCollection	+= MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_CONDITION_7 ) + "\n";
		}
		if( bArriveSea )
		{
			foreach( string[] strTemp in arList[E_CONDITION_TYPE.ARRIVED_SEA] )
			{
				strAllCollection	+= MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_CONDITION_QUOTES, strTemp[0]) + "\n";
			}
		}
		if( bArriveExSea )
		{
			foreach( string[] strTemp in arList[E_CONDITION_TYPE.ARRIVED_EXCEPT_SEA] )
			{
				strAllCollection	+= MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_CONDITION_QUOTES_EXCEPT, strTemp[0]) + "\n";
			}
		}
		// Cities follow the same shared-heading pattern as areas and seas.
		bool	bArriveCity	= arList.ContainsKey( E_CONDITION_TYPE.ARRIVED_CITY );
		bool	bArriveExCity	= arList.ContainsKey( E_CONDITION_TYPE.ARRIVED_EXCEPT_CITY );
		if( bArriveCity || bArriveExCity )
		{
			//	港：以下から一つでも到達している港がある時
			strAllCollection	+= MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_CONDITION_6 ) + "\n";
		}
		if( bArriveCity )
		{
			foreach( string[] strTemp in arList[E_CONDITION_TYPE.ARRIVED_CITY] )
			{
				strAllCollection	+= MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_CONDITION_QUOTES, strTemp[0]) + "\n";
			}
		}
		if( bArriveExCity )
		{
			foreach( string[] strTemp in arList[E_CONDITION_TYPE.ARRIVED_EXCEPT_CITY] )
			{
				strAllCollection	+= MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_CONDITION_QUOTES_EXCEPT, strTemp[0]) + "\n";
			}
		}
		if( arList.ContainsKey( E_CONDITION_TYPE.DISCOVERY_CLEAR ) )
		{
			//	発見済み事件：クリアしている事件（なにかしらひとつ）
			strAllCollection	+= MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_CONDITION_4 ) + "\n";
			foreach( string[] strTemp in arList[E_CONDITION_TYPE.DISCOVERY_CLEAR] )
			{
				strAllCollection	+= MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_CONDITION_QUOTES, strTemp[0]) + "\n";
			}
		}
		if( arList.ContainsKey( E_CONDITION_TYPE.BIO_QUEST_CLEAR ) )
		{
			//	武将解説クエスト：クリア済みのもの（なにかしらひとつ）
			strAllCollection	+= MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_CONDITION_3 ) + "\n";
			foreach( string[] strTemp in arList[E_CONDITION_TYPE.BIO_QUEST_CLEAR] )
			{
				strAllCollection	+= MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_CONDITION_QUOTES_HISTORY,
														strTemp[0],
														strTemp[1] )	+ "\n";
			}
		}
		// Reading [0][0] needs a non-empty list. Every LEVEL_CLEAR entry in this class is added
		// with a value, so the key never exists without one.
		if( arList.ContainsKey( E_CONDITION_TYPE.LEVEL_CLEAR ) )
		{
			//	レベル：以上
			//	１件分のみ処理し、複数ある場合はエラーを出す
			strAllCollection	+= MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_CONDITION_5,
													arList[E_CONDITION_TYPE.LEVEL_CLEAR][0][0] ) + "\n";
			if( arList[E_CONDITION_TYPE.LEVEL_CLEAR].Count > 1 )
			{
				Debug.LogError( "There are some conditions that have no successful output!" );
			}
		}
		if( arList.ContainsKey( E_CONDITION_TYPE.NUM_SHIP_BLUEPRINT ) )
		{
			//	艦船図面の数：以上
			//	LEVEL_CLEAR系と同じく、一件分しか処理しないのでエラーを返すようにしておく
			strAllCollection	+= MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_CONDITION_12,
													arList[E_CONDITION_TYPE.NUM_SHIP_BLUEPRINT][0][0] ) + "\n";
			if( arList[E_CONDITION_TYPE.NUM_SHIP_BLUEPRINT].Count > 1 )
			{
				Debug.LogError( "There are some conditions that have no successful output!" );
			}
		}
		if( arList.ContainsKey( E_CONDITION_TYPE.KEYMAP_GET ) )
		{
			//	海図取得条件：取得済みだが未達成の海図
			//	一件分しか対応しない
			strAllCollection	+= MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_CONDITION_16,
													arList[E_CONDITION_TYPE.KEYMAP_GET][0][0] ) + "\n";
			if( arList[E_CONDITION_TYPE.KEYMAP_GET].Count > 1 )
			{
				Debug.LogError( "There are some conditions that have no successful output!" );
			}
		}
		if( arList.ContainsKey( E_CONDITION_TYPE.KEYMAP_PT ) )
		{
			//	海図PT：必要pt以上
			//	一件分しか対応しない
			string[]	strTemp	= arList[E_CONDITION_TYPE.KEYMAP_PT][0];
			// KEYMAP_PT entries hold two strings, the needed points and the sea name, in that
			// order.
			strAllCollection	+= MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_CONDITION_1, strTemp[0], strTemp[1] ) + "\n";
			if( arList[E_CONDITION_TYPE.KEYMAP_PT].Count > 1 )
			{
				Debug.LogError( "There are some conditions that have no successful output!" );
			}
		}
		if( arList.ContainsKey( E_CONDITION_TYPE.KEYMAP_SUBJECT_ACCEPT ) )
		{
			//	海図依頼受注条件
			//	一件分しか対応しない
			string[]	strTemp	= arList[E_CONDITION_TYPE.KEYMAP_SUBJECT_ACCEPT][0];
			strAllCollection	+= MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_CONDITION_17,
													strTemp[0], strTemp[1] ) + "\n";
			if( arList[E_CONDITION_TYPE.KEYMAP_SUBJECT_ACCEPT].Count > 1 )
			{
				Debug.LogError( "There are some conditions that have no successful output!" );
			}
		}
		if( arList.ContainsKey( E_CONDITION_TYPE.OFFICER_GET ) )
		{
			//	武将依存クエスト条件
			//	一件分しか対応しない
			string[]	strTemp	= arList[E_CONDITION_TYPE.OFFICER_GET][0];
			strAllCollection	+= MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_CONDITION_18,
													strTemp[0], strTemp[1] ) + "\n";
			if( arList[E_CONDITION_TYPE.OFFICER_GET].Count > 1 )
			{
				Debug.LogError( "There are some conditions that have no successful output!" );
			}
		}
		if( arList.ContainsKey( E_CONDITION_TYPE.NATIONAL ) )
		{
			//	国条件
			//	一件分しか対応しない
			strAllCollection	+= MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_CONDITION_13,
													arList[E_CONDITION_TYPE.NATIONAL][0][0] ) + "\n";
			if( arList[E_CONDITION_TYPE.NATIONAL].Count > 1 )
			{
				Debug.LogError( "There are some conditions that have no successful output!" );
			}
		}
		if( arList.ContainsKey( E_CONDITION_TYPE.PEERAGE ) )
		{
			//	貴族条件
			//	一件分しか対応しない
			strAllCollection	+= MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_CONDITION_14,
													arList[E_CONDITION_TYPE.PEERAGE][0][0] ) + "\n";
			if( arList[E_CONDITION_TYPE.PEERAGE].Count > 1 )
			{
				Debug.LogError( "There are some conditions that have no successful output!" );
			}
		}
		// ARRIVED_ANY_CITY has no entries; its presence alone adds the no-condition line.
		if( arList.ContainsKey( E_CONDITION_TYPE.ARRIVED_ANY_CITY ) )
		{
			//	港条件：条件なし
			strAllCollection	+= MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_CONDITION_15 ) + "\n";
		}

		// TrimEnd drops every trailing newline, so an empty dictionary yields an empty string.
		return strAllCollection.TrimEnd(new char[] {'\n'});
	}

	/// <summary>
	/// Returns the real quest name when the player may know it, and otherwise the unknown-quest
	/// placeholder. A key-map quest is revealed if the first quest of its chapter, START_ID from
	/// the guide, is acceptable or cleared. Any other quest is revealed if it is in the player's
	/// QUEST_LIST.
	/// </summary>
	protected string	GetQuestName( S_FIX_QUEST rFixQuest )
	{
		string		strName	= string.Empty;

		strName		= MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_NAME );
		//海図
		if( rFixQuest.TYPE == E_QUEST_TYPE.KEYMAP ||
			rFixQuest.TYPE == E_QUEST_TYPE.KEYMAP_TRIAL )
		{
			//海図の受注可能判定と違い、ひとつ前ではなく大見出しの先頭を見る
			int nId = rFixQuest.ID;
			if( rFixQuest.MIDDLE_TITLE_ID != 0 )
			{
				S_INFO_QUEST_GUIDE	rObjQuestGuide	= MgrGVPlayer.QUEST_GUIDE_LIST.FindByMiddleID(rFixQuest.MIDDLE_TITLE_ID); 
				// A missing guide logs an error and leaves the placeholder as the result.
				if( rObjQuestGuide == null )
				{
					Debug.LogError("Lack Quest Guide Data!");
					return strName;
				}
				nId = rObjQuestGuide.START_ID;
			}
			if( MgrGVPlayer.KEYMAP_LIST.IsAcceptableQuest( nId ) ||
				MgrGVPlayer.CLEARED_QUEST_LIST.IsQuestClear( nId ) )
			{
				strName		= rFixQuest.QUEST_NAME;
			}
		}
		else
		{
			// For ordinary quests, being present in QUEST_LIST is enough to show the name.
			S_INFO_QUEST	rInfoQuest	= MgrGVPlayer.QUEST_LIST.Find( rFixQuest.ID );
			if( rInfoQuest != null )
			{
				strName		= rFixQuest.QUEST_NAME;
			}
		}

		return	strName;
	}
	/// <summary>
	/// Resolves the sea name for a key-map quest through its chapter's first quest, then its
	/// key-map subject, the key map and its sea. Any missing link, including a missing guide, gives
	/// an empty string, which AddToList still stores because it is not null.
	/// </summary>
	protected string	GetKeyMapName( S_FIX_QUEST rFixQuest )
	{
		string		strName	= string.Empty;

		//大見出しの先頭を見る
		int nId = rFixQuest.ID;
		if( rFixQuest.MIDDLE_TITLE_ID != 0 )
		{
			S_INFO_QUEST_GUIDE	rObjQuestGuide	= MgrGVPlayer.QUEST_GUIDE_LIST.FindByMiddleID(rFixQuest.MIDDLE_TITLE_ID); 
			if( rObjQuestGuide == null )
			{
				Debug.LogError("Lack Quest Guide Data!");
				return strName;
			}
			nId = rObjQuestGuide.START_ID;
		}
		S_FIX_KEYMAP_SUBJECT	rFixSubject	= MgrGVFix.GetArrayKeyMapSubject().FindByQuestID( nId );
		if( rFixSubject != null)
		{
			S_FIX_KEYMAP	rFixKeyMap	= MgrGVFix.FindDataKeyMap( rFixSubject.KEYMAP_ID );
			if( rFixKeyMap != null )
			{
				S_FIX_SEA		rFixSea		= MgrGVFix.FindDataSea( rFixKeyMap.SEAMAP_ID );
				if( rFixSea != null )
				{
					return rFixSea.NAME;
				}
			}
		}

		return	string.Empty;
	}

	/// <summary>
	/// Condition groups used as dictionary keys. Display order comes from MakeAllConditionStr, not
	/// from the enum order, and INVALID is never added in this class.
	/// </summary>
	public enum E_CONDITION_TYPE
	{
		INVALID = 0,
		QUEST_CLEAR,
		KEYMAP_QUEST_CLEAR,
		BIO_QUEST_CLEAR,
		DISCOVERY_CLEAR,
		LEVEL_CLEAR,
		ARRIVED_AREA,
		ARRIVED_EXCEPT_AREA,
		ARRIVED_SEA,
		ARRIVED_EXCEPT_SEA,
		ARRIVED_CITY,
		ARRIVED_EXCEPT_CITY,
		NUM_SHIP_BLUEPRINT,
		ARRIVED_ANY_CITY,
		KEYMAP_GET,
		KEYMAP_PT,
		KEYMAP_SUBJECT_ACCEPT,
		NATIONAL,
		PEERAGE,
		OFFICER_GET,
	}
}
