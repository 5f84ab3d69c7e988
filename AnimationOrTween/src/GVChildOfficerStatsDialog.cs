/*
 * Builds a fixed-size dialog that shows a GVChildOfficerStats child window and a close button.
 * OnCreate creates the child first and hands it the parameter this dialog was opened with. It then
 * runs the base creation, adds the close button and binds it to FUNC_CLOSE_BTN, which closes the
 * modal on a command event.
 */
using UnityEngine;

public class GVChildOfficerStatsDialog : WndBase
{
	//============================================================
	// ■変数：メンバ
	//============================================================
	
	// コントロールID
	private int ID_CHILD_SHIP_INFO = MgrWnd.GetNewWindowID();

	private int ID_CLOSE_BTN = MgrWnd.GetNewWindowID();

	//============================================================
	// ■関数：パブリック
	//============================================================
	#region IWndBase Method

	//------------------------------------------------------------
	// 生成時の処理.
	//------------------------------------------------------------
	public override void OnCreate (){
		MakeChild();
		
		base.OnCreate();

		// 閉じるボタン生成
		IWBtnBtnR createClose = new IWBtnBtnR(ID_CLOSE_BTN, 21, -33, -27, 57, 60, this);
		MgrWnd.CreateBtn (createClose);

		RegCommand(ID_CLOSE_BTN,	new CmdTable(FUNC_CLOSE_BTN));
	}
	
	//------------------------------------------------------------
	// サイズを求める処理.
	//------------------------------------------------------------
	public static new int CalcWidth(){
		return	408;
	}
	public static new int CalcHeight(){
		return 339;
	}

	#endregion

	//============================================================
	// ■関数：プライベート
	//============================================================
	#region Private

	// 子ウインドウの生成
	private void MakeChild()
	{
		int posX, posY;
		posX = 24;
		posY = 24;
		
		// The child is 360 by 288 at (24, 24), so inside the 408 by 339 dialog it leaves 24 pixels
		// on the left, top and right, and 27 at the bottom.
		int width 	= 360;
		int height	= 288;

		InfoWnd createInfo = new InfoWnd(
			ID_CHILD_SHIP_INFO,
			posX,
			posY,
			width,
			height,
			this
		);

		// The dialog's own init parameter is passed on unchanged, so the stats child reads
		// whatever the opener supplied.
		createInfo.PARAM = INIT_INFO.PARAM;

		MgrWnd.CreateWindow<GVChildOfficerStats>(createInfo);
	}
	
#region	■コマンド

	//------------------------------------------------------------
	// 閉じるボタン
	//------------------------------------------------------------
	protected bool FUNC_CLOSE_BTN(int _type, object _param)
	{
		// Only the command event closes the modal; any other event type returns false and is left
		// unhandled.
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			MgrWnd.CloseModal(false);
			
			return	true;
		}
		
		return	false;
	}
#endregion

	#endregion
}
