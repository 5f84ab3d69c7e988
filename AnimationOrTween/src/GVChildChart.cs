using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GVChildChart : ChildBase
{
	public enum E_STATE
	{
		NONE,
		DRAW_LINE,
		CHANGE_MAP
	}

	public enum E_COM
	{
		INVALID = 22,
		UPDATED,
		BTLPOINT,
		QUESTPOINT,
		RUINPOINT,
		REBUILD
	}

	/// <summary>
	/// Scale between chart pixels and the path-finding grid. CalcRoute and InitPathFindingMap use
	/// the literal 0.3f, so changing this constant alone has no effect.
	/// </summary>
	private const float MAP_SEARCH_SCALE = 0.3f;

	private const int MAX_WIDTH = 480;

	private const int MAX_HEIGHT = 320;

	private const int MAX_OUTSIDE = 10;

	private const int MAP_EDGE_WIDTH = 2;

	private GVChildChart.E_STATE m_eState;

	/// <summary>
	/// Coroutine names, indexed by (int)E_STATE. Update starts the named coroutine when the state's
	/// entry is non-empty and differs from the running one. NONE and CHANGE_MAP start nothing.
	/// </summary>
	public static string[] STR_COROUTINE = new string[]
	{
		string.Empty,
		"CoDrawLine",
		string.Empty
	};

	/// <summary>
	/// Name of the coroutine currently started by Update. ChangeState resets it to empty so that
	/// the same name can be started again.
	/// </summary>
	private string m_strCoroutine;

	private int BAND_WIDTH = 32;

	private int BAND_HEIGHT = 32;

	private List<int> ID_SPR_OUTSIDE_LIST;

	private List<int> ID_BTN_POINT_LIST;

	private List<int> ID_LBL_POINT_LIST;

	private List<int> ID_LINE_LIST;

	private List<int> ID_SPR_BORDER;

	/// <summary>
	/// Vertical ranges, in map units, of visible seas that touch the right edge of the world (X ==
	/// 0) or the left edge (X + WIDTH == 180). MakeChart intersects them into
	/// m_arBorderY/m_arBorderYMax to place the wrap-around band sprites.
	/// </summary>
	private List<int> m_arBorderLeftY;

	private List<int> m_arBorderLeftYMax;

	private List<int> m_arBorderRightY;

	private List<int> m_arBorderRightYMax;

	private List<int> m_arBorderY;

	private List<int> m_arBorderYMax;

	private int ID_SPR_CENTER = MgrWnd.GetNewWindowID();

	private int ID_SPR_CENTER_COVER = MgrWnd.GetNewWindowID();

	private int ID_SPR_SHIP = MgrWnd.GetNewWindowID();

	private int ID_BTN_LAYER = MgrWnd.GetNewWindowID();

	private bool m_bFinished;

	private bool m_bInvalidateLine;

	private bool m_bRebuildLine;

	private int m_nNextSeaMapID;

	private int m_nChartWidth;

	private int m_nChartHeight;

	private float m_fXOffset;

	private float m_fYOffset;

	private float m_fXSpan;

	private float m_fYSpan;

	/// <summary>
	/// Route start built from the fleet's current position. It is always element 0 of m_arMove
	/// after OnCreate, ClearRoute, or when AddRoute and AddRouteToPoint find the list empty.
	/// </summary>
	private S_INFO_POS m_rDefault;

	/// <summary>
	/// Planned route. Element 0 is the start, and each later element is one step. S_INFO_POS.DRAW
	/// marks that the segment starting at that element has a line on screen.
	/// </summary>
	private List<S_INFO_POS> m_arMove;

	private Dictionary<string, Texture2D> m_htColorMap;

	private Dictionary<string, Color[]> m_htColorArrayMap;

	private Dictionary<string, ChartPathFinding<ChartNode>> m_htPathFinding;

	public bool IS_FINISH
	{
		get
		{
			return this.m_bFinished;
		}
	}

	public void Start()
	{
		base.Start();
	}

	/// <summary>
	/// Per-frame order matters. The coroutine switch runs first, then any pending line rebuild,
	/// then the map change. A map change only sets m_bRebuildLine, so that rebuild runs on the next
	/// frame after the chart is invalidated.
	/// </summary>
	public void Update()
	{
		base.Update();
		string text = GVChildChart.STR_COROUTINE[(int)this.m_eState];
		// Starting only on a name change keeps a running CoDrawLine from being restarted every
		// frame.
		if (text != string.Empty && text != this.m_strCoroutine)
		{
			base.StopCoroutine(this.m_strCoroutine);
			base.StartCoroutine(text);
			this.m_strCoroutine = text;
		}
		if (this.m_bInvalidateLine || this.m_bRebuildLine)
		{
			this.MakeLine(this.m_bRebuildLine);
			this.m_bInvalidateLine = false;
			this.m_bRebuildLine = false;
		}
		// ChangeMap clears m_nNextSeaMapID, so this runs once per ChangeSeaMap request. It does
		// not run while the state is still DRAW_LINE; CoDrawLine moves to CHANGE_MAP when it
		// finishes.
		if (this.m_nNextSeaMapID != 0 && this.m_eState == GVChildChart.E_STATE.CHANGE_MAP)
		{
			this.ChangeMap();
			this.ChangeWndPlaceInfo();
		}
		// The cursor follows the pointer only over windows with attribute 128 (set on this chart
		// in DEPT mode by InitParam), and only when no window with attribute 4 covers it.
		WndBase wndBlock = MgrWnd.FindAttr(MgrInput.Inst.GetMousePos(), 4);
		WndBase wndGround = MgrWnd.FindAttr(MgrInput.Inst.GetMousePos(), 128);
		if (wndBlock == null && wndGround != null)
		{
			GVCPChart @param = base.GetParam<GVCPChart>();
			if (@param.MODE == GVCPChart.E_MODE.DEPT)
			{
				// Passing false here appears to select the land cursor; land points cannot be
				// added to the route.
				MgrSystem.ChangeCursor(!this.IsOnMouseGround());
			}
		}
	}

	public override void OnCreate()
	{
		// InitParam must run first, because chart size, spans and bands feed every coordinate
		// conversion below.
		this.InitParam();
		GVCPChart @param = base.GetParam<GVCPChart>();
		this.m_htColorMap = new Dictionary<string, Texture2D>();
		this.m_htColorArrayMap = new Dictionary<string, Color[]>();
		this.m_htPathFinding = new Dictionary<string, ChartPathFinding<ChartNode>>();
		this.ID_SPR_OUTSIDE_LIST = new List<int>();
		this.ID_LINE_LIST = new List<int>();
		this.ID_BTN_POINT_LIST = new List<int>();
		this.ID_LBL_POINT_LIST = new List<int>();
		this.ID_SPR_BORDER = new List<int>();
		int nPointID = MgrGVPlayer.FLEET.POINT_ID;
		S_FIX_POINT s_FIX_POINT = MgrGVFix.FindDataPoint(nPointID);
		// If the fleet is not at a fixed point, the start is taken from raw fleet coordinates.
		// Otherwise it is taken from the point's data.
		if (s_FIX_POINT == null)
		{
			this.m_rDefault = new S_INFO_POS(nPointID, MgrGVPlayer.FLEET.SEAMAP_ID, MgrGVPlayer.FLEET.COORD_X, MgrGVPlayer.FLEET.COORD_Y, this);
		}
		else
		{
			this.m_rDefault = new S_INFO_POS(s_FIX_POINT, this, 0, 0);
		}
		// CHANGE_MAP marks the start as an anchor for MakeShip, which places the ship on the last
		// such node in the shown sea.
		this.m_rDefault.CHANGE_MAP = true;
		this.m_arMove = new List<S_INFO_POS>();
		this.m_arMove.Add(this.m_rDefault);
		this.MakeChart();
		this.MakeLayerButton();
		// A treasure map shows only its single treasure marker and no ship.
		if (@param.MODE == GVCPChart.E_MODE.TREASURE_MAP)
		{
			this.MakeTreasurePoint();
		}
		else
		{
			this.MakePoint();
		}
		if (@param.MODE != GVCPChart.E_MODE.TREASURE_MAP)
		{
			this.MakeShip();
		}
		base.OnCreate();
	}

	/// <summary>
	/// Resizes the window so the chart plus bands on both sides fill it, keeping the camera
	/// centred. Example: chart 416x256 with 32px bands gives a 480x320 window. If the camera rect
	/// was 500x300, x moves by +10 (num5 = -20) and y by -10.
	/// </summary>
	public override void Rebuild()
	{
		this.InitParam();
		Camera component = this.m_infoInit.ANCHOR.transform.parent.GetComponent<Camera>();
		UISubScaler component2 = component.gameObject.GetComponent<UISubScaler>();
		if (component2 != null)
		{
			int num = (int)component2.rParam.CAM_RECT.width;
			int num2 = (int)component2.rParam.CAM_RECT.height;
			int num3 = this.m_nChartWidth + this.BAND_WIDTH * 2;
			int num4 = this.m_nChartHeight + this.BAND_HEIGHT * 2;
			int num5 = num3 - num;
			int num6 = num4 - num2;
			component2.rParam.SetCamRect(component2.rParam.CAM_RECT.x - (int)((float)num5 / 2f), component2.rParam.CAM_RECT.y - (int)((float)num6 / 2f), (float)num3, (float)num4);
			this.Resize(new Vector2((float)num3, (float)num4), E_RESIZE_MODE.TOPLEFT);
		}
		this.MakeChart();
		this.MakeLayerButton();
		this.MakePoint();
		this.MakeShip();
		// 27 is E_COM.REBUILD (the enum starts at 22).
		this.PostCommand(this.ID, 27, null);
		base.Rebuild();
	}

	public int GetSeaMapID()
	{
		GVCPChart @param = base.GetParam<GVCPChart>();
		return @param.SEAMAP_ID;
	}

	/// <summary>
	/// Removes the last step and its line, then re-arms DRAW on the new last node so its outgoing
	/// segment can be redrawn. It switches to that node's sea if needed. The start node is never
	/// removed.
	/// </summary>
	public void Undo()
	{
		if (this.m_arMove.Count > 1)
		{
			this.m_arMove.RemoveAt(this.m_arMove.Count - 1);
			if (this.ID_LINE_LIST.Count > 0)
			{
				MgrWnd.FindDestroy(this.ID_LINE_LIST[this.ID_LINE_LIST.Count - 1]);
				this.ID_LINE_LIST.RemoveAt(this.ID_LINE_LIST.Count - 1);
			}
			this.m_arMove[this.m_arMove.Count - 1].DRAW = false;
			if (this.m_arMove[this.m_arMove.Count - 1].SEAMAP_ID != this.GetSeaMapID())
			{
				this.ChangeSeaMap(this.m_arMove[this.m_arMove.Count - 1].SEAMAP_ID);
			}
			// A route finished on a point has its point buttons highlighted and disabled.
			// Recreating the buttons resets them.
			if (this.m_bFinished)
			{
				this.m_bFinished = false;
				this.MakePoint();
			}
		}
	}

	/// <summary>
	/// Resets to just the start and returns to the start's sea. Line sprites are removed by the
	/// rebuild that ChangeMap triggers.
	/// </summary>
	public void ClearRoute()
	{
		this.m_arMove.Clear();
		this.m_rDefault.DRAW = false;
		this.m_arMove.Add(this.m_rDefault);
		this.ChangeSeaMap(this.m_rDefault.SEAMAP_ID);
		this.m_bFinished = false;
	}

	public void ChangeSeaMap(int nSeaMapID)
	{
		this.m_nNextSeaMapID = nSeaMapID;
		this.ChangeState(GVChildChart.E_STATE.CHANGE_MAP);
	}

	/// <summary>
	/// Food is one unit per three steps, scaled by the fleet food factor in tenths, capped by
	/// current stock, and at least 1 whenever any step is sailed. Example: 10 steps, factor 12 →
	/// 10/3 = 3, 3*12/10 = 3. With 2 steps → 0, raised to 1. Integer division truncates at each
	/// stage.
	/// </summary>
	public static int CalcNeedFood(S_DEPT_SETTING rSetting)
	{
		int averageFoodFactor = MgrGVPlayer.FLEET.GetAverageFoodFactor();
		rSetting.nNeedFood = Mathf.Min(MgrGVPlayer.STATUS.FOOD, rSetting.nSailLength / 3 * averageFoodFactor / 10);
		if (rSetting.nSailLength > 0 && rSetting.nNeedFood == 0)
		{
			rSetting.nNeedFood++;
		}
		return rSetting.nNeedFood;
	}

	/// <summary>
	/// Fills the departure summary from the route. Kind is decided by the last node's fixed point:
	/// none → EXPLORE, a port kind (1, 2 or 6) → PORT or QUEST, kind 5 → BATTLE or QUEST. Fewer
	/// than two nodes gives INVALID.
	/// </summary>
	public void GetSetting(ref S_DEPT_SETTING rSetting)
	{
		rSetting.Clear();
		GVCPChart @param = base.GetParam<GVCPChart>();
		if (this.m_arMove.Count == 0)
		{
			return;
		}
		S_INFO_POS s_INFO_POS = this.m_arMove[0];
		S_INFO_POS s_INFO_POS2 = this.m_arMove[this.m_arMove.Count - 1];
		if (this.m_arMove.Count < 2)
		{
			rSetting.m_eKind = S_DEPT_SETTING.E_KIND.INVALID;
		}
		else
		{
			S_FIX_POINT s_FIX_POINT = MgrGVFix.FindDataPoint(s_INFO_POS2.POINT_ID);
			if (s_FIX_POINT == null)
			{
				rSetting.m_eKind = S_DEPT_SETTING.E_KIND.EXPLORE;
			}
			else
			{
				switch (s_FIX_POINT.KIND)
				{
				// Kinds 1, 2 and 6 are treated as ports here and in GetIconID. A quest target on
				// the port's base turns the trip into a quest.
				case 1:
				case 2:
				case 6:
				{
					int deptTargetID = MgrGVPlayer.QUEST_LIST.GetDeptTargetID(s_FIX_POINT.POINT_BASE_ID);
					if (deptTargetID != 0)
					{
						rSetting.m_eKind = S_DEPT_SETTING.E_KIND.QUEST;
					}
					else
					{
						rSetting.m_eKind = S_DEPT_SETTING.E_KIND.PORT;
					}
					break;
				}
				case 5:
				{
					int deptTargetID2 = MgrGVPlayer.QUEST_LIST.GetDeptTargetID(s_FIX_POINT.POINT_BASE_ID);
					if (deptTargetID2 != 0)
					{
						rSetting.m_eKind = S_DEPT_SETTING.E_KIND.QUEST;
					}
					else
					{
						rSetting.m_eKind = S_DEPT_SETTING.E_KIND.BATTLE;
					}
					break;
				}
				}
			}
		}
		S_FIX_POINT s_FIX_POINT2 = MgrGVFix.FindDataPoint(s_INFO_POS.POINT_ID);
		if (s_FIX_POINT2 != null)
		{
			rSetting.strBeginName = s_FIX_POINT2.GetBaseName();
		}
		else
		{
			S_FIX_SEA s_FIX_SEA = MgrGVFix.FindDataSea(MgrGVPlayer.FLEET.SEAMAP_ID);
			if (s_FIX_SEA != null)
			{
				rSetting.strBeginName = s_FIX_SEA.NAME;
			}
		}
		if (this.m_arMove.Count >= 2)
		{
			S_FIX_POINT s_FIX_POINT3 = MgrGVFix.FindDataPoint(s_INFO_POS2.POINT_ID);
			if (s_FIX_POINT3 != null)
			{
				int num = 0;
				if (rSetting.m_eKind == S_DEPT_SETTING.E_KIND.QUEST)
				{
					int deptTargetID3 = MgrGVPlayer.QUEST_LIST.GetDeptTargetID(s_FIX_POINT3.POINT_BASE_ID);
					S_FIX_QUEST s_FIX_QUEST = MgrGVFix.FindDataQuest(deptTargetID3);
					if (s_FIX_QUEST != null)
					{
						if (TBL_TUTORIAL.IsBattleTutorial())
						{
							num = 1813;
						}
						else
						{
							num = s_FIX_QUEST.TARGET_B;
						}
					}
				}
				else if (s_FIX_POINT3.KIND == 5)
				{
					num = s_INFO_POS2.BATTLE_DECK_ID;
				}
				// In a match event, the deck ID is looked up in the opponent table. IDs below
				// 10000 are NPC decks, and only an event boss gets a name. Higher IDs use the
				// opposing player's name.
				if (MgrGVPlayer.EVENT_LIST.IsMatchEvent() && num != 0)
				{
					int num2 = Array.IndexOf<int>(MgrGVPlayer.MATCH.UT_MATCH.PLAYER_ID, num);
					if (10000 > MgrGVPlayer.MATCH.UT_MATCH.PLAYER_ID[num2])
					{
						S_FIX_NPC_DECK s_FIX_NPC_DECK = MgrGVFix.FindDataNPCDeck(MgrGVPlayer.MATCH.UT_MATCH.PLAYER_ID[num2]);
						if (s_FIX_NPC_DECK != null && s_FIX_NPC_DECK.IsEventBoss())
						{
							rSetting.strEndName = s_FIX_NPC_DECK.FLEET_NAME;
						}
					}
					else
					{
						rSetting.strEndName = MgrGVPlayer.MATCH.UT_MATCH.PLAYER_NAME[num2];
					}
				}
				else if (num != 0)
				{
					S_FIX_NPC_DECK s_FIX_NPC_DECK2 = MgrGVFix.FindDataNPCDeck(num);
					if (s_FIX_NPC_DECK2 != null)
					{
						rSetting.strEndName = s_FIX_NPC_DECK2.FLEET_NAME;
					}
				}
				else
				{
					rSetting.strEndName = s_FIX_POINT3.GetBaseName();
				}
			}
			else
			{
				S_FIX_SEA s_FIX_SEA2 = MgrGVFix.FindDataSea(@param.SEAMAP_ID);
				if (s_FIX_SEA2 != null)
				{
					rSetting.strEndName = s_FIX_SEA2.NAME;
				}
			}
		}
		rSetting.nMaxLength = @param.MAX_LENGTH;
		// Each node after the start counts as one sailed step.
		rSetting.nSailLength = this.m_arMove.Count - 1;
		rSetting.nNeedFood = GVChildChart.CalcNeedFood(rSetting);
		rSetting.arLastRoute = this.m_arMove;
	}

	/// <summary>
	/// Node arrays hold Count-1 entries taken from index 0 upward, so they include the start and
	/// exclude the last node. The destination is sent separately where the request has a field for
	/// it. Values are truncated to ushort.
	/// </summary>
	public bool GetExecPortData(ref S_SEND_DEPT_EXEC_PORT_DATA rSend)
	{
		if (this.m_arMove.Count < 2)
		{
			return false;
		}
		S_INFO_POS s_INFO_POS = this.m_arMove[this.m_arMove.Count - 1];
		rSend.PORT_ID = (ushort)s_INFO_POS.POINT_ID;
		rSend.NODE_NUM = (ushort)(this.m_arMove.Count - 1);
		rSend.NODE_SEAMAP_ID = new ushort[(int)rSend.NODE_NUM];
		rSend.NODE_X = new ushort[(int)rSend.NODE_NUM];
		rSend.NODE_Y = new ushort[(int)rSend.NODE_NUM];
		for (int i = 0; i < (int)rSend.NODE_NUM; i++)
		{
			rSend.NODE_SEAMAP_ID[i] = (ushort)this.m_arMove[i].SEAMAP_ID;
			rSend.NODE_X[i] = (ushort)this.m_arMove[i].X;
			rSend.NODE_Y[i] = (ushort)this.m_arMove[i].Y;
		}
		return true;
	}

	public bool GetExecPortData(ref S_SEND_DEPT_EXEC_PORT_TUTORIAL_DATA rSend)
	{
		if (this.m_arMove.Count < 2)
		{
			return false;
		}
		S_INFO_POS s_INFO_POS = this.m_arMove[this.m_arMove.Count - 1];
		rSend.PORT_ID = (ushort)s_INFO_POS.POINT_ID;
		rSend.NODE_NUM = (ushort)(this.m_arMove.Count - 1);
		rSend.NODE_SEAMAP_ID = new ushort[(int)rSend.NODE_NUM];
		rSend.NODE_X = new ushort[(int)rSend.NODE_NUM];
		rSend.NODE_Y = new ushort[(int)rSend.NODE_NUM];
		for (int i = 0; i < (int)rSend.NODE_NUM; i++)
		{
			rSend.NODE_SEAMAP_ID[i] = (ushort)this.m_arMove[i].SEAMAP_ID;
			rSend.NODE_X[i] = (ushort)this.m_arMove[i].X;
			rSend.NODE_Y[i] = (ushort)this.m_arMove[i].Y;
		}
		return true;
	}

	public bool GetExecExploreData(ref S_SEND_DEPT_EXEC_EXPLORE_DATA rSend)
	{
		if (this.m_arMove.Count < 2)
		{
			return false;
		}
		rSend.NODE_NUM = (ushort)(this.m_arMove.Count - 1);
		rSend.NODE_SEAMAP_ID = new ushort[(int)rSend.NODE_NUM];
		rSend.NODE_X = new ushort[(int)rSend.NODE_NUM];
		rSend.NODE_Y = new ushort[(int)rSend.NODE_NUM];
		for (int i = 0; i < (int)rSend.NODE_NUM; i++)
		{
			rSend.NODE_SEAMAP_ID[i] = (ushort)this.m_arMove[i].SEAMAP_ID;
			rSend.NODE_X[i] = (ushort)this.m_arMove[i].X;
			rSend.NODE_Y[i] = (ushort)this.m_arMove[i].Y;
		}
		return true;
	}

	public bool GetExecExploreData(ref S_SEND_DEPT_EXEC_EXPLORE_TUTORIAL_DATA rSend)
	{
		if (this.m_arMove.Count < 2)
		{
			return false;
		}
		rSend.NODE_NUM = (ushort)(this.m_arMove.Count - 1);
		rSend.NODE_SEAMAP_ID = new ushort[(int)rSend.NODE_NUM];
		rSend.NODE_X = new ushort[(int)rSend.NODE_NUM];
		rSend.NODE_Y = new ushort[(int)rSend.NODE_NUM];
		for (int i = 0; i < (int)rSend.NODE_NUM; i++)
		{
			rSend.NODE_SEAMAP_ID[i] = (ushort)this.m_arMove[i].SEAMAP_ID;
			rSend.NODE_X[i] = (ushort)this.m_arMove[i].X;
			rSend.NODE_Y[i] = (ushort)this.m_arMove[i].Y;
		}
		return true;
	}

	public bool GetExecQuestData(ref S_SEND_DEPT_EXEC_QUEST_DATA rSend)
	{
		if (this.m_arMove.Count < 2)
		{
			return false;
		}
		S_INFO_POS s_INFO_POS = this.m_arMove[this.m_arMove.Count - 1];
		rSend.QUEST_ID = s_INFO_POS.QUEST_ID;
		rSend.NODE_NUM = (ushort)(this.m_arMove.Count - 1);
		rSend.NODE_SEAMAP_ID = new ushort[(int)rSend.NODE_NUM];
		rSend.NODE_X = new ushort[(int)rSend.NODE_NUM];
		rSend.NODE_Y = new ushort[(int)rSend.NODE_NUM];
		for (int i = 0; i < (int)rSend.NODE_NUM; i++)
		{
			rSend.NODE_SEAMAP_ID[i] = (ushort)this.m_arMove[i].SEAMAP_ID;
			rSend.NODE_X[i] = (ushort)this.m_arMove[i].X;
			rSend.NODE_Y[i] = (ushort)this.m_arMove[i].Y;
		}
		return true;
	}

	public bool GetExecBattleData(ref S_SEND_DEPT_EXEC_BATTLE_DATA rSend)
	{
		if (this.m_arMove.Count < 2)
		{
			return false;
		}
		S_INFO_POS s_INFO_POS = this.m_arMove[this.m_arMove.Count - 1];
		rSend.BATTLE_INFO = new int[2];
		rSend.BATTLE_INFO[0] = s_INFO_POS.BATTLE_POINT_ID;
		rSend.BATTLE_INFO[1] = s_INFO_POS.BATTLE_DECK_ID;
		rSend.NODE_NUM = (ushort)(this.m_arMove.Count - 1);
		rSend.NODE_SEAMAP_ID = new ushort[(int)rSend.NODE_NUM];
		rSend.NODE_X = new ushort[(int)rSend.NODE_NUM];
		rSend.NODE_Y = new ushort[(int)rSend.NODE_NUM];
		for (int i = 0; i < (int)rSend.NODE_NUM; i++)
		{
			rSend.NODE_SEAMAP_ID[i] = (ushort)this.m_arMove[i].SEAMAP_ID;
			rSend.NODE_X[i] = (ushort)this.m_arMove[i].X;
			rSend.NODE_Y[i] = (ushort)this.m_arMove[i].Y;
		}
		return true;
	}

	/// <summary>
	/// Unlike the other builders, there is no Count &lt; 2 guard. With one node NODE_NUM is 0, and
	/// with an empty route the first line throws.
	/// </summary>
	public bool GetExecEventData(ref S_SEND_DEPT_EXEC_EVENT_DATA rSend)
	{
		S_INFO_POS s_INFO_POS = this.m_arMove[this.m_arMove.Count - 1];
		rSend.BATTLE_INFO = new int[2];
		rSend.BATTLE_INFO[0] = s_INFO_POS.BATTLE_POINT_ID;
		if (MgrGVPlayer.EVENT_LIST.IsMatchEvent())
		{
			rSend.BATTLE_INFO[1] = s_INFO_POS.BATTLE_DECK_ID;
		}
		else
		{
			rSend.BATTLE_INFO[1] = s_INFO_POS.BATTLE_DECK_ID;
		}
		rSend.NODE_NUM = (ushort)(this.m_arMove.Count - 1);
		rSend.NODE_SEAMAP_ID = new ushort[(int)rSend.NODE_NUM];
		rSend.NODE_X = new ushort[(int)rSend.NODE_NUM];
		rSend.NODE_Y = new ushort[(int)rSend.NODE_NUM];
		for (int i = 0; i < (int)rSend.NODE_NUM; i++)
		{
			rSend.NODE_SEAMAP_ID[i] = (ushort)this.m_arMove[i].SEAMAP_ID;
			rSend.NODE_X[i] = (ushort)this.m_arMove[i].X;
			rSend.NODE_Y[i] = (ushort)this.m_arMove[i].Y;
		}
		return true;
	}

	/// <summary>
	/// Takes the list itself, not a copy. Coordinates are recomputed with the current chart's span,
	/// so the route must belong to the shown sea for the screen positions to be right.
	/// </summary>
	public void SetRoute(List<S_INFO_POS> arRoute)
	{
		this.m_arMove = arRoute;
		foreach (S_INFO_POS current in this.m_arMove)
		{
			current.DRAW = false;
			current.COORD = this.Local2Coord(current.X, current.Y);
		}
		this.m_bInvalidateLine = true;
	}

	/// <summary>
	/// Tweens the ship icon from rBegin to rEnd over fSpan seconds. When rEnd is in another sea,
	/// its local position is re-expressed relative to rBegin's sea, using the shorter way across
	/// the 1800 world-width wrap.
	/// </summary>
	public void SetMoveIcon(S_INFO_POS rBegin, S_INFO_POS rEnd, float fSpan)
	{
		WndBase wndBase = MgrWnd.Find(this.ID_BTN_LAYER);
		MgrWnd.FindDestroy(this.ID_SPR_SHIP);
		int num = (int)MgrGVPlayer.SEA_SEARCH.GetMyIcon();
		int num2 = MgrGVAtlas.WidthIcon(num);
		int num3 = MgrGVAtlas.HeightIcon(num);
		if (rBegin.SEAMAP_ID != rEnd.SEAMAP_ID)
		{
			S_FIX_SEA s_FIX_SEA = MgrGVFix.FindDataSea(rBegin.SEAMAP_ID);
			S_FIX_SEA s_FIX_SEA2 = MgrGVFix.FindDataSea(rEnd.SEAMAP_ID);
			Vector2 local = this.Coord2Local(rEnd.COORD);
			float num4 = (float)(s_FIX_SEA.X * 10);
			float num5 = (float)(s_FIX_SEA.Y * 10);
			float num6 = (float)(s_FIX_SEA2.X * 10);
			float num7 = (float)(s_FIX_SEA2.Y * 10);
			local.x += num6 - num4;
			local.y += num7 - num5;
			// World x wraps every 1800 local units (180 map units * 10). A difference over half of
			// that means the other way round is shorter.
			if (num6 - num4 > 900f)
			{
				local.x -= 1800f;
			}
			else if (num6 - num4 < -900f)
			{
				local.x += 1800f;
			}
			Vector2 vCoord = this.Local2Coord((int)local.x, (int)local.y);
			rEnd = new S_INFO_POS(0, s_FIX_SEA.ID, vCoord, this);
		}
		InfoWndSprite initInfo = new IWIconSpr(this.ID_SPR_SHIP, num, (int)rBegin.COORD.x - num2 / 2 + this.BAND_WIDTH, (int)rBegin.COORD.y - num3 / 2 + this.BAND_HEIGHT, wndBase)
		{
			CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE
		};
		WndBase wndBase2 = MgrWnd.CreateSpr(initInfo);
		Vector2 localScale = rEnd.COORD - rBegin.COORD;
		wndBase2.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, localScale, fSpan, null, 0f);
	}

	/// <summary>
	/// vLocal is in tenths of a map unit, relative to the current sea's origin.
	/// </summary>
	public bool IsGroundLocal(Vector2 vLocal)
	{
		GVCPChart @param = base.GetParam<GVCPChart>();
		S_FIX_SEA s_FIX_SEA = MgrGVFix.FindDataSea(@param.SEAMAP_ID);
		if (s_FIX_SEA == null)
		{
			return false;
		}
		Vector2 vTarget = Vector2.zero;
		vTarget.x = (float)this.m_nChartWidth * vLocal.x / ((float)s_FIX_SEA.WIDTH * 10f);
		vTarget.y = (float)this.m_nChartHeight * vLocal.y / ((float)s_FIX_SEA.HEIGHT * 10f);
		Vector2 vWorld = new Vector2(vLocal.x + (float)s_FIX_SEA.X * 10f, vLocal.y + (float)s_FIX_SEA.Y * 10f);
		return this.IsGround(vTarget, vWorld, s_FIX_SEA, 0, false);
	}

	/// <summary>
	/// Local units are tenths of a map unit. Example: span 4 px/unit, nX = 125 → 12.5 * 4 = 50 px.
	/// </summary>
	public Vector2 Local2Coord(int nX, int nY)
	{
		Vector2 zero = Vector2.zero;
		zero.x = (float)nX / 10f * this.m_fXSpan;
		zero.y = (float)nY / 10f * this.m_fYSpan;
		return zero;
	}

	public Vector2 Coord2Local(Vector2 vCoord)
	{
		Vector2 zero = Vector2.zero;
		zero.x = vCoord.x * 10f / this.m_fXSpan;
		zero.y = vCoord.y * 10f / this.m_fYSpan;
		return zero;
	}

	/// <summary>
	/// Fits the sea's aspect ratio inside the max box. Example: 480x320 box, sea 30x10 (ratio 3) →
	/// width 480, height min(480/3, 320) = 160. A sea 10x20 (ratio 0.5) → width min(160, 480) =
	/// 160, height 320. Unknown seas get the full box.
	/// </summary>
	public static int CalcWidth(int nSeaMapID, int nMaxWidth, int nMaxHeight)
	{
		S_FIX_SEA s_FIX_SEA = MgrGVFix.FindDataSea(nSeaMapID);
		if (s_FIX_SEA == null)
		{
			return nMaxWidth;
		}
		float num = (float)s_FIX_SEA.WIDTH / (float)s_FIX_SEA.HEIGHT;
		if (num == 1f)
		{
			return Mathf.Min(nMaxWidth, nMaxHeight);
		}
		if (num > 1f)
		{
			return nMaxWidth;
		}
		return Mathf.Min((int)(num * (float)nMaxHeight), nMaxWidth);
	}

	public static int CalcHeight(int nSeaMapID, int nMaxWidth, int nMaxHeight)
	{
		S_FIX_SEA s_FIX_SEA = MgrGVFix.FindDataSea(nSeaMapID);
		if (s_FIX_SEA == null)
		{
			return nMaxHeight;
		}
		float num = (float)s_FIX_SEA.WIDTH / (float)s_FIX_SEA.HEIGHT;
		if (num == 1f)
		{
			return Mathf.Min(nMaxWidth, nMaxHeight);
		}
		if (num > 1f)
		{
			return Mathf.Min((int)((float)nMaxWidth / num), nMaxHeight);
		}
		return nMaxHeight;
	}

	public int GetEndPointID()
	{
		if (this.m_arMove.Count == 0)
		{
			return 0;
		}
		return this.m_arMove[this.m_arMove.Count - 1].POINT_ID;
	}

	/// <summary>
	/// Name color for a destination. Kind 2 keeps the default and kind 5 is always red. Otherwise
	/// the color depends on which kingdom holds the port. Kind 6 with intimacy 20 or more is blue
	/// at once; below 20 it starts red, but an own-kingdom holder still overrides it to blue.
	/// bUseChart picks the chart palette or the UI palette.
	/// </summary>
	public Color GetDestStringColor(int nEndPointID, Color rDefColor, bool bUseChart = true)
	{
		Color black = rDefColor;
		if (nEndPointID == 0)
		{
			return black;
		}
		S_FIX_POINT s_FIX_POINT = MgrGVFix.FindDataPoint(nEndPointID);
		if (s_FIX_POINT == null)
		{
			return black;
		}
		if (s_FIX_POINT.KIND == 2)
		{
			return black;
		}
		if (s_FIX_POINT.KIND == 5)
		{
			black = DefsCol.UI_RED;
			return black;
		}
		int alliencePort = MgrGVPlayer.POINT.GetAlliencePort((ushort)s_FIX_POINT.ID);
		if (alliencePort == 0)
		{
			return black;
		}
		if (s_FIX_POINT.KIND == 6)
		{
			S_FIX_POINT_BASE s_FIX_POINT_BASE = MgrGVFix.FindDataPointBase(s_FIX_POINT.POINT_BASE_ID);
			if (s_FIX_POINT_BASE != null)
			{
				int intimacy = s_FIX_POINT_BASE.GetIntimacy(MgrGVPlayer.KINGDOM.ID);
				if (intimacy >= 20)
				{
					if (bUseChart)
					{
						return DefsCol.CHART_BLUE;
					}
					return DefsCol.UI_BLUE;
				}
				else
				{
					if (bUseChart)
					{
						black = DefsCol.CHART_RED;
					}
					else
					{
						black = DefsCol.UI_RED;
					}
				}
			}
		}
		if (MgrGVPlayer.KINGDOM.ID == alliencePort)
		{
			if (bUseChart)
			{
				black = DefsCol.CHART_BLUE;
			}
			else
			{
				black = DefsCol.UI_BLUE;
			}
		}
		else
		{
			int idx = Util.IDtoIDX(MgrGVPlayer.KINGDOM.ID);
			int idx2 = Util.IDtoIDX(alliencePort);
			// Red only when our policy is 1 toward this holder, and either intimacy is below 40 or
			// the holder's own policy is not 2.
			if (MgrGVPlayer.KINGDOM_RELATION.RELATION_ARRAY[idx].POLICY == 1)
			{
				int targetID = MgrGVPlayer.KINGDOM_RELATION.RELATION_ARRAY[idx].TARGET_ID;
				if (targetID == alliencePort)
				{
					int policy = MgrGVPlayer.KINGDOM_RELATION.RELATION_ARRAY[idx2].POLICY;
					int intimacy2 = MgrGVPlayer.KINGDOM_RELATION.RELATION_ARRAY[idx].GetIntimacy((E_WORLD_NATION)targetID);
					if (intimacy2 < 40 || policy != 2)
					{
						if (bUseChart)
						{
							black = DefsCol.CHART_RED;
						}
						else
						{
							black = DefsCol.UI_RED;
						}
					}
				}
			}
		}
		return black;
	}

	/// <summary>
	/// Entry point for routing to a point passed from elsewhere. 23 is E_COM.UPDATED.
	/// </summary>
	public void SetRoute(object rTarget)
	{
		S_INFO_POS s_INFO_POS = rTarget as S_INFO_POS;
		if (s_INFO_POS == null)
		{
			return;
		}
		if (this.AddRouteToPoint(s_INFO_POS))
		{
			this.m_bInvalidateLine = true;
			this.PostCommand(this.ID, 23, s_INFO_POS);
		}
	}

	public void SetArrow(int nTargetPointID)
	{
		foreach (int current in this.ID_BTN_POINT_LIST)
		{
			WndBase wndBase = MgrWnd.Find(current);
			if (!(wndBase == null))
			{
				S_INFO_POS s_INFO_POS = wndBase.PARAM as S_INFO_POS;
				if (s_INFO_POS != null && s_INFO_POS.POINT_ID != 0)
				{
					S_FIX_POINT s_FIX_POINT = MgrGVFix.FindDataPoint(s_INFO_POS.POINT_ID);
					if (s_FIX_POINT.POINT_BASE_ID == nTargetPointID)
					{
						// Base ID 5 gets the arrow drawn on the right-hand side.
						bool bRight = nTargetPointID == 5;
						TBL_TUTORIAL.SetArrow(wndBase, bRight, 0);
						break;
					}
				}
			}
		}
	}

	public bool IsDrawing()
	{
		return this.m_eState != GVChildChart.E_STATE.NONE;
	}

	/// <summary>
	/// Clearing the name lets Update start the new state's coroutine even if it has the same name
	/// as the stopped one.
	/// </summary>
	protected void ChangeState(GVChildChart.E_STATE _state)
	{
		this.m_eState = _state;
		if (this.m_strCoroutine != string.Empty)
		{
			base.StopCoroutine(this.m_strCoroutine);
		}
		this.m_strCoroutine = string.Empty;
	}

	/// <summary>
	/// The chart area is the fitted size minus a band on each side. Spans are pixels per map unit.
	/// Returns early for unknown seas, leaving the previous values in place.
	/// </summary>
	protected void InitParam()
	{
		GVCPChart @param = base.GetParam<GVCPChart>();
		S_FIX_SEA s_FIX_SEA = MgrGVFix.FindDataSea(@param.SEAMAP_ID);
		if (s_FIX_SEA == null)
		{
			return;
		}
		this.BAND_WIDTH = @param.BAND_WIDTH;
		this.BAND_HEIGHT = @param.BAND_HEIGHT;
		this.m_nChartWidth = GVChildChart.CalcWidth(@param.SEAMAP_ID, @param.MAX_WIDTH, @param.MAX_HEIGHT) - this.BAND_WIDTH * 2;
		this.m_nChartHeight = GVChildChart.CalcHeight(@param.SEAMAP_ID, @param.MAX_WIDTH, @param.MAX_HEIGHT) - this.BAND_HEIGHT * 2;
		this.m_fXOffset = (float)s_FIX_SEA.X;
		this.m_fYOffset = (float)s_FIX_SEA.Y;
		this.m_fXSpan = (float)this.m_nChartWidth / (float)s_FIX_SEA.WIDTH;
		this.m_fYSpan = (float)this.m_nChartHeight / (float)s_FIX_SEA.HEIGHT;
		if (@param.MODE == GVCPChart.E_MODE.DEPT)
		{
			this.m_infoInit.ATTR |= 128;
		}
	}

	/// <summary>
	/// Tells whether the pointer is over land. Inside the chart, the hit sea is checked with the
	/// current chart identity. In the surrounding band, the position is wrapped (+180 map units,
	/// mod 1800 local) to find the neighbouring sea, which must be unlocked, and that sea's own
	/// identity is used.
	/// </summary>
	protected bool IsOnMouseGround()
	{
		GVCPChart @param = base.GetParam<GVCPChart>();
		WndBase wndBase = MgrWnd.Find(this.ID_BTN_LAYER);
		if (wndBase == null)
		{
			return false;
		}
		Vector2 vMouse = MgrInput.Inst.GetMousePos();
		Vector2 vTopLeft = wndBase.GetTopLeftGlobal();
		Vector2 vPos = vMouse - vTopLeft;
		S_FIX_SEA s_FIX_SEA = MgrGVFix.FindDataSea(@param.SEAMAP_ID);
		if (s_FIX_SEA == null)
		{
			return false;
		}
		if (this.IsMap(vPos))
		{
			Vector2 vMap = new Vector2(vPos.x - (float)this.BAND_WIDTH, vPos.y - (float)this.BAND_HEIGHT);
			Vector2 vector = this.Coord2Local(vMap);
			Vector2 vWorld = new Vector2(vector.x + (float)(s_FIX_SEA.X * 10), vector.y + (float)(s_FIX_SEA.Y * 10));
			S_FIX_SEA s_FIX_SEA2 = null;
			if (MgrGVPlayer.EVENT_LIST.IsActive())
			{
				s_FIX_SEA2 = MgrGVFix.GetArraySea().FindFromEventWorldMap(vWorld);
			}
			else
			{
				s_FIX_SEA2 = MgrGVFix.GetArraySea().FindFromWorldMap(vWorld);
			}
			return s_FIX_SEA2 != null && this.IsGround(vMap, vWorld, s_FIX_SEA2, 0, false);
		}
		else
		{
			if (this.IsGlass(vPos))
			{
				Vector2 vMap2 = new Vector2(vPos.x - (float)this.BAND_WIDTH, vPos.y - (float)this.BAND_HEIGHT);
				Vector2 vector2 = this.Coord2Local(vMap2);
				float x = (vector2.x + (float)((s_FIX_SEA.X + 180) * 10)) % 1800f;
				Vector2 vWorld2 = new Vector2(x, vector2.y + (float)(s_FIX_SEA.Y * 10));
				S_FIX_SEA s_FIX_SEA4;
				if (MgrGVPlayer.EVENT_LIST.IsActive())
				{
					s_FIX_SEA4 = MgrGVFix.GetArraySea().FindFromEventWorldMap(vWorld2);
				}
				else
				{
					s_FIX_SEA4 = MgrGVFix.GetArraySea().FindFromWorldMap(vWorld2);
				}
				if (s_FIX_SEA4 == null)
				{
					return false;
				}
				if (!MgrGVPlayer.CHART.IsEnableSeamap(s_FIX_SEA4.ID))
				{
					return false;
				}
				int identify = MgrGVPlayer.CHART.SEA_MAP[Util.IDtoIDX(s_FIX_SEA4.ID)];
				return this.IsGround(vMap2, vWorld2, s_FIX_SEA4, identify, true);
			}
			return false;
		}
	}

	/// <summary>
	/// Rebuilds the shown sea, its frame, the neighbouring unlocked seas, and the vertical bands
	/// where the world wraps. All sprites from a previous call are destroyed first.
	/// </summary>
	protected void MakeChart()
	{
		MgrWnd.FindDestroy(this.ID_SPR_CENTER);
		MgrWnd.FindDestroy(this.ID_SPR_CENTER_COVER);
		foreach (int current in this.ID_SPR_OUTSIDE_LIST)
		{
			MgrWnd.FindDestroy(current);
		}
		this.ID_SPR_OUTSIDE_LIST.Clear();
		foreach (int current2 in this.ID_SPR_BORDER)
		{
			MgrWnd.FindDestroy(current2);
		}
		this.ID_SPR_BORDER.Clear();
		this.m_arBorderLeftY = new List<int>();
		this.m_arBorderLeftYMax = new List<int>();
		this.m_arBorderRightY = new List<int>();
		this.m_arBorderRightYMax = new List<int>();
		this.m_arBorderY = new List<int>();
		this.m_arBorderYMax = new List<int>();
		GVCPChart @param = base.GetParam<GVCPChart>();
		S_FIX_SEA s_FIX_SEA = MgrGVFix.FindDataSea(@param.SEAMAP_ID);
		if (s_FIX_SEA == null)
		{
			return;
		}
		// The current sea grown by one map unit on each side, so seas that only share an edge
		// still count as neighbours.
		Rect other = new Rect((float)(s_FIX_SEA.X - 1), (float)(s_FIX_SEA.Y - 1), (float)(s_FIX_SEA.WIDTH + 2), (float)(s_FIX_SEA.HEIGHT + 2));
		Vector2 vector = this.Map2Coord(s_FIX_SEA.X, s_FIX_SEA.Y);
		Vector2 vector2 = this.Map2Size(s_FIX_SEA.WIDTH, s_FIX_SEA.HEIGHT);
		InfoWndSprite initInfo = new IWChartSpr(this.ID_SPR_CENTER, @param.SEAMAP_ID, @param.IDENTIFY, (int)vector.x, (int)vector.y, (int)vector2.x, (int)vector2.y, this);
		WndBase wndBase = MgrWnd.CreateSpr(initInfo);
		InfoWnd initInfo2 = new InfoWnd(this.ID_SPR_CENTER_COVER, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD, 0, 0, (int)vector2.x, (int)vector2.y, wndBase, null, null);
		MgrWnd.CreateWindow<WndBase>(initInfo2);
		this.SetBorderParam(s_FIX_SEA);
		S_INFO_TUTORIAL s_INFO_TUTORIAL = MgrGVPlayer.QUEST_LIST.FindTutorialInfo();
		// Tutorial quest 23 on sea 25 shows a bobbing hint icon near the right edge. The fixed
		// window ID 47 is destroyed first so rebuilds do not stack copies.
		if (s_INFO_TUTORIAL != null && s_INFO_TUTORIAL.QUEST_ID == 23 && @param.SEAMAP_ID == 25)
		{
			int num = 71;
			MgrWnd.FindDestroy(47);
			int num2 = MgrGVAtlas.WidthIcon(num);
			int num3 = -num2 * 3 / 4 + MgrGVAtlas.WidthChart(@param.SEAMAP_ID, 1) + 20;
			int num4 = -num2 / 4;
			IWIconSprC iWIconSprC = new IWIconSprC(47, num, num3, 0, wndBase);
			iWIconSprC.LAYER_TYPE = InfoWnd.E_LAYER_TYPE.OVER;
			iWIconSprC.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
			iWIconSprC.Z = 0;
			WndBase wndBase2 = MgrWnd.CreateSpr(iWIconSprC);
			wndBase2.SetScale(0.75f);
			wndBase2.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, new Vector2((float)num4, 0f), 0.75f, null, 0f);
		}
		if (@param.MODE != GVCPChart.E_MODE.TREASURE_MAP)
		{
			// Seas east of x 90 use AdjustX to shift far-side seas across the wrap so they appear
			// next to this one.
			bool isLeft = s_FIX_SEA.X < 90;
			foreach (S_FIX_SEA current3 in MgrGVFix.GetArraySea())
			{
				if (current3.ID != @param.SEAMAP_ID)
				{
					int num5 = MgrGVPlayer.CHART.SEA_MAP[Util.IDtoIDX(current3.ID)];
					if (num5 != 0)
					{
						Vector2 vector3 = new Vector2((float)current3.AdjustX(isLeft), (float)current3.Y);
						Vector2 vector4 = new Vector2((float)(current3.AdjustX(isLeft) + current3.WIDTH), (float)current3.Y);
						Vector2 vector5 = new Vector2((float)current3.AdjustX(isLeft), (float)(current3.Y + current3.HEIGHT));
						Vector2 vector6 = new Vector2((float)(current3.AdjustX(isLeft) + current3.WIDTH), (float)(current3.Y + current3.HEIGHT));
						Rect other2 = new Rect(vector3.x, vector3.y, (float)current3.WIDTH, (float)current3.HEIGHT);
						// Two rectangles are treated as overlapping when a corner of either lies
						// inside the other.
						if (other.Contains(vector3) || other.Contains(vector4) || other.Contains(vector5) || other.Contains(vector6) || other2.Contains(new Vector2(other.x, other.y)) || other2.Contains(new Vector2(other.x + other.width, other.y)) || other2.Contains(new Vector2(other.x + other.width, other.y + other.height)) || other2.Contains(new Vector2(other.x, other.y + other.height)))
						{
							Vector2 vector7 = this.Map2Coord(current3.AdjustX(isLeft), current3.Y);
							Vector2 vector8 = this.Map2Size(current3.WIDTH, current3.HEIGHT);
							int newWindowID = MgrWnd.GetNewWindowID();
							this.ID_SPR_OUTSIDE_LIST.Add(newWindowID);
							InfoWndSprite initInfo3 = new IWChartSpr(newWindowID, current3.ID, num5, (int)vector7.x, (int)vector7.y, (int)vector8.x, (int)vector8.y, this);
							WndBase wndBase3 = MgrWnd.CreateSpr(initInfo3);
							wndBase3.SetParam(current3.ID);
							int newWindowID2 = MgrWnd.GetNewWindowID();
							this.ID_SPR_OUTSIDE_LIST.Add(newWindowID2);
							InfoWnd initInfo4 = new InfoWnd(newWindowID2, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD, 0, 0, (int)vector8.x, (int)vector8.y, wndBase3, null, null);
							MgrWnd.CreateWindow<WndBase>(initInfo4);
							wndBase3.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, 0.7f, 2f, null, 0f);
							this.SetBorderParam(current3);
						}
					}
				}
			}
		}
		// Each pair of right-edge and left-edge ranges that overlap gives one band. Example:
		// 10..40 and 30..60 → band 30..40.
		for (int i = 0; i < this.m_arBorderRightY.Count; i++)
		{
			for (int j = 0; j < this.m_arBorderLeftY.Count; j++)
			{
				int num6 = Mathf.Max(this.m_arBorderRightY[i], this.m_arBorderLeftY[j]);
				int num7 = Mathf.Min(this.m_arBorderRightYMax[i], this.m_arBorderLeftYMax[j]);
				if (num7 > num6)
				{
					this.m_arBorderY.Add(num6);
					this.m_arBorderYMax.Add(num7);
				}
			}
		}
		for (int k = 0; k < this.m_arBorderY.Count; k++)
		{
			int num8 = 40;
			// The band is drawn at world x 0 or 180, whichever edge this sea is near, and is 40 px
			// wide centred on that line.
			int nX = (s_FIX_SEA.X != 0) ? 180 : 0;
			Vector2 vector9 = this.Map2Coord(nX, this.m_arBorderY[k]);
			Vector2 vector10 = this.Map2Size(num8, this.m_arBorderYMax[k] - this.m_arBorderY[k]);
			int newWindowID3 = MgrWnd.GetNewWindowID();
			this.ID_SPR_BORDER.Add(newWindowID3);
			MgrWnd.CreateSpr(new InfoWnd(newWindowID3, MgrWnd.Inst.ATLAS, "FLOWCHART_VERTICALLY", (int)(vector9.x - (float)(num8 / 2)), (int)vector9.y, num8, (int)vector10.y, this, null, null)
			{
				CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE
			});
		}
	}

	private void SetBorderParam(S_FIX_SEA rFixSea)
	{
		if (rFixSea.X == 0)
		{
			this.m_arBorderRightY.Add(rFixSea.Y);
			this.m_arBorderRightYMax.Add(rFixSea.Y + rFixSea.HEIGHT);
		}
		else if (rFixSea.X + rFixSea.WIDTH == 180)
		{
			this.m_arBorderLeftY.Add(rFixSea.Y);
			this.m_arBorderLeftYMax.Add(rFixSea.Y + rFixSea.HEIGHT);
		}
	}

	/// <summary>
	/// Recreates the point buttons and labels for the shown sea. num counts battle buttons created
	/// so far and is passed as nBtlIdx.
	/// </summary>
	protected void MakePoint()
	{
		GVCPChart @param = base.GetParam<GVCPChart>();
		foreach (int current in this.ID_BTN_POINT_LIST)
		{
			this.ReleaseCommand(current);
			MgrWnd.FindDestroy(current);
		}
		this.ID_BTN_POINT_LIST.Clear();
		foreach (int current2 in this.ID_LBL_POINT_LIST)
		{
			this.ReleaseCommand(current2);
			MgrWnd.FindDestroy(current2);
		}
		this.ID_LBL_POINT_LIST.Clear();
		WndBase wndBase = MgrWnd.Find(this.ID_BTN_LAYER);
		if (wndBase == null)
		{
			return;
		}
		int num = 0;
		List<S_FIX_POINT> list = new List<S_FIX_POINT>();
		MgrGVFix.GetArrayPoint().GetArrayBySeaMapID(ref list, @param.SEAMAP_ID);
		foreach (S_FIX_POINT current3 in list)
		{
			if (this.IsNeedDraw(current3))
			{
				bool bTreasureAndPirates = false;
				bool flag = false;
				int iconID = this.GetIconID(current3, num, ref bTreasureAndPirates);
				Vector2 vector = this.Local2Coord(current3.X, current3.Y);
				int num2 = MgrGVAtlas.WidthBtn(iconID);
				int num3 = MgrGVAtlas.HeightBtn(iconID);
				int num4 = (int)vector.x - num2 / 2 + this.BAND_WIDTH;
				int num5 = (int)vector.y - num3 / 2 + this.BAND_HEIGHT;
				int newWindowID = MgrWnd.GetNewWindowID();
				this.ID_BTN_POINT_LIST.Add(newWindowID);
				WndBase wndBase2 = null;
				if (iconID != 0)
				{
					// A treasure point that also has pirates gets a pulsing treasure icon under an
					// enemy button. That treasure icon's ID is not tracked, so only the button is
					// cleared on the next call.
					if (bTreasureAndPirates)
					{
						int num6 = MgrGVAtlas.WidthIcon(352);
						// WidthIcon is used for both sides, so these markers are centred as
						// squares.
						int num7 = MgrGVAtlas.WidthIcon(352);
						int num8 = (int)vector.x - num6 / 2 + this.BAND_WIDTH;
						int num9 = (int)vector.y - num7 / 2 + this.BAND_HEIGHT;
						int newWindowID2 = MgrWnd.GetNewWindowID();
						InfoWnd initInfo = new IWIconBtn(newWindowID2, 352, num8, num9, wndBase);
						WndBase wndBase3 = MgrWnd.CreateBtn(initInfo);
						wndBase3.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, 0f, 2f, null, 0f);
						IWBtnBtn initInfo2 = new IWBtnBtn(newWindowID, iconID, num4, num5, wndBase);
						initInfo2.ATTR |= 256;
						wndBase2 = MgrWnd.CreateBtn(initInfo2);
						flag = true;
					}
					else if (iconID == 352)
					{
						int num10 = MgrGVAtlas.WidthIcon(352);
						int num11 = MgrGVAtlas.WidthIcon(352);
						int num12 = (int)vector.x - num10 / 2 + this.BAND_WIDTH;
						int num13 = (int)vector.y - num11 / 2 + this.BAND_HEIGHT;
						InfoWnd initInfo3 = new IWIconBtn(newWindowID, 352, num12, num13, wndBase);
						wndBase2 = MgrWnd.CreateBtn(initInfo3);
						wndBase2.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, 0f, 2f, null, 0f);
					}
					else
					{
						IWBtnBtn initInfo4 = new IWBtnBtn(newWindowID, iconID, num4, num5, wndBase);
						initInfo4.ATTR |= 256;
						wndBase2 = MgrWnd.CreateBtn(initInfo4);
						flag = true;
					}
				}
				else
				{
					// Undiscovered points are shown as a pulsing icon only below level 20 or above
					// VIP level 2. Otherwise no button is made, but the ID is still reserved and a
					// command is still registered.
					bool flag2 = MgrGVPlayer.STATUS.LEVEL < 20;
					if (MgrGVPlayer.STATUS.VIP_LEVEL > 2)
					{
						flag2 = true;
					}
					if (flag2)
					{
						int num14 = MgrGVAtlas.WidthIcon(6);
						int num15 = MgrGVAtlas.WidthIcon(6);
						int num16 = (int)vector.x - num14 / 2 + this.BAND_WIDTH;
						int num17 = (int)vector.y - num15 / 2 + this.BAND_HEIGHT;
						InfoWnd initInfo5 = new IWIconBtn(newWindowID, 6, num16, num17, wndBase);
						wndBase2 = MgrWnd.CreateBtn(initInfo5);
						wndBase2.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, 0f, 2f, null, 0f);
					}
				}
				if (wndBase2 != null)
				{
					if (!this.IsEnableCommand(current3, flag))
					{
						wndBase2.SetColTransparent(false);
					}
					int deptTargetID = MgrGVPlayer.QUEST_LIST.GetDeptTargetID(current3.POINT_BASE_ID);
					// Only kind 5 points with no quest target and at least one unused battle entry
					// carry battle data. When several entries match the point, the last match
					// wins.
					if (current3.KIND == 5 && deptTargetID == 0 && @param.BATTLE_POINT_ID.Length > num && iconID != 352)
					{
						int battlePointID = 0;
						int battleDeckID = 0;
						for (int i = 0; i < @param.BATTLE_POINT_ID.Length; i++)
						{
							if (current3.ID == @param.BATTLE_POINT_ID[i])
							{
								battlePointID = @param.BATTLE_POINT_ID[i];
								battleDeckID = @param.BATTLE_DECK_ID[i];
							}
						}
						S_INFO_POS s_INFO_POS;
						if (MgrGVPlayer.EVENT_LIST.IsMatchEvent())
						{
							s_INFO_POS = new S_INFO_POS(current3, this, battlePointID, battleDeckID);
						}
						else
						{
							s_INFO_POS = new S_INFO_POS(current3, this, battlePointID, battleDeckID);
						}
						wndBase2.SetParam(s_INFO_POS);
						num++;
					}
					else
					{
						S_INFO_POS rPosParam = new S_INFO_POS(current3, this, 0, 0);
						wndBase2.SetParam(rPosParam);
					}
				}
				if (@param.MODE == GVCPChart.E_MODE.DEPT && this.IsNeedName(current3))
				{
					int newWindowID3 = MgrWnd.GetNewWindowID();
					this.ID_LBL_POINT_LIST.Add(newWindowID3);
					byte label_POS = current3.LABEL_POS;
					// The label sits below the icon, or 10 px above its top when LABEL_POS is 1.
					int num18 = num5 + num3;
					if (label_POS == 1)
					{
						num18 = num5 - 10;
					}
					Color destStringColor = this.GetDestStringColor(current3.ID, DefsCol.SYS, true);
					int num19 = MgrSystem.FS_W12;
					string text = current3.GetBaseName();
					int x = (int)MgrWnd.CalcTextSize(text, num19).x;
					int num20 = 0;
					// Shifts the centred label so it stays within the window width, bands
					// included. Example: window 480, label centre 470, width 60 → shift -20.
					if (num4 + num2 / 2 + x / 2 > this.m_nChartWidth + this.BAND_WIDTH * 2)
					{
						num20 = this.m_nChartWidth + this.BAND_WIDTH * 2 - (num4 + num2 / 2 + x / 2);
					}
					else if (num4 + num2 / 2 - x / 2 < 0)
					{
						num20 = -(num4 + num2 / 2 - x / 2);
					}
					InfoWndLbl initInfo6 = new InfoWndLbl(newWindowID3, text, destStringColor, num4 + num2 / 2 + num20, num18, num19, wndBase, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL)
					{
						PARAM = new GVWPDecoLbl(destStringColor, DefsCol.UI)
					};
					GVWndDecoLbl.CreateFunc(initInfo6);
				}
				this.RegCommand(newWindowID, new WndBase.CmdTable(this.FUNC_BTN_POINT));
			}
		}
	}

	protected void MakeTreasurePoint()
	{
		GVCPChart @param = base.GetParam<GVCPChart>();
		WndBase wndBase = MgrWnd.Find(this.ID_BTN_LAYER);
		if (wndBase == null)
		{
			return;
		}
		int grade = @param.TREASURE_MAP_DETAIL.GRADE;
		int treasurePointID = @param.TREASURE_MAP_DETAIL.TREASURE_POINT_ID;
		int status = @param.TREASURE_MAP_DETAIL.STATUS;
		bool flag = false;
		// Status INVALID shows the marker only for grade 2 or lower. Investigating and salvaging
		// always show it.
		switch ((E_SEA_SEARCH_TREASURE_MAP_STATUS)status)
		{
		case E_SEA_SEARCH_TREASURE_MAP_STATUS.INVALID:
			if (grade <= 2)
			{
				flag = true;
			}
			break;
		case E_SEA_SEARCH_TREASURE_MAP_STATUS.INVESTIGATING:
		case E_SEA_SEARCH_TREASURE_MAP_STATUS.SALVAGING:
			flag = true;
			break;
		}
		if (flag)
		{
			UnityEngine.Debug.Log("nPointID:" + treasurePointID);
			S_FIX_POINT s_FIX_POINT = MgrGVFix.FindDataPoint(treasurePointID);
			if (s_FIX_POINT == null)
			{
				return;
			}
			Vector2 vector = this.Local2Coord(s_FIX_POINT.X, s_FIX_POINT.Y);
			int newWindowID = MgrWnd.GetNewWindowID();
			int num = MgrGVAtlas.WidthIcon(352);
			int num2 = MgrGVAtlas.WidthIcon(352);
			int num3 = (int)vector.x - num / 2 + this.BAND_WIDTH;
			int num4 = (int)vector.y - num2 / 2 + this.BAND_HEIGHT;
			InfoWnd initInfo = new IWIconBtn(newWindowID, 352, num3, num4, wndBase);
			WndBase wndBase2 = null;
			wndBase2 = MgrWnd.CreateBtn(initInfo);
			if (wndBase2 != null)
			{
				wndBase2.SetColTransparent(false);
				S_INFO_POS rPosParam = new S_INFO_POS(s_FIX_POINT, this, 0, 0);
				wndBase2.SetParam(rPosParam);
			}
		}
	}

	/// <summary>
	/// The ship is parented to the chart sprite, so no band offset is added here. SetMoveIcon
	/// parents to the layer button and does add it.
	/// </summary>
	protected void MakeShip()
	{
		GVCPChart @param = base.GetParam<GVCPChart>();
		GVCPChart.E_MODE eMode = @param.MODE;
		if (eMode == GVCPChart.E_MODE.SEA_WORLDMAP)
		{
			return;
		}
		MgrWnd.FindDestroy(this.ID_SPR_SHIP);
		WndBase wndBase = MgrWnd.Find(this.ID_SPR_CENTER);
		if (wndBase == null || this.m_rDefault == null)
		{
			return;
		}
		Vector2 vector = Vector2.zero;
		if (this.m_arMove.Count == 1)
		{
			vector = this.Local2Coord(this.m_rDefault.X, this.m_rDefault.Y);
		}
		else
		{
			S_INFO_POS s_INFO_POS = this.m_arMove[this.m_arMove.Count - 1];
			for (int i = this.m_arMove.Count - 1; i >= 0; i--)
			{
				// The ship is placed on the most recent node that entered this sea. If there is
				// none, it is placed on the last node.
				if (this.m_arMove[i].SEAMAP_ID == @param.SEAMAP_ID && this.m_arMove[i].CHANGE_MAP)
				{
					s_INFO_POS = this.m_arMove[i];
					break;
				}
			}
			vector = new Vector2(s_INFO_POS.COORD.x, s_INFO_POS.COORD.y);
		}
		int num = (int)MgrGVPlayer.SEA_SEARCH.GetMyIcon();
		int num2 = MgrGVAtlas.WidthIcon(num);
		int num3 = MgrGVAtlas.HeightIcon(num);
		InfoWndSprite initInfo = new IWIconSpr(this.ID_SPR_SHIP, num, (int)vector.x - num2 / 2, (int)vector.y - num3 / 2, wndBase);
		MgrWnd.CreateSpr(initInfo);
	}

	/// <summary>
	/// With bRebuild, all lines are destroyed and redrawn at once, without animation. Then
	/// DRAW_LINE makes CoDrawLine animate any segments still undrawn. Only segments whose ends both
	/// lie in the shown sea are drawn.
	/// </summary>
	protected void MakeLine(bool bRebuild = false)
	{
		if (bRebuild)
		{
			foreach (int current in this.ID_LINE_LIST)
			{
				MgrWnd.FindDestroy(current);
			}
			this.ID_LINE_LIST.Clear();
			foreach (S_INFO_POS current2 in this.m_arMove)
			{
				current2.DRAW = false;
			}
			GVCPChart @param = base.GetParam<GVCPChart>();
			WndBase wndBase = MgrWnd.Find(this.ID_SPR_CENTER);
			if (wndBase == null || this.m_rDefault == null)
			{
				return;
			}
			for (int i = 0; i < this.m_arMove.Count - 1; i++)
			{
				S_INFO_POS s_INFO_POS = this.m_arMove[i];
				S_INFO_POS s_INFO_POS2 = this.m_arMove[i + 1];
				if (!s_INFO_POS.DRAW)
				{
					if (@param.SEAMAP_ID == s_INFO_POS.SEAMAP_ID && @param.SEAMAP_ID == s_INFO_POS2.SEAMAP_ID)
					{
						if (s_INFO_POS.SEAMAP_ID == s_INFO_POS2.SEAMAP_ID)
						{
							int newWindowID = MgrWnd.GetNewWindowID();
							WndLine.CreateLine(newWindowID, s_INFO_POS.COORD, s_INFO_POS2.COORD, Color.white, 24, wndBase);
							this.ID_LINE_LIST.Add(newWindowID);
							s_INFO_POS.DRAW = true;
						}
					}
				}
			}
		}
		this.ChangeState(GVChildChart.E_STATE.DRAW_LINE);
	}

	protected void MakeLayerButton()
	{
		MgrWnd.FindDestroy(this.ID_BTN_LAYER);
		InfoWnd initInfo = new InfoWndC(this.ID_BTN_LAYER, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD, 0, 0, this.m_infoInit.WIDTH, this.m_infoInit.HEIGHT, this, null, null)
		{
			CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE
		};
		WndBase wndBase = MgrWnd.CreateBtn(initInfo);
		if (!this.IsEnableCommand())
		{
			wndBase.SetColTransparent(false);
		}
		this.RegCommand(this.ID_BTN_LAYER, new WndBase.CmdTable(this.FUNC_BTN_LAYER));
	}

	/// <summary>
	/// Applies the pending sea. IDENTIFY picks which chart variant the player holds for it.
	/// Invalidation redraws the chart, and the line rebuild follows on the next Update.
	/// </summary>
	protected bool ChangeMap()
	{
		GVCPChart @param = base.GetParam<GVCPChart>();
		@param.SEAMAP_ID = this.m_nNextSeaMapID;
		@param.IDENTIFY = MgrGVPlayer.CHART.SEA_MAP[Util.IDtoIDX(@param.SEAMAP_ID)];
		this.m_nNextSeaMapID = 0;
		this.m_bInvalidate = true;
		this.m_bRebuildLine = true;
		return true;
	}

	protected bool ChangeWndPlaceInfo()
	{
		GVWndPortInfo gVWndPortInfo = MgrWnd.Find(6) as GVWndPortInfo;
		if (gVWndPortInfo == null)
		{
			return false;
		}
		// Only posts UPDATED (23) when the port info window (ID 6) is open.
		this.PostCommand(this.ID, 23, null);
		return true;
	}

	/// <summary>
	/// The target button shows its second sprite and is disabled. All other buttons are restored.
	/// </summary>
	protected void SetPointHighLight(int nPointID)
	{
		foreach (int current in this.ID_BTN_POINT_LIST)
		{
			WndBtn wndBtn = MgrWnd.Find(current) as WndBtn;
			if (!(wndBtn == null))
			{
				S_INFO_POS s_INFO_POS = wndBtn.PARAM as S_INFO_POS;
				if (s_INFO_POS != null)
				{
					if (s_INFO_POS.POINT_ID == nPointID)
					{
						wndBtn.ChangeSprite(wndBtn.INIT_INFO.ATLAS2, wndBtn.INIT_INFO.SPRITE2);
						wndBtn.SetEnable(false, false);
					}
					else
					{
						wndBtn.ChangeSprite(wndBtn.INIT_INFO.ATLAS, wndBtn.INIT_INFO.SPRITE);
						wndBtn.SetEnable(true, false);
					}
				}
			}
		}
	}

	/// <summary>
	/// Adds a path from the route end to a clicked sea position. Clicks on finished routes, on land,
	/// in unknown seas or where no step leads from the route end are rejected. With bChangeMap the
	/// last step is replaced by the entry node of the next sea, and nLastSeaMapID receives the sea
	/// of the last node appended.
	/// </summary>
	protected bool AddRoute(Vector2 vMap, Vector2 vWorld, bool bChangeMap, ref int nLastSeaMapID, int nTargetIdentify = 0)
	{
		GVCPChart @param = base.GetParam<GVCPChart>();
		S_FIX_SEA s_FIX_SEA = null;
		if (MgrGVPlayer.EVENT_LIST.IsActive())
		{
			s_FIX_SEA = MgrGVFix.GetArraySea().FindFromEventWorldMap(vWorld);
		}
		else
		{
			s_FIX_SEA = MgrGVFix.GetArraySea().FindFromWorldMap(vWorld);
		}
		if (s_FIX_SEA == null)
		{
			return false;
		}
		S_FIX_SEA s_FIX_SEA2 = MgrGVFix.FindDataSea(@param.SEAMAP_ID);
		if (s_FIX_SEA2 == null)
		{
			return false;
		}
		if (this.m_bFinished)
		{
			return false;
		}
		if (this.IsGround(vMap, vWorld, s_FIX_SEA, nTargetIdentify, true))
		{
			return false;
		}
		if (this.m_arMove.Count == 0)
		{
			this.m_arMove.Add(this.m_rDefault);
		}
		S_INFO_POS from = this.m_arMove[this.m_arMove.Count - 1];
		List<S_INFO_POS> list = new List<S_INFO_POS>();
		// count is always 0 here, so a rejection below empties the whole candidate list.
		int count = list.Count;
		if (!this.CalcRoute(ref list, from, vMap, bChangeMap, true) || list.Count == 0)
		{
			UnityEngine.Debug.Log("no route available");
			return false;
		}
		int count2 = list.Count;
		if (bChangeMap)
		{
			S_INFO_POS s_INFO_POS = list[list.Count - 1];
			// Samples 0%, 25%, 50% and 75% of the way from the path end to the click. Any sample
			// on land rejects the crossing, so the path cannot cut across a coast to reach the
			// band.
			for (int i = 0; i < 4; i++)
			{
				Vector2 v = Vector2.Lerp(s_INFO_POS.COORD, vMap, (float)i * 0.25f);
				v.x = Mathf.Clamp(v.x, 2f, (float)(this.m_nChartWidth - 2));
				v.y = Mathf.Clamp(v.y, 2f, (float)(this.m_nChartHeight - 2));
				bool isLeft = v.x + (float)(s_FIX_SEA2.X * 10) < 900f;
				Vector2 vector = new Vector2(v.x + (float)(s_FIX_SEA2.AdjustX(isLeft) * 10), v.y + (float)(s_FIX_SEA2.Y * 10));
				if (this.IsGround(v, vector, s_FIX_SEA2, 0, false))
				{
					int n = count2 - count;
					list.RemoveRange(count, n);
					return false;
				}
			}
		}
		if (bChangeMap)
		{
			S_INFO_POS s_INFO_POS2 = list[list.Count - 1];
			Vector2 vLocal = this.Coord2Local(vMap);
			bool flag = vLocal.x + (float)(s_FIX_SEA.X * 10) < 900f;
			// Wraps the clicked local x by half the world (+180 map units, mod 1800) to find the
			// sea beyond the band, as in IsOnMouseGround.
			float x = (vLocal.x + (float)((s_FIX_SEA.X + 180) * 10)) % 1800f;
			Vector2 vWorld2 = new Vector2(x, vLocal.y + (float)(s_FIX_SEA.Y * 10));
			S_FIX_SEA s_FIX_SEA3 = null;
			if (MgrGVPlayer.EVENT_LIST.IsActive())
			{
				s_FIX_SEA3 = MgrGVFix.GetArraySea().FindFromEventWorldMap(vWorld2);
			}
			else
			{
				s_FIX_SEA3 = MgrGVFix.GetArraySea().FindFromWorldMap(vWorld2);
			}
			if (s_FIX_SEA3 == null)
			{
				return false;
			}
			s_INFO_POS2.ChangeSeaMap(s_FIX_SEA2, s_FIX_SEA3, this);
			int num = this.m_nChartWidth;
			int num2 = this.m_nChartHeight;
			float num3 = (float)(s_FIX_SEA2.X * 10);
			float num4 = (float)(s_FIX_SEA2.Y * 10);
			float num5 = (float)(s_FIX_SEA3.X * 10);
			float num6 = (float)(s_FIX_SEA3.Y * 10);
			num = GVChildChart.CalcWidth(s_FIX_SEA3.ID, @param.MAX_WIDTH, @param.MAX_HEIGHT);
			num2 = GVChildChart.CalcHeight(s_FIX_SEA3.ID, @param.MAX_WIDTH, @param.MAX_HEIGHT);
			num -= this.BAND_WIDTH * 2;
			num2 -= this.BAND_HEIGHT * 2;
			// Rebases the click into the next sea's local frame along the shorter way across the
			// wrap, then into that sea's chart pixels. The point is kept 2 px inside its edges.
			// For example, a next sea 50 map units to the east moves local x by -500.
			vLocal.x -= num5 - num3;
			vLocal.y -= num6 - num4;
			if (num5 - num3 > 900f)
			{
				vLocal.x += 1800f;
			}
			else if (num5 - num3 < -900f)
			{
				vLocal.x -= 1800f;
			}
			float num7 = (float)num / (float)s_FIX_SEA3.WIDTH;
			float num8 = (float)num2 / (float)s_FIX_SEA3.HEIGHT;
			Vector2 vTarget = new Vector2(vLocal.x / 10f * num7, vLocal.y / 10f * num8);
			vTarget.x = Mathf.Clamp(vTarget.x, 2f, (float)(num - 2));
			vTarget.y = Mathf.Clamp(vTarget.y, 2f, (float)(num2 - 2));
			int num9 = (int)(vTarget.x * 10f / num7);
			int num10 = (int)(vTarget.y * 10f / num8);
			S_INFO_POS s_INFO_POS3 = new S_INFO_POS(0, s_FIX_SEA3.ID, vTarget, num9, num10, this);
			s_INFO_POS3.CHANGE_MAP = true;
			list[list.Count - 1] = s_INFO_POS3;
		}
		else
		{
			float num11 = this.m_fXSpan / 2f;
			Vector2 coord = list[list.Count - 1].COORD;
			// The click becomes its own final node only if it lies more than a sixth of a map
			// unit's width from the last path node. Example: span 6 → threshold 1 px.
			if (Vector2.Distance(coord, vMap) > num11 / 3f)
			{
				S_INFO_POS item = new S_INFO_POS(0, @param.SEAMAP_ID, vMap, this);
				list.Add(item);
			}
		}
		foreach (S_INFO_POS current in list)
		{
			// The route grows to at most MAX_LENGTH+1 nodes, start included, and never past 1001.
			// Steps beyond that are dropped silently, yet the call still reports success.
			if (this.m_arMove.Count > @param.MAX_LENGTH)
			{
				break;
			}
			if (this.m_arMove.Count > 1000)
			{
				break;
			}
			this.m_arMove.Add(current);
			nLastSeaMapID = current.SEAMAP_ID;
		}
		return true;
	}

	/// <summary>
	/// Routes to a point and ends the route there. The last path node is swapped for the point
	/// itself, so the route ends exactly on it. If the length cap cuts the list before that node,
	/// the route is still marked finished without reaching the point.
	/// </summary>
	protected bool AddRouteToPoint(S_INFO_POS rPointPos)
	{
		GVCPChart @param = base.GetParam<GVCPChart>();
		if (this.m_bFinished)
		{
			return false;
		}
		if (this.m_arMove.Count == 0)
		{
			this.m_arMove.Add(this.m_rDefault);
		}
		S_FIX_SEA s_FIX_SEA = MgrGVFix.FindDataSea(@param.SEAMAP_ID);
		if (s_FIX_SEA == null)
		{
			return false;
		}
		Vector2 coord = rPointPos.COORD;
		S_INFO_POS from = this.m_arMove[this.m_arMove.Count - 1];
		List<S_INFO_POS> list = new List<S_INFO_POS>();
		if (!this.CalcRoute(ref list, from, coord, false, false))
		{
			return false;
		}
		if (list.Count == 0)
		{
			list.Add(rPointPos);
		}
		else
		{
			list[list.Count - 1] = rPointPos;
		}
		foreach (S_INFO_POS current in list)
		{
			if (this.m_arMove.Count > @param.MAX_LENGTH)
			{
				break;
			}
			if (this.m_arMove.Count > 1000)
			{
				break;
			}
			this.m_arMove.Add(current);
			if (rPointPos == current)
			{
				this.SetPointHighLight(current.POINT_ID);
			}
		}
		this.m_bFinished = true;
		return true;
	}

	/// <summary>
	/// Runs A* on the 0.3-scale grid for the shown sea, building the grid on first use per sea and
	/// identity. Both ends are clamped to at least 0.6 cells and at most size*0.3-1. Results are
	/// scaled back by /0.3 and appended to arRoute in the current sea.
	/// </summary>
	protected bool CalcRoute(ref List<S_INFO_POS> arRoute, S_INFO_POS rFrom, Vector2 vTarget, bool bChangeMap, bool bRequirePoint = true)
	{
		// Step stride in grid nodes: about num+1 nodes are consumed per route node. Example: span
		// 10 → 5*0.3 = 1.5 → 2 nodes per step. Span 4 → 0.6 → 1 node per step.
		float num = this.m_fXSpan / 2f;
		GVCPChart @param = base.GetParam<GVCPChart>();
		int nSeaMapID = @param.SEAMAP_ID;
		Vector2 v = rFrom.COORD;
		int nIdentify = @param.IDENTIFY;
		string key = nSeaMapID.ToString() + "_" + nIdentify.ToString();
		if (!this.m_htPathFinding.ContainsKey(key))
		{
			this.InitPathFindingMap(nSeaMapID);
		}
		ChartPathFinding<ChartNode> chartPathFinding = this.m_htPathFinding[key];
		v *= 0.3f;
		v.x = Mathf.Clamp(v.x, 0.6f, (float)this.m_nChartWidth * 0.3f - (float)Mathf.CeilToInt(0.6f));
		v.y = Mathf.Clamp(v.y, 0.6f, (float)this.m_nChartHeight * 0.3f - (float)Mathf.CeilToInt(0.6f));
		vTarget *= 0.3f;
		num *= 0.3f;
		vTarget.x = Mathf.Clamp(vTarget.x, 0.6f, (float)this.m_nChartWidth * 0.3f - (float)Mathf.CeilToInt(0.6f));
		vTarget.y = Mathf.Clamp(vTarget.y, 0.6f, (float)this.m_nChartHeight * 0.3f - (float)Mathf.CeilToInt(0.6f));
		LinkedList<ChartNode> linkedList = null;
		try
		{
			linkedList = chartPathFinding.Search(v, vTarget, false);
		}
		catch (Exception ex)
		{
			UnityEngine.Debug.Log(ex);
		}
		if (linkedList == null)
		{
			UnityEngine.Debug.Log(v.x + ":" + v.y);
			UnityEngine.Debug.Log(string.Concat(new object[]
			{
				"astar fail to find route for point: x->",
				vTarget.x,
				" y->",
				vTarget.y
			}));
			return false;
		}
		// The first node is the start cell and is not added.
		linkedList.RemoveFirst();
		int num2 = 0;
		while (linkedList.Count > 0)
		{
			// v holds the previous step's position converted back to chart pixels while vTarget
			// stays in grid units, so this comparison matches only by coincidence. The loop
			// normally ends when the node list runs out.
			if (!bChangeMap && v == vTarget)
			{
				if (bRequirePoint && arRoute.Count > 0)
				{
					break;
				}
				if (!bRequirePoint)
				{
					break;
				}
			}
			Vector2 vector = default(Vector2);
			int num3 = 0;
			while ((float)num3 <= num)
			{
				ChartNode value = linkedList.First.Value;
				vector = new Vector2((float)value.X, (float)value.Y);
				num3++;
				linkedList.RemoveFirst();
				if (linkedList.Count == 0)
				{
					break;
				}
			}
			v = vector;
			v /= 0.3f;
			S_INFO_POS item = new S_INFO_POS(0, @param.SEAMAP_ID, v, this);
			arRoute.Add(item);
			// Caps the route at about 1000 steps per search.
			if (num2 > 1000)
			{
				break;
			}
			num2++;
		}
		return true;
	}

	/// <summary>
	/// Picks the button icon for a point. Returning 0 means undiscovered, with no regular button.
	/// 352 is the treasure marker. bTreasureAndPirates is set when a point has both an active
	/// treasure (status 1 or 2) and an enemy.
	/// </summary>
	protected int GetIconID(S_FIX_POINT rFixPoint, int nBtlIdx, ref bool bTreasureAndPirates)
	{
		switch (rFixPoint.KIND)
		{
		case 1:
		{
			if (MgrGVPlayer.EVENT_LIST.IsActive())
			{
				return 101;
			}
			int deptTargetID = MgrGVPlayer.QUEST_LIST.GetDeptTargetID(rFixPoint.POINT_BASE_ID);
			if (deptTargetID != 0)
			{
				return this.GetPirateIcon(rFixPoint, nBtlIdx);
			}
			if (!MgrGVPlayer.POINT.IsDiscover((ushort)rFixPoint.ID))
			{
				return 0;
			}
			return 101;
		}
		case 2:
		{
			if (MgrGVPlayer.EVENT_LIST.IsActive())
			{
				return 97;
			}
			int deptTargetID2 = MgrGVPlayer.QUEST_LIST.GetDeptTargetID(rFixPoint.POINT_BASE_ID);
			if (deptTargetID2 != 0)
			{
				return this.GetPirateIcon(rFixPoint, nBtlIdx);
			}
			if (!MgrGVPlayer.POINT.IsDiscover((ushort)rFixPoint.ID))
			{
				return 0;
			}
			return 97;
		}
		case 6:
		{
			if (MgrGVPlayer.EVENT_LIST.IsActive())
			{
				return 101;
			}
			int deptTargetID3 = MgrGVPlayer.QUEST_LIST.GetDeptTargetID(rFixPoint.POINT_BASE_ID);
			if (deptTargetID3 != 0)
			{
				return this.GetPirateIcon(rFixPoint, nBtlIdx);
			}
			if (!MgrGVPlayer.POINT.IsDiscover((ushort)rFixPoint.ID))
			{
				return 0;
			}
			return 101;
		}
		case 5:
		case 7:
		{
			if (MgrGVPlayer.EVENT_LIST.IsMatchEvent())
			{
				return this.GetMatchEventIcon(rFixPoint, nBtlIdx);
			}
			bool flag = false;
			bool flag2 = false;
			int result = 0;
			bTreasureAndPirates = false;
			foreach (S_INFO_TREASURE_MAP current in MgrGVPlayer.TREASURE_MAP_LIST.TREASURE_MAP)
			{
				if (current != null)
				{
					if (current.TREASURE_MAP_POINT_ID == rFixPoint.ID)
					{
						if (current.TREASURE_MAP_STATUS == 1 || current.TREASURE_MAP_STATUS == 2)
						{
							flag = true;
							result = 352;
							break;
						}
					}
				}
			}
			int pirateIcon = this.GetPirateIcon(rFixPoint, nBtlIdx);
			if (pirateIcon != 0)
			{
				flag2 = true;
			}
			if (flag && flag2)
			{
				bTreasureAndPirates = true;
				return pirateIcon;
			}
			if (flag)
			{
				return result;
			}
			if (flag2)
			{
				return pirateIcon;
			}
			return 0;
		}
		default:
			return 0;
		}
	}

	/// <summary>
	/// Enemy icon for a point. A quest target uses 103 (105 for deck type 2). A battle entry uses
	/// 99 (95 for type 2). Event decks of type 6 or 5 override this. An undominated chart whose
	/// subject targets this deck marks the final stage with 117 and earlier ones with 119. If no
	/// deck is found, 0 is returned.
	/// </summary>
	protected int GetPirateIcon(S_FIX_POINT rFixPoint, int nBtlIdx = 0)
	{
		int result = 0;
		GVCPChart param = base.GetParam<GVCPChart>();
		bool flag = false;
		int nTargetDeck = 0;
		int deptTargetID = MgrGVPlayer.QUEST_LIST.GetDeptTargetID(rFixPoint.POINT_BASE_ID);
		S_FIX_QUEST s_FIX_QUEST = MgrGVFix.FindDataQuest(deptTargetID);
		if (s_FIX_QUEST != null)
		{
			flag = true;
			nTargetDeck = s_FIX_QUEST.TARGET_B;
			result = 103;
		}
		else if (param.BATTLE_POINT_ID.Length > nBtlIdx)
		{
			for (int i = 0; i < param.BATTLE_POINT_ID.Length; i++)
			{
				if (rFixPoint.ID == param.BATTLE_POINT_ID[i])
				{
					nTargetDeck = param.BATTLE_DECK_ID[i];
				}
			}
			result = 99;
		}
		S_FIX_NPC_DECK s_FIX_NPC_DECK = MgrGVFix.FindDataNPCDeck(nTargetDeck);
		if (s_FIX_NPC_DECK == null)
		{
			return 0;
		}
		if (s_FIX_NPC_DECK.TYPE == 2)
		{
			result = 95;
			if (flag)
			{
				result = 105;
			}
		}
		if (MgrGVPlayer.EVENT_LIST.IsActive())
		{
			if (s_FIX_NPC_DECK.TYPE == 6)
			{
				result = 117;
			}
			else if (s_FIX_NPC_DECK.TYPE == 5)
			{
				result = 119;
			}
		}
		int identify = MgrGVFix.GetArrayChart().FindChartIDByID(rFixPoint.SEAMAP_ID, rFixPoint.IDENTIFY);
		S_FIX_CHART s_FIX_CHART = MgrGVFix.FindDataChart(identify);
		S_CHARTDATA chartData = MgrGVPlayer.CHART.GetChartData(identify);
		if (s_FIX_CHART == null || chartData == null)
		{
			return result;
		}
		if (chartData.DOMINATE_FLAG != 0)
		{
			return result;
		}
		if (s_FIX_CHART.SUBJECT_TYPE == 3 || s_FIX_CHART.SUBJECT_TYPE == 9)
		{
			int nDegree = chartData.DOMINATE_DEGREE;
			// DOMINATE_DEGREE indexes SUBJECT_TARGET directly, so the array must cover every
			// degree the chart data can report.
			int num = s_FIX_CHART.SUBJECT_TARGET[nDegree];
			if (nTargetDeck == num)
			{
				int num2 = 3;
				if (s_FIX_CHART.SUBJECT_TYPE == 9)
				{
					num2 = 5;
				}
				// The final degree is 3 for subject type 3 and 5 for subject type 9.
				if (num2 == nDegree)
				{
					result = 117;
				}
				else
				{
					result = 119;
				}
			}
		}
		if (s_FIX_CHART.SUBJECT_TYPE == 4 || s_FIX_CHART.SUBJECT_TYPE == 10)
		{
			int num3 = s_FIX_CHART.SUBJECT_TARGET[0];
			if (nTargetDeck == num3)
			{
				result = 117;
			}
		}
		return result;
	}

	protected int GetMatchEventIcon(S_FIX_POINT rFixPoint, int nBtlIdx = 0)
	{
		GVCPChart param = base.GetParam<GVCPChart>();
		int nTargetDeck = 0;
		if (param.BATTLE_POINT_ID.Length > nBtlIdx)
		{
			for (int i = 0; i < param.BATTLE_POINT_ID.Length; i++)
			{
				if (rFixPoint.ID == param.BATTLE_POINT_ID[i])
				{
					nTargetDeck = param.BATTLE_DECK_ID[i];
				}
			}
		}
		// Deck IDs above 10000 belong to players, so they get the plain enemy icon without an NPC
		// lookup.
		if (nTargetDeck > 10000)
		{
			return 95;
		}
		S_FIX_NPC_DECK s_FIX_NPC_DECK = MgrGVFix.FindDataNPCDeck(nTargetDeck);
		if (s_FIX_NPC_DECK == null)
		{
			return 95;
		}
		if (s_FIX_NPC_DECK.TYPE == 7 || s_FIX_NPC_DECK.TYPE == 6)
		{
			return 117;
		}
		return 95;
	}

	/// <summary>
	/// Points are drawn only for the chart identity in use. Ports are hidden during battle events,
	/// and the fleet's own point is hidden on the departure chart (DEPT), where MakeShip puts the
	/// fleet's icon. Kind 5 points with a quest or battle entry
	/// are shown, as are points with an investigating or salvaging treasure. Anything else is shown
	/// only if it is a port.
	/// </summary>
	protected bool IsNeedDraw(S_FIX_POINT rFixPoint)
	{
		GVCPChart param = base.GetParam<GVCPChart>();
		if (rFixPoint.IDENTIFY != param.IDENTIFY)
		{
			return false;
		}
		if (MgrGVPlayer.EVENT_LIST.IsActive())
		{
			S_INFO_EVENT currentEvent = MgrGVPlayer.EVENT_LIST.GetCurrentEvent();
			E_EVENT_TYPE type = currentEvent.TYPE;
			if (type == E_EVENT_TYPE.BTL)
			{
				if (rFixPoint.KIND == 2)
				{
					return false;
				}
			}
		}
		if (param.MODE == GVCPChart.E_MODE.DEPT && rFixPoint.ID == MgrGVPlayer.FLEET.POINT_ID)
		{
			return false;
		}
		if (rFixPoint.KIND == 5)
		{
			int deptTargetID = MgrGVPlayer.QUEST_LIST.GetDeptTargetID(rFixPoint.POINT_BASE_ID);
			if (deptTargetID != 0)
			{
				return true;
			}
		}
		if (rFixPoint.KIND == 5)
		{
			for (int i = 0; i < param.BATTLE_POINT_ID.Length; i++)
			{
				if (rFixPoint.ID == param.BATTLE_POINT_ID[i])
				{
					return true;
				}
			}
		}
		foreach (S_INFO_TREASURE_MAP current in MgrGVPlayer.TREASURE_MAP_LIST.TREASURE_MAP)
		{
			if (current != null)
			{
				if (current.TREASURE_MAP_POINT_ID == rFixPoint.ID)
				{
					switch ((E_SEA_SEARCH_TREASURE_MAP_STATUS)current.TREASURE_MAP_STATUS)
					{
					case E_SEA_SEARCH_TREASURE_MAP_STATUS.INVESTIGATING:
					case E_SEA_SEARCH_TREASURE_MAP_STATUS.SALVAGING:
						return true;
					}
				}
			}
		}
		return rFixPoint.IsPort();
	}

	protected bool IsNeedName(S_FIX_POINT rFixPoint)
	{
		int deptTargetID = MgrGVPlayer.QUEST_LIST.GetDeptTargetID(rFixPoint.POINT_BASE_ID);
		// Only kinds 1 and 6 get names, and only once discovered or targeted by a quest.
		return (deptTargetID != 0 || MgrGVPlayer.POINT.IsDiscover((ushort)rFixPoint.ID)) && (rFixPoint.KIND == 1 || rFixPoint.KIND == 6);
	}

	protected bool IsOpenMap(int nX, int nY)
	{
		S_FIX_SEA s_FIX_SEA = null;
		if (MgrGVPlayer.EVENT_LIST.IsActive())
		{
			s_FIX_SEA = MgrGVFix.GetArraySea().FindFromEventWorldMap(new Vector2((float)nX, (float)nY));
		}
		else
		{
			s_FIX_SEA = MgrGVFix.GetArraySea().FindFromWorldMap(new Vector2((float)nX, (float)nY));
		}
		return s_FIX_SEA != null && MgrGVPlayer.CHART.IsEnableSeamap(s_FIX_SEA.ID);
	}

	protected bool IsMap(Vector2 vPos)
	{
		Rect other = new Rect((float)this.BAND_WIDTH, (float)this.BAND_HEIGHT, (float)this.m_nChartWidth, (float)this.m_nChartHeight);
		return other.Contains(vPos);
	}

	/// <summary>
	/// The band ring around the chart. Comparisons are strict, so points exactly on the chart edge
	/// count as neither map nor band.
	/// </summary>
	protected bool IsGlass(Vector2 vPos)
	{
		return (vPos.x > (float)this.BAND_WIDTH && vPos.x < (float)(this.BAND_WIDTH + this.m_nChartWidth) && (vPos.y < (float)this.BAND_HEIGHT || vPos.y > (float)(this.BAND_HEIGHT + this.m_nChartHeight))) || (vPos.y > (float)this.BAND_HEIGHT && vPos.y < (float)(this.BAND_HEIGHT + this.m_nChartHeight) && (vPos.x < (float)this.BAND_WIDTH || vPos.x > (float)(this.BAND_WIDTH + this.m_nChartWidth))) || ((vPos.y < (float)this.BAND_HEIGHT || vPos.y > (float)(this.BAND_HEIGHT + this.m_nChartHeight)) && (vPos.x < (float)this.BAND_WIDTH || vPos.x > (float)(this.BAND_WIDTH + this.m_nChartWidth)));
	}

	/// <summary>
	/// Returns true for land or off-chart positions. vMap is in chart pixels of the shown sea. For
	/// another sea it is rebased the same way as in AddRoute, then tested against that sea's chart.
	/// Anything within 2 px of the chart edge counts as land, and so does a missing atlas, sprite
	/// or texture.
	/// </summary>
	protected bool IsGround(Vector2 vMap, Vector2 vWorld, S_FIX_SEA rFixTarget, int nTgtIdentify = 0, bool bAdjust = false)
	{
		GVCPChart param = base.GetParam<GVCPChart>();
		int nSeaMapID = rFixTarget.ID;
		int num = 0;
		if (nTgtIdentify != 0)
		{
			num = nTgtIdentify;
		}
		else
		{
			num = param.IDENTIFY;
		}
		Vector2 vector = vMap;
		Vector2 vector2 = this.Coord2Local(vMap);
		int num2 = this.m_nChartWidth;
		int num3 = this.m_nChartHeight;
		if (param.SEAMAP_ID != rFixTarget.ID)
		{
			num2 = GVChildChart.CalcWidth(rFixTarget.ID, param.MAX_WIDTH, param.MAX_HEIGHT);
			num3 = GVChildChart.CalcHeight(rFixTarget.ID, param.MAX_WIDTH, param.MAX_HEIGHT);
			num2 -= this.BAND_WIDTH * 2;
			num3 -= this.BAND_HEIGHT * 2;
			S_FIX_SEA s_FIX_SEA = MgrGVFix.FindDataSea(param.SEAMAP_ID);
			float num4 = (float)(s_FIX_SEA.X * 10);
			float num5 = (float)(s_FIX_SEA.Y * 10);
			float num6 = (float)(rFixTarget.X * 10);
			float num7 = (float)(rFixTarget.Y * 10);
			num2 = GVChildChart.CalcWidth(rFixTarget.ID, param.MAX_WIDTH, param.MAX_HEIGHT);
			num3 = GVChildChart.CalcHeight(rFixTarget.ID, param.MAX_WIDTH, param.MAX_HEIGHT);
			num2 -= this.BAND_WIDTH * 2;
			num3 -= this.BAND_HEIGHT * 2;
			vector2.x -= num6 - num4;
			vector2.y -= num7 - num5;
			if (num6 - num4 > 900f)
			{
				vector2.x += 1800f;
			}
			else if (num6 - num4 < -900f)
			{
				vector2.x -= 1800f;
			}
			float num8 = (float)num2 / (float)rFixTarget.WIDTH;
			float num9 = (float)num3 / (float)rFixTarget.HEIGHT;
			vector = new Vector2(vector2.x / 10f * num8, vector2.y / 10f * num9);
		}
		if (vector.x < 2f || vector.y < 2f || vector.x > (float)(num2 - 2) || vector.y > (float)(num3 - 2))
		{
			return true;
		}
		UIAtlas uIAtlas = MgrGVAtlas.AtlasChart(nSeaMapID, num);
		if (uIAtlas == null)
		{
			UnityEngine.Debug.LogError("Atlas is null SEAMAP:" + nSeaMapID + " IDENTIFY:" + num);
			return true;
		}
		UIAtlas.Sprite sprite = uIAtlas.GetSprite(MgrGVAtlas.PathChart(nSeaMapID, num));
		if (sprite == null)
		{
			UnityEngine.Debug.LogError("Sprite is null SEAMAP:" + nSeaMapID + " IDENTIFY:" + num);
			return true;
		}
		Color[] array = null;
		string text = "DataAtlas/ATLAS_COMMON/";
		string text2 = string.Format("ATLAS_CHART_{0:D4}", nSeaMapID);
		string key = text + text2;
		Texture2D texture2D = null;
		// Pixel arrays are cached per sea, shared with InitPathFindingMap, so GetPixels runs once
		// per sea texture. The key ignores identity, so all identities of a sea share one entry.
		if (!this.m_htColorMap.ContainsKey(key))
		{
			texture2D = (Texture2D)uIAtlas.texture;
			this.m_htColorMap.Add(key, texture2D);
			this.m_htColorArrayMap.Add(key, texture2D.GetPixels());
		}
		texture2D = this.m_htColorMap[key];
		array = this.m_htColorArrayMap[key];
		if (texture2D == null)
		{
			UnityEngine.Debug.LogError("tex is null.");
			return true;
		}
		float num10 = vector.x / (float)num2;
		float num11 = vector.y / (float)num3;
		float num12 = sprite.outer.x + sprite.outer.width * num10;
		float num13 = sprite.outer.y + sprite.outer.height * num11;
		int num14 = (int)Mathf.Clamp(num12, 0f, (float)texture2D.width);
		// Texture rows count from the bottom while sprite rects count from the top, hence the
		// flip. With y clamped to 0, the row becomes height, one past the end, which the Length
		// check below catches.
		int num15 = texture2D.height - (int)Mathf.Clamp(num13, 0f, (float)texture2D.height);
		int num16 = num15 * texture2D.width + num14;
		if (num16 >= array.Length)
		{
			UnityEngine.Debug.LogError("OUT of Map.");
			return false;
		}
		// Opaque pixels (alpha ≥ 0.999) are land. Transparent ones are sea.
		return array[num16].a >= 0.999f;
	}

	/// <summary>
	/// Searches square rings at growing distance, 8 directions each, for the first sea pixel, up to
	/// distance 99. If none is found, the last probed point is returned, not the input.
	/// </summary>
	protected Vector2 FindClosetSeaPoint(Vector2 vMap, Vector2 vWorld, S_FIX_SEA rFixSea, int nStartMultiplier = 1)
	{
		Vector2 result = vMap;
		if (this.IsGround(vMap, vWorld, rFixSea, 0, false))
		{
			int[,] array = new int[,]
			{
				{
					1,
					0
				},
				{
					1,
					-1
				},
				{
					0,
					-1
				},
				{
					-1,
					-1
				},
				{
					-1,
					0
				},
				{
					-1,
					1
				},
				{
					0,
					1
				},
				{
					1,
					1
				}
			};
			int i = nStartMultiplier;
			bool flag = false;
			while (i < 100)
			{
				for (int j = 0; j < array.GetLength(0); j++)
				{
					result = new Vector2(vMap.x + (float)array[j, 0] * (float)i, vMap.y + (float)array[j, 1] * (float)i);
					if (!this.IsGround(result, vWorld, rFixSea, 0, false))
					{
						UnityEngine.Debug.Log(i);
						flag = true;
						break;
					}
				}
				if (flag)
				{
					break;
				}
				i++;
			}
		}
		return result;
	}

	protected bool IsEnableCommand(S_FIX_POINT rFixPoint, bool bEnemyButton)
	{
		GVCPChart param = base.GetParam<GVCPChart>();
		GVCPChart.E_MODE eMode = param.MODE;
		if (eMode == GVCPChart.E_MODE.SEA_WORLDMAP)
		{
			return false;
		}
		switch (rFixPoint.KIND)
		{
		case 1:
		case 2:
		case 6:
			if (MgrGVPlayer.EVENT_LIST.IsActive())
			{
				return true;
			}
			if (MgrGVPlayer.QUEST_LIST.GetDeptTargetID(rFixPoint.POINT_BASE_ID) != 0)
			{
				return true;
			}
			if (!MgrGVPlayer.POINT.IsDiscover((ushort)rFixPoint.ID))
			{
				return false;
			}
			break;
		case 5:
		case 7:
			if (bEnemyButton)
			{
				return true;
			}
			foreach (S_INFO_TREASURE_MAP current in MgrGVPlayer.TREASURE_MAP_LIST.TREASURE_MAP)
			{
				if (current != null)
				{
					if (current.TREASURE_MAP_POINT_ID == rFixPoint.ID)
					{
						return false;
					}
				}
			}
			break;
		}
		return true;
	}

	protected bool IsEnableCommand()
	{
		GVCPChart param = base.GetParam<GVCPChart>();
		GVCPChart.E_MODE eMode = param.MODE;
		return eMode != GVCPChart.E_MODE.SEA_WORLDMAP;
	}

	protected Vector2 Map2Coord(int nX, int nY)
	{
		Vector2 result = Vector2.zero;
		result.x = ((float)nX - this.m_fXOffset) * this.m_fXSpan + (float)this.BAND_WIDTH;
		result.y = ((float)nY - this.m_fYOffset) * this.m_fYSpan + (float)this.BAND_HEIGHT;
		result.x = Mathf.Round(result.x);
		result.y = Mathf.Round(result.y);
		return result;
	}

	protected Vector2 Map2Size(int nW, int nH)
	{
		Vector2 result = Vector2.zero;
		result.x = (float)nW * this.m_fXSpan;
		result.y = (float)nH * this.m_fYSpan;
		float num = Mathf.Floor(result.x);
		float num2 = Mathf.Floor(result.y);
		result.x = (((int)num % 2 != 0) ? (num + 1f) : (num + 2f));
		result.y = (((int)num2 % 2 != 0) ? (num2 + 1f) : (num2 + 2f));
		return result;
	}

	protected void OnClickMap(Vector2 vPos)
	{
		GVCPChart @param = base.GetParam<GVCPChart>();
		S_FIX_SEA s_FIX_SEA = MgrGVFix.FindDataSea(@param.SEAMAP_ID);
		if (s_FIX_SEA == null)
		{
			return;
		}
		Vector2 vMap = new Vector2(vPos.x - (float)this.BAND_WIDTH, vPos.y - (float)this.BAND_HEIGHT);
		Vector2 vector = this.Coord2Local(vMap);
		Vector2 vWorld = new Vector2(vector.x + (float)(s_FIX_SEA.X * 10), vector.y + (float)(s_FIX_SEA.Y * 10));
		int num = 0;
		if (this.AddRoute(vMap, vWorld, false, ref num, 0))
		{
			this.m_bInvalidateLine = true;
			this.PostCommand(this.ID, 23, null);
		}
	}

	protected bool IsArrivalGlass(Vector2 vPos, ref int nLastSeaMapID, bool isAddRoute = false)
	{
		GVCPChart @param = base.GetParam<GVCPChart>();
		S_FIX_SEA s_FIX_SEA = MgrGVFix.FindDataSea(@param.SEAMAP_ID);
		if (s_FIX_SEA == null)
		{
			return false;
		}
		Vector2 vMap = new Vector2(vPos.x - (float)this.BAND_WIDTH, vPos.y - (float)this.BAND_HEIGHT);
		Vector2 vector = this.Coord2Local(vMap);
		float x = (vector.x + (float)((s_FIX_SEA.X + 180) * 10)) % 1800f;
		Vector2 vWorld = new Vector2(x, vector.y + (float)(s_FIX_SEA.Y * 10));
		S_FIX_SEA s_FIX_SEA2 = null;
		if (MgrGVPlayer.EVENT_LIST.IsActive())
		{
			s_FIX_SEA2 = MgrGVFix.GetArraySea().FindFromEventWorldMap(vWorld);
		}
		else
		{
			s_FIX_SEA2 = MgrGVFix.GetArraySea().FindFromWorldMap(vWorld);
		}
		if (s_FIX_SEA2 == null)
		{
			UnityEngine.Debug.Log("can't find seamap");
			return false;
		}
		UnityEngine.Debug.Log(s_FIX_SEA2.ID);
		if (!MgrGVPlayer.CHART.IsEnableSeamap(s_FIX_SEA2.ID))
		{
			return false;
		}
		int identify = MgrGVPlayer.CHART.SEA_MAP[Util.IDtoIDX(s_FIX_SEA2.ID)];
		if (isAddRoute)
		{
			return this.AddRoute(vMap, vWorld, true, ref nLastSeaMapID, identify);
		}
		if (this.IsGround(vMap, vWorld, s_FIX_SEA2, identify, false))
		{
			return false;
		}
		S_INFO_POS from = this.m_arMove[this.m_arMove.Count - 1];
		List<S_INFO_POS> list = new List<S_INFO_POS>();
		return this.CalcRoute(ref list, from, vMap, true, false);
	}

	protected void OnClickGlass(Vector2 vPos)
	{
		int num = 0;
		if (this.IsArrivalGlass(vPos, ref num, true))
		{
			this.m_bInvalidateLine = true;
			GVCPChart @param = base.GetParam<GVCPChart>();
			if (num != 0 && num != @param.SEAMAP_ID)
			{
				this.ChangeSeaMap(num);
			}
			this.PostCommand(this.ID, 23, null);
		}
	}

	/// <summary>
	/// Builds the A* grid at 0.3 of chart size. Example: chart 400x250 → 120x75 cells. Each inner
	/// cell samples one texture pixel and is an obstacle when that pixel is opaque (land, as in
	/// IsGround). Cells within 2 of the border are created with obstacle false and are not sampled.
	/// </summary>
	protected void InitPathFindingMap(int nSeaMapID)
	{
		GVCPChart @param = base.GetParam<GVCPChart>();
		int nIdentify = @param.IDENTIFY;
		UIAtlas uIAtlas = MgrGVAtlas.AtlasChart(nSeaMapID, nIdentify);
		UIAtlas.Sprite sprite = uIAtlas.GetSprite(MgrGVAtlas.PathChart(nSeaMapID, nIdentify));
		string text = "DataAtlas/ATLAS_COMMON/";
		string text2 = string.Format("ATLAS_CHART_{0:D4}", nSeaMapID);
		string key = text + text2;
		Texture2D texture2D = null;
		if (!this.m_htColorMap.ContainsKey(key))
		{
			texture2D = (Texture2D)uIAtlas.texture;
			this.m_htColorMap.Add(key, texture2D);
			this.m_htColorArrayMap.Add(key, texture2D.GetPixels());
		}
		texture2D = this.m_htColorMap[key];
		if (null == texture2D)
		{
			return;
		}
		int num = (int)((float)this.m_nChartWidth * 0.3f);
		int num2 = (int)((float)this.m_nChartHeight * 0.3f);
		int num3 = 2;
		ChartNode[,] array = new ChartNode[num, num2];
		for (int i = 0; i < num; i++)
		{
			for (int j = 0; j < num2; j++)
			{
				float num4 = (float)i / (float)num;
				float num5 = (float)j / (float)num2;
				float num6 = sprite.outer.x + sprite.outer.width * num4;
				float num7 = sprite.outer.y + sprite.outer.height * num5;
				int num8 = (int)Mathf.Clamp(num6, 0f, (float)texture2D.width);
				int num9 = texture2D.height - (int)Mathf.Clamp(num7, 0f, (float)texture2D.height);
				bool bObstacle = true;
				if (i < num3 || j < num3 || i > num - num3 || j > num2 - num3)
				{
					bObstacle = false;
				}
				else
				{
					bObstacle = (texture2D.GetPixel(num8, num9).a >= 0.999f);
				}
				ChartNode chartNode = new ChartNode(i, j, bObstacle);
				array[i, j] = chartNode;
			}
		}
		ChartPathFinding<ChartNode> value = new ChartPathFinding<ChartNode>(array);
		string key2 = nSeaMapID.ToString() + "_" + nIdentify.ToString();
		this.m_htPathFinding.Add(key2, value);
	}

	protected bool FUNC_BTN_LAYER(int _type, object _param)
	{
		WndBase wndBase = MgrWnd.Find(this.ID_BTN_LAYER);
		if (wndBase == null)
		{
			return true;
		}
		switch (_type)
		{
		// Type 0 is treated as the click. Clicks while lines are animating or a map change is
		// pending are ignored.
		case 0:
		{
			if (this.IsDrawing())
			{
				return true;
			}
			Vector2 capture_END = wndBase.CAPTURE_END;
			Vector2 topLeftGlobal = wndBase.GetTopLeftGlobal();
			Vector2 vector = capture_END - topLeftGlobal;
			if (this.IsMap(vector))
			{
				this.OnClickMap(vector);
				return true;
			}
			if (this.IsGlass(vector))
			{
				this.OnClickGlass(vector);
				return true;
			}
			return true;
		}
		}
		return false;
	}

	/// <summary>
	/// Point click. Disabled points do nothing. Quest targets post QUESTPOINT (25), and kind 2
	/// without a quest posts RUINPOINT (26). Battle entries post BTLPOINT (24). Anything else
	/// routes to the point and ends the route.
	/// </summary>
	protected bool FUNC_BTN_POINT(int _type, object _param)
	{
		if (_type == 0)
		{
			if (this.IsDrawing())
			{
				return true;
			}
			GVCPChart @param = base.GetParam<GVCPChart>();
			S_INFO_POS s_INFO_POS = _param as S_INFO_POS;
			if (s_INFO_POS == null)
			{
				return true;
			}
			S_FIX_POINT s_FIX_POINT = MgrGVFix.FindDataPoint(s_INFO_POS.POINT_ID);
			if (s_FIX_POINT != null)
			{
				if (s_FIX_POINT.DEPT_DISABLE)
				{
					return true;
				}
				if (s_FIX_POINT.KIND == 5)
				{
					int deptTargetID = MgrGVPlayer.QUEST_LIST.GetDeptTargetID(s_FIX_POINT.POINT_BASE_ID);
					if (deptTargetID != 0)
					{
						this.PostCommand(this.ID, 25, s_INFO_POS);
						return true;
					}
				}
				else
				{
					if (s_FIX_POINT.KIND == 1)
					{
						int deptTargetID2 = MgrGVPlayer.QUEST_LIST.GetDeptTargetID(s_FIX_POINT.POINT_BASE_ID);
						if (deptTargetID2 != 0)
						{
							this.PostCommand(this.ID, 25, s_INFO_POS);
							return true;
						}
					}
					else if (s_FIX_POINT.KIND == 2)
					{
						int deptTargetID3 = MgrGVPlayer.QUEST_LIST.GetDeptTargetID(s_FIX_POINT.POINT_BASE_ID);
						if (deptTargetID3 != 0)
						{
							this.PostCommand(this.ID, 25, s_INFO_POS);
							return true;
						}
						this.PostCommand(this.ID, 26, s_INFO_POS);
						return true;
					}
					else if (s_FIX_POINT.KIND == 6)
					{
						int deptTargetID4 = MgrGVPlayer.QUEST_LIST.GetDeptTargetID(s_FIX_POINT.POINT_BASE_ID);
						if (deptTargetID4 != 0)
						{
							this.PostCommand(this.ID, 25, s_INFO_POS);
							return true;
						}
					}
				}
			}
			for (int i = 0; i < @param.BATTLE_POINT_ID.Length; i++)
			{
				if (s_INFO_POS.POINT_ID == @param.BATTLE_POINT_ID[i])
				{
					this.PostCommand(this.ID, 24, s_INFO_POS);
					return true;
				}
			}
			if (this.AddRouteToPoint(s_INFO_POS))
			{
				this.m_bInvalidateLine = true;
				this.PostCommand(this.ID, 23, _param);
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Draws each undrawn same-sea segment with a short pop tween, 0.05 s apart. Then it hands over
	/// to CHANGE_MAP if a sea change is pending, otherwise to NONE.
	/// </summary>
	private IEnumerator CoDrawLine()
	{
		GVCPChart rParam = base.GetParam<GVCPChart>();
		WndBase wndChart = MgrWnd.Find(this.ID_SPR_CENTER);
		if (wndChart == null || this.m_rDefault == null)
		{
			this.ChangeState(GVChildChart.E_STATE.NONE);
			// This yield does not end the coroutine. The loop below still runs, and with no chart
			// its lines are parented to null.
			yield return null;
		}
		for (int i = 0; i < this.m_arMove.Count - 1; i++)
		{
			S_INFO_POS rBegin = this.m_arMove[i];
			S_INFO_POS rEnd = this.m_arMove[i + 1];
			if (rBegin.DRAW)
			{
				continue;
			}
			if (rParam.SEAMAP_ID != rBegin.SEAMAP_ID || rParam.SEAMAP_ID != rEnd.SEAMAP_ID)
			{
				continue;
			}
			if (rBegin.SEAMAP_ID != rEnd.SEAMAP_ID)
			{
				continue;
			}
			int nLineID = MgrWnd.GetNewWindowID();
			WndBase wndLine = WndLine.CreateLine(nLineID, rBegin.COORD, rEnd.COORD, Color.white, 24, wndChart);
			this.ID_LINE_LIST.Add(nLineID);
			wndLine.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN, new Vector2(1.5f, 1.5f), 0.5f, null, 0f);
			rBegin.DRAW = true;
			yield return new WaitForSeconds(0.05f);
		}
		if (this.m_nNextSeaMapID > 0)
		{
			this.ChangeState(GVChildChart.E_STATE.CHANGE_MAP);
		}
		else
		{
			this.ChangeState(GVChildChart.E_STATE.NONE);
		}
		yield return null;
	}
}
