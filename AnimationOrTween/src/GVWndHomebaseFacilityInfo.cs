/*
 * Builds the base facility list screen. On creation it places an adjutant panel, a base info
 * panel, a player name label, a base level label and a scrollable child list filled by
 * GetFacilityStatusList, then refreshes the list's build status every second. Pressing a row hides
 * this window, takes a lock with MgrWnd.LockAdd and opens either the build list or one of two
 * detail sub-windows. Each sub-window's CLOSE handler destroys it, forces a list refresh, calls
 * LockDel, shows this window again and restores the footer guide text.
 */
using System.Collections.Generic;
using UnityEngine;

//! 基地施設一覧.
public class GVWndHomebaseFacilityInfo : WndBase
{
	/* ----------------------------------------
	 * 定義
	 * ----------------------------------------*/
	const int X_ADJUTANT = 16;	//!< 窓のX位置(秘書艦).
	const int Y_ADJUTANT = 27;	//!< 窓のY位置(秘書艦).

	/// <summary>
	/// Position of the base info panel created in MakeHomebaseInfo, below the adjutant panel.
	/// </summary>
	const int X_HOMEBASE = 16;	//!< 窓のX位置.
	const int Y_HOMEBASE = 157;	//!< 窓のY位置.

	/// <summary>
	/// Position of the scrollable facility list child inside this window.
	/// </summary>
	const int LIST_X = 482;
	const int LIST_Y = 28;
	
	/// <summary>
	/// Position of the player name label.
	/// </summary>
	const int NAME_X = 16;
	const int NAME_Y = 27;
	
	/// <summary>
	/// Position of the base level label, which is created with a right inner pivot.
	/// </summary>
	const int LEVEL_X = 410;
	const int LEVEL_Y = 27;

	//!< 通常表示時
	const int DEF_SHOW_CNT = 5;

	/* ----------------------------------------
	 * メンバ変数
	 * ----------------------------------------*/
	List<GVSPItemHomebaseFacilityInfo> m_arList;

	//!< ウィンドウID
	int ID_CHILD_LIST = MgrWnd.GetNewWindowID();
	/// <summary>
	/// Each instance draws its own IDs from MgrWnd.GetNewWindowID when constructed. The IDs key
	/// both the child windows and the command handlers registered in OnCreate.
	/// </summary>
	int ID_WND_ADJUTANT_INFO = MgrWnd.GetNewWindowID();
	int ID_WND_HOMEBASE_INFO = MgrWnd.GetNewWindowID();
	int ID_WND_FACILITY_BUILD_LIST = MgrWnd.GetNewWindowID();
	int ID_WND_FACILITY_INFO_DETAIL = MgrWnd.GetNewWindowID();
	int ID_WND_FACILITY_INFO_DETAIL_WITH_OFFICER = MgrWnd.GetNewWindowID();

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

	// インスタンスを作る
	public static int CalcWidth()
	{
		// Fixed size that GVWndHomebaseFacilityMain uses when it creates this window.
		return 861;
	}

	public static int CalcHeight()
	{
		return 440;
	}

	// インスタンス
	public override void OnCreate()
	{
		// UpdateList is called once right after MakeList so rows show their build status before
		// the first timed refresh.
		MakeAdjutantInfo();
		MakeHomebaseInfo();
		
		MakePlayerInfo();

		MakeList();

		UpdateList();
		// Unity finds the method by name, so renaming UpdateList stops the timer. The first repeat
		// comes after 2 s, then one every 1 s.
		InvokeRepeating("UpdateList", 2.0f, 1.0f);

		//!< コマンド登録
		RegCommand(ID_CHILD_LIST, new CmdTable(FUNC_CHILD_LIST));
		// Each registered ID routes commands from the child window with that ID to its handler
		// below.
		RegCommand(ID_WND_ADJUTANT_INFO, new CmdTable(FUNC_HOMEBASE_ADJUTANT));
		RegCommand(ID_WND_FACILITY_BUILD_LIST, new CmdTable(FUNC_WND_FACILITY_BUILD_LIST));
		RegCommand(ID_WND_FACILITY_INFO_DETAIL, new CmdTable(FUNC_WND_FACILITY_INFO_DETAIL));
		RegCommand(ID_WND_FACILITY_INFO_DETAIL_WITH_OFFICER, new CmdTable(FUNC_WND_FACILITY_INFO_DETAIL_WITH_OFFICER));

		GVWndFooter footer = MgrWnd.Find((int)E_USER_CTRL.WND_FOOTER) as GVWndFooter;
		// This same guide message is restored by each sub-window CLOSE handler.
		footer.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_GUIDE_EQUIP_01));

		base.OnCreate();
	}

	public override void Hide()
	{
		// Only the three sub-windows are destroyed here; the list, panels and labels are left to
		// base.Hide.
		MgrWnd.FindDestroy(ID_WND_FACILITY_BUILD_LIST);
		MgrWnd.FindDestroy(ID_WND_FACILITY_INFO_DETAIL);
		MgrWnd.FindDestroy(ID_WND_FACILITY_INFO_DETAIL_WITH_OFFICER);
		base.Hide();
	}

	protected void UpdateList()
	{
		// While a sub-window has this window hidden, the timed refresh does nothing.
		if (IsShow() == false)
		{
			return;
		}

		GVChildListHomebaseFacilityInfo child = MgrWnd.Find(ID_CHILD_LIST) as GVChildListHomebaseFacilityInfo;
		if (child == null)
		{
			return;
		}
		child.UpdateListBuildStatus(false);
	}

	/// <summary>
	/// Same lookup as UpdateList, but without the visibility check and passing true. The close
	/// handlers call it while this window is still hidden, just before Show.
	/// </summary>
	protected void UpdateListForced()
	{
		GVChildListHomebaseFacilityInfo child = MgrWnd.Find(ID_CHILD_LIST) as GVChildListHomebaseFacilityInfo;
		if (child == null)
		{
			return;
		}
		child.UpdateListBuildStatus(true);
	}

	//!< 施設一覧生成
	protected void MakeList()
	{
		// Any existing list child is destroyed first, then a new item list and scroll pane are
		// built.
		MgrWnd.FindDestroy(ID_CHILD_LIST);

		m_arList = GetFacilityStatusList();

		int child_width = GVChildListHomebaseFacilityInfo.CalcWidth();
		int child_height = GVChildListHomebaseFacilityInfo.CalcHeight(DEF_SHOW_CNT);
		// The pane shows DEF_SHOW_CNT rows at a time. Because GetFacilityStatusList pads the list,
		// m_arList.Count is at least DEF_SHOW_CNT.
		GVSPListHomebaseFacilityInfo scrollpane = new GVSPListHomebaseFacilityInfo(DEF_SHOW_CNT, m_arList.Count, m_arList);
		scrollpane.SetSliderBar(true);

		GVChildListHomebaseFacilityInfo child_list = MgrWnd.Find(ID_CHILD_LIST) as GVChildListHomebaseFacilityInfo;
		if (child_list == null)
		{
			MgrWnd.CreateWindow<GVChildListHomebaseFacilityInfo>(new InfoWnd(ID_CHILD_LIST, LIST_X, LIST_Y, child_width, child_height, this) { PARAM = scrollpane });
		}
	}

	//!< 秘書艦の生成
	protected void MakeAdjutantInfo()
	{
		int width = GVChildHomebaseAdjutant.CalcWidth();
		int height = GVChildHomebaseAdjutant.CalcHeight();
		InfoWnd wnd = new InfoWnd(ID_WND_ADJUTANT_INFO, X_ADJUTANT, Y_ADJUTANT, width, height,this);
		MgrWnd.CreateWindow<GVChildHomebaseAdjutant>(wnd);
	}

	//!< 基地情報の生成
	protected void MakeHomebaseInfo()
	{
		int width = GVChildHomebaseInfo.CalcWidth();
		int height = GVChildHomebaseInfo.CalcHeight();
		MgrWnd.CreateWindow<GVChildHomebaseInfo>(new InfoWnd(ID_WND_HOMEBASE_INFO, X_HOMEBASE, Y_HOMEBASE, width, height, this) { PARAM = new GVCPHomebaseInfo(GVCPHomebaseInfo.E_MODE.FACILITY) });
	}

	//!< プレイヤー名などあたんの生成
	protected void MakePlayerInfo()
	{
		InfoWndLbl lbl = null;
		lbl = new InfoWndLbl(MgrGVPlayer.STATUS.NAME, DefsCol.UI, NAME_X, NAME_Y, MgrSystem.FS_W20, this);
		MgrWnd.CreateLbl(lbl);
		
		int lv = MgrGVPlayer.HOMEBASE.LV;
		// The second message is formatted with the level number, and the result is appended to the
		// base command label.
		string str = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_HOMEBASE) + MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_RES_HEAD_006, lv.ToString());
		lbl = new InfoWndLbl(str, DefsCol.UI, LEVEL_X, LEVEL_Y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
		MgrWnd.CreateLbl(lbl);
	}

	//!< 施設情報リスト
	protected List<GVSPItemHomebaseFacilityInfo> GetFacilityStatusList()
	{
		// Rows come in a fixed order: the base itself at index 0, then one row per facility type
		// that has data, in enum order, then at most one empty-lot row, then padding rows.
		List<GVSPItemHomebaseFacilityInfo> retList = new List<GVSPItemHomebaseFacilityInfo>();

		int index = 0;

		//!< 管理室

		// リストとステータスを合わせる
		GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS status
			= GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.READY;

		
		E_HOMEBASE_STATUS eHomebaseStatus
			= (E_HOMEBASE_STATUS)MgrGVPlayer.HOMEBASE.STATE;

		// INVALID maps to READY, EXTENSION to BUILDING and RELOCATE to RELOCATE. Any other value
		// is logged and left as READY.
		switch (eHomebaseStatus)
		{
		case E_HOMEBASE_STATUS.INVALID:			// なし
			status = GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.READY;
			break;
		case E_HOMEBASE_STATUS.EXTENSION:		// 拡張
			status = GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.BUILDING;
			break;
		case E_HOMEBASE_STATUS.RELOCATE:		// 移動
			status = GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.RELOCATE;
			break;
		default:
			Debug.LogError("Add case " + eHomebaseStatus);
			break;
		}

		int lv = MgrGVPlayer.HOMEBASE.LV;
		GVSPItemHomebaseFacilityInfo homeInfo
			= new GVSPItemHomebaseFacilityInfo(index, true);

		// The base row uses the player's base update end date and level.
		homeInfo.SetHomebaseInfo(MgrGVPlayer.HOMEBASE.UPDATE_END_DATE, lv, status);
		retList.Add(homeInfo);
		++index;


		// その他施設
		foreach ( E_HOMEBASE_FACILITY_TYPE eFType in E_HOMEBASE_FACILITY_TYPE.GetValues(typeof(E_HOMEBASE_FACILITY_TYPE)) )
		{
			// INVALID is not a real facility here; it is used below to detect the empty lot.
			if(eFType == E_HOMEBASE_FACILITY_TYPE.INVALID )
			{
				// 無効な施設
				continue;
			}

			// Types with no facility data produce no row.
			S_INFO_HOMEBASE_FACILITY fInfo
				= MgrGVPlayer.HOMEBASE.GetFacilityByType(eFType);
			if (fInfo == null)
			{
				// データがない
				continue;
			}

			// lv and status are reset for each facility, so one facility's values never carry into
			// the next row.
			lv = fInfo.LV;

			// リストとステータスを合わせる
			status = GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.READY;

			E_HOMEBASE_FACILITY_STATUS eFStatus
				= (E_HOMEBASE_FACILITY_STATUS)fInfo.STATUS;

			switch ( eFStatus )
			{
			case E_HOMEBASE_FACILITY_STATUS.BUILDING:			// 建設中
				status = GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.BUILDING;
				// While building, the level shown is the one under construction. For example, a
				// stored LV of 2 is shown as 3.
				++lv;
				break;
			case E_HOMEBASE_FACILITY_STATUS.READY:				// 稼動待機中
				status = GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.READY;
				break;
			case E_HOMEBASE_FACILITY_STATUS.WORKING:			// 稼動中
				status = GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.WORKING;
				break;
			// An unknown status is logged and the row stays READY.
			default:
				Debug.LogError("Add case " + eFStatus);
				break;
			}

			GVSPItemHomebaseFacilityInfo info
				= new GVSPItemHomebaseFacilityInfo(index, true);

			info.SetFacilityInfo((E_HOMEBASE_FACILITY_TYPE)fInfo.TYPE, fInfo.UPDATE_END_DATE, lv, status);
			retList.Add(info);
			++index;
		}

		// 空地
		List<S_FIX_HOMEBASE_FACILITY> arFixList = new List<S_FIX_HOMEBASE_FACILITY>();
		// An empty-lot row is added only when this build list has entries and a facility record of
		// type INVALID exists.
		MgrGVPlayer.HOMEBASE.GetFacilityBuildList(ref arFixList);

		if (arFixList.Count > 0)
		{
			S_INFO_HOMEBASE_FACILITY fInfo = MgrGVPlayer.HOMEBASE.GetFacilityByType( E_HOMEBASE_FACILITY_TYPE.INVALID );
			if (fInfo != null)
			{
				// index is not incremented after this row. The padding loop counts from
				// retList.Count, so indices stay consecutive.
				GVSPItemHomebaseFacilityInfo info = new GVSPItemHomebaseFacilityInfo(index, true);
				info.SetEmpty();
				retList.Add(info);
			}
		}


		// 画面外調整
		for (int i = retList.Count; i < DEF_SHOW_CNT; i++)
		{
			// Padding rows are built with false. For example, the base plus two facilities gives 3
			// rows, so indices 3 and 4 are added to reach 5; with 5 or more rows nothing is added.
			GVSPItemHomebaseFacilityInfo info = new GVSPItemHomebaseFacilityInfo(i, false);
			retList.Add(info);
		}


		return retList;
	}

	//!< 一覧でボタンを押したときの処理
	protected bool FUNC_CHILD_LIST(int _type, object _param)
	{
		// Only command type 10 is handled, with the pressed row item in _param; other types return
		// false.
		if ( _type == 10 )
		{
			GVSPItemHomebaseFacilityInfo info = (GVSPItemHomebaseFacilityInfo) _param;

			// A row with INVALID status is handled as the empty lot.
			if ( info.FACILITY_STATUS == GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.INVALID )
			{
				//!< 空地
				// 施設数制限
				if (MgrGVPlayer.HOMEBASE.IsEnoughFacilityNum() == false)
				{
					// When the facility limit is reached and no PAVILION exists, the player is
					// offered a pavilion build instead of the plain message.
					S_INFO_HOMEBASE_FACILITY fInfo = MgrGVPlayer.HOMEBASE.GetFacilityByType(E_HOMEBASE_FACILITY_TYPE.PAVILION);
					if (fInfo == null)
					{
						OpenBuildPavilionHint();
						return true;
					}

					// 建設数が足りないので、メッセージ表示
					string msg = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_SPACE_SHORT);
					WndParamYesNo wParam = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, msg, DefsCol.UI);
					// Only a dialog is shown on this path: this window is not hidden and no lock
					// is taken.
					GVWndYesNo.Create(wParam, FUNC_YESNO_CONFIRM);
					return true;
				}

				//!< 新規施設建設(一覧は除外)
				Hide();
				// This lock is released by FUNC_WND_FACILITY_BUILD_LIST when the build list posts
				// CLOSE.
				MgrWnd.LockAdd();

				// サブウィンドウセット
				List<GVSPItemHomebaseFacilityBuild> list = new List<GVSPItemHomebaseFacilityBuild>();

				int build_wnd_width = GVWndHomebaseFacilityBuildList.CalcWidth();
				int build_wnd_height = GVWndHomebaseFacilityBuildList.CalcHeight();
				// The build list gets an empty item list here, whereas FUNC_BUILD_PAVILION passes
				// a single pavilion entry.
				MgrWnd.CreateSubUI<GVWndHomebaseFacilityBuildList>(new InfoWnd(ID_WND_FACILITY_BUILD_LIST, 0, 0, build_wnd_width, build_wnd_height, this) { PARAM = list, PARAM_SUBUI = new WndParamSubUIC(0, 30, build_wnd_width, build_wnd_height) });
			}
			else
			{
				Hide();
				// The lock is released by whichever detail window's CLOSE handler runs.
				MgrWnd.LockAdd();

				// Facilities whose layout needs officers open the officer variant. Its ID routes
				// to a handler that also forwards ADJUTANT.
				if (MgrGVPlayer.HOMEBASE.IsFacilityLayoutNeedOfficer(info.FACILITY_TYPE))
				{
					// 面積がないと立たせれない人がいる施設
					// サブウィンドウセット
					int base_width = GVWndHomebaseFacilityDetailwithOfficer.CalcWidth();
					int base_height = GVWndHomebaseFacilityDetailwithOfficer.CalcHeight();
					// This centres the detail window on screen, shifted down by the title height.
					// For example, a width of 600 gives x = IMAGE_WIDTH / 2 - 300.
					int basepos_x = MgrSystem.IMAGE_WIDTH / 2 - base_width / 2;
					int basepos_y = MgrSystem.IMAGE_HEIGHT / 2 - base_height / 2 + MgrWnd.WINDOW_TITLE_HEIGHT;
					MgrWnd.CreateSubUI<GVWndHomebaseFacilityDetailwithOfficer>(new InfoWnd(ID_WND_FACILITY_INFO_DETAIL_WITH_OFFICER, basepos_x, basepos_y, base_width, base_height, this) { PARAM = info, PARAM_SUBUI = new WndParamSubUIC(0, 0, MgrSystem.IMAGE_WIDTH, MgrSystem.IMAGE_HEIGHT) });
				}
				else
				{
					// サブウィンドウセット
					int base_width = GVWndHomebaseFacilityDetailBase.CalcWidth();
					int base_height = GVWndHomebaseFacilityDetailBase.CalcHeight();
					// Same centring as the officer variant; the sub-UI area covers the full
					// IMAGE_WIDTH by IMAGE_HEIGHT screen.
					int basepos_x = MgrSystem.IMAGE_WIDTH / 2 - base_width / 2;
					int basepos_y = MgrSystem.IMAGE_HEIGHT / 2 - base_height / 2 + MgrWnd.WINDOW_TITLE_HEIGHT;
					MgrWnd.CreateSubUI<GVWndHomebaseFacilityDetail>(new InfoWnd(ID_WND_FACILITY_INFO_DETAIL, basepos_x, basepos_y, base_width, base_height, this) { PARAM = info, PARAM_SUBUI = new WndParamSubUIC(0, 0, MgrSystem.IMAGE_WIDTH, MgrSystem.IMAGE_HEIGHT) });
				}
			}

			return true;
		}

		return false;
	}

	//!< 一覧でボタンを押したときの空地時のYesNo
	static protected void FUNC_YESNO_CONFIRM(object _param)
	{

	}

	//!<基地の施設数が足りない場合に、建設場を建てる提案画面を出す
	//基地の施設数が足りないので、否定ならさっきの画面へ戻る。肯定なら、建設場の建設画面へ飛ばす
	protected void OpenBuildPavilionHint()
	{
		string str = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_SPACE_SHORT_HINT);
		string str_yes = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_BUILD_OUTBUILDING);
		string str_no = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_RETURN);
		// Custom dialog with build-outbuilding as the yes text and return as the no text;
		// FUNC_BUILD_PAVILION is its callback.
		WndParamYesNo wParam = new WndParamYesNo(WndParamYesNo.E_TYPE.CUSTOM, str, str_yes, str_no, DefsCol.UI);
		GVWndYesNo.Create(wParam, FUNC_BUILD_PAVILION);
	}

	protected void FUNC_BUILD_PAVILION(object _param)
	{

		// Looks up the level-1 pavilion entry. If none is found, the method returns and this
		// window stays shown and unlocked.
		S_FIX_HOMEBASE_FACILITY mFacilityInfo = MgrGVFix.GetArrayHomebaseFacility().GetHomebaseFacilityByTypeAndLv(E_HOMEBASE_FACILITY_TYPE.PAVILION, 1);


		if( mFacilityInfo == null )
		{
			return;
		}
		//!< 新規施設建設(一覧は除外)
		Hide();

		MgrWnd.LockAdd();

		GVSPItemHomebaseFacilityBuild onePavilion = new GVSPItemHomebaseFacilityBuild(0,mFacilityInfo);
 
		// サブウィンドウセット
		List<GVSPItemHomebaseFacilityBuild> list = new List<GVSPItemHomebaseFacilityBuild>();
		// The build list offers only this one pavilion, at index 0.
		list.Add(onePavilion);

		int build_wnd_width = GVWndHomebaseFacilityBuildList.CalcWidth();
		int build_wnd_height = GVWndHomebaseFacilityBuildList.CalcHeight();
		MgrWnd.CreateSubUI<GVWndHomebaseFacilityBuildList>(new InfoWnd(ID_WND_FACILITY_BUILD_LIST, 0, 0, build_wnd_width, build_wnd_height, this) { PARAM = list, PARAM_SUBUI = new WndParamSubUIC(0, 30, build_wnd_width, build_wnd_height) });
	}

	//事務所などを選択したときのメニュー画面終了
	protected bool FUNC_WND_FACILITY_INFO_DETAIL(int _type, object _param)
	{
		// Steps run in order: destroy the sub-window, refresh the list while hidden, release the
		// lock, show this window, then restore the footer text.
		if(_type == (int)GVWndHomebaseFacilityDetailBase.E_COM.CLOSE )
		{
			// サブウィンドウ閉じ
			MgrWnd.FindDestroy(ID_WND_FACILITY_INFO_DETAIL);
			UpdateListForced();
			MgrWnd.LockDel();
			Show();
			GVWndFooter footer = MgrWnd.Find((int)E_USER_CTRL.WND_FOOTER) as GVWndFooter;
			footer.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_GUIDE_EQUIP_01));
			return true;
		}
		return false;
	}

	//職人を使う施設メニュー画面終了
	protected bool FUNC_WND_FACILITY_INFO_DETAIL_WITH_OFFICER(int _type, object _param)
	{
		if (_type == (int)GVWndHomebaseFacilityDetailBase.E_COM.CLOSE)
		{
			// サブウィンドウ閉じ
			MgrWnd.FindDestroy(ID_WND_FACILITY_INFO_DETAIL_WITH_OFFICER);
			UpdateListForced();
			MgrWnd.LockDel();
			Show();
			GVWndFooter footer = MgrWnd.Find((int)E_USER_CTRL.WND_FOOTER) as GVWndFooter;
			footer.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_GUIDE_EQUIP_01));
			return true;
		}


		// Unlike CLOSE, this path neither destroys the detail window nor calls Show. It releases
		// the lock, then passes ADJUTANT up under this window's ID, which
		// GVWndHomebaseFacilityMain handles in FUNC_WND_FACILITY_INFO.
		if (_type == (int)GVWndHomebaseView.E_COM.ADJUTANT)
		{

			MgrWnd.LockDel();
			PostCommand(ID, (int)GVWndHomebaseView.E_COM.ADJUTANT, _param);
			return true;
		}

		return false;
	}

	protected bool FUNC_WND_FACILITY_BUILD_LIST(int _type, object _param)
	{
		if (_type == (int)GVWndHomebaseFacilityBuildList.E_COM.CLOSE)
		{
			// サブウィンドウ閉じ
			MgrWnd.FindDestroy(ID_WND_FACILITY_BUILD_LIST);
			// Closing the build list runs the same sequence as closing a detail window.
			UpdateListForced();
			MgrWnd.LockDel();
			Show();
			GVWndFooter footer = MgrWnd.Find((int)E_USER_CTRL.WND_FOOTER) as GVWndFooter;
			footer.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_GUIDE_EQUIP_01));
			return true;
		}
		return false;
	}

	//秘書艦を押したときの処理
	protected bool FUNC_HOMEBASE_ADJUTANT(int _type, object _param)
	{
		if (_type == (int)GVWndHomebaseView.E_COM.ADJUTANT)
		{
			// Forwards ADJUTANT with the fixed value 4 instead of the incoming _param.
			PostCommand(ID, (int)GVWndHomebaseView.E_COM.ADJUTANT, 4);
			return true;
		}

		return false;
	}
}
