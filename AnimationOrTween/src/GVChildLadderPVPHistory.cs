/*
 * Shows the ladder PVP battle history as a fixed-size panel holding a history list child and a
 * close button. OnCreate builds the list first, then the button and its command, and calls the
 * base OnCreate last. The list child is found again by its window ID, which lets RefreshList ask
 * it to reload. Pressing close shuts the modal and posts CLOSE under this window's ID.
 */
using UnityEngine;

//----------------------------------------------------------------------
/*! @brief 
	ラダーPVP履歴表示
*/
//----------------------------------------------------------------------
public class GVChildLadderPVPHistory : WndBase
{
	//コマンド
	public enum E_COM
	{
		/// <summary>
		/// Command numbers sent through PostCommand; CLOSE (23) is posted when the close button is
		/// pressed.
		/// </summary>
		INVALID = 22,
		CLOSE = 23,
	};

	//ウィンドウ関連─────────────────────────────────────────────────
	
	//閉じるボタンと履歴リスト
	int	ID_BTN_CLOSE	= MgrWnd.GetNewWindowID();
	/// <summary>
	/// Each instance takes its IDs when it is constructed, so MakeList and RefreshList look up the
	/// same child window.
	/// </summary>
	int ID_WND_HISTORY	= MgrWnd.GetNewWindowID();
	
	//──────────────────────────────────────────────────────
	
	//リスト配置
	const int LIST_X = 48;
	const int LIST_Y = 32;

	/************************************************************/
	/*!
	  @brief  表示開始
	 */
	/************************************************************/
	public void Start()
	{
		//親クラス処理
		base.Start();
	}
	/************************************************************/
	/*!
	  @brief  表示更新
	 */
	/************************************************************/
	public void Update()
	{
		base.Update();
	}

	/************************************************************/
	/*!
	  @brief  窓が生成される時に実行される
	  @return 無し
	 */
	/************************************************************/
	public override void OnCreate()
	{
		//リスト作成
		MakeList();

		//ボタン作成
		int pos_x = 21;
		int wi = 57;
		int hi = 60;
		int ay = -17;

		int addx = -12;

		IWBtnBtnR wItem	= new IWBtnBtnR(ID_BTN_CLOSE, pos_x, ay, addx, wi, hi, this);
		MgrWnd.CreateBtn(wItem);
		RegCommand(ID_BTN_CLOSE, new CmdTable(FUNC_BTN_CLOSE));

		//リスト更新
		base.OnCreate();
	}

	/// <summary>
	/// 再構築.
	/// </summary>
	public override void Rebuild ()
	{
		//親クラス処理
		base.Rebuild ();
	}

	/********************************************************/
	/*!
	  @brief	リスト更新
	 */
	/********************************************************/
	public void RefreshList()
	{
		//リスト取得
		GVChildPVPHistoryList pWndHistoryList = MgrWnd.Find<GVChildPVPHistoryList>(ID_WND_HISTORY);
		if(null != pWndHistoryList)
		{
			//リスト更新
			pWndHistoryList.Refresh();
		}
	}
	/********************************************************/
	/*!
	  @brief	横幅の取得
	  @return	横幅
	 */
	/********************************************************/
	public static int CalcWidth()
	{
		return(912);
	}
	/********************************************************/
	/*!
	  @brief	縦幅の取得 
	  @return	縦幅
	*/
	/********************************************************/
	public static int CalcHeight()
	{
		return(460);
	}

	//リスト作る
	protected void MakeList()
	{
		// Any earlier list with this ID is removed before building, so calling MakeList again
		// replaces the list instead of stacking a second one.
		MgrWnd.FindDestroy(ID_WND_HISTORY);

		MgrWnd.CreateWindow<GVChildPVPHistoryList>(new InfoWnd(ID_WND_HISTORY, LIST_X, LIST_Y,
			GVChildPVPHistoryList.CalcWidth(),
			GVChildPVPHistoryList.CalcHeight(),
			this)
		{
			PARAM = new GVCPPVPHistoryList(GVCPPVPHistoryList.E_PVP_TYPE.LADDER),
		});
	}

	protected bool FUNC_BTN_CLOSE(int _type, object _param)
	{
		// Only press type 0 closes the panel; other types return false and change nothing.
		if(_type == 0)
		{
			MgrWnd.CloseModal(true);
			PostCommand(ID, (int)E_COM.CLOSE, _param);

			return(true);
		}
		return(false);
	}
}
