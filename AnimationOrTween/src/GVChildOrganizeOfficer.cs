/*
 * Shows the player's commissioned officers as a grid, with a lineage filter combo and a sort combo
 * above it. OnCreate builds the filter choices, creates both combos and the grid, and registers
 * their commands. MakeGrid replaces the grid each time it is called. Officers not set as captain
 * come first, filtered and sorted, then captains as placeholder entries, then blanks that pad the
 * list to at least nine. Combo changes store the new filter or sort and set m_bInvalidate, and
 * Rebuild recreates the grid. SetCursor and SetBlink pass straight through to the grid window.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVChildOrganizeOfficer : ChildBase
{
	//============================================================
	// ■変数：定数
	//============================================================
	const int MAX_ROW = 3;
	const int MAX_COL = 3;
	//============================================================
	// ■変数：メンバ
	//============================================================

	private int ID_COMBO_LINAGE			= MgrWnd.GetNewWindowID();
	private int ID_COMBO_SORT			= MgrWnd.GetNewWindowID();

	private int	ID_CHILD_OFFICER		= MgrWnd.GetNewWindowID();

	/// <summary>
	/// Both hold their enums' default values until a combo changes them; MakeGrid reads them on
	/// every build.
	/// </summary>
	S_LIST_CARD.E_FILTER m_eOfficerFilter;
	S_LIST_CARD.E_SORTING m_eOfficerSort;
	//============================================================
	// ■関数：パブリック
	//============================================================

#region アクセサ
#endregion
	#region MonoBehaiviour
	//------------------------------------------------------------
	// 初期化.
	//------------------------------------------------------------
	private void Start ( ){

		base.Start();
	}
	
	//------------------------------------------------------------
	// 毎フレーム毎の更新処理.
	//------------------------------------------------------------
	private void Update ( ){

		base.Update();
	}
	#endregion
	#region IWndBase Method
	
	//------------------------------------------------------------
	// 生成時の処理.
	//------------------------------------------------------------
	public override void OnCreate (){
		
		List <S_LIST_CARD.E_FILTER>	filter = new List<S_LIST_CARD.E_FILTER>();
		filter.Add(S_LIST_CARD.E_FILTER.ALL	);
		filter.Add(S_LIST_CARD.E_FILTER.AP	);
		filter.Add(S_LIST_CARD.E_FILTER.BP	);
		filter.Add(S_LIST_CARD.E_FILTER.CP	);

		// EV is offered when there is no view, when the view is not yet built, or when a built
		// view is not PVP; only a built PVP view leaves it out.
		GVWndViewBase view = MgrGVApp.GetView();
		if( view != null )
		{
			if(view.IsBuild())
			{
				if(view.VIEW_TYPE!=GVWndViewBase.E_VIEW_TYPE.PVP)
				{
					filter.Add(S_LIST_CARD.E_FILTER.EV	);
				}
			}else{
				filter.Add(S_LIST_CARD.E_FILTER.EV	);
			}
		}else{
			filter.Add(S_LIST_CARD.E_FILTER.EV	);
		}

        GVWndUtilCombo.CreateLinage(ID_COMBO_LINAGE, filter, 2, (int)E_BATTLE_SIDE.ALLY, this, 0, 82, 52);
        GVWndUtilCombo.CreateSort(ID_COMBO_SORT, 86, 0, this, 0, 162, 52);

        MakeGrid();
		
		RegCommand(ID_COMBO_LINAGE,				new CmdTable(FUNC_COMBO_FILTER));
		RegCommand(ID_COMBO_SORT,				new CmdTable(FUNC_COMBO_SORT));
		RegCommand(ID_CHILD_OFFICER,			new CmdTable(FUNC_CHILD_LIST_OFFICER));
		base.OnCreate();
	}
#endregion
	
	#region 操作
	//------------------------------------------------------------
	// カーソル操作
	//------------------------------------------------------------
	public bool SetCursor(S_INFO_UID rUID)
	{
		// Returns false when no grid window is found or the window found is not a
		// GVChildGridOfficer.
		GVChildGridOfficer grid = MgrWnd.Find(ID_CHILD_OFFICER) as GVChildGridOfficer;
		if( grid != null )
		{
			return grid.SetCursor(rUID);
		}

		return false;
	}

	public	void	SetBlink(bool isBlink)
	{

		GVChildGridOfficer grid = MgrWnd.Find(ID_CHILD_OFFICER) as GVChildGridOfficer;
		if( grid != null )
		{
			grid.SetBlink(isBlink);
		}
	}


#endregion

	//------------------------------------------------------------
	// 再生成
	//------------------------------------------------------------
	public override void Rebuild()
	{
		// Ends any current selection before the grid it may belong to is replaced.
		MgrWnd.SelectEnd();
		
		MakeGrid();

		base.Rebuild();
	}

	//------------------------------------------------------------
	// サイズを求める処理.
	//------------------------------------------------------------
	public static new int CalcWidth(){
		return 312;
	}
	public static new int CalcHeight(){
		return 368;
	}

	//============================================================
	// ■関数：プライベート
	//============================================================
	#region Private

	// 生成
	protected void MakeGrid()
	{
		// The previous grid is destroyed first, so each call leaves exactly one window under
		// ID_CHILD_OFFICER.
		MgrWnd.FindDestroy(ID_CHILD_OFFICER);

		int wGrid = 36;

		int posX;
		int posY;

		posX = 0;
		posY = 56;
		
		int width = GVChildGridOfficer.CalcWidth( MAX_COL , MAX_ROW , 50 , wGrid);
		int height = GVChildGridOfficer.CalcHeight(MAX_ROW , MAX_COL , 3/* 余りの数 */ , wGrid); 

		InfoWnd createOfficer = new InfoWnd(
			ID_CHILD_OFFICER,
			posX,
			posY,
			width,
			height,
			this
		);

		List<GVSPItemOfficer> rCapOrg = new List<GVSPItemOfficer>();
		// Captains are taken from the full, unfiltered list in array order. Each becomes an entry
		// with an empty UID and zero LV and ID that keeps only its break count.
		foreach(S_INFO_CARD rCard in MgrGVPlayer.CARD_LIST.COMMISION_ARRAY)
		{
			if(GVWndOrganize.IsSettingCaptain(rCard.UID) != false)
			{
				GVSPItemOfficer rSPOfficer;
				rSPOfficer = new GVSPItemOfficer(wGrid);
				rSPOfficer.SetCommissionData(new S_INFO_UID(), 0,0, rCard.BREAK_COUNT);

				rCapOrg.Add(rSPOfficer);
			}
		}

		// The restriction of the active event, or INVALID when none is active, is passed to the
		// sort.
		E_EVENT_BONUS_CONDITION eBonusCondition = GetEventCondition();

		// 登用士官
		List<S_INFO_CARD> rList = S_LIST_CARD.GetSortedList( MgrGVPlayer.CARD_LIST.COMMISION_ARRAY , m_eOfficerFilter , m_eOfficerSort ,true, eBonusCondition);

		// ステータスパラメータの挿入を行う。但し主の能力値の分だけ隙間が空いてしまっているので
		// そのままコピーして入れるのではなくてクラスを新規作成して2種類用意する事とする

		// 副官用データを作成
		List<GVSPItemOfficer> rOffOrg = new List<GVSPItemOfficer>();
		// Only non-captain cards from the filtered, sorted list get full data, so a captain never
		// appears with its details.
		foreach(S_INFO_CARD rCard in rList)
		{
			if(GVWndOrganize.IsSettingCaptain(rCard.UID) == false)
			{
				GVSPItemOfficer rSPOfficer;
					rSPOfficer = new GVSPItemOfficer(wGrid);
					rSPOfficer.SetCommissionData(rCard.UID, rCard.LV, rCard.ID, rCard.BREAK_COUNT);
					rOffOrg.Add(rSPOfficer);
			}
		}

		// Captain placeholders are appended after all the other officers.
		foreach( GVSPItemOfficer rItem in rCapOrg )
		{
			rOffOrg.Add( rItem );
		}
		
		// 船員数の端数補完
		int sum = 9;
		
		// Pads with empty entries up to 9 and leaves a longer list as it is; for example, 5
		// officers and 1 captain give 6, and 3 blanks make 9.
		for( int i=rOffOrg.Count;i<sum;i++) 
		{
			GVSPItemOfficer rSPOfficer;
			rSPOfficer = new GVSPItemOfficer(wGrid);
			rOffOrg.Add(rSPOfficer);
		}

		Debug.LogError(rOffOrg.Count);
		// Rows are the entry count divided by three and rounded up, never fewer than 3: 9 entries
		// give 3 rows, 10 give (10 + 2) / 3 = 4.
		int	nRow = Mathf.Max(3, ( rOffOrg.Count + 2 ) / 3 );
		
		createOfficer.PARAM = new GVSPGridOfficer(MAX_COL , MAX_ROW , MAX_COL , nRow , wGrid , rOffOrg);

		MgrWnd.CreateWindow<GVChildGridOfficer>(createOfficer );
	}
	protected E_EVENT_BONUS_CONDITION GetEventCondition( )
	{
		S_LIST_EVENT rEvent = MgrGVPlayer.EVENT_LIST;
		
		E_EVENT_BONUS_CONDITION eCondition = E_EVENT_BONUS_CONDITION.INVALID;
		
		if( rEvent.IsActive() )
		{
			eCondition = rEvent.GetCurrentEvent().RESTRICTION;
		}

		return eCondition;
	}
	#region	■コマンド

	//------------------------------------------------------------
	// フィルタリングコンボ
	//------------------------------------------------------------
	protected bool FUNC_COMBO_FILTER(int _type, object _param)
	{
		if(_type==(int)E_COMMAND_TYPE.COMBO_CHANGE){
			// The combo value is parsed from its text and cast to the enum; the grid is not
			// rebuilt here, only marked through m_bInvalidate.
			int val = System.Int32.Parse(_param.ToString());
			m_eOfficerFilter = (S_LIST_CARD.E_FILTER)val;
			m_bInvalidate = true;
			return true;
		}
		return	false;
	}
	//------------------------------------------------------------
	// ソートコンボ
	//------------------------------------------------------------
	protected bool FUNC_COMBO_SORT(int _type, object _param)
	{
		if(_type==(int)E_COMMAND_TYPE.COMBO_CHANGE){
			int val = System.Int32.Parse(_param.ToString());
			// Works like the filter combo, but for the sort order.
			m_eOfficerSort = (S_LIST_CARD.E_SORTING)val;
			m_bInvalidate = true;
			return true;
		}
		return	false;
	}

	//------------------------------------------------------------
	// 士官タッチ
	//------------------------------------------------------------
	protected bool FUNC_CHILD_LIST_OFFICER(int _type, object _param)
	{
		// Only a long press is forwarded, through m_nID; it reports handled only if that post
		// succeeds, and every other event returns false.
		switch (_type)
		{
			case (int)E_COMMAND_TYPE.LONG_PRESS:
			{
				if( PostCommand (m_nID, _type , _param  ) )
				{
					return	true;
				}
				break;
			}
		}

		return false;
	}
#endregion

	#endregion
}
