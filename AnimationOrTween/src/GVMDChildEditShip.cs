/*
 * Builds a debug editing window, opened while in home port, for the sortie fleet's per-ship values
 * (condition, crew, three skill IDs, one trade goods entry), four ranking values, event difficulty
 * progress, event points and the chance gauge. OnCreate creates one edit box per value, pre-filled
 * from the player managers and from the ready data passed as the window parameter. It lays the
 * boxes out with a WndSizer and registers the button commands and the EDIT_SHIP protocol
 * callbacks. The update button reads every box back by ID into one send structure and sends it,
 * and the success callback reloads ships and event state from the reply. The ID arrays filled in
 * OnCreate are the only link between creating the boxes and reading them later, so OnCreate must
 * run before any command fires.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 母港にいる間の艦情報を編集.
/// </summary>
public class GVMDChildEditShip : GVMDChildEditBase
{
	// 表示を編集するための定数.
	const int W_EDIT = 80;				// 編集ボックスの横幅.
	/// <summary>
	/// Height shared by every edit box and button here; the boss check box is H_EDIT square.
	/// </summary>
	const int H_EDIT = 30;				// 編集ボックスの縦幅.
	/// <summary>
	/// X_BLANK is also used as the vertical gap between rows in the label columns, while the edit
	/// columns use Y_BLANK.
	/// </summary>
	const int X_BLANK = 20;				// 横の隙間.
	const int Y_BLANK = 10;				// 縦の隙間.

	// ウィンドウID.
	int ID_BTN_UPDATE			= MgrWnd.GetNewWindowID();
	/// <summary>
	/// Single-instance controls get their IDs once per instance when field initializers run;
	/// per-ship and per-row IDs are drawn later in OnCreate.
	/// </summary>
	int ID_EDIT_FEVER_COUNTER		= MgrWnd.GetNewWindowID();
	int ID_BTN_FEVER_COUNTER		= MgrWnd.GetNewWindowID();
	int ID_EDIT_EVENT_POINT			= MgrWnd.GetNewWindowID();
	int ID_EDIT_ASTRAL_POINT		= MgrWnd.GetNewWindowID();

	// 艦ごとの入力欄のID.
	int[] ID_LBL_SHIP_NAME;             // 艦名ラベル.
	/// <summary>
	/// Each per-ship array is indexed by the ship's slot in sortie order; FUNC_SEND_EDIT_DATA reads
	/// the boxes back by the same index.
	/// </summary>
	int[] ID_EDIT_SHIP_HP;				// 艦HP入力欄.
	int[] ID_EDIT_CREW_NUM;				// 艦乗員入力欄.
	int[] ID_EDIT_SHIP_SKILL1;			// 艦特性入力欄.
	int[] ID_EDIT_SHIP_SKILL2;			// 艦特性入力欄.
	int[] ID_EDIT_SHIP_SKILL3;			// 艦特性入力欄.
	int[] ID_BTN_SHIP_MAX;              // 艦MAXボタン.
	int[] ID_EDIT_TRADE_ID;				// 交易品ID入力欄.
	int[] ID_EDIT_TRADE_NUM;			// 交易品数入力欄.

	/// <summary>
	/// Sized to the four ranking labels in OnCreate.
	/// </summary>
	int[] ID_EDIT_RANK_POINT;			// 全艦隊ランクポイント.
	/// <summary>
	/// These three arrays hold one entry for a match event (a single league row), otherwise three
	/// (one per difficulty).
	/// </summary>
	int[] ID_EDIT_EVENT_STEP;			// イベントレベル入力欄.
	int[] ID_EDIT_EVENT_DEGREE;			// イベント進行度入力欄.
	int[] ID_EDIT_BOSS_EXIST;			// ボス出現チェック.

	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start() {
		base.Start();
	}

	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update() {
		base.Update();
	}

	/// <summary>
	/// ウィンドウ生成
	/// </summary>
	public override void OnCreate() {

		// IDの用意.
		int		asize = MgrGVPlayer.FLEET.GetActiveShipNum();		// MgrGVPlayerが行っているのでサイズは確定している.
		// Every per-ship array uses the active ship count, but the loop below walks the sortie
		// array and skips UIDs with no ship, so trailing slots can stay 0 in the ID arrays and
		// null in the window arrays.
		ID_LBL_SHIP_NAME	= new int[asize];
		ID_EDIT_SHIP_HP		= new int[asize];
		ID_EDIT_CREW_NUM	= new int[asize];
		ID_EDIT_SHIP_SKILL1	= new int[asize];
		ID_EDIT_SHIP_SKILL2	= new int[asize];
		ID_EDIT_SHIP_SKILL3	= new int[asize];
		ID_BTN_SHIP_MAX		= new int[asize];
		ID_EDIT_TRADE_ID	= new int[asize];
		ID_EDIT_TRADE_NUM	= new int[asize];

		// 入力用ラベルを先に作っておく.
		InfoWndLbl[]		wndLblName	= new InfoWndLbl[ID_LBL_SHIP_NAME.Length];
		// Window info arrays parallel to the ID arrays; they only feed the layout and are not kept
		// after OnCreate.
		InfoWnd[]			wndHp		= new InfoWnd[ID_EDIT_SHIP_HP.Length];
		InfoWnd[]			wndCrew		= new InfoWnd[ID_EDIT_CREW_NUM.Length];
		InfoWnd[]			wndSkill1	= new InfoWnd[ID_EDIT_SHIP_SKILL1.Length];
		InfoWnd[]			wndSkill2	= new InfoWnd[ID_EDIT_SHIP_SKILL2.Length];
		InfoWnd[]			wndSkill3	= new InfoWnd[ID_EDIT_SHIP_SKILL3.Length];
		InfoWndLblBtn[]		wndBtnMax	= new InfoWndLblBtn[ID_BTN_SHIP_MAX.Length];
		InfoWnd[]			wndTid		= new InfoWnd[ID_EDIT_TRADE_ID.Length];
		InfoWnd[]			wndTNum		= new InfoWnd[ID_EDIT_TRADE_NUM.Length];

		// ind counts only ships actually found, so it is both the slot index and the index into
		// the held trade goods list.
		int ind = 0;
		List<S_INFO_UID>	shipUIDs	= MgrGVPlayer.FLEET.GetSortieArray();
		foreach(S_INFO_UID ov in shipUIDs) {
			S_INFO_SHIP		ship	= MgrGVPlayer.SHIP_LIST.GetShipByUID(ov);
			if (ship==null) continue;

			S_INFO_TRADE_HAVE	trade	= null;
			// Trade goods are paired with ships by position: the n-th found ship shows the n-th
			// held goods entry, or 0 and 0 when the list is shorter. With 3 ships and 2 entries,
			// the third ship shows ID 0 and count 0.
			if (ind < MgrGVPlayer.TRADEGOODS_LIST.TRADEGOODS_ARRAY.Count) {
				trade = MgrGVPlayer.TRADEGOODS_LIST.TRADEGOODS_ARRAY[ind];
			}
			int		tid		= 0;
			int		tnum	= 0;
			if (trade!=null) {
				tid		= trade.TRADE_GOODS_ID;
				tnum	= trade.NUM;
			}

			wndLblName[ind]	= new InfoWndLbl(ship.NAME, DefsCol.UI, WndBase.MX, WndBase.MY, MgrSystem.FS_W16, this);
			ID_EDIT_SHIP_HP[ind]	=	MgrWnd.GetNewWindowID();
			// Each edit box gets a fresh window ID and is pre-filled with the current value as
			// text. Boxes are 48 wide, except the trade ID box at 64, and every box in this window
			// uses the same ChildParamEdit arguments 6 and -2.
			wndHp[ind]				=	new InfoWnd(ID_EDIT_SHIP_HP[ind], 48, H_EDIT, this);
			wndHp[ind].PARAM		= 	new ChildParamEdit(MgrSystem.FS_W16,
															ship.CONDITION.ToString(),
															6, -2);
			ID_EDIT_CREW_NUM[ind]	=	MgrWnd.GetNewWindowID();
			wndCrew[ind]			=	new InfoWnd(ID_EDIT_CREW_NUM[ind], 48, H_EDIT, this);
			wndCrew[ind].PARAM		= 	new ChildParamEdit(MgrSystem.FS_W16,
															ship.CREW.ToString(),
															6, -2);
			ID_EDIT_SHIP_SKILL1[ind]	=	MgrWnd.GetNewWindowID();
			wndSkill1[ind]			=	new InfoWnd(ID_EDIT_SHIP_SKILL1[ind], 48, H_EDIT, this);
			// The three skill boxes read SHIP_SKILL_ID at indexes 0 to 2, so that array must hold
			// at least three entries.
			wndSkill1[ind].PARAM	= 	new ChildParamEdit(MgrSystem.FS_W16,
															ship.SHIP_SKILL_ID[0].ToString(),
															6, -2);
			ID_EDIT_SHIP_SKILL2[ind]= 	MgrWnd.GetNewWindowID();
			wndSkill2[ind]			=	new InfoWnd(ID_EDIT_SHIP_SKILL2[ind], 48, H_EDIT, this);
			wndSkill2[ind].PARAM	= 	new ChildParamEdit(MgrSystem.FS_W16,
															ship.SHIP_SKILL_ID[1].ToString(),
															6, -2);
			ID_EDIT_SHIP_SKILL3[ind]=	MgrWnd.GetNewWindowID();
			wndSkill3[ind]			=	new InfoWnd(ID_EDIT_SHIP_SKILL3[ind], 48, H_EDIT, this);
			wndSkill3[ind].PARAM 	=	new ChildParamEdit(MgrSystem.FS_W16,
															ship.SHIP_SKILL_ID[2].ToString(),
															6, -2);
			ID_BTN_SHIP_MAX[ind]	=	MgrWnd.GetNewWindowID();
			// This button gets its row index later through SetParam, which is how
			// FUNC_BTN_SHIP_MAX knows which row to fill.
			wndBtnMax[ind]			=	new InfoWndLblBtn(ID_BTN_SHIP_MAX[ind], "MAX", DefsCol.UI, W_EDIT, H_EDIT, this);
			ID_EDIT_TRADE_ID[ind]		=	MgrWnd.GetNewWindowID();
			wndTid[ind]				=	new InfoWnd(ID_EDIT_TRADE_ID[ind], 64, H_EDIT, this);
			wndTid[ind].PARAM		= 	new ChildParamEdit(MgrSystem.FS_W16,
															tid.ToString(),
															6, -2);
			ID_EDIT_TRADE_NUM[ind]	=	MgrWnd.GetNewWindowID();
			wndTNum[ind]			=	new InfoWnd(ID_EDIT_TRADE_NUM[ind], 48, H_EDIT, this);
			wndTNum[ind].PARAM 		=	new ChildParamEdit(MgrSystem.FS_W16,
															tnum.ToString(),
															6, -2);
			ind++;
		}


		// Column headers: the first two come from system message text, the rest are fixed strings.
		InfoWndLbl	lHp		= new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_CONDITION), DefsCol.UI, WndBase.MX, WndBase.MY, MgrSystem.FS_W16, this);
		InfoWndLbl	lCrew	= new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_CREW), DefsCol.UI, WndBase.MX, WndBase.MY, MgrSystem.FS_W16, this);
		InfoWndLbl	lCond1	= new InfoWndLbl("船特性1", DefsCol.UI, WndBase.MX, WndBase.MY, MgrSystem.FS_W16, this);
		InfoWndLbl	lCond2	= new InfoWndLbl("船特性2", DefsCol.UI, WndBase.MX, WndBase.MY, MgrSystem.FS_W16, this);
		InfoWndLbl	lCond3	= new InfoWndLbl("船特性3", DefsCol.UI, WndBase.MX, WndBase.MY, MgrSystem.FS_W16, this);
		InfoWndLbl	lTid	= new InfoWndLbl("交易品ID", DefsCol.UI, WndBase.MX, WndBase.MY, MgrSystem.FS_W16, this);
		InfoWndLbl	lTNum	= new InfoWndLbl("交易品個数", DefsCol.UI, WndBase.MX, WndBase.MY, MgrSystem.FS_W16, this);

		// ランキングデータ作成.
		string[]			strs	= new string[]{"航続距離", "海戦Ｐｔ", "総売却額", "ヘルプＰ"};
		// param.RANKING is indexed by the same i, so it must hold at least four entries.
		ID_EDIT_RANK_POINT			=	new int[strs.Length];
		InfoWndLbl[]		wndNames	=	new InfoWndLbl[strs.Length];
		InfoWnd[]			wnds		=	new InfoWnd[strs.Length];
		// Initial values handed to this window as its parameter; they supply the ranking, event
		// clear state and event point boxes.
		S_RECV_EDIT_SHIP_READY_DATA		param	= GetParam<S_RECV_EDIT_SHIP_READY_DATA>();
		for(int i=0; i<strs.Length; ++i) {
			wndNames[i]				=	new InfoWndLbl(strs[i], DefsCol.UI, WndBase.MX, WndBase.MY, MgrSystem.FS_W16, this);
			ID_EDIT_RANK_POINT[i]	=	MgrWnd.GetNewWindowID();
			wnds[i]					=	new InfoWnd(ID_EDIT_RANK_POINT[i], W_EDIT, H_EDIT, this);
			wnds[i].PARAM			= 	new ChildParamEdit(MgrSystem.FS_W16,
														   param.RANKING[i].ToString(),
														   6, -2);
		}

		// EV難易度データ作成.
		int		OPT_SIZE	= MgrGVPlayer.EVENT_LIST.IsMatchEvent() ? 1 : 3;// 対戦EVの時はリーグ選択.

		// OPT_SIZE sets the row count: 1 league row for a match event, otherwise 3 difficulty
		// rows.
		string[]			strs2		= new string[OPT_SIZE];
		ID_EDIT_EVENT_STEP				=	new int[strs2.Length];
		ID_EDIT_EVENT_DEGREE			=	new int[strs2.Length];
		ID_EDIT_BOSS_EXIST			=	new int[strs2.Length];
		InfoWndLbl[]		wndNames2	=	new InfoWndLbl[strs2.Length];
		InfoWnd[]			wnds2_0		=	new InfoWnd[strs2.Length];
		InfoWnd[]			wnds2_1		=	new InfoWnd[strs2.Length];
		InfoWnd[]			wnds2_3		=	new InfoWnd[strs2.Length];

		if (MgrGVPlayer.EVENT_LIST.IsMatchEvent()) {
			strs2[0]		= "リーグ";
		} else {
			strs2[0]		= "初級";
			strs2[1]		= "中級";
			strs2[2]		= "上級";
		}

		for(int i=0; i<OPT_SIZE; ++i) {
			wndNames2[i]					=	new InfoWndLbl(strs2[i], DefsCol.UI, WndBase.MX, WndBase.MY, MgrSystem.FS_W16, this);

			int		step	= 0;	// とりあえず0にしておく.
			int		deg		= 0;	// とりあえず0にしておく.

			if (MgrGVPlayer.EVENT_LIST.IsMatchEvent()) {
				// 対戦の場合はリーグから差分を出す.
				int	league	=	MgrGVPlayer.EVENT_ENEMY.LEAGUE;
				// League 0 leaves step and degree at 0. Otherwise the league is mapped to a
				// difficulty index, and that entry of the clear arrays fills the single row.
				if (league!=0) {
					int	diff	=	S_INFO_EVENT.GetDifficultyByLeague(league);
					step	= param.EVENT_STATE_CLEAR_STEP[diff];
					deg		= param.EVENT_STATE_CLEAR_DEGREE[diff];
				}
			} else {
				// Non-match events read row i only when the received arrays are long enough, so
				// shorter arrays leave later rows at 0.
				if (param.EVENT_STATE_CLEAR_STEP.Length > i) {
					step	=	param.EVENT_STATE_CLEAR_STEP[i];
				}
				if (param.EVENT_STATE_CLEAR_DEGREE.Length > i) {
					deg		=	param.EVENT_STATE_CLEAR_DEGREE[i];
				}
			}

			ID_EDIT_EVENT_STEP[i]		=	MgrWnd.GetNewWindowID();
			wnds2_0[i]					=	new InfoWnd(ID_EDIT_EVENT_STEP[i], 60, H_EDIT, this);
			wnds2_0[i].PARAM			= 	new ChildParamEdit(MgrSystem.FS_W16,
															   step.ToString(),
															   6, -2);
			ID_EDIT_EVENT_DEGREE[i]		=	MgrWnd.GetNewWindowID();
			wnds2_1[i]					=	new InfoWnd(ID_EDIT_EVENT_DEGREE[i], W_EDIT, H_EDIT, this);
			wnds2_1[i].PARAM			= 	new ChildParamEdit(MgrSystem.FS_W16,
															   deg.ToString(),
															   6, -2);
			ID_EDIT_BOSS_EXIST[i]		=	MgrWnd.GetNewWindowID();
			// The boss box is square, gets no PARAM and takes no initial value from param.
			wnds2_3[i]					=	new InfoWnd(ID_EDIT_BOSS_EXIST[i], H_EDIT, H_EDIT, this);
		}

		InfoWndLbl	lGage	= new InfoWndLbl("レベル", DefsCol.UI, WndBase.MX, WndBase.MY, MgrSystem.FS_W16, this);
		InfoWndLbl	lBoss	= new InfoWndLbl("ボス出現", DefsCol.UI, WndBase.MX, WndBase.MY, MgrSystem.FS_W16, this);
		// Only the header text changes with the event kind; the boxes under it always hold
		// EVENT_STATE_CLEAR_DEGREE.
		string		typeStr	= MgrGVPlayer.EVENT_LIST.IsMatchEvent()
							? "ボス出現率"
							: "雑魚倒し数";
		InfoWndLbl	lDefeat	= new InfoWndLbl(typeStr, DefsCol.UI, WndBase.MX, WndBase.MY, MgrSystem.FS_W16, this);
		InfoWndLbl	lVCount	= new InfoWndLbl("チャンスゲージ", DefsCol.UI, WndBase.MX, WndBase.MY, MgrSystem.FS_W16, this);
		InfoWnd		wndVCount	= new InfoWnd(ID_EDIT_FEVER_COUNTER, W_EDIT, H_EDIT, this);
		InfoWndLblBtn	wndVViewer= new InfoWndLblBtn(ID_BTN_FEVER_COUNTER, "ゲージ詳細", DefsCol.UI, Y_BLANK, Y_BLANK, 100, 50, this);
		int		fV	= 0;
		// The gauge value comes from the first event whose type is INVEST or BTL_INVEST; with
		// none, the box shows 0.
		S_INFO_EVENT	eV = MgrGVPlayer.EVENT_LIST.LIST.Find((S_INFO_EVENT ev) => {
			return ev.TYPE==E_EVENT_TYPE.INVEST
				|| ev.TYPE==E_EVENT_TYPE.BTL_INVEST;
		});
		if (eV!=null) {
			fV	= eV.V_COUNTER;
		}
		wndVCount.PARAM			= 	new ChildParamEdit(MgrSystem.FS_W16,
													   fV.ToString(),
													   6, -2);
		InfoWndLbl		lpEv	= new InfoWndLbl("イベントPt", DefsCol.UI, WndBase.MX, WndBase.MY, MgrSystem.FS_W16, this);
		InfoWnd			wndpEv	= new InfoWnd(ID_EDIT_EVENT_POINT, W_EDIT, H_EDIT, this);
		InfoWndLbl		lpAs	= new InfoWndLbl("アストラルPt", DefsCol.UI, WndBase.MX, WndBase.MY, MgrSystem.FS_W16, this);
		InfoWnd			wndpAs	= new InfoWnd(ID_EDIT_ASTRAL_POINT, W_EDIT, H_EDIT, this);
		// The box under the event point label shows the sum of the defeat, invest and treasure
		// points: 10, 0 and 5 show 15. On send, that value goes back into only one of the three
		// fields, chosen by event kind.
		int				pAs		=	param.EVENT_STATE_POINT_DEFEAT
								+	param.EVENT_STATE_POINT_INVEST
								+	param.EVENT_STATE_POINT_TREASURE;
		// The box under the astral label shows the event lot point.
		int				pSp		=	param.EVENT_STATE_EVENT_LOT_POINT;
		wndpEv.PARAM			= 	new ChildParamEdit(MgrSystem.FS_W16,
													   pAs.ToString(),
													   6, -2);
		wndpAs.PARAM			= 	new ChildParamEdit(MgrSystem.FS_W16,
													   pSp.ToString(),
													   6, -2);


		// 表示中の情報更新する.
		Dictionary<InfoWndLbl, InfoWnd[]>	list	= new Dictionary<InfoWndLbl, InfoWnd[]>();
		// Each key is a column header and its value is the column of per-ship boxes under it.
		list.Add(lHp, wndHp);
		list.Add(lCrew, wndCrew);
		list.Add(lCond1, wndSkill1);
		list.Add(lCond2, wndSkill2);
		list.Add(lCond3, wndSkill3);
		list.Add(lTid, wndTid);
		list.Add(lTNum, wndTNum);

		// サイザーで整形する.
		m_Sizer = new WndSizer();
		// Layout is a top row (names, MAX buttons, one column per header) above a bottom row
		// (event points, event difficulty, ranking). Every Begin call must stay paired with its
		// End call.
		m_Sizer.BeginVertical();
		// 艦の名前を表示
		m_Sizer.BeginHorizontal();
			m_Sizer.BeginVertical();
			m_Sizer.InsertVBlank(X_BLANK);
			// Null entries, meaning slots with no ship, are skipped so only created entries are
			// placed.
			foreach(InfoWndLbl ov2 in wndLblName) {
				if (ov2==null) continue;
				m_Sizer.Insert(WndLbl.CreateFunc, ov2 );
				m_Sizer.InsertVBlank(X_BLANK);
			}
			m_Sizer.EndVertical();
			m_Sizer.InsertHBlank(X_BLANK);
			m_Sizer.BeginVertical();
			// The MAX column starts lower than the other columns by the font size value minus 5.
			m_Sizer.InsertVBlank((int)MgrSystem.FS_W16-5);
			foreach(InfoWndLblBtn ov2 in wndBtnMax) {
				if (ov2==null) continue;
				m_Sizer.Insert(WndLblBtn.CreateFunc, ov2 );
				m_Sizer.InsertVBlank(Y_BLANK);
			}
			m_Sizer.EndVertical();
			foreach(KeyValuePair<InfoWndLbl, InfoWnd[]> item in list) {
				m_Sizer.InsertHBlank(X_BLANK);
				m_Sizer.BeginVertical();
				m_Sizer.Insert(WndLbl.CreateFunc, item.Key);
				foreach(InfoWnd ov2 in item.Value) {
					if (ov2==null) continue;
					m_Sizer.Insert(ChildEdit.CreateFunc, ov2);
					m_Sizer.InsertVBlank(Y_BLANK);
				}
				m_Sizer.EndVertical();
			}
			m_Sizer.EndHorizontal();

			m_Sizer.InsertVBlank(Y_BLANK);
			m_Sizer.BeginHorizontal();
			{
				// The event point, astral and gauge blocks are laid out only while an event is
				// active.
				if (MgrGVPlayer.EVENT_LIST.IsActive()) {
					m_Sizer.BeginVertical();
					m_Sizer.InsertVBlank(X_BLANK);
					m_Sizer.Insert(WndLbl.CreateFunc, lpEv);
					m_Sizer.InsertVBlank(X_BLANK);
					m_Sizer.Insert(WndLbl.CreateFunc, lpAs);
					m_Sizer.InsertVBlank(X_BLANK);
					m_Sizer.Insert(WndLbl.CreateFunc, lVCount);
					m_Sizer.InsertVBlank(X_BLANK);
					m_Sizer.Insert(WndLblBtn.CreateFunc, wndVViewer);
					m_Sizer.EndVertical();
					m_Sizer.InsertHBlank(X_BLANK);
					m_Sizer.BeginVertical();
					m_Sizer.InsertVBlank(Y_BLANK);
					m_Sizer.Insert(ChildEdit.CreateFunc, wndpEv);
					m_Sizer.InsertVBlank(Y_BLANK);
					m_Sizer.Insert(ChildEdit.CreateFunc, wndpAs);
					m_Sizer.InsertVBlank(Y_BLANK);
					m_Sizer.Insert(ChildEdit.CreateFunc, wndVCount);
					m_Sizer.EndVertical();
					m_Sizer.InsertHBlank(X_BLANK);
				}

				// イベント情報編集
				if (MgrGVPlayer.EVENT_LIST.IsBattleEvent() || MgrGVPlayer.EVENT_LIST.IsMatchEvent()) {
					m_Sizer.BeginVertical();
					m_Sizer.InsertVBlank(X_BLANK);
					foreach(InfoWndLbl ov2 in wndNames2) {
						if (ov2==null) continue;
						m_Sizer.Insert(WndLbl.CreateFunc, ov2);
						m_Sizer.InsertVBlank(X_BLANK);
					}
					m_Sizer.EndVertical();
					m_Sizer.InsertHBlank(X_BLANK);
					m_Sizer.BeginVertical();
					m_Sizer.Insert(WndLbl.CreateFunc, lGage);
					foreach(InfoWnd ov2 in wnds2_0) {
						if (ov2==null) continue;
						m_Sizer.Insert(ChildEdit.CreateFunc, ov2);
						m_Sizer.InsertVBlank(Y_BLANK);
					}
					m_Sizer.EndVertical();
					m_Sizer.InsertHBlank(X_BLANK);
					m_Sizer.BeginVertical();
					m_Sizer.Insert(WndLbl.CreateFunc, lDefeat);
					foreach(InfoWnd ov2 in wnds2_1) {
						if (ov2==null) continue;
						m_Sizer.Insert(ChildEdit.CreateFunc, ov2);
						m_Sizer.InsertVBlank(Y_BLANK);
					}
					m_Sizer.EndVertical();
					m_Sizer.InsertHBlank(X_BLANK);
					m_Sizer.BeginVertical();
					m_Sizer.Insert(WndLbl.CreateFunc, lBoss);
					foreach(InfoWnd ov2 in wnds2_3) {
						if (ov2==null) continue;
						// Boss entries use the check box factory, which is why FUNC_SEND_EDIT_DATA
						// casts them to GVWndCheck.
						m_Sizer.Insert(GVWndCheck.CreateFunc, ov2);
						m_Sizer.InsertVBlank(Y_BLANK);
					}
					m_Sizer.EndVertical();
					m_Sizer.InsertHBlank(X_BLANK);
				}

				// ランクポイント.
				m_Sizer.BeginVertical();
				m_Sizer.InsertVBlank(X_BLANK);
				foreach(InfoWndLbl ov2 in wndNames) {
					if (ov2==null) continue;
					m_Sizer.Insert(WndLbl.CreateFunc, ov2);
					m_Sizer.InsertVBlank(X_BLANK);
				}
				m_Sizer.EndVertical();
				m_Sizer.InsertHBlank(X_BLANK);
				m_Sizer.BeginVertical();
				m_Sizer.InsertVBlank(X_BLANK);
				foreach(InfoWnd ov2 in wnds) {
					if (ov2==null) continue;
					m_Sizer.Insert(ChildEdit.CreateFunc, ov2);
					m_Sizer.InsertVBlank(Y_BLANK);
				}
				// CURRENT_ID 0 adds a note asking the user to join an event before opening this
				// screen.
				if (MgrGVPlayer.EVENT_LIST.CURRENT_ID==0) {
					InfoWndLbl	l	= new InfoWndLbl("※イベントのデバッグは、イベントに参加してからこの画面を開いて下さい", DefsCol.UI, WndBase.MX, WndBase.MY, MgrSystem.FS_W16, this);
					m_Sizer.Insert(WndLbl.CreateFunc, l);
				}
				m_Sizer.EndVertical();

			}
			m_Sizer.EndHorizontal();
		m_Sizer.EndVertical();

		// Create builds the windows at 50,50. Only after this can MgrWnd.Find return them, so the
		// hiding and command registration below must follow it.
		m_Sizer.Create(50, 50);

		// A match event with league 0 has no difficulty values to show, so the row's boxes are
		// hidden and a red note asks the user to press the sortie-preparation button first.
		if (MgrGVPlayer.EVENT_LIST.IsMatchEvent() && MgrGVPlayer.EVENT_ENEMY.LEAGUE==0) {
			for(int i=0; i<OPT_SIZE; ++i) {
				WndBase		w;
				w = MgrWnd.Find(ID_EDIT_EVENT_STEP[i]);
				if (w!=null) w.SetVisible(false);
				w = MgrWnd.Find(ID_EDIT_EVENT_DEGREE[i]);
				if (w!=null) w.SetVisible(false);
				w = MgrWnd.Find(ID_EDIT_BOSS_EXIST[i]);
				if (w!=null) w.SetVisible(false);
			}
			string		msg	= "※対戦EVのデバッグ機能を完全に利用するためには「出航準備」ボタンを押してから利用してください";
			InfoWndLbl	msgW	= new InfoWndLbl(msg, DefsCol.UI_RED, WndBase.MX, WndBase.MY, MgrSystem.FS_W16, this);
			MgrWnd.CreateLbl(msgW);
		}


		// 更新ボタン.
		WndLblBtn.CreateFunc(new InfoWndLblBtnRB(ID_BTN_UPDATE, "更新する", DefsCol.UI, Y_BLANK, Y_BLANK, 100, 50, this));

		// プロトコールの登録.
		MgrGVProtcol.RegCallBack(
				E_PROTO.EDIT_SHIP,
				new MgrGVProtcol.CallBackProtocol(this.CB_EDIT_SHIP_S),
				new MgrGVProtcol.CallBackProtocol(this.CB_EDIT_SHIP_E)
			);

		// The gauge button only opens an information dialog listing the gauge codes.
		RegCommand(ID_BTN_FEVER_COUNTER, this.FUNC_BTN_FEVER_COUNTER);

		// 更新ボタンを押せるように.
		RegCommand(ID_BTN_UPDATE, this.FUNC_SEND_EDIT_DATA);
		// Each MAX button found gets its row index as parameter, which FUNC_BTN_SHIP_MAX casts
		// back to int.
		for(int i=0; i<ID_BTN_SHIP_MAX.Length; ++i) {
			WndBase	w	= MgrWnd.Find(ID_BTN_SHIP_MAX[i]);
			if (w==null) continue;

			w.SetParam(i);
			RegCommand(ID_BTN_SHIP_MAX[i], this.FUNC_BTN_SHIP_MAX);
		}
		// Called last, after all windows and commands exist.
		base.OnCreate();
	}

	/// <summary>
	/// Fixed window size for callers.
	/// </summary>
	public static int CalcWidth() { return 920; }
	public static int CalcHeight() { return 400; }

	/// <summary>
	/// 更新用メッセージ送信を見るボタンです.
	/// </summary>
	protected bool FUNC_SEND_EDIT_DATA(int _type, object _param) {
		// _type 0 is the button press; any other type is ignored and returns false.
		if (_type==0) {
			S_SEND_EDIT_SHIP_DATA		snd	= new S_SEND_EDIT_SHIP_DATA();
			// Every per-ship send array takes the length of the ID arrays, which is the active
			// ship count. Condition is sent as byte and the other values as ushort.
			snd.SHIP_CONDITION		= new byte[ID_EDIT_SHIP_HP.Length];
			snd.SHIP_CREW			= new ushort[ID_EDIT_CREW_NUM.Length];
			snd.SHIP_SKILL_ID1		= new ushort[ID_EDIT_SHIP_SKILL1.Length];
			snd.SHIP_SKILL_ID2		= new ushort[ID_EDIT_SHIP_SKILL2.Length];
			snd.SHIP_SKILL_ID3		= new ushort[ID_EDIT_SHIP_SKILL3.Length];
			snd.TRADE_ID			= new ushort[ID_EDIT_TRADE_ID.Length];
			snd.TRADE_NUM			= new ushort[ID_EDIT_TRADE_NUM.Length];
			for(int i=0; i<snd.SHIP_CONDITION.Length; ++i) {
				snd.SHIP_CONDITION[i]	= GetEditValueByte(ID_EDIT_SHIP_HP[i]);
				snd.SHIP_CREW[i]		= GetEditValueUshort(ID_EDIT_CREW_NUM[i]);
				snd.SHIP_SKILL_ID1[i]	= GetEditValueUshort(ID_EDIT_SHIP_SKILL1[i]);
				snd.SHIP_SKILL_ID2[i]	= GetEditValueUshort(ID_EDIT_SHIP_SKILL2[i]);
				snd.SHIP_SKILL_ID3[i]	= GetEditValueUshort(ID_EDIT_SHIP_SKILL3[i]);
				snd.TRADE_ID[i]			= GetEditValueUshort(ID_EDIT_TRADE_ID[i]);
				snd.TRADE_NUM[i]		= GetEditValueUshort(ID_EDIT_TRADE_NUM[i]);
			}

			// ランクポイントを送信.
			snd.RANKING	= new int[ID_EDIT_RANK_POINT.Length];
			for(int i=0; i<snd.RANKING.Length; ++i) {
				snd.RANKING[i]	= GetEditValueInt(ID_EDIT_RANK_POINT[i]);
			}

			// EV難易度を送信.
			snd.EVENT_STATE_CLEAR_STEP		= new ushort[ID_EDIT_EVENT_STEP.Length];
			snd.EVENT_STATE_CLEAR_DEGREE	= new byte[ID_EDIT_EVENT_DEGREE.Length];
			// BOSS_EXIST starts all 0, and a row becomes 1 only when its check box is found and
			// checked.
			snd.BOSS_EXIST				= new byte[ID_EDIT_BOSS_EXIST.Length];
			for(int i=0; i<snd.EVENT_STATE_CLEAR_STEP.Length; ++i) {
				snd.EVENT_STATE_CLEAR_STEP[i]		= GetEditValueUshort(ID_EDIT_EVENT_STEP[i]);
				snd.EVENT_STATE_CLEAR_DEGREE[i]		= GetEditValueByte(ID_EDIT_EVENT_DEGREE[i]);
				GVWndCheck	boss	= MgrWnd.Find(ID_EDIT_BOSS_EXIST[i]) as GVWndCheck;
				if (boss!=null) {
					Debug.Log("check : " + boss.IS_CHECK);
					if (boss.IS_CHECK) {
						snd.BOSS_EXIST[i]					= 1;
					}
				}
			}

			// イベントのポイントを送信.
			if (MgrGVPlayer.EVENT_LIST.IsBattleEvent() || MgrGVPlayer.EVENT_LIST.IsMatchEvent()) {
				// The single event point box is written to one field chosen by event kind; if no
				// kind matches, none of the three is set.
				snd.EVENT_STATE_POINT_DEFEAT	= GetEditValueInt(ID_EDIT_EVENT_POINT);
			} else if (MgrGVPlayer.EVENT_LIST.IsTradeEvent()) {
				snd.EVENT_STATE_POINT_INVEST	= GetEditValueInt(ID_EDIT_EVENT_POINT);
			} else if (MgrGVPlayer.EVENT_LIST.IsDigEvent()) {
				snd.EVENT_STATE_POINT_TREASURE	= GetEditValueInt(ID_EDIT_EVENT_POINT);
			}
			// The astral box goes to the lot point as ushort, and the gauge box goes to the V
			// counter as byte.
			snd.EVENT_STATE_EVENT_LOT_POINT 	= GetEditValueUshort(ID_EDIT_ASTRAL_POINT);
			// フィーバーを送信.
			snd.EVENT_STATE_V_COUNTER			= GetEditValueByte(ID_EDIT_FEVER_COUNTER);
			// The reply arrives in CB_EDIT_SHIP_S or CB_EDIT_SHIP_E, registered in OnCreate.
			MgrGVProtcol.Send(E_PROTO.EDIT_SHIP, snd);
			return true;
		}
		return false;
	}

	/// <summary>
	/// ゲージ詳細.
	/// </summary>
	protected bool FUNC_BTN_FEVER_COUNTER(int _type, object _param) {
		if (_type==0) {
			// 100 triggers a random chance, codes from 101 pick a specific chance whose meaning
			// depends on event kind, and values below 100 set the gauge and clear any chance.
			string			mes	= "100→ランダムにチャンス発生\n";
			if (MgrGVPlayer.EVENT_LIST.IsBattleEvent()) {
				mes			+= "101→ヴィクトリーチャンス\n";
				mes			+= "102→ストライクチャンス\n";
				mes			+= "103→リカバーチャンス\n";
			} else if (MgrGVPlayer.EVENT_LIST.IsTradeEvent()) {
				mes			+= "101→ダブルチャンス\n";
				mes			+= "102→ネクストチャンス\n";
				mes			+= "103→スリーチャンス\n";
				mes			+= "104→ゼロチャンス\n";
			} else if (MgrGVPlayer.EVENT_LIST.IsMatchEvent()) {
				mes			+= "101→ダブルチャンス\n";
				mes			+= "102→EVエコノミーチャンス\n";
				mes			+= "103→スキルチャンス\n";
				mes			+= "104→アストラルチャンス\n";
				mes			+= "105→ギルドチャンス\n";
			} else if (MgrGVPlayer.EVENT_LIST.IsDigEvent()) {
				mes			+= "101→ダブルチャンス\n";
				mes			+= "102→ポイントチャンス\n";
				mes			+= "103→EVエコノミーチャンス\n";
				mes			+= "104→カラーチャンス\n";
			}
			mes			+= "100未満→指定の値をセットし、チャンス解除";

			// Shown as a message dialog whose yes callback is the empty FUNC_CONFIRM.
			WndParamYesNo	param	= new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, mes, DefsCol.UI);
			GVWndYesNo.Create(param,
					new WndYesNo.YesNoCallBack(this.FUNC_CONFIRM),
					null, false, true);
			return true;
		}
		return false;

	}

	/// <summary>
	/// MAXボタンが押されたときの処理.
	/// </summary>
	protected bool FUNC_BTN_SHIP_MAX(int _type, object _param) {
		if (_type==0) {
			// 選択されている艦隊を一覧.
			List<S_INFO_UID>	shipUIDs	= MgrGVPlayer.FLEET.GetSortieArray();

			// _param is the row index set in OnCreate; it indexes the sortie list and the HP and
			// crew ID arrays alike.
			S_INFO_UID	uid	= shipUIDs[(int)_param];
			if (uid==null) return false;
			S_INFO_SHIP	ship	= MgrGVPlayer.SHIP_LIST.GetShipByUID(uid);
			if (ship==null) return false;
			// MAX writes 100 into the condition box and the ship's MAX_CREW into the crew box;
			// nothing is sent until the update button is pressed.
			SetTextToEdit(ID_EDIT_SHIP_HP[(int)_param] , 100.ToString());
			SetTextToEdit(ID_EDIT_CREW_NUM[(int)_param] , ship.MAX_CREW.ToString());
			return true;
		}
		return false;
	}

	/// <summary>
	/// 確認ウィンドウで「はい」が押されたときの処理.
	/// </summary>
	protected void FUNC_CONFIRM(object _param) {
	}



	/// <summary>
	/// プロトコール受信.
	/// </summary>
	protected bool CB_EDIT_SHIP_S(E_PROTO _proto, object _param) {
		// Replaces the whole ship list from the reply. Only during an active event does it then
		// apply the fever type, cast to the enum of the current event kind, along with the fever
		// end time and the event state.
		S_RECV_EDIT_SHIP_DATA		param	= _param as S_RECV_EDIT_SHIP_DATA;
		MgrGVPlayer.SHIP_LIST.Init(param.GET_SHIP());
		if (MgrGVPlayer.EVENT_LIST.IsActive()) {
			if (MgrGVPlayer.EVENT_LIST.IsBattleEvent()) {
				MgrGVPlayer.STATUS.SetBtlEventFerver((E_EVENT_BTL_FEVER) param.FEVER_TYPE);
			} else if (MgrGVPlayer.EVENT_LIST.IsTradeEvent()) {
				MgrGVPlayer.STATUS.SetInvestEventFerver((E_EVENT_INVEST_FEVER) param.FEVER_TYPE);
			} else if (MgrGVPlayer.EVENT_LIST.IsMatchEvent()) {
				MgrGVPlayer.STATUS.SetMatchEventFerver((E_EVENT_MATCH_FEVER) param.FEVER_TYPE);
			} else if (MgrGVPlayer.EVENT_LIST.IsDigEvent()) {
				MgrGVPlayer.STATUS.SetDigEventFerver((E_EVENT_DIG_FEVER) param.FEVER_TYPE);
			}
			// FEVER_TIME arrives as a string and is converted with Util.StrToDate.
			MgrGVPlayer.STATUS.VICTORY_END_DATE	= Util.StrToDate(param.FEVER_TIME);
			MgrGVPlayer.EVENT_LIST.InitState(param.GET_EVENT_STATE());
		}
		Debug.Log("データを更新しました.");
		// Confirms the update with the same dialog style as the gauge help.
		GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, "データを更新しました.", DefsCol.UI),
				new WndYesNo.YesNoCallBack(this.FUNC_CONFIRM),
				null, false, true);
		return true;
	}

	/// <summary>
	/// プロトコール受信.
	/// </summary>
	protected bool CB_EDIT_SHIP_E(E_PROTO _proto, object _param) {
		// The error callback returns true and does nothing else.
		return true;
	}
}
