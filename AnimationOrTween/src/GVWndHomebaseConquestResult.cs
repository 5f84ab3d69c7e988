/*
 * Plays a homebase conquest result in steps: an officer talk or a scenario, then a modal result
 * panel, then an optional notice talk, then CLOSE. InitialTalk picks the speaker and message from
 * the received result and its fixed data. The end of that talk, an empty generic message, or the
 * end of the scenario leads to CB_INITIAL_TALK, which opens the panel. Confirming the panel runs
 * MakeNotice when IS_NOTICE is set, and that talk's end posts CLOSE through CB_END_TALK. Both
 * talks share m_rNPCTop.
 */
using System.Collections.Generic;


public class GVWndHomebaseConquestResult : WndBase
{
	/// <summary>
	/// CLOSE is 1023, one past INVALID.
	/// </summary>
	public enum E_COM
	{
		INVALID = 1022,
		
		CLOSE,	//!< 閉じる
	}

	private const int X_CHILD    = 6;
	private const int Y_CHILD    = 14;


	//-----------------------------------
	private GVChildNPCTop m_rNPCTop;


	//-----------------------------------
	private int ID_WND_CHILD	  	= MgrWnd.GetNewWindowID();


	public GVWndHomebaseConquestResult()
	{

	}
	
	public void Start()
	{
		base.Start();
	}

	public void Update()
	{
		base.Update();
	}

	public override void OnCreate()
	{
		InitialTalk();
		RegCommand( ID_WND_CHILD, FUNC_WND_CHILD );
		base.OnCreate();
	}
	
	/// <summary>
	/// Matches the 960 x 600 sub-UI rectangle given to the result panel in OpenResultWindow.
	/// </summary>
	public static int CalcWidth()
	{
		return 960;
	}

	public static int CalcHeight()
	{
		return 600;
	}

	//初発会話会話作成
	protected void InitialTalk()
	{
		S_RECV_HOMEBASE_CONQUEST_RESULT_DATA sConquestResult = MgrGVRecv.GetHomebaseConquestResultData();
		// This and the later early returns leave no talk and no result panel, and nothing posts
		// CLOSE.
		if ( sConquestResult == null )
		{
			return;
		}
		S_UT_HOMEBASE_CONQUEST_RESULT sResult = sConquestResult.GET_HOMEBASE_CONQUEST_RESULT();
		if ( sResult == null )
		{
			return;
		}

		S_FIX_HOMEBASE_CONQUEST_RESULT sDataResult = MgrGVFix.FindDataHomebaseConquestResult( sResult.RESULT_ID );
		if ( sDataResult == null )
		{
			return;
		}
		
		S_INFO_CARD rInfoCard = null;
		string strMsg = "";
		// INVALID takes a random conquest officer; its message comes later from the generic table.
		// OFFICER uses the officer and text from the report message data. SCENARIO only starts the
		// scenario and leaves rInfoCard null, so the method returns below and FinishScenario
		// continues the flow.
		switch ( sDataResult.REPORT_TYPE )
		{
		case E_HOMEBASE_CONQUEST_RESULT_REPORT_TYPE.INVALID:
			rInfoCard = MgrGVPlayer.HOMEBASE.CONQUEST.GetRandomOfficer();
			break;
		case E_HOMEBASE_CONQUEST_RESULT_REPORT_TYPE.OFFICER:
			S_FIX_HOMEBASE_CONQUEST_RESULT_REPORT_MSG sDataMes = MgrGVFix.FindDataHomebaseConquestResultReportMsg( sDataResult.MSG_ID );
			if ( sDataMes == null )
			{
				return;
			}
			rInfoCard = MgrGVPlayer.HOMEBASE.CONQUEST.GetTargetOfficer( sDataMes.OFFICER_ID );
			strMsg = sDataMes.MSG;
			break;
		case E_HOMEBASE_CONQUEST_RESULT_REPORT_TYPE.SCENARIO:
			PlayScenario( sDataResult.MSG_ID );
			break;
		}
		
		if ( rInfoCard == null )
		{
			return;
		}

		// 武官データ
		S_FIX_CARD rDataCard = MgrGVFix.FindDataCard( rInfoCard.ID );
		if ( rDataCard == null )
		{
			return;
		}

		S_FIX_OFFICER rDataOfficer = MgrGVFix.FindDataOfficer( rDataCard.OFFICER_ID );
		if ( rDataOfficer == null )
		{
			return;
		}

		//報告の場合はメッセージを取得する
		if ( sDataResult.REPORT_TYPE == E_HOMEBASE_CONQUEST_RESULT_REPORT_TYPE.INVALID )
		{
			strMsg = MgrGVFix.GetArrayHomebaseConquestResultMsg().GetMsg( sDataResult.MSG_KIND, rDataOfficer.CHARACTER, rDataOfficer.ID );

			// When there is no generic message, no talk window appears, and the result window opens
			// straight away.
			if ( strMsg == "" )
			{
				CB_INITIAL_TALK();
				return;
			}
		}

		//NPC武官喋りウィンドウ
		m_rNPCTop = GVChildNPCTop.Create( rDataCard.ID , this, GVCPNPCTop.E_MODE.CARD, false);
		List<string> arMsgList = new List<string>();
		arMsgList.Add( strMsg );

		m_rNPCTop.UpdateNPC( rDataCard.ID, GVCPNPCTop.E_MODE.CARD );
		m_rNPCTop.SetMessage( arMsgList );
		m_rNPCTop.DelCheek();
		m_rNPCTop.SetCallBack( CB_INITIAL_TALK );
	}

	//告知会話作成
	protected void MakeNotice()
	{
		S_RECV_HOMEBASE_CONQUEST_RESULT_DATA sConquestResult = MgrGVRecv.GetHomebaseConquestResultData();
		// Missing result data posts CLOSE at once. Missing fixed data for the result, the report
		// message, the card or the officer returns without posting CLOSE.
		if ( sConquestResult == null )
		{
			CB_END_TALK();
			return;
		}
		S_UT_HOMEBASE_CONQUEST_RESULT sResult = sConquestResult.GET_HOMEBASE_CONQUEST_RESULT();
		if ( sResult == null )
		{
			CB_END_TALK();
			return;
		}

		S_FIX_HOMEBASE_CONQUEST_RESULT sDataResult = MgrGVFix.FindDataHomebaseConquestResult( sResult.RESULT_ID );
		if ( sDataResult == null )
		{
			return;
		}

		S_INFO_CARD rInfoCard = null;
		switch ( sDataResult.REPORT_TYPE )
		{
		case E_HOMEBASE_CONQUEST_RESULT_REPORT_TYPE.INVALID:
		// For the notice, SCENARIO also falls back to a random officer, since a speaker is needed.
		case E_HOMEBASE_CONQUEST_RESULT_REPORT_TYPE.SCENARIO:
			rInfoCard = MgrGVPlayer.HOMEBASE.CONQUEST.GetRandomOfficer();
			break;
		case E_HOMEBASE_CONQUEST_RESULT_REPORT_TYPE.OFFICER:
			S_FIX_HOMEBASE_CONQUEST_RESULT_REPORT_MSG sDataMes = MgrGVFix.FindDataHomebaseConquestResultReportMsg( sDataResult.MSG_ID );
			if ( sDataMes == null )
			{
				return;
			}
			rInfoCard = MgrGVPlayer.HOMEBASE.CONQUEST.GetTargetOfficer( sDataMes.OFFICER_ID );
			break;
		}
		
		if ( rInfoCard == null )
		{
			CB_END_TALK();
			return;
		}

		// 武官データ
		S_FIX_CARD rDataCard = MgrGVFix.FindDataCard( rInfoCard.ID );
		if ( rDataCard == null )
		{
			return;
		}
		
		S_FIX_OFFICER rDataOfficer = MgrGVFix.FindDataOfficer( rDataCard.OFFICER_ID );
		if ( rDataOfficer == null )
		{
			return;
		}

		E_HOMEBASE_CAP_MESSEGE eMes = E_HOMEBASE_CAP_MESSEGE.INVALID;
		E_HOMEBASE_CONQUEST_TYPE eType = (E_HOMEBASE_CONQUEST_TYPE)sResult.CATEGORY;
		// Categories other than these three keep INVALID as the message key.
		switch ( eType )
		{
		case E_HOMEBASE_CONQUEST_TYPE.ADVENTURE:
			eMes = E_HOMEBASE_CAP_MESSEGE.CAP_MES_HB_RUIN_MAX;
			break;
		case E_HOMEBASE_CONQUEST_TYPE.BATTLE:
			eMes = E_HOMEBASE_CAP_MESSEGE.CAP_MES_HB_BATTLE_DANGER_MAX;
			break;
		case E_HOMEBASE_CONQUEST_TYPE.COMMERCE:
			eMes = E_HOMEBASE_CAP_MESSEGE.CAP_MES_HB_INT_MAX;
			break;
		}

		//ドロップ金告知メッセージ取得
		string strMsg = MgrGVFix.GetArrayHomebaseCaptainTalk().GetMsg( (byte)eMes, rDataOfficer.CHARACTER, rDataOfficer.ID );

		//旗艦武官喋りウィンドウ
		List<string> arMsgList = new List<string>();
		arMsgList.Add( strMsg );

		// Reuses m_rNPCTop from InitialTalk, creating it when the talk path did not run.
		if ( m_rNPCTop == null )
		{
			m_rNPCTop = GVChildNPCTop.Create( rDataCard.ID , this, GVCPNPCTop.E_MODE.CARD, false);
		}
		m_rNPCTop.UpdateNPC( rDataCard.ID, GVCPNPCTop.E_MODE.CARD );
		m_rNPCTop.SetMessage( arMsgList );
		m_rNPCTop.DelCheek();
		// This talk's end posts CLOSE.
		m_rNPCTop.SetCallBack( CB_END_TALK );
	}

	//BRIEF	経営結果ウィンドウ作る
	protected void OpenResultWindow()
	{
		int nWidth  = GVChildHomebaseConquestResult.CalcWidth();
		int nHeight = GVChildHomebaseConquestResult.CalcHeight();

		// The panel is opened as a modal, so FUNC_WND_CHILD must call CloseModal on confirm.
		MgrWnd.CreateModal<GVChildHomebaseConquestResult>(new InfoWnd(ID_WND_CHILD, X_CHILD, Y_CHILD, nWidth, nHeight, this){PARAM_SUBUI  = new WndParamSubUI(0,0,960,600)});
	}

	//===========================
	// コールバック
	//===========================
	//BRIET	初発会話終了コールバック
	protected void CB_INITIAL_TALK()
	{
		// m_rNPCTop is null when the panel opens without a talk, such as after a scenario.
		if ( m_rNPCTop != null )
		{
			m_rNPCTop.Hide();
		}
		OpenResultWindow();
	}

	//結果詳細閉じた時のコールバック
	protected void CB_END_TALK()
	{
		PostCommand( ID, (int)E_COM.CLOSE, null );
	}


	protected bool FUNC_WND_CHILD( int _type, object _param )
	{
		if( _type == (int)GVChildHomebaseConquestResult.E_COM.CONFIRM )
		{
			// The modal is closed first. Then either the notice talk starts, or CLOSE is posted
			// when IS_NOTICE is zero.
			MgrWnd.CloseModal(true);
			S_RECV_HOMEBASE_CONQUEST_RESULT_DATA sConquestResult = MgrGVRecv.GetHomebaseConquestResultData();
			S_UT_HOMEBASE_CONQUEST_RESULT sResult = sConquestResult.GET_HOMEBASE_CONQUEST_RESULT();
			if ( sResult.IS_NOTICE > 0 )
			{
				MakeNotice();
			}
			else
			{
				CB_END_TALK();
			}
		    return true;
        }
		return false;
	}
    //BRIEF シナリオを再生する
    protected void PlayScenario(int _nQuestID)
    {
		S_FIX_QUEST cScen = MgrGVFix.FindDataQuest(_nQuestID);
        if (cScen == null)
        {
            // FinishScenario is never registered on this path, so the result panel does not open.
            UnityEngine.Debug.LogError("NO DATA : ID=" + _nQuestID);
            return;
        }

		//シナリオを再生設定。アジトカメラになっていて何もしていない時は即再生される。
		MgrGVFlashBack.AddPlayScenario(_nQuestID);
		//シナリオ終了時に呼ばれるコールバックを設定
		MgrGVFlashBack.SetFinishCallback(FinishScenario);

		//アクティブ状態ならばすぐ再生
		if (MgrGVFlashBack.IsActive())
		{
			MgrGVFlashBack.PlayScenario(false, false);
		}
    }

    //BRIEF	シナリオを再生が終わった時のまとめ処理
    protected void FinishScenario()
    {
        // The scenario end continues the same path as a finished first talk.
        CB_INITIAL_TALK();
    }
}
