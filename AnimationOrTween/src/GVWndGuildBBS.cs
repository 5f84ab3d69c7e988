/*
 * Shows the guild bulletin-board log as a scrolling child list with SHOW_CNT visible rows, built
 * from the player's guild BBS log, under a write button and a divider line. Pressing the write
 * button posts COMMENT to the owner. MakeLogList is public, so the list can be rebuilt later, and
 * a rebuild reuses the existing child window when there is one.
 */
using UnityEngine;
using System.Collections.Generic;


//--------------------------------------------------------
//	ギルドの掲示板
//--------------------------------------------------------
public class GVWndGuildBBS : WndBase
{
	/// <summary>
	/// Commands posted to the owner; values begin at 22, so COMMENT is 23.
	/// </summary>
	public enum E_COM
	{
		INVALID = 22,
		COMMENT = 23,
	}

	// 定数
	private const int SHOW_CNT	= 4;			// ログをいくつ表示するか
	private const int COMMENT_X = 17;
	private const int COMMENT_Y = 6;

	private const int LIST_X	= 16;
	private const int LIST_Y	= 64;

	private const int LBL_X		= 55;
	private const int LBL_Y		= 12;

	/// <summary>
	/// Passed as the second argument of IWBtnBtn; this is separate from ID_BTN_COMMENT, which
	/// routes the button's commands.
	/// </summary>
	private const int BTN_ID	= 143;

	private List<GVSPItemGuildBBSLog> m_arList;

	// メニューID
	private int ID_BTN_CLOSE		= MgrWnd.GetNewWindowID();
	private int ID_BTN_COMMENT		= MgrWnd.GetNewWindowID();
	private int ID_WND_CHILD		= MgrWnd.GetNewWindowID();

	//---------------------------------------------------------------
	//	開始
	//---------------------------------------------------------------
	public void Start()
	{
		base.Start();
	}
	public void Update()
	{
		base.Update();
	}

	//---------------------------------------------------------------
	//	画面初期化
	//---------------------------------------------------------------
	public override void OnCreate()
	{
		m_arList = new List<GVSPItemGuildBBSLog>();

		MakeLogList();

		// ボタン
		IWBtnBtn btn = new IWBtnBtn(ID_BTN_COMMENT, BTN_ID, COMMENT_X, COMMENT_Y, this);
		// 前面レイヤーに作る
		btn.LAYER_TYPE = InfoWnd.E_LAYER_TYPE.FRONT;
		WndBtn wndBtn = MgrWnd.CreateBtn(btn);
		wndBtn.SetScale(0.8f);

		// 説明を含める
		InfoWndLbl infoLblCom = new InfoWndLbl(
				MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_BBS_BUTTON_WRITE),
											DefsCol.UI,
											COMMENT_X+55, 18,
											MgrSystem.FS_W20,
											this);
		// The label is placed 55 to the right of the button's X, at x 72, y 18.
		MgrWnd.CreateLbl(infoLblCom);

		// 横線をいれる
		GVWndHLine.CreateFunc(
				new InfoWnd(MX,52,CalcWidth()-MX*2,10,this));

		RegCommand(ID_BTN_CLOSE,	new CmdTable(FUNC_BTN_CLOSE));
		RegCommand(ID_BTN_COMMENT,	new CmdTable(FUNC_BTN_COMMENT));

		base.OnCreate();
	}

	//---------------------------------------------------------------
	// ウィンドウの大きさを算出する
	//---------------------------------------------------------------
	public static int CalcWidth()
	{
		int W = 441;
		return W;
	}
	public static int CalcHeight()
	{
		int H = 448;
		return H;
	}

	//---------------------------------------------------------------
	//	ログのリスト情報を作成する
	//---------------------------------------------------------------
	public void MakeLogList()
	{
		m_arList.Clear();

		// ここでリスト情報を作る
		var logList = MgrGVPlayer.GUILD.BBS_LOG_LIST;
		// Rows keep the order of the stored log and are numbered from 1.
		for( int i = 0; i < logList.Count; i++)
		{
            S_INFO_GUILD_BBS rBBS = logList[i];

			var item = new GVSPItemGuildBBSLog(i+1);
			item.SetBBSLogInfo( rBBS );
			m_arList.Add(item);
		}

		// 作る or 付け替える
		GVSPListGuildBBSLog infoList = new GVSPListGuildBBSLog(SHOW_CNT, m_arList.Count, m_arList);
		// An existing child list gets the new info through Replace instead of being recreated;
		// both paths then apply SetScroll(1f), so the scroll position is set the same way after
		// creation and after a rebuild.
		GVChildListGuildBBSLog infoWndChild = MgrWnd.Find(ID_WND_CHILD) as GVChildListGuildBBSLog;
		if( null == infoWndChild )
		{
			int X = LIST_X;
			int Y = LIST_Y;
			int W = GVChildListGuildBBSLog.CalcWidth();
			int H = GVChildListGuildBBSLog.CalcHeight();
			infoWndChild = MgrWnd.CreateWindow<GVChildListGuildBBSLog>(
					new InfoWnd(ID_WND_CHILD, X, Y, W, H, this){ PARAM = infoList }
					);
			infoWndChild.SetScroll(1f);
		}
		else
		{
			infoWndChild.Replace(infoList);
			infoWndChild.SetScroll(1f);
		}
	}

	//---------------------------------------------------------------
	//	掲示板を開くコマンド
	//---------------------------------------------------------------
	protected bool FUNC_BTN_COMMENT( int _type , object _param )
	{
		// Only type 0 posts COMMENT, with no parameter; other types return false.
		if(_type == 0)
		{
			// 掲示板を開く
			PostCommand(ID, (int)E_COM.COMMENT, null);

			return true;
		}

		return false;
	}

	//---------------------------------------------------------------
	//	ウィンドウを消して前の画面に戻る
	//---------------------------------------------------------------
	protected bool FUNC_BTN_CLOSE( int _type, object _param )
	{
		if(_type == 0)
		{
			return true;
		}

		return false;
	}
}
