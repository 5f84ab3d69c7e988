/*
-----------------------------------------------------------------------------
交易結果画面子ウィンドウ
-----------------------------------------------------------------------------
*/
public class GVChildTradeResult : ChildBase
{
	// =========================================================
	// define

	// ラベル右寄せＸ
	private const int XR_LABEL			= 309;
	// 数字右寄せＸ
	private const int XR_NUM			= 159;
	// １行目Ｙ
	private const int Y_LINE_1			= 76;

	// ２行目Ｙ
	private const int Y_LINE_2			= 106;
	// ３行目Ｙ
	private const int Y_LINE_3			= 136;
	// 4行目Ｙ
	private const int Y_LINE_4			= 176;
	// 取引スキル補正
	private const int X_SKILL_EFFECT	= 336;

	// フォントサイズ定義
	private int FONZ_SIZE = MgrSystem.FS_W20;

	// =========================================================
	// member

	private int ID_BTN_DECIDE = MgrWnd.GetNewWindowID();
	/// <summary>
	/// ID for the competition point popup, which is created only from FUNC_BTN_DECIDE.
	/// </summary>
	private int ID_WND_COMPETITION_POINT_RESULT = MgrWnd.GetNewWindowID();

	/*-------------------------------------------------------------------------*//**
	* コンストラクタ
	* @param	nothing
	*//*--------------------------------------------------------------------------*/
	public GVChildTradeResult()
	{
	}

	/*-------------------------------------------------------------------------*//**
	* Called when active for the first time.
	* @param   nothing
	*//*--------------------------------------------------------------------------*/
	public void Start()
	{
		base.Start();
	}

	/*-------------------------------------------------------------------------*//**
	* Called once per frame.
	* @param   nothing
	*//*--------------------------------------------------------------------------*/
	public void Update()
	{
		base.Update();
	}

	/*-------------------------------------------------------------------------*//**
	* UI 生成
	* @param	nothing
	*//*--------------------------------------------------------------------------*/
	public override void OnCreate()
	{
		// ---------------------------------

		// パーツを取得する
		MakeParts();

		// ---------------------------------

		// 作成
		base.OnCreate();
	}

	/*-------------------------------------------------------------------------*//**
	* 幅を取得する
	* @param	nothing
	*//*--------------------------------------------------------------------------*/
	public static int CalcWidth()
	{
		return (491);
	}

	/*-------------------------------------------------------------------------*//**
	* 高さを取得する
	* @param	nothing
	*//*--------------------------------------------------------------------------*/
	public static int CalcHeight()
	{
		return (240);
	}

	/// <summary>
	/// 矢印をつける
	/// </summary>
	public void SetArrow()
	{
		// The arrow is attached only when the decide button exists, meaning MakeParts has already
		// run.
		WndBase okBtn = MgrWnd.Find(ID_BTN_DECIDE);
		if (okBtn != null) {
			TBL_TUTORIAL.SetArrow(okBtn, true);
		}
	}

	// =========================================================

	/*-------------------------------------------------------------------------*//**
	* パーツを取得する
	* @param	nothing
	*//*--------------------------------------------------------------------------*/
	protected void MakeParts()
	{
		// ---------------------------------

		// 立体格子
		IWIconSpr infoSprL = new IWIconSpr((int)E_SYS_ICON.GEN_WING_L, 52, 19, this);
		// The two wing sprites sit at x 52 and 312, on either side of the title at x 187.
		IWIconSpr infoSprR = new IWIconSpr((int)E_SYS_ICON.GEN_WING_R, 312, 19, this);

		// 取引結果
		InfoWndLbl infoLblTitle = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Tradeshop_MSG_TRADE_RESULT_RESULT), DefsCol.UI, 187, 19, MgrSystem.FS_W24, this);

		// 背景立体格子
		MgrWnd.CreateSpr(infoSprL);
		MgrWnd.CreateSpr(infoSprR);

		MgrWnd.CreateLbl(infoLblTitle);

		// ---------------------------------

		GVWPTradeResult param = GetParam<GVWPTradeResult>();

		// 買取
		InfoWndLblR infoLabelAtk = new InfoWndLblR(MgrGVFix.GetMes(E_SYS_MES.Tradeshop_MSG_TRADE_RESULT_BUY),
			DefsCol. UI, XR_LABEL, Y_LINE_1, FONZ_SIZE, this);
		// 売却
		InfoWndLblR infoLabelDef = new InfoWndLblR(MgrGVFix.GetMes(E_SYS_MES.Tradeshop_MSG_TRADE_RESULT_SELL),
			DefsCol.UI, XR_LABEL, Y_LINE_2, FONZ_SIZE, this);
		// 収支
		InfoWndLblR infoLblShipLife = new InfoWndLblR(MgrGVFix.GetMes(E_SYS_MES.Tradeshop_MSG_TRADE_RESULT_BENEFIT),
			DefsCol.UI, XR_LABEL, Y_LINE_3, FONZ_SIZE, this);
		// 所持金
		InfoWndLblR infoLblCrew = new InfoWndLblR(MgrGVFix.GetMes(E_SYS_MES.Tradeshop_MSG_TRADE_RESULT_MONEY),
			DefsCol.UI, XR_LABEL, Y_LINE_4, FONZ_SIZE, this);

		// ---------------------------------

		string strBuy = Util.NumToFormatedString(param.TOTAL_PURCHASE);
		string strSale = Util.NumToFormatedString(param.TOTAL_SALE);
		string strProfit = Util.NumToFormatedString(param.PROFIT);
		// The money row shows the player's current silver, not a value carried in the trade result
		// parameter.
		string strSilver = Util.NumToFormatedString(MgrGVPlayer.STATUS.SILVER);
		// 買取額
		InfoWndLblR infoLabelAtkV = new InfoWndLblR(strBuy,
			DefsCol.UI, XR_NUM, Y_LINE_1, FONZ_SIZE, this);

		// 売却額
		InfoWndLblR infoLabelDefV = new InfoWndLblR(strSale,
			DefsCol.UI, XR_NUM, Y_LINE_2, FONZ_SIZE, this);
		// 収支
		InfoWndLblR infoLblShipLifeV = new InfoWndLblR(strProfit,
			DefsCol.UI, XR_NUM, Y_LINE_3, FONZ_SIZE, this);

		// 所持金額
		InfoWndLblR infoLblCrewV = new InfoWndLblR(strSilver,
			DefsCol.UI, XR_NUM, Y_LINE_4, FONZ_SIZE, this);

		// ---------------------------------

		int benefit = (int)(((float)param.PROFIT / (float)(param.TOTAL_SALE - param.PROFIT)) * 100);
		// The rate is profit divided by (sale minus profit), times 100; for a sale of 1500 with
		// profit 500, 500 / 1000 * 100 gives 50, and any result above 999 is cut to 999.
		benefit = UnityEngine.Mathf.Min(benefit, 999);		// 日またぎで売却金額が0になった場合の対策

		// The rate label appears only when something was sold; a loss gives a negative rate, for
		// example sale 800 with profit -200 gives -200 / 1000 * 100 = -20.
		if (param.TOTAL_SALE > 0)
		{
			string strBenefit = string.Empty;
			// Black is only a starting value; both branches below replace it.
			UnityEngine.Color color = UnityEngine.Color.black;
			if (param.PROFIT > 0)
			{
				strBenefit = MgrGVFix.GetMes(E_SYS_MES.Tradeshop_MSG_TRADE_RESULT_BENEFIT_PER, benefit.ToString());
				color = DefsCol.RATIO_UP;
			}
			else
			{
				strBenefit = MgrGVFix.GetMes(E_SYS_MES.Tradeshop_MSG_TRADE_RESULT_LOST_PER, benefit.ToString());
				color = DefsCol.RATIO_DOWN;
			}

			// 利益率
			InfoWndLbl infoLblShipLifeSkultEfect = new InfoWndLbl(strBenefit,
				color, X_SKILL_EFFECT, Y_LINE_3, FONZ_SIZE, this);

			MgrWnd.CreateLbl(infoLblShipLifeSkultEfect);
		}

		// The row captions and values are created after the rate label, whatever the branch above
		// did.
		MgrWnd.CreateLbl(infoLabelAtk);
		MgrWnd.CreateLbl(infoLabelDef);
		MgrWnd.CreateLbl(infoLblShipLife);
		MgrWnd.CreateLbl(infoLblCrew);

		MgrWnd.CreateLbl(infoLabelAtkV);
		MgrWnd.CreateLbl(infoLabelDefV);
		MgrWnd.CreateLbl(infoLblShipLifeV);
		MgrWnd.CreateLbl(infoLblCrewV);

		//*****************************************************

		if (benefit > 0) {
			// 紙吹雪
			WndBase pParent = MgrWnd.Find(2);
			// The coin effect is parented to window 2 rather than to this child, so its placement
			// follows that window.
			InfoWnd infoWnd2D = new InfoWnd( MgrWnd.GetNewWindowID(), 0, 0, 10, 10, pParent);

			// A rate of 49 or less picks COIN and 50 or more picks COIN2; the 1500/500 example
			// above gives 50 and so COIN2.
			if( benefit < 50 ){
				//50%未満
				infoWnd2D.PARAM = new GVWP2DEffect( GVWP2DEffect.E_KIND.EVENT,
													E_EFFECT.COIN, 0, 0);
			}
			else{
				//50%以上
				infoWnd2D.PARAM = new GVWP2DEffect( GVWP2DEffect.E_KIND.EVENT,
													E_EFFECT.COIN2, 0, 0);
			}

			MgrWnd.CreateWindow<GVWnd2DEffect>(infoWnd2D);

		}
		else {
			// A rate of zero or below plays the market sound instead of any coin effect.
			MgrGVSE.Play(E_SE.MARKET);
		}

		// ---------------------------------

		// 取引スキルを適用
		if (param.SKILL_ID > 0)
		{
			int idxSkillLv = param.SKILL_LV;
			// The skill level goes through Util.IDtoIDX before it is used to index the effect
			// parameters.
			idxSkillLv = Util.IDtoIDX(idxSkillLv);
			S_FIX_SKILL fixSkill = MgrGVFix.FindDataSkill(param.SKILL_ID);
			S_FIX_SKILL_EFFECT skillEffect = MgrGVFix.FindDataSkillEffect(fixSkill.DETAIL_ID);

			// Kind 16 puts its rate beside the sale row (Y_LINE_2) and kind 15 beside the purchase
			// row (Y_LINE_1), both in RATIO_UP; any other kind adds no label.
			if (skillEffect.EFFECT_KIND == 16)
			{
				// 買取値上げ
				int rate = skillEffect.GetEffectParam(idxSkillLv);
				// The rate is appended after an opening parenthesis and followed by the percent-up
				// message text.
				string strRate = "(" + rate + MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_PERCENT_UP);
				InfoWndLbl infoLabelSkillEffectVal1 = new InfoWndLbl(strRate,
					DefsCol.RATIO_UP, X_SKILL_EFFECT, Y_LINE_2, FONZ_SIZE, this);
				MgrWnd.CreateLbl(infoLabelSkillEffectVal1);
			}

			if (skillEffect.EFFECT_KIND == 15)
			{
				// 値引き
				int rate = skillEffect.GetEffectParam(idxSkillLv);
				string strRate = "(" + rate + MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_PERCENT_OFF);
				InfoWndLbl infoLabelSkillEffectVal2 = new InfoWndLbl(strRate,
					DefsCol.RATIO_UP, X_SKILL_EFFECT, Y_LINE_1, FONZ_SIZE, this);
				MgrWnd.CreateLbl(infoLabelSkillEffectVal2);
			}
		}


		// ---------------------------------

		////決定
		InfoWnd infoBtnDecide = new InfoWnd(ID_BTN_DECIDE,
			320,
			GVWndComBtn.ComY(CalcHeight()),
			0,
			0,
			this);

		GVWPComBtn comBtnParam = new GVWPComBtn(E_SYS_BTN.GENERIC_DECO,
			MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_CONFIRM));
		// The decide button is 188 by 55, at x 320 and at the y GVWndComBtn.ComY derives from the
		// 240-pixel height.
		comBtnParam.SetSize(188, 55);
		infoBtnDecide.PARAM = comBtnParam;
		GVWndComBtn.CreateFunc(infoBtnDecide);
		RegCommand(ID_BTN_DECIDE, FUNC_BTN_DECIDE);

	}

	/*-------------------------------------------------------------------------*//**
	* ボタンコールバック関数
	*    @param   _type       通知されたコールバックタイプ
	*    @param   _param      送られてきたパラメータ
	*//*-------------------------------------------------------------------------*/
	protected bool FUNC_BTN_DECIDE(int _type, object _param)
	{
		if (_type == 0)
		{
			// Without a trade result parameter the press is forwarded at once, as a plain close.
			GVWPTradeResult param_result = GetParam<GVWPTradeResult>();
			if (param_result == null)
			{
				PostCommand(ID, _type, _param);
				return true;
			}

			// With competition points (BASE above 0), the popup opens and the parent is not told
			// yet; it is notified later from FUNC_WND_COMPETITION_POINT_RESULT.
			if (param_result.COMPETITION_PT_INFO != null && param_result.COMPETITION_PT_INFO.BASE > 0)
			{
				GVWndCompetitionPointResult.Create(ID_WND_COMPETITION_POINT_RESULT, param_result.COMPETITION_PT_INFO, this);
				RegCommand(ID_WND_COMPETITION_POINT_RESULT, FUNC_WND_COMPETITION_POINT_RESULT);
				return true;
			}

			PostCommand(ID, _type, _param);
			return true;
		}
		return (false);
	}

	protected bool FUNC_WND_COMPETITION_POINT_RESULT(int _type, object _param)
	{
		// Type 23 from the popup destroys it and then posts command 0, so the parent sees the same
		// command as a direct decide, carrying the popup's parameter.
		if (_type == 23)
		{
			MgrWnd.FindDestroy(ID_WND_COMPETITION_POINT_RESULT);
			PostCommand(ID, 0, _param);
			return (true);
		}
		return (false);
	}

}
