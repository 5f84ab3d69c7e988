/*
 * Base class for homebase menu screens. It is a fixed 960x600 window that lays out a vertical
 * column of list-style command buttons, and it offers helpers to enable a button by ID and to post
 * UPDATE upward.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVWndHomebaseMenuBase : WndBase 
{
	/// <summary>
	/// Values count up from 22: UPDATE is 23, CLOSE 24, EXPLORE 25, BATTLE 26 and INVIEST 27.
	/// </summary>
	public enum E_COM
	{
		INVALID = 22,
		UPDATE,
		CLOSE,
		EXPLORE,
		BATTLE,
		INVIEST,
	}
    protected const int X_MENU     = 584;
    protected const int Y_MENU     = 154;
    protected const int W_MENU     = 324;
    protected const int H_MENU     =  51;
    protected const int OFFSET_Y   =   5;

	public GVWndHomebaseMenuBase()
	{
	}
	
	// Use this for initialization
	void Start () {
		base.Start ();
	}
	
	// Update is called once per frame
	void Update () {
		base.Update ();
	}

    public override void OnCreate()
    {
        base.OnCreate();
    }

	public static int CalcWidth()
	{
		return 960;
	}
	
	public static int CalcHeight()
	{
		return 600;
	}

	// メニューボタンの作成
	protected virtual void MakeMenuButton(Dictionary<int, string> htButton)
	{
		int nFsW = MgrSystem.FS_W16;
		
		int nRow = 0;
		foreach (KeyValuePair<int, string> p in htButton) 
		{
			int nInitID = p.Key;
			string plane = p.Value;
			// A key of 0 is skipped without using up a row.
			if (nInitID == 0) {
				continue;
			}
            int x = X_MENU;
            // Rows are 56 px apart (height plus gap); the third button (nRow 2) sits at y = 154 +
            // 112 = 266.
            int y = Y_MENU + (H_MENU + OFFSET_Y) * nRow;
			InfoWnd init = new InfoWnd (nInitID, x, y, W_MENU, H_MENU, this);
			GVWPComBtn rParam = new GVWPComBtn (E_SYS_BTN.GENERIC_LIST_COM, plane);
			rParam.SetSize (W_MENU, H_MENU);
			rParam.SetFontSize(nFsW);
			rParam.SetFontColor(Color.black);
			init.PARAM = rParam;

			GVWndComBtn.CreateFunc (init);
			
			nRow++;
		}
	}

	/// <summary>
	/// An ID with no window is ignored.
	/// </summary>
	protected void SetButtonEnable(int nID, bool bEnable = true)
	{
		WndBase rBtn = MgrWnd.Find (nID);
		if (rBtn == null) {
			return;
		}
		rBtn.SetEnable (bEnable, true);
	}

	protected void PostUpdate()
	{
		PostCommand (ID, (int)E_COM.UPDATE, null);
	}
}
