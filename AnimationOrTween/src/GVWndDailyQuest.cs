/*
 * Daily quest window that lists up to three challenge quests, shows details for the selected one
 * and shows a reward strip. OnCreate copies the quest and reward IDs from its GVWPDailyQuest
 * parameter, builds the contents, then registers handlers for the list, info and reward children;
 * Rebuild builds the same contents again. Selecting a list row rebuilds the detail pane. The
 * pane's CONFIRM command asks for acceptance and, on yes, accepts through MgrGVQuest and then
 * posts CLOSE with the quest ID under this window's ID.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVWndDailyQuest : WndBase
{
	/// <summary>
	/// INVALID starts at 22, so INVALID, CONFIRM, CANCEL and CLOSE are 22 to 25.
	/// </summary>
	public enum E_COM
	{
		INVALID = 22,
		CONFIRM,
		CANCEL,
		CLOSE,
	};

	int ID_CHILD_QUEST_LIST		= MgrWnd.GetNewWindowID();
	int ID_CHILD_QUEST_INFO		= MgrWnd.GetNewWindowID();
	int ID_CHILD_REWARD			= MgrWnd.GetNewWindowID();
	int ID_STR_REWARD			= MgrWnd.GetNewWindowID();

	const int X_WINDOW			= 6;
	const int X_LIST			= 17;
	const int X_INFO			= 489;
	const int X_REWARD			= 16;
	const int X_REWARD_LIST		= 17;
	const int Y_WINDOW			= 114;
	const int Y_LIST			= 18;
	const int Y_INFO			= 18;
	const int Y_REWARD			= 262;
	const int Y_REWARD_LIST		= 290;
	const int NUM_QUEST			= 3;
	const int NUM_REWARD		= 3;

	/// <summary>
	/// Copies of the parameter lists, filled once in OnCreate; m_arRewardIDList drives
	/// MakeRewardList.
	/// </summary>
	List<int>				m_arIDList			= new List<int>();
	List<byte>				m_arRewardIDList	= new List<byte>();

	/// <summary>
	/// These hold the parameter's own list objects rather than copies.
	/// </summary>
	System.Collections.Generic.List<int>				m_nQuestID;
	System.Collections.Generic.List<byte>				m_nRewardID;
	int m_nSelectQuestID;
	/// <summary>
	/// First-open flag from the parameter; MakeContents clears it only in the parameter handed to
	/// the parent.
	/// </summary>
	bool m_bFirst;

	private void Start()
	{
	
	}

	private void Update()
	{
		base.Update();
	}

	public override void Rebuild()
	{
		MakeContents();
		base.Rebuild();
	}

	public static int CalcWidth()
	{
		return 951;
	}

	public static int CalcHeight()
	{
		return 460;
	}

	public override void OnCreate()
	{
		GVWPDailyQuest param = GetParam< GVWPDailyQuest >();
		m_nQuestID = param.LIST;
		m_nRewardID = param.REWARD_LIST;
		m_bFirst = param.IS_FIRST;
		// The loop bounds read param.LIST and param.REWARD_LIST, the same lists that m_nQuestID
		// and m_nRewardID refer to.
		for( int i = 0; i < param.LIST.Count; i++ ) 
		{ 
			m_arIDList.Add( m_nQuestID[i] );
			UnityEngine.Debug.LogWarning( "param.LIST[" + i + "]:" + m_nQuestID[i] );
		}
		for( int i = 0; i < param.REWARD_LIST.Count; i++ ) 
		{ 
			m_arRewardIDList.Add( m_nRewardID[i] );
		}
		MakeContents();
		RegCommand( ID_CHILD_QUEST_LIST, new CmdTable( FUNC_CHILD_QUEST_LIST ));
		RegCommand( ID_CHILD_QUEST_INFO, new CmdTable( FUNC_CHILD_QUEST_INFO ));
		RegCommand( ID_CHILD_REWARD, new CmdTable( FUNC_CHILD_REWARD ));
	
		base.OnCreate();
	}

	/// <summary>
	/// Shows a confirm message when the given date's day of month differs from the server's, and
	/// returns null in both branches. Only Day is compared, so the 5th of two different months
	/// counts as the same day.
	/// </summary>
	public static GVWndDailyQuest ChangetDailyQuest( System.DateTime dtTime)
	{
		if(dtTime.Day != MgrGVPlayer.SYSTEM.SERVER_TIME.Day )
		{
			string str = MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_QUEST_DAILYQUEST_EXTEND_DAY );
			WndParamYesNo paramYesNo = new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, str, DefsCol.UI );
			GVWndYesNo.Create( paramYesNo, FUNC_CONFIRM_CALLBACK, null, false );

			return null;
		}
		else
		{
			return null;
		}
	}

	/// <summary>
	/// Destroys all four children first so Rebuild can call this again without duplicates.
	/// </summary>
	public void MakeContents()
	{
		MgrWnd.FindDestroy( ID_CHILD_QUEST_LIST );
		MgrWnd.FindDestroy( ID_CHILD_QUEST_INFO );
		MgrWnd.FindDestroy( ID_CHILD_REWARD );
		MgrWnd.FindDestroy( ID_STR_REWARD );
		InfoWnd infoList = new InfoWnd( ID_CHILD_QUEST_LIST, X_LIST, Y_LIST, 
			                            GVChildListQuest.CalcWidth(GVSPItemQuest.E_DISP_TYPE.QUEST), 
									    GVChildListQuest.CalcHeight( NUM_QUEST ), this );
		List< GVSPItemQuest > list = new List< GVSPItemQuest >();
		// Keeps only challenge quests with a nonzero ID, in the order given by OrderByDifficulty,
		// then pads with disabled ID-0 items; for example one challenge quest gives one real row
		// and two disabled rows.
		List<S_INFO_QUEST> modifyquest = S_INFO_QUEST.OrderByDifficulty(MgrGVPlayer.QUEST_LIST.QUEST_ARRAY);
		foreach(S_INFO_QUEST questdaily in modifyquest)
		{
			if( questdaily.ID != 0 && questdaily.TYPE == E_QUEST_TYPE.CHALLENGE )
			{
				{
					GVSPItemQuest star = new GVSPItemQuest( questdaily , GVSPItemQuest.E_DISP_TYPE.QUEST );
				list.Add( star );
				}
			}
		}
		for( int i = list.Count; i < NUM_QUEST; i++ ){
			GVSPItemQuest daily = new GVSPItemQuest( 0, GVSPItemQuest.E_DISP_TYPE.QUEST );
			daily.SetEnable( false );
			list.Add( daily );
		}

		infoList.PARAM = new GVSPListQuest( NUM_QUEST, list.Count, list );
		MgrWnd.CreateWindow< GVChildListQuest >( infoList );
		// Called after the list window exists, because CreateQuestInfo finds the list by its ID; 0
		// selects the first row.
		CreateQuestInfo( 0 );

		string strReward = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_REWARD );
		InfoWndLbl lblReward = new InfoWndLbl( ID_STR_REWARD, strReward, DefsCol.UI,
				                               X_REWARD, Y_REWARD, MgrSystem.FS_W16, this );
		MgrWnd.CreateLbl( lblReward );
		MakeRewardList();

		// On first display, adds a window lock and shows the daily confirm chat message, then
		// stores a parameter copy with the flag cleared in PARENT.INIT_INFO.PARAM.
		if ( m_bFirst )
		{
			MgrWnd.LockAdd();
			MgrGVChat.Inst.SetChatMessage( E_CHAT_TYPE.DAILY_CONFIRM );
			GVWPDailyQuest param = GetParam< GVWPDailyQuest >();			
			param.SetFirstFlag( false );			
			PARENT.INIT_INFO.PARAM = param;
		}
	}

	/// <summary>
	/// Counts quests in the DAILY_COMPLETE step and gives each reward its 1-based position with
	/// that count; with two completions the third reward gets position 3 and count 2.
	/// </summary>
	public void MakeRewardList()
	{
		InfoWnd infoList = new InfoWnd( ID_CHILD_REWARD, X_REWARD_LIST, Y_REWARD_LIST,
			                            GVChildListDailyQuestReward.CalcWidth(), 
			                            GVChildListDailyQuestReward.CalcHeight( NUM_REWARD ), this );
		List< GVSPItemDailyQuestReward > list = new List< GVSPItemDailyQuestReward >();
		int nCompleteNum = 0;
		foreach( S_INFO_QUEST quest in MgrGVPlayer.QUEST_LIST.QUEST_ARRAY )
		{
			if( quest.ID != 0 && 
			    quest.PROC == E_QUEST_STEP.DAILY_COMPLETE )
			{
				nCompleteNum++;
			}
		}

		for( int i = 0; i < m_arRewardIDList.Count; i ++ )
		{
			GVSPItemDailyQuestReward reward = new GVSPItemDailyQuestReward( m_arRewardIDList[i], i + 1, nCompleteNum, false );
			list.Add( reward );
		}
		infoList.PARAM = new GVSPListDailyQuestReward( NUM_REWARD, list.Count, list );
		MgrWnd.CreateWindow< GVChildListDailyQuestReward >( infoList );
	}

	protected static void FUNC_CONFIRM_CALLBACK( object _param )
	{
		return;
	}

	/// <summary>
	/// Returns if the list is missing. Otherwise it marks the target quest in the list and builds
	/// the pane from fixed data plus the player's step and accept date; with no player record the
	/// step stays NONE and the date empty.
	/// </summary>
	protected void CreateQuestInfo( int nQuestID )
	{
		MgrWnd.FindDestroy( ID_CHILD_QUEST_INFO );
		GVChildListQuest child = MgrWnd.Find( ID_CHILD_QUEST_LIST ) as GVChildListQuest;
		if( child == null )
		{
			return;
		}
		int nTargetQuestID = nQuestID;
		if( nQuestID == 0 )
		{
			GVSelItemQuest item = child.GetItem( 0 ) as GVSelItemQuest;
			nTargetQuestID = item.GetQuestID();
		}
		child.Check( nTargetQuestID );
		InfoWnd infoInfo = new InfoWnd( ID_CHILD_QUEST_INFO, X_INFO, Y_INFO, 
										GVChildInfoQuest.CalcWidth(), 
										GVChildInfoQuest.CalcHeight(), this );
		S_FIX_QUEST fix = MgrGVFix.FindDataQuest( nTargetQuestID );
		S_INFO_QUEST date = MgrGVPlayer.QUEST_LIST.Find( nTargetQuestID );
		E_QUEST_STEP eStep = E_QUEST_STEP.NONE;
		string strAcceptDate = string.Empty;
		if( date != null )
		{
			eStep = date.PROC;
			strAcceptDate = date.DATE;
		}
		UnityEngine.Debug.LogWarning( "eStep:" + ( int )eStep + ", nTargetQuestID" + nTargetQuestID );
		GVCPQuestInfo cp = new GVCPQuestInfo( fix, eStep, GVCPQuestInfo.E_TYPE.ACCEPT, strAcceptDate );
		infoInfo.PARAM = cp;
		GVChildInfoQuest cq = MgrWnd.CreateWindow< GVChildInfoQuest >( infoInfo );
		if( cq != null )
		{
			cq.SetParam( nTargetQuestID );
		}
	}

	/// <summary>
	/// On click, a parameter DAILY day that differs from the server's day shows the extend-day
	/// message, whose callback posts CANCEL; otherwise it posts CONFIRM with the ID from the
	/// GVCPQuestInfo parameter.
	/// </summary>
	protected bool FUNC_BTN_CONFIRM( int _type, object _param )
	{
		if( _type == 0 )
		{
			GVWPDailyQuest param = GetParam< GVWPDailyQuest >();
			if( param.DAILY.Day != MgrGVPlayer.SYSTEM.SERVER_TIME.Day )
			{
				string str = MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_QUEST_DAILYQUEST_EXTEND_DAY );
				WndParamYesNo paramYesNo = new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, str, DefsCol.UI );
				GVWndYesNo.Create( paramYesNo, FUNC_CLOSE_CALLBACK, null, false );
				return true;
			}
			GVCPQuestInfo param_cp = GetParam< GVCPQuestInfo >();			
			PostCommand( ID, ( int )E_COM.CONFIRM, param_cp.FIX.ID );

		    return true;
		}
		return false;
	}

	/// <summary>
	/// _param is the quest ID that FUNC_CHILD_QUEST_INFO passed through the yes/no dialog;
	/// MoveToPort runs after QuestAccept.
	/// </summary>
	protected void FUNC_QUEST_ACCEPT_YES( object _param )
	{
		m_nSelectQuestID = ( int )_param;		
		MgrGVQuest.Inst.QuestAccept( m_nSelectQuestID, MoveToPort );
	}

	protected void MoveToPort()
	{
		PostCommand( ID, ( int )E_COM.CLOSE, m_nSelectQuestID );
	}

	protected void FUNC_CLOSE_CALLBACK( object _param )
	{
		PostCommand( ID, ( int )GVWndDailyQuest.E_COM.CANCEL, m_nQuestID );
	}

	/// <summary>
	/// _param is parsed as an int before the type is checked, so every command from the list must
	/// carry a numeric parameter.
	/// </summary>
	protected bool FUNC_CHILD_QUEST_LIST( int _type, object _param )
	{
		int nQuestID = int.Parse( _param.ToString() );
		if( _type == ( int )E_COMMAND_TYPE.LIST_SELECT )
		{
			CreateQuestInfo( nQuestID );
		}

		return false;
	}

	/// <summary>
	/// CONFIRM with talk text splits that text on '@' into arList; without talk text, a yes/no
	/// dialog carrying the quest ID leads to FUNC_QUEST_ACCEPT_YES. ACCEPT does nothing, and every
	/// path returns false.
	/// </summary>
	protected bool FUNC_CHILD_QUEST_INFO( int _type, object _param )
	{
		switch( ( GVChildInfoQuest.E_COM )_type )
		{
			case GVChildInfoQuest.E_COM.ACCEPT:
			{
			}
			break;

			case GVChildInfoQuest.E_COM.CONFIRM:
			{
				S_FIX_QUEST fixQuest = MgrGVFix.FindDataQuest( ( int )_param );
				if( fixQuest != null && fixQuest.QUEST_TALK != string.Empty )
				{
					List< string > arList = new List< string >( );
					string[] fixTalk = fixQuest.QUEST_TALK.Split( new char[]{ '@' } );
					for( int i = 0; i < fixTalk.Length; i++ )
					{
						arList.Add( fixTalk[i] );
					}
				}
				else
				{
					string str = MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_QUEST_CHECK_ACCEPT );
					GVWndYesNo.Create( new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, str, DefsCol.UI, _param ), 
										FUNC_QUEST_ACCEPT_YES, null, false );
				}
			}
			break;
		}
		return false;
	}

	/// <summary>
	/// Returns true for every reward command.
	/// </summary>
	protected bool FUNC_CHILD_REWARD( int _type, object _param )
	{
		return true;
	}
}
