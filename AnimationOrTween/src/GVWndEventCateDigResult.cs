/*
 * Shows the result window of a dig event: a title, a grid of rewards, a warning text when a sauce
 * or cook-book count has reached 99, and a close button. OnCreate builds all of these, while
 * Rebuild only rebuilds the reward grid through MakeItemList. Both read the same
 * S_RECV_EVENT_CATE_DIG_END_DATA parameter. MakeItemList converts each reward type to a grid flag
 * with GetRewardFlag and pads the list to six entries. Pressing the close button posts CLOSE to
 * this window's own ID.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVWndEventCateDigResult : WndBase
{
	/// <summary>
	/// Command codes posted to this window; the values start at 22, so CLOSE is 23.
	/// </summary>
	public enum E_COM
	{
		INVALID = 22,
		CLOSE,
	}

	const int	BTN_FILETR_X		= 40;
	const int	BTN_FILETR_Y		= 5;
	const int	LIST_Y				= 47;

	const int	BTN_CLOSE_W			= 142;
	const int	BTN_CLOSE_H			= 50;

	/// <summary>
	/// Window IDs are taken from MgrWnd for each instance, so MakeItemList can find and destroy its
	/// grid again by ID.
	/// </summary>
	int				ID_GRID_ITEM_LIST	= MgrWnd.GetNewWindowID();
	int				ID_BTN_CLOSE		= MgrWnd.GetNewWindowID();

	/// <summary>
	/// Reward entries handed to the grid; MakeItemList replaces this with a new list on each call.
	/// </summary>
	List<GVSPItemReward> m_arList;

	public GVWndEventCateDigResult()
	{}

	static		int		DEF_COLS		= 3;
	static		int		DEF_ROWS		= 4;

	// Use this for initialization
	public void Start ()
	{
		base.Start();
	}
	
	// Update is called once per frame
	public void Update ()
	{
		base.Update();
	}
	
	public override void OnCreate()
	{
		//------------------------
		{
			string strTitle	= MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_RUIN_RESULT );
			InfoWndLbl	newLbl	= new InfoWndLbl( strTitle, DefsCol.UI, 60, 20, MgrSystem.FS_W16, this );
			MgrWnd.CreateLbl(newLbl);
		}

		MakeItemList();

		const int BTN_X = 730;
		const int BTN_Y = 460;
		{
			const int TEXTAREA_X		= 60;
			const int TEXTAREA_Y		= 460;

			// The warning is added only when the window was given dig-end data; without it the
			// window shows just the title, grid and close button.
			S_RECV_EVENT_CATE_DIG_END_DATA param = GetParam<S_RECV_EVENT_CATE_DIG_END_DATA>();
			if ( param != null )
			{
				string[] SAUCE_NAME = 
				{
					MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_SAUCE_RED ),
					MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_SAUCE_YELLOW ),
					MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_SAUCE_GREEN )
				};

				string strDesc = string.Empty;
				// SAUCE_COUNT is indexed in step with SAUCE_NAME, so it may hold at most three
				// entries. Each name whose count is 99 or more is appended, with the period
				// message between names; counts {99, 10, 120} give red, period, green.
				for ( int i = 0; i < param.SAUCE_COUNT.Length; i++ )
				{
					if ( param.SAUCE_COUNT[i] >= 99 )
					{
						if ( strDesc.Length > 0 )
						{
							strDesc += MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_PERIOD );
						}

						strDesc += SAUCE_NAME[i];
					}
				}

				// A cook-book count of 99 or more adds the item message to the same joined list.
				if ( param.COOK_BOOK_COUNT >= 99 )
				{
					if ( strDesc.Length > 0 )
					{
						strDesc += MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_PERIOD );
					}

					strDesc += MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_RUIN_ITEM_HURRY );
				}

				if ( strDesc.Length > 0 )
				{
					// The joined names are substituted into the warning message, which is shown as
					// a text area below the grid.
					strDesc	= MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_RUIN_RESULT_WARNING, strDesc );

					var		lbl = new InfoWndLbl( strDesc, DefsCol.UI, TEXTAREA_X, TEXTAREA_Y, MgrSystem.FS_W16, this );
					lbl.PARAM = new GVWPTextArea( 30, -20 );
					GVWndTextArea.CreateFunc( lbl );
				}
			}
		}

		//------------------------
		{
			string strExit	= MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DB_CLOSE);
			var		btn		= new InfoWnd( ID_BTN_CLOSE, BTN_X, BTN_Y, 0, 0, this );
			var		param	= new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, strExit );
			btn.PARAM		= param;
			GVWndComBtn.CreateFunc( btn );
		}

		//------------------------
		RegCommand( ID_BTN_CLOSE, FUNC_BTN_CLOSE );

		base.OnCreate();
	}

	public override void Rebuild()
	{
		base.Rebuild();

		MakeItemList();
	}

	public static int CalcWidth()
	{
		return 951;
	}

	public static int CalcHeight()
	{
		return 530;
	}

	// ---------------------------------
	// FUNC
	// ---------------------------------
	protected	bool	FUNC_BTN_CLOSE( int _type, object _param )
	{
		// Type 0 posts CLOSE to this window's own ID and reports the event as handled; any other
		// type returns false.
		if ( _type == 0 )
		{
			PostCommand( ID, (int)E_COM.CLOSE, _param );

			return true;
		}

		return false;
	}

	protected void	MakeItemList()
	{
		// Destroys the previous grid first, so Rebuild does not stack a second grid under the same
		// ID. With no dig-end data the method returns right after this and leaves no grid.
		MgrWnd.FindDestroy( ID_GRID_ITEM_LIST );

		m_arList = new List<GVSPItemReward>();

		S_RECV_EVENT_CATE_DIG_END_DATA param = GetParam< S_RECV_EVENT_CATE_DIG_END_DATA >();
		if ( param == null ) return;

		const int SECTION_ZERO	= 0;
		int shift				= SECTION_ZERO;
		
		float fDelay	= 0.5f;
		// REWARD_COUNT is read in step with REWARD_TYPE and must be at least as long. Each real
		// reward gets its slot index as its shift and an appear delay that starts at 0.5 s and
		// grows by 0.5 s, so three rewards appear at 0.5, 1.0 and 1.5 s.
		for ( int i = 0; i < param.REWARD_TYPE.Length; i++ )
		{
			int nFlag	= GetRewardFlag( (E_REWARD_TYPE)param.REWARD_TYPE[i] );
			GVSPItemReward	item	= new GVSPItemReward( nFlag, param.REWARD_COUNT[i] );
			item.SetShift( shift );
			item.SetDelay( fDelay );
			fDelay	+= 0.5f;
			m_arList.Add( item );
			shift++;
		}

		// Pads with empty entries (flag 0, count 0, no delay) until there are six slots; with six
		// or more rewards nothing is added.
		for ( int i = shift; i < 6; i++ )
		{
			GVSPItemReward	item	= new GVSPItemReward( 0, 0 );
			item.SetShift(shift);
			m_arList.Add( item );
			shift++;
		}

		const int GRID_X			= 60;
		const int GRID_Y			= 60;

		const int LIST_COL			= 3;
		const int LIST_ROW			= 3;

		const int LIST_SPR_COL		= 3;
		// Rows needed for three columns, rounded up through integer division: 6 entries give 5/3+1
		// = 2 rows, and 8 entries give 7/3+1 = 3.
		int LIST_SPR_ROW			= (int)Mathf.Floor( (m_arList.Count-1)/LIST_SPR_COL ) + 1;

		int LIST_LINES				= 4;
		int newListW			= GVChildGridReward.CalcWidth( LIST_COL, LIST_LINES, LIST_SPR_ROW );
		int newListH			= GVChildGridReward.CalcHeight( LIST_LINES, LIST_COL, LIST_ROW );

		var info	= new InfoWnd( ID_GRID_ITEM_LIST, GRID_X, GRID_Y, newListW, newListH, this );
		info.PARAM	= new GVSPGridReward( LIST_COL, LIST_ROW, LIST_LINES, LIST_SPR_ROW, m_arList );
		MgrWnd.CreateWindow<GVChildGridReward>( info );
	}

	/// <summary>
	/// Maps a reward type to its grid flag; any type not listed yields 0, the same flag that the
	/// empty padding slots use.
	/// </summary>
	protected int	GetRewardFlag( E_REWARD_TYPE nRewardType )
	{
		int		nFlag = 0;

		switch ( nRewardType )
		{
		case E_REWARD_TYPE.SILVER:				nFlag	= (int)E_FLAG_GR.SILVER;	break;
		case E_REWARD_TYPE.MATERIAL:			nFlag	= (int)E_FLAG_GR.MATERIAL;	break;
		case E_REWARD_TYPE.LOT_POINT:			nFlag	= (int)E_FLAG_GR.NP;	break;

		case E_REWARD_TYPE.CATE_SAUCE1:			nFlag	= (int)E_FLAG_GR.CATE_SAUCE1;	break;
		case E_REWARD_TYPE.CATE_SAUCE2:			nFlag	= (int)E_FLAG_GR.CATE_SAUCE2;	break;
		case E_REWARD_TYPE.CATE_SAUCE3:			nFlag	= (int)E_FLAG_GR.CATE_SAUCE3;	break;

		case E_REWARD_TYPE.CATE_BOOK:			nFlag	= (int)E_FLAG_GR.CATE_BOOK;	break;
		case E_REWARD_TYPE.CATE_BRIGHT:			nFlag	= (int)E_FLAG_GR.CATE_BRIGHT;	break;

		default: break;
		}

		return nFlag;
	}
};
