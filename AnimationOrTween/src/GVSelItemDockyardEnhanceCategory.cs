/*
 * Draws one enhancement category row: a checkbox, the category name and the current value. When
 * the row is selected it also shows an arrow and the next value, or a max message. MakeContents
 * reads the row's window mode and builds either the enhance layout or the reset layout. The reset
 * layout always shows current, arrow and next, and for enhanced rows it pulses the next value's
 * alpha. Check handles selection: it ignores input in reset mode, removes any old selection frame,
 * and recreates the frame only when the parsed flag is true and the row is enabled.
 */
using UnityEngine;

public class GVSelItemDockyardEnhanceCategory : SelItemBase
{
	//================================================================================
	// 定数
	//================================================================================
	/** スタートとしてのオフセット */
	public const int SEL_OFFSET_X = 23;
	/// <summary>
	/// The grid adds SEL_OFFSET_X once per column as a horizontal gap, and adds this value once to
	/// every row's Y as a top margin.
	/// </summary>
	public const int SEL_OFFSET_Y = 7;
	public const int BTM_OFFSET_Y = 10;
	
	/** サイズ */
	private const int WIDTH = 320;
	/// <summary>
	/// CalcWidth and CalcHeight return these sizes. The grid uses them both for each cell's size
	/// and for stepping from one cell to the next.
	/// </summary>
	private const int HEIGHT = 45;
	
	/** チェックボックス */
	private const int X_BOX = 10;
	private const int Y_BOX = 0;
	private const int W_BOX = 42;
	private const int H_BOX = 42;
	
	/** 艦種名表示 */
	private const int X_NAME = 55;
	private const int Y_NAME = 10;

	/** 値 現在 */
	private const int X_NOW = 221; 
	/** 値 次回 */
	private const int X_NEXT = 301;
	/** 矢印 */
	private const int X_ARROW = 221;

	/** 個別識別コマンド */
	private int ID_CHECK_BOX 	= MgrWnd.GetNewWindowID();
	/// <summary>
	/// Each instance takes fresh IDs from MgrWnd in its field initializers, so rows in the same
	/// grid never share child IDs. Check and the layout methods find and replace their labels and
	/// frame by these IDs.
	/// </summary>
	private int ID_CHECK_FRAME	= MgrWnd.GetNewWindowID();
	private int ID_LBL_KIND 	= MgrWnd.GetNewWindowID();

	private int ID_LBL_NOW		= MgrWnd.GetNewWindowID();
	private int ID_LBL_NEXT		= MgrWnd.GetNewWindowID();
	private int ID_LBL_ARROW	= MgrWnd.GetNewWindowID();

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSelItemDockyardEnhanceCategory()
	{
	}
	
	/// <summary>
	/// 初期化処理
	/// </summary>
	void Start()
	{
		// 初期化処理
		base.Start();
	}
	
	/// <summary>
	/// 更新処理
	/// </summary>
	void Update()
	{
		// 更新
		base.Update();
	}
	
	/// <summary>
	/// 生成時の処理
	/// </summary>
	public override void OnCreate()
	{
		base.OnCreate();
	}

	
	public static int CalcWidth()
	{
		return WIDTH;
	}
	
	public static int CalcHeight()
	{
		return HEIGHT;
	}

	/// <summary>
	/// 選択開始・アイテム選択
	/// </summary>
	public override bool Check(object objParam)
	{
		GVSPItemDockyardEnhanceCategory rParam = GetParam<GVSPItemDockyardEnhanceCategory>();

		// Reset mode returns false before the frame lookup, so any frame already shown is left in
		// place.
		if (rParam.WND_MODE == GVWndDockyardSelectShipEnhance.E_WND_MODE.RESET)
		{
			// リセットモードでは処理しない
			return false;
		}

		bool bCheck = false;
		// A null objParam throws in ToString, and text other than true or false (any case,
		// surrounding spaces allowed) throws in bool.Parse. The empty catch swallows both, leaving
		// bCheck false.
		try {
			bCheck = bool.Parse(objParam.ToString());
		} catch {}

		// 範囲
		MgrWnd.FindDestroy(ID_CHECK_FRAME);
		
		// The old frame was already removed above, so a disabled row ends with no frame and
		// reports false whatever the flag said.
		if (!rParam.ENABLE)
		{
			return false;
		}
		
		if (bCheck)
		{
			// The frame covers the whole row at its initial width and height, drawn from the
			// select sprite path of the shared atlas.
			InfoWnd rInfo = new InfoWnd(ID_CHECK_FRAME, MgrWnd.Inst.ATLAS, MgrWnd.PATH_SELECT, 0, 0, m_infoInit.WIDTH, m_infoInit.HEIGHT, this);
			MgrWnd.CreateWindow<WndColNull>(rInfo);
		}
		
		return bCheck;
	}

	/// <summary>
	/// 表示内容生成
	/// </summary>
	protected override void MakeContents()
	{
		GVSPItemDockyardEnhanceCategory rParam = GetParam<GVSPItemDockyardEnhanceCategory>();
		// A missing parameter leaves the row empty. A window mode other than ENHANCE or RESET also
		// draws nothing, because the switch has no default.
		if(null == rParam){ return; }

		switch (rParam.WND_MODE)
		{
		case GVWndDockyardSelectShipEnhance.E_WND_MODE.ENHANCE:
			MakeContentsEnhance();
			break;

		case GVWndDockyardSelectShipEnhance.E_WND_MODE.RESET:
			MakeContentsReset();
			break;
		}
	}
	
	/// <summary>
	/// 表示内容生成
	/// </summary>
	protected void MakeContentsEnhance()
	{
		GVSPItemDockyardEnhanceCategory rParam = GetParam<GVSPItemDockyardEnhanceCategory>();
		SetParam(rParam.ID);

		// チェックボックス表記
		InfoWnd rInfoBox = new InfoWnd(ID_CHECK_BOX, X_BOX, Y_BOX, W_BOX, H_BOX, this);
		
		GVWndCheck rBox = GVWndCheck.CreateFunc(rInfoBox) as GVWndCheck;
		rBox.Check (rParam.SELECTED);

		/** 艦種名表示 */
		string strKindName = S_INFO_SHIP.GetKindName((E_SHIP_SHIP_ENHANCE_KIND)rParam.ID);
		
		// The row ID is cast to E_SHIP_SHIP_ENHANCE_KIND, so item IDs must match that enum's
		// values for the name lookup to work.
		InfoWndLbl rInfo = new InfoWndLbl(ID_LBL_KIND, 
		                                  strKindName, 
		                                  DefsCol.UI, X_NAME, Y_NAME, MgrSystem.FS_W16, this);
		WndLbl.CreateFunc(rInfo);

		// 現在値表示
		bool bNotMax = (rParam.NOW < 999);
		// A value of 999 or more counts as maxed and forces Color.blue. Otherwise the color is
		// UI_BLUE if the row is already enhanced, else plain UI. Example: NOW = 999 turns blue
		// and, if selected, shows the red max message instead of the arrow and next value.
		Color rColor = rParam.IS_ENHANCED ? DefsCol.UI_BLUE : DefsCol.UI;
		if (!bNotMax)
		{
			rColor = Color.blue;
		}
		
		InfoWndLbl rInfoNow = new InfoWndLbl(ID_LBL_NOW, 
		                                     rParam.NOW.ToString(), 
		                                     rColor, X_NOW, Y_NAME, MgrSystem.FS_W16, 
		                                     this, MgrWnd.E_INNER_PIVOT.RIGHT);
		WndLbl.CreateFunc(rInfoNow);

		// 選択されているときのみ矢印と現在と次期を表示する
		if (rParam.SELECTED)
		{
			// Below 999 the arrow and next value appear. At 999 or more, the next slot shows the
			// max message in UI_RED, using the same ID and right-pivoted position.
			if (bNotMax)
			{
				// 矢印
				InfoWndLbl rInfoArrow = new InfoWndLbl(ID_LBL_ARROW, 
				                                       MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_R_ARROW), 
				                                       DefsCol.UI, X_ARROW, Y_NAME, MgrSystem.FS_W16, this);
				WndLbl.CreateFunc(rInfoArrow);
				
				// 次回表示
				InfoWndLbl rInfoNext = new InfoWndLbl(ID_LBL_NEXT,
				                                      rParam.NEXT.ToString(), 
				                                      DefsCol.UI_BLUE, X_NEXT, Y_NAME, MgrSystem.FS_W16, 
				                                      this, MgrWnd.E_INNER_PIVOT.RIGHT);
				WndLbl.CreateFunc(rInfoNext);
			}
			else
			{
				InfoWndLbl rInfoNext = new InfoWndLbl(ID_LBL_NEXT,
				                                      MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_REINFORCEMENT_MAX), 
				                                      DefsCol.UI_RED, X_NEXT, Y_NAME, MgrSystem.FS_W16, 
				                                      this, MgrWnd.E_INNER_PIVOT.RIGHT);
				WndLbl.CreateFunc(rInfoNext);
			}
		}
	}
	
	/// <summary>
	/// 表示内容生成
	/// </summary>
	protected void MakeContentsReset()
	{
		GVSPItemDockyardEnhanceCategory rParam = GetParam<GVSPItemDockyardEnhanceCategory>();
		SetParam(rParam.ID);

		/** 艦種名表示 */
		string strKindName = S_INFO_SHIP.GetKindName((E_SHIP_SHIP_ENHANCE_KIND)rParam.ID);

		InfoWndLbl rInfo = new InfoWndLbl(ID_LBL_KIND, 
		                                  strKindName, 
		                                  DefsCol.UI, X_NAME, Y_NAME, MgrSystem.FS_W16, this);
		WndLbl.CreateFunc(rInfo);
		
		// 現在値表示
		bool bNotMax = (rParam.NOW < 999);
		// Uses the same 999 threshold and colors as MakeContentsEnhance, but the arrow and next
		// value below are drawn regardless of selection or value, and no checkbox is made.
		Color rColorNow = rParam.IS_ENHANCED ? DefsCol.UI_BLUE : DefsCol.UI;
		if (!bNotMax)
		{
			rColorNow = Color.blue;
		}
		
		InfoWndLbl rInfoNow = new InfoWndLbl(ID_LBL_NOW, 
		                                     rParam.NOW.ToString(), 
		                                     rColorNow, X_NOW, Y_NAME, MgrSystem.FS_W16, 
		                                     this, MgrWnd.E_INNER_PIVOT.RIGHT);
		WndLbl.CreateFunc(rInfoNow);

		// 矢印
		InfoWndLbl rInfoArrow = new InfoWndLbl(ID_LBL_ARROW, 
		                                       MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_R_ARROW), 
		                                       DefsCol.UI, X_ARROW, Y_NAME, MgrSystem.FS_W16, this);
		WndLbl.CreateFunc(rInfoArrow);
		
		// 次回表示
		InfoWndLbl rInfoNext = new InfoWndLbl(ID_LBL_NEXT,
		                                      rParam.NEXT.ToString(), 
		                                      DefsCol.UI, X_NEXT, Y_NAME, MgrSystem.FS_W16, 
		                                      this, MgrWnd.E_INNER_PIVOT.RIGHT);
		// The created window is kept so the next value can be animated below.
		WndBase wnd = WndLbl.CreateFunc(rInfoNext);

		if (rParam.IS_ENHANCED)
		{
			// Only enhanced rows make the next value blink, using a looping SIN_RETURN_LOOP alpha
			// tween. Rows that are not enhanced show it steadily.
			wnd.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, 0.2f, 1f);
		}
	}
	
	/// <summary>
	/// フォーカスレイヤー作成
	/// </summary>
	protected override void MakeLayerButton()
	{
		base.MakeLayerButton();
	}
	
	/// <summary>
	/// チャイルドレイヤー作成
	/// </summary>
	protected override void MakeLayerChild()
	{
	}

	/// <summary>
	/// 選択枠作成
	/// </summary>
	protected override void MakeSelFrame()
	{
	}

	/// <summary>
	/// 通常時に戻す
	/// </summary>
	protected override void ChangeBack()
	{
	}
}
