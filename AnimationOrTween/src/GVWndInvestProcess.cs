// UTF-8 BOM //
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GVWndInvestProcess : WndBase
{
	/// <summary>
	/// SendDrawRequest writes this value into the request's COMMAND field. SendEndRequest writes
	/// the number of drawn cards into that field instead.
	/// </summary>
	private const int COMMAND_DRAW = 1;
	private const int COMMAND_END = 2;

	/// <summary>
	/// GenerateCard picks one of these forecast codes and maps it to a face image id in its switch.
	/// The value 0 means no forecast and keeps the default image.
	/// </summary>
	private const int FORECAST_BIG = 1;
	private const int FORECAST_SMALL = 2;
	private const int FORECAST_EVEN = 3;
	private const int FORECAST_ODD = 4;

	private const int PLUS_CARD_X = 30;			// 時計回り
	/// <summary>
	/// Besides marking direction, its value 10 is the base that ProcessDrawCardAfter uses to split
	/// the card sum into a tens digit and a ones digit.
	/// </summary>
	private const int MINUS_CARD_X = 10;		// 左回り
	/// <summary>
	/// Each drawn card is placed CARD_WIDTH - DUPLICATE_CARD_X = 47 pixels right of the previous
	/// one, so neighbouring 64-pixel cards overlap by 17 pixels.
	/// </summary>
	private const int DUPLICATE_CARD_X = 17;	// 重なり

	/// <summary>
	/// CB_INVEST_S sets this when the server answers the end request. DispNextEmit, ShowEventFever
	/// and ShowResult read it, so it holds nothing before that reply.
	/// </summary>
	private S_RECV_INVEST_DATA m_rInvestResult;	// 投資結果データ

	// WndId
	private int[] ID_WND_DEPTS = new int[3];
	/// <summary>
	/// Window ids for the 15 cards, in the same order as m_arCardsValue. Cards 0 to 2 are dealt
	/// onto the three departments, and cards from 3 upward are drawn in order.
	/// </summary>
	private int[] ID_WND_CARDS = new int[15];
	/// <summary>
	/// ShowResult hands these ids out in sequence through indexCount. With every optional row
	/// present it uses at most 15 of the 19.
	/// </summary>
	private int[] ID_WND_RESULT_SPRITES = new int[19];
	private int ID_WND_DECK_CARD = MgrWnd.GetNewWindowID();		//#1130
	private int ID_WND_REJECT_CHAT = MgrWnd.GetNewWindowID();       // 代理店却下通知 //#2065
	private int ID_WND_RATING_ICON = MgrWnd.GetNewWindowID();	//#2242

	// BtnID
	private int[] ID_BTN_DEPT_OVERLAY = new int[3];
	private int ID_BTN_CONFIRM = MgrWnd.GetNewWindowID();		// 確定
	private int ID_BTN_DRAW_CARD = MgrWnd.GetNewWindowID();		// カードを引く
	private int ID_BTN_NEXT = MgrWnd.GetNewWindowID();          // 获取

	// LabelID
	private int ID_LBL_HINT = MgrWnd.GetNewWindowID();
	private int ID_LBL_HINT2 = MgrWnd.GetNewWindowID();		// 追加カード代金
	private int ID_LBL_RULE = MgrWnd.GetNewWindowID();
	private int ID_LBL_MONEY = MgrWnd.GetNewWindowID();
	private int ID_LBL_EVENT_ENHANCE = MgrWnd.GetNewWindowID();

	// In Game Value
	private int[] m_arCardsValue = new int[15];			// カードの数字
	private int[] m_arCardsForecast = new int[15];		// カードの予想
	/// <summary>
	/// Stays -1 until a department overlay is clicked. It indexes DEPT_X and m_arCardsValue, so
	/// drawing, the rating icon and the end request all depend on a selection having been made
	/// first.
	/// </summary>
	private int m_nSelectedDept = -1;					// 選択したフィールド
	/// <summary>
	/// Starts at 3 because cards 0 to 2 are the department cards. ProcessDrawCardAfter increments
	/// it after each draw, so it always names the next card in the pile.
	/// </summary>
	private int m_nCurrentCardIndex = 3;				// ディールしたカードの枚数

	// カードシャッフル時の表示位置
	private int ID_SPR_SUMLABEL_1 = MgrWnd.GetNewWindowID();
	private int ID_SPR_SUMLABEL_2 = MgrWnd.GetNewWindowID();

	// 星産み演出用
	private int ID_WND_PRODUCT_SKILL = MgrWnd.GetNewWindowID();
	private int ID_WND_PRODUCT = MgrWnd.GetNewWindowID();

	// コンストラクト
	public GVWndInvestProcess() : base() { }

	#region 定数
	// 配置
	private int[] DEPT_X = new int[]{110, 254, 398};		// 部署のX座標
	private int[] DEPT_IMAGE_ID = new int[]{171, 172, 173};	// 部署画像ID
	private int DEPT_Y = 80;								// 部署のY座標
	private int DEPT_WIDTH = 96;							// 部署の幅
	private int DEPT_HEIGHT = 152;							// 部署の高さ

	private int CARD_WIDTH = 64;							// カード幅
	/// <summary>
	/// Every card window is created at this pile position and reaches its department or row only
	/// through queued MOVE_TO steps.
	/// </summary>
	private int CARD_PILE_X = 70 + 643;						// カードの山のX座標
	private int CARD_PILE_Y = 124;							// カードの山のY座標

	private int X_CONFIRM_BTN = 71 + 678;	// ボタン位置
	private int Y_CONFIRM_BTN = 231;
	private int X_DRAW_BTN = 634;
	private int Y_DRAW_BTN = 231;
	private int W_BTN = 115;		// サイズ
	private int H_BTN = 48;

	private int X_NEXT_BTN = 671;
	private int Y_NEXT_BTN = 363;
	private int NEXT_BTN_W = 165;
	private int NEXT_BTN_H = 48;
    private int LBL_ENHANCE_X = 850;
    private int LBL_ENHANCE_Y = 37;
	/// <summary>
	/// Result rows are created at x=1000 and slid left by (target - 1000). Labels end with their
	/// left edge at 531, and values end right-aligned at 810 by also subtracting each label's
	/// width.
	/// </summary>
	private int X_RESULT_LABEL = 531;	// リザルトラベルのX座標
	private int XR_RESULT_NUM = 810;	// リザルト値リザルトのX座標

	/// <summary>
	/// Y positions of the result rows. When a ship bonus row is added, the total row and the ratio
	/// image are pushed down by TOTAL_POINT_Y - BONUS_POINT_Y = 32.
	/// </summary>
	private int INVEST_SUM_Y = 69;	// 端数設定値
	private int BASE_POINT_Y = 101;	// リザルトのY座標
	private int BONUS_POINT_Y = 133;
	private int TOTAL_POINT_Y = 165;
	private int PERCENTAGE_Y = 212;
	private int PERCENTAGE_X = 563;

	private int EVENT_TOTAL_POINT_Y = 285;

	private int MONEY_SPENT_X = 624;			// 消費した貨幣のX座標
	private int MONEY_SPENT_Y = 81;				// 消費した貨幣のY座標

	private int Y_DEPT_CARD = 124;	// 部署上のカードのY座標
	private int Y_DRAWN_CARD = 238;	// 引いたカードのY座標

    // #1483, #1484
    //  get text_sum color
    UnityEngine.Color m_rSum = new UnityEngine.Color(0.333333343f, 0.874509811f, 0.780392158f, 1);
	#endregion

	#region 状態

	// 投資フェーズ
	public enum E_STAGE
	{
		/// <summary>
		/// The code compares stages with &lt; and &gt;, so this declaration order is part of the
		/// logic. Flow: START, FIRST_DRAW on department pick, CONTINUE_DRAW on the first draw
		/// press, END_DRAW on confirm or a sum of 9 or more, then RESULT in ShowResult.
		/// </summary>
		START,
		FIRST_DRAW,
		CONTINUE_DRAW,
		END_DRAW,
		RESULT
	}

	// 投資ステートマシン
	public enum E_INVEST_STATE
	{
		/// <summary>
		/// UpdateGuideMsg uses this only to choose the footer text. INVALID falls through the
		/// switch and shows an empty string.
		/// </summary>
		INVALID,
		SELECT_FIELD,
		DRAW_CARD,
		SELECT_BEHAVIOR
	}

	// チート状態(将官技能と投資という投資持ちで分けられている。)
	public enum E_CHEAT
	{
		/// <summary>
		/// OnCreate sets this from the fever type and then from the skill effect kind, so a skill
		/// overrides the fever setting. GenerateCard uses BIG_SMALL and EVEN_ODD to pick forecast
		/// images, and REVEAL keeps cards face up with no flip steps.
		/// </summary>
		NONE = 0,		// 発動なし
		BIG_SMALL = 1,	// 大小発動
		EVEN_ODD = 2,	// 偶数、奇数
		REVEAL = 3,		// カードすべてOpen //#1079
		THREE = 4,      // 3水準強化 //#1445
	}

	// アニメーション種別
	public enum E_ANIM_TYPE
	{
		/// <summary>
		/// What PARAM means for each step: MOVE_TO takes an absolute local target, MOVE a delta,
		/// SCALE a scale passed to the tween, and Z_SORT a Z value in x. The remaining types ignore
		/// PARAM.
		/// </summary>
		MOVE_TO,			// 指定座標へ移動
		MOVE,				// 相対移動
		SCALE,				// 拡縮
		FLIP,				// 裏返し
		SWITCH_DISPLAY,		// 表示切替
		ENABLE,				// ボタン有効化
		DISABLE,			// ボタン無効化
		PROCESS_AFTER_DRAW,	// 引いた後処理
		Z_SORT,				// Zソート
	}

	private GVWndInvestProcess.E_STAGE m_eStage;
	/// <summary>
	/// Reset to the selected department card's value on each pick; ProcessDrawCardAfter then adds
	/// every drawn card. Reaching 9 or more ends drawing automatically.
	/// </summary>
	private int m_nCardSum;		// プレイヤーのスコア
	/// <summary>
	/// Count of extra cards drawn. It sets the x slot of the next drawn card, the extra cost
	/// (m_nDrawCost per card) and the reward multiplier 1 + n/10.
	/// </summary>
	private int m_nCardDrawn;	// ドローしたカード列
	private int m_nInvestCost;	// 投資コスト
	private int m_nDrawCost;	// 追加カード代金
	private GVWndInvestProcess.E_CHEAT m_eCheat;	// チート状態の管理
	/// <summary>
	/// UpdateAnim keeps this updated. Every button handler returns early while it is true, so no
	/// input is accepted mid-sequence.
	/// </summary>
	private bool m_bInAnimation;	// アニメーション中か？

	// Animations
	private int m_nBaseZ;	// 初期引かれるカードのZ座標
	/// <summary>
	/// Steps are consumed in order by UpdateAnim, one at a time. A step's DURATION decides when the
	/// next one starts.
	/// </summary>
	Queue<S_ANIMATION_INFO> m_arAnimInfo = new Queue<S_ANIMATION_INFO>();
	/// <summary>
	/// Seconds left on the running step. It can go slightly negative, and that overshoot is taken
	/// off the next step's duration.
	/// </summary>
	private float m_fAnimCounter;

	/// <summary>
	/// CB_INVEST_S fills this in the order skill effect, result display, fever. DispNextEmit takes
	/// one entry per call.
	/// </summary>
	private Queue<E_RESULT_ACTION> m_arResultFlash = new Queue<E_RESULT_ACTION>();
	public enum E_RESULT_ACTION
	{
		SKILL_EMIT,     // 技能演出
		DISP_RESULT,    // 結果表示
		EVENT_FEVER,    // フィーバー演出
	}

	#endregion

	//! 構築
	public void Start()
	{
		base.Start();
	}

	//! 更新
	public void Update()
	{
		base.Update();

		// Advances the animation queue once per frame after the base window update.
		UpdateAnim();
	}

	// アニメーション更新
	protected void UpdateAnim()
	{
		// A positive counter means a timed step is still running, so only frame time is subtracted
		// here.
		if (m_fAnimCounter > 0)
		{
			m_bInAnimation = true;
			m_fAnimCounter -= Time.deltaTime;
			// The step just finished. Input stays blocked if the next queued step is a tween, so
			// chained moves and flips are not interrupted by clicks; any other head step clears
			// the flag.
			if (m_fAnimCounter < 0)
			{
				if (m_arAnimInfo.Count > 0)
				{
					S_ANIMATION_INFO peek = m_arAnimInfo.Peek();
					if (peek.TYPE == E_ANIM_TYPE.MOVE_TO ||
						peek.TYPE == E_ANIM_TYPE.MOVE ||		// このアニメーションは次のアニメーションを開始できる。
						peek.TYPE == E_ANIM_TYPE.FLIP ||		// このアニメーションは次のアニメーションを開始できる。
						peek.TYPE == E_ANIM_TYPE.SCALE)
					{
						// このアニメーションが終わっても、次のアニメーションは開始できる。
					}
					else
					{
						m_bInAnimation = false;
					}
				}
				else
				{
					// Queue empty after a timed step. In the RESULT stage this is the moment the
					// result rows have finished sliding in, so the next result effect is started.
					m_bInAnimation = false;
					// 結果描画
					if (m_eStage == E_STAGE.RESULT)
					{
						DispNextEmit();	// 星産みへの遷移処理もここで
					}
				}
			}
		}
		else
		{
			// No step is running, so the next one is dequeued and started. With nothing queued the
			// flag drops back to false.
			m_bInAnimation = true;
			if (m_arAnimInfo.Count > 0)
			{
				S_ANIMATION_INFO info = m_arAnimInfo.Dequeue();
				WndBase window = MgrWnd.Find(info.WND_ID);

				switch (info.TYPE)
				{
					// Z_SORT has zero duration and recurses at once, so a Z change and the move
					// queued after it start in the same frame.
					case E_ANIM_TYPE.Z_SORT:
						window.SetZ((int)info.PARAM.x);
						UpdateAnim();
						break;

					// Turns the absolute target into an offset from the window's current top-left.
					// MOVE, by contrast, passes PARAM straight through.
					case E_ANIM_TYPE.MOVE_TO:
						Vector2 position = window.GetTopLeftLocal();
						window.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, info.PARAM - position, info.DURATION, null);
						break;

					case E_ANIM_TYPE.MOVE:
						window.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, info.PARAM, info.DURATION, null);
						break;

					case E_ANIM_TYPE.FLIP:
						// A half turn about Y. Cards are created already rotated 180 degrees, so
						// one FLIP shows the face.
						window.SetTweenRot(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector3(0, 180, 0), info.DURATION, null);
						break;

					case E_ANIM_TYPE.SCALE:
						window.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN, info.PARAM, info.DURATION, null);
						break;

					case E_ANIM_TYPE.SWITCH_DISPLAY:
						if (!window.IsShow())
							window.Show();
						else
							window.Hide();
						break;

					// ENABLE and DISABLE act only on windows that are GVWndComBtn; any other
					// window is left unchanged.
					case E_ANIM_TYPE.ENABLE:
						{
							GVWndComBtn comBtn = window as GVWndComBtn;
							if (comBtn != null)
							{
								comBtn.SetEnable(true, true);
								comBtn.SetNormal();
							}
						}
						break;

					case E_ANIM_TYPE.DISABLE:
						{
							GVWndComBtn comBtn = window as GVWndComBtn;
							if (comBtn != null)
							{
								comBtn.SetEnable(false, true);
							}
						}
						break;

					// PROCESS_AFTER_DRAW's window id is ignored. The stage check means it only
					// applies a draw once the player is past FIRST_DRAW.
					case E_ANIM_TYPE.PROCESS_AFTER_DRAW:
						// 引いた後処理
						if (m_eStage > E_STAGE.FIRST_DRAW)
						{
							ProcessDrawCardAfter();
						}
						break;
				}

				// Adding the duration, rather than assigning it, folds in any negative overshoot.
				// Example: a frame leaves -0.02 and the next step is 0.5, so it runs about 0.48 s.
				// Zero-duration steps let the next step start on the following frame.
				m_fAnimCounter += info.DURATION;
			}
			else
			{
				m_bInAnimation = false;
			}
		}
	}

	// WndBase action
	public override void Rebuild()
	{
		// 部署
		for (int i = 0; i < ID_WND_DEPTS.Length; ++i)
		{
			// Destroys the department sprites, cards, result sprites, pile card, both buttons, the
			// hint label and the sum digit sprites before the base rebuild.
			MgrWnd.FindDestroy(ID_WND_DEPTS[i]);
		}
		// カード
		for (int i = 0; i < ID_WND_CARDS.Length; ++i)
		{
			MgrWnd.FindDestroy(ID_WND_CARDS[i]);
		}
		// リザルト
		for (int i = 0; i < ID_WND_RESULT_SPRITES.Length; ++i)
		{
			MgrWnd.FindDestroy(ID_WND_RESULT_SPRITES[i]);
		}
		// カード山
		MgrWnd.FindDestroy(ID_WND_DECK_CARD);
		// その他
		MgrWnd.FindDestroy(ID_BTN_CONFIRM);
		MgrWnd.FindDestroy(ID_BTN_DRAW_CARD);
		MgrWnd.FindDestroy(ID_LBL_HINT);
		MgrWnd.FindDestroy(ID_SPR_SUMLABEL_1);
		MgrWnd.FindDestroy(ID_SPR_SUMLABEL_2);
		base.Rebuild();
	}

	/// <summary>
	/// One queued animation step. Its fields are set only in the constructor and are exposed
	/// read-only.
	/// </summary>
	private struct S_ANIMATION_INFO
	{
		private int _wnd_id;
		private E_ANIM_TYPE _type;
		private Vector2 _param;
		private float _duration;
		public S_ANIMATION_INFO(int _object, E_ANIM_TYPE _type, Vector2 _param, float _duration)
		{
			this._wnd_id = _object;
			this._type = _type;
			this._param = _param;
			this._duration = _duration;
		}

		public int WND_ID { get { return _wnd_id; } }
		public E_ANIM_TYPE TYPE { get { return _type; } }
		public Vector2 PARAM { get { return _param; } }
		public float DURATION { get { return _duration; } }
	}

	public override void OnCreate()
	{
		base.OnCreate();

		for (int i = 0; i < ID_WND_DEPTS.Length; i++)
		{
			// The ids in the arrays are allocated here, not in field initialisers. The arrays hold
			// zeros until OnCreate runs.
			ID_WND_DEPTS[i] = MgrWnd.GetNewWindowID();
		}

		for (int i = 0; i < ID_WND_CARDS.Length; i++)
		{
			ID_WND_CARDS[i] = MgrWnd.GetNewWindowID();
		}

		for (int i = 0; i < ID_WND_RESULT_SPRITES.Length; i++)
		{
			ID_WND_RESULT_SPRITES[i] = MgrWnd.GetNewWindowID();
		}

		for (int i = 0; i < ID_BTN_DEPT_OVERLAY.Length; i++)
		{
			ID_BTN_DEPT_OVERLAY[i] = MgrWnd.GetNewWindowID();
		}

		// デフォルトカード値
		for (int i = 0; i < m_arCardsValue.Length; i++)
		{
			m_arCardsValue[i] = 0;
			m_arCardsForecast[i] = 174;
		}

		// 準備データ取得
		S_RECV_INVEST_READY_DATA readyData = MgrGVRecv.GetData(E_PROTO.INVEST_READY) as S_RECV_INVEST_READY_DATA;
		// Server cards fill slots from index 0. If the server sends fewer than 15, the remaining
		// slots keep value 0.
		for (int i = 0; i < readyData.CARDS.Length; i++)
		{
			m_arCardsValue[i] = readyData.CARDS[i];
		}
		// 投資額と追加カード代金
		m_nInvestCost = readyData.INVEST_COST;
		m_nDrawCost = readyData.DRAW_COST;

		#region コールバック登録処理
		// ボタン入力系
		for (int i = 0; i < ID_WND_DEPTS.Length; i++)
		{
			// Each overlay button passes its department index as the parameter (see
			// GenerateOverlayButton's SetParam), so one handler serves all three.
			RegCommand(ID_BTN_DEPT_OVERLAY[i], FUNC_WND_DEPARTMENT_SELECT);
		}
		RegCommand(ID_BTN_DRAW_CARD, FUNC_BTN_DRAW_CARD);
		RegCommand(ID_BTN_CONFIRM, FUNC_BTN_CONFIRM);
		RegCommand(ID_BTN_NEXT, FUNC_BTN_NEXT);

		// プロトコル回答系
		MgrGVProtcol.RegCallBack(E_PROTO.INVEST, CB_INVEST_S, CB_INVEST_F);

        // 将官技能
        int skill_id = readyData.SKILL_ID;

        // 投資演出スキップ状態か
        if ( readyData.FEVER_TYPE == 2 )
        {
            // Fever type 2 reveals all cards. A skill effect checked below can replace this with
            // another cheat state.
            m_eCheat = E_CHEAT.REVEAL;
        }

        // 将官スキル使用中
        if (skill_id > 0)
        {
            // ここは若干汚い
            S_FIX_SKILL skillData = MgrGVFix.FindDataSkill(skill_id);
            S_FIX_SKILL_EFFECT effectData = MgrGVFix.FindDataSkillEffect(skillData.DETAIL_ID);

            // Effect kinds 17, 18, 55 and 56 map to EVEN_ODD, BIG_SMALL, REVEAL and THREE. Any
            // other kind leaves the earlier state in place.
            if (effectData.EFFECT_KIND == 17)
            {
                // 奇数偶数判定で有利なカードを必ず一枚引く
                m_eCheat = E_CHEAT.EVEN_ODD;
            }
            else if (effectData.EFFECT_KIND == 18)
            {
                // 大小で有利なカードを必ず一枚引く
                m_eCheat = E_CHEAT.BIG_SMALL;
            }
            else if (effectData.EFFECT_KIND == 55)
            {
                // すべてのカードを明示
                m_eCheat = E_CHEAT.REVEAL;
            }
            else if (effectData.EFFECT_KIND == 56)
            {
                // 3水準ブースト
                m_eCheat = E_CHEAT.THREE;
            }
            // 星産み演出(選択前)【技能演出】
            {
                // 将官技能演出クラス
                MgrWnd.LockAdd();
                // With a skill active, the main scene is not built yet. The window is locked while
                // the skill effect plays, and FUNC_PRODUCT_SKILL unlocks it, removes the effect
                // and calls StartUpScene.
                MgrWnd.FindDestroy(ID_WND_PRODUCT_SKILL);

                // 作成用データ
                int prod_width = GVProductSkillEmit.CalcWidth();
                int prod_height = GVProductSkillEmit.CalcHeight();

                MgrWnd.CreateSubUI<GVProductSkillEmit>(new InfoWnd(ID_WND_PRODUCT_SKILL, 0, 0, prod_width, prod_height, this)
                {
                    PARAM = new GVPPSkillEmit(
                        new S_INFO_UID(readyData.SKILL_OFFICER_UID),
                        readyData.SKILL_ID),
                    PARAM_SUBUI = new WndParamSubUIC(0, 0, prod_width, prod_height),
                }, 2);

                // 受けるコマンド登録
                RegCommand(ID_WND_PRODUCT_SKILL, FUNC_PRODUCT_SKILL);
            }
        }
        else
        {
            // 技能演出
            StartUpScene();
        }
        #endregion

		// Handles the end of the result skill effect and of the fever text, both created on
		// ID_WND_PRODUCT, and continues the result chain.
		RegCommand(ID_WND_PRODUCT, FUNC_PRODUCT_AFTER);

	}

	// ウィンドウ幅
	public static int CalcWidth()
	{
		// Fixed width of 862.
		return 640 + 222;
	}

	// ウィンドウ高さ
	public static int CalcHeight()
	{
		// The window is 30 pixels taller during a trade event.
		if (MgrGVPlayer.EVENT_LIST.IsTradeEvent())
			return 446;
		return 416;
	}

	#region 内部処理
	// ウィンドウの下のメッセージを更新する。
	protected void UpdateGuideMsg(E_INVEST_STATE _state)
	{
		GVWndFooter footer = MgrWnd.Find((int)E_USER_CTRL.WND_FOOTER) as GVWndFooter;
		// An unmatched state leaves the footer text empty.
		string str = string.Empty;
		switch (_state)
		{
			case E_INVEST_STATE.SELECT_FIELD:
				str = MgrGVFix.GetMes(E_SYS_MES.Tradeshop_MSG_INVEST_GUIDE_SELECT);
				break;
			case E_INVEST_STATE.DRAW_CARD:
				str = MgrGVFix.GetMes(E_SYS_MES.Tradeshop_MSG_INVEST_GUIDE_DRAW_CARD);
				break;
			case E_INVEST_STATE.SELECT_BEHAVIOR:
				str = MgrGVFix.GetMes(E_SYS_MES.Tradeshop_MSG_INVEST_GUIDE_SELECT_BEHAVIOR);
				break;
		}
		// ガイドメッセージ表示
		footer.Show();
		footer.ChangeGuideMsg(str);
	}

	// メインシーン始動
	protected void StartUpScene()
	{
		// サーバサイドで消費処理済みの投資額をクライアントにも反映
		MgrGVPlayer.STATUS.SetSilver(MgrGVPlayer.STATUS.SILVER - m_nInvestCost);
		GVWndPlayerStatus.NotifyUpdate();

		// 規定説明の表示位置
		int X_LBL = 161;
		// The rule text moves left during a trade event.
		if (MgrGVPlayer.EVENT_LIST.IsTradeEvent())
		{
			X_LBL = 63;
		}

		// 規定説明を表示
		MgrWnd.CreateLbl(new InfoWndLbl(ID_LBL_RULE, MgrGVFix.GetMes(E_SYS_MES.Shop_MSG_INVEST_RULE_EXPLANATION), Color.white, X_LBL, 348, MgrSystem.FS_W16, this));

		// フィールドを選択してください
		int Y_LBL = 13;
		int Y_LBL2 = 37;
		MgrWnd.CreateLbl(new InfoWndLbl(ID_LBL_HINT, MgrGVFix.GetMes(E_SYS_MES.Shop_MSG_INVEST_SELECT_FIELD), Color.white, 161, Y_LBL, MgrSystem.FS_W16, this));
		MgrWnd.CreateLbl(new InfoWndLbl(ID_LBL_HINT2, string.Empty, Color.white, 161, Y_LBL2, MgrSystem.FS_W16, this));
		// イベント加成表示
		if (MgrGVPlayer.EVENT_LIST.IsTradeEvent())
		{
			// The point-up label appears only when the event enhancement rate is positive.
			int rate = MgrGVPlayer.EVENT_ENHANCE.GetEffectValue(E_EVENT_ENHANCE_CATEGORY.POINT_UP );
			if (0 < rate)
			{ //イベント加成を行っている場合		
				InfoWndLbl info = new InfoWndLbl(ID_LBL_EVENT_ENHANCE, MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_EXCHANGE_POINTUP_NOW, rate), Color.yellow, LBL_ENHANCE_X, LBL_ENHANCE_Y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
				MgrWnd.CreateLbl(info);
			}
		}
		// 投資金額
		MgrWnd.CreateLbl(new InfoWndLbl(ID_LBL_MONEY, MgrGVFix.GetMes(E_SYS_MES.Shop_MSG_INVEST_SUM_MONEY) + "    " + m_nInvestCost, Color.white, MONEY_SPENT_X, MONEY_SPENT_Y, MgrSystem.FS_W16, this));

		// ステートマシンの初期化
		UpdateGuideMsg(E_INVEST_STATE.SELECT_FIELD);

		// フィールドの部署を作ります
		for (int i = 0; i < 3; i++)
		{
			IWIconSpr spr = new IWIconSpr(ID_WND_DEPTS[i], DEPT_IMAGE_ID[i], DEPT_X[i], DEPT_Y, DEPT_WIDTH, DEPT_HEIGHT, this);
			MgrWnd.CreateSpr(spr);
		}
		// ボタンオーバーレイを初期化
		m_nBaseZ = GetHighestZ();
		GenerateOverlayButton();

		// カードを作ります
		GenerateCard();

		// ボタンを用意
		InfoWnd conf = new InfoWnd(ID_BTN_CONFIRM, X_CONFIRM_BTN, Y_CONFIRM_BTN, 0, 0, this);
		conf.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Shop_MSG_INVEST_GAME_OK));
		(conf.PARAM as GVWPComBtn).SetSize(W_BTN, H_BTN);

		GVWndComBtn comBtnConf = GVWndComBtn.CreateFunc(conf);

		InfoWnd draw = new InfoWnd(ID_BTN_DRAW_CARD, X_DRAW_BTN, Y_DRAW_BTN, 0, 0, this);
		draw.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Tradeshop_MSG_TRADE_INVEST));
		(draw.PARAM as GVWPComBtn).SetSize(W_BTN, H_BTN);

		GVWndComBtn comBtnDraw = GVWndComBtn.CreateFunc(draw);

		// どちらも使用不許可にする
		comBtnConf.SetEnable(false, true);
		comBtnDraw.SetEnable(false, true);

		// カードアニメーションパス
		// Zソート
		// 移動
		// めくる
		for (int i = 0; i < 3; i++)
		{
			m_arAnimInfo.Enqueue(new S_ANIMATION_INFO(ID_WND_CARDS[i], E_ANIM_TYPE.Z_SORT, new Vector2(m_nBaseZ + 4, 0), 0));
			m_arAnimInfo.Enqueue(new S_ANIMATION_INFO(ID_WND_CARDS[i + 1], E_ANIM_TYPE.Z_SORT, new Vector2(m_nBaseZ + 2, 0), 0));
			m_arAnimInfo.Enqueue(new S_ANIMATION_INFO(ID_WND_CARDS[i], E_ANIM_TYPE.MOVE_TO, new Vector2(DEPT_X[i] + 16, Y_DEPT_CARD), 0.5f));
			if (m_eCheat != E_CHEAT.REVEAL)
			{
				m_arAnimInfo.Enqueue(new S_ANIMATION_INFO(ID_WND_CARDS[i], E_ANIM_TYPE.FLIP, new Vector2(0, 0), 0.5f));
			}
		}
	}

	// カードを作る
	protected void GenerateCard()
	{
		// Cards are built from the last index down. Card 0, dealt first, gets Z +2 above the rest
		// of the pile at base Z.
		for (int i = m_arCardsValue.Length - 1; i >= 0; i--)
		{
			InfoWnd info = new InfoWnd(ID_WND_CARDS[i], CARD_PILE_X, CARD_PILE_Y, GVChildInvestGameCard.CalcWidth(), GVChildInvestGameCard.CalcHeight(), this);
			int numForecast = 0;	// パラメータ
			int imgIDForecast = 174;	// 表画像ID

			// チートはここで決まる
			int cardNum = m_arCardsValue[i];	// カード中身取得

			// Forecasts come only from BIG_SMALL and EVEN_ODD. Example: a 5 gets BIG and a 4 gets
			// SMALL; a 7 gets ODD and an 8 gets EVEN.
			if (m_eCheat != E_CHEAT.NONE)	// チート状態
			{
				// 大小判定
				if (m_eCheat == E_CHEAT.BIG_SMALL)
				{
					if (cardNum >= 5)
					{
						numForecast = FORECAST_BIG;
					}
					else
					{
						numForecast = FORECAST_SMALL;
					}
				}
				// 奇数偶数
				if (m_eCheat == E_CHEAT.EVEN_ODD)
				{
					if (cardNum % 2 == 0)
					{
						numForecast = FORECAST_EVEN;
					}
					else
					{
						numForecast = FORECAST_ODD;
					}
				}

			}

			// switch
		switch (numForecast)
		{
			case FORECAST_BIG:
				imgIDForecast = 177;
				break;
			case FORECAST_SMALL:
				imgIDForecast = 178;
				break;
			case FORECAST_EVEN:
				imgIDForecast = 176;
				break;
			case FORECAST_ODD:
				imgIDForecast = 175;
				break;
		}
			// @instance
			m_arCardsForecast[i] = imgIDForecast;

			GVWPInvestCard param = new GVWPInvestCard(m_arCardsValue[i], imgIDForecast);
			info.PARAM = param;
			info.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
			if (i == 0)
			{
				info.Z = m_nBaseZ + 2;
			}
			else
			{
				info.Z = m_nBaseZ;
			}

			GVChildInvestGameCard card = MgrWnd.CreateWindow<GVChildInvestGameCard>(info);

			// Cards start face down unless all cards are revealed, in which case no FLIP step is
			// queued either.
			if (m_eCheat != E_CHEAT.REVEAL)
			{
				// 裏面で生成
				card.SetRotLocal(0, 180, 0);
			}
		}
	}

	// 部署オーバーレイボタンを作る
	protected void GenerateOverlayButton()
	{
		// Overlays are destroyed and recreated on every call. Before CONTINUE_DRAW they use the
		// empty frame, after it the shadow frame, and the selected department always shows the
		// select frame. Z +6 keeps them above the cards.
		for (int i = 0; i < 3; i++)
		{
			MgrWnd.FindDestroy(ID_BTN_DEPT_OVERLAY[i]);
			// オーバーレイ画像名
			string path = string.Empty;
			if (m_eStage < E_STAGE.CONTINUE_DRAW) // 一枚以上引いたら変わるんだとさ
			{
				path = MgrWnd.Inst.PATH_FRAME_NULL;
			}
			else
			{
				path = MgrWnd.Inst.PATH_FRAME_SHADOW;
			}
			if (m_nSelectedDept == i)
			{
				path = MgrWnd.PATH_SELECT;
			}

			InfoWnd info = new InfoWnd(ID_BTN_DEPT_OVERLAY[i], MgrWnd.Inst.ATLAS, path, DEPT_X[i], DEPT_Y, DEPT_WIDTH, DEPT_HEIGHT, this);
			info.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
			info.Z = m_nBaseZ + 6;
			WndBtn btn = MgrWnd.CreateBtn(info);
			btn.EnableOffset(false);
			btn.SetParam(i);
		}
	}

    // 投資標語
    protected void GenerateRatingIcon(int _cardSum)
	{
		// The three checks are exclusive. Below 9 plays GOOD, exactly 9 plays GOOD with a
		// different image, and above 9 plays BAD.
		int resPath = 0;
		if (_cardSum < 9)
		{
			// GOOD
			resPath = 8;
			MgrGVSE.Play(E_SE.GOOD);
		}
		if(_cardSum == 9)
		{
			// 9
			resPath = 9;
			MgrGVSE.Play(E_SE.GOOD);
		}
		if (_cardSum > 9)
		{
			// 落水
			resPath = 7;
			MgrGVSE.Play(E_SE.BAD);
		}

        MgrWnd.FindDestroy(ID_WND_RATING_ICON);
		// Placed under the selected department. Example: department 1 gives x = 254 - 72 = 182, y
		// = 175.
		InfoWndSprite info = new InfoWndSprite(ID_WND_RATING_ICON,
            MgrGVAtlas.AtlasTextCG(resPath),
            MgrGVAtlas.PathTextCG(resPath),
            DEPT_X[m_nSelectedDept] - 72, DEPT_Y + 95,
            240, 120,
            this);
		info.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;

		WndBase window = MgrWnd.CreateSpr(info);
		// The icon starts at scale 5 and is then tweened over 0.2 seconds.
		window.SetScale(5);
		window.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(0.2f, 0.2f), 0.2f, null);
	}

	// アニメーションに対してキューを積む
	// 銀が足りているかのチェック
	protected void ProcessDrawCardBefore()
	{
		// If silver does not cover a draw, nothing is queued and nothing is charged. Otherwise the
		// charge is applied locally at once.
		if (MgrGVPlayer.STATUS.SILVER < m_nDrawCost)
		{
			return;
		}

		// 鯖の演算ロジックが増えても対応できるように修正 //#1070
		MgrGVPlayer.STATUS.SetSilver(MgrGVPlayer.STATUS.SILVER - m_nDrawCost);

		// フッターメッセージ
		WndLbl guideText = MgrWnd.Find(ID_LBL_HINT) as WndLbl;
		guideText.SetText(MgrGVFix.GetMes(E_SYS_MES.Shop_MSG_INVEST_SELECT_BEHAVIOR));
		UpdateGuideMsg(E_INVEST_STATE.SELECT_BEHAVIOR);

		// ボタンを使用不能にする
		m_arAnimInfo.Enqueue(new S_ANIMATION_INFO(ID_BTN_DRAW_CARD, E_ANIM_TYPE.DISABLE, new Vector2(0, 0), 0));
		m_arAnimInfo.Enqueue(new S_ANIMATION_INFO(ID_BTN_CONFIRM, E_ANIM_TYPE.DISABLE, new Vector2(0, 0), 0));
		// アニメーション前準備
		int offset = (m_nCurrentCardIndex - 3) * 2;
		m_arAnimInfo.Enqueue(new S_ANIMATION_INFO(ID_WND_CARDS[m_nCurrentCardIndex], E_ANIM_TYPE.Z_SORT, new Vector2(m_nBaseZ + 4 + offset, 0), 0));
		// Skipped for the last card, which has no successor in the pile.
		if (ID_WND_CARDS.Length > m_nCurrentCardIndex + 1)
		{
			m_arAnimInfo.Enqueue(new S_ANIMATION_INFO(ID_WND_CARDS[m_nCurrentCardIndex + 1], E_ANIM_TYPE.Z_SORT, new Vector2(m_nBaseZ + 2, 0), 0));
		}
		// 移動
		m_arAnimInfo.Enqueue(new S_ANIMATION_INFO(ID_WND_CARDS[m_nCurrentCardIndex], E_ANIM_TYPE.MOVE_TO, new Vector2(DEPT_X[m_nSelectedDept] + 16 + (CARD_WIDTH - DUPLICATE_CARD_X) * m_nCardDrawn, Y_DRAWN_CARD), 0.5f));
		// 裏返し
		if (m_eCheat != E_CHEAT.REVEAL)
		{
			m_arAnimInfo.Enqueue(new S_ANIMATION_INFO(ID_WND_CARDS[m_nCurrentCardIndex], E_ANIM_TYPE.FLIP, new Vector2(0, 0), 0.5f));
		}

		// この後の処理系
		m_arAnimInfo.Enqueue(new S_ANIMATION_INFO(ID_BTN_CONFIRM, E_ANIM_TYPE.ENABLE, new Vector2(0, 0), 0f));	// もう一枚引くか、結果確認へ遷移できる
		m_arAnimInfo.Enqueue(new S_ANIMATION_INFO(0, E_ANIM_TYPE.PROCESS_AFTER_DRAW, new Vector2(0, 0), 0f));	// 新しくカードを引いた後の処理を行う

		// The draw button is re-enabled at the end of the sequence only if silver, already reduced
		// by this draw, still covers another one.
		E_ANIM_TYPE nextState = E_ANIM_TYPE.ENABLE;
		if (MgrGVPlayer.STATUS.SILVER < m_nDrawCost)
		{
			nextState = E_ANIM_TYPE.DISABLE;
		}

		m_arAnimInfo.Enqueue(new S_ANIMATION_INFO(ID_BTN_DRAW_CARD, nextState, new Vector2(0, 0), 0f));	// ボタンの使用制限を切る

		m_eStage = E_STAGE.CONTINUE_DRAW;
		GVWndPlayerStatus.NotifyUpdate();

		// Also disables it right away so the state is correct before the queued steps run.
		if (MgrGVPlayer.STATUS.SILVER < m_nDrawCost)
		{
			GVWndComBtn draw = MgrWnd.Find(ID_BTN_DRAW_CARD) as GVWndComBtn;
			draw.SetEnable(false, true);
		}
	}

	// アニメーション後のインスタンス更新
	protected void ProcessDrawCardAfter()
	{
		// 部署に依存したフレーム状態を変更する
		m_nCardSum += m_arCardsValue[m_nCurrentCardIndex];	// 引いたカードを合計値に足す
		m_nCardDrawn++;										// ドローしたカードの枚数を更新
		m_nCurrentCardIndex++;

		// 投資金額
		int note = m_nInvestCost + m_nDrawCost * m_nCardDrawn;
		WndLbl spend = MgrWnd.Find(ID_LBL_MONEY) as WndLbl;
		spend.SetText(MgrGVFix.GetMes(E_SYS_MES.Shop_MSG_INVEST_SUM_MONEY) + "    " + note);

		// 引いているカードの表示
		// 桁数で場合分けしどちらか片方しか使わない
		MgrWnd.FindDestroy(ID_SPR_SUMLABEL_1);
		MgrWnd.FindDestroy(ID_SPR_SUMLABEL_2);
		int offset_x = DEPT_X[m_nSelectedDept] - 61;
		if (m_nCardSum >= MINUS_CARD_X)
		{
			offset_x -= 50;
		}
		int num1 = m_nCardSum / MINUS_CARD_X;
		int num2 = m_nCardSum % MINUS_CARD_X;

		if (num1 != 0)
		{
			IWIconBtn info1 = new IWIconBtn(ID_SPR_SUMLABEL_1, (int)E_SYS_ICON.INVEST_CARD_NUM0 + num1, offset_x, Y_DRAWN_CARD, this);
			WndSprite sum1 = MgrWnd.CreateSpr(info1);

            // #1483, #1484
			sum1.SetColor(m_rSum, true);
			offset_x += 40;
		}

		IWIconBtn info2 = new IWIconBtn(ID_SPR_SUMLABEL_2, (int)E_SYS_ICON.INVEST_CARD_NUM0 + num2, offset_x, Y_DRAWN_CARD, this);
		WndSprite sum2 = MgrWnd.CreateSpr(info2);

        // #1483, #1484
 		sum2.SetColor(m_rSum, true);

		// A sum of 9 or more, whether exactly 9 or over, ends drawing. Drawing is closed the same
		// way as with confirm, and the end request is sent without waiting for input.
		if (m_nCardSum >= 9)
		{
			m_eStage = E_STAGE.END_DRAW;
			MgrWnd.FindDestroy(ID_BTN_CONFIRM);
			MgrWnd.FindDestroy(ID_BTN_DRAW_CARD);
			MgrWnd.FindDestroy(ID_LBL_HINT);

			GenerateOverlayButton();
			GenerateRatingIcon(m_nCardSum);

			// 終了合図を送信(1以上で決め打する。将官スキル使用中は、引かない状態でも送る必要があるようだ。)
            SendEndRequest();
		}
		else
		{
			// 決定ボタンを使用可能にする
			GVWndComBtn conf = MgrWnd.Find(ID_BTN_CONFIRM) as GVWndComBtn;
			conf.SetEnable(true, true);
		}
	}

	// サーバにカードを引くリクエストを流す
	protected void SendDrawRequest()
	{
		S_SEND_INVEST_DATA data = new S_SEND_INVEST_DATA();

		// Departments go to the server numbered 1 to 3.
		data.FIELD_CHOICE = (byte)(m_nSelectedDept + 1);		// フィールド番号
		data.COMMAND = COMMAND_DRAW;

		MgrGVProtcol.Send(E_PROTO.INVEST, data);
	}

	// サーバに終了リクエストを送る
	protected void SendEndRequest()
	{
		S_SEND_INVEST_DATA data = new S_SEND_INVEST_DATA();
		data.FIELD_CHOICE = (byte)(m_nSelectedDept + 1);	// フィールド番号
		// The end request carries the number of drawn cards, cast to byte, in place of a command
		// code.
		data.COMMAND = (byte)m_nCardDrawn;	// 引いたカードの枚数

		MgrGVProtcol.Send(E_PROTO.INVEST, data);
	}

	IEnumerator WaitAndSendRequest()
	{
		// Coroutine that waits two seconds and then sends the end request.
		yield return new WaitForSeconds(2.0f);

		SendEndRequest();
	}

	// 次の演出要素
	protected void DispNextEmit()
	{
		// #664 閃光演出
		if (m_arResultFlash != null && m_arResultFlash.Count > 0)
		{
			E_RESULT_ACTION flash = m_arResultFlash.Dequeue();
			switch (flash)
			{
				case E_RESULT_ACTION.SKILL_EMIT:
					{
						// 処理できるようにして
						// 後に星産み演出へ
						MgrWnd.LockAdd();

						// 作成用データ
						int prod_width = GVProductSkillEmit.CalcWidth();
						int prod_height = GVProductSkillEmit.CalcHeight();

						MgrWnd.CreateSubUI<GVProductSkillEmit>(new InfoWnd(ID_WND_PRODUCT, 0, 0, prod_width, prod_height, this)
						{
							PARAM = new GVPPSkillEmit(
								new S_INFO_UID(m_rInvestResult.SKILL_OFFICER_UID),
								m_rInvestResult.SKILL_ID),
							PARAM_SUBUI = new WndParamSubUIC(0, 0, prod_width, prod_height),
						}, 2);
					}
					break;

				case E_RESULT_ACTION.DISP_RESULT:
					{
						// プレイヤーのスコアを表示
						ShowResult();
					}
					break;
                case E_RESULT_ACTION.EVENT_FEVER:
                    {   // 通知演出
                        ShowEventFever();
                    }
                    break;
				default:
					{
						Debug.LogError("Add case ...");
					}
					break;
			}
		}
	}

    // #2779
    // 通知演出
    protected void ShowEventFever()
    {
        int index = 0;

        if ( null == m_rInvestResult )
        {
            return;
        }

        // Maps the fever type to a message index. An unknown type returns before locking, so no
        // product window opens and the chain stops here.
        switch (m_rInvestResult.FEVER_TYPE)
        {
            case 2: // 投資演出スキップ状態
                index = 113; //【Fortune Time!】投資演出スキップ状態！
                break;
            case 3: // 確率(勝利数)２倍状態 
                index = 115; //【Double Win!】勝利数２倍チャンス状態！
                break;
            case 4: // 投資演出スキップ＋２倍状態
                index = 117; //【Double Fortune!】投資演出スキップ＋２倍チャンス状態！
                break;
            case 1: // （自分用）三水準（前まで）
                index = 111; //【Status UP】投資トップランクボーナス有効状態！
                break;
            default:
                return;
        }
        
        // The lock taken here is released by FUNC_PRODUCT_AFTER when the text effect ends.
        MgrWnd.LockAdd(); // ロック開始
        // テキストレインボー開始
        GVProductTextRainbow.Emit( ID_WND_PRODUCT, this, index );
   }

    #endregion

    #region イベントアクション

	// ボタンイベント
	// 選択ステート
	// 一枚以上引いたことになっているかどうか
	private bool FUNC_WND_DEPARTMENT_SELECT(int _type, object _param)
	{
		// While an animation runs, the click is consumed and nothing changes.
		if (m_bInAnimation)
		{
			return true;
		}

		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// 1枚も引いていないときに可能
			if (m_eStage < E_STAGE.CONTINUE_DRAW)
			{
				// 最初のドローを行いたい
				m_eStage = E_STAGE.FIRST_DRAW;
				m_nSelectedDept = (int)_param;
				m_nCardSum = m_arCardsValue[m_nSelectedDept];

				// ボタンの使用制限状態を変更する
				GVWndComBtn drawBtn = MgrWnd.Find(ID_BTN_DRAW_CARD) as GVWndComBtn;
				// Drawing is offered only if silver covers m_nDrawCost. Confirm is always allowed
				// once a department is picked.
				if (MgrGVPlayer.STATUS.SILVER < m_nDrawCost)
				{
					drawBtn.SetEnable(false, true);
				}
				else
				{
					drawBtn.SetEnable(true, true);
				}
				GVWndComBtn confBtn = MgrWnd.Find(ID_BTN_CONFIRM) as GVWndComBtn;
				confBtn.SetEnable(true, true);

				// 選択フレームを変更する
				GenerateOverlayButton();

				// フッターメッセージ
				WndLbl guideText = MgrWnd.Find(ID_LBL_HINT) as WndLbl;
				guideText.SetText(MgrGVFix.GetMes(E_SYS_MES.Shop_MSG_INVEST_DRAW_CARD));
				WndLbl guideText2 = MgrWnd.Find(ID_LBL_HINT2) as WndLbl;
				guideText2.SetText(MgrGVFix.GetMes(E_SYS_MES.Shop_MSG_INVEST_EXPLANATION_MONEY, m_nDrawCost.ToString()));
				UpdateGuideMsg(E_INVEST_STATE.DRAW_CARD);
			}
		}
		return true;
	}

	// カードを引くボタンが押された時のイベント
	private bool FUNC_BTN_DRAW_CARD(int _type, object _param)
	{
		if (m_bInAnimation)
		{
			return true;
		}

		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			MgrGVSE.Play(E_SE.INVEST);
			//動きを指定して、次のカードにアクセスする。
			if (m_eStage == E_STAGE.FIRST_DRAW)
			{
				m_eStage = E_STAGE.CONTINUE_DRAW;
				GenerateOverlayButton();
			}

			if (m_eStage == E_STAGE.CONTINUE_DRAW)
			{
				// A draw is queued only when the next pile card window is found.
				GVChildInvestGameCard card = MgrWnd.Find(ID_WND_CARDS[m_nCurrentCardIndex]) as GVChildInvestGameCard;

				if (card != null)
				{
					ProcessDrawCardBefore();
				}
			}
		}
		return true;
	}

	// 確定ボタンが押されたときのイベント
	private bool FUNC_BTN_CONFIRM(int _type, object _param)
	{
		if (m_bInAnimation)
		{
			return true;
		}

		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// Confirm is accepted once a department is picked, even with no extra draws, in which
			// case m_nCardDrawn is 0 in the end request.
			if (m_eStage > E_STAGE.START)
			{
				m_eStage = E_STAGE.END_DRAW;
				MgrWnd.FindDestroy(ID_BTN_CONFIRM);
				MgrWnd.FindDestroy(ID_BTN_DRAW_CARD);
				MgrWnd.FindDestroy(ID_LBL_HINT);
				// ここから演出前
				// 選択フレーム等のスプライトを削除する
				GenerateOverlayButton();
				GenerateRatingIcon(m_nCardSum);

				// 終了合図を送信する
                SendEndRequest();
			}
			return true;
		}
		// Non-command event types are reported as not handled.
		return false;
	}

    // 次へボタンが押された時
    private bool FUNC_BTN_NEXT(int _type, object _param)
    {
		if (m_bInAnimation) {
			return true;
		}

		if(_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			if( m_eStage == E_STAGE.RESULT )
			{
				// Only in the RESULT stage does the press post a command with this window's ID;
				// earlier presses are consumed.
				PostCommand(ID, 0);
			}
			return true;
		}
		return false;
    }

    // 将官技能ループプロダクト終了イベント
    private bool FUNC_PRODUCT_SKILL(int _type, object _param)
    {
        // Only PRODUCT_END starts the main scene, and it runs StartUpScene exactly once after the
        // skill effect.
        if (_type == (int)GVProductBase.E_COM.PRODUCT_END)
        {
            MgrWnd.LockDel();
            MgrWnd.FindDestroy(ID_WND_PRODUCT_SKILL);
            StartUpScene();
        }
        return false;
    }

    // 星産み演出後の処理
    protected bool FUNC_PRODUCT_AFTER(int _type, object _param)
    {
        // Any command from the product window unlocks it and removes it. The result chain
        // continues only while the stage is still END_DRAW, because ShowResult moves the stage to
        // RESULT.
        MgrWnd.LockDel();
        MgrWnd.FindDestroy(ID_WND_PRODUCT);

        // 演出終了後に次の演出へ
        if (m_eStage == E_STAGE.END_DRAW)
        {
            DispNextEmit();
        }

        return true;
    }

	// 投資結果受信成功
	protected bool CB_INVEST_S(E_PROTO _proto, object _param)
	{
		// This is the reply to the end request. Silver and other player state are taken from the
		// server values, which replace the local deductions.
		m_rInvestResult = (S_RECV_INVEST_DATA)_param;

		// シーズンキャンペーンアイテム獲得通知
		if (m_rInvestResult.SEASON_CP_FLAG > 0)
		{
			string mes = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_SEASON_CP_GET_ITEM);
			GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES_WITH_ICON, mes, 348, DefsCol.UI), FUNC_YESNO_CONFIRM, null, false, true);
		}

		// プレイヤー情報反映
		MgrGVRecv.SetData(E_PROTO.INVEST, _param);
		MgrGVPlayer.STATUS.SetSilver(m_rInvestResult.SILVER);
		MgrGVPlayer.STATUS.SetPresentNum(m_rInvestResult.PRESENT_NUM);
		MgrGVPlayer.STATUS.SetBeginnerChallengeNinaFlag(m_rInvestResult.BEGINNER_CHALLENGE_NINA_FLAG);
		MgrGVPlayer.KINGDOM.Init(m_rInvestResult.GET_PL_KINGDOM());
		// A nonzero fever type updates the victory end date and the fever state. During a trade
		// event the fever end date is also set below.
		if (m_rInvestResult.FEVER_TYPE > 0)
		{
			MgrGVPlayer.STATUS.VICTORY_END_DATE = Util.StrToDate(m_rInvestResult.FEVER_TIME);
			MgrGVPlayer.STATUS.SetInvestEventFerver((E_EVENT_INVEST_FEVER)m_rInvestResult.FEVER_TYPE);
		}

		// イベント情報反映
		if (MgrGVPlayer.EVENT_LIST.IsTradeEvent())
		{
			MgrGVPlayer.EVENT_REWARD.Init(m_rInvestResult.GET_EVENT_REWARD());
			MgrGVPlayer.EVENT_LIST.GetCurrentEvent().SetPointInvest(m_rInvestResult.EVENT_TOTAL_POINT);
			MgrGVPlayer.EVENT_LIST.SetLimitedItemNum(m_rInvestResult.GET_EVENT_REWARD().LIMITED_ITEM);
			if (m_rInvestResult.FEVER_TYPE > 0)
			{
				MgrGVPlayer.STATUS.FEVER_END_DATE = Util.StrToDate(m_rInvestResult.FEVER_TIME);
				MgrGVPlayer.STATUS.SetInvestEventFerver((E_EVENT_INVEST_FEVER)m_rInvestResult.FEVER_TYPE);
				GVWndPlayerStatus.Find().RefreshSpecialInfo();
			}
		}

		MgrGVPlayer.STATUS.SetBundleRewardNum(m_rInvestResult.NOTICE_BUNDLE_REWARD_NUM);
		GVWndPlayerStatus.NotifyUpdate();
		// Clears the ready data used by OnCreate.
		MgrGVRecv.SetData(E_PROTO.INVEST_READY, null);

		// 結果演出の順番を積む
		if (m_rInvestResult.SKILL_ID > 0)
		{
			m_arResultFlash.Enqueue(E_RESULT_ACTION.SKILL_EMIT);
		}
		m_arResultFlash.Enqueue(E_RESULT_ACTION.DISP_RESULT);
		if (m_rInvestResult.FEVER_TYPE != 0)
		{
			m_arResultFlash.Enqueue(E_RESULT_ACTION.EVENT_FEVER);
		}
		// Starts the first result step. The Next button is built right after, but it only acts
		// once the stage is RESULT.
		DispNextEmit();

		// 次へボタン
		MgrWnd.FindDestroy(ID_BTN_NEXT);
		InfoWnd next = new InfoWnd(ID_BTN_NEXT, X_NEXT_BTN, Y_NEXT_BTN, 0, 0, this);
		GVWPComBtn nextParam = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Shop_MSG_INVEST_GAME_NEXT));
		nextParam.SetSize(NEXT_BTN_W, NEXT_BTN_H);
		next.PARAM = nextParam;
		GVWndComBtn.CreateFunc(next);
		return true;
	}

	// 投資結果受信失敗
	protected bool CB_INVEST_F(E_PROTO _proto, object _param)
	{
		List<string> args = new List<string>();
		args.Add("ERROR");
		// On failure, a rejection chat message is posted and the scene is left as it is.
		MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.FREE_TALK, ID_WND_REJECT_CHAT, 2001, 0, args);
		return true;
	}

	// 確認ダイアログ
	protected void FUNC_YESNO_CONFIRM(object _param)
	{
	}

    #endregion

	// 結果表示実処理
	protected void ShowResult()
	{
		// Moving to RESULT makes UpdateAnim call DispNextEmit when the slide-ins finish, and it
		// lets FUNC_BTN_NEXT act.
		m_eStage = E_STAGE.RESULT;
		// 部署と合計値と獲得交易経験値の表示を行う
		// 終了処理としてアウトゲームに戻れるようなUI(投資ボタン)の活性
		// 部署が背景で表示されている場合にそれをBGIMGに変更する
		// UIのイニシャライズ

		MgrWnd.FindDestroy(ID_WND_DECK_CARD);

		// 未捲りのカードを削除
		for (int i = m_nCurrentCardIndex; i < m_arCardsValue.Length; i++)
		{
			MgrWnd.FindDestroy(ID_WND_CARDS[i]);
		}

		// 消費
		MgrWnd.FindDestroy(ID_LBL_MONEY);

		int B_POINT = m_rInvestResult.BASE_POINT;
		int N_POINT = m_rInvestResult.BONUS_POINT;
		int BT_POINT = m_rInvestResult.SHIP_KIND_BONUS_POINT;	// #1343 迅鯨特攻ボーナス

		// 計算処理
		int RATIO = 0;
		int IMG_IND = 0;
		int IMG_BOX = 212;
		int IMG_NUM = 0; // 倍率数字画像
		// Over 9 gives ratio 50. Exactly 9 gives 200, or 250 when it came with one drawn card and
		// the department card was 0 or 9. Below 9 gives 5 × sum + 100; for example, a sum of 6
		// gives 130.
		if (m_nCardSum > 9)
		{
			// 落水
			IMG_IND = 199;
			RATIO = 50;
		}
		else if (m_nCardSum == 9)
		{
			// 勝ち
			if(m_nCardDrawn == 1)
			{
				// 9の金券であればGODの画像出力
				if( m_arCardsValue[m_nSelectedDept] == 0 || m_arCardsValue[m_nSelectedDept] == 9 )
				{
					IMG_IND = 201;
					RATIO = 250;
				}
				else 
				{
					IMG_IND = 200;
					RATIO = 200;
				}
			}
			else
			{
				IMG_IND = 200;
				RATIO = 200;
			}
		}
		else
		{
			// 挽回
			IMG_IND = 198;
			// The number sprite ids are taken as consecutive from INVEST_NUM1, so a sum of s selects
			// the digit image for s. This only holds for 1..8, which is the only range where the
			// sprite is shown.
			IMG_NUM = (int)E_SYS_ICON.INVEST_NUM1 + m_nCardSum - 1;
			// 投資倍率
			RATIO = 5 * m_nCardSum + 100;
			// 投資ヘッダ
			IMG_BOX = 212 - 44;
		}

		// Reward is (1 + drawn/10) × (base + bonus + ship bonus) × ratio / 100, truncated.
		// Example: 2 draws, 100 + 20 + 0 points and ratio 200 give 1.2 × 120 × 2 = 288.
		int REWARD = (int)(((float)(1f + m_nCardDrawn / 10f)) * ((float)(B_POINT + N_POINT + BT_POINT)) * RATIO / 100f);	// 交易経験値

        // #1495
		int NOTE = m_nInvestCost + m_nDrawCost * m_nCardDrawn;	// 投資額

		// Each created row takes the next result sprite id, so the count of rows is set by which
		// optional rows appear.
		int indexCount = 0;	// in an instance
        
		// Every result row starts at x=1000, outside the 862-wide window, and is slid into place
		// by the MOVE steps queued at the end.
		WndBase investSumValue = MgrWnd.CreateLbl(new InfoWndLbl(ID_WND_RESULT_SPRITES[indexCount++], MgrGVFix.GetMes(E_SYS_MES.Shop_MSG_INVEST_VALUE) + " " + NOTE, Color.white, 1000, INVEST_SUM_Y, MgrSystem.FS_W20, this));

		// The multiplier text is the float 1 + drawn/10, for example 1.2 for two draws.
		InfoWndLbl investCount = new InfoWndLbl(ID_WND_RESULT_SPRITES[indexCount++], (1f + m_nCardDrawn / 10f) + MgrGVFix.GetMes(E_SYS_MES.Shop_MSG_INVEST_TIMES), Color.white, 1000, INVEST_SUM_Y, MgrSystem.FS_W20, this);
		WndBase investSumCount = MgrWnd.CreateLbl(investCount);

        WndBase investBase = MgrWnd.CreateLbl(new InfoWndLbl(ID_WND_RESULT_SPRITES[indexCount++], MgrGVFix.GetMes(E_SYS_MES.Shop_MSG_INVEST_BASE), Color.white, 1000, BASE_POINT_Y, MgrSystem.FS_W20, this));
		// 海技スキル使用中のみ
		Color baseColor = Color.white;
		// The base point value is coloured when a skill was used.
		if (m_rInvestResult.SKILL_ID > 0){
			// #1160 色を照会し直し
			baseColor = DefsCol.RATIO_UP_SUB;
		}
		InfoWndLbl investBaseValue = new InfoWndLbl(ID_WND_RESULT_SPRITES[indexCount++], B_POINT.ToString(), baseColor, 1000, BASE_POINT_Y, MgrSystem.FS_W20, this);
		WndBase investBaseValueText = MgrWnd.CreateLbl(investBaseValue);

		// #1212 迅鯨ボーナス & #1343 迅鯨特攻適用
		string investHonusString = MgrGVFix.GetMes(E_SYS_MES.Shop_MSG_INVEST_BONUS);
		if(MgrGVPlayer.EVENT_LIST.IsTradeEvent())
		{
			investHonusString = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_COMEVENT_OFFICER_BONUS);
		}

		WndBase investBonus = MgrWnd.CreateLbl(new InfoWndLbl(ID_WND_RESULT_SPRITES[indexCount++], investHonusString, Color.white, 1000, BONUS_POINT_Y, MgrSystem.FS_W20, this));
		InfoWndLbl investBonusValue = new InfoWndLbl(ID_WND_RESULT_SPRITES[indexCount++], N_POINT.ToString(), Color.white, 1000, BONUS_POINT_Y, MgrSystem.FS_W20, this);
		WndBase investBonusValueText = MgrWnd.CreateLbl(investBonusValue);

		#region #1343 迅鯨特攻

		// When a ship bonus exists it takes the old total row at y 165, and everything below
		// shifts down 32.
		int shift_y = 0;

		InfoWndLbl info_b_num = null;
		WndBase obj_b_label = null;
		WndBase obj_b_num = null;

		// 迅鯨艦種特攻ボーナスが正値なら
		if (BT_POINT > 0)
		{
			// 合計位置のずらし数値
			shift_y = TOTAL_POINT_Y - BONUS_POINT_Y;

			// 迅鯨特攻
			string strRoute = MgrGVFix.GetMes(E_SYS_MES.Tradeshop_MSG_INVEST_BIGTRADESHIP_BOUNUS);
			InfoWndLbl info_b_label = new InfoWndLbl(ID_WND_RESULT_SPRITES[indexCount++],
                strRoute, // キャバイテキスト
                DefsCol.RATIO_UP_SUB, // 将官スキルテキスト
															1000, BONUS_POINT_Y + shift_y, MgrSystem.FS_W20, this);
			obj_b_label = MgrWnd.CreateLbl(info_b_label);

			info_b_num = new InfoWndLbl(ID_WND_RESULT_SPRITES[indexCount++],
																BT_POINT.ToString(), // 値
																Color.white,
															1000, BONUS_POINT_Y + shift_y, MgrSystem.FS_W20, this);
			obj_b_num = MgrWnd.CreateLbl(info_b_num);
		}

		#endregion

		WndBase investTotal = MgrWnd.CreateLbl(new InfoWndLbl(ID_WND_RESULT_SPRITES[indexCount++], MgrGVFix.GetMes(E_SYS_MES.Shop_MSG_INVEST_TOTAL), DefsCol.SKY_BLUE, 1000, TOTAL_POINT_Y + shift_y, MgrSystem.FS_W20, this)); // #1143 #1345
		InfoWndLbl investTotalNumber = new InfoWndLbl(ID_WND_RESULT_SPRITES[indexCount++], REWARD.ToString(), Color.white, 1000, TOTAL_POINT_Y + shift_y, MgrSystem.FS_W20, this);
		WndBase investTotalValue = MgrWnd.CreateLbl(investTotalNumber);

		// #1242 イベントポイント付与
		WndBase eventTotalText	 = null;
		WndBase eventTotalValue  = null;
		WndBase eventTotalButton = null;
		InfoWndLbl eTValue		 = null; // .WIDTH の取得ができないので
		InfoWndLbl eTButton		 = null;
		if (MgrGVPlayer.EVENT_LIST.IsTradeEvent())
		{
            // ピーポイントが付与
            string strEventPointName = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_COMEVENT_POINTNAME); // イベントポイント名
            eventTotalText = MgrWnd.CreateLbl(new InfoWndLbl(ID_WND_RESULT_SPRITES[indexCount++], strEventPointName, DefsCol.SKY_BLUE, 1000, EVENT_TOTAL_POINT_Y, MgrSystem.FS_W20, this)); // #1143 #1345
			eTValue	= new InfoWndLbl(ID_WND_RESULT_SPRITES[indexCount++], m_rInvestResult.EVENT_TOTAL_POINT.ToString(), Color.white, 1000, EVENT_TOTAL_POINT_Y, MgrSystem.FS_W20, this);
            eventTotalValue = MgrWnd.CreateLbl( eTValue );

            // #663 三倍発動
			if (m_rInvestResult.FEVER_TYPE == 0 && MgrGVPlayer.STATUS.IsVictoryChance())
			{// チャンス状態(イベント状態はここで処理しない)
				if (MgrGVPlayer.STATUS.EVENT_INVEST_FERVER == E_EVENT_INVEST_FEVER.DOUBLE_CHANCE)
				{
					eTButton = new InfoWndLbl(ID_WND_RESULT_SPRITES[indexCount++], MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_MULTI ) + "2", Color.yellow, 1000, TOTAL_POINT_Y + 35, MgrSystem.FS_W16, this);
					eventTotalButton = MgrWnd.CreateLbl(eTButton);
				}
			}
		}

		WndBase investPercent = MgrWnd.CreateSpr(new InfoWndSprite(ID_WND_RESULT_SPRITES[indexCount++],
			MgrGVAtlas.AtlasIcon(IMG_IND),
			MgrGVAtlas.PathIcon(IMG_IND),
			1000, PERCENTAGE_Y + shift_y, IMG_BOX, 59, this) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE});

		// 投資倍率の設定
		if (m_nCardSum > 0 && m_nCardSum < 9)
		{
			InfoWndSprite investPercentValue = new InfoWndSprite(ID_WND_RESULT_SPRITES[indexCount++],
				MgrGVAtlas.AtlasIcon(IMG_NUM), 
				MgrGVAtlas.PathIcon(IMG_NUM),
				1000, PERCENTAGE_Y + shift_y, 44, 59, this);
			investPercentValue.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
            WndBase investPercentNumber = MgrWnd.CreateSpr(investPercentValue);
			m_arAnimInfo.Enqueue(new S_ANIMATION_INFO(investPercentNumber.ID, E_ANIM_TYPE.MOVE, new Vector2(-430, 0), 0.5f));
			m_arAnimInfo.Enqueue(new S_ANIMATION_INFO(investPercent.ID, E_ANIM_TYPE.MOVE, new Vector2(-393, 0), 0.5f));
		}
		else if (m_nCardSum >= 9)
		{
			m_arAnimInfo.Enqueue(new S_ANIMATION_INFO(investPercent.ID, E_ANIM_TYPE.MOVE, new Vector2(PERCENTAGE_X - 1000, 0), 0.5f));
		}

		//再生開始
		m_arAnimInfo.Enqueue(new S_ANIMATION_INFO(investSumValue.ID, E_ANIM_TYPE.MOVE, new Vector2(X_RESULT_LABEL - 1000, 0), 0.2f));
		// 端数付きになったので部分的に右揃え対応
		m_arAnimInfo.Enqueue(new S_ANIMATION_INFO(investSumCount.ID, E_ANIM_TYPE.MOVE, new Vector2(XR_RESULT_NUM - 1000 - investCount.WIDTH, 0), 0.2f));

		// 本制ラベル
		m_arAnimInfo.Enqueue(new S_ANIMATION_INFO(investBase.ID, E_ANIM_TYPE.MOVE, new Vector2(X_RESULT_LABEL - 1000, 0), 0.2f));
		m_arAnimInfo.Enqueue(new S_ANIMATION_INFO(investBaseValueText.ID, E_ANIM_TYPE.MOVE, new Vector2(XR_RESULT_NUM - 1000 - investBaseValue.WIDTH, 0), 0.2f));

		// 便数ラベル
		m_arAnimInfo.Enqueue(new S_ANIMATION_INFO(investBonus.ID, E_ANIM_TYPE.MOVE, new Vector2(X_RESULT_LABEL - 1000, 0), 0.2f));
		m_arAnimInfo.Enqueue(new S_ANIMATION_INFO(investBonusValueText.ID, E_ANIM_TYPE.MOVE, new Vector2(XR_RESULT_NUM - 1000 - investBonusValue.WIDTH, 0), 0.2f));

		// #1343 迅鯨特攻
		if (BT_POINT > 0)
		{
			m_arAnimInfo.Enqueue(new S_ANIMATION_INFO(obj_b_label.ID, E_ANIM_TYPE.MOVE, new Vector2(X_RESULT_LABEL - 1000, 0), 0.2f));
			m_arAnimInfo.Enqueue(new S_ANIMATION_INFO(obj_b_num.ID, E_ANIM_TYPE.MOVE, new Vector2(XR_RESULT_NUM - 1000 - info_b_num.WIDTH, 0), 0.2f));
		}

		// 合計ラベル
		m_arAnimInfo.Enqueue(new S_ANIMATION_INFO(investTotal.ID, E_ANIM_TYPE.MOVE, new Vector2(X_RESULT_LABEL - 1000, 0), 0.2f));
		m_arAnimInfo.Enqueue(new S_ANIMATION_INFO(investTotalValue.ID, E_ANIM_TYPE.MOVE, new Vector2(XR_RESULT_NUM - 1000 - investTotalNumber.WIDTH, 0), 0.2f));

		// #1242 イベントポイントと三倍発動が付随
		if (MgrGVPlayer.EVENT_LIST.IsTradeEvent())
		{
			// #663
			if (eTButton != null)
			{
				// The ×2 label is right-aligned to the same value edge as the other numbers.
				m_arAnimInfo.Enqueue(new S_ANIMATION_INFO(eventTotalButton.ID, E_ANIM_TYPE.MOVE, new Vector2(XR_RESULT_NUM - 1000 - eTButton.WIDTH, 0), 0.2f));
			}

            // #2799
			m_arAnimInfo.Enqueue(new S_ANIMATION_INFO(eventTotalText.ID, E_ANIM_TYPE.MOVE, new Vector2(X_RESULT_LABEL - 1000, 0), 0.2f));
			m_arAnimInfo.Enqueue(new S_ANIMATION_INFO(eventTotalValue.ID, E_ANIM_TYPE.MOVE, new Vector2(XR_RESULT_NUM - 1000 - eTValue.WIDTH, 0), 0.2f));
		}
	}
}
