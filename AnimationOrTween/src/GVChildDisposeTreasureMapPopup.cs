/*
 * Confirmation popup for discarding one treasure map. The map ID arrives in INIT_INFO.PARAM and is
 * matched against the player's map list to find the chart and quest IDs. Those IDs pick the name
 * shown in the first line of text. The delete button starts disabled, and only FUNC_CHK turns it
 * on when the checkbox is ticked. Confirm and cancel each post a YES or NO command to the parent
 * and then close the modal.
 */
using UnityEngine;

/// <summary>
/// GV用宝の地図破棄確認ポップアップクラス
/// </summary>
public class GVChildDisposeTreasureMapPopup : ChildBase
{
	#region ボタンID
	/// <summary>
	/// Per-instance IDs that tie each created control to its RegCommand handler.
	/// </summary>
	private int ID_BTN_CONFIRM = MgrWnd.GetNewWindowID();
	private int ID_BTN_CANCEL = MgrWnd.GetNewWindowID();
	private int ID_CHK = MgrWnd.GetNewWindowID();
	#endregion

	#region private変数(デフォルト配置用)

	// ラベル文字位置
    private int LINE1_X = 239;
    private int LINE1_Y = 34;
    private int LINE2_X = 239;
    private int LINE2_Y = 115;	//最初に持ちだせる
    private int LINE3_X = 131;
    private int LINE3_Y = 145;

	// ボタン配置定義
    private int BTN1_X = 71;
    private int BTN2_X = 246;
    private int BTN_MID_X = 240;	// 中間点X
    private int BTN_Y = 200;		// 座標Y

	//チェックボタンの座標
    private int CHK_X = 88;
    private int CHK_Y = 132;

	#endregion

	//-------------------------------------------------------------------------
	// デフォルト
	//-------------------------------------------------------------------------
	public GVChildDisposeTreasureMapPopup() { }
	public void Start() { base.Start(); }
	public void Update() { base.Update(); }

	//-------------------------------------------------------------------------
	// 生成イベント
	//-------------------------------------------------------------------------
	public override void OnCreate()
	{
		// If no map matches, both IDs stay 0 and CreateCheckBox falls back to the generic treasure
		// map name.
		int param = (int)INIT_INFO.PARAM;
		int TreasureMapChartID = 0;
		int questID = 0;
		foreach (S_INFO_TREASURE_MAP map in MgrGVPlayer.TREASURE_MAP_LIST.TREASURE_MAP)
		{
			// Empty entries in the list are skipped.
			if (map == null) { continue; }
			if (map.TREASURE_MAP_ID == param)
			{
				TreasureMapChartID = map.TREASURE_MAP_CHART_ID;
				questID = map.QUEST_ID;
				break;
			}
		}

		CreateCheckBox(TreasureMapChartID,questID);

		//コマンドテーブルに登録
		RegCommand(ID_CHK, FUNC_CHK);
		RegCommand(ID_BTN_CONFIRM, FUNC_BTN_CONFIRM);
		RegCommand(ID_BTN_CANCEL, FUNC_BTN_CANCEL);

		base.OnCreate();
	}

	//-------------------------------------------------------------------------
	// サイズ計算
	//-------------------------------------------------------------------------
	public static int CalcWidth()
	{
		// Evaluates to 480.
		return 460 - 80 + 100;
	}
	public static int CalcHeight()
	{
		return 282;
	}


	//-------------------------------------------------------------------------
	// 破棄実行ボタンイベント
	//-------------------------------------------------------------------------
	protected bool FUNC_BTN_CONFIRM(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// The command is posted before the modal closes, so the parent receives the
			// map param first.
			PostCommand(ID, (int)E_COMMAND_TYPE.YESNO_YES, _param);
			MgrWnd.CloseModal(true);
			return true;
		}
		return false;
	}

	//-------------------------------------------------------------------------
	// 破棄キャンセルボタンイベント
	//-------------------------------------------------------------------------
	protected bool FUNC_BTN_CANCEL(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// Cancel mirrors confirm: it passes the same param back with YESNO_NO, then closes the
			// modal.
			PostCommand(ID, (int)E_COMMAND_TYPE.YESNO_NO, _param);
			MgrWnd.CloseModal(true);
			return true;
		}
		return false;
	}


	//-------------------------------------------------------------------------
	// チェックボタンを押下した場合は本処理を動かす
	//-------------------------------------------------------------------------
	protected bool FUNC_CHK(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// Reads the check state after the click and enables or disables OK to match, so the
			// delete button works only while the box is ticked. Returns false in every case.
			GVWndComBtn OKButton = MgrWnd.Find(ID_BTN_CONFIRM) as GVWndComBtn;
			GVWndCheck check = MgrWnd.Find(ID_CHK) as GVWndCheck;
			if (check.IS_CHECK == true)
			{
				OKButton.SetEnable(true,true);
			}
			else
			{
				OKButton.SetEnable(false,true);
			}
		}
		return false;
	}

    //-------------------------------------------------------------------------
    //文言生成
    //-------------------------------------------------------------------------
	protected void CreateCheckBox(int nTreasureMapChartID,int nQuestID)
    {
        string strChartName, strLine1, strLine2, strLine3;
        strChartName = strLine1 = strLine2 = strLine3 = string.Empty;

		// Name priority: a non-empty quest name when the quest ID is positive, then the terrain
		// name from the chart's category, then the generic treasure map message.
		string strName = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP);
		strChartName = strName;
		S_FIX_CHART chart = MgrGVFix.FindDataChart(nTreasureMapChartID);
		if (chart != null)
		{
			int nCategory = chart.TERRAIN_CATEGORY;
			S_FIX_TREASURE_MAP_TERRAIN_NAME record = MgrGVFix.FindDataTreasureMapTerrainName(nCategory);
			if (record != null)
			{
				strChartName = record.NAME;
			}
		}


		if(nQuestID > 0)
		{
			string strQuestName = MgrGVFix.GetArrayTreasureMapCommonTable().GetTreasureMapNameFromQuestID(nQuestID);
			if(strQuestName != string.Empty && strQuestName.Length > 0)
			{
				strChartName = strQuestName;
			}
		}

        strLine1 = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP_CONFIRM_1, strChartName);
        strLine2 = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP_CONFIRM_2);
        strLine3 = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP_CONFIRM_3);

        GVWndTextArea.CreateFunc(new InfoWndLbl(strLine1, DefsCol.UI, LINE1_X, LINE1_Y, MgrSystem.FS_W16, this) { PARAM = new GVWPTextArea(21, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL) });
        GVWndTextArea.CreateFunc(new InfoWndLbl(strLine2, DefsCol.UI, LINE2_X, LINE2_Y, MgrSystem.FS_W16, this){ PARAM = new GVWPTextArea(21, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL) });
        GVWndTextArea.CreateFunc(new InfoWndLbl(strLine3, DefsCol.UI, LINE3_X, LINE3_Y, MgrSystem.FS_W16, this) { PARAM = new GVWPTextArea(16,-20) });

		//チェックボタン
        InfoWnd info = new InfoWnd(ID_CHK, CHK_X, CHK_Y, 32, 32, this);
        GVWndCheck.CreateFunc(info);

		//OKボタン
        InfoWnd info2 = new InfoWnd(ID_BTN_CONFIRM, BTN1_X, BTN_Y, 0, 0, this);
		string Value = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP_DELETE);
        info2.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, Value);
        GVWndComBtn OKButton = GVWndComBtn.CreateFunc(info2);
        // Stays disabled until FUNC_CHK sees the checkbox ticked.
        OKButton.SetEnable(false,true);

		//キャンセルボタン
        GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_CANCEL, BTN2_X, BTN_Y, 0, 0, this) { PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_BREAK_OFF)) });

    }
}
