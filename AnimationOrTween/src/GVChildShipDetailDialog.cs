/*
 * Builds a modal detail dialog whose body is a GVChildShipDetail window at (24,24), using that
 * class's width and a height of 250, fed the dialog's own PARAM. After that it adds a close button
 * whose commands go to FUNC_CLOSE_BTN, which closes the modal on command type 0.
 */
using UnityEngine;

//詳細ダイヤログ
public class GVChildShipDetailDialog : WndBase
{
	private int ID_CHILD_SHIP_INFO = MgrWnd.GetNewWindowID();
	private int ID_CLOSE_BTN = MgrWnd.GetNewWindowID();


	public GVChildShipDetailDialog() { }
	public override void OnCreate()
	{
		this.MakeChild();

		base.OnCreate();

		//閉じるボタン
		IWBtnBtnR a_btnclose = new IWBtnBtnR(ID_CLOSE_BTN, 21, -33, -27, 57, 60, this);
		MgrWnd.CreateBtn(a_btnclose);
		this.RegCommand(ID_CLOSE_BTN, FUNC_CLOSE_BTN);
	}
	public static int CalcWidth()
	{
		return 746;
	}
	public static int CalcHeight()
	{
		return 298;
	}
	private void MakeChild()
	{
		//詳細情報
		int _sx = 24;
		int _sy = 24;
		int _w = GVChildShipDetail.CalcWidth();
		int _h = 250;
		// PARAM is forwarded unchanged, so the detail child reads the same data the dialog was
		// opened with.
		MgrWnd.CreateWindow<GVChildShipDetail>(new InfoWnd(this.ID_CHILD_SHIP_INFO, _sx, _sy, _w, _h, this)
		{
			PARAM = this.INIT_INFO.PARAM,
		});
	}

//=================================================================================
//子からのコマンド

	protected bool FUNC_CLOSE_BTN (int _type, object _param)
	{
		if (_type == 0) {
			MgrWnd.CloseModal (false);	//画面を閉じる
			return true;
		}
		// Types other than 0 return false, so they are reported as not handled.
		return false;
	}
}
