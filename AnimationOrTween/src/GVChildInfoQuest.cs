/*
 * Detail panel for one quest, built from the GVCPQuestInfo parameter. OnCreate draws the
 * background, then either a single message when no usable quest is given, or the quest text,
 * reward and status plus one command button chosen by the quest's step. MakeButton stores the
 * command and quest ID that the button will send, and FUNC_BTN_COMMAND posts them when it is
 * pressed, so SetNextButton can swap the button after a report. SetEnableBtn works only while that
 * button exists.
 */
using UnityEngine;

/// <summary>
/// 依頼(クエスト)情報：一つの依頼の内容・報酬・状況と、状況に応じた受注／報告／中止ボタン
/// PARAM は GVCPQuestInfo、押されたボタンは依頼IDを付けて親に伝える.
/// </summary>
public class GVChildInfoQuest : ChildBase
{
	/// <summary>
	/// 受注の確認(CONFIRM)を親に伝える. ACCEPT は受注済みの通知用.
	/// </summary>
	public enum E_COM
	{
		INVALID = 22,
		ACCEPT,
		CONFIRM,
	}

	/// <summary>
	/// 報告・中止を親に伝える(E_COM の続きの値).
	/// </summary>
	public enum E_COMMAND
	{
		/// <summary>
		/// Continues from CONFIRM, so REPORT is 25 and QUEST_CANCEL is 26, apart from the E_COM
		/// values 22 to 24.
		/// </summary>
		REPORT = (int)E_COM.CONFIRM + 1,
		QUEST_CANCEL,
	}

	private int ID_BTN_COMMAND	= MgrWnd.GetNewWindowID();

	private const int X_LEFT	= 22;
	private const int W_LINE	= 396;
	private const int Y_BTN		= 360;

	/// <summary>
	/// Both fields are overwritten by each MakeButton call, since there is only one command button.
	/// </summary>
	private int m_nCommand;		// ボタンが伝えるコマンド.
	private int m_nCommandID;	// ボタンが伝える依頼ID.

	public GVChildInfoQuest() {}

	public void Start () { base.Start(); }

	public void Update () { base.Update(); }

	public override void OnCreate()
	{
		GVCPQuestInfo rParam = GetParam<GVCPQuestInfo>();

		// 背景
		MgrWnd.CreateWindow<WndColNull>( new InfoWnd( MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD, 0, 0, CalcWidth(), Y_BTN - 8, this ) );

		// A quest ID of zero counts as no quest, just like a missing parameter or row.
		if( rParam == null || rParam.FIX == null || rParam.FIX.ID == 0 )
		{
			string strMsg = string.Empty;
			// A null parameter is treated as the list view; any type other than LIST, ACCEPT or
			// CONFIRM leaves the label empty.
			switch( rParam == null ? GVCPQuestInfo.E_TYPE.LIST : rParam.TYPE )
			{
			case GVCPQuestInfo.E_TYPE.LIST:
				strMsg = MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_QUEST_NO_ACCEPT_NOW );
				break;
			case GVCPQuestInfo.E_TYPE.ACCEPT:
			case GVCPQuestInfo.E_TYPE.CONFIRM:
				strMsg = MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_QUET_CAUTION_ACCEPT_ALREADY );
				break;
			}
			MgrWnd.CreateLbl( new InfoWndLblC( strMsg, DefsCol.UI, 0, 0, MgrSystem.FS_W18, this ) );
			base.OnCreate();
			// Returns before any button is made, so SetEnableBtn then has nothing to change.
			return;
		}

		CreateQuestInfo( rParam );
		CreateCommandButton( rParam );

		// The handler reads the stored fields at press time, so later MakeButton calls change what
		// it sends.
		RegCommand( ID_BTN_COMMAND, FUNC_BTN_COMMAND );

		base.OnCreate();
	}

	public static int CalcWidth()
	{
		return 440;
	}

	public static int CalcHeight()
	{
		return 420;
	}

	/// <summary>
	/// 依頼状況の文言（GVChildMiddleDetailQuestInfo と同じ）
	/// </summary>
	public static string GetStatusString( E_QUEST_STEP _eStep, S_FIX_QUEST _rQuest )
	{
		return GVChildMiddleDetailQuestInfo.GetStatusString( _eStep, _rQuest );
	}

	/// <summary>
	/// 報告が済んだ後：続く依頼があれば受注ボタンに、なければボタンを消す
	/// </summary>
	public void SetNextButton()
	{
		GVCPQuestInfo rParam = GetParam<GVCPQuestInfo>();
		// The old button is destroyed first; when there is no follow-up quest, the panel is left
		// without one.
		MgrWnd.FindDestroy( ID_BTN_COMMAND );
		if( rParam == null || rParam.FIX == null || rParam.FIX.NEXT == 0 )
		{
			return;
		}
		// The button now offers the follow-up quest and sends its ID with CONFIRM.
		MakeButton( MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_QUEST_DIALOG_ACCEPT ), (int)E_COM.CONFIRM, rParam.FIX.NEXT );
	}

	/// <summary>
	/// ボタンの有効・無効
	/// </summary>
	public void SetEnableBtn( bool bEnable )
	{
		WndBase rBtn = MgrWnd.Find( ID_BTN_COMMAND );
		if( rBtn != null )
		{
			rBtn.SetEnable( bEnable );
		}
	}

	/// <summary>
	/// 依頼名・内容・報酬・状況
	/// </summary>
	protected void CreateQuestInfo( GVCPQuestInfo rParam )
	{
		S_FIX_QUEST rFixQuest = rParam.FIX;
		int nTop = 14;

		WndLbl.CreateFunc( new InfoWndLbl( rFixQuest.QUEST_NAME, DefsCol.UI, X_LEFT, nTop, MgrSystem.FS_W16, this ) );
		GVWndHLine.CreateFunc( new InfoWnd( X_LEFT - 12, nTop + 24, W_LINE, 10, this ) );

		// 内容
		GVWndTextArea.CreateFunc( new InfoWndLbl( Util.ReplaceMsg( rFixQuest.QUEST_INFO ), DefsCol.UI, X_LEFT, nTop + 42, MgrSystem.FS_W16, this ) {
			PARAM = new GVWPTextArea( 20, -20 )
		} );
		// The sections below the description use fixed y positions, independent of how long the
		// description text is.
		GVWndHLine.CreateFunc( new InfoWnd( X_LEFT - 12, 176, W_LINE, 10, this ) );

		// 報酬
		WndLbl.CreateFunc( new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_QUEST_REWARD ), DefsCol.UI, X_LEFT, 190, MgrSystem.FS_W16, this ) );
		// Fame is listed only when it is positive.
		if( rFixQuest.FAME > 0 )
		{
			WndLbl.CreateFunc( new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_EXP ) + rFixQuest.FAME, DefsCol.UI, 240, 190, MgrSystem.FS_W16, this ) );
		}

		InfoWndSprite rIcon = null;
		string sText = string.Empty;
		// Silver wins over an item reward, and either one is shown only when REWARD_MASK is 0.
		if( rFixQuest.REWARD_SILVER > 0 && rFixQuest.REWARD_MASK == 0 )
		{
			rIcon = DefsReward.GetRewardIcon( 12, 1, this );
			sText = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_SHEETS, rFixQuest.REWARD_SILVER.ToString() );
		}
		else if( rFixQuest.REWARD_TYPE != 0 && rFixQuest.REWARD_MASK == 0 )
		{
			rIcon = DefsReward.GetRewardIcon( rFixQuest.REWARD_TYPE, rFixQuest.REWARD_ID, this );
			sText = DefsReward.GetRewardName( rFixQuest.REWARD_TYPE, rFixQuest.REWARD_ID );
			sText = sText + "\n" + MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_CROSS, rFixQuest.REWARD_NUM.ToString() );
		}
		// With no icon the reward text is skipped too, leaving just the heading.
		if( rIcon != null )
		{
			rIcon.SetRect( X_LEFT, 214, 64, 64 );
			rIcon.PARAM = new GVWPFStill( GVWPFStill.E_FRAME.NONE, true );
			GVWndFStill.CreateFunc( rIcon );
			GVWndTextArea.CreateFunc( new InfoWndLbl( sText, DefsCol.UI, X_LEFT + 78, 220, MgrSystem.FS_W16, this ) {
				PARAM = new GVWPTextArea( 14, -20 )
			} );
		}
		GVWndHLine.CreateFunc( new InfoWnd( X_LEFT - 12, 284, W_LINE, 10, this ) );

		// 依頼状況
		WndLbl.CreateFunc( new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_QUEST_SITUATION ), DefsCol.UI, X_LEFT, 296, MgrSystem.FS_W16, this ) );
		GVWndTextArea.CreateFunc( new InfoWndLbl( GetStatusString( rParam.STEP, rFixQuest ), DefsCol.UI, X_LEFT, 320, MgrSystem.FS_W16, this ) {
			PARAM = new GVWPTextArea( 20, -20 )
		} );
	}

	/// <summary>
	/// 状況に応じたボタン：未受注は受注、達成は報告、受注中は中止
	/// </summary>
	protected void CreateCommandButton( GVCPQuestInfo rParam )
	{
		// Steps not listed here get no button.
		switch( rParam.STEP )
		{
		case E_QUEST_STEP.INVALID:
		case E_QUEST_STEP.NONE:
			// 一覧からは受注しない.
			if( rParam.TYPE == GVCPQuestInfo.E_TYPE.LIST ) { return; }
			MakeButton( MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_QUEST_DIALOG_ACCEPT ), (int)E_COM.CONFIRM, rParam.FIX.ID );
			break;

		case E_QUEST_STEP.CONTRACT:
		case E_QUEST_STEP.FINISH:
			// Both a contracted and a finished quest offer cancel, not report.
			MakeButton( MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_QUEST_DIALOG_CANCEL ), (int)E_COMMAND.QUEST_CANCEL, rParam.FIX.ID );
			break;

		case E_QUEST_STEP.COMPLETE:
			MakeButton( MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_QUEST_DIALOG_REPORT ), (int)E_COMMAND.REPORT, rParam.FIX.ID );
			break;
		}
	}

	protected void MakeButton( string strLabel, int nCommand, int nQuestID )
	{
		m_nCommand		= nCommand;
		m_nCommandID	= nQuestID;
		// Centres a button 165 wide: 440 / 2 − 82 = 138.
		int nX = CalcWidth() / 2 - 165 / 2;
		GVWndComBtn.CreateFunc( new InfoWnd( ID_BTN_COMMAND, nX, Y_BTN, 0, 0, this ) {
			PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, strLabel )
		} );
	}

	protected bool FUNC_BTN_COMMAND( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			// The stored command is sent as the command type, with the quest ID as its parameter.
			PostCommand( ID, m_nCommand, m_nCommandID );
			return true;
		}
		return false;
	}
}
