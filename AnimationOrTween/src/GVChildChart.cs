/*
 * Shows one sea chart in a window and lets the player build a sailing route on it. The player can
 * click open sea, the band around the chart or a point button, and the finished route is packed
 * into departure requests. OnCreate and Rebuild draw the chart sprite, the neighbouring seas, the
 * border bands, the point buttons and the ship. Clicks reach AddRoute or AddRouteToPoint, which
 * ask CalcRoute for an A* path over a grid built from the chart texture's alpha and append the
 * steps to m_arMove. Update runs a small state machine: route changes draw lines through the
 * CoDrawLine coroutine, and a queued sea change switches the chart only once the state reaches
 * CHANGE_MAP. GetSetting and the GetExec methods read m_arMove, whose first entry is the fleet's
 * start position.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GVChildChart : ChildBase
{
	/// <summary>
	/// Each state is an index into STR_COROUTINE. Only DRAW_LINE has a coroutine name, so in NONE
	/// and CHANGE_MAP Update starts nothing and does its other checks.
	/// </summary>
	public enum E_STATE
	{
		NONE,
		DRAW_LINE,
		CHANGE_MAP
	}

	/// <summary>
	/// The values run upward from 22, so UPDATED is 23, BTLPOINT 24, QUESTPOINT 25, RUINPOINT 26
	/// and REBUILD 27. These are the numbers this class passes to PostCommand as literals.
	/// </summary>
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
	/// Equals the 0.3 factor that CalcRoute and InitPathFindingMap write as a literal when they
	/// scale chart pixels into path-finding grid cells.
	/// </summary>
	private const float MAP_SEARCH_SCALE = 0.3f;

	private const int MAX_WIDTH = 480;

	private const int MAX_HEIGHT = 320;

	private const int MAX_OUTSIDE = 10;

	private const int MAP_EDGE_WIDTH = 2;

	private GVChildChart.E_STATE m_eState;

	/// <summary>
	/// Update indexes this array with (int)m_eState and starts the named coroutine by string. An
	/// entry must therefore match a method name such as CoDrawLine exactly, and its order must
	/// follow E_STATE.
	/// </summary>
	public static string[] STR_COROUTINE = new string[]
	{
		string.Empty,
		"CoDrawLine",
		string.Empty
	};

	/// <summary>
	/// Name of the coroutine Update started last. ChangeState stops it and clears the name, so the
	/// next Update starts the new state's coroutine.
	/// </summary>
	private string m_strCoroutine;

	/// <summary>
	/// Width in pixels of the band on each side of the chart. Point, ship and label positions add
	/// it to chart coordinates. InitParam replaces the default with the value from the parameters.
	/// </summary>
	private int BAND_WIDTH = 32;

	private int BAND_HEIGHT = 32;

	/// <summary>
	/// Window ids of the neighbouring sea sprites and of their frames, two per sea. MakeChart
	/// destroys and refills this list.
	/// </summary>
	private List<int> ID_SPR_OUTSIDE_LIST;

	/// <summary>
	/// Point button window ids. MakePoint releases their commands and destroys them before building
	/// new ones.
	/// </summary>
	private List<int> ID_BTN_POINT_LIST;

	private List<int> ID_LBL_POINT_LIST;

	/// <summary>
	/// One line window per drawn segment, in drawing order. Undo removes only the last one, which
	/// belongs to the newest segment.
	/// </summary>
	private List<int> ID_LINE_LIST;

	private List<int> ID_SPR_BORDER;

	/// <summary>
	/// Vertical ranges, in sea units, of shown seas that end at world x 180 (the Left lists) or
	/// start at world x 0 (the Right lists). MakeChart intersects the two kinds into m_arBorderY
	/// and m_arBorderYMax and draws one band per overlap.
	/// </summary>
	private List<int> m_arBorderLeftY;

	private List<int> m_arBorderLeftYMax;

	private List<int> m_arBorderRightY;

	private List<int> m_arBorderRightYMax;

	private List<int> m_arBorderY;

	private List<int> m_arBorderYMax;

	/// <summary>
	/// Ids taken once, when the instance is created, so every rebuild reuses the same ids for the
	/// chart, its cover, the ship and the layer button.
	/// </summary>
	private int ID_SPR_CENTER = MgrWnd.GetNewWindowID();

	private int ID_SPR_CENTER_COVER = MgrWnd.GetNewWindowID();

	private int ID_SPR_SHIP = MgrWnd.GetNewWindowID();

	private int ID_BTN_LAYER = MgrWnd.GetNewWindowID();

	/// <summary>
	/// Set once a route ends at a point (AddRouteToPoint). While it is set, AddRoute and
	/// AddRouteToPoint refuse to extend the route; Undo and ClearRoute clear it.
	/// </summary>
	private bool m_bFinished;

	/// <summary>
	/// m_bInvalidateLine asks the next Update to animate segments not yet drawn. m_bRebuildLine
	/// asks it to destroy every line and redraw them all; ChangeMap sets this one after switching
	/// seas.
	/// </summary>
	private bool m_bInvalidateLine;

	private bool m_bRebuildLine;

	/// <summary>
	/// Sea queued by ChangeSeaMap; 0 means none. Update and CoDrawLine only apply it once the state
	/// is CHANGE_MAP.
	/// </summary>
	private int m_nNextSeaMapID;

	/// <summary>
	/// Chart size in pixels without the bands, as computed by InitParam. It bounds clicks, clamping
	/// and the path-finding grid.
	/// </summary>
	private int m_nChartWidth;

	private int m_nChartHeight;

	/// <summary>
	/// Origin of the shown sea in sea units. Map2Coord subtracts it so the shown sea starts at the
	/// band edge.
	/// </summary>
	private float m_fXOffset;

	private float m_fYOffset;

	/// <summary>
	/// Chart pixels per sea unit. Local positions are in tenths of a sea unit, so Local2Coord
	/// divides by 10 before multiplying by the span.
	/// </summary>
	private float m_fXSpan;

	private float m_fYSpan;

	/// <summary>
	/// Start of every route: the fleet's point, or its raw sea position when the point has no fixed
	/// data. CHANGE_MAP is set on it so MakeShip can find it while searching the route backwards.
	/// </summary>
	private S_INFO_POS m_rDefault;

	/// <summary>
	/// The route. Index 0 is the start and each later entry is one step. An entry's DRAW flag marks
	/// the segment that begins at it as drawn.
	/// </summary>
	private List<S_INFO_POS> m_arMove;

	/// <summary>
	/// Caches keyed by the atlas path, shared by IsGround and InitPathFindingMap. The pixel array
	/// is read with GetPixels once per atlas and reused for every lookup after that.
	/// </summary>
	private Dictionary<string, Texture2D> m_htColorMap;

	private Dictionary<string, Color[]> m_htColorArrayMap;

	/// <summary>
	/// Path finders keyed "seamap_identify". CalcRoute builds one on first use through
	/// InitPathFindingMap.
	/// </summary>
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

	public void Update()
	{
		base.Update();
		// The coroutine is started only when the state's name differs from the one running. A
		// state that stays in DRAW_LINE therefore keeps a single coroutine; ChangeState clears the
		// name so that re-entering the state restarts it.
		string strCoroutine = GVChildChart.STR_COROUTINE[(int)this.m_eState];
		if (strCoroutine != string.Empty && strCoroutine != this.m_strCoroutine)
		{
			base.StopCoroutine(this.m_strCoroutine);
			base.StartCoroutine(strCoroutine);
			this.m_strCoroutine = strCoroutine;
		}
		// Both flags are cleared after one MakeLine call. A rebuild requested in the same frame as
		// an invalidate covers both, because MakeLine(true) redraws every segment.
		if (this.m_bInvalidateLine || this.m_bRebuildLine)
		{
			this.MakeLine(this.m_bRebuildLine);
			this.m_bInvalidateLine = false;
			this.m_bRebuildLine = false;
		}
		// The sea is switched only while the state is CHANGE_MAP. ChangeSeaMap enters that state
		// at once, and CoDrawLine enters it after its lines when a sea is still pending. ChangeMap
		// resets m_nNextSeaMapID, so the switch runs once.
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
				// The argument is true when IsOnMouseGround finds no ground under the pointer.
				MgrSystem.ChangeCursor(!this.IsOnMouseGround());
			}
		}
	}

	public override void OnCreate()
	{
		// InitParam has to run first, because it sets the chart size and the spans that every Make
		// call and every coordinate conversion use.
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
		// The start position comes from the fixed point data when the fleet's point exists.
		// Otherwise the fleet's own sea map id and coordinates are used.
		int nPointID = MgrGVPlayer.FLEET.POINT_ID;
		S_FIX_POINT s_FIX_POINT = MgrGVFix.FindDataPoint(nPointID);
		if (s_FIX_POINT == null)
		{
			this.m_rDefault = new S_INFO_POS(nPointID, MgrGVPlayer.FLEET.SEAMAP_ID, MgrGVPlayer.FLEET.COORD_X, MgrGVPlayer.FLEET.COORD_Y, this);
		}
		else
		{
			this.m_rDefault = new S_INFO_POS(s_FIX_POINT, this, 0, 0);
		}
		this.m_rDefault.CHANGE_MAP = true;
		this.m_arMove = new List<S_INFO_POS>();
		this.m_arMove.Add(this.m_rDefault);
		// MakeChart creates the centre sprite that MakeShip and line drawing attach to.
		// MakeLayerButton creates the layer that MakePoint and MakeTreasurePoint return early
		// without.
		this.MakeChart();
		this.MakeLayerButton();
		// Treasure map mode shows only the treasure point and gets no ship sprite.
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
	/// was 500x300, x moves by +10 (nDiffWidth = -20) and y by -10.
	/// </summary>
	public override void Rebuild()
	{
		// InitParam rereads the current SEAMAP_ID, so the window size computed below matches the
		// sea shown now, which ChangeMap may have changed.
		this.InitParam();
		Camera rCamera = this.m_infoInit.ANCHOR.transform.parent.GetComponent<Camera>();
		UISubScaler rScaler = rCamera.gameObject.GetComponent<UISubScaler>();
		if (rScaler != null)
		{
			int nCamWidth = (int)rScaler.rParam.CAM_RECT.width;
			int nCamHeight = (int)rScaler.rParam.CAM_RECT.height;
			int nWndWidth = this.m_nChartWidth + this.BAND_WIDTH * 2;
			int nWndHeight = this.m_nChartHeight + this.BAND_HEIGHT * 2;
			int nDiffWidth = nWndWidth - nCamWidth;
			int nDiffHeight = nWndHeight - nCamHeight;
			rScaler.rParam.SetCamRect(rScaler.rParam.CAM_RECT.x - (int)(nDiffWidth / 2f), rScaler.rParam.CAM_RECT.y - (int)(nDiffHeight / 2f), (float)nWndWidth, (float)nWndHeight);
			this.Resize(new Vector2(nWndWidth, nWndHeight), E_RESIZE_MODE.TOPLEFT);
		}
		// Unlike OnCreate, the rebuild always calls MakePoint and MakeShip, whatever the mode.
		this.MakeChart();
		this.MakeLayerButton();
		this.MakePoint();
		this.MakeShip();
		// 27 is E_COM.REBUILD, posted to this window itself once the children exist again.
		this.PostCommand(this.ID, 27, null);
		base.Rebuild();
	}

	public int GetSeaMapID()
	{
		GVCPChart @param = base.GetParam<GVCPChart>();
		return @param.SEAMAP_ID;
	}

	/// <summary>
	/// Removes the last route node and its line window. The start entry is never removed, because
	/// the check needs at least two nodes. A click can add many nodes, and each call undoes only
	/// one of them.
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
			// The new last node starts no segment any more, so its DRAW flag is cleared and the
			// next draw can add a line from it again.
			this.m_arMove[this.m_arMove.Count - 1].DRAW = false;
			// When the new end lies in another sea, the chart is queued to switch there so the end
			// of the route stays visible.
			if (this.m_arMove[this.m_arMove.Count - 1].SEAMAP_ID != this.GetSeaMapID())
			{
				this.ChangeSeaMap(this.m_arMove[this.m_arMove.Count - 1].SEAMAP_ID);
			}
			// A finished route highlighted and disabled its target button (SetPointHighLight).
			// Rebuilding the points restores normal buttons.
			if (this.m_bFinished)
			{
				this.m_bFinished = false;
				this.MakePoint();
			}
		}
	}

	/// <summary>
	/// Leaves only m_rDefault in the route and queues its sea even when that sea is already shown.
	/// Line windows are not destroyed here: the queued change sets m_bRebuildLine, and
	/// MakeLine(true) then removes them.
	/// </summary>
	public void ClearRoute()
	{
		this.m_arMove.Clear();
		this.m_rDefault.DRAW = false;
		this.m_arMove.Add(this.m_rDefault);
		this.ChangeSeaMap(this.m_rDefault.SEAMAP_ID);
		this.m_bFinished = false;
	}

	/// <summary>
	/// Only queues the sea. ChangeState stops any running line coroutine, and the next Update
	/// performs the switch through ChangeMap.
	/// </summary>
	public void ChangeSeaMap(int nSeaMapID)
	{
		this.m_nNextSeaMapID = nSeaMapID;
		this.ChangeState(GVChildChart.E_STATE.CHANGE_MAP);
	}

	/// <summary>
	/// Uses integer math on the step count: length divided by 3, times the fleet's average food
	/// factor, divided by 10, capped by the player's FOOD. Example: length 10 with factor 15 gives
	/// 10/3=3, 3*15=45, 45/10=4. Any positive length needs at least 1; length 2 gives 0 and is
	/// raised to 1.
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
	/// Summarises the route into rSetting: its kind, the start and end names, the step count and
	/// the food needed. Fewer than two nodes gives INVALID. An end without fixed point data gives
	/// EXPLORE. Kinds 1, 2 and 6 give QUEST or PORT, and kind 5 gives QUEST or BATTLE; any other
	/// kind keeps whatever Clear set.
	/// </summary>
	public void GetSetting(ref S_DEPT_SETTING rSetting)
	{
		rSetting.Clear();
		GVCPChart @param = base.GetParam<GVCPChart>();
		if (this.m_arMove.Count == 0)
		{
			return;
		}
		S_INFO_POS rBegin = this.m_arMove[0];
		S_INFO_POS rEnd = this.m_arMove[this.m_arMove.Count - 1];
		if (this.m_arMove.Count < 2)
		{
			rSetting.m_eKind = S_DEPT_SETTING.E_KIND.INVALID;
		}
		else
		{
			S_FIX_POINT rFixEnd = MgrGVFix.FindDataPoint(rEnd.POINT_ID);
			if (rFixEnd == null)
			{
				rSetting.m_eKind = S_DEPT_SETTING.E_KIND.EXPLORE;
			}
			else
			{
				switch (rFixEnd.KIND)
				{
				case 1:
				case 2:
				case 6:
				{
					int nQuestID = MgrGVPlayer.QUEST_LIST.GetDeptTargetID(rFixEnd.POINT_BASE_ID);
					if (nQuestID != 0)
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
					int nQuestID = MgrGVPlayer.QUEST_LIST.GetDeptTargetID(rFixEnd.POINT_BASE_ID);
					if (nQuestID != 0)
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
		// The start is named after its point, or else after the fleet's current sea.
		S_FIX_POINT rFixBegin = MgrGVFix.FindDataPoint(rBegin.POINT_ID);
		if (rFixBegin != null)
		{
			rSetting.strBeginName = rFixBegin.GetBaseName();
		}
		else
		{
			S_FIX_SEA rFixBeginSea = MgrGVFix.FindDataSea(MgrGVPlayer.FLEET.SEAMAP_ID);
			if (rFixBeginSea != null)
			{
				rSetting.strBeginName = rFixBeginSea.NAME;
			}
		}
		if (this.m_arMove.Count >= 2)
		{
			S_FIX_POINT rFixEnd = MgrGVFix.FindDataPoint(rEnd.POINT_ID);
			if (rFixEnd != null)
			{
				// The end's fleet name comes from a deck id. For QUEST it is the quest's TARGET_B,
				// replaced by a fixed id during the battle tutorial. For a kind 5 end it is the
				// node's BATTLE_DECK_ID. When the id stays 0, the point's base name is used.
				int nDeckID = 0;
				if (rSetting.m_eKind == S_DEPT_SETTING.E_KIND.QUEST)
				{
					int nQuestID = MgrGVPlayer.QUEST_LIST.GetDeptTargetID(rFixEnd.POINT_BASE_ID);
					S_FIX_QUEST s_FIX_QUEST = MgrGVFix.FindDataQuest(nQuestID);
					if (s_FIX_QUEST != null)
					{
						if (TBL_TUTORIAL.IsBattleTutorial())
						{
							nDeckID = 1813;
						}
						else
						{
							nDeckID = s_FIX_QUEST.TARGET_B;
						}
					}
				}
				else if (rFixEnd.KIND == 5)
				{
					nDeckID = rEnd.BATTLE_DECK_ID;
				}
				// In match events the deck id is looked up in the match player list. Entries below
				// 10000 are NPC decks and are named only when they are an event boss; any other
				// entry takes the player name at the same index.
				if (MgrGVPlayer.EVENT_LIST.IsMatchEvent() && nDeckID != 0)
				{
					int nPlayerIdx = Array.IndexOf<int>(MgrGVPlayer.MATCH.UT_MATCH.PLAYER_ID, nDeckID);
					if (10000 > MgrGVPlayer.MATCH.UT_MATCH.PLAYER_ID[nPlayerIdx])
					{
						S_FIX_NPC_DECK rFixDeck = MgrGVFix.FindDataNPCDeck(MgrGVPlayer.MATCH.UT_MATCH.PLAYER_ID[nPlayerIdx]);
						if (rFixDeck != null && rFixDeck.IsEventBoss())
						{
							rSetting.strEndName = rFixDeck.FLEET_NAME;
						}
					}
					else
					{
						rSetting.strEndName = MgrGVPlayer.MATCH.UT_MATCH.PLAYER_NAME[nPlayerIdx];
					}
				}
				else if (nDeckID != 0)
				{
					S_FIX_NPC_DECK rFixDeck = MgrGVFix.FindDataNPCDeck(nDeckID);
					if (rFixDeck != null)
					{
						rSetting.strEndName = rFixDeck.FLEET_NAME;
					}
				}
				else
				{
					rSetting.strEndName = rFixEnd.GetBaseName();
				}
			}
			else
			{
				S_FIX_SEA rFixEndSea = MgrGVFix.FindDataSea(@param.SEAMAP_ID);
				if (rFixEndSea != null)
				{
					rSetting.strEndName = rFixEndSea.NAME;
				}
			}
		}
		// nSailLength counts steps without the start; a route of 4 entries has 3. arLastRoute
		// receives the m_arMove list itself, so later route edits show through it.
		rSetting.nMaxLength = @param.MAX_LENGTH;
		rSetting.nSailLength = this.m_arMove.Count - 1;
		rSetting.nNeedFood = GVChildChart.CalcNeedFood(rSetting);
		rSetting.arLastRoute = this.m_arMove;
	}

	/// <summary>
	/// Sends PORT_ID from the final entry plus the first Count-1 entries as nodes. Those are the
	/// start and every step except the final one, each cast to ushort. Example: [start, a, b, port]
	/// gives NODE_NUM 3 with start, a and b. Returns false when there is no step.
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

	/// <summary>
	/// Same node packing as the other GetExecPortData overload, filled into the tutorial request
	/// type.
	/// </summary>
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

	/// <summary>
	/// No destination id is sent. The nodes are the same first Count-1 entries as in
	/// GetExecPortData.
	/// </summary>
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

	/// <summary>
	/// QUEST_ID comes from the final entry, and the nodes are packed as in GetExecPortData.
	/// </summary>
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

	/// <summary>
	/// BATTLE_INFO holds the final entry's battle point id and deck id, which MakePoint attached to
	/// the button from the parameter arrays. Nodes are packed as in GetExecPortData.
	/// </summary>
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
	/// Packs the final entry's battle point and deck ids, then the same leading nodes as the other
	/// GetExec methods. Both branches store the same deck id.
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
	/// Adopts the given list object as the route. Each COORD is recomputed from its stored local X
	/// and Y with the current spans, and every DRAW flag is cleared. Existing line windows are
	/// kept, and the next Update animates the segments again.
	/// </summary>
	public void SetRoute(List<S_INFO_POS> arRoute)
	{
		this.m_arMove = arRoute;
		foreach (S_INFO_POS rPos in this.m_arMove)
		{
			rPos.DRAW = false;
			rPos.COORD = this.Local2Coord(rPos.X, rPos.Y);
		}
		this.m_bInvalidateLine = true;
	}

	/// <summary>
	/// Replaces the ship sprite with one that moves linearly from rBegin to rEnd over fSpan. The
	/// sprite's parent is the layer, so the band offset is added here; MakeShip instead parents the
	/// ship to the centre sprite.
	/// </summary>
	public void SetMoveIcon(S_INFO_POS rBegin, S_INFO_POS rEnd, float fSpan)
	{
		WndBase wndLayer = MgrWnd.Find(this.ID_BTN_LAYER);
		MgrWnd.FindDestroy(this.ID_SPR_SHIP);
		int nIconID = (int)MgrGVPlayer.SEA_SEARCH.GetMyIcon();
		int nIconW = MgrGVAtlas.WidthIcon(nIconID);
		int nIconH = MgrGVAtlas.HeightIcon(nIconID);
		// For a move into another sea, the end is expressed in the begin sea's frame: the
		// difference of the sea origins in tenths is added, wrapping across the 1800 world width.
		// Example: begin X 170 and end X 0 give -1700, which is below -900, so 1800 is added and
		// the end lands 100 local units past the begin sea's origin.
		if (rBegin.SEAMAP_ID != rEnd.SEAMAP_ID)
		{
			S_FIX_SEA rFixBeginSea = MgrGVFix.FindDataSea(rBegin.SEAMAP_ID);
			S_FIX_SEA rFixEndSea = MgrGVFix.FindDataSea(rEnd.SEAMAP_ID);
			Vector2 local = this.Coord2Local(rEnd.COORD);
			float fBeginX = rFixBeginSea.X * 10;
			float fBeginY = rFixBeginSea.Y * 10;
			float fEndX = rFixEndSea.X * 10;
			float fEndY = rFixEndSea.Y * 10;
			local.x += fEndX - fBeginX;
			local.y += fEndY - fBeginY;
			if (fEndX - fBeginX > 900f)
			{
				local.x -= 1800f;
			}
			else if (fEndX - fBeginX < -900f)
			{
				local.x += 1800f;
			}
			Vector2 vCoord = this.Local2Coord((int)local.x, (int)local.y);
			rEnd = new S_INFO_POS(0, rFixBeginSea.ID, vCoord, this);
		}
		InfoWndSprite initInfo = new IWIconSpr(this.ID_SPR_SHIP, nIconID, (int)rBegin.COORD.x - nIconW / 2 + this.BAND_WIDTH, (int)rBegin.COORD.y - nIconH / 2 + this.BAND_HEIGHT, wndLayer)
		{
			CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE
		};
		WndBase wndShip = MgrWnd.CreateSpr(initInfo);
		// The translation tween receives the offset from the start to the end, not an absolute
		// position.
		Vector2 localScale = rEnd.COORD - rBegin.COORD;
		wndShip.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, localScale, fSpan, null, 0f);
	}

	/// <summary>
	/// Tests a local position in the shown sea with the current identity. The pixel conversion
	/// equals Local2Coord: chart width times local x over WIDTH*10.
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
	/// Example: a 416 px chart over a sea 52 units wide gives span 8, and local 125 gives 12.5*8 =
	/// 100 px. Coord2Local turns 100 back into 125.
	/// </summary>
	public Vector2 Local2Coord(int nX, int nY)
	{
		Vector2 vCoord = Vector2.zero;
		vCoord.x = (float)nX / 10f * this.m_fXSpan;
		vCoord.y = (float)nY / 10f * this.m_fYSpan;
		return vCoord;
	}

	public Vector2 Coord2Local(Vector2 vCoord)
	{
		Vector2 vLocal = Vector2.zero;
		vLocal.x = vCoord.x * 10f / this.m_fXSpan;
		vLocal.y = vCoord.y * 10f / this.m_fYSpan;
		return vLocal;
	}

	/// <summary>
	/// Returns the whole window width, bands included; InitParam subtracts them. Wide seas take the
	/// full width, tall seas are scaled by aspect times the height, square seas use the smaller
	/// maximum, and an unknown sea gets nMaxWidth. Example: maximums 480x320 and a sea 20x40
	/// (aspect 0.5) give min(160, 480) = 160.
	/// </summary>
	public static int CalcWidth(int nSeaMapID, int nMaxWidth, int nMaxHeight)
	{
		S_FIX_SEA s_FIX_SEA = MgrGVFix.FindDataSea(nSeaMapID);
		if (s_FIX_SEA == null)
		{
			return nMaxWidth;
		}
		float fAspect = (float)s_FIX_SEA.WIDTH / (float)s_FIX_SEA.HEIGHT;
		if (fAspect == 1f)
		{
			return Mathf.Min(nMaxWidth, nMaxHeight);
		}
		if (fAspect > 1f)
		{
			return nMaxWidth;
		}
		return Mathf.Min((int)(fAspect * nMaxHeight), nMaxWidth);
	}

	/// <summary>
	/// Mirror of CalcWidth for the height. Example: a sea 60x20 (aspect 3) with maximums 480x320
	/// gives min(480/3 = 160, 320) = 160, while CalcWidth gives 480.
	/// </summary>
	public static int CalcHeight(int nSeaMapID, int nMaxWidth, int nMaxHeight)
	{
		S_FIX_SEA s_FIX_SEA = MgrGVFix.FindDataSea(nSeaMapID);
		if (s_FIX_SEA == null)
		{
			return nMaxHeight;
		}
		float fAspect = (float)s_FIX_SEA.WIDTH / (float)s_FIX_SEA.HEIGHT;
		if (fAspect == 1f)
		{
			return Mathf.Min(nMaxWidth, nMaxHeight);
		}
		if (fAspect > 1f)
		{
			return Mathf.Min((int)(nMaxWidth / fAspect), nMaxHeight);
		}
		return nMaxHeight;
	}

	/// <summary>
	/// Returns 0 for an empty route, and also when the route ends at a position that is not a
	/// point.
	/// </summary>
	public int GetEndPointID()
	{
		if (this.m_arMove.Count == 0)
		{
			return 0;
		}
		return this.m_arMove[this.m_arMove.Count - 1].POINT_ID;
	}

	/// <summary>
	/// Kind 2 and points without a holder keep the default colour, and kind 5 is always UI_RED. For
	/// kind 6 an intimacy of 20 or more returns blue at once, while less sets red but keeps
	/// checking. A point held by the player's own kingdom becomes blue. Otherwise it becomes red
	/// when the player's policy is 1 toward the holder and either the intimacy is below 40 or the
	/// holder's policy is not 2.
	/// </summary>
	public Color GetDestStringColor(int nEndPointID, Color rDefColor, bool bUseChart = true)
	{
		Color rColor = rDefColor;
		if (nEndPointID == 0)
		{
			return rColor;
		}
		S_FIX_POINT s_FIX_POINT = MgrGVFix.FindDataPoint(nEndPointID);
		if (s_FIX_POINT == null)
		{
			return rColor;
		}
		if (s_FIX_POINT.KIND == 2)
		{
			return rColor;
		}
		if (s_FIX_POINT.KIND == 5)
		{
			rColor = DefsCol.UI_RED;
			return rColor;
		}
		int alliencePort = MgrGVPlayer.POINT.GetAlliencePort((ushort)s_FIX_POINT.ID);
		if (alliencePort == 0)
		{
			return rColor;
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
						rColor = DefsCol.CHART_RED;
					}
					else
					{
						rColor = DefsCol.UI_RED;
					}
				}
			}
		}
		if (MgrGVPlayer.KINGDOM.ID == alliencePort)
		{
			if (bUseChart)
			{
				rColor = DefsCol.CHART_BLUE;
			}
			else
			{
				rColor = DefsCol.UI_BLUE;
			}
		}
		else
		{
			int nMyIdx = Util.IDtoIDX(MgrGVPlayer.KINGDOM.ID);
			int nHolderIdx = Util.IDtoIDX(alliencePort);
			if (MgrGVPlayer.KINGDOM_RELATION.RELATION_ARRAY[nMyIdx].POLICY == 1)
			{
				int targetID = MgrGVPlayer.KINGDOM_RELATION.RELATION_ARRAY[nMyIdx].TARGET_ID;
				if (targetID == alliencePort)
				{
					int policy = MgrGVPlayer.KINGDOM_RELATION.RELATION_ARRAY[nHolderIdx].POLICY;
					int nHolderIntimacy = MgrGVPlayer.KINGDOM_RELATION.RELATION_ARRAY[nMyIdx].GetIntimacy((E_WORLD_NATION)targetID);
					if (nHolderIntimacy < 40 || policy != 2)
					{
						if (bUseChart)
						{
							rColor = DefsCol.CHART_RED;
						}
						else
						{
							rColor = DefsCol.UI_RED;
						}
					}
				}
			}
		}
		return rColor;
	}

	/// <summary>
	/// Same path as clicking a point button, but without the kind and battle checks. 23 is
	/// E_COM.UPDATED, posted with the position.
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

	/// <summary>
	/// Puts the tutorial arrow on the first point button whose base id matches. bRight is true only
	/// when the target id is 5.
	/// </summary>
	public void SetArrow(int nTargetPointID)
	{
		foreach (int nWndID in this.ID_BTN_POINT_LIST)
		{
			WndBase wndPoint = MgrWnd.Find(nWndID);
			if (!(wndPoint == null))
			{
				S_INFO_POS s_INFO_POS = wndPoint.PARAM as S_INFO_POS;
				if (s_INFO_POS != null && s_INFO_POS.POINT_ID != 0)
				{
					S_FIX_POINT s_FIX_POINT = MgrGVFix.FindDataPoint(s_INFO_POS.POINT_ID);
					if (s_FIX_POINT.POINT_BASE_ID == nTargetPointID)
					{
						bool bRight = nTargetPointID == 5;
						TBL_TUTORIAL.SetArrow(wndPoint, bRight, 0);
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// The click handlers ignore input while this returns true, including during CHANGE_MAP, until
	/// CoDrawLine sets the state back to NONE.
	/// </summary>
	public bool IsDrawing()
	{
		return this.m_eState != GVChildChart.E_STATE.NONE;
	}

	/// <summary>
	/// Stops the previous state's coroutine and clears its name, so the next Update starts the
	/// coroutine of the new state. Entering DRAW_LINE again therefore restarts drawing from the
	/// first undrawn segment.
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
	/// Example: maximums 480x320, 32 px bands and a sea 60x20 give a 416x96 chart, an x span of
	/// about 6.93 and a y span of 4.8. When the sea has no data, the previous sizes stay unchanged.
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
		this.m_fXOffset = s_FIX_SEA.X;
		this.m_fYOffset = s_FIX_SEA.Y;
		this.m_fXSpan = (float)this.m_nChartWidth / (float)s_FIX_SEA.WIDTH;
		this.m_fYSpan = (float)this.m_nChartHeight / (float)s_FIX_SEA.HEIGHT;
		if (@param.MODE == GVCPChart.E_MODE.DEPT)
		{
			this.m_infoInit.ATTR |= 128;
		}
	}

	/// <summary>
	/// Pointer positions are taken relative to the layer. Over the chart, the world position
	/// selects the sea it falls in. Over the band, x is wrapped into 0..1800, and the position
	/// counts only in an enabled sea, tested with the player's identity for that sea.
	/// </summary>
	protected bool IsOnMouseGround()
	{
		GVCPChart @param = base.GetParam<GVCPChart>();
		WndBase wndLayer = MgrWnd.Find(this.ID_BTN_LAYER);
		if (wndLayer == null)
		{
			return false;
		}
		Vector2 vMouse = MgrInput.Inst.GetMousePos();
		Vector2 vTopLeft = wndLayer.GetTopLeftGlobal();
		Vector2 vPos = vMouse - vTopLeft;
		S_FIX_SEA s_FIX_SEA = MgrGVFix.FindDataSea(@param.SEAMAP_ID);
		if (s_FIX_SEA == null)
		{
			return false;
		}
		if (this.IsMap(vPos))
		{
			Vector2 vMap = new Vector2(vPos.x - (float)this.BAND_WIDTH, vPos.y - (float)this.BAND_HEIGHT);
			Vector2 vLocal = this.Coord2Local(vMap);
			Vector2 vWorld = new Vector2(vLocal.x + (float)(s_FIX_SEA.X * 10), vLocal.y + (float)(s_FIX_SEA.Y * 10));
			S_FIX_SEA rFixHitSea = null;
			if (MgrGVPlayer.EVENT_LIST.IsActive())
			{
				rFixHitSea = MgrGVFix.GetArraySea().FindFromEventWorldMap(vWorld);
			}
			else
			{
				rFixHitSea = MgrGVFix.GetArraySea().FindFromWorldMap(vWorld);
			}
			return rFixHitSea != null && this.IsGround(vMap, vWorld, rFixHitSea, 0, false);
		}
		else
		{
			if (this.IsGlass(vPos))
			{
				Vector2 vMap2 = new Vector2(vPos.x - (float)this.BAND_WIDTH, vPos.y - (float)this.BAND_HEIGHT);
				Vector2 vLocal2 = this.Coord2Local(vMap2);
				// Adding 1800 before the modulo keeps positions left of world 0 positive. Example:
				// sea X 0 and local -20 give (-20 + 1800) % 1800 = 1780.
				float x = (vLocal2.x + (float)((s_FIX_SEA.X + 180) * 10)) % 1800f;
				Vector2 vWorld2 = new Vector2(x, vLocal2.y + (float)(s_FIX_SEA.Y * 10));
				S_FIX_SEA rFixNextSea;
				if (MgrGVPlayer.EVENT_LIST.IsActive())
				{
					rFixNextSea = MgrGVFix.GetArraySea().FindFromEventWorldMap(vWorld2);
				}
				else
				{
					rFixNextSea = MgrGVFix.GetArraySea().FindFromWorldMap(vWorld2);
				}
				if (rFixNextSea == null)
				{
					return false;
				}
				if (!MgrGVPlayer.CHART.IsEnableSeamap(rFixNextSea.ID))
				{
					return false;
				}
				int identify = MgrGVPlayer.CHART.SEA_MAP[Util.IDtoIDX(rFixNextSea.ID)];
				return this.IsGround(vMap2, vWorld2, rFixNextSea, identify, true);
			}
			return false;
		}
	}

	/// <summary>
	/// Rebuilds all chart sprites. It destroys the old centre, cover, neighbour and band windows,
	/// resets the border lists, draws the shown sea, then the neighbours, then the bands that join
	/// both world edges.
	/// </summary>
	protected void MakeChart()
	{
		MgrWnd.FindDestroy(this.ID_SPR_CENTER);
		MgrWnd.FindDestroy(this.ID_SPR_CENTER_COVER);
		foreach (int nWndID in this.ID_SPR_OUTSIDE_LIST)
		{
			MgrWnd.FindDestroy(nWndID);
		}
		this.ID_SPR_OUTSIDE_LIST.Clear();
		foreach (int nWndID in this.ID_SPR_BORDER)
		{
			MgrWnd.FindDestroy(nWndID);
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
		// The shown sea's rectangle grown by one unit on every side. A neighbour is drawn when a
		// corner of either rectangle lies inside the other.
		Rect rcAround = new Rect((float)(s_FIX_SEA.X - 1), (float)(s_FIX_SEA.Y - 1), (float)(s_FIX_SEA.WIDTH + 2), (float)(s_FIX_SEA.HEIGHT + 2));
		Vector2 vPos = this.Map2Coord(s_FIX_SEA.X, s_FIX_SEA.Y);
		Vector2 vSize = this.Map2Size(s_FIX_SEA.WIDTH, s_FIX_SEA.HEIGHT);
		InfoWndSprite initInfo = new IWChartSpr(this.ID_SPR_CENTER, @param.SEAMAP_ID, @param.IDENTIFY, (int)vPos.x, (int)vPos.y, (int)vSize.x, (int)vSize.y, this);
		WndBase wndCenter = MgrWnd.CreateSpr(initInfo);
		InfoWnd infoCover = new InfoWnd(this.ID_SPR_CENTER_COVER, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD, 0, 0, (int)vSize.x, (int)vSize.y, wndCenter, null, null);
		MgrWnd.CreateWindow<WndBase>(infoCover);
		this.SetBorderParam(s_FIX_SEA);
		S_INFO_TUTORIAL s_INFO_TUTORIAL = MgrGVPlayer.QUEST_LIST.FindTutorialInfo();
		// A hint icon that bobs sideways is added for one tutorial quest on one sea. It uses a
		// fixed window id, so the previous one is destroyed first.
		if (s_INFO_TUTORIAL != null && s_INFO_TUTORIAL.QUEST_ID == 23 && @param.SEAMAP_ID == 25)
		{
			int nIconID = 71;
			MgrWnd.FindDestroy(47);
			int nIconW = MgrGVAtlas.WidthIcon(nIconID);
			int nHintX = -nIconW * 3 / 4 + MgrGVAtlas.WidthChart(@param.SEAMAP_ID, 1) + 20;
			int nBobX = -nIconW / 4;
			IWIconSprC iWIconSprC = new IWIconSprC(47, nIconID, nHintX, 0, wndCenter);
			iWIconSprC.LAYER_TYPE = InfoWnd.E_LAYER_TYPE.OVER;
			iWIconSprC.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
			iWIconSprC.Z = 0;
			WndBase wndHint = MgrWnd.CreateSpr(iWIconSprC);
			wndHint.SetScale(0.75f);
			wndHint.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, new Vector2(nBobX, 0f), 0.75f, null, 0f);
		}
		if (@param.MODE != GVCPChart.E_MODE.TREASURE_MAP)
		{
			bool isLeft = s_FIX_SEA.X < 90;
			foreach (S_FIX_SEA rFixOther in MgrGVFix.GetArraySea())
			{
				if (rFixOther.ID != @param.SEAMAP_ID)
				{
					// A neighbour is drawn only when the player has a chart identity for that sea.
					// It pulses in alpha and its sea id is stored as the window's parameter.
					int nIdentify = MgrGVPlayer.CHART.SEA_MAP[Util.IDtoIDX(rFixOther.ID)];
					if (nIdentify != 0)
					{
						Vector2 vTopLeft = new Vector2((float)rFixOther.AdjustX(isLeft), (float)rFixOther.Y);
						Vector2 vTopRight = new Vector2((float)(rFixOther.AdjustX(isLeft) + rFixOther.WIDTH), (float)rFixOther.Y);
						Vector2 vBottomLeft = new Vector2((float)rFixOther.AdjustX(isLeft), (float)(rFixOther.Y + rFixOther.HEIGHT));
						Vector2 vBottomRight = new Vector2((float)(rFixOther.AdjustX(isLeft) + rFixOther.WIDTH), (float)(rFixOther.Y + rFixOther.HEIGHT));
						Rect rcOther = new Rect(vTopLeft.x, vTopLeft.y, (float)rFixOther.WIDTH, (float)rFixOther.HEIGHT);
						if (rcAround.Contains(vTopLeft) || rcAround.Contains(vTopRight) || rcAround.Contains(vBottomLeft) || rcAround.Contains(vBottomRight) || rcOther.Contains(new Vector2(rcAround.x, rcAround.y)) || rcOther.Contains(new Vector2(rcAround.x + rcAround.width, rcAround.y)) || rcOther.Contains(new Vector2(rcAround.x + rcAround.width, rcAround.y + rcAround.height)) || rcOther.Contains(new Vector2(rcAround.x, rcAround.y + rcAround.height)))
						{
							Vector2 vSeaPos = this.Map2Coord(rFixOther.AdjustX(isLeft), rFixOther.Y);
							Vector2 vSeaSize = this.Map2Size(rFixOther.WIDTH, rFixOther.HEIGHT);
							int nSeaSprID = MgrWnd.GetNewWindowID();
							this.ID_SPR_OUTSIDE_LIST.Add(nSeaSprID);
							InfoWndSprite infoSea = new IWChartSpr(nSeaSprID, rFixOther.ID, nIdentify, (int)vSeaPos.x, (int)vSeaPos.y, (int)vSeaSize.x, (int)vSeaSize.y, this);
							WndBase wndSea = MgrWnd.CreateSpr(infoSea);
							wndSea.SetParam(rFixOther.ID);
							int nFrameID = MgrWnd.GetNewWindowID();
							this.ID_SPR_OUTSIDE_LIST.Add(nFrameID);
							InfoWnd infoFrame = new InfoWnd(nFrameID, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD, 0, 0, (int)vSeaSize.x, (int)vSeaSize.y, wndSea, null, null);
							MgrWnd.CreateWindow<WndBase>(infoFrame);
							wndSea.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, 0.7f, 2f, null, 0f);
							this.SetBorderParam(rFixOther);
						}
					}
				}
			}
		}
		// Every right-edge range is paired with every left-edge range, and each overlap becomes
		// one band. Example: right 10..30 and left 20..50 give a band 20..30, while left 30..40
		// gives 30..30 and is skipped.
		for (int i = 0; i < this.m_arBorderRightY.Count; i++)
		{
			for (int j = 0; j < this.m_arBorderLeftY.Count; j++)
			{
				int nBandY = Mathf.Max(this.m_arBorderRightY[i], this.m_arBorderLeftY[j]);
				int nBandYMax = Mathf.Min(this.m_arBorderRightYMax[i], this.m_arBorderLeftYMax[j]);
				if (nBandYMax > nBandY)
				{
					this.m_arBorderY.Add(nBandY);
					this.m_arBorderYMax.Add(nBandYMax);
				}
			}
		}
		// The band is 40 px wide, centred on world x 0 when the shown sea starts there and on x
		// 180 otherwise. Only the band's height comes from Map2Size.
		for (int k = 0; k < this.m_arBorderY.Count; k++)
		{
			int nBandW = 40;
			int nX = (s_FIX_SEA.X != 0) ? 180 : 0;
			Vector2 vBandPos = this.Map2Coord(nX, this.m_arBorderY[k]);
			Vector2 vBandSize = this.Map2Size(nBandW, this.m_arBorderYMax[k] - this.m_arBorderY[k]);
			int nBandID = MgrWnd.GetNewWindowID();
			this.ID_SPR_BORDER.Add(nBandID);
			MgrWnd.CreateSpr(new InfoWnd(nBandID, MgrWnd.Inst.ATLAS, "FLOWCHART_VERTICALLY", (int)(vBandPos.x - (float)(nBandW / 2)), (int)vBandPos.y, nBandW, (int)vBandSize.y, this, null, null)
			{
				CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE
			});
		}
	}

	/// <summary>
	/// Seas starting at world x 0 go to the Right lists and seas ending at x 180 go to the Left
	/// lists. Any other sea adds nothing.
	/// </summary>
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
	/// Recreates the point buttons and labels for the shown sea. nBtlIdx counts battle buttons created
	/// so far and is passed to GetIconID.
	/// </summary>
	protected void MakePoint()
	{
		GVCPChart @param = base.GetParam<GVCPChart>();
		// Commands are released before the windows are destroyed, so no handler stays registered
		// for an old id.
		foreach (int nWndID in this.ID_BTN_POINT_LIST)
		{
			this.ReleaseCommand(nWndID);
			MgrWnd.FindDestroy(nWndID);
		}
		this.ID_BTN_POINT_LIST.Clear();
		foreach (int nWndID in this.ID_LBL_POINT_LIST)
		{
			this.ReleaseCommand(nWndID);
			MgrWnd.FindDestroy(nWndID);
		}
		this.ID_LBL_POINT_LIST.Clear();
		WndBase wndLayer = MgrWnd.Find(this.ID_BTN_LAYER);
		if (wndLayer == null)
		{
			return;
		}
		int nBtlIdx = 0;
		List<S_FIX_POINT> arPoint = new List<S_FIX_POINT>();
		MgrGVFix.GetArrayPoint().GetArrayBySeaMapID(ref arPoint, @param.SEAMAP_ID);
		foreach (S_FIX_POINT rFixPoint in arPoint)
		{
			if (this.IsNeedDraw(rFixPoint))
			{
				// A treasure together with pirates makes two windows: a pulsing treasure icon,
				// which gets no command and is not kept in the lists, and an enemy button over it.
				bool bTreasureAndPirates = false;
				bool bEnemyButton = false;
				int iconID = this.GetIconID(rFixPoint, nBtlIdx, ref bTreasureAndPirates);
				Vector2 vCoord = this.Local2Coord(rFixPoint.X, rFixPoint.Y);
				int nBtnW = MgrGVAtlas.WidthBtn(iconID);
				int nBtnH = MgrGVAtlas.HeightBtn(iconID);
				int nBtnX = (int)vCoord.x - nBtnW / 2 + this.BAND_WIDTH;
				int nBtnY = (int)vCoord.y - nBtnH / 2 + this.BAND_HEIGHT;
				int nBtnID = MgrWnd.GetNewWindowID();
				this.ID_BTN_POINT_LIST.Add(nBtnID);
				WndBase wndPoint = null;
				if (iconID != 0)
				{
					if (bTreasureAndPirates)
					{
						int nTreasureW = MgrGVAtlas.WidthIcon(352);
						int nTreasureH = MgrGVAtlas.WidthIcon(352);
						int nTreasureX = (int)vCoord.x - nTreasureW / 2 + this.BAND_WIDTH;
						int nTreasureY = (int)vCoord.y - nTreasureH / 2 + this.BAND_HEIGHT;
						int nTreasureID = MgrWnd.GetNewWindowID();
						InfoWnd infoTreasure = new IWIconBtn(nTreasureID, 352, nTreasureX, nTreasureY, wndLayer);
						WndBase wndTreasure = MgrWnd.CreateBtn(infoTreasure);
						wndTreasure.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, 0f, 2f, null, 0f);
						IWBtnBtn infoEnemyBtn = new IWBtnBtn(nBtnID, iconID, nBtnX, nBtnY, wndLayer);
						infoEnemyBtn.ATTR |= 256;
						wndPoint = MgrWnd.CreateBtn(infoEnemyBtn);
						bEnemyButton = true;
					}
					else if (iconID == 352)
					{
						int nTreasureW = MgrGVAtlas.WidthIcon(352);
						int nTreasureH = MgrGVAtlas.WidthIcon(352);
						int nTreasureX = (int)vCoord.x - nTreasureW / 2 + this.BAND_WIDTH;
						int nTreasureY = (int)vCoord.y - nTreasureH / 2 + this.BAND_HEIGHT;
						InfoWnd infoTreasureBtn = new IWIconBtn(nBtnID, 352, nTreasureX, nTreasureY, wndLayer);
						wndPoint = MgrWnd.CreateBtn(infoTreasureBtn);
						wndPoint.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, 0f, 2f, null, 0f);
					}
					else
					{
						IWBtnBtn infoBtn = new IWBtnBtn(nBtnID, iconID, nBtnX, nBtnY, wndLayer);
						infoBtn.ATTR |= 256;
						wndPoint = MgrWnd.CreateBtn(infoBtn);
						bEnemyButton = true;
					}
				}
				else
				{
					// Icon 0 hides the point unless the player's level is below 20 or the VIP
					// level is above 2. In that case a pulsing icon 6 button is shown instead.
					bool bShowUnknown = MgrGVPlayer.STATUS.LEVEL < 20;
					if (MgrGVPlayer.STATUS.VIP_LEVEL > 2)
					{
						bShowUnknown = true;
					}
					if (bShowUnknown)
					{
						int nUnknownW = MgrGVAtlas.WidthIcon(6);
						int nUnknownH = MgrGVAtlas.WidthIcon(6);
						int nUnknownX = (int)vCoord.x - nUnknownW / 2 + this.BAND_WIDTH;
						int nUnknownY = (int)vCoord.y - nUnknownH / 2 + this.BAND_HEIGHT;
						InfoWnd infoUnknownBtn = new IWIconBtn(nBtnID, 6, nUnknownX, nUnknownY, wndLayer);
						wndPoint = MgrWnd.CreateBtn(infoUnknownBtn);
						wndPoint.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, 0f, 2f, null, 0f);
					}
				}
				if (wndPoint != null)
				{
					// A button for which IsEnableCommand is false gets SetColTransparent(false).
					if (!this.IsEnableCommand(rFixPoint, bEnemyButton))
					{
						wndPoint.SetColTransparent(false);
					}
					int nQuestID = MgrGVPlayer.QUEST_LIST.GetDeptTargetID(rFixPoint.POINT_BASE_ID);
					// Battle ids are attached only to kind 5 points that have no quest and no
					// treasure icon, and only while nBtlIdx is below the BATTLE_POINT_ID length.
					// The loop keeps the last matching index, and an unmatched point gets ids 0.
					if (rFixPoint.KIND == 5 && nQuestID == 0 && @param.BATTLE_POINT_ID.Length > nBtlIdx && iconID != 352)
					{
						int battlePointID = 0;
						int battleDeckID = 0;
						for (int i = 0; i < @param.BATTLE_POINT_ID.Length; i++)
						{
							if (rFixPoint.ID == @param.BATTLE_POINT_ID[i])
							{
								battlePointID = @param.BATTLE_POINT_ID[i];
								battleDeckID = @param.BATTLE_DECK_ID[i];
							}
						}
						S_INFO_POS s_INFO_POS;
						if (MgrGVPlayer.EVENT_LIST.IsMatchEvent())
						{
							s_INFO_POS = new S_INFO_POS(rFixPoint, this, battlePointID, battleDeckID);
						}
						else
						{
							s_INFO_POS = new S_INFO_POS(rFixPoint, this, battlePointID, battleDeckID);
						}
						wndPoint.SetParam(s_INFO_POS);
						nBtlIdx++;
					}
					else
					{
						S_INFO_POS rPosParam = new S_INFO_POS(rFixPoint, this, 0, 0);
						wndPoint.SetParam(rPosParam);
					}
				}
				// Labels appear only in DEPT mode. A label sits below its button, or 10 px above
				// it when LABEL_POS is 1.
				if (@param.MODE == GVCPChart.E_MODE.DEPT && this.IsNeedName(rFixPoint))
				{
					int nLblID = MgrWnd.GetNewWindowID();
					this.ID_LBL_POINT_LIST.Add(nLblID);
					byte nLabelPos = rFixPoint.LABEL_POS;
					int nLblY = nBtnY + nBtnH;
					if (nLabelPos == 1)
					{
						nLblY = nBtnY - 10;
					}
					Color destStringColor = this.GetDestStringColor(rFixPoint.ID, DefsCol.SYS, true);
					int nFontSize = MgrSystem.FS_W12;
					string strName = rFixPoint.GetBaseName();
					int nTextW = (int)MgrWnd.CalcTextSize(strName, nFontSize).x;
					int nLblShift = 0;
					// Shifts the centred label so it stays inside the window. Example: window 480
					// px, button centre 470 and text 40 px give a right edge of 490 and a shift of
					// -10.
					if (nBtnX + nBtnW / 2 + nTextW / 2 > this.m_nChartWidth + this.BAND_WIDTH * 2)
					{
						nLblShift = this.m_nChartWidth + this.BAND_WIDTH * 2 - (nBtnX + nBtnW / 2 + nTextW / 2);
					}
					else if (nBtnX + nBtnW / 2 - nTextW / 2 < 0)
					{
						nLblShift = -(nBtnX + nBtnW / 2 - nTextW / 2);
					}
					InfoWndLbl infoLbl = new InfoWndLbl(nLblID, strName, destStringColor, nBtnX + nBtnW / 2 + nLblShift, nLblY, nFontSize, wndLayer, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL)
					{
						PARAM = new GVWPDecoLbl(destStringColor, DefsCol.UI)
					};
					GVWndDecoLbl.CreateFunc(infoLbl);
				}
				// The command is registered for every drawn point id, even when no window was
				// created for it.
				this.RegCommand(nBtnID, new WndBase.CmdTable(this.FUNC_BTN_POINT));
			}
		}
	}

	/// <summary>
	/// Shows the treasure point when the status is INVALID with grade 2 or less, or INVESTIGATING
	/// or SALVAGING. The single button gets no command and is not kept in ID_BTN_POINT_LIST.
	/// </summary>
	protected void MakeTreasurePoint()
	{
		GVCPChart @param = base.GetParam<GVCPChart>();
		WndBase wndLayer = MgrWnd.Find(this.ID_BTN_LAYER);
		if (wndLayer == null)
		{
			return;
		}
		int grade = @param.TREASURE_MAP_DETAIL.GRADE;
		int treasurePointID = @param.TREASURE_MAP_DETAIL.TREASURE_POINT_ID;
		int status = @param.TREASURE_MAP_DETAIL.STATUS;
		bool bShow = false;
		switch ((E_SEA_SEARCH_TREASURE_MAP_STATUS)status)
		{
		case E_SEA_SEARCH_TREASURE_MAP_STATUS.INVALID:
			if (grade <= 2)
			{
				bShow = true;
			}
			break;
		case E_SEA_SEARCH_TREASURE_MAP_STATUS.INVESTIGATING:
		case E_SEA_SEARCH_TREASURE_MAP_STATUS.SALVAGING:
			bShow = true;
			break;
		}
		if (bShow)
		{
			UnityEngine.Debug.Log("nPointID:" + treasurePointID);
			S_FIX_POINT s_FIX_POINT = MgrGVFix.FindDataPoint(treasurePointID);
			if (s_FIX_POINT == null)
			{
				return;
			}
			Vector2 vCoord = this.Local2Coord(s_FIX_POINT.X, s_FIX_POINT.Y);
			int nBtnID = MgrWnd.GetNewWindowID();
			int nIconW = MgrGVAtlas.WidthIcon(352);
			int nIconH = MgrGVAtlas.WidthIcon(352);
			int nIconX = (int)vCoord.x - nIconW / 2 + this.BAND_WIDTH;
			int nIconY = (int)vCoord.y - nIconH / 2 + this.BAND_HEIGHT;
			InfoWnd initInfo = new IWIconBtn(nBtnID, 352, nIconX, nIconY, wndLayer);
			WndBase wndBtn = null;
			wndBtn = MgrWnd.CreateBtn(initInfo);
			if (wndBtn != null)
			{
				wndBtn.SetColTransparent(false);
				S_INFO_POS rPosParam = new S_INFO_POS(s_FIX_POINT, this, 0, 0);
				wndBtn.SetParam(rPosParam);
			}
		}
	}

	/// <summary>
	/// Places the fleet icon on the centre sprite, so no band offset is added. With only the start
	/// in the route the icon sits at the start. Otherwise it sits at the newest entry in the shown
	/// sea that has CHANGE_MAP set, or at the route end when no entry qualifies.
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
		WndBase wndCenter = MgrWnd.Find(this.ID_SPR_CENTER);
		if (wndCenter == null || this.m_rDefault == null)
		{
			return;
		}
		Vector2 vShipPos = Vector2.zero;
		if (this.m_arMove.Count == 1)
		{
			vShipPos = this.Local2Coord(this.m_rDefault.X, this.m_rDefault.Y);
		}
		else
		{
			S_INFO_POS s_INFO_POS = this.m_arMove[this.m_arMove.Count - 1];
			for (int i = this.m_arMove.Count - 1; i >= 0; i--)
			{
				if (this.m_arMove[i].SEAMAP_ID == @param.SEAMAP_ID && this.m_arMove[i].CHANGE_MAP)
				{
					s_INFO_POS = this.m_arMove[i];
					break;
				}
			}
			vShipPos = new Vector2(s_INFO_POS.COORD.x, s_INFO_POS.COORD.y);
		}
		int nIconID = (int)MgrGVPlayer.SEA_SEARCH.GetMyIcon();
		int nIconW = MgrGVAtlas.WidthIcon(nIconID);
		int nIconH = MgrGVAtlas.HeightIcon(nIconID);
		InfoWndSprite initInfo = new IWIconSpr(this.ID_SPR_SHIP, nIconID, (int)vShipPos.x - nIconW / 2, (int)vShipPos.y - nIconH / 2, wndCenter);
		MgrWnd.CreateSpr(initInfo);
	}

	/// <summary>
	/// With bRebuild it destroys every line, clears the DRAW flags and at once draws, without
	/// animation, each segment whose two ends lie in the shown sea. It always enters DRAW_LINE
	/// afterwards, so CoDrawLine animates whatever is still undrawn.
	/// </summary>
	protected void MakeLine(bool bRebuild = false)
	{
		if (bRebuild)
		{
			foreach (int nWndID in this.ID_LINE_LIST)
			{
				MgrWnd.FindDestroy(nWndID);
			}
			this.ID_LINE_LIST.Clear();
			foreach (S_INFO_POS rPos in this.m_arMove)
			{
				rPos.DRAW = false;
			}
			GVCPChart @param = base.GetParam<GVCPChart>();
			WndBase wndCenter = MgrWnd.Find(this.ID_SPR_CENTER);
			if (wndCenter == null || this.m_rDefault == null)
			{
				return;
			}
			for (int i = 0; i < this.m_arMove.Count - 1; i++)
			{
				S_INFO_POS rFrom = this.m_arMove[i];
				S_INFO_POS rTo = this.m_arMove[i + 1];
				if (!rFrom.DRAW)
				{
					if (@param.SEAMAP_ID == rFrom.SEAMAP_ID && @param.SEAMAP_ID == rTo.SEAMAP_ID)
					{
						if (rFrom.SEAMAP_ID == rTo.SEAMAP_ID)
						{
							int nLineID = MgrWnd.GetNewWindowID();
							WndLine.CreateLine(nLineID, rFrom.COORD, rTo.COORD, Color.white, 24, wndCenter);
							this.ID_LINE_LIST.Add(nLineID);
							rFrom.DRAW = true;
						}
					}
				}
			}
		}
		this.ChangeState(GVChildChart.E_STATE.DRAW_LINE);
	}

	/// <summary>
	/// Creates a button covering the whole window. FUNC_BTN_LAYER reads where its capture ended,
	/// and the point buttons and treasure icons are its children.
	/// </summary>
	protected void MakeLayerButton()
	{
		MgrWnd.FindDestroy(this.ID_BTN_LAYER);
		InfoWnd initInfo = new InfoWndC(this.ID_BTN_LAYER, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD, 0, 0, this.m_infoInit.WIDTH, this.m_infoInit.HEIGHT, this, null, null)
		{
			CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE
		};
		WndBase wndLayer = MgrWnd.CreateBtn(initInfo);
		if (!this.IsEnableCommand())
		{
			wndLayer.SetColTransparent(false);
		}
		this.RegCommand(this.ID_BTN_LAYER, new WndBase.CmdTable(this.FUNC_BTN_LAYER));
	}

	/// <summary>
	/// Switches the parameters to the queued sea and to the player's identity for it. It sets the
	/// base invalidate flag and requests a full line rebuild. The state stays CHANGE_MAP until
	/// MakeLine moves it to DRAW_LINE on the next Update.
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

	/// <summary>
	/// Posts E_COM.UPDATED (23) only when the window with id 6 exists as a GVWndPortInfo.
	/// </summary>
	protected bool ChangeWndPlaceInfo()
	{
		GVWndPortInfo gVWndPortInfo = MgrWnd.Find(6) as GVWndPortInfo;
		if (gVWndPortInfo == null)
		{
			return false;
		}
		this.PostCommand(this.ID, 23, null);
		return true;
	}

	/// <summary>
	/// The button of the given point switches to its second sprite and is disabled. All other point
	/// buttons get their first sprite back and are enabled.
	/// </summary>
	protected void SetPointHighLight(int nPointID)
	{
		foreach (int nWndID in this.ID_BTN_POINT_LIST)
		{
			WndBtn wndBtn = MgrWnd.Find(nWndID) as WndBtn;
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
		S_FIX_SEA rFixHitSea = null;
		if (MgrGVPlayer.EVENT_LIST.IsActive())
		{
			rFixHitSea = MgrGVFix.GetArraySea().FindFromEventWorldMap(vWorld);
		}
		else
		{
			rFixHitSea = MgrGVFix.GetArraySea().FindFromWorldMap(vWorld);
		}
		if (rFixHitSea == null)
		{
			return false;
		}
		S_FIX_SEA rFixCurSea = MgrGVFix.FindDataSea(@param.SEAMAP_ID);
		if (rFixCurSea == null)
		{
			return false;
		}
		if (this.m_bFinished)
		{
			return false;
		}
		// Land is tested with the identity of the target sea; 0 means the current one.
		if (this.IsGround(vMap, vWorld, rFixHitSea, nTargetIdentify, true))
		{
			return false;
		}
		// An empty route gets the start again before a path is computed from its end.
		if (this.m_arMove.Count == 0)
		{
			this.m_arMove.Add(this.m_rDefault);
		}
		S_INFO_POS rFrom = this.m_arMove[this.m_arMove.Count - 1];
		List<S_INFO_POS> arRoute = new List<S_INFO_POS>();
		// nCountBefore is always 0 here, so a rejection below empties the whole candidate list.
		int nCountBefore = arRoute.Count;
		if (!this.CalcRoute(ref arRoute, rFrom, vMap, bChangeMap, true) || arRoute.Count == 0)
		{
			UnityEngine.Debug.Log("no route available");
			return false;
		}
		int nCountAfter = arRoute.Count;
		// For a change of sea, the straight line from the path end toward the click must stay at
		// sea. It is sampled at 0, 0.25, 0.5 and 0.75 of the way and clamped 2 px inside the
		// chart. Example: end (100,50) and click (140,50) test x 100, 110, 120 and 130.
		if (bChangeMap)
		{
			S_INFO_POS rPathEnd = arRoute[arRoute.Count - 1];
			for (int i = 0; i < 4; i++)
			{
				Vector2 vSample = Vector2.Lerp(rPathEnd.COORD, vMap, i * 0.25f);
				vSample.x = Mathf.Clamp(vSample.x, 2f, (float)(this.m_nChartWidth - 2));
				vSample.y = Mathf.Clamp(vSample.y, 2f, (float)(this.m_nChartHeight - 2));
				bool isLeft = vSample.x + (float)(rFixCurSea.X * 10) < 900f;
				Vector2 vSampleWorld = new Vector2(vSample.x + (float)(rFixCurSea.AdjustX(isLeft) * 10), vSample.y + (float)(rFixCurSea.Y * 10));
				if (this.IsGround(vSample, vSampleWorld, rFixCurSea, 0, false))
				{
					int nRemoveCount = nCountAfter - nCountBefore;
					arRoute.RemoveRange(nCountBefore, nRemoveCount);
					return false;
				}
			}
		}
		if (bChangeMap)
		{
			S_INFO_POS rPathEnd = arRoute[arRoute.Count - 1];
			Vector2 vLocal = this.Coord2Local(vMap);
			bool isLeft = vLocal.x + (float)(rFixHitSea.X * 10) < 900f;
			float fWorldX = (vLocal.x + (float)((rFixHitSea.X + 180) * 10)) % 1800f;
			Vector2 vWorld2 = new Vector2(fWorldX, vLocal.y + (float)(rFixHitSea.Y * 10));
			S_FIX_SEA rFixNextSea = null;
			if (MgrGVPlayer.EVENT_LIST.IsActive())
			{
				rFixNextSea = MgrGVFix.GetArraySea().FindFromEventWorldMap(vWorld2);
			}
			else
			{
				rFixNextSea = MgrGVFix.GetArraySea().FindFromWorldMap(vWorld2);
			}
			if (rFixNextSea == null)
			{
				return false;
			}
			rPathEnd.ChangeSeaMap(rFixCurSea, rFixNextSea, this);
			int nNextChartW = this.m_nChartWidth;
			int nNextChartH = this.m_nChartHeight;
			float fCurX = rFixCurSea.X * 10;
			float fCurY = rFixCurSea.Y * 10;
			float fNextX = rFixNextSea.X * 10;
			float fNextY = rFixNextSea.Y * 10;
			nNextChartW = GVChildChart.CalcWidth(rFixNextSea.ID, @param.MAX_WIDTH, @param.MAX_HEIGHT);
			nNextChartH = GVChildChart.CalcHeight(rFixNextSea.ID, @param.MAX_WIDTH, @param.MAX_HEIGHT);
			nNextChartW -= this.BAND_WIDTH * 2;
			nNextChartH -= this.BAND_HEIGHT * 2;
			// Moves the click into the next sea's local frame by subtracting the difference of the
			// origins, wrapping by 1800. Example: current X 170 and next X 0 give -1700, so the
			// 1800 correction applies; local 120 becomes 120 + 1700 - 1800 = 20.
			vLocal.x -= fNextX - fCurX;
			vLocal.y -= fNextY - fCurY;
			if (fNextX - fCurX > 900f)
			{
				vLocal.x += 1800f;
			}
			else if (fNextX - fCurX < -900f)
			{
				vLocal.x -= 1800f;
			}
			float fNextXSpan = (float)nNextChartW / (float)rFixNextSea.WIDTH;
			float fNextYSpan = (float)nNextChartH / (float)rFixNextSea.HEIGHT;
			Vector2 vTarget = new Vector2(vLocal.x / 10f * fNextXSpan, vLocal.y / 10f * fNextYSpan);
			// The entry point is clamped 2 px inside the next chart, converted back to local
			// integers, and replaces the last path step with CHANGE_MAP set.
			vTarget.x = Mathf.Clamp(vTarget.x, 2f, (float)(nNextChartW - 2));
			vTarget.y = Mathf.Clamp(vTarget.y, 2f, (float)(nNextChartH - 2));
			int nLocalX = (int)(vTarget.x * 10f / fNextXSpan);
			int nLocalY = (int)(vTarget.y * 10f / fNextYSpan);
			S_INFO_POS rEntry = new S_INFO_POS(0, rFixNextSea.ID, vTarget, nLocalX, nLocalY, this);
			rEntry.CHANGE_MAP = true;
			arRoute[arRoute.Count - 1] = rEntry;
		}
		else
		{
			// Within the same sea the click itself is added as a final node only when it lies more
			// than XSpan/6 px from the path end. Example: span 6 gives a threshold of 1 px.
			float fHalfSpan = this.m_fXSpan / 2f;
			Vector2 vLastCoord = arRoute[arRoute.Count - 1].COORD;
			if (Vector2.Distance(vLastCoord, vMap) > fHalfSpan / 3f)
			{
				S_INFO_POS rClickPos = new S_INFO_POS(0, @param.SEAMAP_ID, vMap, this);
				arRoute.Add(rClickPos);
			}
		}
		// The check comes before each add, so the route can reach MAX_LENGTH + 1 entries: the
		// start plus MAX_LENGTH steps. Any further steps are dropped, and the method still returns
		// true.
		foreach (S_INFO_POS rPos in arRoute)
		{
			if (this.m_arMove.Count > @param.MAX_LENGTH)
			{
				break;
			}
			if (this.m_arMove.Count > 1000)
			{
				break;
			}
			this.m_arMove.Add(rPos);
			nLastSeaMapID = rPos.SEAMAP_ID;
		}
		return true;
	}

	/// <summary>
	/// Computes a path to the point's position and replaces the last step with the point's own
	/// entry, or adds that entry when the path is empty. The route is marked finished even when the
	/// length limit cut the point off.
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
		Vector2 vPointCoord = rPointPos.COORD;
		S_INFO_POS rFrom = this.m_arMove[this.m_arMove.Count - 1];
		List<S_INFO_POS> arRoute = new List<S_INFO_POS>();
		if (!this.CalcRoute(ref arRoute, rFrom, vPointCoord, false, false))
		{
			return false;
		}
		if (arRoute.Count == 0)
		{
			arRoute.Add(rPointPos);
		}
		else
		{
			arRoute[arRoute.Count - 1] = rPointPos;
		}
		foreach (S_INFO_POS rPos in arRoute)
		{
			if (this.m_arMove.Count > @param.MAX_LENGTH)
			{
				break;
			}
			if (this.m_arMove.Count > 1000)
			{
				break;
			}
			this.m_arMove.Add(rPos);
			if (rPointPos == rPos)
			{
				this.SetPointHighLight(rPos.POINT_ID);
			}
		}
		this.m_bFinished = true;
		return true;
	}

	/// <summary>
	/// Finds an A* path on the grid for the shown sea and turns it into route steps in chart
	/// pixels. All steps carry the shown sea's id.
	/// </summary>
	protected bool CalcRoute(ref List<S_INFO_POS> arRoute, S_INFO_POS rFrom, Vector2 vTarget, bool bChangeMap, bool bRequirePoint = true)
	{
		// Step stride in grid nodes: about fStride+1 nodes are consumed per route node. Example: span
		// 10 → 5*0.3 = 1.5 → 2 nodes per step. Span 4 → 0.6 → 1 node per step.
		float fStride = this.m_fXSpan / 2f;
		GVCPChart @param = base.GetParam<GVCPChart>();
		int nSeaMapID = @param.SEAMAP_ID;
		Vector2 vFrom = rFrom.COORD;
		int nIdentify = @param.IDENTIFY;
		// This key matches the one InitPathFindingMap stores under, so the lookup below finds the
		// finder just built.
		string key = nSeaMapID.ToString() + "_" + nIdentify.ToString();
		if (!this.m_htPathFinding.ContainsKey(key))
		{
			this.InitPathFindingMap(nSeaMapID);
		}
		ChartPathFinding<ChartNode> chartPathFinding = this.m_htPathFinding[key];
		// Chart pixels are scaled into grid cells and clamped between 0.6 and grid size minus 1
		// (CeilToInt(0.6) is 1). Example: a 400 px chart gives an upper bound of 119.
		vFrom *= 0.3f;
		vFrom.x = Mathf.Clamp(vFrom.x, 0.6f, (float)this.m_nChartWidth * 0.3f - (float)Mathf.CeilToInt(0.6f));
		vFrom.y = Mathf.Clamp(vFrom.y, 0.6f, (float)this.m_nChartHeight * 0.3f - (float)Mathf.CeilToInt(0.6f));
		vTarget *= 0.3f;
		fStride *= 0.3f;
		vTarget.x = Mathf.Clamp(vTarget.x, 0.6f, (float)this.m_nChartWidth * 0.3f - (float)Mathf.CeilToInt(0.6f));
		vTarget.y = Mathf.Clamp(vTarget.y, 0.6f, (float)this.m_nChartHeight * 0.3f - (float)Mathf.CeilToInt(0.6f));
		LinkedList<ChartNode> linkedList = null;
		try
		{
			// An exception thrown by the search is logged and handled like finding no path.
			linkedList = chartPathFinding.Search(vFrom, vTarget, false);
		}
		catch (Exception ex)
		{
			UnityEngine.Debug.Log(ex);
		}
		if (linkedList == null)
		{
			UnityEngine.Debug.Log(vFrom.x + ":" + vFrom.y);
			UnityEngine.Debug.Log(string.Concat(new object[]
			{
				"astar fail to find route for point: x->",
				vTarget.x,
				" y->",
				vTarget.y
			}));
			return false;
		}
		// The first node is the start cell, which the route already holds.
		linkedList.RemoveFirst();
		int nStep = 0;
		while (linkedList.Count > 0)
		{
			// vFrom holds the previous step's position converted back to chart pixels while vTarget
			// stays in grid units, so this comparison matches only by coincidence. The loop
			// normally ends when the node list runs out.
			if (!bChangeMap && vFrom == vTarget)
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
			Vector2 vNode = default(Vector2);
			int nSkip = 0;
			// Consumes nodes while nSkip is at most fStride and keeps the last one taken. It stops
			// when the list runs out, so the final path node always becomes a step.
			while ((float)nSkip <= fStride)
			{
				ChartNode rNode = linkedList.First.Value;
				vNode = new Vector2((float)rNode.X, (float)rNode.Y);
				nSkip++;
				linkedList.RemoveFirst();
				if (linkedList.Count == 0)
				{
					break;
				}
			}
			vFrom = vNode;
			// Converts the grid cell back to chart pixels for the step's COORD.
			vFrom /= 0.3f;
			S_INFO_POS item = new S_INFO_POS(0, @param.SEAMAP_ID, vFrom, this);
			arRoute.Add(item);
			if (nStep > 1000)
			{
				break;
			}
			nStep++;
		}
		return true;
	}

	/// <summary>
	/// Kinds 1, 2 and 6 get the fixed port icon during events. Otherwise a quest target gets the
	/// pirate icon, an undiscovered point 0, and any other point the port icon. For kinds 5 and 7,
	/// a treasure with status 1 or 2 gives icon 352; treasure and pirates together return the
	/// pirate icon and set bTreasureAndPirates.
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
			int nQuestID = MgrGVPlayer.QUEST_LIST.GetDeptTargetID(rFixPoint.POINT_BASE_ID);
			if (nQuestID != 0)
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
			int nQuestID = MgrGVPlayer.QUEST_LIST.GetDeptTargetID(rFixPoint.POINT_BASE_ID);
			if (nQuestID != 0)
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
			int nQuestID = MgrGVPlayer.QUEST_LIST.GetDeptTargetID(rFixPoint.POINT_BASE_ID);
			if (nQuestID != 0)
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
			bool bTreasure = false;
			bool bPirates = false;
			int nTreasureIcon = 0;
			bTreasureAndPirates = false;
			foreach (S_INFO_TREASURE_MAP rTreasureMap in MgrGVPlayer.TREASURE_MAP_LIST.TREASURE_MAP)
			{
				if (rTreasureMap != null)
				{
					if (rTreasureMap.TREASURE_MAP_POINT_ID == rFixPoint.ID)
					{
						if (rTreasureMap.TREASURE_MAP_STATUS == 1 || rTreasureMap.TREASURE_MAP_STATUS == 2)
						{
							bTreasure = true;
							nTreasureIcon = 352;
							break;
						}
					}
				}
			}
			int pirateIcon = this.GetPirateIcon(rFixPoint, nBtlIdx);
			if (pirateIcon != 0)
			{
				bPirates = true;
			}
			if (bTreasure && bPirates)
			{
				bTreasureAndPirates = true;
				return pirateIcon;
			}
			if (bTreasure)
			{
				return nTreasureIcon;
			}
			if (bPirates)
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
	/// The base icon is 103 for a quest deck, or 99 for a deck from the battle parameters, where
	/// the last matching index wins. No deck data returns 0. Deck type 2, active events and the
	/// chart's subject settings can replace the result, applied in that order.
	/// </summary>
	protected int GetPirateIcon(S_FIX_POINT rFixPoint, int nBtlIdx = 0)
	{
		int result = 0;
		GVCPChart param = base.GetParam<GVCPChart>();
		bool bQuest = false;
		int nTargetDeck = 0;
		int nQuestID = MgrGVPlayer.QUEST_LIST.GetDeptTargetID(rFixPoint.POINT_BASE_ID);
		S_FIX_QUEST s_FIX_QUEST = MgrGVFix.FindDataQuest(nQuestID);
		if (s_FIX_QUEST != null)
		{
			bQuest = true;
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
			if (bQuest)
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
		int nChartID = MgrGVFix.GetArrayChart().FindChartIDByID(rFixPoint.SEAMAP_ID, rFixPoint.IDENTIFY);
		S_FIX_CHART s_FIX_CHART = MgrGVFix.FindDataChart(nChartID);
		S_CHARTDATA chartData = MgrGVPlayer.CHART.GetChartData(nChartID);
		if (s_FIX_CHART == null || chartData == null)
		{
			return result;
		}
		if (chartData.DOMINATE_FLAG != 0)
		{
			return result;
		}
		// Applies only while the chart is not dominated. For subject types 3 and 9, the deck must
		// match the subject target at the current degree; reaching the final degree (3, or 5 for
		// type 9) gives 117, any earlier degree 119.
		if (s_FIX_CHART.SUBJECT_TYPE == 3 || s_FIX_CHART.SUBJECT_TYPE == 9)
		{
			int nDegree = chartData.DOMINATE_DEGREE;
			int nSubjectDeck = s_FIX_CHART.SUBJECT_TARGET[nDegree];
			if (nTargetDeck == nSubjectDeck)
			{
				int nFinalDegree = 3;
				if (s_FIX_CHART.SUBJECT_TYPE == 9)
				{
					nFinalDegree = 5;
				}
				if (nFinalDegree == nDegree)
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
			int nSubjectDeck = s_FIX_CHART.SUBJECT_TARGET[0];
			if (nTargetDeck == nSubjectDeck)
			{
				result = 117;
			}
		}
		return result;
	}

	/// <summary>
	/// Decks above 10000 and decks without data get 95. NPC deck types 6 and 7 get 117.
	/// </summary>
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
			int nQuestID = MgrGVPlayer.QUEST_LIST.GetDeptTargetID(rFixPoint.POINT_BASE_ID);
			if (nQuestID != 0)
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
		foreach (S_INFO_TREASURE_MAP rTreasureMap in MgrGVPlayer.TREASURE_MAP_LIST.TREASURE_MAP)
		{
			if (rTreasureMap != null)
			{
				if (rTreasureMap.TREASURE_MAP_POINT_ID == rFixPoint.ID)
				{
					switch ((E_SEA_SEARCH_TREASURE_MAP_STATUS)rTreasureMap.TREASURE_MAP_STATUS)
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

	/// <summary>
	/// Labels only kinds 1 and 6, and only when the point is a quest target or has been discovered.
	/// </summary>
	protected bool IsNeedName(S_FIX_POINT rFixPoint)
	{
		int nQuestID = MgrGVPlayer.QUEST_LIST.GetDeptTargetID(rFixPoint.POINT_BASE_ID);
		return (nQuestID != 0 || MgrGVPlayer.POINT.IsDiscover((ushort)rFixPoint.ID)) && (rFixPoint.KIND == 1 || rFixPoint.KIND == 6);
	}

	/// <summary>
	/// True when the world position falls in a sea the player has enabled, looking in the event
	/// world map during events.
	/// </summary>
	protected bool IsOpenMap(int nX, int nY)
	{
		S_FIX_SEA s_FIX_SEA = null;
		if (MgrGVPlayer.EVENT_LIST.IsActive())
		{
			s_FIX_SEA = MgrGVFix.GetArraySea().FindFromEventWorldMap(new Vector2(nX, nY));
		}
		else
		{
			s_FIX_SEA = MgrGVFix.GetArraySea().FindFromWorldMap(new Vector2(nX, nY));
		}
		return s_FIX_SEA != null && MgrGVPlayer.CHART.IsEnableSeamap(s_FIX_SEA.ID);
	}

	/// <summary>
	/// Tests the chart area inside the bands. Rect.Contains includes the lower edges and excludes
	/// the upper ones.
	/// </summary>
	protected bool IsMap(Vector2 vPos)
	{
		Rect rcMap = new Rect((float)this.BAND_WIDTH, (float)this.BAND_HEIGHT, (float)this.m_nChartWidth, (float)this.m_nChartHeight);
		return rcMap.Contains(vPos);
	}

	/// <summary>
	/// True in the band ring around the chart: the side strips, the top and bottom strips and the
	/// corners. Positions exactly on a chart edge line match neither this nor IsMap.
	/// </summary>
	protected bool IsGlass(Vector2 vPos)
	{
		return (vPos.x > (float)this.BAND_WIDTH && vPos.x < (float)(this.BAND_WIDTH + this.m_nChartWidth) && (vPos.y < (float)this.BAND_HEIGHT || vPos.y > (float)(this.BAND_HEIGHT + this.m_nChartHeight))) || (vPos.y > (float)this.BAND_HEIGHT && vPos.y < (float)(this.BAND_HEIGHT + this.m_nChartHeight) && (vPos.x < (float)this.BAND_WIDTH || vPos.x > (float)(this.BAND_WIDTH + this.m_nChartWidth))) || ((vPos.y < (float)this.BAND_HEIGHT || vPos.y > (float)(this.BAND_HEIGHT + this.m_nChartHeight)) && (vPos.x < (float)this.BAND_WIDTH || vPos.x > (float)(this.BAND_WIDTH + this.m_nChartWidth)));
	}

	/// <summary>
	/// Returns true for land, for the outermost 2 px of the chart and when the atlas, sprite or
	/// texture is missing, so a failure blocks movement. For a sea other than the shown one, the
	/// position is first moved into that sea's pixel frame as in AddRoute.
	/// </summary>
	protected bool IsGround(Vector2 vMap, Vector2 vWorld, S_FIX_SEA rFixTarget, int nTgtIdentify = 0, bool bAdjust = false)
	{
		GVCPChart param = base.GetParam<GVCPChart>();
		int nSeaMapID = rFixTarget.ID;
		int nIdentify = 0;
		if (nTgtIdentify != 0)
		{
			nIdentify = nTgtIdentify;
		}
		else
		{
			nIdentify = param.IDENTIFY;
		}
		Vector2 vChart = vMap;
		Vector2 vLocal = this.Coord2Local(vMap);
		int nChartW = this.m_nChartWidth;
		int nChartH = this.m_nChartHeight;
		if (param.SEAMAP_ID != rFixTarget.ID)
		{
			nChartW = GVChildChart.CalcWidth(rFixTarget.ID, param.MAX_WIDTH, param.MAX_HEIGHT);
			nChartH = GVChildChart.CalcHeight(rFixTarget.ID, param.MAX_WIDTH, param.MAX_HEIGHT);
			nChartW -= this.BAND_WIDTH * 2;
			nChartH -= this.BAND_HEIGHT * 2;
			S_FIX_SEA s_FIX_SEA = MgrGVFix.FindDataSea(param.SEAMAP_ID);
			float fCurX = s_FIX_SEA.X * 10;
			float fCurY = s_FIX_SEA.Y * 10;
			float fTgtX = rFixTarget.X * 10;
			float fTgtY = rFixTarget.Y * 10;
			nChartW = GVChildChart.CalcWidth(rFixTarget.ID, param.MAX_WIDTH, param.MAX_HEIGHT);
			nChartH = GVChildChart.CalcHeight(rFixTarget.ID, param.MAX_WIDTH, param.MAX_HEIGHT);
			nChartW -= this.BAND_WIDTH * 2;
			nChartH -= this.BAND_HEIGHT * 2;
			vLocal.x -= fTgtX - fCurX;
			vLocal.y -= fTgtY - fCurY;
			if (fTgtX - fCurX > 900f)
			{
				vLocal.x += 1800f;
			}
			else if (fTgtX - fCurX < -900f)
			{
				vLocal.x -= 1800f;
			}
			float fXSpan = (float)nChartW / (float)rFixTarget.WIDTH;
			float fYSpan = (float)nChartH / (float)rFixTarget.HEIGHT;
			vChart = new Vector2(vLocal.x / 10f * fXSpan, vLocal.y / 10f * fYSpan);
		}
		if (vChart.x < 2f || vChart.y < 2f || vChart.x > (float)(nChartW - 2) || vChart.y > (float)(nChartH - 2))
		{
			return true;
		}
		UIAtlas uIAtlas = MgrGVAtlas.AtlasChart(nSeaMapID, nIdentify);
		if (uIAtlas == null)
		{
			UnityEngine.Debug.LogError("Atlas is null SEAMAP:" + nSeaMapID + " IDENTIFY:" + nIdentify);
			return true;
		}
		UIAtlas.Sprite sprite = uIAtlas.GetSprite(MgrGVAtlas.PathChart(nSeaMapID, nIdentify));
		if (sprite == null)
		{
			UnityEngine.Debug.LogError("Sprite is null SEAMAP:" + nSeaMapID + " IDENTIFY:" + nIdentify);
			return true;
		}
		Color[] arPixel = null;
		string strDir = "DataAtlas/ATLAS_COMMON/";
		string strName = string.Format("ATLAS_CHART_{0:D4}", nSeaMapID);
		string key = strDir + strName;
		Texture2D texture2D = null;
		if (!this.m_htColorMap.ContainsKey(key))
		{
			texture2D = (Texture2D)uIAtlas.texture;
			this.m_htColorMap.Add(key, texture2D);
			this.m_htColorArrayMap.Add(key, texture2D.GetPixels());
		}
		texture2D = this.m_htColorMap[key];
		arPixel = this.m_htColorArrayMap[key];
		if (texture2D == null)
		{
			UnityEngine.Debug.LogError("tex is null.");
			return true;
		}
		// Maps chart pixels onto the sprite's outer rectangle. Y is flipped because GetPixels
		// returns rows from the bottom, and an alpha of 0.999 or more means land.
		float fRateX = vChart.x / (float)nChartW;
		float fRateY = vChart.y / (float)nChartH;
		float fTexX = sprite.outer.x + sprite.outer.width * fRateX;
		float fTexY = sprite.outer.y + sprite.outer.height * fRateY;
		int nPixX = (int)Mathf.Clamp(fTexX, 0f, (float)texture2D.width);
		int nPixY = texture2D.height - (int)Mathf.Clamp(fTexY, 0f, (float)texture2D.height);
		int nPixIdx = nPixY * texture2D.width + nPixX;
		// An index past the array counts as sea.
		if (nPixIdx >= arPixel.Length)
		{
			UnityEngine.Debug.LogError("OUT of Map.");
			return false;
		}
		return arPixel[nPixIdx].a >= 0.999f;
	}

	/// <summary>
	/// Returns vMap when it is already sea. Otherwise it tries 8 directions at distance i, from
	/// nStartMultiplier up to 99, and returns the first sea position found. If none is found, it
	/// returns the last position tried.
	/// </summary>
	protected Vector2 FindClosetSeaPoint(Vector2 vMap, Vector2 vWorld, S_FIX_SEA rFixSea, int nStartMultiplier = 1)
	{
		Vector2 result = vMap;
		if (this.IsGround(vMap, vWorld, rFixSea, 0, false))
		{
			int[,] arDir = new int[,]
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
			bool bFound = false;
			while (i < 100)
			{
				for (int j = 0; j < arDir.GetLength(0); j++)
				{
					result = new Vector2(vMap.x + (float)arDir[j, 0] * (float)i, vMap.y + (float)arDir[j, 1] * (float)i);
					if (!this.IsGround(result, vWorld, rFixSea, 0, false))
					{
						UnityEngine.Debug.Log(i);
						bFound = true;
						break;
					}
				}
				if (bFound)
				{
					break;
				}
				i++;
			}
		}
		return result;
	}

	/// <summary>
	/// Always false in SEA_WORLDMAP mode. For ports, an active event or a quest enables the point
	/// and an undiscovered point is disabled. For kinds 5 and 7, enemy buttons are enabled and
	/// points with only a treasure entry are disabled; everything else is enabled.
	/// </summary>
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
			foreach (S_INFO_TREASURE_MAP rTreasureMap in MgrGVPlayer.TREASURE_MAP_LIST.TREASURE_MAP)
			{
				if (rTreasureMap != null)
				{
					if (rTreasureMap.TREASURE_MAP_POINT_ID == rFixPoint.ID)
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

	/// <summary>
	/// Converts sea units into window pixels, bands included, and rounds the result. Example: sea X
	/// 10, span 8 and band 32 turn x 12 into (12 - 10) * 8 + 32 = 48.
	/// </summary>
	protected Vector2 Map2Coord(int nX, int nY)
	{
		Vector2 result = Vector2.zero;
		result.x = ((float)nX - this.m_fXOffset) * this.m_fXSpan + (float)this.BAND_WIDTH;
		result.y = ((float)nY - this.m_fYOffset) * this.m_fYSpan + (float)this.BAND_HEIGHT;
		result.x = Mathf.Round(result.x);
		result.y = Mathf.Round(result.y);
		return result;
	}

	/// <summary>
	/// Floors the size and makes it even: an odd floor gets 1 more and an even floor 2 more.
	/// Example: 69.3 becomes 70 and 48.0 becomes 50.
	/// </summary>
	protected Vector2 Map2Size(int nW, int nH)
	{
		Vector2 result = Vector2.zero;
		result.x = (float)nW * this.m_fXSpan;
		result.y = (float)nH * this.m_fYSpan;
		float fFloorW = Mathf.Floor(result.x);
		float fFloorH = Mathf.Floor(result.y);
		result.x = (((int)fFloorW % 2 != 0) ? (fFloorW + 1f) : (fFloorW + 2f));
		result.y = (((int)fFloorH % 2 != 0) ? (fFloorH + 1f) : (fFloorH + 2f));
		return result;
	}

	/// <summary>
	/// Turns a window pixel into chart pixels, then local and world positions. AddRoute is called
	/// without a sea change, and 23 is posted when the route grew.
	/// </summary>
	protected void OnClickMap(Vector2 vPos)
	{
		GVCPChart @param = base.GetParam<GVCPChart>();
		S_FIX_SEA s_FIX_SEA = MgrGVFix.FindDataSea(@param.SEAMAP_ID);
		if (s_FIX_SEA == null)
		{
			return;
		}
		Vector2 vMap = new Vector2(vPos.x - (float)this.BAND_WIDTH, vPos.y - (float)this.BAND_HEIGHT);
		Vector2 vLocal = this.Coord2Local(vMap);
		Vector2 vWorld = new Vector2(vLocal.x + (float)(s_FIX_SEA.X * 10), vLocal.y + (float)(s_FIX_SEA.Y * 10));
		int nLastSeaMapID = 0;
		if (this.AddRoute(vMap, vWorld, false, ref nLastSeaMapID, 0))
		{
			this.m_bInvalidateLine = true;
			this.PostCommand(this.ID, 23, null);
		}
	}

	/// <summary>
	/// Looks up the sea beyond the band through the 1800 wrap. That sea must be enabled, and its
	/// player identity is used. With isAddRoute the route is extended into it; otherwise the method
	/// only checks for sea there and for a path from the route end.
	/// </summary>
	protected bool IsArrivalGlass(Vector2 vPos, ref int nLastSeaMapID, bool isAddRoute = false)
	{
		GVCPChart @param = base.GetParam<GVCPChart>();
		S_FIX_SEA s_FIX_SEA = MgrGVFix.FindDataSea(@param.SEAMAP_ID);
		if (s_FIX_SEA == null)
		{
			return false;
		}
		Vector2 vMap = new Vector2(vPos.x - (float)this.BAND_WIDTH, vPos.y - (float)this.BAND_HEIGHT);
		Vector2 vLocal = this.Coord2Local(vMap);
		float fWorldX = (vLocal.x + (float)((s_FIX_SEA.X + 180) * 10)) % 1800f;
		Vector2 vWorld = new Vector2(fWorldX, vLocal.y + (float)(s_FIX_SEA.Y * 10));
		S_FIX_SEA rFixNextSea = null;
		if (MgrGVPlayer.EVENT_LIST.IsActive())
		{
			rFixNextSea = MgrGVFix.GetArraySea().FindFromEventWorldMap(vWorld);
		}
		else
		{
			rFixNextSea = MgrGVFix.GetArraySea().FindFromWorldMap(vWorld);
		}
		if (rFixNextSea == null)
		{
			UnityEngine.Debug.Log("can't find seamap");
			return false;
		}
		UnityEngine.Debug.Log(rFixNextSea.ID);
		if (!MgrGVPlayer.CHART.IsEnableSeamap(rFixNextSea.ID))
		{
			return false;
		}
		int identify = MgrGVPlayer.CHART.SEA_MAP[Util.IDtoIDX(rFixNextSea.ID)];
		if (isAddRoute)
		{
			return this.AddRoute(vMap, vWorld, true, ref nLastSeaMapID, identify);
		}
		if (this.IsGround(vMap, vWorld, rFixNextSea, identify, false))
		{
			return false;
		}
		S_INFO_POS rFrom = this.m_arMove[this.m_arMove.Count - 1];
		List<S_INFO_POS> arRoute = new List<S_INFO_POS>();
		return this.CalcRoute(ref arRoute, rFrom, vMap, true, false);
	}

	/// <summary>
	/// After the route grows, the chart switches to the sea of the last node added when that
	/// differs from the sea shown.
	/// </summary>
	protected void OnClickGlass(Vector2 vPos)
	{
		int nLastSeaMapID = 0;
		if (this.IsArrivalGlass(vPos, ref nLastSeaMapID, true))
		{
			this.m_bInvalidateLine = true;
			GVCPChart @param = base.GetParam<GVCPChart>();
			if (nLastSeaMapID != 0 && nLastSeaMapID != @param.SEAMAP_ID)
			{
				this.ChangeSeaMap(nLastSeaMapID);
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
		string strDir = "DataAtlas/ATLAS_COMMON/";
		string strName = string.Format("ATLAS_CHART_{0:D4}", nSeaMapID);
		string key = strDir + strName;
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
		// The grid dimensions truncate the scaled chart size. The pixel cache is shared with
		// IsGround, but cells are sampled with GetPixel directly.
		int nGridW = (int)((float)this.m_nChartWidth * 0.3f);
		int nGridH = (int)((float)this.m_nChartHeight * 0.3f);
		int nEdge = 2;
		ChartNode[,] arNode = new ChartNode[nGridW, nGridH];
		for (int i = 0; i < nGridW; i++)
		{
			for (int j = 0; j < nGridH; j++)
			{
				float fRateX = (float)i / (float)nGridW;
				float fRateY = (float)j / (float)nGridH;
				float fTexX = sprite.outer.x + sprite.outer.width * fRateX;
				float fTexY = sprite.outer.y + sprite.outer.height * fRateY;
				int nPixX = (int)Mathf.Clamp(fTexX, 0f, (float)texture2D.width);
				int nPixY = texture2D.height - (int)Mathf.Clamp(fTexY, 0f, (float)texture2D.height);
				bool bObstacle = true;
				if (i < nEdge || j < nEdge || i > nGridW - nEdge || j > nGridH - nEdge)
				{
					bObstacle = false;
				}
				else
				{
					bObstacle = (texture2D.GetPixel(nPixX, nPixY).a >= 0.999f);
				}
				ChartNode chartNode = new ChartNode(i, j, bObstacle);
				arNode[i, j] = chartNode;
			}
		}
		ChartPathFinding<ChartNode> rPathFinding = new ChartPathFinding<ChartNode>(arNode);
		string strPathKey = nSeaMapID.ToString() + "_" + nIdentify.ToString();
		this.m_htPathFinding.Add(strPathKey, rPathFinding);
	}

	/// <summary>
	/// Only _type 0 is handled. It is ignored while drawing, and the capture end position relative
	/// to the layer decides between a chart click and a band click. Any other _type returns false.
	/// </summary>
	protected bool FUNC_BTN_LAYER(int _type, object _param)
	{
		WndBase wndLayer = MgrWnd.Find(this.ID_BTN_LAYER);
		if (wndLayer == null)
		{
			return true;
		}
		switch (_type)
		{
		case 0:
		{
			if (this.IsDrawing())
			{
				return true;
			}
			Vector2 vCaptureEnd = wndLayer.CAPTURE_END;
			Vector2 vTopLeft = wndLayer.GetTopLeftGlobal();
			Vector2 vPos = vCaptureEnd - vTopLeft;
			if (this.IsMap(vPos))
			{
				this.OnClickMap(vPos);
				return true;
			}
			if (this.IsGlass(vPos))
			{
				this.OnClickGlass(vPos);
				return true;
			}
			return true;
		}
		}
		return false;
	}

	/// <summary>
	/// Checks in order: drawing or DEPT_DISABLE ignore the click, and quest targets post QUESTPOINT
	/// (25). Other kind 2 points post RUINPOINT (26), and battle parameter points post BTLPOINT
	/// (24). Anything else routes to the point and posts UPDATED (23).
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
					int nQuestID = MgrGVPlayer.QUEST_LIST.GetDeptTargetID(s_FIX_POINT.POINT_BASE_ID);
					if (nQuestID != 0)
					{
						this.PostCommand(this.ID, 25, s_INFO_POS);
						return true;
					}
				}
				else
				{
					if (s_FIX_POINT.KIND == 1)
					{
						int nQuestID = MgrGVPlayer.QUEST_LIST.GetDeptTargetID(s_FIX_POINT.POINT_BASE_ID);
						if (nQuestID != 0)
						{
							this.PostCommand(this.ID, 25, s_INFO_POS);
							return true;
						}
					}
					else if (s_FIX_POINT.KIND == 2)
					{
						int nQuestID = MgrGVPlayer.QUEST_LIST.GetDeptTargetID(s_FIX_POINT.POINT_BASE_ID);
						if (nQuestID != 0)
						{
							this.PostCommand(this.ID, 25, s_INFO_POS);
							return true;
						}
						this.PostCommand(this.ID, 26, s_INFO_POS);
						return true;
					}
					else if (s_FIX_POINT.KIND == 6)
					{
						int nQuestID = MgrGVPlayer.QUEST_LIST.GetDeptTargetID(s_FIX_POINT.POINT_BASE_ID);
						if (nQuestID != 0)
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
	/// Adds one line every 0.05 s with a short scale pulse. It skips segments already drawn and
	/// those not lying wholly in the shown sea. It then enters CHANGE_MAP when a sea is queued,
	/// otherwise NONE.
	/// </summary>
	private IEnumerator CoDrawLine()
	{
		GVCPChart rParam = base.GetParam<GVCPChart>();
		WndBase wndChart = MgrWnd.Find(this.ID_SPR_CENTER);
		if (wndChart == null || this.m_rDefault == null)
		{
			this.ChangeState(GVChildChart.E_STATE.NONE);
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
