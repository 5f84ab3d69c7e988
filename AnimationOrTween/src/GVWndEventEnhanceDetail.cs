/*
 * Lists every step of one enhancement group in a modal detail view and marks the steps the player
 * has already reached. The event and group IDs come from a GVWPEventEnhanceDetail parameter. If
 * that parameter is missing, or there is no master entry for the pair, the list is not built, but
 * the close button still is. The close button's handler does not close the window itself; it posts
 * CLOSE under this window's ID.
 */
using UnityEngine;

public class GVWndEventEnhanceDetail : WndBase
{
	public enum E_COM : int
	{
		/// <summary>
		/// Commands start at 22, after the codes WndBase itself sends (0-21), so they cannot clash.
		/// </summary>
		INVALID = 22,
		CLOSE,
	}
	
	private const int WIDTH		= 826;
	private const int HEIGHT	= 430;
	private const int SHOW_NUM	= 3;

	private const int X_CHILD	= 34;
	private const int Y_CHILD	= 53;

	private int ID_CHILD_LIST	= MgrWnd.GetNewWindowID();
	private int ID_BTN_CLOSE	= MgrWnd.GetNewWindowID();
	
	//---------------------------------------------------
	public GVWndEventEnhanceDetail()
	{
	}

	//---------------------------------------------------
	private void Start()
	{
		base.Start();
	}
	
	//---------------------------------------------------
	private void Update()
	{
		base.Update();
	}

	//---------------------------------------------------
	public override void OnCreate()
	{
		MakeList();
		MakeParts();
		RegCommand(ID_BTN_CLOSE, new CmdTable(FUNC_BTN_CLOSE));
		base.OnCreate();
	}

	//---------------------------------------------------
	public static int CalcWidth()
	{
		return WIDTH;
	}
	
	//---------------------------------------------------
	public static int CalcHeight()
	{
		return HEIGHT;
	}

	//---------------------------------------------------
	protected void MakeList()
	{
		// パラメータ取得
		GVWPEventEnhanceDetail param = GetParam<GVWPEventEnhanceDetail>();
		if (param == null) { return; }
		
		// クラフトマスター情報
		S_FIX_EVENT_ENHANCE_DATA fixInfo = MgrGVFix.GetArrayEventEnhanceData().GetData(param.EVENT_ID, param.GROUP_ID);
		if (fixInfo == null) { return; }
		
		// ステップ数
		int nMaxStep = MgrGVFix.GetArrayEventEnhanceGroupData().GetGroupDataCnt(param.GROUP_ID);

		// PARAMテーブル作成
		System.Collections.Generic.List<GVSPItemEventEnhance>	itemList = new System.Collections.Generic.List<GVSPItemEventEnhance>();
	
		int nCurStep = 0;
		S_INFO_EVENT_ENHANCE enhInfo = MgrGVPlayer.EVENT_ENHANCE.FindByGroupID(param.GROUP_ID);
		if (enhInfo != null)
		{
			nCurStep = enhInfo.STEP;
		}
		
		for (int ii = 0; ii < nMaxStep; ii++)
		{
			var item = new GVSPItemEventEnhance(ii, param.GROUP_ID, ii + 1,
												fixInfo.MAX_STEP,
												GVSPItemEventEnhance.E_MODE.DETAIL);
			// Example: at current step 2 with 4 steps, the items for steps 1 and 2 get the flag
			// and steps 3 and 4 do not; a group never enhanced has step 0 and flags none.
			if ((ii + 1) <= nCurStep)
			{
				item.SetGetFlag(true);
			}	
			
			itemList.Add(item);
		}
	
		// 最少表示数に満たないなら空のオブジェクト作成
		for (int ii = itemList.Count; ii < SHOW_NUM; ii++)
		{
			var item = new GVSPItemEventEnhance(ii, 0, 0, 0,
												GVSPItemEventEnhance.E_MODE.DETAIL);

			itemList.Add(item);
		}

		// オープン
		GVSPListEventEnhance info = new GVSPListEventEnhance(SHOW_NUM, itemList.Count, itemList);
		int wc = GVChildEventEnhanceList.CalcWidth();
		// The list height is computed for SHOW_NUM rows here, unlike the list in
		// GVWndEventEnhance.
		int hc = GVChildEventEnhanceList.CalcHeight(SHOW_NUM);
		MgrWnd.CreateWindow<GVChildEventEnhanceList>(new InfoWnd(ID_CHILD_LIST, X_CHILD, Y_CHILD, wc, hc, this)
														{PARAM = info, CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE});
	}
	
	//---------------------------------------------------
	protected void MakeParts()
	{
		int _ofs = 21;
		// Integer division makes these -28 and -30, placing the 57 by 60 button around the
		// window's origin.
		int _x = 0 - 57 / 2;
		int _y = 0 - 60 / 2;
		
		// 閉じるボタンの作成
		IWBtnBtnR rbtn = new IWBtnBtnR(ID_BTN_CLOSE, _ofs, _x, _y, 57, 60, this);
		MgrWnd.CreateBtn(rbtn);
	}

	//---------------------------------------------------
	protected bool FUNC_BTN_CLOSE(int _type, object _param)
	{
		switch (_type)
		{
		case (int)E_COMMAND_TYPE.COMMAND:
			// The original command argument is forwarded with CLOSE.
			PostCommand(ID, (int)E_COM.CLOSE, _param);
			return true;
		}
		return false;
	}
}
