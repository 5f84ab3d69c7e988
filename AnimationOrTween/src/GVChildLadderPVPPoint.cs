/*
 * Draws the ladder PVP battle point gauge: a row of six point icons, optional titles, a recover
 * button, a chance label and a countdown to the next point. OnCreate lays out the parts according
 * to bit flags passed as the window parameter. Update then polls the battle point count and chance
 * state every frame, redraws only on change and raises UPDATE for the owner. A once-a-second call
 * keeps the countdown current. The recover button either sends an event exit request, when the
 * match event is over or cooling down, or opens the gem charge panel.
 */
using UnityEngine;//Debug.Log専用

//======================================================================
/*! @brief ドライブ所持数

*/
//======================================================================
public class GVChildLadderPVPPoint : ChildBase
{
	//----------------------------------------------------------
	public enum E_DISP_MENU
	{
		/// <summary>
		/// Bit flags OR'd into the window parameter; for example WINDOW|TITLE|TIMER gives 1+2+8 =
		/// 11, which creates the framed window, the title with the recover button and the
		/// countdown, but no subtitle or chance label.
		/// </summary>
		WINDOW	= (1 << 0),
		TITLE	= (1 << 1),
		TITLE_L	= (1 << 2),
		TIMER	= (1 << 3),
		FEVER	= (1 << 4),
	}
	//----------------------------------------------------------

	//ウィンドウ関連─────────────────────────────────────────

	//ベースウィンドウ
	int ID_WND_BASE = MgrWnd.GetNewWindowID();

	//ポイント表示
	int[] ID_POINT_ARRAY = new int[s_nMaxPoint];
	/// <summary>
	/// Number of point icons drawn; ID_POINT_ARRAY is sized from it, and IsNeedLeftTime treats any
	/// count below it as still recovering.
	/// </summary>
	static int s_nMaxPoint = 6;
	
	//ウィンドウ関連─────────────────────────────────────────
	
	//タイマー
	int ID_TIMER = MgrWnd.GetNewWindowID();

	//フィーバー
	int ID_SPR_FEVER = MgrWnd.GetNewWindowID();

	//ボタン
	int ID_BTN_RECOVER = MgrWnd.GetNewWindowID();

	//────────────────────────────────────────────────────
	
	int POS_TITLE_X = 15;
	int POS_TITLE_LY = 8;
	int POS_TIMER_X = 30;
	int POS_TIMER_X2 = 0;
	/// <summary>
	/// Layout offsets. OnCreate changes POS_TITLE_X, POS_TIMER_X and POS_DP_X in place, so they
	/// hold final positions only after it has run.
	/// </summary>
	int POS_DP_X = 27;
	int POS_DP_Span = 32;
	int POS_DP_TSpan = 125;

	int POS_RECOVER_W = 100;
	int POS_RECOVER_H = 32;

	//表示メニュー
	int m_nDispMenu = 0;

	int m_nPointY = 0;

	/// <summary>
	/// Last seen battle point count and chance state, compared on each Update to detect changes.
	/// </summary>
	int m_nBtlPointPrev = 0;
	bool m_bBtlFeverPrev = false;

	//更新フラグ
	bool m_bUpdate = false;
	/// <summary>
	/// Set whenever the points or the chance state change and never cleared inside this class, so
	/// the owner resets it after reading.
	/// </summary>
	public bool UPDATE
	{
		get{return(m_bUpdate);}
		set{m_bUpdate = value;}
	}
	public bool FEVER_PREV
	{
		get{return(m_bBtlFeverPrev);}
	}
	
	int m_nUsePoint = 0;
	
	int m_nFeverX = 0;
	int m_nFeverY = 0;

	/************************************************************/
	/*!
	  @brief  表示開始
	 */
	/************************************************************/
	void Start()
	{
		//親クラス処理
		base.Start();
	}
	
	/************************************************************/
	/*!
	  @brief  表示更新
	 */
	/************************************************************/
	void Update()
	{
		//親クラス処理
		base.Update();

		// Runs every frame: refreshes the battle point count and redraws the icons and timer only
		// when the count differs from the last frame.
		UpdateValue();
	}

	/************************************************************/
	/*!
	  @brief  窓が生成される時に実行される
	  @return 無し
	 */
	/************************************************************/
	public override void OnCreate()
	{
		// Reads the count before and after UpdateBtlPoint, so a change found during creation
		// already raises UPDATE.
		m_nBtlPointPrev = MgrGVPlayer.LADDER_PVP.BTL_POINT;
		MgrGVPlayer.LADDER_PVP.UpdateBtlPoint();
		if(m_nBtlPointPrev != MgrGVPlayer.LADDER_PVP.BTL_POINT)
		{
			m_bUpdate = true;
		}
		m_nBtlPointPrev = MgrGVPlayer.LADDER_PVP.BTL_POINT;
		
		m_bBtlFeverPrev = MgrGVPlayer.STATUS.IsVictoryChance();
		if(m_bBtlFeverPrev != MgrGVPlayer.STATUS.IsVictoryChance())
		{
			m_bUpdate = true;
		}
		m_bBtlFeverPrev = MgrGVPlayer.STATUS.IsVictoryChance();
		
		// Calls UpdateTimer by name once a second, starting after one second; renaming that method
		// stops the countdown without any compile error.
		InvokeRepeating("UpdateTimer", 1f, 1f);
		
		// The parameter has to be a boxed int of E_DISP_MENU flags. With no parameter the mask
		// stays 0 and only the point icons are created.
		if(INIT_INFO.PARAM != null)
		{
			//表示メニュー取得
			m_nDispMenu = (int)INIT_INFO.PARAM;
		}

		//ポイント差分
		int add_wy = 6;

		
		WndBase pBaseWnd;
		
		// With WINDOW the parts go into a new framed child window. Without it they go onto this
		// window, the top offset is 0 and the x positions shift left by POS_DP_X: the title goes
		// to 15-27 = -12 and the timer to 30-27 = 3.
		if((m_nDispMenu & (int)E_DISP_MENU.WINDOW) != 0)
		{
			//窓
			InfoWnd ds2 = new InfoWnd(ID_WND_BASE, 0, 0, CalcWidth(), CalcHeight(), this);
			pBaseWnd = MgrWnd.CreateWindow<WndBase>(ds2);
		}else
		{
			pBaseWnd = this;
			add_wy = 0;
			
			POS_TITLE_X -= POS_DP_X;
			POS_TIMER_X -= POS_DP_X;
			POS_DP_X = 0;
		}

		//タイトル
		if((m_nDispMenu & (int)E_DISP_MENU.TITLE) != 0)
		{
			string strTitle = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_VSBATTLE_VSPOWER/*"VSパワー"*/);
			InfoWndLbl lblDrive = new InfoWndLbl(MgrWnd.GetNewWindowID(), strTitle, DefsCol.UI, POS_TITLE_X, add_wy, MgrSystem.FS_W20, pBaseWnd);
			MgrWnd.CreateLbl(lblDrive);
			//ボタン
			MgrWnd.CreateWindow<GVWndIconLblBtn>(new IWBtnBtn(ID_BTN_RECOVER, 1, POS_DP_TSpan+WndBase.MHX, add_wy-2, POS_RECOVER_W, POS_RECOVER_H, pBaseWnd)
			{
				PARAM = 47,
				TITLE = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_COMMAND_RECOVER),
			});

			RegCommand(ID_BTN_RECOVER, new CmdTable(FUNC_BTN_RECOVER));
			add_wy += 25;
		}

		//サブタイトル
		if((m_nDispMenu & (int)E_DISP_MENU.TITLE_L) != 0)
		{
			string strSubTitle = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_VSBATTLE_VSPOWER/*"VSパワー"*/);
			InfoWndLbl lblSubDrive = new InfoWndLbl(MgrWnd.GetNewWindowID(), strSubTitle, DefsCol.UI, POS_DP_X, add_wy+POS_TITLE_LY, MgrSystem.FS_W20, pBaseWnd);
			MgrWnd.CreateLbl(lblSubDrive);

			POS_TIMER_X += POS_TIMER_X2;

			// The subtitle sits at the left of the icon row, so the icons start POS_DP_TSpan (125)
			// further right.
			POS_DP_X += POS_DP_TSpan;
		}

		//ポイント
		m_nPointY = add_wy;
		// Icons are placed POS_DP_Span (32) apart, starting at POS_DP_X. After the loop POS_DP_X
		// is one span past the last icon, and the chance label is placed there.
		for(int i = 0; i < s_nMaxPoint; ++i)
		{
			ID_POINT_ARRAY[i] = MgrWnd.GetNewWindowID();
			//白いポイント
			int nAtlasDataIndex = 284;
			// Icons below the current battle point count use the usable-point sprite and the rest
			// use the white one.
			if(i < MgrGVPlayer.LADDER_PVP.BTL_POINT)
			{
				//使えるポイント
				nAtlasDataIndex = 283;
			}

			IWIconSpr iws = new IWIconSpr(ID_POINT_ARRAY[i], nAtlasDataIndex, POS_DP_X, m_nPointY, 36, 36, pBaseWnd);
			MgrWnd.CreateSpr(iws);

			POS_DP_X += POS_DP_Span;
		}
		
		//フィーバー
		if((m_nDispMenu & (int)E_DISP_MENU.FEVER) != 0)
		{
			//タイマー
			m_nFeverX = POS_DP_X + WndBase.MHX;
			m_nFeverY = add_wy-4;
			
			//表示更新
			UpdateFeverDisp();
		}
		
		// The timer row sits 48 below the icon row.
		add_wy += 48;

		//タイマー
		if((m_nDispMenu & (int)E_DISP_MENU.TIMER) != 0)
		{
			//残時間
			string strLeftTime = string.Empty;
			// At full points the timer label is created with empty text.
			if(IsNeedLeftTime())
			{
				strLeftTime = GetLeftTime();
			}

			//タイマー
			MgrWnd.CreateLbl(new InfoWndLbl(ID_TIMER, strLeftTime, DefsCol.UI, POS_TIMER_X, add_wy, MgrSystem.FS_W16, this));
		}

		//親クラス処理
		base.OnCreate();
	}

	/***********************************************************/
	/*!
	  @brief  横幅の取得
	  @return 横幅
	 */
	/************************************************************/
	public static int CalcWidth()
	{
		return 253;
	}
	public static int CalcHeight()
	{
		return 111;
	}

	/*************************************************************/
	/*!
	  @brief  使用ポイントを設定する
	  @return 無し
	 */
	/************************************************************/
	public void SetUsePoint(int _nUsePoint)
	{
		m_nUsePoint = _nUsePoint;
		// A negative use count is treated as 0.
		if(m_nUsePoint < 0)
		{
			m_nUsePoint = 0;
		}

		UpdatePointParts();
	}
	protected void UpdatePointParts()
	{
		// Icons from nStartIndex up to the held count are drawn as consumed. With 4 points and a
		// use of 2, icons 0 and 1 stay usable, 2 and 3 show as consumed, and 4 and 5 stay white. A
		// use larger than the held count makes the start negative, so every held icon shows as
		// consumed.
		int nStartIndex = MgrGVPlayer.LADDER_PVP.BTL_POINT - m_nUsePoint;
		//ポイント
		for(int i = 0; i < s_nMaxPoint; ++i)
		{
			//白いポイント
			int nAtlasDataIndex = 284;
			if(i < MgrGVPlayer.LADDER_PVP.BTL_POINT)
			{
				//使えるポイント
				nAtlasDataIndex = 283;

				if(i >= nStartIndex)
				{
					//消費分
					nAtlasDataIndex = 285;
				}
			}

			//表示
			WndSprite wnd = MgrWnd.Find(ID_POINT_ARRAY[i]) as WndSprite;
			// Icons that the window manager can't find are skipped.
			if(wnd != null)
			{
				wnd.ChangeSprite(MgrGVAtlas.AtlasIcon(nAtlasDataIndex), MgrGVAtlas.PathIcon(nAtlasDataIndex));
			}
			
			POS_DP_X += POS_DP_Span;
		}
	}
	//フィーバー表示
	protected void UpdateFeverDisp()
	{
		//一旦削除
		MgrWnd.FindDestroy(ID_SPR_FEVER);

		//チャンス中
		if(!MgrGVPlayer.STATUS.IsVictoryChance())
		{
			//非表示
			return;
		}

		//テキスト
		E_SYS_TEXTCG eTextCG = E_SYS_TEXTCG.MATCH_ECHONOMY_CHANCE;

		//チャンスのタイプに合わせてテキストを変える
		switch(MgrGVPlayer.STATUS.EVENT_MATCH_FERVER)
		{
			//経済
			case E_EVENT_MATCH_FEVER.ECONOMY_CHANCE:
				eTextCG = E_SYS_TEXTCG.EVENT_ECONOMY_CHANCE_S;
				break;

			//スキル
			case E_EVENT_MATCH_FEVER.SKILL_CHANCE:
				//スキル
				eTextCG = E_SYS_TEXTCG.EVENT_SKILL_CHANCE_S;
				break;
			
			//アストラル
			case E_EVENT_MATCH_FEVER.ASTRAL_CHANCE:
				eTextCG = E_SYS_TEXTCG.EVENT_ASTRAL_CHANCE_S;
				break;
			
			//ダブル
			case E_EVENT_MATCH_FEVER.DOUBLE_CHANCE:
				//ダブル
				eTextCG = E_SYS_TEXTCG.EVENT_W_CHANCE_S;
				break;
			
			//ギルド
			case E_EVENT_MATCH_FEVER.GUILD_CHANCE:
				//ギルド
				eTextCG = E_SYS_TEXTCG.EVENT_GUILD_CHANCE_S;

				break;

			// Unlisted chance types show no label; the old label was already removed at the start
			// of this method.
			default:
				//非表示
				return;
		}

		//テキスト表示
		IWTextCGSpr iwTextCG = new IWTextCGSpr(ID_SPR_FEVER, (int)eTextCG, m_nFeverX, m_nFeverY, this);
		MgrWnd.CreateSpr(iwTextCG);
	}

	protected bool IsNeedLeftTime()
	{
		// A countdown is needed only while the count is below the six-point maximum.
		return MgrGVPlayer.LADDER_PVP.BTL_POINT < s_nMaxPoint;
	}
	protected string GetLeftTime()
	{
		//ポイント回収残り時間
		//30min(60sec * 30min) = 1800sec
		int nPointRecoverSec = MgrGVPlayer.LADDER_PVP.BTL_POINT_TO_RECOVER % 1800;
		int nLeftMin = nPointRecoverSec / 60;
		int nLeftSec = nPointRecoverSec % 60;

		return string.Format("{0} {1:D2}:{2:D2}", MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_ATRACK_POINT_RECOVER_TIME/*"次回補充"*/), nLeftMin, nLeftSec);
	}

	/************************************************************/
	/*!
	  @brief  数値更新処理
	 */
	/************************************************************/
	protected void UpdateValue()
	{
		//バトルポイントの取得
		MgrGVPlayer.LADDER_PVP.UpdateBtlPoint();

		//バトルポイントに違いがある場合
		if(m_nBtlPointPrev != MgrGVPlayer.LADDER_PVP.BTL_POINT)
		{
			//ポイント保存
			m_nBtlPointPrev = MgrGVPlayer.LADDER_PVP.BTL_POINT;

			//ポイント表示更新
			UpdatePointParts();

			//タイマー更新
			UpdateTimer();
			
			//更新フラグ
			m_bUpdate = true;
		}

		//チャンス消えた場合
		if(m_bBtlFeverPrev && !MgrGVPlayer.STATUS.IsVictoryChance())
		{
			//終わりなら消す
			m_bBtlFeverPrev = false;
			// Only the end of a chance is handled here. A chance that starts after creation does
			// not add the label.
			MgrWnd.FindDestroy(ID_SPR_FEVER);
			
			//更新フラグ
			m_bUpdate = true;
		}
	}

	protected void UpdateTimer()
	{
		//タイマー
		WndLbl wnd = MgrWnd.Find(ID_TIMER) as WndLbl;
		// Without the TIMER flag this label never exists, so the repeating call does nothing.
		if(wnd == null)
		{
			//無し
			return;
		}
		
		//必要有る場合
		if(IsNeedLeftTime())
		{
			//残時間表示
			wnd.SetText(GetLeftTime());
		}else
		{
			//クリア
			wnd.SetText(string.Empty);
		}
	}

	//パワー回復ボタン
	protected bool FUNC_BTN_RECOVER(int _type, object _param)
	{
		//押された
		if(_type == 0)
		{
			//マッチ中
			if(MgrGVPlayer.EVENT_LIST.IsMatchEvent())
			{
				//イベント期間中じゃない OR クールダウン中
				if(	!MgrGVPlayer.EVENT_LIST.GetCurrentEvent().IsEventTerm() ||
					 MgrGVPlayer.EVENT_LIST.GetCurrentEvent().IsCoolDownTime())
				{
					//メッセージ
					string msg = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_KICKOUT);
					
					//クールダウン中
					if(MgrGVPlayer.EVENT_LIST.GetCurrentEvent().IsCoolDownTime())
					{
						// When both hold, the cooldown message is used instead of the out-of-term
						// message.
						msg = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_COOLDOWNALERT_OTHER);
					}

					//確認
					WndParamYesNo wpy = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, msg, DefsCol.UI);
					// The confirm dialog is tied to CB_CONFIRM_EVENT_GAME_END, which sends the
					// exit request; the charge panel is not opened on this path.
					GVWndYesNo.Create(wpy, CB_CONFIRM_EVENT_GAME_END, null, true, true);
					return(true);
				}
			}

			//ジェム消費パネル
			GVChargeBP.Create(CallbackCharge, null, this, GVChargeBP.E_MODE.MATCH_EVENT);
							
			return(true);
		}
		return(false);

	}

	//確認画面を出して、5分ルールならイベント終了させてロビー画面推移の確認した場合
	protected void CB_CONFIRM_EVENT_GAME_END(object _param)
	{
		int id = MgrGVPlayer.EVENT_LIST.CURRENT_ID;
		// An ID of 0 means there is no current event, so the modal is closed and no request is
		// sent.
		if(id == 0)
		{
			Debug.LogError("critical_error.");
			MgrWnd.CloseModal(true);
			return;
		}
		
		// The handler is registered before Send, so CB_EVENT_ACTION_S is in place when the reply
		// comes back.
		MgrGVProtcol.RegCallBack(E_PROTO.EVENT_ACTION, CB_EVENT_ACTION_S);
		
		S_SEND_EVENT_ACTION_DATA eadata = new S_SEND_EVENT_ACTION_DATA();
		eadata.ACTION = (byte)E_EVENT_ACTION.BACK;
		// The event ID is narrowed to ushort for the request.
		eadata.EVENT_ID = (ushort)id;
		
		MgrGVProtcol.Send(E_PROTO.EVENT_ACTION, eadata);
	}
	
	protected bool CB_EVENT_ACTION_S(E_PROTO eProto, object rParam)
	{
		S_RECV_EVENT_ACTION_DATA data = rParam as S_RECV_EVENT_ACTION_DATA;
		
		// Resets the event list, clears the current match choice, and reloads the fleet and drive
		// points from the reply before deciding on a scene change.
		MgrGVPlayer.EVENT_LIST.Init(data.GET_EVENT_LIST(), true);
		MgrGVPlayer.EVENT_LIST.InitCurrent(0);		//今のマッチ選択を初期化	
		
		MgrGVPlayer.FLEET.Init(data.GET_FLEET());
		
		MgrGVPlayer.STATUS.SetDrivePoint(data.GET_SYNC_DP());
		
		//選択リストのシーン番号が"シーン"だった場合は終了したのでロビーへをダイアログを閉じてロビー画面に推移
		if(data.ACTION_ID == (int)E_EVENT_ACTION.BACK)
		{
			// Only a BACK reply schedules a reload into the PORT scene.
			MgrScene.SetNextReload((int)E_SYS_SCENE.PORT);
		}
		return(true);
	}
	protected void CallbackCharge()
	{
	}
}
