/*
 * Drives the city investment window, in two modes: an entry screen with invest buttons, and a
 * result screen that animates a completed investment. On a result, OnCreate reads the cached
 * invest response and compares it with the stored city state. It queues follow-up presentations
 * such as popups, chats and level-up windows, then overwrites the stored state. Update moves the
 * investment gauge, intimacy bars and fever gauge one step per frame toward their targets. Once
 * the gauge settles, it starts ProcessAnimationSequence. That method shows one queued entry at a
 * time and is re-entered from each presentation's callback until the queue is empty.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// ウィンドウ
/// 投資　結果
/// 
/// </summary>
public class GVChildInvestInfo : WndBase
{
	/// <summary>
	/// Presentation kinds queued in m_arAnimation. ProcessAnimationSequence sorts the queue by
	/// underlying value, so the order of declaration here is the display priority: earlier members
	/// are shown first.
	/// </summary>
	protected enum E_ANIMATION_SEQUENCE
	{
		NO_INTIMACY_CHANGE,			// 親密度変化なし
		CHAT_SPECIALTY1_APPEAR,		// 名物追加登場
		CHAT_SPECIALTY2_APPEAR,		// 名物追加登場
		PRODUCT_CHART_MISSION,		// 航路開発目標
		POPUP_CHART_MISSION,		// 航路開発目標
		CHAT_ALLIANCE_CHANGE,		// 同盟市変更
		PRODUCT_LV_UP,				// 自治体レベルアップ

		// フィーバー終了後の状態
		FEVER_TIME,			

		EVENT_REWARD,				// イベントの報酬

		EVENT_ASTRAL_PT,				// アストラルパワー加算
		INVEST_EVENT_CHART_UNLOCK_TALK,	// 投資イベント航路開発目標会話

		CHART_UNLOCK,					// 通常時の航路開放
		CHAT_QUEST_COMPLETE,		// クエストクリア
	}

	/// <summary>
	/// Read from INIT_INFO.PARAM in OnCreate. ENTRANCE builds the invest buttons; RESULT builds a
	/// confirm button and plays the gauge animation.
	/// </summary>
	public enum E_MODE
	{
		ENTRANCE = 0,
		RESULT,
	}

	/// <summary>
	/// Which extend button was pressed. Each button stores this value via SetParam, and
	/// FUNC_BTN_EXTEND and IsEnableExtendButton switch on it.
	/// </summary>
	public enum E_EXTEND_MIN
	{
		MIN_1 = 0,
		MIN_5,
	}

	
	//□ メンバ
	//============================================================
	private const int SIZE_FLAG = 34;
	/// <summary>
	/// Pixel sizes for the gauges; the intimacy bars are narrower than the investment bar.
	/// </summary>
	private const int BAR_WIDTH = 154;
	private const int BAR_HEIGHT = 19;
	private const int INTIMACY_BAR_WIDTH = 129;

	/// <summary>
	/// Window IDs are taken from MgrWnd once per instance, so MgrWnd.Find and FindDestroy can
	/// address these child windows later.
	/// </summary>
	private int ID_ICON_FLAG = MgrWnd.GetNewWindowID();
	private int ID_BTN_CONFIRM = MgrWnd.GetNewWindowID();
	private int ID_BTN_EXTEND1 = MgrWnd.GetNewWindowID();
	private int ID_BTN_EXTEND5 = MgrWnd.GetNewWindowID();
	private int ID_BAR_INVEST = MgrWnd.GetNewWindowID();
	/// <summary>
	/// Only the arrays are created here; OnCreate fills in the five IDs before MakeParts uses them.
	/// </summary>
	private int[] ID_BAR_INTIMACY = new int[5];
	private int[] ID_LBL_INTIMACY = new int[5];
	private int ID_BAR_FEVER = MgrWnd.GetNewWindowID();
	private int ID_LBL_LV = MgrWnd.GetNewWindowID();

	private E_MODE m_eMode;
	/// <summary>
	/// The current/target pairs below are animation state: Update steps each current value toward
	/// its target, and the window shows the current one.
	/// </summary>
	private int m_nCurrentInvest;
	private int m_nTargetInvest;
	private int m_nCurrentLv;
	private int m_nTargetLv;
	/// <summary>
	/// Amount added to m_nCurrentInvest each frame, computed once by CalculateStepSize in OnCreate.
	/// </summary>
	private int m_nIncreaseStep;
	private byte[] m_arCurrentIntimacy = new byte[5];
	private byte[] m_arTargetIntimacy = new byte[5];
	/// <summary>
	/// Points needed per city level, taken from the city's INVEST_UNIT. The level N gauge holds N *
	/// m_nExpUnit, so with a unit of 100 level 3 fills at 300.
	/// </summary>
	private int m_nExpUnit;
	/// <summary>
	/// Set by FUNC_BTN_EXTEND and read later by CB_CONFIRM_YES, so the item chosen before the
	/// yes/no dialog survives until the user confirms.
	/// </summary>
	private ushort m_nUseItemID;
	/// <summary>
	/// Fallback speaker for the specialty and alliance chats; OnCreate replaces it when the fleet's
	/// point matches one of the region checks.
	/// </summary>
	private int m_nNPCID = 2006;	// 貿易商 サマルカントス
	/// <summary>
	/// Pending presentations. It may hold duplicates, as with one EVENT_REWARD per reward, and each
	/// pass of ProcessAnimationSequence removes a single entry.
	/// </summary>
	private List<E_ANIMATION_SEQUENCE> m_arAnimation = new List<E_ANIMATION_SEQUENCE>();
	private bool m_bVictoryChance;
	/// <summary>
	/// Set once the sequence has been started, from Update or from the confirm button, so Update
	/// does not start it a second time.
	/// </summary>
	private bool m_bAnimCall;
	/// <summary>
	/// Counts up to just past half a second so the sequence does not begin on the window's first
	/// frames.
	/// </summary>
	private float m_fDelayCounter;

	// プロダクトにレベルアップを渡すための引数
	private int ID_WND_PRODUCT = MgrWnd.GetNewWindowID();
	/// <summary>
	/// Captured when the instance is built, before OnCreate can apply a level-up via SetLevel, so
	/// GVWndExp.Notify receives the level from before the investment.
	/// </summary>
	private int m_nPlayerLvBefore = MgrGVPlayer.STATUS.LEVEL;

	// フィーバー
	private int m_nCurrentFever;
	/// <summary>
	/// Update raises m_nCurrentFever by one per frame until it reaches this value.
	/// </summary>
	private int m_nTargetFever;

	// アストラル
	private int m_nAstralPt_Gain;	// 獲得分
	private int m_nAstralPt_Total;

	// サブイベントが追加されたとき
	private Queue<int> m_SubeventQue = new Queue<int>();
	/// <summary>
	/// Sub-event IDs from the invest response, queued in OnCreate for other code to dequeue.
	/// </summary>
	public Queue<int> SUBEVENT_QUE
	{
		get { return m_SubeventQue; }
	}

	//============================================================
	// ウィンドウメソッド
	//============================================================
	public void Start()
	{
		base.Start();
	}
	public void Update()
	{
		// Runs the base update first, then this window's per-frame animation steps.
		base.Update();

		// デイレイの計算用時間計測
		if (m_fDelayCounter < .5f)
			m_fDelayCounter += Time.deltaTime;

		// 経験値演出中
		if (m_nCurrentInvest < m_nTargetInvest || m_nCurrentLv < m_nTargetLv)
		{
			// Adds one step. On the target level, the clamp stops the value at m_nTargetInvest so
			// the last step cannot overshoot the final amount.
			m_nCurrentInvest += m_nIncreaseStep;

			// ちょいオーバー調整
			if (m_nCurrentLv == m_nTargetLv)
				m_nCurrentInvest = Mathf.Clamp(m_nCurrentInvest, 0, m_nTargetInvest);

			// 投資ゲージ演出
			WndBar barInvest = MgrWnd.Find(ID_BAR_INVEST) as WndBar;
			// The gauge is updated every frame through its window ID, so it has to exist, created
			// by MakeParts or MakePartsEvent.
			barInvest.SetGrowthBar(m_nCurrentInvest);

			if (!MgrScene.IsCHANGE)
			{
				MgrGVSE.Play(E_SE.METER_UP);
			}

			// 投資ゲージがMAXのとき
			if (m_nCurrentInvest >= m_nCurrentLv * m_nExpUnit)
			{
				// The level label is rewritten and given a scale pulse to mark each level passed,
				// including intermediate ones.
				m_nCurrentLv ++;

				// LV演出
				WndLbl wndLv = MgrWnd.Find(ID_LBL_LV) as WndLbl;

				wndLv.SetText(MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_MUNICIPAL_LEVEL) + "   " + m_nCurrentLv.ToString());
				wndLv.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN, new Vector2(2f, 2f), .5f);
				m_nCurrentInvest = 0;

				// Below level 40 the gauge gets the new level's capacity. From 40 up it is shown
				// empty, with max 0 and its growth bar removed.
				if (40 > m_nCurrentLv)
				{
					barInvest.SetMaxValue(m_nCurrentLv * m_nExpUnit);
					barInvest.SetValue(m_nCurrentInvest);
				}
				else
				{
					barInvest.SetMaxValue(0);
					barInvest.SetValue(0);
					barInvest.DelAddBar();
				}

				// A target of 0 means the investment ends exactly on a level boundary, so the
				// growth bar is removed instead of being left drawn.
				if (m_nTargetInvest == 0)
				{
					barInvest.DelAddBar();
				}

				if (!MgrScene.IsCHANGE)
				{
					MgrGVSE.Play(E_SE.CITY_LV_UP);
				}
			}
		}
		else if (!m_bAnimCall && m_fDelayCounter > .5f)
		{
			
			// Reached only after the gauge has caught up, or the confirm button snapped it, and
			// the delay has passed, so presentations never overlap the gauge animation.
			ProcessAnimationSequence();
			m_bAnimCall = true;
		}

		// 親密度演出中
		for (int i = 0; i < 5; ++i)
		{
			// Each intimacy value moves one point per frame toward its target. The bar grows only
			// on a rise, while the percentage label follows in both directions.
			if (m_arCurrentIntimacy[i] != m_arTargetIntimacy[i])
			{
				WndBar bar = MgrWnd.Find(ID_BAR_INTIMACY[i]) as WndBar;
				WndLbl lbl = MgrWnd.Find(ID_LBL_INTIMACY[i]) as WndLbl;

				// 低下
				if (m_arCurrentIntimacy[i] > m_arTargetIntimacy[i])
				{
					m_arCurrentIntimacy[i] --;
				}
				// 上昇
				else
				{
					m_arCurrentIntimacy[i] ++;
					bar.SetGrowthBar(m_arCurrentIntimacy[i]);
				}

				lbl.SetText(m_arCurrentIntimacy[i] + "%");
			}
		}

		// フィーバーゲージの演出中
		if (m_nTargetFever > m_nCurrentFever)
		{
			// Moves the fever gauge one point per frame upward only; a target below the current
			// value leaves it unchanged.
			WndBar wnd = MgrWnd.Find(ID_BAR_FEVER) as WndBar;
			m_nCurrentFever ++;
			wnd.SetGrowthBar(m_nCurrentFever);
		}
	}

	/// <summary>
	/// Builds the window. The steps run in a fixed order: intimacy IDs, mode, layout (which also
	/// sets m_nExpUnit), buttons (which depend on the mode), then result processing and command
	/// registration.
	/// </summary>
	public override void OnCreate()
	{
		base.OnCreate();

		// These IDs must exist before MakeParts, which names its intimacy bars and labels with
		// them.
		for (int i = 0; i < 5; ++i)
		{
			ID_BAR_INTIMACY[i] = MgrWnd.GetNewWindowID();
			ID_LBL_INTIMACY[i] = MgrWnd.GetNewWindowID();
		}

		// 集約したオブジェクト用PARAM
		if (INIT_INFO.PARAM != null)
		{
			// PARAM is cast straight to E_MODE. When it is null, the mode keeps its default,
			// ENTRANCE, or whatever SetMode set before creation.
			m_eMode = (E_MODE)INIT_INFO.PARAM;
		}

		// Trade events use a layout without the intimacy rows but with the fever gauge and the
		// event's officer card.
		if (MgrGVPlayer.EVENT_LIST.IsTradeEvent())
		{
			MakePartsEvent();
		}
		else
		{
			MakeParts();
		}
		
		// Must follow the mode assignment above, because MakeButton picks buttons from m_eMode.
		MakeButton();
	
		// 面倒プロトコル処理（投資結果）
		if (m_eMode == E_MODE.RESULT)
		{
			// 初期値の取得
			S_RECV_INVEST_DATA data = MgrGVRecv.GetData(E_PROTO.INVEST) as S_RECV_INVEST_DATA;
			// With no cached invest response, no targets are set; the current and target values
			// stay equal, and Update animates nothing.
			if (data != null)
			{
				// The start values come from the stored city state before POINT_BASE_LIST.Add
				// below overwrites it with the response, so these reads must stay above that call.
				S_INFO_POINT_BASE pb = MgrGVPlayer.POINT_BASE_LIST.FindFromPoint(MgrGVPlayer.FLEET.POINT_ID);
				S_FIX_POINT point = MgrGVFix.FindDataPoint(MgrGVPlayer.FLEET.POINT_ID);
				S_FIX_POINT_BASE pbFix = MgrGVFix.FindDataPointBase(point.POINT_BASE_ID);
				m_nCurrentInvest = pb.INVESTMENT;
				m_nCurrentLv = pb.CITY_LV;
				m_arCurrentIntimacy = pb.INTIMACY;

				// 上昇後の投資ポイント
				m_nTargetInvest = data.POINT_BASE_INVESTMENT;

				// 上昇後の自治体Lv
				m_nTargetLv = data.POINT_BASE_CITY_LV;
				
				// 親密度
				m_arTargetIntimacy = data.POINT_BASE_INTIMACY;

				// 親密度に変化なし
				if (pbFix.NATION_ID > 0)
				{
					// Queued when the city's fixed data names a nation (NATION_ID above 0);
					// ProcessAnimationSequence builds its popup message from that nation's name.
					m_arAnimation.Add(E_ANIMATION_SEQUENCE.NO_INTIMACY_CHANGE);
				}

				// 名物商品変化チェック
				if (pb.ALLIANCE_PORT != data.POINT_BASE_ALLIANCE_PORT)
				{
					// Compared against the stored alliance before the stored city is replaced;
					// after the Add below, both sides would be equal.
					m_arAnimation.Add(E_ANIMATION_SEQUENCE.CHAT_ALLIANCE_CHANGE);
				}

				// 各国関係値の更新チェック
				MgrGVPlayer.KINGDOM_RELATION.Init(data.GET_KINGDOM_RELATION());
				
				// ステップ数を求める
				m_nIncreaseStep = CalculateStepSize(m_nCurrentLv, m_nCurrentInvest, m_nTargetLv, m_nTargetInvest);

				// 自治体情報を更新
				MgrGVPlayer.POINT_BASE_LIST.Add(data.GET_POINT_BASE(), MgrGVPlayer.FLEET.POINT_ID);

				// クエストの更新
				MgrGVPlayer.QUEST_LIST.Init(data.GET_QUEST(), false);
				
				// 空白以外はクエストクリアチャット
				if (data.QUEST_CLEAR_ID.Length > 0)
				{
					// A non-empty clear ID is passed on first, so the CHAT_QUEST_COMPLETE entry
					// has a quest to report when its turn comes.
					MgrGVQuest.Inst.SetClearQuestID(data.QUEST_CLEAR_ID);
					m_arAnimation.Add(E_ANIMATION_SEQUENCE.CHAT_QUEST_COMPLETE);
				}

				// イベントチャット
				if (MgrGVPlayer.EVENT_LIST.IsTradeEvent())
				{
					// 獲得したアストラルポイント
					m_nAstralPt_Gain = data.GAIN_ASTRAL_POINT;
					m_nAstralPt_Total = data.TOTAL_ASTRAL_POINT;

					// The astral message is queued only when points were actually gained, but both
					// gain and total are kept for the message text.
					if (m_nAstralPt_Gain > 0)
					{
						m_arAnimation.Add(E_ANIMATION_SEQUENCE.EVENT_ASTRAL_PT);
					}
				}

				// フリートの名声Exp更新
				int nOldFame = MgrGVPlayer.STATUS.EXP;
				// nOldFame is read before SetEXP replaces the fleet experience with FAME_GAIN, so
				// it holds the value from before this investment.
				int nFameGain = data.FAME_GAIN;
				MgrGVPlayer.STATUS.SetEXP(data.FAME_GAIN);

				// 航路開発目標演出
				if (data.CHART_MISSION > 0 && !MgrGVPlayer.EVENT_LIST.IsActive())
				{
					m_arAnimation.Add(E_ANIMATION_SEQUENCE.POPUP_CHART_MISSION);

					// CHART_MISSION 1 queues only the start popup; 2 also queues the clear window
					// and removes the chart's reward fame from the general gain.
					if (data.CHART_MISSION == 2)
					{
						m_arAnimation.Add(E_ANIMATION_SEQUENCE.PRODUCT_CHART_MISSION);

						int chartID = MgrGVFix.GetArrayChart().FindChartIDByID(point.SEAMAP_ID, point.IDENTIFY);
						S_FIX_CHART fixChart = MgrGVFix.FindDataChart(chartID);

						// クリア報酬名声値を足して次のプロダクトに渡す
						int clearChartFame = fixChart.REWARD_FAME;
						if (clearChartFame > 0)
						{
							// Example: old fame 1000, FAME_GAIN 1300, chart reward 200. nFameGain
							// becomes 1100, so the notify below reports +100 from 1000, and the
							// clear popup later reports +200 from 1100.
							nFameGain = nFameGain - clearChartFame;
						}
					}
				}
				
				// 演算前の経験値を渡す
				GVWndExp.Notify(m_nPlayerLvBefore, nFameGain - nOldFame, nOldFame);

				// レベルアップ報酬
				if (data.LV_UP_LEVEL != 0)
				{
					// The level-up fields from the response replace level, water, food and dig
					// points, and the status display is refreshed before the level-up window is
					// queued.
					MgrGVPlayer.STATUS.SetLevel(
						data.LV_UP_LEVEL,
						data.FAME_GAIN,
						0);
					MgrGVPlayer.STATUS.SetVital(
						data.LV_UP_WATER_NOW,
						data.LV_UP_WATER_MAX,
						data.LV_UP_WATER_TO_RECOVER);
					MgrGVPlayer.STATUS.SetFood(data.LV_UP_FOOD_NOW, data.LV_UP_FOOD_MAX);
					MgrGVPlayer.STATUS.SetDigPoint(data.LV_UP_DIG_POINT);

					GVWndPlayerStatus.NotifyUpdate();
					
					m_arAnimation.Add(E_ANIMATION_SEQUENCE.PRODUCT_LV_UP);
				}
				
				// 画面内チャット
				if (point.SPECIALITY_LEVEL[1] > m_nCurrentLv &&
					point.SPECIALITY_LEVEL[1] <= m_nTargetLv &&
					point.SPECIALITY_ID[1] > 0)
				{
					// A specialty is announced when its unlock level falls in the range of levels
					// just crossed: above the old level and at most the new one. Example: unlock
					// level 5, old level 4, new level 6 queues it; old level 5 does not.
					m_arAnimation.Add(E_ANIMATION_SEQUENCE.CHAT_SPECIALTY1_APPEAR);
				}

				if (point.SPECIALITY_LEVEL[2] > m_nCurrentLv &&
					point.SPECIALITY_LEVEL[2] <= m_nTargetLv &&
					point.SPECIALITY_ID[2] > 0)
				{
					m_arAnimation.Add(E_ANIMATION_SEQUENCE.CHAT_SPECIALTY2_APPEAR);
				}


				// イベント演出
				if (MgrGVPlayer.EVENT_LIST.IsTradeEvent())
				{
					// フィーバーゲージ演出
					m_nTargetFever = data.FEVER_COUNTER;
					// The event's stored fever counter is updated at once, while the gauge only
					// starts moving toward it in Update.
					MgrGVPlayer.EVENT_LIST.SetVCounter(m_nTargetFever);

					// イベント計算
					int rewardCount = MgrGVPlayer.EVENT_REWARD.DEFEAT_FIX_ARRAY.Count;
					// One reward entry per item in DEFEAT_FIX_ARRAY. Each entry opens one reward
					// window and advances the reward index.
					for (int i = 0; i < rewardCount; i++)
					{
						m_arAnimation.Add(E_ANIMATION_SEQUENCE.EVENT_REWARD);
					}
				}

				// サブイベント通知
				foreach (int subEventId in data.SUBEVENT)
				{
					SUBEVENT_QUE.Enqueue(subEventId);
				}
			}
		}


		// NPC
		S_FIX_POINT fixpoint = MgrGVFix.FindDataPoint(MgrGVPlayer.FLEET.POINT_ID);
		// The region checks run in order, and the first match sets the NPC. If the point has no
		// fixed data or matches no region, the field default stays.
		if (fixpoint != null)
		{
			if (fixpoint.IsIslam())
			{
				m_nNPCID = 2022;	// サマルカントス
			}
			else if (fixpoint.IsIndia())
			{
				m_nNPCID = 2033;	// デリゲート
			}
			else if (fixpoint.IsChina())
			{
				m_nNPCID = 2057;	// 呂輝国
			}
			else if (fixpoint.IsTaiwan())
			{
				m_nNPCID = 2060;	// 黄春生
			}
			else if (fixpoint.IsKorea())
			{
				m_nNPCID = 2064;	// 金世頎
			}
			else if (fixpoint.IsJapan())
			{
				m_nNPCID = 2066;	// ザキ
			}
		}
		
		// ID_WND_PRODUCT is the ID given to product windows the sequence emits, so their commands
		// come back to FUNC_ANIM_CB and move the sequence on.
		RegCommand(ID_BTN_CONFIRM, FUNC_BTN_CONFIRM);
		RegCommand(ID_WND_PRODUCT, FUNC_ANIM_CB);
	}

	/**
	 *	@brief	投資ボタンのon/off切り替え
	 *	@param	[in]	bool bEnable
	 *	@note		外部からの呼び出し用　event　enable切り替え
	 */
	public void SetEnableInvestBtn(bool bEnable)
	{
		// Missing buttons are skipped, since extend buttons exist only on the event entry screen.
		// An extend button is changed only while its item condition holds, so without the item it
		// stays as it was.
		GVWndComBtn wnd = MgrWnd.Find(ID_BTN_CONFIRM) as GVWndComBtn;
		GVWndComBtn wndExtend1 = MgrWnd.Find(ID_BTN_EXTEND1) as GVWndComBtn;
		GVWndComBtn wndExtend5 = MgrWnd.Find(ID_BTN_EXTEND5) as GVWndComBtn;

		// 通常投資のボタン
		if (null != wnd)
		{
			wnd.SetEnable(bEnable);
		}

		// -1分ボタン
		if (null != wndExtend1)
		{
			bool bExtend1Enable = false;
			bExtend1Enable = IsEnableExtendButton(E_EXTEND_MIN.MIN_1);
			if (bExtend1Enable == true)
			{
				wndExtend1.SetEnable(bEnable);
			}
		}

		// -5分ボタン
		if (null != wndExtend5)
		{
			bool bExtend5Enable = false;
			bExtend5Enable = IsEnableExtendButton(E_EXTEND_MIN.MIN_5);
			if (bExtend5Enable == true)
			{
				wndExtend5.SetEnable(bEnable);
			}
		}
	}
	

	/**
	 *	@brief	ボタンの有効無効を切り替える
	 *	@note		外部から呼ばれる
	 */
	public void RefreshCommand()
	{
		// 既存ボタンの削除
		MgrWnd.FindDestroy(ID_BTN_CONFIRM);
		// All three buttons are destroyed and rebuilt, because MakeButton decides which buttons
		// exist and whether they are enabled from the current item counts and fever state.
		MgrWnd.FindDestroy(ID_BTN_EXTEND1);
		MgrWnd.FindDestroy(ID_BTN_EXTEND5);

		// 新しくボタン作成
		MakeButton();

		// フィーバーの終了日付対応
		if (MgrGVPlayer.EVENT_LIST.GetCurrentEvent().V_COUNTER == 100 &&
			MgrGVPlayer.STATUS.IsVictoryChance() == false)
		{
			// A counter of 100 with no active victory chance is reset to 0 before the gauge is
			// rebuilt below, so the new gauge reads 0.
			MgrGVPlayer.EVENT_LIST.GetCurrentEvent().V_COUNTER = 0;
		}

		// フィーバーゲージ
		SetFeverCounter();
	}

	/// <summary>
	/// Recreates the fever gauge at a fixed position with range 0–100. m_nCurrentFever is set to
	/// the stored counter, so Update animates from there toward m_nTargetFever.
	/// </summary>
	protected void SetFeverCounter()
	{
		// フィーバーゲージ
		MgrWnd.FindDestroy(ID_BAR_FEVER);
		m_nCurrentFever = MgrGVPlayer.EVENT_LIST.GetCurrentEvent().V_COUNTER;
		InfoWndBar iwBar = new InfoWndBar(ID_BAR_FEVER, 186, 93, 123, BAR_HEIGHT, 0, m_nCurrentFever, 100, this);
		WndBar.CreateFunc(iwBar);
	}

	//============================================================
	// 静的メソッド
	//============================================================
	public static int CalcWidth(bool bWide = false)
	{
		// Fixed window sizes used to create this window: a wide variant and a normal one.
		if (bWide)
			return 503;
		else
			return 463;
	}
	public static int CalcHeight()
	{
		return 320;
	}


	//============================================================
	// セットメソッド
	//============================================================
	public void SetMode(E_MODE mode)
	{
		// Has an effect only when called before OnCreate, which reads the mode when building the
		// buttons.
		m_eMode = mode;
	}
	
	
	//============================================================
	// コールバック
	//============================================================
	public void FUNC_CHAT_CALLBACK(E_CHAT_TYPE _chat, int _menu_id)
	{
		//メニューの種類
		switch (_chat)
		{
			// Only a finished free-talk chat moves the sequence on; other chat types are just
			// logged.
			case E_CHAT_TYPE.FREE_TALK:
			{
				ProcessAnimationSequence();
			}
			break;

			default:
			{
				Debug.Log("other_case=" + _chat);
			}
			break;
		}
	}

	//============================================================
	// プライベートメソッド
	//============================================================
	protected void MakeParts()
	{
		// Both the player's stored point base and the fixed point are looked up by the fleet's
		// current point ID, and the investment unit is taken from the stored one.
		int fleet_id = MgrGVPlayer.FLEET.POINT_ID;
		S_INFO_POINT_BASE point_info = MgrGVPlayer.POINT_BASE_LIST.FindFromPoint(fleet_id);
		S_FIX_POINT point_fix = MgrGVFix.FindDataPoint(fleet_id);
		//戦略システムの都市から
		m_nExpUnit = point_info.INVEST_UNIT;

		//自治体Lv
		string strLv = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_MUNICIPAL_LEVEL);

		// 旗
		IWIconSpr iwFlag = new IWIconSpr(
			ID_ICON_FLAG,
			S_FIX_NATION.GetIconID(point_info.ALLIANCE_PORT),
			0,
			0,
			SIZE_FLAG,
			SIZE_FLAG,
			this);

		// 都市名
		InfoWndLbl iwLblCityName = new InfoWndLbl(
			MgrWnd.GetNewWindowID(),
			point_fix.GetBaseName(),
			DefsCol.UI,
			MgrSystem.FS_W16,
			this);

		// 投資Lv
		InfoWndLbl iwLblInvestLv = new InfoWndLbl(
			ID_LBL_LV,
			strLv + "   " + point_info.CITY_LV,
			DefsCol.UI,
			MgrSystem.FS_W16,
			this);

		// 投資ゲージ
		InfoWndBar iwBarInvest = new InfoWndBar(
			ID_BAR_INVEST,
			BAR_WIDTH,
			BAR_HEIGHT,
			0,
			point_info.INVESTMENT,
			point_info.CITY_LV * m_nExpUnit,
			this);
		
		// 国との親密度
		InfoWndLbl iwLblIntimacy = new InfoWndLbl(
			MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_MAJOR_COUNTRIES_CLOSENES),
			DefsCol.UI,
			MgrSystem.FS_W16,
			this);

		// The four parallel arrays share one index per nation; nation IDs are i + 1, so index 0 is
		// nation 1.
		InfoWndBar[] iwBarIntimacy = new InfoWndBar[5];
		InfoWndLbl[] iwLblIntimacyNum = new InfoWndLbl[5];
		IWIconSpr[] iwIconNations = new IWIconSpr[5];
		InfoWndLbl[] iwLblNations = new InfoWndLbl[5];

		// 親密度５つ
		for (int i = 0; i < 5; ++i)
		{
			S_FIX_NATION nationFix = MgrGVFix.FindDataNation(i + 1);
			iwIconNations[i] = new IWIconSpr(
				S_FIX_NATION.GetIconID(nationFix.ID),
				0,
				0,
				SIZE_FLAG,
				SIZE_FLAG,
				this);

			iwLblNations[i] = new InfoWndLbl(
				nationFix.NAME,
				DefsCol.UI,
				MgrSystem.FS_W16,
				this);

			// Each intimacy bar uses the range 0–100, matching the percent label next to it.
			iwBarIntimacy[i] = new InfoWndBar(
				ID_BAR_INTIMACY[i],
				INTIMACY_BAR_WIDTH,
				BAR_HEIGHT,
				0,
				point_info.INTIMACY[i],
				100,
				this);

			iwLblIntimacyNum[i] = new InfoWndLbl(
				ID_LBL_INTIMACY[i],
				point_info.INTIMACY[i] + "%",
				DefsCol.UI,
				MgrSystem.FS_W16,
				this);
		}


		// アロケーション
		m_Sizer = new WndSizer();

		// Begin and End calls must stay paired, and the indentation mirrors the nesting. Nothing
		// exists until m_Sizer.Create() places every inserted window.
		m_Sizer.BeginHorizontal();//────────────────
			// マージンL
			m_Sizer.InsertHBlank(24);
			m_Sizer.BeginVertical();//────────────────

				// マージンT
				m_Sizer.InsertVBlank(24);
	
				m_Sizer.BeginHorizontal();//────────
					// 旗
					m_Sizer.Insert(WndSprite.CreateFunc, iwFlag);
					// 間
					m_Sizer.InsertHBlank(7);
					m_Sizer.BeginVertical();//────────────────
						// マージンT
						m_Sizer.InsertVBlank(7);

						m_Sizer.BeginHorizontal();//────────
							// 都市名
							m_Sizer.Insert(WndLbl.CreateFunc, iwLblCityName);
							m_Sizer.InsertFlexHBlank(285);
							m_Sizer.Insert(WndLbl.CreateFunc, iwLblInvestLv);
						m_Sizer.EndHorizontal();//────────
					m_Sizer.EndVertical();//────────

				m_Sizer.EndHorizontal();//────────

				// 間
				m_Sizer.InsertVBlank(6);

				m_Sizer.BeginHorizontal();//────────
					m_Sizer.InsertFlexHBlank(285);
					// 投資ゲージ
					m_Sizer.Insert(WndBar.CreateFunc, iwBarInvest);
				m_Sizer.EndHorizontal();//────────
				
				// 間
				m_Sizer.InsertFlexVBlank(76);
				m_Sizer.Insert(WndLbl.CreateFunc, iwLblIntimacy);

				for (int i = 0; i < 5; ++i)
				{
					m_Sizer.BeginHorizontal();//────────
						m_Sizer.InsertFlexHBlank(40);
						// 旗
						m_Sizer.Insert(WndSprite.CreateFunc, iwIconNations[i]);
						// 間
						m_Sizer.BeginVertical();//────────
							// マージンT
							m_Sizer.InsertVBlank(7);

							m_Sizer.BeginHorizontal();//────────
								// 国名
								m_Sizer.InsertFlexHBlank(80);
								m_Sizer.Insert(WndLbl.CreateFunc, iwLblNations[i]);
								m_Sizer.InsertFlexHBlank(221);
								m_Sizer.BeginVertical();//────────
									// Bar
									m_Sizer.InsertVBlank(3);
									m_Sizer.Insert(WndBar.CreateFunc, iwBarIntimacy[i]);
								m_Sizer.EndVertical();//────────
								m_Sizer.InsertFlexR(WndLbl.CreateFunc, iwLblIntimacyNum[i], 401);
							m_Sizer.EndHorizontal();//────────
						m_Sizer.EndVertical();//────────
					m_Sizer.EndHorizontal();//────────
					// A negative blank pulls each nation row 3 pixels up, tightening the spacing
					// between rows.
					m_Sizer.InsertVBlank(-3);
				}
		
			m_Sizer.EndVertical();//────────────────
		m_Sizer.EndHorizontal();//────────────────

		// Instantiates the windows, including those with the IDs Update and FUNC_BTN_CONFIRM later
		// look up.
		m_Sizer.Create();
	}
	
	
	// イベント中の投資
	protected void MakePartsEvent()
	{
		// Same header and investment gauge as MakeParts, but with different margins and no
		// intimacy rows. The fever label, fever gauge and officer card are then created at fixed
		// positions outside the sizer.
		int fleet_id = MgrGVPlayer.FLEET.POINT_ID;
		S_INFO_POINT_BASE point_info = MgrGVPlayer.POINT_BASE_LIST.FindFromPoint(fleet_id);
		S_FIX_POINT point_fix = MgrGVFix.FindDataPoint(fleet_id);
		S_FIX_POINT_BASE pbFix = MgrGVFix.FindDataPointBase(point_fix.POINT_BASE_ID);
		
		//戦略システムの都市から
		m_nExpUnit = point_info.INVEST_UNIT;

		//自治体Lv
		string strLv = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_MUNICIPAL_LEVEL);

		// 都市名
		InfoWndLbl iwLblCityName = new InfoWndLbl(
			MgrWnd.GetNewWindowID(),
			point_fix.GetBaseName(),
			DefsCol.UI,
			MgrSystem.FS_W16,
			this);
		
		// 投資Lv
		InfoWndLbl iwLblInvestLv = new InfoWndLbl(
			ID_LBL_LV,
			strLv + "   " + point_info.CITY_LV,
			DefsCol.UI,
			MgrSystem.FS_W16,
			this);

		// 投資ゲージ
		InfoWndBar iwBarInvest = new InfoWndBar(
			ID_BAR_INVEST,
			BAR_WIDTH,
			BAR_HEIGHT,
			0,
			point_info.INVESTMENT,
			point_info.CITY_LV * m_nExpUnit,
			this);

		// アロケーション
		m_Sizer = new WndSizer();

		m_Sizer.BeginHorizontal();//────────────────
			// マージンL
			m_Sizer.InsertHBlank(35);
			m_Sizer.BeginVertical();//────────────────

				// マージンT
				m_Sizer.InsertVBlank(16);
	
				m_Sizer.BeginHorizontal();//────────
                m_Sizer.BeginVertical();//────────
					// 間
					m_Sizer.InsertVBlank(6);

					m_Sizer.BeginHorizontal();//────────
						// 都市名
						m_Sizer.Insert(WndLbl.CreateFunc, iwLblCityName);
						m_Sizer.InsertFlexHBlank(285);
						m_Sizer.Insert(WndLbl.CreateFunc, iwLblInvestLv);
					m_Sizer.EndHorizontal();//────────
					m_Sizer.EndVertical();//────────

				m_Sizer.EndHorizontal();//────────

				// 間
				m_Sizer.InsertVBlank(6);

				m_Sizer.BeginHorizontal();//────────
					m_Sizer.InsertFlexHBlank(285);
					// 投資ゲージ
					m_Sizer.Insert(WndBar.CreateFunc, iwBarInvest);
				m_Sizer.EndHorizontal();//────────
				
			
			m_Sizer.EndVertical();//────────────────
		m_Sizer.EndHorizontal();//────────────────

		m_Sizer.Create();

		// フィーバー表示
		string strFever = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_COMEVENT_VGAGE);
		// The fever label is created directly at fixed coordinates rather than through the sizer.
		InfoWndLbl iwLblFever = new InfoWndLbl(strFever, DefsCol.UI, SIZE_FLAG, 90, MgrSystem.FS_W16, this);
		WndLbl.CreateFunc(iwLblFever);

		// フィーバーゲージ
		SetFeverCounter();

		if (MgrGVPlayer.EVENT_LIST.IsTradeEventEffect())
		{
			// キラーカード
			S_FIX_EVENT_KILLERCARD eventKiller = MgrGVFix.FindDataEventKillerCard(MgrGVPlayer.EVENT_LIST.CURRENT_ID);
			// Each city type owns three consecutive slots in KILLER_CARDS, and the first one of
			// the block is used. Example: TYPE 2 gives index 3.
			int killerID = (pbFix.TYPE - 1) * 3;
			int cardID = eventKiller.KILLER_CARDS[killerID];
			S_FIX_CARD cardFix = MgrGVFix.FindDataCard(cardID);

			//pos
			int width = 65;
			int height = 65;

			GVWPFFace paramFlagShip = new GVWPFFace(cardFix.IMAGE_ID, cardFix.RANK);
		
			GVWndFFace.CreateFunc(new InfoWnd(MgrWnd.GetNewWindowID(), SIZE_FLAG, 118, width, height, this)
			{
				PARAM = paramFlagShip,
			});

			// 特別提督が及ぼす影響
			string strTargetInv = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_COMEVENT_INVEST_SP_OFFICER_TITLE) + "\n"
							+ MgrGVFix.GetMes(E_SYS_MES.Event_MSG_COMEVENT_INVEST_SP_OFFICER);
			GVWndTextArea.CreateFunc(new InfoWndLbl(strTargetInv, DefsCol.UI, 104, 122, MgrSystem.FS_W16, this)
			{
				PARAM = new GVWPTextArea(20, -20),
			});

			// 表彰実績Lv名称
			MgrWnd.CreateLbl(new InfoWndLbl(cardFix.GetName(), DefsCol.UI, SIZE_FLAG, 190, MgrSystem.FS_W16, this));

			//中将以上はLv表記に
			string strRank = string.Empty;
			// Ranks 7 and 4 each get a rank label; any other rank leaves the label text empty.
			if (cardFix.RANK == 7)
			{
				strRank = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_COMEVENT_SP_OFFICER_SR);
			}
			if (cardFix.RANK == 4)
			{
				strRank = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_COMEVENT_SP_OFFICER_R);
			}
			MgrWnd.CreateLbl(new InfoWndLbl(strRank, DefsCol.UI, SIZE_FLAG, 210, MgrSystem.FS_W16, this));
		}
		else
		{
			// 軍事投資イベント文言
			if (MgrGVPlayer.EVENT_LIST.CURRENT_TYPE == E_EVENT_TYPE.BTL_INVEST)
			{
				// Without the trade-event effect, a text line appears only for the BTL_INVEST
				// event type.
				string mes = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTL_COM_EVENT_INFO_01);
				MgrWnd.CreateLbl(new InfoWndLbl(mes, DefsCol.UI, SIZE_FLAG, 160, MgrSystem.FS_W16, this));
			}
		}
	}
	
	
	
	/// <summary>
	/// Creates the bottom buttons at a fixed row. On the entry screen during a trade event, the
	/// invest button sits right with two extend buttons left; otherwise it is centered. On the
	/// result screen the single centered button shows the confirm text instead.
	/// </summary>
	protected void MakeButton()
	{
		// 投資ボタン（素の状態）
		int cmdInvestX_ORI = 149;
		int cmdInvestX_SQU = 169;

		// 投資ボタン（以上）
		int cmdInvestX_WIDE = 334;
		int cmdInvestX_1 = 4;
		int cmdY = 264;

		if (m_eMode == E_MODE.ENTRANCE)
		{
			if (MgrGVPlayer.EVENT_LIST.IsTradeEvent())
			{
				// The victory-chance state picks the extend buttons' captions: the fever-time
				// texts while it is active, the item-use texts otherwise.
				m_bVictoryChance = MgrGVPlayer.STATUS.IsVictoryChance();
		
				// 投資ボタン
				GVWndComBtn gwnd = GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_CONFIRM, cmdInvestX_WIDE, cmdY, this)
				{
					PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Tradeshop_MSG_TRADE_INVEST)),
				});
				//投資可能かどうかチェック
				string strErrMes = string.Empty;
				// ConditionCheck decides whether investing is allowed; its message is discarded
				// here, and a failed check disables the invest button.
				bool bInvestBtn =  GVWndInvest.ConditionCheck(ref strErrMes);
				if ( false == bInvestBtn) gwnd.SetEnable(false);
			
				// short版
				if (m_bVictoryChance)
				{
					// 1分ボタン
					GVWndComBtn wndExtend1 = GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_EXTEND1, cmdInvestX_1, cmdY, this)
					{
						PARAM = new GVWPComBtn(
							E_SYS_BTN.GENERIC_SQU,
							MgrGVFix.GetMes(E_SYS_MES.Tradeshop_MSG_INVEST_FEVERTIME_1min))
					});

					// An extend button is enabled only when investing is allowed and
					// IsEnableExtendButton finds its item.
					bool bEnable = false;
					if (bInvestBtn)
					{
						bEnable = IsEnableExtendButton(E_EXTEND_MIN.MIN_1);
					}

					wndExtend1.SetEnable(bEnable);
					// The stored E_EXTEND_MIN is what FUNC_BTN_EXTEND receives as _param and casts
					// back, so both buttons share one handler.
					wndExtend1.SetParam(E_EXTEND_MIN.MIN_1);
					RegCommand(ID_BTN_EXTEND1, FUNC_BTN_EXTEND);

					// 5分ボタン
					GVWndComBtn wndExtend5 = GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_EXTEND5, cmdInvestX_SQU, cmdY, this)
					{
						PARAM = new GVWPComBtn(
							E_SYS_BTN.GENERIC_SQU,
							MgrGVFix.GetMes(E_SYS_MES.Tradeshop_MSG_INVEST_FEVERTIME_5min))
					});
					if (bInvestBtn)
					{
						bEnable = IsEnableExtendButton(E_EXTEND_MIN.MIN_5);
					}

					wndExtend5.SetEnable(bEnable);
					wndExtend5.SetParam(E_EXTEND_MIN.MIN_5);
					RegCommand(ID_BTN_EXTEND5, FUNC_BTN_EXTEND);
				}
				// long版
				else
				{		
					// 1分ボタン
					GVWndComBtn wndExtend1 = GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_EXTEND1, cmdInvestX_1, cmdY, this)
					{
						PARAM = new GVWPComBtn(
							E_SYS_BTN.GENERIC_SQU,
							MgrGVFix.GetMes(E_SYS_MES.Event_MSG_COMEVENT_USEITEM_Button1))
					});
					
					bool bEnable = false;
					if (bInvestBtn)
					{
						bEnable = IsEnableExtendButton(E_EXTEND_MIN.MIN_1);
					}
					
					wndExtend1.SetEnable(bEnable);
					wndExtend1.SetParam(E_EXTEND_MIN.MIN_1);
					RegCommand(ID_BTN_EXTEND1, FUNC_BTN_EXTEND);

					// 5分ボタン
					GVWndComBtn wndExtend5 = GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_EXTEND5, cmdInvestX_SQU, cmdY, this)
					{
						PARAM = new GVWPComBtn(
							E_SYS_BTN.GENERIC_SQU,
							MgrGVFix.GetMes(E_SYS_MES.Event_MSG_COMEVENT_USEITEM_Button2))
					});
					
					if (bInvestBtn)
					{
						bEnable = IsEnableExtendButton(E_EXTEND_MIN.MIN_5);
					}
					
					wndExtend5.SetEnable(bEnable);
					wndExtend5.SetParam(E_EXTEND_MIN.MIN_5);
					RegCommand(ID_BTN_EXTEND5, FUNC_BTN_EXTEND);
				}

			}
			else
			{
				// 投資ボタン
				GVWndComBtn gwndInvest = GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_CONFIRM, cmdInvestX_ORI, cmdY, this)
				{
					PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Tradeshop_MSG_TRADE_INVEST)),
				});
				
				// The tutorial arrow is attached only on the two points named below, while the
				// invest tutorial is running.
				if (TBL_TUTORIAL.IsInvestTutorial())
				{
					//アルテア港とバイカル港
					if ((MgrGVPlayer.FLEET.POINT_ID == 49) || (MgrGVPlayer.FLEET.POINT_ID == 50))
					{
						TBL_TUTORIAL.SetArrow(gwndInvest);
					}
				}

				//投資可能かどうかチェック
				string strErrMes = string.Empty;
				bool bInvestBtn =  GVWndInvest.ConditionCheck(ref strErrMes);
				if ( false == bInvestBtn) gwndInvest.SetEnable(false);
			
			}
			
			
		}
		else
		{
			// In RESULT mode the button reuses ID_BTN_CONFIRM, so FUNC_BTN_CONFIRM handles it and
			// can either skip the animation or pass the command up.
			GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_CONFIRM, cmdInvestX_ORI, cmdY, this)
			{
				PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_CONFIRM)),
			});
		}
	}


	/**
	 *	@brief	ボタンが操作可能かどうかを判断する
	 *	@param	[in]	E_EXTEND_MIN
	 *	@retval	true　操作可能
	 *	@retval	false　操作不可能
	 */
	protected bool IsEnableExtendButton(E_EXTEND_MIN _min)
	{
		// Any value other than the two cases falls through to true.
		switch (_min)
		{
			case E_EXTEND_MIN.MIN_1:
			{
				// The one-minute option needs cached trade market data, and either item 55 in
				// stock or event-limited items. Example: 0 of item 55 with 2 limited items still
				// returns true.
				S_RECV_TRADE_MARKET_DATA data = MgrGVRecv.GetTradeMarket();
				if (null == data)
					return false;

				S_INFO_ITEM infoItem = MgrGVPlayer.ITEM_LIST.GetItemFromID(55);
				if (null == infoItem || 0 == infoItem.NUM)
				{
					// イベント加算分の所持数があれば、選択可能にする
					if (0 == MgrGVPlayer.EVENT_LIST.GetCurrentEvent().LIMITED_ITEM_NUM)
						return false;
				}
			}
			break;

			case E_EXTEND_MIN.MIN_5:
			{
				// The five-minute option depends only on item 54, and is false when it is absent
				// or its count is 0.
				S_INFO_ITEM infoItem = MgrGVPlayer.ITEM_LIST.GetItemFromID(54);
				if (null == infoItem)
					return false;

				if (0 == infoItem.NUM)
					return false;
			}
			break;
		}


		return true;
	}


	/**
	 *	@brief	報酬分配受取
	 */
	protected void MakeEventRewardWnd()
	{
		// Opens the reward window as a modal with FUNC_CHAT_CB as its callback, which calls
		// ProcessAnimationSequence for the next queued entry.
		int iconID = 166;
		int titleID = 76;
		int width = GVWndEventRewardGet.CalcWidth();
		int height = GVWndEventRewardGet.CalcHeight();
		
		MgrWnd.CreateModal<GVWndEventRewardGet>(new InfoWnd(MgrWnd.GetNewWindowID(), 0, 0, width, height, this)
		{
			PARAM_SUBUI = new WndParamSubUI(iconID, titleID, width, height, null, true),
		}, FUNC_CHAT_CB, false);
	}

	
	/**
	 *	@brief	投資演出の1フレームあたりの増加量を返す
	 */
	protected int CalculateStepSize(int oldLv, int oldInvest, int newLv, int newInvest)
	{
		// Total points to animate: the difference in stored investment plus the full capacity
		// (level * m_nExpUnit) of each level passed. The result is spread over 60 frames per level
		// gained, and the step is never below 1.
		int result = (newInvest - oldInvest);
		
		// レベルアップ分を加算する
		for (int i = oldLv; i < newLv; i++)
		{
			// Example with unit 100: from level 2 at 50 to level 3 at 30 gives (30 - 50) + 2 * 100
			// = 180, and 180 / 60 = 3 per frame. That is 50 frames to fill level 2 at 200 and 10
			// more to reach 30.
			result += (i * m_nExpUnit);
		}

		// スピードは、演出60秒で割る
		int multi = Mathf.Max(1, newLv - oldLv);
		// The Mathf.Max(…, 1) keeps every step positive, so a small gain or integer truncation to
		// 0 cannot stall Update's loop.
		return Mathf.Max(result / (60 * multi), 1);
	}

	
	/**
	 *	@brief	演出の順番
	 */
	protected void ProcessAnimationSequence()
	{
		// すでに存在していたら削除する
		MgrWnd.FindDestroy(ID_WND_PRODUCT);

		// サブウィンドが生成できないとき
		if (MgrWnd.Inst.NEED_REFRESH_SUBUI)
		{
			// Unity's Invoke calls by method name, retrying after 0.2 seconds; renaming the method
			// would break the retry.
			Invoke("ProcessAnimationSequence", .2f);
			return;
		}

		// Shows only one entry per call; with an empty queue nothing happens. The shown entry is
		// removed after the switch, and List.Remove drops only its first occurrence, so duplicate
		// rewards come out one per call.
		if (m_arAnimation.Count > 0)
		{
			// Sorting puts the lowest enum value first, so the order of declaration in
			// E_ANIMATION_SEQUENCE, not the order of queueing, decides what is shown.
			m_arAnimation.Sort();

			// prioriyt順に実行
			E_ANIMATION_SEQUENCE eNext = m_arAnimation[0];

			Debug.Log(eNext);
			// Each case opens something whose callback (FUNC_CHAT_CB, FUNC_ANIM_CB through
			// ID_WND_PRODUCT, or the chat callback) re-enters this method, forming the chain.
			switch (eNext)
			{
				// 親密度が変化しないとき
				case E_ANIMATION_SEQUENCE.NO_INTIMACY_CHANGE:
				{
					S_FIX_POINT pointFix = MgrGVFix.FindDataPoint(MgrGVPlayer.FLEET.POINT_ID);
					S_FIX_POINT_BASE pbFix = MgrGVFix.FindDataPointBase(pointFix.POINT_BASE_ID);
					int nationID = pbFix.NATION_ID;

					// ID=0は親密度変化なし
					if (nationID == 0)
					{
						// For nation ID 0 no popup is shown, and the entry is simply removed after
						// the switch.
						break;
					}

					S_FIX_NATION nationFix = MgrGVFix.FindDataNation(nationID);
					string mesChar = MgrGVFix.GetMes(E_SYS_MES.Shop_MSG_INVEST_CITY_NOT_CHANGE, nationFix.NAME);
					GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, mesChar),FUNC_CHAT_CB, FUNC_CHAT_CB, false, true);

					break;
				}
				// レベルアップ演出
				case E_ANIMATION_SEQUENCE.PRODUCT_LV_UP:
					// Emitted under ID_WND_PRODUCT, which the method destroys at its start before
					// showing the next entry.
					GVProductLevelUp.Emit(ID_WND_PRODUCT, this);
					break;

				// 航路開発目標
				case E_ANIMATION_SEQUENCE.PRODUCT_CHART_MISSION:
				{
					S_FIX_POINT point = MgrGVFix.FindDataPoint(MgrGVPlayer.FLEET.POINT_ID);
					int chartID = MgrGVFix.GetArrayChart().FindChartIDByID(point.SEAMAP_ID, point.IDENTIFY);
					GVProductChartMission.Emit(ID_WND_PRODUCT, this, chartID);
					break;
				}

				// 航路開発目標達成ポップアップ
				case E_ANIMATION_SEQUENCE.POPUP_CHART_MISSION:
				{
					S_FIX_POINT point = MgrGVFix.FindDataPoint(MgrGVPlayer.FLEET.POINT_ID);
					S_RECV_INVEST_DATA data = MgrGVRecv.GetData(E_PROTO.INVEST) as S_RECV_INVEST_DATA;

					string strPopup = string.Empty;

					int chartID = MgrGVFix.GetArrayChart().FindChartIDByID(point.SEAMAP_ID, point.IDENTIFY);
					S_FIX_CHART fixChart = MgrGVFix.FindDataChart(chartID);
					S_FIX_SEA sea = MgrGVFix.FindDataSea(point.SEAMAP_ID);
					
					// 開始
					if (data.CHART_MISSION == 1)
					{
						// CHART_MISSION 1 builds a start message and 2 a clear message; any other
						// value leaves strPopup empty, and no popup is created.
						strPopup = string.Format(MgrGVFix.GetMes(E_SYS_MES.General_MSG_PORTRANO_MISSION_START), sea.NAME + point.IDENTIFY);
					}
					// クリア
					else if (data.CHART_MISSION == 2)
					{
						// oldfame reconstructs the experience before the chart reward, matching
						// the amount held back in OnCreate, so the exp display shows that reward
						// separately.
						int newfame = data.FAME_GAIN;
						int oldfame = newfame - fixChart.REWARD_FAME;

						GVWndExp.Notify(
							m_nPlayerLvBefore,
							fixChart.REWARD_FAME,
							oldfame);

						strPopup = string.Format(
							MgrGVFix.GetMes(E_SYS_MES.General_MSG_PORTRANO_MISSION_CLEAR),
							sea.NAME + point.IDENTIFY,
							fixChart.REWARD_FAME.ToString(),
							fixChart.REWARD_JEWEL.ToString());
					}

					if (strPopup != string.Empty)
					{
						GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strPopup),FUNC_CHAT_CB, FUNC_CHAT_CB, false, true);
					}

					break;
				}

				// 特産品が開放された
				case E_ANIMATION_SEQUENCE.CHAT_SPECIALTY1_APPEAR:
				{
					S_FIX_POINT point = MgrGVFix.FindDataPoint(MgrGVPlayer.FLEET.POINT_ID);
					// Specialty slot 1 is announced alongside the slot 0 goods, while slot 2 below
					// is announced alone.
					S_FIX_TRADE_GOODS tradeFix = MgrGVFix.FindDataTradeGoods(point.SPECIALITY_ID[0]);
					S_FIX_TRADE_GOODS tradeNewFix = MgrGVFix.FindDataTradeGoods(point.SPECIALITY_ID[1]);

					string strChat = MgrGVFix.GetMes(E_SYS_MES.Shop_MSG_INVEST_BETTER_TRADEGOODS, tradeFix.NAME, tradeNewFix.NAME);
					List<string> arChat = new List<string>();
					arChat.Add(strChat);
					
					MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.FREE_TALK, 0, m_nNPCID, 0, arChat);

					break;
				}

				// 特産品が開放された
				case E_ANIMATION_SEQUENCE.CHAT_SPECIALTY2_APPEAR:
				{
                    S_FIX_POINT point = MgrGVFix.FindDataPoint(MgrGVPlayer.FLEET.POINT_ID);
					S_FIX_TRADE_GOODS tradeFix = MgrGVFix.FindDataTradeGoods(point.SPECIALITY_ID[2]);

					string strChat = MgrGVFix.GetMes(E_SYS_MES.Shop_MSG_INVEST_NEW_TRADEGOODS, tradeFix.NAME);
					List<string> arChat = new List<string>();
					arChat.Add(strChat);
					
					MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.FREE_TALK, 0, m_nNPCID, 0, arChat);

					break;
				}

				// 親密国が変更
				case E_ANIMATION_SEQUENCE.CHAT_ALLIANCE_CHANGE:
				{
					S_FIX_POINT pointFix = MgrGVFix.FindDataPoint(MgrGVPlayer.FLEET.POINT_ID);
					S_FIX_POINT_BASE pbFix = MgrGVFix.FindDataPointBase(pointFix.POINT_BASE_ID);
					
					S_RECV_INVEST_DATA data = MgrGVRecv.GetData(E_PROTO.INVEST) as S_RECV_INVEST_DATA;

					// The new alliance nation comes from the cached response, because the stored
					// city data was already replaced in OnCreate.
					S_FIX_NATION nationFix = MgrGVFix.FindDataNation(data.POINT_BASE_ALLIANCE_PORT);
					
					string strChat = MgrGVFix.GetMes(E_SYS_MES.Shop_MSG_INVEST_ALLY_CHANGE, pbFix.NAME, nationFix.NAME);
					List<string> arChat = new List<string>();
					arChat.Add(strChat);

					MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.FREE_TALK, 0, m_nNPCID, 0, arChat);

					// The header flag is destroyed and rebuilt at fixed coordinates with the new
					// nation's icon, then given a scale pulse.
					MgrWnd.FindDestroy(ID_ICON_FLAG);
					IWIconSpr iwFlag = new IWIconSpr(
						ID_ICON_FLAG,
						S_FIX_NATION.GetIconID(data.POINT_BASE_ALLIANCE_PORT),
						35,
						16,
						26,
						27,
						this);
					WndBase wnd = WndSprite.CreateFunc(iwFlag);
					wnd.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN, new Vector2(2f, 2f), .5f);

					break;
				}

				// クエストクリアチャット
				case E_ANIMATION_SEQUENCE.CHAT_QUEST_COMPLETE:
				
					// Uses the clear ID stored in OnCreate through SetClearQuestID.
					MgrGVChat.Inst.CallQuestClearChat();

					break;

				// イベント
				case E_ANIMATION_SEQUENCE.EVENT_REWARD:

					MakeEventRewardWnd();
					// The index is advanced after the window opens, so each queued reward entry
					// shows the next reward.
					MgrGVPlayer.EVENT_REWARD.SetNextIndex();

					break;

				// 航路開放演出
				case E_ANIMATION_SEQUENCE.CHART_UNLOCK:
				{
					int width = GVProductChartGet.CalcWidth();
					int height = GVProductChartGet.CalcHeight();
					
					// Created under ID_WND_PRODUCT, so the method's FindDestroy removes it on the
					// next pass.
					MgrWnd.CreateSubUI<GVProductChartGet>(new InfoWnd(ID_WND_PRODUCT, 0, 0, width, height, this)
					{
						PARAM_SUBUI = new WndParamSubUIC(0, 0, width, height),
					}, 75);
					break;
				}
				// アストラルパワー獲得
				case E_ANIMATION_SEQUENCE.EVENT_ASTRAL_PT:
				{
					// Fills the message with the gain and total saved from the response in
					// OnCreate.
					string strChat = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_ASTRAL_REWARD, m_nAstralPt_Gain, m_nAstralPt_Total);
					
					WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strChat);
					GVWndYesNo.Create(param, FUNC_CHAT_CB, FUNC_CHAT_CB, false, true);
					break;
				}
				case E_ANIMATION_SEQUENCE.INVEST_EVENT_CHART_UNLOCK_TALK:
				{
					S_RECV_INVEST_DATA data = MgrGVRecv.GetData(E_PROTO.INVEST) as S_RECV_INVEST_DATA;
					List<string> arChat = new List<string>();

					//　航路開放トーク
					int eventid = MgrGVPlayer.EVENT_LIST.CURRENT_ID;
					S_FIX_ARRAY_EVENT_MAP_OPEN fix = MgrGVFix.GetArrayEventMapOpen();
					if (fix != null)
					{
						arChat.Add(fix.GetMsg(eventid, (byte)Util.IDtoIDX(data.CHART_MISSION)));
					}

					// Speaker used when the event has no exp data entry; otherwise the event's
					// NPC_ID replaces it.
					int npcID = 2014;
					S_FIX_EVENT_EXP fixEventExp = MgrGVFix.FindDataEventExp(eventid);
					if (fixEventExp != null)
					{
						npcID = fixEventExp.NPC_ID;
					}

					MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.FREE_TALK, 0, npcID, 0, arChat);
					break;
				}
			}

			// 演出リストから削除
			m_arAnimation.Remove(eNext);
		}
	}

	
	//============================================================
	// コールバック
	//============================================================
	protected bool FUNC_ANIM_CB(int _type, object _param)
	{
		// Registered for ID_WND_PRODUCT in OnCreate, so any command from an emitted product window
		// shows the next queued entry.
		ProcessAnimationSequence();

		return true;
	}


	//============================================================
	// コールバック
	//============================================================
	protected void FUNC_CHAT_CB(object _param)
	{
		// Shared close callback for popups, chats and reward windows opened by the sequence.
		ProcessAnimationSequence();
	}

	/// <summary>
	/// Handles only COMMAND-type events and returns false for others.
	/// </summary>
	private bool FUNC_BTN_CONFIRM(int _type, object _param)
	{
		// On the result screen before the sequence has started, a press skips the gauge animation.
		// In every other case the press is posted to this window's parent under this window's ID.
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// チャット演出中ボタンを押したとき
			if (!m_bAnimCall && m_eMode == E_MODE.RESULT)
			{
				// The gauge and level label are set straight to their final state, instead of
				// waiting for Update to reach it.
				WndBar barInvest = MgrWnd.Find(ID_BAR_INVEST) as WndBar;

				// アニメ中
				if (m_nTargetLv > m_nCurrentLv)
				{
					// 40以下
					if (40 > m_nCurrentLv)
					{
						// The gauge is given the target level's capacity and reset, and the growth
						// bar is set to the final amount; at level 40 or above it is shown empty
						// instead.
						barInvest.SetMaxValue(m_nTargetLv * m_nExpUnit);
						barInvest.SetValue(0);
						barInvest.SetGrowthBar(m_nTargetInvest);
					}
					// 40以上
					else
					{
						barInvest.SetMaxValue(0);
						barInvest.SetValue(0);
						barInvest.DelAddBar();
					}
				}
				
				// すぐに変更
				m_nCurrentInvest = m_nTargetInvest;
				// Setting current equal to target ends Update's gauge branch, and setting
				// m_bAnimCall below keeps Update from starting the sequence again.
				m_nCurrentLv = m_nTargetLv;
				WndLbl wndLv = MgrWnd.Find(ID_LBL_LV) as WndLbl;
				wndLv.SetText(MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_MUNICIPAL_LEVEL) + "   " + m_nCurrentLv.ToString());

				ProcessAnimationSequence();
				m_bAnimCall = true;
			}
			else
			{
				// Covers the entry screen's invest button and the result screen's button once the
				// sequence is running.
				PostCommand(ID, (int)_type, _param);
			}
			return (true);
		}

		return (false);
	}

	
	/**
	 *	@brief	通常投資を＋１分、＋５分する
	 *	@note		同時にアイテムを減算する
	 */
	protected bool FUNC_BTN_EXTEND(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// A fever counter of exactly 99 blocks item use and shows a notice instead.
			if (MgrGVPlayer.EVENT_LIST.GetCurrentEvent().V_COUNTER == 99)
			{
				GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, MgrGVFix.GetMes(E_SYS_MES.Event_MSG_COMEVENT_USEITEM_NG)), CB_CONFIRM_CLOSE, null, false, true);
				return true;
			}

			// イベントが起動しているとき
			if (MgrGVPlayer.EVENT_LIST.IsActive())
			{
				E_EVENT_BONUS_CONDITION ePlusFlt = MgrGVPlayer.EVENT_LIST.GetCurrentEvent().RESTRICTION;
				// A positive restriction that the current fleet does not meet shows a notice and
				// stops before any item is chosen.
				if (ePlusFlt > 0 && MgrGVPlayer.FLEET.ChkCurFleetRestriction(ePlusFlt) == false)
				{
					WndParamYesNo param;
					param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES,MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_CONDITION_NOT_LEAVING02));
					GVWndYesNo.Create(param,FUNC_CONFIRM_CALLBACK,null, false, true);
					return true;
				}
			}
			
			string strName = string.Empty;

			S_FIX_ITEM infoFix = null;
			S_INFO_ITEM infoMy = null;
			int itemCount = 0;
			int timeMin = 0;

			switch ((E_EXTEND_MIN)_param)
			{
				case E_EXTEND_MIN.MIN_1:
				{
					// The one-minute option shows the event-limited item count and name when that
					// count is non-zero; otherwise it shows the player's stock of item 55.
					timeMin = 1;
					m_nUseItemID = 55;

					//イベント中なら名称と所持数が変更
					S_INFO_EVENT eventInfo = MgrGVPlayer.EVENT_LIST.GetCurrentEvent();
					if (eventInfo != null && eventInfo.LIMITED_ITEM_NUM != 0)
					{
						itemCount = eventInfo.LIMITED_ITEM_NUM;
						strName = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_COMEVENT_LIMITED_HOURGLASS_NAME);
					}
					else
					{
						infoMy = MgrGVPlayer.ITEM_LIST.GetItemFromID(m_nUseItemID);
						if (infoMy != null)
						{
							itemCount = infoMy.NUM;
						}
					}


				}
				break;

				case E_EXTEND_MIN.MIN_5:
				{
					timeMin = 5;
					// The five-minute option always counts item 54 from the player's stock; a
					// missing item leaves the count at 0.
					m_nUseItemID = 54;
					infoMy = MgrGVPlayer.ITEM_LIST.GetItemFromID(m_nUseItemID);
					if (infoMy != null)
					{
						itemCount = infoMy.NUM;
					}
				}
				break;
			}

			infoFix = MgrGVFix.FindDataItem(m_nUseItemID);
			// The fixed item name is used only when no event-limited name was set above.
			if (infoFix != null && strName == string.Empty)
			{
				strName = infoFix.NAME;
			}

			// 「素1分」「素5分」で分岐
			string strMsg = string.Empty;
			// Re-read at press time rather than trusting the value cached by MakeButton, since the
			// state may have changed since the buttons were built.
			m_bVictoryChance = MgrGVPlayer.STATUS.IsVictoryChance();
			if (m_bVictoryChance)
			{
				strMsg =
					MgrGVFix.GetMes(
						E_SYS_MES.Tradeshop_MSG_INVEST_FEVERTIME_START,
						strName,
						timeMin,
						itemCount);
			}
			else
			{
				// 「素1分」
				if ((int)_param == (int)E_EXTEND_MIN.MIN_1)
				{
					strMsg =
						MgrGVFix.GetMes(
							E_SYS_MES.Event_MSG_COMEVENT_USELOW_ITEM_YN,
							strName,
							itemCount);
				}
				// 「素5分」
				else
				{
					strMsg =
						MgrGVFix.GetMes(
							E_SYS_MES.Event_MSG_COMEVENT_USEHIGH_ITEM_YN,
							strName,
							itemCount);
				}
			}

			// Only the yes answer has a handler: CB_CONFIRM_YES sends the request for the item in
			// m_nUseItemID.
			GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, strMsg), CB_CONFIRM_YES, null, false);
			return true;
		}

		return false;
	}

	/**
	 *	@brief	確認ウィンドウのコールバック
	 */
	protected static void FUNC_CONFIRM_CALLBACK(object _param)
	{

	}
	
	/**
	 *	@brief	ウィンドウを閉じる
	 */
	protected void CB_CONFIRM_CLOSE(object param)
	{

	}

	
	/**
	 *	@brief	アイテムを消費し投資する
	 */
	protected void CB_CONFIRM_YES(object _param)
	{
		// Uses one of the item chosen in FUNC_BTN_EXTEND; the reply is handled by
		// FUNC_CB_USE_EXTEND_ITEM_S.
		S_SEND_USE_RECOVER_VITAL_ITEM_DATA param = new S_SEND_USE_RECOVER_VITAL_ITEM_DATA();

		param.ITEM_ID = m_nUseItemID;
		param.ITEM_CNT = 1;
		
		// The callback is registered before sending, so the reply cannot arrive without a handler.
		MgrGVProtcol.RegCallBack(E_PROTO.USE_RECOVER_VITAL_ITEM, FUNC_CB_USE_EXTEND_ITEM_S);
		MgrGVProtcol.Send(E_PROTO.USE_RECOVER_VITAL_ITEM, param);
	}

	protected bool FUNC_CB_USE_EXTEND_ITEM_S(E_PROTO _proto, object _param)
	{
		S_RECV_USE_RECOVER_VITAL_ITEM_DATA data = _param as S_RECV_USE_RECOVER_VITAL_ITEM_DATA;

		// The item list is cleared and rebuilt from the reply's arrays.
		MgrGVPlayer.ITEM_LIST.Clear();
		MgrGVPlayer.ITEM_LIST.Init(data.ITEM_ID, data.ITEM_NUM);
		// The fever end time is parsed from the reply's string, so IsVictoryChance reflects the
		// item just used.
		MgrGVPlayer.STATUS.VICTORY_END_DATE = Util.StrToDate(data.FEVER_TIME);


		// 時の砂時計保有数を更新
		S_INFO_EVENT eventInfo = MgrGVPlayer.EVENT_LIST.GetCurrentEvent();
		// RefreshCommand runs after this update, so the rebuilt buttons use the new counts and end
		// time, and its gauge rebuild starts from the old counter.
		eventInfo.LIMITED_ITEM_NUM = data.LIMITED_ITEM_NUM;

		// ボタンを更新
		RefreshCommand();

		// フィーバーゲージを切り替え
		if (MgrGVPlayer.STATUS.IsVictoryChance() == false)
		{
			// Outside a victory chance, the new counter becomes both the stored value and
			// m_nTargetFever. Update then raises the gauge one point per frame from the value
			// RefreshCommand set.
			MgrGVPlayer.EVENT_LIST.GetCurrentEvent().V_COUNTER = data.FEVER_COUNTER;
			m_nTargetFever = data.FEVER_COUNTER;
		}

		return true;
	}
}
