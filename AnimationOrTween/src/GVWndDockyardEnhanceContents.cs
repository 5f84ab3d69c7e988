/*
 * Shows the shipyard menu of three actions (remodel, enhance and enhance reset) as a six-row list
 * inside the enhance view. OnCreate builds the list, registers FUNC_WND_CHILD_LIST for the list's
 * commands, and replaces the footer guide text. When a row is picked, the handler turns the row's
 * ID back into E_CONTENTS and posts a matching GVWndDockyardEnhanceView.E_COM command under this
 * window's ID. That parent's FUNC_WND_LIST is registered for this ID and turns the command into a
 * transition.
 */
using UnityEngine;
using System.Collections.Generic;

// -----------------------------------------
// 強化カテゴリ選択
// -----------------------------------------
public class GVWndDockyardEnhanceContents : WndBase {
	// ==================================================
	//		PRIVATE
	// ==================================================
	private enum E_CONTENTS{
		/// <summary>
		/// ID 0 marks the empty filler rows added by MakeList, and no action is tied to it.
		/// </summary>
		EMPTY = 0,
		REMODEL,			// 改装
		ENHANCE_SHIP,		// 強化
		ENHANCE_RESET,		// 強化リセット
	};

	private	const int	WIDTH		= 862;
	private	const int	HEIGHT		= 460;
	/// <summary>
	/// The list always has exactly this many rows, including fillers.
	/// </summary>
	private const int	LIST_SHOW_NUM = 6;
	
	// ==================================================
	//		PROTECTED
	// ==================================================
	private int ID_CHILD_LIST	 = MgrWnd.GetNewWindowID();

	/// <summary>
	/// Offset of the child list inside this window.
	/// </summary>
	private const int	X_LIST	= 48;
	private const int	Y_LIST	= 18;

	// ==================================================
	//		PUBLIC
	// ==================================================
	public GVWndDockyardEnhanceContents(){}

	// ==================================================
	//		PROTECTED
	// ==================================================
	//Start
	void Start () { base.Start(); }
	// Update is called once per frame
	void Update () { base.Update(); }

	public override void OnCreate(){
		// The list is created before its command handler is registered and before base.OnCreate
		// runs.
		MakeList();
		RegCommand( ID_CHILD_LIST,	new CmdTable(FUNC_WND_CHILD_LIST) );

		GVWndFooter footer = MgrWnd.Find( (int)E_USER_CTRL.WND_FOOTER ) as GVWndFooter;
		// The footer is looked up by its fixed user-control ID, and its guide text is set to the
		// renovation guide while this menu is open.
		footer.ChangeGuideMsg( MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_GUIDE_RENOVATION ) );

		base.OnCreate();
	}
	
	public static int CalcWidth()
		{ return WIDTH; }

	public static int CalcHeight()
		{ return HEIGHT; }

	// ----------------------------
	// SelectContents
	// ----------------------------
	protected void MakeList(){
		// The three arrays are parallel and indexed together by anID.Length, so an added entry
		// must go into all three at the same position.
		int[]		anID	= { (int)E_CONTENTS.REMODEL, 
								(int)E_CONTENTS.ENHANCE_SHIP, 
								(int)E_CONTENTS.ENHANCE_RESET };
		string[]	asTitle	= { MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_REMODEL_PARTS_CHANGE),
								MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_COMMAND_REINFORCEMENT),
								MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_COMMAND_CLEAR_REINFORCEMENT),};
		string[]	asExp	= { MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_EXPLANATION_REMODEL),
								MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_EXPLANATION_REINFORCEMENT),
								MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_EXPLANATION_CLEAR_REINFORCEMENT),};

		List<GVSPItemDockyardEnhanceView> arParam	= new List<GVSPItemDockyardEnhanceView>();
		for( int i=0; i<anID.Length; i++ ){
			GVSPItemDockyardEnhanceView param = 
				new GVSPItemDockyardEnhanceView( anID[i], asTitle[i], asExp[i] );
			arParam.Add( param );
		}

		// 余りは空で補填	// 使用、未使用関係なくスクロールバー作成する為　
		for( int i=arParam.Count; i<LIST_SHOW_NUM; i++ ){
			GVSPItemDockyardEnhanceView param = 
				new GVSPItemDockyardEnhanceView( 0,string.Empty,string.Empty);
			arParam.Add( param );
		}

		// The shown count and the total count are both 6 here.
		GVSPListDockyardEnhanceView paramList = new GVSPListDockyardEnhanceView( LIST_SHOW_NUM, arParam.Count, arParam );


		int width	= GVChildListDockyardEnhanceView.CalcWidth();
		int height	= GVChildListDockyardEnhanceView.CalcHeight( LIST_SHOW_NUM );

		// The list is created as a SLAVE child at X_LIST, Y_LIST, sized for exactly LIST_SHOW_NUM
		// rows.
		MgrWnd.CreateWindow<GVChildListDockyardEnhanceView>(
			new InfoWnd( ID_CHILD_LIST, X_LIST, Y_LIST, width, height, this ){
				PARAM			= paramList,
				CHILD_TYPE		= InfoWnd.E_CHILD_TYPE.SLAVE
			}
		);
	}

	// リスト
	protected bool FUNC_WND_CHILD_LIST( int _type, object _param ){
		// Only LIST_SELECT is handled; any other type returns false.
		if( _type == (int)E_COMMAND_TYPE.LIST_SELECT ){
			// The row's ID comes back as _param and is parsed from its string form, so a
			// non-numeric value would throw here.
			E_CONTENTS eContents = (E_CONTENTS)int.Parse( _param.ToString() );
			switch( eContents ){
			// The enhance row maps to OPEN_ENHANCE_SHIP_SP, which the parent opens in JEWEL mode,
			// not to OPEN_ENHANCE_SHIP.
			case E_CONTENTS.REMODEL:	PostCommand(ID, (int)GVWndDockyardEnhanceView.E_COM.OPEN_REMODEL, _param );	break;
			case E_CONTENTS.ENHANCE_SHIP:	PostCommand(ID, (int)GVWndDockyardEnhanceView.E_COM.OPEN_ENHANCE_SHIP_SP, _param );	break;
			case E_CONTENTS.ENHANCE_RESET:	PostCommand(ID, (int)GVWndDockyardEnhanceView.E_COM.OPEN_ENHANCE_RESET, _param );	break;
			}
				
			// A filler row (ID 0) matches no case yet still counts as handled.
			return true;
		}
		return false;
	}
}
