/*
 * Shows the details of one homebase facility, looked up by the fixed-data ID passed in the
 * creation parameter, and offers a build button. OnCreate stores that ID, lays out the labels
 * through a vertical sizer in MakePartsFacility, and creates the button, enabled only when
 * IsEnableExecButton_Facility finds enough free homebase cost and CheckPayCost passes for every
 * listed material. A click reaches FUNC_BTN_BUILD, which shows a notice if an extension or another
 * facility build is running, and otherwise asks yes/no; the yes callback sends a build action
 * carrying the facility type.
 */
using System.Collections.Generic;

public class GVChildHomebaseFacilityBuildDetail : ChildBase
{
	public enum E_ACT
	{
		INVALID,
		BUILD,
	}

	/// <summary>
	/// Gap sizes for the sizer: the FLEX values go to InsertFlexVBlank, the rest to InsertVBlank or
	/// InsertHBlank, and BLANK_NEEDCOST also serves as the height of the horizontal line windows.
	/// </summary>
	private const int	BLANK_FLEX_1 = 91;
	private const int	BLANK_FLEX_2 = 140;
	private const int	BLANK_FLEX_3 = 284;
	private const int	BLANK_BIG = 2;
	private const int	BLANK_SMALL = 0;
	private const int	BLANK_FLEX_BUILDING = 197;
	private const int	BLANK_NEEDCOST = 10;

	/// <summary>
	/// Width shared by all three horizontal line windows.
	/// </summary>
	private const int	WIDTH_H_LINE	= 400;

	/// <summary>
	/// Set in OnCreate only when the facility data exists, then read by MakePartsFacility,
	/// IsEnableExecButton_Facility and CB_BUILD_YES, which each look the data up again.
	/// </summary>
	private int			m_nFixID;

	/// <summary>
	/// Taken once per instance and used both for the button window and for RegCommand, which is
	/// what routes the click to FUNC_BTN_BUILD.
	/// </summary>
	private int			ID_BTN_BUILD	= MgrWnd.GetNewWindowID();

	public GVChildHomebaseFacilityBuildDetail()
	{
	}

	public void Start()
	{
		base.Start();
	}

	public void Update()
	{
		base.Update();
	}

	override public void OnCreate()
	{
		var	param		= GetParam<GVCPHomebaseFacilityBuildDetail>();
		var data = MgrGVFix.FindDataHomebaseFacility( param.m_nFixID );
		// Without facility data no labels or button are made, but base.OnCreate still runs so the
		// window opens empty.
		if ( data == null)
		{
			base.OnCreate();			
			return;
		}

		// Must be assigned before MakePartsFacility and the enable check below, since both read
		// this field.
		m_nFixID = param.m_nFixID;

		MakePartsFacility();

		int		posx			= 214;
		int		posy			= 370;

		// 建築関連
		string	sBtnBuildMsg	= MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_DO_BUILDING);
		var		cInfoWnd2		= new InfoWnd(ID_BTN_BUILD, posx, posy, 0,0, this);
		cInfoWnd2.PARAM			= new GVWPComBtn(
			E_SYS_BTN.GENERIC_SQU,
			sBtnBuildMsg);
		var cBtnBuild = GVWndComBtn.CreateFunc(cInfoWnd2 );
		// The enable state is computed once here at creation.
		cBtnBuild.SetEnable(IsEnableExecButton_Facility(),true);

		RegCommand(ID_BTN_BUILD,		new CmdTable(FUNC_BTN_BUILD));
		
		base.OnCreate();
	}

	/// <summary>
	/// Fixed window size, independent of the facility shown.
	/// </summary>
	static public int	CalcWidth()  { return 426; }
	static public int	CalcHeight() { return 362; }



	/////////////////////////// 施設の確認 ///////////////////////////

	//施設情報の表示
	protected void	MakePartsFacility()
	{
		S_FIX_HOMEBASE_FACILITY	facility = MgrGVFix.FindDataHomebaseFacility(m_nFixID);
		if(facility == null)	return;

		//部屋名
		string				buildName			= MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_RES_HEAD_006, facility.LEVEL);
		string				str					= facility.FACILITY_NAME + " " + buildName;
		var					cInfoWndLbl			= new InfoWndLbl(str, DefsCol.UI, MgrSystem.FS_W16, this);
	
		//説明文
		string				faciExpMsg			= MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_EQUIP_EXPLAIN);
		var					faciExpMsgLbl		= new InfoWndLbl(faciExpMsg, DefsCol.UI, MgrSystem.FS_W16, this);
		
		string				faciExpStr			= facility.FACILITY_EXP;
		var					faciExpStrLbl		= new InfoWndLbl(faciExpStr, DefsCol.UI, MgrSystem.FS_W16, this);
		
		//効果
		string				faciEffMsg			= MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_FORMATION_EFFECT);
		var					faciEffMsgLbl		= new InfoWndLbl(faciEffMsg, DefsCol.UI, MgrSystem.FS_W16, this);
		
		string				faciEffStr			= facility.GetEffectExplain();
		var					faciEffStrLbl		= new InfoWndLbl(faciEffStr, DefsCol.UI, MgrSystem.FS_W16, this);

		//建築に必要な資材
		InfoWndLbl			buildCostMsgLbl		= null;
		var					infoMatList			= new List<InfoWndLbl>();
		// Free cost capacity, for example TOTAL_MAX_COST 100 and COST 80 give 20; a facility COST
		// of 30 then makes shortCost 10, a red shortage message, and no material list.
		int					beforeTotalCost		= MgrGVPlayer.HOMEBASE.TOTAL_MAX_COST - MgrGVPlayer.HOMEBASE.COST;
		int					needCost			= facility.COST;

		if ( beforeTotalCost < needCost )
		{
			int		shortCost			= needCost - beforeTotalCost;
			string		noNext2Msg			= MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_EXTEND_SHORT_COST,shortCost);
			buildCostMsgLbl				= new InfoWndLbl(noNext2Msg, DefsCol.UI_RED, MgrSystem.FS_W16, this);
		}
		else
		{
			//資源必要数の確認
			string		nextReqMsg			= MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_COST_NEXTLV);
			buildCostMsgLbl					= new InfoWndLbl(nextReqMsg, DefsCol.UI, MgrSystem.FS_W16, this);

			// NEED_CATEGORY, NEED_ITEM_ID and NEED_COUNT are read as parallel arrays indexed by
			// the same i, and slots marked INVALID are skipped.
			for( int i = 0; i < facility.NEED_CATEGORY.Length; i++ )
			{
				int				category = facility.NEED_CATEGORY[i];
				if( category == (int)E_REWARD_TYPE.INVALID )		{ continue; }
			
				int				id = facility.NEED_ITEM_ID[i];
				int				needCount = facility.NEED_COUNT[i];
				UnityEngine.Color	color = DefsCol.UI;

				// Materials the player cannot pay for are still listed, only in red.
				if( CheckPayCost( (E_REWARD_TYPE)category,id,needCount) == false )
				{
					color = DefsCol.UI_RED;
				}

				string			costName = DefsReward.GetRewardNameWithNum( category,id,needCount ,false);
				// Trade goods get the general multiply text and the formatted count appended to
				// the name from GetRewardNameWithNum.
				if( category == (int)E_REWARD_TYPE.TRADEGOODS )
				{
					costName += MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_MULTI) + Util.NumToFormatedString(needCount);
				}
			
				var		infoMatLbl = new InfoWndLbl( costName,  color, MgrSystem.FS_W16, this );
				infoMatList.Add(infoMatLbl);
			}

		}
			
		//予測時間
		string				buildTimeMsg		= MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_BUILD_TIME);
		var					buildTimeMsgLbl		= new InfoWndLbl(buildTimeMsg, DefsCol.UI, MgrSystem.FS_W16, this);

		string				addTimeStr			= MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_ALREADY_MAXLV);
		int					totalTime			= facility.BUILD_TIME;
		// BUILD_TIME is split as minutes: 135 gives hour 2 and min 15, shown as "2", the hour
		// text, "15", then the minute text; 45 gives hour 0 and just "45" plus the minute text.
		int					hour				= totalTime/60;
		string				hourStr				= totalTime.ToString();

		if(hour > 0)
		{
			int		min			= totalTime % 60;
			hourStr = hour.ToString() + MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_HOUR) + min.ToString();
		}
		addTimeStr				= hourStr + MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_MINUTE);
		var					addTimeMsgLbl		= new InfoWndLbl(addTimeStr, DefsCol.UI, MgrSystem.FS_W16, this);

		var infoWndLine = new InfoWnd(WIDTH_H_LINE, BLANK_NEEDCOST, this);
		var infoWndLine2 = new InfoWnd(WIDTH_H_LINE, BLANK_NEEDCOST, this);
		var infoWndLine3 = new InfoWnd(WIDTH_H_LINE, BLANK_NEEDCOST, this);

		m_Sizer	= new WndSizer();
		m_Sizer.BeginVertical();
		{
			m_Sizer.Insert(WndLbl.CreateFunc, cInfoWndLbl );
			m_Sizer.Insert(GVWndHLine.CreateFunc, infoWndLine );
			m_Sizer.InsertVBlank(BLANK_BIG);
			m_Sizer.Insert(WndLbl.CreateFunc, faciExpMsgLbl );
			m_Sizer.InsertVBlank(BLANK_SMALL);
			m_Sizer.Insert(WndLbl.CreateFunc, faciExpStrLbl );
			m_Sizer.InsertFlexVBlank(BLANK_FLEX_1);			
			m_Sizer.Insert(WndLbl.CreateFunc, faciEffMsgLbl );
			m_Sizer.InsertVBlank(BLANK_SMALL);
			m_Sizer.Insert(WndLbl.CreateFunc, faciEffStrLbl );
			m_Sizer.InsertFlexVBlank(BLANK_FLEX_2);			
			m_Sizer.Insert(GVWndHLine.CreateFunc, infoWndLine2 );
			m_Sizer.InsertVBlank(BLANK_BIG);

			// Equivalent to the beforeTotalCost < needCost test above, so this branch places the
			// shortage message, indented in a horizontal row, while the other places the header
			// and the material labels collected earlier.
			if ( MgrGVPlayer.HOMEBASE.COST + needCost > MgrGVPlayer.HOMEBASE.TOTAL_MAX_COST )
			{
				m_Sizer.InsertFlexVBlank(BLANK_FLEX_BUILDING);
				m_Sizer.BeginHorizontal();
				m_Sizer.InsertHBlank(BLANK_NEEDCOST);
				m_Sizer.Insert(WndLbl.CreateFunc, buildCostMsgLbl );
				m_Sizer.EndHorizontal();
			} 
			else 
			{
				m_Sizer.Insert(WndLbl.CreateFunc, buildCostMsgLbl );
				m_Sizer.InsertVBlank(BLANK_BIG);
				for( int i = 0; i < infoMatList.Count; i++ )
				{
					m_Sizer.Insert(WndLbl.CreateFunc, infoMatList[i] );
					m_Sizer.InsertVBlank(BLANK_SMALL);
				}
			}

			m_Sizer.InsertFlexVBlank(BLANK_FLEX_3);
			m_Sizer.Insert(GVWndHLine.CreateFunc, infoWndLine3 );
			m_Sizer.InsertVBlank(BLANK_BIG);
			m_Sizer.Insert(WndLbl.CreateFunc, buildTimeMsgLbl );	
			m_Sizer.InsertVBlank(BLANK_SMALL);
			m_Sizer.Insert(WndLbl.CreateFunc, addTimeMsgLbl );		
		}
		m_Sizer.EndVertical();
		m_Sizer.Create(16,8);
	}

	/////////////////////////// 施設を確認したら表示 ///////////////////////////

	//建築ボタンのイネーブル
	protected bool	IsEnableExecButton_Facility()
	{
		S_FIX_HOMEBASE_FACILITY	facility = MgrGVFix.FindDataHomebaseFacility(m_nFixID);
		if(facility == null)	return false;
		int		needCost			= facility.COST;
		// Same cost test as the layout, so a button shown enabled always goes with the normal
		// material list.
		if( MgrGVPlayer.HOMEBASE.COST + needCost > MgrGVPlayer.HOMEBASE.TOTAL_MAX_COST )
		{
			return false;
		}

		for( int i = 0; i < facility.NEED_CATEGORY.Length; i++ )
		{
			int				category = facility.NEED_CATEGORY[i];
			if( category == (int)E_REWARD_TYPE.INVALID )		{ continue; }
			
			E_REWARD_TYPE	eType = (E_REWARD_TYPE)category;
			int				id = facility.NEED_ITEM_ID[i];
			int				needCount = facility.NEED_COUNT[i];
			
			// The first unaffordable material disables the button.
			if( CheckPayCost( eType,id,needCount) == false )
			{
				return false;
			}
		}

		return true;
	}


	//支払うものの所持確認
	protected bool	CheckPayCost( E_REWARD_TYPE _eType,int _nID,int _nNum )
	{
		// Compares the owned amount against _nNum per reward type; silver and material come from
		// player status, items from the item list by ID, trade goods from the trade goods list.
		switch( _eType )
		{
		case E_REWARD_TYPE.SILVER:
			return ( MgrGVPlayer.STATUS.SILVER >= _nNum );
		case E_REWARD_TYPE.MATERIAL:
			return ( MgrGVPlayer.STATUS.MATERIAL_SHIP >= _nNum );
		case E_REWARD_TYPE.ITEM:
			{
				// The ID is narrowed to ushort for the lookup, and an item not found counts as not
				// owned.
				var			pItemData = MgrGVPlayer.ITEM_LIST.GetItemFromID( (ushort)_nID );
				if( pItemData == null )
				{
					return false;
				}
				return ( pItemData.NUM >= _nNum );
			}
		case E_REWARD_TYPE.TRADEGOODS:
			return (MgrGVPlayer.TRADEGOODS_LIST.GetNum(_nID) >= _nNum);
		}
		
		// Any other type logs an error and reports false, so a facility requiring it can never be
		// enabled.
		UnityEngine.Debug.LogError("Add case : " + _eType);
		return false;
	}



	//ボタン押下時
	protected bool	FUNC_BTN_BUILD( int _type, object _param )
	{
		// Only _type 0 is handled; any other value returns false.
		if( _type == 0 )
		{
			// Both busy cases show the same confirm-only dialog whose callback does nothing, so no
			// build request is sent.
			if ( MgrGVPlayer.HOMEBASE.IsExtensionStatusHomebase() )
			{
				string	str = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_ALREADY_BUILDING);
				GVWndYesNo.Create( new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, str, DefsCol.UI, _param),CB_CONFIRM, null, false , true );
				return true;
			} 
			if ( MgrGVPlayer.HOMEBASE.IsExistBuildingFacility())
			{
				string	str = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_ALREADY_BUILDING);
				GVWndYesNo.Create( new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, str, DefsCol.UI, _param),CB_CONFIRM, null, false , true );
				return true;
			}
		
			string	str2 = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_DO_BUILDING_YN);
			GVWndYesNo.Create( new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, str2, DefsCol.UI, _param),CB_BUILD_YES, null, false , true );
		
			return true;
		}
		return false;
	}

	//建築のイエス
	protected void CB_BUILD_YES(  object _param )
	{
		// Looks the facility up again and sends a one-byte subtype holding its TYPE; affordability
		// is not rechecked here.
		var	facility		= MgrGVFix.FindDataHomebaseFacility( m_nFixID );
		if( facility == null ) { return; }
		var			sendData		= new S_SEND_HOMEBASE_ACTION_DATA();
		sendData.ACTION_TYPE = (byte)E_HOMEBASE_ACTION_TYPE.FACILITY_BUILD;
		var data = new byte[1];
		data[0] = (byte)facility.TYPE;
		sendData.ACTION_SUB_TYPE = data;
	
		MgrGVProtcol.Send( E_PROTO.HOMEBASE_ACTION , sendData );

	}


	//特に何もしない
	protected static void	CB_CONFIRM( object _param)
	{
	}

}
