/*
 * Builds a fixed 951x530 window that reports the outcome of a homebase conquest: two wing sprites
 * around a title, a confirm button, a sizer-laid-out result panel and a row of reward icons.
 * MakeParts reads the received conquest result and looks up its fixed data by RESULT_ID. If that
 * lookup fails, it stops after the title and button. Rewards are split into text-only lines
 * (silver, lot points, materials), listed under the effect message, and icon rewards, placed in a
 * horizontal row with a number display attached to each. Pressing confirm posts E_COM.CONFIRM with
 * the button's parameter to this window's own ID.
 */
using System.Collections.Generic;
using UnityEngine;

public class GVChildHomebaseConquestResult : ChildBase {
	#region 定数
	public enum E_COM {
		/// <summary>
		/// CONFIRM takes the next value, 23.
		/// </summary>
		INVALID = 22,
		CONFIRM,
	};
	// ウインドウ関連
	const int X_TITLE = 414, X_WING_L = 278, X_WING_R = 542, Y_TITLE = 19;
	// 結果ウインドウ関連
	const int X_RESULT = 88, Y_RESULT = 61;
	// 報酬ウインドウ関連
	const int X_REWARD = X_WING_L, Y_REWARD = 421;
	/// <summary>
	/// Position of each reward's number display inside its icon window, passed to InfoWndRB.
	/// </summary>
	const int NUM_POS_BTM_X = 8, NUM_POS_BTM_Y = 8;
	// 報酬ウインドウ関連
	const int ICON_OFFSET = 80;
	/// <summary>
	/// Flexible blank inserted before the title, effect and reward-title columns so they share one
	/// left indent.
	/// </summary>
	const int TEXT_OFFSET = 132;
	const int LINE_W = 780;
	/// <summary>
	/// Flexible vertical blanks placed before the result line and the reward line in the sizer
	/// column.
	/// </summary>
	const int Y_LINE_1 = 57, Y_LINE_2 = 310;
	const int Y_REWARD_TITLE = 325;
	const int LINE_SPAN = 15;
	const int Y_TEXT_OFFSET = 60;
	#endregion

	#region 変数
	// 各ウィンドウID
	int ID_BTN_CONFIRM = MgrWnd.GetNewWindowID();
	int TITLE_SIZE = MgrSystem.FS_W26;
	#endregion  変数
	#region システム
	public GVChildHomebaseConquestResult() { }
	void Start() {
		base.Start();
	}
	override public void Update() {
		base.Update();
	}

	//------------------------------------------------------.
	// 構築.
	//------------------------------------------------------.
	override public void OnCreate() {
		// パーツ生成
		MakeParts();
		// コマンド
		RegCommand(ID_BTN_CONFIRM, FUNC_BTN_CONFIRM);
		base.OnCreate();
	}

	/// <summary>
	/// Also feeds GVWndComBtn.ComX, so changing the width moves the confirm button.
	/// </summary>
	public static int CalcWidth() {
		return 951;
	}

	public static int CalcHeight() {
		return 530;
	}

	/// <summary>
	/// パーツ生成.
	/// </summary>
	protected void MakeParts() {
		// 翼
		{
			IWIconSpr IWSpr = new IWIconSpr(58, X_WING_L, Y_TITLE, this);
			MgrWnd.CreateSpr(IWSpr);
		}
		// 翼
		{
			IWIconSpr IWSpr = new IWIconSpr(59, X_WING_R, Y_TITLE, this);
			MgrWnd.CreateSpr(IWSpr);
		}
		// ウインドウタイトル
		{
			InfoWndLbl lbl = new InfoWndLbl(
					MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_CONQ_REPORT),
					DefsCol.UI, X_TITLE, Y_TITLE, TITLE_SIZE, this);
			MgrWnd.CreateLbl(lbl);
		}
		// 決定ボタン
		int x = GVWndComBtn.ComX(CalcWidth(), (int)E_SYS_BTN.GENERIC_DECO);
		// The button's Y comes from the fixed height, just as its X comes from the fixed width.
		int y = GVWndComBtn.ComY(CalcHeight());
		{
			GVWndComBtn.CreateFunc(
				new InfoWnd(ID_BTN_CONFIRM, x, y, 0, 0, this) {
				PARAM = new GVWPComBtn(
					E_SYS_BTN.GENERIC_DECO,
					MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_CONFIRM))
				});
		}
		// 結果ウインドウ
		// 報酬ウインドウ
		//データ取得.
		S_RECV_HOMEBASE_CONQUEST_RESULT_DATA Conquest = MgrGVRecv.GetHomebaseConquestResultData();
		// The result data is fetched here and again inside GetConquestResultEffectText; both read
		// the same received record.
		S_UT_HOMEBASE_CONQUEST_RESULT Result = Conquest.GET_HOMEBASE_CONQUEST_RESULT();
		S_FIX_HOMEBASE_CONQUEST_RESULT rData = MgrGVFix.FindDataHomebaseConquestResult(Result.RESULT_ID);
		// 失敗の場合はここで終了.
		if (rData == null) {
			// Leaves only the wings, title and confirm button: no sizer, effect text or rewards
			// are built.
			return;
		}
		S_UT_REWARD_INFO Reward = Conquest.GET_REWARD_INFO();
		List<S_INFO_REWARD> ListSpritesReward = new List<S_INFO_REWARD>();
		List<S_INFO_REWARD> ListTextReward = new List<S_INFO_REWARD>();
		//銀.
		if (rData.REWARD_SILVER > 0) {
			// Silver comes from the fixed result data, not from the received reward arrays, and is
			// added first, so it is listed above the other text rewards.
			S_INFO_REWARD silverReward = new S_INFO_REWARD(
				(byte)E_REWARD_TYPE.SILVER, 0, (int)rData.REWARD_SILVER, 0);
			ListTextReward.Add(silverReward);
		}
		
		//報酬アイテムリスト作成.
		for (int _idx = 0; _idx < Reward.TYPE.Length; ++_idx) {
			// Reward.TYPE, ID and NUM are parallel arrays read at the same index; a TYPE of 0 is
			// an empty slot and is skipped.
			if (Reward.TYPE[_idx] == 0) {
				continue;
			}
			// TYPE is narrowed to byte and ID to ushort to fit S_INFO_REWARD.
			S_INFO_REWARD rReward = new S_INFO_REWARD((byte)Reward.TYPE[_idx], (ushort)Reward.ID[_idx], Reward.NUM[_idx], 0);
			// IsTextOnly decides whether a reward becomes a name and count line in the sizer or an
			// icon in the bottom row.
			if (IsTextOnly(rReward) == true) {
				ListTextReward.Add(rReward);
			}
			else {
				ListSpritesReward.Add(rReward);
			}
		}

		//Sizer設定.
		InfoWndLbl lblTitle = new InfoWndLbl(
				rData.TITLE, DefsCol.UI, MgrSystem.FS_W16, this);
		// 効果メッセージ取得.
		string textEffect = GetConquestResultEffectText();
		//  センタリングしてParamのX、Yを決める設定が入っていないのでGVで処理してある
		InfoWndLbl lblEffect = null;
		// An empty effect string means no effect label; the null check inside the sizer then drops
		// both the label and its spacing.
		if ( textEffect != string.Empty ) {
			lblEffect = new InfoWndLbl( textEffect,
					DefsCol.UI, MgrSystem.FS_W16, this);
		}


		InfoWndLbl lblReward = new InfoWndLbl(
				MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_ACQUISITION_ITEMS), DefsCol.UI, MgrSystem.FS_W16, this);
		//ライン幅指定幅.
		InfoWnd ResultLine = new InfoWnd(LINE_W, 10, this);
		InfoWnd RewardLine = new InfoWnd(LINE_W, 10, this);
		//Slzer設定.
		m_Sizer = new WndSizer();
		// The outer vertical column holds the title row, result line, effect and text-reward
		// block, reward line and reward-title row, in that order.
		m_Sizer.BeginVertical();
			//タイトル.
			m_Sizer.BeginHorizontal();
				m_Sizer.InsertFlexHBlank(TEXT_OFFSET);
				m_Sizer.Insert(WndLbl.CreateFunc, lblTitle);
			m_Sizer.EndHorizontal();

			//ライン1.
			m_Sizer.InsertFlexVBlank(Y_LINE_1);
			// Each separator line is LINE_W wide and 10 high.
			m_Sizer.Insert(GVWndHLine.CreateFunc, ResultLine);
			m_Sizer.InsertVBlank(LINE_SPAN);
			
			//効果.
			m_Sizer.BeginHorizontal();
				m_Sizer.InsertFlexHBlank(TEXT_OFFSET);
				m_Sizer.BeginVertical();
				if ( lblEffect != null ) {
					m_Sizer.Insert( WndLbl.CreateFunc, lblEffect );
					m_Sizer.InsertVBlank(LINE_SPAN);
				}

			//銀など表示のみの物.
			   foreach (S_INFO_REWARD rItem in ListTextReward) {
				   //Label.
				   string Name = DefsReward.GetRewardName(rItem.TYPE, rItem.ID);
				   InfoWndLbl lblItem = new InfoWndLbl(
					   Name,
					   DefsCol.UI, MgrSystem.FS_W16, this);
				   //Number.
				   string Number = string.Format("+{0}", rItem.NUM);
				   // The count is shown with a plus sign, so NUM 500 becomes "+500".
				   InfoWndLbl lblNum = new InfoWndLbl(
					   Number,
					   DefsCol.UI, MgrSystem.FS_W16, this);
				   //Name * Num.
				   m_Sizer.InsertH2Flex(WndLbl.CreateFunc, lblItem, 192, WndLbl.CreateFunc, lblNum);
				   // Each text reward puts its name and count on one row, followed by LINE_SPAN of
				   // spacing.
				   m_Sizer.InsertVBlank(LINE_SPAN);
			   }
				m_Sizer.EndVertical();
			m_Sizer.EndHorizontal();

			//ライン2.
			m_Sizer.InsertFlexVBlank(Y_LINE_2);
			// The reward line sits after a flexible blank of Y_LINE_2.
			m_Sizer.Insert(GVWndHLine.CreateFunc, RewardLine);

			//報酬タイトル(専用の拡張Paramは無い模様).
			m_Sizer.BeginHorizontal();
				m_Sizer.InsertFlexHBlank(TEXT_OFFSET);
				m_Sizer.BeginVertical();
					m_Sizer.InsertFlexVBlank(Y_REWARD_TITLE);
					m_Sizer.Insert(WndLbl.CreateFunc, lblReward);
				m_Sizer.EndVertical();
			m_Sizer.EndHorizontal();
		m_Sizer.EndVertical();

		//生成.
		m_Sizer.Create(X_RESULT, Y_RESULT);

		//アイテム(数字以外).
		int cnt = 0;
		// Icon rewards are created outside the sizer, at absolute positions in a single row with
		// no wrapping.
		foreach (S_INFO_REWARD rItem in ListSpritesReward) {
			//アイテム.
			InfoWndSprite reward = DefsReward.GetRewardIcon(rItem.TYPE, rItem.ID, this);
			reward.X = X_REWARD + cnt * ICON_OFFSET;
			reward.Y = Y_REWARD;
			// Each icon is shown with no frame.
			reward.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true);
			// The returned window becomes the parent of the number display below, so the count
			// moves with its icon.
			WndBase wb = GVWndFStill.CreateFunc( reward );
			//数字.
			MgrWnd.CreateWindow< GVChildNumberDisplay >(
				new InfoWndRB( 
					MgrWnd.GetNewWindowID(),
					NUM_POS_BTM_X, NUM_POS_BTM_Y,
					GVChildNumberDisplay.CalcWidth( rItem.NUM ),
					GVChildNumberDisplay.CalcHeight( rItem.NUM ),
					wb ) {
						CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE,
						PARAM = rItem.NUM
					}
			);
			// cnt counts only icon rewards, so text rewards leave no gaps in the icon row.
			++cnt;
		}
	}

	/// <summary>
	/// Returns an empty string when there are no effect values, no fixed data, the wrong number of
	/// values or a failed name lookup. Types with no case, town level up and the item-success types
	/// also give an empty string. MakeParts treats an empty string as no effect line.
	/// </summary>
	protected string GetConquestResultEffectText() {
		//結果記録.
		string Ret = string.Empty;
		S_RECV_HOMEBASE_CONQUEST_RESULT_DATA Conquest = MgrGVRecv.GetHomebaseConquestResultData();
		S_UT_HOMEBASE_CONQUEST_RESULT Result = Conquest.GET_HOMEBASE_CONQUEST_RESULT();
		if ( Result.EFFECT_VALUE.Length == 0 ) {
			return Ret;
		}
		S_FIX_HOMEBASE_CONQUEST_RESULT rData = MgrGVFix.FindDataHomebaseConquestResult(Result.RESULT_ID);
		if (rData == null) {
			Debug.LogError("No data.");
			return Ret;
		}
		S_FIX_POINT_BASE rPoint;
		S_FIX_SEA rArea;
		// RESULT_TYPE comes from the fixed data, not from the received record.
		E_HOMEBASE_CONQUEST_RESULT_TYPE enumType = (E_HOMEBASE_CONQUEST_RESULT_TYPE)rData.RESULT_TYPE;
		switch( enumType ) {
		case E_HOMEBASE_CONQUEST_RESULT_TYPE.COMM_INT_UP:
			// Each effect case needs exactly two values, before at index 0 and after at index 1.
			if ( 2 != Result.EFFECT_VALUE.Length ) {
				return Ret;
			}
			// Point-based effects name their target through POINT_ID, while the sea-based cases
			// use AREA_ID.
			rPoint = MgrGVFix.FindDataPointBase(Result.POINT_ID);
			if (rPoint == null) {
				return Ret;
			}
			Ret = MgrGVFix.GetMes(
				E_SYS_MES.Homebase_MSG_HOMEBASE_CONQ_CP_INT_UP,
				rPoint.NAME,
				Result.EFFECT_VALUE[0],
				Result.EFFECT_VALUE[1]);
			break; 
		//タウンレベルアップ中立地点というのが存在しないと思う.
		case E_HOMEBASE_CONQUEST_RESULT_TYPE.COMM_TOWN_LV_UP:
			break;
		case E_HOMEBASE_CONQUEST_RESULT_TYPE.BATTLE_DANGER_DWN:
			if (2 != Result.EFFECT_VALUE.Length) {
				return Ret;
			}
			rArea = MgrGVFix.FindDataSea(Result.AREA_ID);
			if (rArea == null) {
				return Ret;
			}
			Ret = MgrGVFix.GetMes(
				E_SYS_MES.Homebase_MSG_HOMEBASE_CONQ_BP_DANGER_DWN,
				rArea.NAME,
				Result.EFFECT_VALUE[0],
				Result.EFFECT_VALUE[1]);
			break;
		//アドバンス前進率アップ.
		case E_HOMEBASE_CONQUEST_RESULT_TYPE.ADV_ADVANCE:
			// This case also needs GENERAL_VALUE to hold exactly two entries: the ruin ID at index
			// 0 and the level at index 1.
			if ((2 != Result.EFFECT_VALUE.Length) || (2 != Result.GENERAL_VALUE.Length)) {
				return Ret;
			}
			int _BaseValue = Result.GENERAL_VALUE[0];
			int _Level = Result.GENERAL_VALUE[1];
			// The ruin row supplies its own name and a RUIN_BASE_ID, which is looked up next for
			// the second name in the message.
			S_FIX_RUIN rRuin = MgrGVFix.GetArrayRuin().FindByRuinIDAndLV(_BaseValue, _Level);
			if (rRuin == null) {
				return Ret;
			}
			S_FIX_RUIN_BASE rRuinBase = MgrGVFix.FindDataRuinBase(rRuin.RUIN_BASE_ID);
			if (rRuinBase == null) {
				return Ret;
			}
			Ret = MgrGVFix.GetMes(
				E_SYS_MES.Homebase_MSG_HOMEBASE_CONQ_AP_ADVANCE_UP,
				rRuinBase.NAME,
				rRuin.NAME,
				Result.EFFECT_VALUE[0],
				Result.EFFECT_VALUE[1]);
			break;
		case E_HOMEBASE_CONQUEST_RESULT_TYPE.BATTLE_FAIL_DANGER_UP:
			if (2 != Result.EFFECT_VALUE.Length) {
				return Ret;
			}
			rArea = MgrGVFix.FindDataSea(Result.AREA_ID);
			if (rArea == null) {
				return Ret;
			}
			Ret = MgrGVFix.GetMes(
				E_SYS_MES.Homebase_MSG_HOMEBASE_CONQ_BP_DANGER_UP,
				rArea.NAME,
				Result.EFFECT_VALUE[0],
				Result.EFFECT_VALUE[1]);
			break;
		case E_HOMEBASE_CONQUEST_RESULT_TYPE.COMM_FAIL_INT_DWN:
			if (2 != Result.EFFECT_VALUE.Length) {
				return Ret;
			}
			rPoint = MgrGVFix.FindDataPointBase(Result.POINT_ID);
			if (rPoint == null) {
				return Ret;
			}
			Ret = MgrGVFix.GetMes(
				E_SYS_MES.Homebase_MSG_HOMEBASE_CONQ_CP_INT_DWN,
				rPoint.NAME,
				Result.EFFECT_VALUE[0],
				Result.EFFECT_VALUE[1]);
			break;
		//成功したらアイテムゲット.
		case E_HOMEBASE_CONQUEST_RESULT_TYPE.ADV_SUC_ITEM:
		case E_HOMEBASE_CONQUEST_RESULT_TYPE.BATTLE_SUC_ITEM:
		case E_HOMEBASE_CONQUEST_RESULT_TYPE.COMM_TRADE_SUC_ITEM:
			break;
		}
		return Ret;
	}

	/// <summary>
	/// Only LOT_POINT, MATERIAL and SILVER are text-only; every other reward type is shown as an
	/// icon.
	/// </summary>
	protected bool IsTextOnly( S_INFO_REWARD rItem ) {
		bool bRet = false;
		switch ((E_REWARD_TYPE)rItem.TYPE) {
		case E_REWARD_TYPE.LOT_POINT:
		case E_REWARD_TYPE.MATERIAL:
		case E_REWARD_TYPE.SILVER:
			bRet = true;
			break;
		}
		return bRet;
	}
	#endregion  システム

	#region コマンド _共通.
	/// <summary>
	/// Only _type 0 is handled and returns true; any other type returns false.
	/// </summary>
	protected bool FUNC_BTN_CONFIRM(int _type, object _param) {
		if (_type == 0) {
			//確認.
			PostCommand(ID, (int)E_COM.CONFIRM, _param);
			return true;
		}
		return false;
	}
	#endregion
}
