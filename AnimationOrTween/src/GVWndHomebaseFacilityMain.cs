/*
 * Hosts the facility list screen. OnCreate turns off the transparent colour and creates a
 * GVWndHomebaseFacilityInfo child at (46, 114), sized by that class's CalcWidth and CalcHeight. It
 * then registers a handler for the child's ID. That handler passes ADJUTANT commands from the
 * child up under this window's own ID with the same parameter, and returns false for any other
 * command.
 */
using UnityEngine;

//! 基地施設一覧.
public class GVWndHomebaseFacilityMain : GVWndHomebaseMenuBase
{
	/* ----------------------------------------
	 * メンバ変数
	 * ----------------------------------------*/
	int ID_WND_FACILITY_INFO = MgrWnd.GetNewWindowID();

	/* ----------------------------------------
	 * 使用関数
	 * ----------------------------------------*/
	void Start()
	{
		base.Start();
	}

	void Update()
	{
		base.Update();
	}

	// インスタンス
	public override void OnCreate()
	{
		SetColTransparent(false);

		MakeFacilityInfo();

		//!< コマンド登録
		RegCommand(ID_WND_FACILITY_INFO, new CmdTable(FUNC_WND_FACILITY_INFO));

		base.OnCreate();
	}

	//基地施設一覧生成
	protected void MakeFacilityInfo()
	{
		int LIST_X = 46;
		int LIST_Y = 114;

		int windWidth = GVWndHomebaseFacilityInfo.CalcWidth();
		int windHeight = GVWndHomebaseFacilityInfo.CalcHeight();
		InfoWnd wnd = new InfoWnd(ID_WND_FACILITY_INFO, LIST_X, LIST_Y, windWidth, windHeight,this);

		MgrWnd.CreateWindow<GVWndHomebaseFacilityInfo>(wnd);
	}

	//!< 秘書艦画面へ飛ばす
	protected bool FUNC_WND_FACILITY_INFO( int _type, object _param)
	{
		if (_type == (int)GVWndHomebaseView.E_COM.ADJUTANT)
		{
			PostCommand(ID, (int)GVWndHomebaseView.E_COM.ADJUTANT, _param);
			return true;
		}
		return false;
	}
}
