/*
 * Lets the player pick which consumable items to equip, with a selection cap that depends on
 * player level. OnCreate builds the item list, creates the grid, the count label and the decide
 * button, and registers their handlers and a server callback. Grid clicks toggle item checks and
 * raise a flag, and Update then rebuilds the count label on the next frame. The decide button
 * sends the checked IDs to the server. The reply callback then posts a DECIDE command carrying the
 * grid's current checked list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GVWndDeptChangeItem : ChildBase//WndBase
{
	/// <summary>
	/// Set by the grid selection handler and cleared by Update, so the label is rebuilt at most
	/// once per frame.
	/// </summary>
	protected bool m_bInvalidateNum = false;

    //のinteger id付与用
    [NonSerialized]
    private int ID_BTN_DECIDE = MgrWnd.GetNewWindowID();
    [NonSerialized]
    private int ID_LBL_EQUIP_NUM = MgrWnd.GetNewWindowID();
    [NonSerialized]
    private int ID_GRID_ITEM_LIST = MgrWnd.GetNewWindowID();

    public enum E_COM
	{
		INVALID = 22,
		//  装備決定ボタン
		DECIDE = 23,
	}

	//	リストの列数
	private static int DEF_COLS = 2;
	//	リストの行数
	private static int DEF_ROWS = 4;

	//  起動時処理
	public void Start()
	{
		//  継承元の処理を実行
		base.Start();
	}

	//  フレーム毎の処理
	public void Update(){
		//  継承元の処理を実行
		base.Update();
		if (m_bInvalidateNum){
			m_bInvalidateNum = false;
			MakeLblEquipNum();
		}

	}

	//  生成の為の処理
	public override void OnCreate(){
		//  生成用の情報
		List<int> liParent = GetParam<List<int>>();
		//  データがNULLならば終了
		if(liParent == null) {
			//  継承元の処理を実行
			base.OnCreate();
			return;
		}

		//  グリッドのページ数
		int nPages = 1;
		List<GVSPItemItem> liItem = GetFilteredList();
		foreach(int nID in liParent)
		{
			// IDs of zero, and IDs that match no listed consumable, are skipped rather than
			// pre-checked.
			if(nID == 0) 
			{
				continue;
			}
			GVSPItemItem item = liItem.Find(k => (int)k.ID == nID);
			if(item == null) {
				continue;
			}
			item.CHECK = true;
		}
		// Two columns, rounded up: 9 items give (9+1)/2 = 5 rows. The list is padded to at least 8
		// entries, so the result never falls below the 4-row minimum.
		int nRows = (liItem.Count + 1) / DEF_COLS;
		nRows = nRows < DEF_ROWS ? DEF_ROWS : nRows;

		//  グリッドリストを生成
		int nListPosX = 34;
		int nListPosY = 36;
		int nDecPosX = 640;
		int nDecPosY = 439;
		// The size covers only the visible 2x4 area; the total row count nRows is passed
		// separately in the grid parameters.
		int listWidth = GVChildGridItem.CalcWidth(DEF_COLS, DEF_ROWS, DEF_ROWS, 1/*CELL_MARGIN_SIZE*/);
		int listHeight = GVChildGridItem.CalcHeight(DEF_ROWS, DEF_COLS, DEF_COLS, 1/*CELL_MARGIN_SIZE*/);
		MgrWnd.CreateWindow<GVChildGridItem>(new InfoWnd(ID_GRID_ITEM_LIST,
			nListPosX, nListPosY, listWidth, listHeight, this)
		{
			PARAM = new GVSPGridItem(DEF_COLS, DEF_COLS, DEF_ROWS, nRows, nPages, liItem)
		});

		// This must follow grid creation, because MakeLblEquipNum looks up the grid and creates no
		// label if it is missing.
		MakeLblEquipNum();

		string text = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DICISION);
		//  決定ボタンの生成
		InfoWnd decideInfoBtn = new InfoWnd(ID_BTN_DECIDE, nDecPosX, nDecPosY, 0, 0, this);
		GVWPComBtn decideGVBtn = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, text);
		decideGVBtn.SetSize(165, 47);
		decideInfoBtn.PARAM = decideGVBtn;
		GVWndComBtn.CreateFunc(decideInfoBtn);

		//  コマンドの登録
		RegCommand(ID_GRID_ITEM_LIST, FUNC_CHILD_GRID);
		RegCommand(ID_BTN_DECIDE, FUNC_BTN_DECIDE);

		MgrGVProtcol.RegCallBack(E_PROTO.UPDATE_EQUIPITEM, CB_UPDATE_EQUIPITEM_S, null);

		//  継承元の処理を実行
		base.OnCreate();
	}

    public static int CalcWidth()
    {
        return 839;
    }

    public static int CalcHeight()
    {
        return 501;
    }

    //  内部処理　☆
    protected List<GVSPItemItem> GetFilteredList()
	{
		List<GVSPItemItem> liItem = new List<GVSPItemItem>();
		//  消耗品アイテムのみのリストを生成
		foreach (S_INFO_ITEM sii in MgrGVPlayer.ITEM_LIST.GetItemFromKind(E_ITEM_KIND.EXPENDABLES))
		{
			GVSPItemItem item = new GVSPItemItem(sii, 1);
			liItem.Add(item);
		}

		// Pads the list with disabled placeholder items until it fills one 2x4 page.
		for(int i = liItem.Count; i < DEF_ROWS * DEF_COLS; i++)
		{
			GVSPItemItem item = new GVSPItemItem(1);
			item.SetEnable(false);
			liItem.Add(item);
		}
		return liItem;
	}

	//  最大数のMgrGVPlayer.STATUS.LEVEL/10 小数点切り捨て　→　3+n(最大6)
	protected int GetMaxSelectCount()
	{
		// Integer division: level 25 gives 2, so the cap is 5. Level 30 and above reaches the cap
		// of 6.
		int nNum = MgrGVPlayer.STATUS.LEVEL / 10;
		int nMax = Mathf.Min(6, 3 + nNum);
		return nMax;
	}


	protected void MakeLblEquipNum()
	{
		//  文字が長い為、特殊処理でテキストウィンドウ作成
		MgrWnd.FindDestroy(ID_LBL_EQUIP_NUM);
		GVChildGridItem child = MgrWnd.Find(ID_GRID_ITEM_LIST) as GVChildGridItem;
		if(child == null){
            return;
		}
		int nCount = child.GetCheckList().Count;
		int nMax = GetMaxSelectCount();
		int nPX = 48;
		int nPY = 407;
		string strNum = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_EQUIP_NUM, nCount.ToString(), nMax.ToString());
		InfoWndLblR info = new InfoWndLblR(ID_LBL_EQUIP_NUM, strNum,
		 DefsCol.UI, nPX, nPY, MgrSystem.FS_W16,this);
		MgrWnd.CreateLbl(info);
	}
	
	protected bool FUNC_CHILD_GRID(int _type, object _param){
		switch (_type)
		{
		//  要素選択時処理
		case 11:
			{
				// The grid passes the clicked ID as an object; it is parsed from its string form.
				int nSelectedID = int.Parse(_param.ToString());
				GVChildGridItem child = MgrWnd.Find(ID_GRID_ITEM_LIST) as GVChildGridItem;

				if(child != null) {
					var liChecked = child.GetCheckList();
					// At the cap, clicks on unchecked items are ignored without raising the label
					// flag. Checked items can still be unchecked.
					if(liChecked.Count == GetMaxSelectCount() && !child.IsCheck(nSelectedID)) {
						return true;
					}
					//  選択のトグルを行う。
					child.Check(nSelectedID);
				}

				m_bInvalidateNum = true;
				return true;
			}

		default:
			return false;
		}
	}

	//  決定ボタン処理 ★
	protected bool FUNC_BTN_DECIDE(int _type, object _param)
	{
		if (_type == 0)
		{
			GVChildGridItem child = MgrWnd.Find(ID_GRID_ITEM_LIST) as GVChildGridItem;
			if(child == null) {
				return true;
			}
			List<int> liNum = child.GetCheckList();
			ushort[] arrID = new ushort[liNum.Count];
			for (int i = 0; i < arrID.Length; ++i){
				// The send structure takes ushort, so each checked ID is narrowed.
				arrID[i] = (ushort)liNum[i];
			}

			//  サーバーに送信
			S_SEND_UPDATE_EQUIPITEM_DATA sendData = new S_SEND_UPDATE_EQUIPITEM_DATA();
			sendData.ITEM_EQUIP = arrID;
			MgrGVProtcol.Send(E_PROTO.UPDATE_EQUIPITEM, sendData);
			return true;
		}
		return false;
	}


	//  サーバーから装備更新応答時
	protected bool CB_UPDATE_EQUIPITEM_S(E_PROTO _proto, object _param)
	{
		//  装備アイテム変更時
		GVChildGridItem child = MgrWnd.Find(ID_GRID_ITEM_LIST) as GVChildGridItem;
		if(child == null) {
			return true;
		}
		var liCheckedRam = child.GetCheckList();
		// DECIDE is posted only after the server replies, not when the button is pressed.
		PostCommand(ID, (int)E_COM.DECIDE, liCheckedRam);

		return true;
	}


}
