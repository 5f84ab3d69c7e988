/*
 * Hosts one child window at a time under ID_WND_CHILD: either the search form or the search result
 * list, chosen from INIT_INFO.PARAM on create. ChangeMode destroys the current child before
 * building the next one. FUNC_CHILD_WND switches back to the form on CHANGE_FILTER and relays
 * SEARCH, CLOSE and UPDATE to this window's own parent, passing along the child's parameter.
 */
using UnityEngine;


public class GVWndGuildSearch : WndBase {

	// ====== 필드 ======

	public enum E_MODE{
		INVALID = 0,
		SEARCH,
		SEARCH_RESULT,
		DETAIL,
	}
	E_MODE m_eMode;

	// ==============

	public enum E_COM {
		INVALID = 22,

		CHANGE_FILTER,
		SEARCH,
		CLOSE,
		UPDATE,
	};

	// ==============

	int ID_WND_CHILD = MgrWnd.GetNewWindowID();

	// ====== 상속 ======

	public GVWndGuildSearch() {
	}

	public int ID_CHILD { get { return ID_WND_CHILD; } }

	// ==============

	public void Start() {
		base.Start();
	}

	// ====================


	// ====================

    public void Update() {
		base.Update();
	}

	// ==============

	public override void OnCreate() {
		// 화면 투명
		SetColTransparent(false);

		E_MODE eMode = (E_MODE)(int)INIT_INFO.PARAM;
		ChangeMode( eMode );
		
		RegCommand(ID_WND_CHILD, FUNC_CHILD_WND);

		base.OnCreate();
	}

	// ==============

	public static int CalcWidth() {
		return 960;
	}

	// ==============

	public static int CalcHeight() {
		return 600;
	}

	// ==============

	public void ChangeMode( E_MODE _eMode ) {
		MgrWnd.FindDestroy(ID_WND_CHILD);

		m_eMode = _eMode;

		// INVALID and DETAIL build no child, so the window is left empty after the destroy above.
		switch(m_eMode) {
			case E_MODE.SEARCH:	MakeSearch();		break;
			case E_MODE.SEARCH_RESULT:	MakeSearchResult();		break;
		}
	}

	// ==============

	protected void MakeSearch() {
		int x = 0, y = 0;
		int nW = GVChildGuildSearch.CalcWidth();
		int nH = GVChildGuildSearch.CalcHeight();
		MgrWnd.CreateWindow<GVChildGuildSearch>(
			new InfoWndC(ID_WND_CHILD, x, y
					, nW, nH, this
					) { 
						CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE
					});
	}

	// ==============

	protected void MakeSearchResult() {
		// The result list is offset to (84, 138), while MakeSearch places the form at (0, 0).
		int x = 84, y = 138;
		int nW = GVChildGuildSearchResult.CalcWidth();
		int nH = GVChildGuildSearchResult.CalcHeight();
		MgrWnd.CreateWindow<GVChildGuildSearchResult>(
			new InfoWnd(ID_WND_CHILD, x, y
					, nW, nH, this
					) { 
						CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE
					});
	}

	// ==============

	protected bool FUNC_CHILD_WND(int _type, object _param) {
		// Codes other than these four return false, leaving the command unhandled.
		switch(_type) {
			case (int)E_COM.CHANGE_FILTER : {
					ChangeMode(E_MODE.SEARCH);
					return true;
				} 
			case (int)E_COM.SEARCH : {
					PostCommand(ID, (int)E_COM.SEARCH, _param);
					return true;
				} 
			case (int)E_COM.CLOSE : {
					PostCommand(ID, (int)E_COM.CLOSE, _param);
					return true;
				} 
			case (int)E_COM.UPDATE : {
					PostCommand(ID, (int)E_COM.UPDATE, _param);
					return true;
				} 
		}
		return false;
	}

}
