/*
 * Builds a Unity test screen that loads prefabs from the DataEffect, DataShip and DataTerrain
 * resource folders, lists them under three tabs and spawns the chosen prefab at a movable center
 * point. OnCreate fills the name lists, creates the buttons, scrollbar, label and lists by window
 * ID, registers a handler per ID and creates a pointer object and a hidden preview ship. Each
 * frame Update moves the center from keys and wheel, copies the pointer's rotation for later
 * spawns, keeps the preview ship and every spawned object on the center, and destroys particle
 * effects that end or pass 5 seconds. Dragging rotates the pointer and all spawned objects, and
 * tab_status picks which folder and index CreateEffect uses.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text.RegularExpressions;

public class GVWndTester : WndBase {
	/// <summary>
	/// Each ID is passed both to the window it creates in OnCreate and to RegCommand, which is how
	/// that window's commands reach its FUNC_ handler.
	/// </summary>
	int		ID_WND_GO		= MgrWnd.GetNewWindowID();
	int		ID_WND_CLEAR	= MgrWnd.GetNewWindowID();
	int		ID_LIST_EFFECT	= MgrWnd.GetNewWindowID();
	int		ID_LIST_SHIP	= MgrWnd.GetNewWindowID();
	int		ID_LIST_TERRAIN	= MgrWnd.GetNewWindowID();
	int		ID_SCR_ZOOM		= MgrWnd.GetNewWindowID();
	int		ID_LBL_NAME		= MgrWnd.GetNewWindowID();
	int		ID_BTN_SHIP		= MgrWnd.GetNewWindowID();
	int		ID_TAB_EFFECT	= MgrWnd.GetNewWindowID();
	int		ID_TAB_SHIP		= MgrWnd.GetNewWindowID();
	int		ID_TAB_TERRAIN	= MgrWnd.GetNewWindowID();

	/// <summary>
	/// Indexes into PATH_EFFECT, PATH_SHIP and PATH_TERRAIN, set by the list handlers; at 0 the
	/// first entry is used until something is picked.
	/// </summary>
	int		m_nCurrentEffect	= 0;
	int		m_nCurrentShip		= 0;
	int		m_nCurrentTerrain	= 0;

	/// <summary>
	/// Shared position for spawning and for the preview ship: arrows change x and y, the wheel and
	/// the zoom scrollbar change z.
	/// </summary>
	Vector3	m_vCenter			= new Vector3(0, 0, 5f);
	/// <summary>
	/// Copied from the pointer every frame in Update and used as the spawn rotation in
	/// CreateEffect.
	/// </summary>
	Quaternion	m_qRotation		= Quaternion.identity;
	float	m_fRotX;
	float	m_fRotY;
	/// <summary>
	/// Drag delta is multiplied by this to give degrees. The moving and zooming steps apply once
	/// per frame, so their speed depends on frame rate.
	/// </summary>
	float	m_fRotationSpeed	= 0.5f;
	float	m_fMovingSpeed		= 0.1f;
	float	m_fZoomingSpeed		= 1f;

	GameObject					pointer;
	List<GameObject>			m_objEffect			= new List<GameObject>();
	GameObject					m_objShip;

	/// <summary>
	/// Names only, with no folder, because CreateEffect adds the folder. Entry i matches
	/// m_list*[i], since both are added in the same loop with nTestID equal to that position.
	/// </summary>
	List<string>				PATH_EFFECT			= new List<string>();
	List<string>				PATH_SHIP			= new List<string>();
	List<string>				PATH_TERRAIN		= new List<string>();
	List<SelParamItemText>		m_listEffect		= new List<SelParamItemText>();
	List<SelParamItemText>		m_listShip			= new List<SelParamItemText>();
	List<SelParamItemText>		m_listTerrain		= new List<SelParamItemText>();

	/// <summary>
	/// Starts as EFFECT, the first enum member, which matches the effect list being the one left
	/// visible in OnCreate.
	/// </summary>
	GVWndTester.TAB_STATUS		tab_status;

	//============================================================
	//============================================================
	enum TAB_STATUS
	{
		EFFECT,
		SHIP,
		TERRAIN,
	}

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		//カメラの移動
		if (Input.GetKey(KeyCode.UpArrow))    m_vCenter.y += m_fMovingSpeed;
		// Each held arrow shifts the center by m_fMovingSpeed per frame, for example 0.1 per
		// frame, or about 6 units per second at 60 frames.
		if (Input.GetKey(KeyCode.DownArrow))  m_vCenter.y -= m_fMovingSpeed;
		if (Input.GetKey(KeyCode.LeftArrow))  m_vCenter.x -= m_fMovingSpeed;
		if (Input.GetKey(KeyCode.RightArrow)) m_vCenter.x += m_fMovingSpeed;
		
		//カメラのズーム
		if (0 < Input.GetAxis("Mouse ScrollWheel")) m_vCenter.z -= m_fZoomingSpeed;
		// Only the sign of the wheel counts, so any movement is a fixed step of m_fZoomingSpeed.
		// FUNC_SCR_DISTANCE overwrites z outright.
		if (Input.GetAxis("Mouse ScrollWheel") < 0) m_vCenter.z += m_fZoomingSpeed;

		//シーン切り替えキー
		if (Input.GetKeyDown(KeyCode.E)) {
			MgrScene.SetNext((int)E_SYS_SCENE.MD_EDIT);
		}

		// The rotation is taken here, not in FuncOnDrag, so the next spawn always matches the
		// pointer's current orientation.
		m_qRotation			= pointer.transform.rotation;
		m_objShip.transform.position	= m_vCenter;
		// The loop runs backward so RemoveAt does not shift unvisited entries.
		for (int i = m_objEffect.Count - 1; i >= 0; i--) {
			m_objEffect[i].transform.position	= m_vCenter;
			if (m_objEffect[i].GetComponent<ParticleSystem>()) {
				// Only objects with a ParticleSystem expire; ships and terrain stay until CLEAR.
				// The 5 second cap removes looping effects that never stop being alive.
				if (!m_objEffect[i].GetComponent<ParticleSystem>().IsAlive() || m_objEffect[i].GetComponent<ParticleSystem>().time > 5f) {
					Destroy(m_objEffect[i]);
					m_objEffect.RemoveAt(i);
				}
			}
		}

		base.Update();
	}

	/// <summary>
	/// The name lists must be filled before the list windows are created, because their counts and
	/// items go into SelParamListText. Handlers are registered after every window exists, and
	/// base.OnCreate runs last.
	/// </summary>
	public override void OnCreate() {
		//============================================================
		//============================================================
		int nTestID = 0;

		//============================================================
		//============================================================
		Object[] effects = Resources.LoadAll("DataEffect", typeof(GameObject));
		// Only assets whose name contains "EF_" count, and nTestID grows only for those, so item
		// IDs stay dense. For example, assets A, EF_x and EF_y give EF_x ID 0 and EF_y ID 1.
		foreach (GameObject effect in effects) {
			if (effect.name.Contains("EF_")) {
				PATH_EFFECT.Add(effect.name);
				SelParamItemText wndObj0		= new SelParamItemText(nTestID, effect.name, DefsCol.SYS, MgrSystem.FS_W16);
				m_listEffect.Add(wndObj0);
				nTestID++;
			}
		}

		// Reset so each list's item IDs start at 0 and match its own PATH_ list.
		nTestID = 0;	//初期化
		Object[] ships = Resources.LoadAll("DataShip", typeof(GameObject));
		foreach (GameObject ship in ships) {
			if (ship.name.Contains("SHIP_")) {
				PATH_SHIP.Add(ship.name);
				SelParamItemText wndObj0		= new SelParamItemText(nTestID, ship.name, DefsCol.SYS, MgrSystem.FS_W16);
				m_listShip.Add(wndObj0);
				nTestID++;
			}
		}

		nTestID = 0;	//初期化
		Object[] terrains = Resources.LoadAll("DataTerrain", typeof(GameObject));
		foreach (GameObject terrain in terrains) {
			if (terrain.name.Contains("test_")) {
				PATH_TERRAIN.Add(terrain.name);
				SelParamItemText wndObj0		= new SelParamItemText(nTestID, terrain.name, DefsCol.SYS, MgrSystem.FS_W16);
				m_listTerrain.Add(wndObj0);
				nTestID++;
			}
		}

		//============================================================
		//============================================================
		int size	= 70;

		//============================================================
		//============================================================
		InfoWndLblBtn wndParamGo		= new InfoWndLblBtn(ID_WND_GO		, "GO"		, DefsCol.UI, MX		, 530	, size	, size, this);
		MgrWnd.CreateLblBtn(wndParamGo);
		InfoWndLblBtn wndParamClear		= new InfoWndLblBtn(ID_WND_CLEAR	, "CLEAR"	, DefsCol.UI, MX + size	, 530	, size	, size, this);
		MgrWnd.CreateLblBtn(wndParamClear);

		// A vertical 20 by 400 scrollbar; its value changes arrive at FUNC_SCR_DISTANCE.
		InfoWnd  wndParamScrZoom = new InfoWnd(ID_SCR_ZOOM	, MX	, MY	, 20, 400, this);
		ChildParamScrollBar	wndParamScrZoom2	= new ChildParamScrollBar(ChildParamScrollBar.E_TYPE.VERTICAL, WndBase.DELAY_STD_TIME);
		wndParamScrZoom.PARAM		= wndParamScrZoom2;
		MgrWnd.CreateScr(wndParamScrZoom);

		//============================================================
		//============================================================
		InfoWnd wndParamListEffect		= new InfoWnd(ID_LIST_EFFECT	, 0	, 0	, 250, 400, this);
		// All three lists share the same position and size, so only one may show at a time; the
		// tab handlers enforce this.
		SelParamListText wndParamListEffect2	= new SelParamListText(4, PATH_EFFECT.Count, m_listEffect);
		wndParamListEffect.PARAM		= wndParamListEffect2;								//親UI側に、リストを使う際の必須UIを入れる
		wndParamListEffect.PARAM_SUBUI	= new WndParamSubUIC(350, 50, 250, 400, this);		//エフェクトサブUIヘの記載
		MgrWnd.CreateSubUI<SelListText>(wndParamListEffect, 2);

		InfoWnd wndParamListShip		= new InfoWnd(ID_LIST_SHIP	, 0	, 0	, 250, 400, this);
		SelParamListText wndParamListShip2		= new SelParamListText(4, PATH_SHIP.Count, m_listShip);
		wndParamListShip.PARAM			= wndParamListShip2;								//親UI側に、リストを使う際の必須UIを入れる
		wndParamListShip.PARAM_SUBUI	= new WndParamSubUIC(350, 50, 250, 400, this);		//エフェクトサブUIヘの記載
		MgrWnd.CreateSubUI<SelListText>(wndParamListShip, 2);

		InfoWnd wndParamListTerrain		= new InfoWnd(ID_LIST_TERRAIN	, 0	, 0	, 250, 400, this);
		SelParamListText wndParamListTerrain2		= new SelParamListText(4, PATH_TERRAIN.Count, m_listTerrain);
		wndParamListTerrain.PARAM		= wndParamListTerrain2;								//親UI側に、リストを使う際の必須UIを入れる
		wndParamListTerrain.PARAM_SUBUI	= new WndParamSubUIC(350, 50, 250, 400, this);		//エフェクトサブUIヘの記載
		MgrWnd.CreateSubUI<SelListText>(wndParamListTerrain, 2);

		// The ship and terrain lists are hidden, which leaves the effect list to match the initial
		// EFFECT tab.
		SelListText wndListShip		= MgrWnd.Find(ID_LIST_SHIP) as SelListText;
		wndListShip.Hide();
		SelListText wndListTerrain	= MgrWnd.Find(ID_LIST_TERRAIN) as SelListText;
		wndListTerrain.Hide();

		//============================================================
		//============================================================
		InfoWndLblR		wndParamLblName	= new InfoWndLblR(ID_LBL_NAME, PATH_EFFECT[m_nCurrentEffect]	, DefsCol.UI, MX, 0, 20, this);
		MgrWnd.CreateLbl(wndParamLblName);

		//============================================================
		//============================================================
		pointer		= Instantiate(Resources.Load("Debug/Pointer"), new Vector3(0, 5f, 10f), Quaternion.identity) as GameObject;
		m_objShip	= Instantiate(Resources.Load("DataShip/SHIP_006"), Vector3.zero, Quaternion.Euler(new Vector3(0f, 90f, 0f))) as GameObject;
		m_objShip.transform.position = m_vCenter;
		m_objShip.SetActive(false);

		InfoWndLblBtn	wndParamEffect		= new InfoWndLblBtn(ID_BTN_SHIP	, "Ship"	, DefsCol.UI, MX + 150	, 530	, size	, size, this);

		MgrWnd.CreateLblBtn(wndParamEffect);

		WndLblBtn wndButton		= MgrWnd.Find(ID_BTN_SHIP) as WndLblBtn;
		// Red means the preview ship is hidden and green means it is shown, kept in step by
		// FUNC_BTN_SWITCH_SHIP.
		wndButton.SetColor(Color.red, true);

		//============================================================
		//============================================================
		InfoWndLblBtnR wndParamBtnEffect	= new InfoWndLblBtnR(ID_TAB_EFFECT, "Effect"   , DefsCol.UI, size * 2 + MX, 50, size, size, this);
		MgrWnd.CreateLblBtn(wndParamBtnEffect);

		InfoWndLblBtnR wndParamBtnShip		= new InfoWndLblBtnR(ID_TAB_SHIP  , "Ship"     , DefsCol.UI, size * 1 + MX, 50, size, size, this);
		MgrWnd.CreateLblBtn(wndParamBtnShip);

		InfoWndLblBtnR wndParamBtnTerrain	= new InfoWndLblBtnR(ID_TAB_TERRAIN  , "Terrain", DefsCol.UI, 						 MX, 50, size, size, this);
		MgrWnd.CreateLblBtn(wndParamBtnTerrain);

		// Drags on this window's own game object feed FuncOnDrag.
		UIEventListener.Get(this.gameObject).onDrag += FuncOnDrag;

		// Each handler returns true only for the command type it handles, and false otherwise.
		RegCommand(ID_WND_GO	, new CmdTable(FUNC_BTN_GO));
		RegCommand(ID_WND_CLEAR	, new CmdTable(FUNC_BTN_CLEAR));

		RegCommand(ID_SCR_ZOOM	, new CmdTable(FUNC_SCR_DISTANCE));
		RegCommand(ID_BTN_SHIP	, new CmdTable(FUNC_BTN_SWITCH_SHIP));

		RegCommand(ID_LIST_EFFECT, new CmdTable(FUNC_LIST_EFFECT));
		RegCommand(ID_LIST_SHIP, new CmdTable(FUNC_LIST_SHIP));
		RegCommand(ID_LIST_TERRAIN, new CmdTable(FUNC_LIST_TERRAIN));

		RegCommand(ID_TAB_EFFECT, new CmdTable(FUNC_TAB_EFFECT));
		RegCommand(ID_TAB_SHIP	, new CmdTable(FUNC_TAB_SHIP));
		RegCommand(ID_TAB_TERRAIN, new CmdTable(FUNC_TAB_TERRAIN));

		base.OnCreate();
	}

	/// <summary>
	/// The active tab chooses the folder and index. The prefab is spawned at the center with the
	/// pointer's rotation and tracked in m_objEffect, so Update, dragging and CLEAR all act on it.
	/// </summary>
	public void CreateEffect () {
		string path = null;
		switch (tab_status) {
		case TAB_STATUS.EFFECT:
			path	= string.Format("DataEffect/" + PATH_EFFECT[m_nCurrentEffect]);
			break;
		case TAB_STATUS.SHIP:
			path	= string.Format("DataShip/" + PATH_SHIP[m_nCurrentShip]);
			break;
		case TAB_STATUS.TERRAIN:
			path	= string.Format("DataTerrain/" + PATH_TERRAIN[m_nCurrentTerrain]);
			break;
		}
		GameObject objEffect	= Instantiate(Resources.Load(path), m_vCenter, m_qRotation) as GameObject;
		m_objEffect.Add(objEffect);

		if (tab_status == TAB_STATUS.SHIP) {
			Dictionary<Transform, string> sails	= new Dictionary<Transform, string>();
			// Matches "SAIL" followed by two digits anywhere in a name. For example, a child named
			// "mast_SAIL03_L" yields "SAIL03", which loads DataShip/SAIL03.
			Regex str		= new Regex("SAIL\\d{2}");
			
			// GetComponentsInChildren includes the root and nested children. Each match is a mount
			// point keyed by its Transform.
			foreach (Transform tr in objEffect.GetComponentsInChildren<Transform>()) {
				Match sail		= str.Match(tr.gameObject.name);
				if (sail.Success) {
					sails.Add(tr, sail.Value);
				}
			}
			
			// The sails are not added to m_objEffect; as children of the ship they follow its
			// moves and rotations and are destroyed with it.
			foreach (var sail in sails) {
				GameObject	objSail	= Instantiate(Resources.Load("DataShip/" + sail.Value), Vector3.zero, Quaternion.identity) as GameObject;
				// Parented after instantiation. Its local position and rotation are then reset
				// onto the mount point.
				objSail.transform.parent	= sail.Key;
				objSail.transform.localPosition	= Vector3.zero;
				objSail.transform.localRotation	= Quaternion.identity;
			}
		}
	}

	/// <summary>
	/// Removes every spawned object on any tab. The preview ship is not in the list and stays.
	/// </summary>
	public void ClearEffect () {
		for (int i = m_objEffect.Count - 1; i >= 0; i--) {
			Destroy(m_objEffect[i]);
			m_objEffect.RemoveAt(i);
		}
	}

	/// <summary>
	/// The rotation uses world axes and negated deltas. For example, a drag of dx=10 with speed 0.5
	/// turns everything -5 degrees about world up. The preview ship is not rotated.
	/// </summary>
	protected void FuncOnDrag(GameObject _obj, Vector2 _delta)
	{
		m_fRotX = -_delta.x * m_fRotationSpeed;
		m_fRotY = -_delta.y * m_fRotationSpeed;
		pointer.transform.Rotate(Vector3.up, m_fRotX, Space.World);
		pointer.transform.Rotate(Vector3.right, m_fRotY, Space.World);
		for (int i = m_objEffect.Count - 1; i >= 0; i--) {
			m_objEffect[i].transform.Rotate(Vector3.up, m_fRotX, Space.World);
			m_objEffect[i].transform.Rotate(Vector3.right, m_fRotY, Space.World);
		}
	}

	protected bool	FUNC_BTN_GO(int _type, object _param) {
		//============================================================
		if (_type == (int)E_COMMAND_TYPE.COMMAND) {
			CreateEffect();
			return true;
		}

		return false;
	}

	protected bool	FUNC_BTN_CLEAR(int _type, object _param) {
		//============================================================
		if (_type == (int)E_COMMAND_TYPE.COMMAND) {
			ClearEffect();
			return true;
		}

		return false;
	}

	/// <summary>
	/// Maps the scrollbar value to z as value*100+5, so 0 gives 5 and 0.5 gives 55. A non-float
	/// param is ignored, but the command still counts as handled.
	/// </summary>
	protected bool	FUNC_SCR_DISTANCE(int _type, object _param) {
		//============================================================
		if (_type == (int)E_COMMAND_TYPE.SCROLL_CHANGE) {
			//============================================================
			if (_param.GetType() == typeof(float)) {
				m_vCenter.z = (float)_param * 100f + 5f;
			}

			return true;
		}

		return false;
	}
	
	protected bool	FUNC_LIST_EFFECT(int _type, object _param) {
		//============================================================
		if (_type == (int)E_COMMAND_TYPE.LIST_SELECT) {
			//============================================================
			m_nCurrentEffect	= (int)(ulong)_param;

			// The param arrives as a boxed ulong, so it is unboxed to ulong before narrowing to
			// int; unboxing straight to int would throw. The label is shared by all three lists
			// and shows the latest pick from any of them.
			WndLbl wndLbl		= MgrWnd.Find(ID_LBL_NAME) as WndLbl;
			wndLbl.SetText(PATH_EFFECT[m_nCurrentEffect]);

			return true;
		}
		
		return false;
	}
	
	protected bool	FUNC_LIST_SHIP(int _type, object _param) {
		//============================================================
		if (_type == (int)E_COMMAND_TYPE.LIST_SELECT) {
			//============================================================
			m_nCurrentShip	= (int)(ulong)_param;

			// This only records the ship index; it is used on the next GO while the Ship tab is
			// active.
			WndLbl wndLbl		= MgrWnd.Find(ID_LBL_NAME) as WndLbl;
			wndLbl.SetText(PATH_SHIP[m_nCurrentShip]);

			return true;
		}
		
		return false;
	}

	protected bool	FUNC_LIST_TERRAIN(int _type, object _param) {
		//============================================================
		if (_type == (int)E_COMMAND_TYPE.LIST_SELECT) {
			//============================================================
			m_nCurrentTerrain	= (int)(ulong)_param;

			// This only records the terrain index; it is used on the next GO while the Terrain tab
			// is active.
			WndLbl wndLbl		= MgrWnd.Find(ID_LBL_NAME) as WndLbl;
			wndLbl.SetText(PATH_TERRAIN[m_nCurrentTerrain]);
			
			return true;
		}
		
		return false;
	}

	protected bool	FUNC_BTN_SWITCH_SHIP(int _type, object _param) {
		if (_type == (int)E_COMMAND_TYPE.COMMAND) {
			// The button color follows activeSelf, so it changes to match the new state: green
			// when shown, red when hidden.
			if (!m_objShip.activeSelf) {
				WndLblBtn wndButton		= MgrWnd.Find(ID_BTN_SHIP) as WndLblBtn;
				wndButton.SetColor(Color.green, true);
				m_objShip.SetActive(true);
			} else {
				WndLblBtn wndButton		= MgrWnd.Find(ID_BTN_SHIP) as WndLblBtn;
				wndButton.SetColor(Color.red, true);
				m_objShip.SetActive(false);
			}
			return true;
		}
		
		return false;
	}

	/// <summary>
	/// The Effect tab shows its own list and hides the other two. The tab change alone does not
	/// update the label, so it may still show a name from another list.
	/// </summary>
	protected bool	FUNC_TAB_EFFECT(int _type, object _param) {
		//============================================================
		if (_type == (int)E_COMMAND_TYPE.COMMAND) {
			//============================================================
			SelListText wndListShip		= MgrWnd.Find(ID_LIST_SHIP) as SelListText;
			wndListShip.Hide();
			SelListText wndListTerrain	= MgrWnd.Find(ID_LIST_TERRAIN) as SelListText;
			wndListTerrain.Hide();
			SelListText wndListEffect	= MgrWnd.Find(ID_LIST_EFFECT) as SelListText;
			wndListEffect.Show();

			tab_status	= TAB_STATUS.EFFECT;

			return true;
		}
		
		return false;
	}

	/// <summary>
	/// Shows only the ship list and makes GO spawn from DataShip with sails attached.
	/// </summary>
	protected bool	FUNC_TAB_SHIP(int _type, object _param) {
		//============================================================
		if (_type == (int)E_COMMAND_TYPE.COMMAND) {
			//============================================================
			SelListText wndListShip		= MgrWnd.Find(ID_LIST_SHIP) as SelListText;
			wndListShip.Show();
			SelListText wndListTerrain	= MgrWnd.Find(ID_LIST_TERRAIN) as SelListText;
			wndListTerrain.Hide();
			SelListText wndListEffect	= MgrWnd.Find(ID_LIST_EFFECT) as SelListText;
			wndListEffect.Hide();

			tab_status	= TAB_STATUS.SHIP;
			
			return true;
		}
		
		return false;
	}

	/// <summary>
	/// Shows only the terrain list and makes GO spawn from DataTerrain using m_nCurrentTerrain.
	/// </summary>
	protected bool	FUNC_TAB_TERRAIN(int _type, object _param) {
		//============================================================
		if (_type == (int)E_COMMAND_TYPE.COMMAND) {
			//============================================================
			SelListText wndListShip		= MgrWnd.Find(ID_LIST_SHIP) as SelListText;
			wndListShip.Hide();
			SelListText wndListTerrain	= MgrWnd.Find(ID_LIST_TERRAIN) as SelListText;
			wndListTerrain.Show();
			SelListText wndListEffect	= MgrWnd.Find(ID_LIST_EFFECT) as SelListText;
			wndListEffect.Hide();

			tab_status	= TAB_STATUS.TERRAIN;
			
			return true;
		}
		
		return false;
	}
}
