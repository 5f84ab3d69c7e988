/*
 * Shows a repair choice for the current fleet. MakeGrid collects each fleet ship whose CONDITION
 * is below 90 and that has a repair record, stores its UID in REPAIR_LIST, and shows it as a
 * checked card in a ship grid child padded to at least four cards. MakeParts adds two buttons
 * whose clicks are reposted under this child's ID as E_COM values.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVChildHomebaseRepairShip : ChildBase
{
	// CHILD
	
	public enum E_COM:int{
		/// <summary>
		/// These are the _type values that FUNC_BTN_YES and FUNC_BTN_NO post.
		/// </summary>
		BTN_YES			= 0,				// 「修理を受ける」を押した
		BTN_NO,								// 「船渠に入る」を押した
		
	}

	// CONST
	const int	COL_NUM		= 2;
	const int	ROW_NUM		= 2;
	const int	X_GRID		= 34;
	const int	Y_GRID		= 21;
	const int	X_BTN_Y		= 535;
	const int	X_BTN_N		= 718;
	const int	Y_BTN		= 383;

	// MEMBER
	// ===============================================
	int	ID_CHILD_GRID			= MgrWnd.GetNewWindowID();
	int	ID_BTN_YES				= MgrWnd.GetNewWindowID();
	int	ID_BTN_NO				= MgrWnd.GetNewWindowID();
	/// <summary>
	/// Stays null until MakeGrid runs, and is refilled on each MakeGrid; REPAIR_LIST exposes this
	/// same list.
	/// </summary>
	List<S_INFO_UID>	m_arRepairList	= null;
	// ACCESS
	// ===============================================
	
	public List<S_INFO_UID>	REPAIR_LIST	
	{ 
		get{ return m_arRepairList;} 
	}

	// PUBLIC
	// ===============================================
	/// <summary>
	/// ★コンストラクター
	/// </summary>
	public GVChildHomebaseRepairShip()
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
		MakeGrid();
		MakeParts();
		base.OnCreate();
	}
	
	/// <summary>
	/// 横幅計算
	/// </summary>
	/// <returns></returns>
	public static int CalcWidth()
	{

		return 891;
	}
	
	/// <summary>
	/// 縦幅計算
	/// </summary>
	/// <returns></returns>
	public static int CalcHeight()
	{
		return 348;
	}
	
	// PROTECTED
	// ===============================================
	protected void MakeGrid()
	{
		// The grid window is destroyed and the list cleared so a repeated MakeGrid does not stack
		// windows or keep stale UIDs.
		MgrWnd.FindDestroy(ID_CHILD_GRID);
		
		if(null == m_arRepairList)
		{
			m_arRepairList	= new List<S_INFO_UID>();
		}
		else
		{
			m_arRepairList.Clear();
		}
		
		int	nWidth	= 64;
		List<GVSPItemShip>	listItem	= new List<GVSPItemShip>();

		foreach(S_INFO_UID ship_uid in MgrGVPlayer.FLEET.SHIP_ARRAY)
		{
			S_INFO_SHIP ship	= MgrGVPlayer.SHIP_LIST.GetShipByUID(ship_uid);
			if (null == ship)
				continue;
			// Ships at condition 90 or above are skipped, as are ships without a repair record.
			if(ship.CONDITION >= 90)
				continue;
			S_INFO_SHIP_REPAIR	shiprepair	= MgrGVPlayer.SHIP_REPAIR.GetShipByUID(ship_uid);
			if(null == shiprepair)
				continue;
			// Cards show the after-repair cargo and cruise values from the repair record, at width
			// 64.
			GVSPItemShip	item	= new GVSPItemShip(ship.KIND_ID, ship.UID, nWidth, 0, shiprepair.AFTER_REPAIR_CARGO, shiprepair.AFTER_REPAIR_CRUSE);

			item.CHECK		= true;
			// Contains prevents duplicate UIDs in the list, but a repeated fleet entry still adds
			// a second card.
			if(null != m_arRepairList && false == m_arRepairList.Contains(ship_uid))
			{
				m_arRepairList.Add(ship_uid);
			}
			listItem.Add(item);
		}

		//空のカードを不足分だけ入れる
		int nSuccession = 4;
		// Pads with disabled blank cards up to four; for example, one qualifying ship gets three
		// placeholders, and none of them enter REPAIR_LIST.
		while(listItem.Count < nSuccession)
		{
			GVSPItemShip	item	= new GVSPItemShip(0, new S_INFO_UID(0), 0, 0, 0, 0);
			item.SetEnable(false);
			listItem.Add(item);
		}

		// Column count for the grid: for example, four cards over two columns give 2, and five
		// give 3.
		int	nShowOnePage		= Mathf.CeilToInt(listItem.Count / (float)COL_NUM);
		int	nWidthChild			= GVChildGridShip.CalcWidth(COL_NUM, ROW_NUM, nShowOnePage, nWidth);
		// The height uses a fixed 2, unlike the width, which uses nShowOnePage.
		int	nHeightChild		= GVChildGridShip.CalcHeight(COL_NUM, ROW_NUM, 2, nWidth);
		InfoWnd	infoGridShip	= new InfoWnd(ID_CHILD_GRID, X_GRID, Y_GRID, nWidthChild, nHeightChild, this);
		infoGridShip.PARAM	= new GVSPGridShip(2, 2, 2, nShowOnePage, nWidth, listItem);
		MgrWnd.CreateWindow<GVChildGridShip>(infoGridShip);
	}
	protected void MakeParts()
	{
		// 修理を受ける
		InfoWnd	infoYes	= new InfoWnd(ID_BTN_YES, X_BTN_Y, Y_BTN, this);
		infoYes.PARAM	= new GVWPComBtnFlex(E_SYS_BTN.GENERIC_DECO, MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_EXREPAIR_YES), GVWPComBtnFlex.E_SIZE.SP);
		GVWndComBtn.CreateFunc(infoYes);
		RegCommand(ID_BTN_YES, FUNC_BTN_YES);
		
		// 船渠に戻る
		InfoWnd	infoNo	= new InfoWnd(ID_BTN_NO, X_BTN_N, Y_BTN, this);
		infoNo.PARAM	= new GVWPComBtnFlex(E_SYS_BTN.GENERIC_DECO, MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_EXREPAIR_NO), GVWPComBtnFlex.E_SIZE.SP);
		GVWndComBtn.CreateFunc(infoNo);
		RegCommand(ID_BTN_NO, FUNC_BTN_NO);
	}
	
	/// <summary>
	/// Only _type 0 posts BTN_YES; the handler returns false in every case.
	/// </summary>
	protected bool FUNC_BTN_YES(int _type, object _param)
	{
		if(_type == 0)
		{
			PostCommand(ID, (int)E_COM.BTN_YES, _param);
		}
		return false;
	}
	
	protected bool FUNC_BTN_NO(int _type, object _param)
	{
		if(_type == 0)
		{
			PostCommand(ID, (int)E_COM.BTN_NO, _param);
		}
		return false;
	}
	
	
	
}
