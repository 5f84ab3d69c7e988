/*
 * Builds an info panel of up to five stacked entry windows plus, in one case, a relocation button.
 * MakeData picks which entries to build from the mode in the passed parameter and from
 * MgrGVPlayer.HOMEBASE, and MakeParts turns that list into windows, so it must run after MakeData.
 * Each entry window routes its commands to FUNC_WND_ITEM_INFO, which can swap the cancel button
 * for the confirm button. The two button handlers send HOMEBASE_ACTION protocol messages; the
 * cancel button first asks for confirmation through a yes/no dialog whose callback sends the
 * action.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// 情報
/// </summary>
public class GVChildHomebaseInfo : ChildBase
{
	// CHILD
	
	public enum E_COM:int{
		/// <summary>
		/// INVALID is fixed at 22, so UPDATE is 23, RELOCATE_COMPLTE is 24 and CONQUEST_RESULT is
		/// 25; these are the _type values that FUNC_WND_ITEM_INFO matches.
		/// </summary>
		INVALID		= 22,					// (INT,object)返し値がない時に返す
		UPDATE,								// 更新
		RELOCATE_COMPLTE,					// 移設終了
		CONQUEST_RESULT,					// 征服リザルト
	}
	// CONST
	const	int	MAX_DISP_NUM	= 5;


	// MEMBER
	// ===============================================
	List<GVSPItemHomebaseInfo>	m_arHomebaseInfo;			// 表示情報
	/// <summary>
	/// Holds the window IDs of the entry windows from the last MakeParts so the next call can
	/// destroy them; it is null before the first call, and slots past the displayed count stay 0.
	/// </summary>
	int[]	m_arWndContents	= null;
	/// <summary>
	/// Origin of the entry column: entry i is placed at ITEM_Y plus the entry height times i.
	/// </summary>
	int		ITEM_X;
	int		ITEM_Y;

	/// <summary>
	/// Both IDs are allocated once per instance, so every rebuild reuses them, and FindDestroy on
	/// them removes whichever button was made before.
	/// </summary>
	int	ID_BTN_RELOCATE_CANCEL	= MgrWnd.GetNewWindowID();
	int	ID_BTN_RELOCATE_CONFIRM	= MgrWnd.GetNewWindowID();
	/// <summary>
	/// The cancel and confirm buttons share this position, and each maker destroys both IDs first,
	/// so at most one is on screen.
	/// </summary>
	int	BTN_RELOCATE_X	= 128;
	int	BTN_RELOCATE_Y	= 138;
	// PUBLIC
	// ===============================================
	/// <summary>
	/// ★コンストラクター
	/// </summary>
	public GVChildHomebaseInfo()
	{

	}
	void Start()
	{
		base.Start();
	}
	void Update()
	{
		base.Update();
	}
	/// <summary>
	/// ★生成されたとき
	/// </summary>
	public override void OnCreate()
	{
		// MakeParts reads m_arHomebaseInfo, so MakeData has to fill it first.
		MakeData();
		MakeParts();
		base.OnCreate();
	}
	
	/// <summary>
	/// ★再召喚時に実行
	/// </summary>
	public override void Rebuild()
	{
		// Rebuild recreates the windows but does not rerun MakeData, so it reuses the entry list
		// built in OnCreate.
		base.Rebuild();
		MakeParts();
	}
	/// <summary>
	/// 横幅計算
	/// </summary>
	/// <returns></returns>
	public static int CalcWidth()
	{
		return 422;
	}
	
	/// <summary>
	/// 縦幅計算
	/// </summary>
	/// <returns></returns>
	public static int CalcHeight()
	{
		return 167;
	}
	
	// PROTECTED
	// ===============================================
	/// <summary>
	/// パーツ生成
	/// </summary>
	protected void MakeParts()
	{
		// On the first call the array is null and nothing is destroyed; afterwards all five slots
		// are passed, including any unused slots that hold 0.
		if(null != m_arWndContents)
		{
			foreach(int nWnd in m_arWndContents)
			{
				MgrWnd.FindDestroy(nWnd);
			}
			
		}
		// 作り直し
		m_arWndContents	= new int[MAX_DISP_NUM];
		int	nItemWidth		= GVSelItemHomebaseInfo.CalcWidth();
		int	nItemHeight		= GVSelItemHomebaseInfo.CalcHeight();
		// Caps the shown count; for example, seven entries give five windows and the last two are
		// not shown.
		int	iDispCount		= m_arHomebaseInfo.Count < MAX_DISP_NUM ? m_arHomebaseInfo.Count : MAX_DISP_NUM;
		for (int i = 0; i < iDispCount; i++)
		{
			int	nWndID			= MgrWnd.GetNewWindowID();

			// Entries stack downward; with entry height h, the third entry (i = 2) sits at ITEM_Y
			// + 2h.
			InfoWnd	info			= new InfoWnd(nWndID, ITEM_X, ITEM_Y + nItemHeight * i, nItemWidth, nItemHeight, this);
			info.PARAM				= m_arHomebaseInfo[i];
			MgrWnd.CreateWindow<GVSelItemHomebaseInfo>(info);
			m_arWndContents[i]		= nWndID;
			// 共通イベント
			RegCommand(nWndID, FUNC_WND_ITEM_INFO);
		}	// for

		// 帰還移設の場合
		if(MgrGVPlayer.HOMEBASE.STATE == 2)
		{
			// 情報取得
			GVCPHomebaseInfo	param		= this.GetParam<GVCPHomebaseInfo>();
			//	「移設」
			if(param.MODE == GVCPHomebaseInfo.E_MODE.HOMEBASE)
			{
				// The cancel button appears only when STATE is 2 and the mode is HOMEBASE;
				// facility mode never gets a button here.
				MakeRelocateCancelBtn();
			}
		}
	}
	
	/// <summary>
	/// データ生成
	/// </summary>
	protected void MakeData()
	{
		// 情報取得
		GVCPHomebaseInfo	param		= this.GetParam<GVCPHomebaseInfo>();
		// 生成
		m_arHomebaseInfo				= new List<GVSPItemHomebaseInfo>();
		// 機能
		switch(param.MODE)
		{
		//	「駐屯地」
		case GVCPHomebaseInfo.E_MODE.HOMEBASE:
			MakeHomebaseData();
			break;

		//	「施設」
		case GVCPHomebaseInfo.E_MODE.FACILITY:
			MakeFacilityData();
			break;

		default:
			// An unhandled mode leaves the list empty, so MakeParts creates no entry windows.
			Debug.LogError("Add case : " + param.MODE);
			break;
		}
		
	}
	
	// 表示情報リストを作ります.
	protected void MakeHomebaseData()
	{
		// index is incremented on every Add, so entry indices run from 0 in display order.
		int	index										= 0;
		byte	factoryType									= 0;

		GVSPItemHomebaseInfo	item					= null;

		int	nPointId										= MgrGVPlayer.HOMEBASE.POINT_ID;
		
		// 移設中
		if(MgrGVPlayer.HOMEBASE.STATE == 2)
		{
			// When STATE is 2, the name and feature entries describe RELOCATE_POINT_ID instead of
			// POINT_ID.
			nPointId	= MgrGVPlayer.HOMEBASE.RELOCATE_POINT_ID;
		}
		
		// 地域名
		item								= new GVSPItemHomebaseInfo(index++, GVSPItemHomebaseInfo.E_TYPE.CITY_NAME, nPointId);
		m_arHomebaseInfo.Add(item);
	
		// 都市特性
		item								= new GVSPItemHomebaseInfo(index++, GVSPItemHomebaseInfo.E_TYPE.CITY_FEATURE, nPointId);
		m_arHomebaseInfo.Add(item);
		
		// 駐屯地に戻るまでの時間
		if(MgrGVPlayer.HOMEBASE.STATE == 2)
		{
			// factoryType is still 0 at this point. The return means STATE 2 shows exactly three
			// entries (name, feature, remaining time) and skips the factory and conquest checks.
			item						= new GVSPItemHomebaseInfo(index++, GVSPItemHomebaseInfo.E_TYPE.REMAIN_TIME_HOMEBASE, factoryType);
			m_arHomebaseInfo.Add(item);
			return;
		}
		else if(MgrGVPlayer.HOMEBASE.STATE == 1)	// 駐屯地に選択
		{
			// 拡大建設
			item							= new GVSPItemHomebaseInfo(index++, GVSPItemHomebaseInfo.E_TYPE.EXTENSION, factoryType);
			// STATE 1 adds EXTENSION with factoryType still 0.
			m_arHomebaseInfo.Add(item);
		}
		else
		{
			// 建設中施設
			if(MgrGVPlayer.HOMEBASE.IsExistBuildingFacility())
			{
				// 工場？
				factoryType				= MgrGVPlayer.HOMEBASE.GetActiveExtensionCategory();
				// A category of 0 adds no entry.
				if (factoryType != 0) {
					item				= new GVSPItemHomebaseInfo(index++, GVSPItemHomebaseInfo.E_TYPE.FACILITY_EXTENSION, factoryType);
					m_arHomebaseInfo.Add(item);
				}
			}
		}
		
		// 生産工場
		if(MgrGVPlayer.HOMEBASE.IsExistWorkingFacility())
		{
			item						= new GVSPItemHomebaseInfo(index++, GVSPItemHomebaseInfo.E_TYPE.FACTORY, 0);
			m_arHomebaseInfo.Add(item);
		}
		
		// factoryType is reused for the conquest category. In the non-2 states this method builds
		// at most 2 + 1 + 1 + 1 = 5 entries, which fits MAX_DISP_NUM.
		factoryType									= MgrGVPlayer.HOMEBASE.GetActiveConquestCategory();
		if(factoryType != 0)
		{
			item									= new GVSPItemHomebaseInfo(index++, GVSPItemHomebaseInfo.E_TYPE.CONQUEST, factoryType);
			m_arHomebaseInfo.Add(item);
		}
	}
	
	
	/// <summary>
	/// 表示情報リストを作ります.
	/// </summary>
	protected void MakeFacilityData()
	{
		// Up to six entries can be built here (2 fixed, 2 extension, factory, factory time);
		// MakeParts shows only the first five.
		int	index				= 0;
		byte	factoryType			= 0;
		GVSPItemHomebaseInfo	item	= null;

		// 生産コスト
		item			= new GVSPItemHomebaseInfo(index++, GVSPItemHomebaseInfo.E_TYPE.COST);
		m_arHomebaseInfo.Add(item);
		// 施設の数
		item			= new GVSPItemHomebaseInfo(index++, GVSPItemHomebaseInfo.E_TYPE.FACILITY_COUNT);
		m_arHomebaseInfo.Add(item);
		
		// 拡張製造
		factoryType		= MgrGVPlayer.HOMEBASE.GetActiveExtensionCategory();
		
		// STATE 1 takes precedence: both entries are added whatever factoryType is, and the
		// FACILITY_EXTENSION branch is not reached.
		if(MgrGVPlayer.HOMEBASE.STATE == 1)
		{
			item						= new GVSPItemHomebaseInfo(index++, GVSPItemHomebaseInfo.E_TYPE.EXTENSION, factoryType);
			m_arHomebaseInfo.Add(item);
			item						= new GVSPItemHomebaseInfo(index++, GVSPItemHomebaseInfo.E_TYPE.REMAIN_TIME_HOMEBASE, factoryType);
			m_arHomebaseInfo.Add(item);
		}
		else if(factoryType != 0)
		{
			item						= new GVSPItemHomebaseInfo(index++, GVSPItemHomebaseInfo.E_TYPE.FACILITY_EXTENSION, factoryType);
			m_arHomebaseInfo.Add(item);
			item						= new GVSPItemHomebaseInfo(index++, GVSPItemHomebaseInfo.E_TYPE.REMAIN_TIME_FACILITY, factoryType);
			m_arHomebaseInfo.Add(item);
		}
		
		// 生産工場
		if(MgrGVPlayer.HOMEBASE.IsExistWorkingFacility())
		{
			item						= new GVSPItemHomebaseInfo(index++, GVSPItemHomebaseInfo.E_TYPE.FACTORY, 0);
			m_arHomebaseInfo.Add(item);
			// 生産終了時間
			if(null != MgrGVPlayer.HOMEBASE.FACTORY_WORK_RECIPE)
			{
				// DateTime.Parse throws FormatException if WORK_END_TIME is not a parseable date
				// string.
				System.DateTime	workEndTime	= System.DateTime.Parse(MgrGVPlayer.HOMEBASE.FACTORY_WORK_RECIPE.WORK_END_TIME);
				// The remaining-time entry is added only while the end time is still after the
				// server time; once it has passed, only the FACTORY entry remains.
				if(workEndTime > MgrGVPlayer.SYSTEM.SERVER_TIME)
				{
					item					= new GVSPItemHomebaseInfo(index++, GVSPItemHomebaseInfo.E_TYPE.REMAIN_TIME_FACTORY, 0);
					m_arHomebaseInfo.Add(item);
				}
			}	// if(null != MgrGVPlayer.HOMEBASE.FACTORY_WORK_RECIPE)
		}
	}
	protected void MakeRelocateCancelBtn()
	{
		// Destroying both IDs first ensures that a repeated call, or a switch from the confirm
		// button, leaves only the new cancel button.
		MgrWnd.FindDestroy(ID_BTN_RELOCATE_CANCEL);
		MgrWnd.FindDestroy(ID_BTN_RELOCATE_CONFIRM);
		
		string	str	=	MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_MOVE_STOP);
		InfoWnd	info	= new InfoWnd(ID_BTN_RELOCATE_CANCEL, BTN_RELOCATE_X, BTN_RELOCATE_Y, this);
		info.PARAM	= new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, str);
		GVWndComBtn.CreateFunc(info);
		
		RegCommand(ID_BTN_RELOCATE_CANCEL, FUNC_BTN_RELOCATE_CANCEL);
	}	// MakeRelocateCancelBtn
	protected void MakeRelocateCompleteBtn()
	{
		// This is called from the RELOCATE_COMPLTE command and replaces the cancel button at the
		// same position.
		MgrWnd.FindDestroy(ID_BTN_RELOCATE_CANCEL);
		MgrWnd.FindDestroy(ID_BTN_RELOCATE_CONFIRM);
		
		string	str	=	MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_MOVE_CONFIRM);
		InfoWnd	info	= new InfoWnd(ID_BTN_RELOCATE_CONFIRM, BTN_RELOCATE_X, BTN_RELOCATE_Y, this);
		info.PARAM	= new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, str);
		GVWndComBtn.CreateFunc(info);
		
		RegCommand(ID_BTN_RELOCATE_CONFIRM, FUNC_BTN_RELOCATE_CONFIRM);
		
	}
	// 表示情報リストのコマンドイベントハンドラ
	protected bool FUNC_WND_ITEM_INFO(int _type, object _param)
	{
		// _type is cast without a range check; any value other than the three handled ones falls
		// through to return false.
		E_COM	msg			= (E_COM)_type;
		switch (msg)
		{
		case E_COM.UPDATE:
			// This only sets the base-class m_bInvalidate flag; the entries are not rebuilt here.
			m_bInvalidate	= true;
			return true;
			
		case E_COM.RELOCATE_COMPLTE:
			MakeRelocateCompleteBtn();
			return true;
			
		case E_COM.CONQUEST_RESULT:
			// Forwards the command unchanged under this child's ID, with the same _type and
			// _param.
			PostCommand(ID, _type, _param);
			return true;
		}
		return false;
	}
	
	// 駐屯地解除ボタンイベントハンドラ
	protected bool FUNC_BTN_RELOCATE_CANCEL(int _type, object _param)
	{
		// Only _type 0 opens the dialog; any other type returns false.
		if(_type ==	0)
		{
			// The point is looked up from FLEET.POINT_ID, not the homebase point. If it is not
			// found, the handler returns true without showing the dialog.
			S_FIX_POINT	point	= MgrGVFix.FindDataPoint(MgrGVPlayer.FLEET.POINT_ID);
			if(null == point)	return true;
			
			string	str	=	MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_FIRM_MOVE_CANCEL_YN, point.GetBaseName());
			WndParamYesNo	param	= new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, str, DefsCol.UI, _param);
			// _param is handed to the dialog, and CB_BUILD_YES runs from it.
			GVWndYesNo.Create(param, CB_BUILD_YES);
			return true;
		}
		return false;
	}
	
	// 駐屯地完成ボタンイベントハンドラ
	protected bool FUNC_BTN_RELOCATE_CONFIRM(int _type, object _param)
	{
		if(_type ==	0)
		{
			S_SEND_HOMEBASE_ACTION_DATA data	= new S_SEND_HOMEBASE_ACTION_DATA();
			// Sends action type 7 and changes no local state; any later update has to arrive
			// through commands.
			data.ACTION_TYPE					= 7;
			MgrGVProtcol.Send(E_PROTO.HOMEBASE_ACTION, data);
			return true;
		}
		return false;
	}
	
	
	
	/// <summary>
	/// The passed parameter is ignored; action type 3 is sent with no other fields set.
	/// </summary>
	protected void CB_BUILD_YES(object _param)
	{
		S_SEND_HOMEBASE_ACTION_DATA	data				= new S_SEND_HOMEBASE_ACTION_DATA();
		data.ACTION_TYPE								= 3;
		MgrGVProtcol.Send(E_PROTO.HOMEBASE_ACTION, data);
	}
	
};
