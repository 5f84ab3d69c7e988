/*
 * Runs the homebase reception dialogue for upgrading a ship blueprint. At creation it checks
 * whether the receptionist officer is OFFICER_ID_DA_VINCI; the answer picks the speaking NPC and
 * whether visitor or receptionist lines are used. The opening yes/no leads to a blueprint
 * selection window whose commands arrive in FUNC_WND_UPGRADE_BLUEPRINT, which prices the upgrade,
 * applies premium boosts and shows the success chance before a final yes/no. Exec and cancel
 * requests set m_eAction, and CB_UPGRADE_S uses it on the reply to show a result dialog or to
 * close. The dialog's callback then shows closing talk under menu 4, which ends the window.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ホームベース 受付 バーくん
/// </summary>
public class GVWndHomebaseReceptionDaVinci : GVWndHomebaseMenuBase
{
	//========================================================================================
	//	定数/列挙
	//========================================================================================
	public enum E_COMMAND
	{
		/// <summary>
		/// Values 0 to 4 match the menu numbers used here: 1 for the opening, 0 after the selection
		/// window opens, 2 for the final confirmation, 3 for a refusal and 4 for the closing talk.
		/// </summary>
		NONE,
		BAR_D_CHANCE,			// 設計図改造
		BAR_D_CHANCE_EXEC,		// 設計図改造実行確認
		BAR_D_CHANCE_CANCEL,	// 設計図改造キャンセル確認
		BAR_D_CHANCE_CLOSE,		// 設計図改造終了
	}


	/// <summary>
	/// Compared with the receptionist card's officer in InitInternal, and also used as the NPC ID
	/// for super and ultra rare ranks.
	/// </summary>
	private const int OFFICER_ID_DA_VINCI = 21;
	/// <summary>
	/// The fallback NPC whenever the receptionist is not that officer, and the NPC shown on the
	/// success dialog.
	/// </summary>
	private const int NPC_ID_DaVinci = 52;

	//========================================================================================
	//	メンバ変数
	//========================================================================================
	private int ID_WND_UPGRADE_BLUEPRINT = MgrWnd.GetNewWindowID();
	private int m_nNPCID ;
	/// <summary>
	/// Null until FUNC_WND_UPGRADE_BLUEPRINT receives the selection. Index 0 is the blueprint being
	/// upgraded, and index 1 is the one named after the SUB caption.
	/// </summary>
	private S_INFO_SHIP_BLUEPRINT[]	m_arBluePrintList ;
	private E_HOMEBASE_VISITOR_EVENT_ACTION_TYPE  m_eAction;	// 受付アクション
	
	/// <summary>
	/// Not assigned before InitInternal, so it keeps VISITOR, the enum's first value, unless a
	/// receptionist match sets RECEPTIONIST.
	/// </summary>
	private GVWndHomebaseReceptionDaVinci.E_MODE m_eMode ;
	// 改造費コスト
	private	E_SHIP_COST_TYPE	m_eUpgradeCostType;

	private enum E_MODE
	{
		VISITOR,
		RECEPTIONIST,
	}


	//========================================================================================
	//	Execute関数
	//========================================================================================

	/// <summary>
	/// 開始
	/// </summary>
	private void Start()
	{
		// Forwards to the base class with no work of its own.
		base.Start();
	}

	/// <summary>
	/// 更新
	/// </summary>
	private void Update()
	{
		base.Update();
	}




	//========================================================================================
	//	Window関数
	//========================================================================================

	/// <summary>
	/// 生成コールバック
	/// </summary>
	public override void OnCreate()
	{
		// 孤立時メニューの透過率を変える
		SetColTransparent(false);

		// ダヴィンチの判定
		InitInternal();
		
		// 初期説明セリフを組み立て
		MakeInitialTalk();


		// コマンドに関数を当てはめる
		RegCommand(ID_WND_UPGRADE_BLUEPRINT, new CmdTable(FUNC_WND_UPGRADE_BLUEPRINT));

		// プロトコールに関数を当てはめる
		MgrGVProtcol.RegCallBack(E_PROTO.HOMEBASE_RECEPTION_ACTION, new MgrGVProtcol.CallBackProtocol(CB_UPGRADE_S), null);


		// The base runs last, after the NPC and mode are settled and the callbacks are registered.
		base.OnCreate();
	}






	//****************************************************************************
	/// <summary>
	/// 秘書官配置の初期化
	/// </summary>
	protected void InitInternal()
	{
		// Three early exits keep the fallback NPC and leave m_eMode at VISITOR: no card, no
		// officer for the card, or an officer other than OFFICER_ID_DA_VINCI.
		ushort tCardID = MgrGVPlayer.HOMEBASE.GetOfficerCardID(E_HOMEBASE_OFFICER_TYPE.RECEPTIONIST);
		S_FIX_CARD tCard = MgrGVFix.FindDataCard(tCardID);
		if (tCard == null)
		{
			m_nNPCID = NPC_ID_DaVinci;
			return;
		}

		S_FIX_OFFICER tOfficer = MgrGVFix.FindDataOfficer(tCard.OFFICER_ID);
		if (tOfficer == null)
		{
			m_nNPCID = NPC_ID_DaVinci;
			return;
		}

		if (tOfficer.ID != OFFICER_ID_DA_VINCI)
		{
			m_nNPCID = NPC_ID_DaVinci;
			return;
		}

		// The rank picks the NPC: the three rare tiers use 138, and the super and ultra rare tiers
		// use the officer ID itself.
		E_OFFICER_RANK tRank = (E_OFFICER_RANK)tCard.RANK;
		switch ( tRank )
		{
			case E_OFFICER_RANK.RARE:
			case E_OFFICER_RANK.RARE_PLUS:
			case E_OFFICER_RANK.HIGHRARE:
				m_nNPCID = 138;
				break;

			case E_OFFICER_RANK.SUPERRARE:
			case E_OFFICER_RANK.SUPERRARE_PLUS:
			case E_OFFICER_RANK.S_SUPERRARE:
				m_nNPCID = OFFICER_ID_DA_VINCI;
				break;

			case E_OFFICER_RANK.ULTRARARE:
			case E_OFFICER_RANK.ULTRARARE_PLUS:
			case E_OFFICER_RANK.S_ULTRARARE:
				m_nNPCID = OFFICER_ID_DA_VINCI;
				// Ultra rare tiers log an error but still get an NPC ID.
				Debug.LogError("Add case : " + tRank);
				break;

			default:
				// An unlisted rank logs an error and falls back to NPC_ID_DaVinci, yet the mode
				// below still becomes RECEPTIONIST.
				Debug.LogError("Add case : " + tRank);
				m_nNPCID = NPC_ID_DaVinci;
				break;
		}

		// Reached for every rank once the officer matches.
		m_eMode = E_MODE.RECEPTIONIST;
	}



	//****************************************************************************
	/// <summary>
	/// 初期語り
	/// </summary>
	protected void MakeInitialTalk()
	{
		List<string> tListMessage = new List<string>();
		string tMessage = string.Empty;
		// Only the first line depends on the mode; the second line and the yes/no question are the
		// same for both.
		if (m_eMode == E_MODE.VISITOR)
		{
			tMessage = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_VINCI_CHANCE_START_00);
		}
		else
		{
			tMessage = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_VINCI_CHANCE_START_01);
		}

		tListMessage.Add(tMessage);
		tMessage = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_VINCI_CHANCE_START_02);
		tListMessage.Add(tMessage);

		string tMessageYes = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_VINCI_CHANCE_YN);
		// Menu 1 is BAR_D_CHANCE: yes opens the selection window and no gives the refusal.
		MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.MENU, 1, m_nNPCID, 0, tListMessage, true, tMessageYes);
	}




	//****************************************************************************
	/// <summary>
	/// ダヴィンチ 断り
	/// </summary>
	protected void VinciCancelMessage()
	{
		// No.[167]
		List<string> tListMessage = new List<string>();
		if (m_eMode == E_MODE.VISITOR)
		{
			tListMessage.Add(MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_VINCI_CHANCE_DISCONTINUE_00));
		}
		else
		{
			tListMessage.Add(MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_VINCI_CHANCE_DISCONTINUE_01));
		}
		// Menu 3 is BAR_D_CHANCE_CANCEL, whose case sends the cancel request, so every refusal
		// ends with a reply that closes the window.
		MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.MENU, 3, m_nNPCID, 0, tListMessage);
	}




	//****************************************************************************
	/// <summary>
	/// 終了
	/// </summary>
	protected void PostClose()
	{
		// ウィンドウを削除
		MgrWnd.FindDestroy(ID_WND_UPGRADE_BLUEPRINT);

		// 終了
		PostCommand(ID, 23, null);
	}




	//****************************************************************************
	/// <summary>
	/// 実行リクエスト
	/// </summary>
	protected void SendExecAction()
	{
		// With no blueprints chosen nothing is sent, and m_eAction keeps its old value.
		if (m_arBluePrintList == null)
		{
			return;
		}

		m_eAction = E_HOMEBASE_VISITOR_EVENT_ACTION_TYPE .DA_VINCI_EXEC;
		S_SEND_HOMEBASE_RECEPTION_ACTION_DATA  rSend = new S_SEND_HOMEBASE_RECEPTION_ACTION_DATA ();
		rSend.ACTION_TYPE	= (byte)m_eAction;

		// ID 格納
		rSend.ID = new ulong[2];
		// Needs at least two entries; index 0 is the blueprint being upgraded.
		rSend.ID[0] = m_arBluePrintList[0].UID.ID;
		rSend.ID[1] = m_arBluePrintList[1].UID.ID;

		// 通信
		MgrGVProtcol.Send(E_PROTO.HOMEBASE_RECEPTION_ACTION, rSend);
	}




	//****************************************************************************
	/// <summary>
	/// キャンセルリクエスト
	/// </summary>
	protected void SendCancelAction()
	{
		// Set before sending so that CB_UPGRADE_S closes the window on the reply.
		m_eAction = E_HOMEBASE_VISITOR_EVENT_ACTION_TYPE .DA_VINCI_CANECL;
		S_SEND_HOMEBASE_RECEPTION_ACTION_DATA  rSend = new S_SEND_HOMEBASE_RECEPTION_ACTION_DATA ();
		rSend.ACTION_TYPE	= (byte)m_eAction;

		// ID 格納
		rSend.ID = new ulong[2];
		// A cancel still sends a two-element ID array, with both entries zero.
		rSend.ID[0] = 0 ;
		rSend.ID[1] = 0 ;

		// 通信
		MgrGVProtcol.Send(E_PROTO.HOMEBASE_RECEPTION_ACTION, rSend);
	}





	//****************************************************************************
	/// <summary>
	/// 結果ダイアログを生成
	/// </summary>
	protected void CreateResultDialog(S_RECV_HOMEBASE_RECEPTION_ACTION_DATA rRecv)
	{
		// 失敗メッセージ
		bool	  tUpgradeResult	= (rRecv.RESULT != 0) ? true : false;
		// The failure message and NPC 51 are the defaults; both change only when RESULT is nonzero
		// and the blueprint list is set.
		string tMessage = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_VINCI_CHANCE_FAIL_DIALOG);
		int	  nNPCID  = 51;
		if (tUpgradeResult && m_arBluePrintList != null )
		{
			// 改造成功募集
			string  tBPName	= GVChildBar.GetBluePrintName(m_arBluePrintList[0].FIX_ID);
			// The upgraded blueprint is named by the next fixed ID: FIX_ID 300 gives the names for
			// 300 and 301.
			string  tAfterName = GVChildBar.GetBluePrintName(m_arBluePrintList[0].FIX_ID + 1);
			tMessage = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_VINCI_CHANCE_SUCCESS_DIALOG, tBPName, tAfterName);
			nNPCID	 = NPC_ID_DaVinci;
		}

		WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES,
			tMessage,DefsCol.UI) ;

		// YesNoウィンドウ
		// 生成時はレイアウトに影響を与えないので、軽い方を使う
		GVWndYesNo rWndYesNo = GVWndYesNo.CreateSpace(param, new WndYesNo.YesNoCallBack(FUNC_VINCI_CALLBACK), null, true);
		// The result is stored on the dialog so that FUNC_VINCI_CALLBACK, the callback given to
		// the dialog, can unbox it as a bool.
		rWndYesNo.SetParam(tUpgradeResult);

		// The NPC sprite is centred over the dialog and raised by its own height. With a dialog
		// width of 400 and a sprite width of 120, x = 200 − 60 = 140, using integer halves.
		int	 tSizeX = MgrGVAtlas.WidthTextCG(nNPCID);
		int	 tSizeY = MgrGVAtlas.HeightTextCG(nNPCID);
		InfoWnd tInfoWnd = new IWTextCGSpr(nNPCID,
			(int)(rWndYesNo.INIT_SIZE.x / 2.0f - tSizeX / 2), -tSizeY,rWndYesNo);
		tInfoWnd.CHILD_TYPE	= InfoWnd.E_CHILD_TYPE.MANUAL;
		// The sprite gets a Z three above the dialog's highest, so it sits above every part of the
		// dialog.
		tInfoWnd.Z			= rWndYesNo.GetHighestZ() + 3;

		WndSprite tSpr =  MgrWnd.CreateSpr(tInfoWnd);	

		// エフェクトを作る
		if( tUpgradeResult )
		{
			// On success a zero-sized effect is made as a child of the NPC sprite, one Z below the
			// sprite's highest, and the GOOD sound plays.
			InfoWnd	tInit = new InfoWndC(MgrWnd.GetNewWindowID(), 0, 0, 0, 0, tSpr);
			tInit.PARAM		 = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT,E_EFFECT.FONT, 0.0f, 0.0f) ;
			tInit.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL ;
			tInit.Z			 = tSpr.GetHighestZ() -1  ;
			MgrWnd.CreateWindow<GVWnd2DEffect>(tInit);

			// SE
			MgrGVSE.Play(E_SE.GOOD, 1.0f);
		}
	}
	
	/// <summary>
	/// 会話コールバック
	/// </summary>
	public void FUNC_CHAT_CALLBACK(E_CHAT_TYPE _eChat, int _nMenuID)
	{
		switch( _nMenuID )
		{
			//==================================================================
			case (int)E_COMMAND.NONE:
				break;


			//==================================================================
			case (int)E_COMMAND.BAR_D_CHANCE:
				// Chat events that are not MENU are ignored in this case.
				if (_eChat == E_CHAT_TYPE.MENU)
				{
					if ( MgrGVChat.Inst.SELECT )
					{
						// フッター の取得
						GVWndFooter tFooter = MgrWnd.Find(16) as GVWndFooter;
						if (tFooter == null)
						{
							// The footer is created if it is missing; it is not made visible here.
							GVWndViewBase.CreateFooter(GVWndViewBase.E_VIEW_TYPE.HOMEBASE, PARENT);
						}

						// 詳細ウィンドウ生成
						int rPosX = 36;
						int rPosY = 114;
						InfoWnd		tInit = new InfoWnd(ID_WND_UPGRADE_BLUEPRINT,						// 管理ID
														rPosX,											// 左位置
														rPosY,											// 上位置
														GVWndUpgradeBluePrint.CalcWidth(),				// ウィンドウ幅
														GVWndUpgradeBluePrint.CalcHeight(),				// ウィンドウ高
														this);											// 親ウィンドウ
						MgrWnd.CreateWindow<GVWndUpgradeBluePrint>(tInit);

						// 選択を促すメッセージ
						List<string> tListMessage = new List<string>();
						string tMessage = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_VINCI_CHANCE_CHOICE_FIRST);
						tListMessage.Add(tMessage);
						// Menu 0 is NONE, so this prompt triggers nothing itself; the next step
						// comes from the selection window's command.
						MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.MENU, 0, m_nNPCID, 0, tListMessage);
					}
					else
					{
						VinciCancelMessage(); 
					}
				}
				break;

			//==================================================================
			case (int)E_COMMAND.BAR_D_CHANCE_CANCEL:
				{
					// Runs for any chat type or answer, so each refusal ends in a cancel request.
					SendCancelAction();
				}
				break;

			//==================================================================
			case (int)E_COMMAND.BAR_D_CHANCE_EXEC:
				{
					// Sends only for a MENU chat answered yes; otherwise the selection window
					// stays open.
					if (_eChat == E_CHAT_TYPE.MENU && MgrGVChat.Inst.SELECT)
					{
						SendExecAction();

						// 選択UIを消す
						MgrWnd.FindDestroy(ID_WND_UPGRADE_BLUEPRINT);
					}
					else
					{
						// ウィンドウは元に戻す
					}
				}
				break;

			//==================================================================
			case (int)E_COMMAND.BAR_D_CHANCE_CLOSE:
				// Reached from menu 4, the closing talk of FUNC_VINCI_CALLBACK.
				PostClose();
				break;
		}
	}

	//****************************************************************************
	/// <summary>
	/// 設計図改造の結果コールバック(メニューを開く前の状態に戻る)
	/// </summary>
	protected void FUNC_VINCI_CALLBACK(object _param)
	{
		// _param must be a boxed bool; a result line is followed by an end line chosen by mode,
		// under menu 4 (BAR_D_CHANCE_CLOSE).
		bool		tUpgradeResult = (bool)_param;
		List<string> tListMessage = new List<string>();
		if (tUpgradeResult)
		{
			// No.[168]
			string tMessage = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_VINCI_CHANCE_SUCCESS);
			tListMessage.Add(tMessage);
		}
		else
		{
			string tMessage = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_VINCI_CHANCE_FAIL);
			tListMessage.Add(tMessage);
		}

		// エンド メッセージ
		if (m_eMode == E_MODE.VISITOR)
		{
			tListMessage.Add( MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_VINCI_CHANCE_END_00) );
		}
		else
		{
			tListMessage.Add( MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_VINCI_CHANCE_END_01) );
		}

		// 会話組み立て
		MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.MENU, 4, m_nNPCID, 0, tListMessage);

	}

	//****************************************************************************
	/// <summary>
	/// floatコマンド
	/// </summary>
	protected bool FUNC_WND_UPGRADE_BLUEPRINT(int _type, object _param)
	{
		if (_type == 0)
		{
			// The cost type is reset on every selection.
			m_eUpgradeCostType = E_SHIP_COST_TYPE.INVALID;

			m_arBluePrintList = _param as S_INFO_SHIP_BLUEPRINT[];
			// A parameter that is not a blueprint array leaves the list null and shows nothing,
			// yet the command still counts as handled.
			if (m_arBluePrintList == null)
			{
				return true;		
			}

			List<string> tListMessage = new List<string>();

			int rFixID1		= m_arBluePrintList[0].FIX_ID;
			int rFixID2		= m_arBluePrintList[1].FIX_ID;
			// The price depends only on the first blueprint's fixed ID.
			int rSilver		= GVChildBar.CalcSilverUpgrade((ushort)rFixID1);


			//========================================================================================================
			int rSilverOrg = rSilver ;
			// バーのシルバー増減適応 ************************************************
			int rRate  = MgrGVPlayer.PREMIUM_SERVICE.GetEffectValue(E_REWARD_LIMITED_TIME_BOOST.DAVINCI_COST) ;
			// A rate of 0 means no boost; otherwise the price is scaled by an integer percentage,
			// so 10,000 at rate 80 becomes 8,000, while rSilverOrg keeps 10,000 for the messages.
			if( rRate != 0 ) rSilver =  rSilver * rRate / 100  ;   
			// **********************************************************************
			//========================================================================================================



			string  tCaption = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_VINCI_CHANCE_CHOICE_MAIN) +
							   GVChildBar.GetBluePrintName(rFixID1) + 
							   "\n";
			tCaption		+= MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_VINCI_CHANCE_CHOICE_SUB) +
							   GVChildBar.GetBluePrintName(rFixID2) + 
							   "\n";
			// The {0:#,0} format gives whole numbers with the culture's group separator, for
			// example 8000 as 8,000.
			tCaption		+= MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_VINCI_CHANCE_CHOICE_MONEY) +
							   string.Format("{0:#,0}",rSilver) +
							   "\n\n" ;
			// The boosted price is what gets compared. When the player is short, a confirm dialog
			// with an empty callback is shown, no chat menu follows, and the selection window
			// stays open.
			if (MgrGVPlayer.STATUS.SILVER < rSilver)
			{
				// お金が足りないメッセージ
				tCaption += MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_VINCI_CHANCE_NO_MONEY);
				WndParamYesNo  param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES,tCaption,DefsCol.UI) ;				
				GVWndYesNo.Create(param,new WndYesNo.YesNoCallBack(FUNC_BTN_CONFRIM),null,false,true);
				return true;
			}

			// % をfloatで
			float rProb		= GVChildBar.CalcProbUpgrade((ushort)rFixID1, (ushort)rFixID2);
			// The chance is cut to a whole percent with a floor of 1%: 0.257 becomes 0.25, and
			// 0.004 becomes 0.01.
			int   rProbVal	= (int)(rProb * 100) ;
			if( rProbVal <= 0 )
			{
				rProbVal = 1  ;
			}
			rProb = ( float ) rProbVal / 100.0f ;


			// キーマンボーナス
			float rBonusProb= (float)MgrGVPlayer.STATUS.KEYMAN_BONUS_PROB / 100.0f;

			//========================================================================================================
			// バーのキーマンチェンス増減適応 ****************************************
			int rRateB  = MgrGVPlayer.PREMIUM_SERVICE.GetEffectValue(E_REWARD_LIMITED_TIME_BOOST.DAVINCI_PROB) ;
			// ５００％なら．．
			// ( 実際 1 / 5 なので ) * 4 / 5  までが増加倍率
			if( rRateB > 0 )
			{
				// A boost splits the boosted chance back into base and bonus; with 500, rProb 0.20
				// gives a bonus of 0.20 × (1 − 1/5) = 0.16 and a base of 0.04.
				float rBoostProb = rProb * ( 1.0f - (1.0f / (float)rRateB)  ) ;
				rProb -= rBoostProb ;
				rBonusProb += rBoostProb ;
			}
			// **********************************************************************
			//========================================================================================================

			string text	= string.Empty;
			// Four message variants, chosen by whether any bonus chance is positive and whether
			// the silver rate applies; the total shown is base plus bonus.
			if ( rBonusProb > 0 && rRate != 0 )
			{
				text = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_VINCI_CHANCE_SUCCESS_PER_BONUS2, 
										rProb + rBonusProb, rBonusProb ,rSilver,rSilverOrg);
			}
			else if ( rBonusProb > 0)
			{
				text = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_VINCI_CHANCE_SUCCESS_PER_BONUS, 
										rProb + rBonusProb, rBonusProb);
			}
			else if ( rRate != 0 )
			{
				text = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_VINCI_CHANCE_SUCCESS_PER_BONUS3, 
										rProb, rSilver ,rSilverOrg);
			}
			else
			{
				text = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_VINCI_CHANCE_SUCCESS_PER, 
										rProb);
			}
			// The final question goes out under menu 2 (BAR_D_CHANCE_EXEC), with the caption as
			// its yes/no text.
			tListMessage.Add(text);
			
			// No.[167]
			tCaption += MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_VINCI_CHANCE_CHOICE_DIALOG);

			// 会話組み立て
			MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.MENU, 2, m_nNPCID, 0, tListMessage, true, tCaption);
			return true;
		}
		else if ( _type == 2 )
		{
			// キャンセル ( 詳細ウィンドウを強制的に破棄　)
			MgrWnd.FindDestroy(ID_WND_UPGRADE_BLUEPRINT);
			// A cancel from the selection window goes through the refusal talk, which then sends
			// the cancel request.
			VinciCancelMessage(); 
			return true ;
		}

		// Any type other than 0 or 2 returns false.
		return false;
	}

	/// <summary>
	/// Callback for the not-enough-silver dialog; it does nothing.
	/// </summary>
	protected void FUNC_BTN_CONFRIM( object _param )
	{
	}


	//****************************************************************************
	/// <summary>
	/// プロトコールコールバック
	/// </summary>
	protected bool CB_UPGRADE_S(E_PROTO _proto, object _param)
	{
		// 受付処理の結果.
		S_RECV_HOMEBASE_RECEPTION_ACTION_DATA  rRecv = _param as S_RECV_HOMEBASE_RECEPTION_ACTION_DATA;

		// An exec reply builds the result dialog before the player status below is reloaded; a
		// cancel reply closes the window.
		if ( m_eAction == E_HOMEBASE_VISITOR_EVENT_ACTION_TYPE .DA_VINCI_EXEC )
		{
			// 処理終了結果を生成
			CreateResultDialog(rRecv);
		}
		else if ( m_eAction == E_HOMEBASE_VISITOR_EVENT_ACTION_TYPE .DA_VINCI_CANECL )
		{
			// 終了
			PostClose();
		}


		// プレイヤー情報
		MgrGVPlayer.STATUS.Init(rRecv.GET_PLAYER());
		// Notifies only after the new status has been loaded.
		GVWndPlayerStatus.NotifyUpdate();


		// ホームベース受付作業
		MgrGVPlayer.HOMEBASE.VISITOR_EVENT.SetData(rRecv.GET_HOMEBASE_VISITOR_EVENT());
     	return true;
	}
}
