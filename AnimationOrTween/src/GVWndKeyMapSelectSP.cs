/*
 * Selection screen for key map refinement. It lists the key maps whose IDs the caller passes as a
 * List<int> in INIT_INFO.PARAM, next to a back button. The list is rebuilt from those IDs on
 * create and on rebuild. Both list selections and the return button are re-posted under this
 * window's own ID with the same command type and parameter, so this class only forwards them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// キーマップリファイン選択画面.
/// </summary>
public class GVWndKeyMapSelectSP : WndBase
{
	private const int X_LIST = 19;
	private const int X_RETURN = 361;
	private const int Y_LIST = 40;
	private const int Y_RETURN = 400;

	private const int NUM_KEYMAP = 4;

	private int ID_CHILD_KEYMAP_LIST = MgrWnd.GetNewWindowID();
	private int ID_BTN_RETURN = MgrWnd.GetNewWindowID();


	/// <summary>
	/// AWAKE.
	/// </summary>
	public void Start()
	{
		//	親クラスのStart関数を実行
		base.Start();
	}
	/// <summary>
	/// UPDATE.
	/// </summary>
	public void Update()
	{
		//	親クラスのUpdate関数を実行
		base.Update();
	}
	/// <summary>
	/// 生成.
	/// </summary>
	public override void OnCreate()
	{
		//	βボトム戻る
		MgrWnd.FindDestroy(ID_BTN_RETURN);
		var strReturn = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_RETURN);
		var infoRtn = new InfoWnd(ID_BTN_RETURN, X_RETURN, Y_RETURN, 0, 0, this);
		infoRtn.PARAM =new GVWPComBtnFlex(E_SYS_BTN.GENERIC_SQU, strReturn, GVWPComBtnFlex.E_SIZE.SP);
		var gVWndComBtn = GVWndComBtn.CreateFunc(infoRtn);
		gVWndComBtn.ExpandColSize(1.0f,1.5f);

		//	子ウィンドウコンテンツ生成
		MakeContents();

		RegCommand(ID_CHILD_KEYMAP_LIST, FUNC_CHILD_KEYMAP_LIST);
		RegCommand(ID_BTN_RETURN, FUNC_BTN_RETURN);

		base.OnCreate(); // 生成イベント実行
	}


	/// <summary>
	/// 挙動.
	/// </summary>
	public override void Rebuild()
	{
		//	子ウィンドウコンテンツ作り直し
		MakeContents();

		//	親クラスのRebuild関数を実行
		base.Rebuild();
	}


	/// <summary>
	/// ウィンドウ横幅.
	/// </summary>
	public static int CalcWidth()
	{
		return 551;
	}
	/// <summary>
	/// ウィンドウ縦幅.
	/// </summary>
	public static int CalcHeight()
	{
		return 460;
	}

	// 子ウィンドウ生成
	protected void MakeContents()
	{
		MgrWnd.FindDestroy(ID_CHILD_KEYMAP_LIST);

		//   リスト作成Info
		var info = new InfoWnd(ID_CHILD_KEYMAP_LIST, X_LIST, Y_LIST, GVChildListKeyMap.CalcWidth(), GVChildListKeyMap.CalcHeight(NUM_KEYMAP), this);

		//   リスト用の中身
		var spList = new List<GVSPItemKeyMap>();

		// PARAM must be a List<int> of key map IDs; IDs without player info are skipped.
		var keymapIdList = INIT_INFO.PARAM as List<int>;
		//   キーマップリストから作成
		foreach (var id in keymapIdList)
		{
			var info2 = MgrGVPlayer.KEYMAP_LIST.GetInfoFromID(id);
			if (info2 == null) { continue; }
			// キーマップ強化可能判定
			if( info2.STATE != E_KEYMAP_STATE.INVALID && info2.STATE != E_KEYMAP_STATE.ENABLE_GET ){
				var sp2 = new GVSPItemKeyMap(info2);
				spList.Add(sp2);
			}
		}

		//   足りない項目は、空アイテムを追加
		for (int i = spList.Count; i < NUM_KEYMAP; i++)
		{
			var sp2 = new GVSPItemKeyMap(0);
			sp2.SetEnable(false);
			spList.Add(sp2);
		}

		info.PARAM = new GVSPListKeyMap(NUM_KEYMAP, spList.Count, spList);
		info.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;

		MgrWnd.CreateWindow<GVChildListKeyMap>(info);

	}

	protected bool FUNC_BTN_RETURN(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			PostCommand(ID, (int)E_COMMAND_TYPE.COMMAND, _param);
		}

		return false;
	}

	protected bool FUNC_CHILD_KEYMAP_LIST(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.LIST_SELECT)
		{
			// Forwards the selection as LIST_SELECT with the same parameter; this handler returns
			// false in every case.
			PostCommand(ID, (int)E_COMMAND_TYPE.LIST_SELECT, _param);
		}

		return false;
	}

}
