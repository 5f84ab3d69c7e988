/*
 * Runs the dockyard enhancement flow as a small state machine that swaps between a ship selection
 * child window and a parameter selection child window. OnCreate sets the starting state from the
 * parameter's window mode, opens the matching child, and registers callbacks for both child IDs.
 * The callbacks record the chosen ship UID and call ChangeState, which only sets the state and the
 * invalidate flag. Rebuild destroys both children and reopens the one the current state selects.
 * Going back to the category list is forwarded as OPEN_LIST to this window's own ID.
 */
using UnityEngine;

/// <summary>
/// 艦娘用艤装改修
/// </summary>
public class GVWndDockyardShipEnhance : WndBase
{
	//================================================================================
	// 定数／クラス
	//================================================================================
	/** コマンド */
	public enum E_COM : int
	{
		/// <summary>
		/// Command codes sent by the child windows. FUNC_WND_SELECT_SHIP handles SELECT_SHIP,
		/// SELECT_RESET_SHIP and BACK_TO_LIST. FUNC_WND_SELECT_SHIP_ENHANCE handles
		/// BACK_TO_SELECT_SHIP and BACK_TO_LIST.
		/// </summary>
		SELECT_SHIP,			// 艦船選択
		BACK_TO_LIST,			// 艦種リストに戻る
		BACK_TO_SELECT_SHIP,	// 艦種選択に戻る
		SELECT_RESET_SHIP,		// 艦船選択　艤装リセット
	};

	/** 状態 */
	protected enum E_STATE : int
	{
		/// <summary>
		/// In OpenWindow, the two ship states open the ship selection window and the other two open
		/// the parameter window.
		/// </summary>
		SELECT_SHIP,	// 艦船選択
		SELECT_PARAM,   // 艤装選択
		SELECT_RESET_SHIP,	// 艦船選択　艤装リセット
		SHOW_RESET_PARAM,	// 艤装結果反映
	};

	/// <summary>
	/// The parameter window opens 100 to the right, while the ship selection window opens at the
	/// origin.
	/// </summary>
	private const int X_ENHANCE = 100;
	private const int Y_ENHANCE = 0;

	//================================================================================
	// メンバ変数
	//================================================================================
	private E_SHIP_ENHANCE_MODE m_eMode;

	/** 状態 */
	private E_STATE m_eState;

	/// <summary>
	/// Starts as UID 0 and is passed to both child windows. Only the ship selection callback
	/// replaces it.
	/// </summary>
	private S_INFO_UID m_rSelectedUID = new S_INFO_UID(0);

	/// <summary>
	/// These per-instance IDs serve the RegCommand routing, the child creation and the destruction
	/// in Rebuild.
	/// </summary>
	private int ID_WND_SELECT_SHIP = MgrWnd.GetNewWindowID();
	private int ID_WND_SELECT_SHIP_ENHANCE = MgrWnd.GetNewWindowID();

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVWndDockyardShipEnhance()
	{
	}

	//================================================================================
	// 関数
	//================================================================================
	
	/// <summary>
	/// 初期化処理
	/// </summary>
	private void Start ()
	{
		base.Start();
	}
	
	/// <summary>
	/// 更新処理
	/// </summary>
	private void Update ()
	{
		// 更新
		base.Update();
	}
	
	/// <summary>
	/// 生成処理
	/// </summary>
	public override void OnCreate()
	{
		GVWPDockyardShipEnhance rParam = GetParam<GVWPDockyardShipEnhance>();

		// Without a parameter the window is created bare: no state is chosen, no child is opened
		// and no callbacks are registered.
		if (null == rParam)
		{
			base.OnCreate();
			return;
		}

		m_eMode = rParam.MODE;

		// An unknown window mode is only logged, leaving m_eState at its default, SELECT_SHIP.
		switch (rParam.WND_MODE)
		{
		case GVWndDockyardSelectShipEnhance.E_WND_MODE.ENHANCE:
			m_eState = E_STATE.SELECT_SHIP;
			break;
			
		case GVWndDockyardSelectShipEnhance.E_WND_MODE.RESET:
			m_eState = E_STATE.SELECT_RESET_SHIP;
			break;

		default:
			UnityEngine.Debug.LogError("Add case ... : " + rParam.WND_MODE);
			break;
		}

		OpenWindow();

		// メッセージ箱作成
		RegCommand(ID_WND_SELECT_SHIP, new CmdTable(FUNC_WND_SELECT_SHIP));
		RegCommand(ID_WND_SELECT_SHIP_ENHANCE, new CmdTable(FUNC_WND_SELECT_SHIP_ENHANCE));

		// 作成
		base.OnCreate();
	}

	/// <summary>
	/// 再生処理
	/// </summary>
	public override void Rebuild()
	{
		// Both children are destroyed whatever the state, so moving between ship selection and
		// parameters never leaves the old window behind.
		MgrWnd.FindDestroy(ID_WND_SELECT_SHIP);
		MgrWnd.FindDestroy(ID_WND_SELECT_SHIP_ENHANCE);
		
		OpenWindow();
		
		base.Rebuild();
	}

	//================================================================================
	// 静的関数
	//================================================================================

	/// <summary>
	/// 幅計算
	/// </summary>
	public static int CalcWidth()
	{
		return MgrSystem.FLEX_PAGE_WIDTH;
	}
	
	/// <summary>
	/// 高さ計算
	/// </summary>
	public static int CalcHeight()
	{
		return MgrSystem.FLEX_PAGE_HEIGHT;
	}  
	
	//================================================================================
	// 以下 テンプレートの為, いじらないでください
	//================================================================================

	/// <summary>
	/// 状態遷移
	/// </summary>
	protected void ChangeState(E_STATE eState)
	{
		m_eState = eState;
		// No window is opened here. The swap happens in Rebuild, which picks the child from
		// m_eState.
		m_bInvalidate = true;
	}

	/// <summary>
	/// ウィンドウ開く
	/// </summary>
	protected void OpenWindow()
	{
		switch (m_eState)
		{
		case E_STATE.SELECT_SHIP:
		case E_STATE.SELECT_RESET_SHIP:
			OpenSelectShip();
			break;
		case E_STATE.SELECT_PARAM:
		case E_STATE.SHOW_RESET_PARAM:
			OpenSelectParam();
			break;
		}
	}

	/// <summary>
	/// 艦船選択ウィンドウ開く
	/// </summary>
	protected void OpenSelectShip()
	{
		// Each child gets a fresh GVWPDockyardSelectShipEnhance carrying the last selected UID,
		// the enhance mode and the window mode.
		GVWPDockyardShipEnhance rParam = GetParam<GVWPDockyardShipEnhance>();
		
		int nWidth = GVWndDockyardSelectShip.CalcWidth();
		int nHeight = GVWndDockyardSelectShip.CalcHeight();

		InfoWnd rInfo = new InfoWnd(ID_WND_SELECT_SHIP, 00, 00, nWidth, nHeight, this) {
			PARAM = new GVWPDockyardSelectShipEnhance(m_rSelectedUID, m_eMode, rParam.WND_MODE),
		};
		MgrWnd.CreateWindow<GVWndDockyardSelectShip>(rInfo);
	}

	/// <summary>
	/// 艤装選択ウィンドウ開く
	/// </summary>
	protected void OpenSelectParam()
	{
		GVWPDockyardShipEnhance rParam = GetParam<GVWPDockyardShipEnhance>();
		
		int nWidth = GVWndDockyardSelectShipEnhance.CalcWidth();
		int nHeight = GVWndDockyardSelectShipEnhance.CalcHeight();

		InfoWnd rInfo = new InfoWnd(ID_WND_SELECT_SHIP_ENHANCE, 
		                            X_ENHANCE, Y_ENHANCE, nWidth, nHeight, this) {
			PARAM = new GVWPDockyardSelectShipEnhance(m_rSelectedUID, m_eMode, rParam.WND_MODE),
		};

		MgrWnd.CreateWindow<GVWndDockyardSelectShipEnhance>(rInfo);
	}

	/// <summary>
	/// 艦船選択ウィンドウ コールバック
	/// </summary>
	protected bool FUNC_WND_SELECT_SHIP(int _type, object _param)
	{
		switch (_type)
		{
		case (int)E_COM.BACK_TO_LIST:
			// The payload is passed through unchanged as GVWndDockyardEnhanceView's OPEN_LIST
			// command, posted to this window's own ID.
			PostCommand(ID, (int)GVWndDockyardEnhanceView.E_COM.OPEN_LIST, _param);
			break;
            
		case (int)E_COM.SELECT_SHIP:
			// The as cast yields null when the payload is not an S_INFO_UID. Enhance picks move to
			// SELECT_PARAM and reset picks move to SHOW_RESET_PARAM, and both map to the parameter
			// window.
			m_rSelectedUID = _param as S_INFO_UID;
			ChangeState(E_STATE.SELECT_PARAM);
			break;
			
		case (int)E_COM.SELECT_RESET_SHIP:
			m_rSelectedUID = _param as S_INFO_UID;
			ChangeState(E_STATE.SHOW_RESET_PARAM);
			break;
		}

		// bool = true で入力権譲渡
		return true;
	}

	/// <summary>
	/// 艤装編成ウィンドウ コールバック
	/// </summary>
	protected bool FUNC_WND_SELECT_SHIP_ENHANCE(int _type, object _param)
	{
		switch (_type)
		{
		case (int)E_COM.BACK_TO_SELECT_SHIP:
			{
				GVWPDockyardShipEnhance rParam = GetParam<GVWPDockyardShipEnhance>();
				// Back returns to the ship state that matches the window mode. Any other mode
				// leaves the state unchanged, but the method still returns true.
				if (rParam.WND_MODE == GVWndDockyardSelectShipEnhance.E_WND_MODE.ENHANCE)
				{
					ChangeState(E_STATE.SELECT_SHIP);
				}
				else if (rParam.WND_MODE == GVWndDockyardSelectShipEnhance.E_WND_MODE.RESET)
				{
					ChangeState(E_STATE.SELECT_RESET_SHIP);
				}
			}
			break;

		case (int)E_COM.BACK_TO_LIST:
			PostCommand(ID, (int)GVWndDockyardEnhanceView.E_COM.OPEN_LIST, _param);
			break;
		}
		
		// Like the ship callback, this returns true for every command, handled or not.
		return true;
	}
};
