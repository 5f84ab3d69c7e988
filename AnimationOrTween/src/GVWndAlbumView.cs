/*
 * Drives the album screen: a full-size view with one footer tab that returns to a contents list,
 * from which sections such as officers, ports, trade, discoveries, scenario playback, world map
 * and officer collection are chosen. Choosing an entry sends a request for that section, and the
 * matching reply callback stores the received data and calls ChangeTransit, which records the
 * section in m_eTransit and marks the view invalid. Rebuild destroys every section window and
 * reopens the current one through OpenTransit, whose Open methods load the stored reply into the
 * player's album state and create the child window. Several openers also replace the footer guide
 * message.
 */
using LitJson;
using UnityEngine;

public class GVWndAlbumView : GVWndViewBase
{
	/// <summary>
	/// Each ID is taken fresh from MgrWnd per instance; Rebuild uses the window IDs to find and
	/// destroy whichever section window is currently open.
	/// </summary>
	private int ID_WND_ALBUM_OFFICER { get; set; } = MgrWnd.GetNewWindowID();

	private int ID_WND_ALBUM_PORT { get; set; } = MgrWnd.GetNewWindowID();

	private int ID_WND_ALBUM_TRADE { get; set; } = MgrWnd.GetNewWindowID();

	private int ID_WND_ALBUM_DISCOVER { get; set; } = MgrWnd.GetNewWindowID();

	private int ID_WND_VIEW_CONTENT { get; set; } = MgrWnd.GetNewWindowID();

	private int ID_WND_SCENARIO_PLAY_BACK { get; set; } = MgrWnd.GetNewWindowID();

	private int ID_WND_WORLD_MAP { get; set; } = MgrWnd.GetNewWindowID();

	private int ID_WND_ALBUM_OFFICER_COLLECTION { get; set; } = MgrWnd.GetNewWindowID();

	/// <summary>
	/// The only footer tab, handled by FUNC_BTN_VIEW_CONTENT to go back to the contents list.
	/// </summary>
	private int ID_BTN_VIEW_CONTENT { get; set; } = MgrWnd.GetNewWindowID();

	public void Start()
	{
		base.Start();
	}

	public void Update()
	{
		base.Update();
	}

	public override void OnCreate()
	{
		int x = 0;
		int y = 0;
		// Sized with the base class's calculation, not with this class's own static CalcWidth and
		// CalcHeight.
		int width = GVWndViewBase.CalcWidth();
		int height = GVWndViewBase.CalcHeight();
		base.MakeView(GVWndViewBase.E_VIEW_TYPE.ALBUM, new Rect((float)x, (float)y, (float)width, (float)height));
		this.MakeFooter();
		base.MakeCommonFooter();
		base.RegCommand(this.ID_BTN_VIEW_CONTENT, new WndBase.CmdTable(this.FUNC_BTN_VIEW_CONTENT));
		base.RegCommand(this.ID_WND_VIEW_CONTENT, new WndBase.CmdTable(this.FUNC_WND_VIEW_CONTENT));
		// The tutorial variant of the officer request has its own callback because its reply is
		// parsed from the raw JSON rather than from the passed object.
		MgrGVProtcol.RegCallBack(E_PROTO.ALBUM_OFFICER_TUTORIAL, new MgrGVProtcol.CallBackProtocol(this.CB_ALBUM_OFFICER_TUTO_S), null);
		MgrGVProtcol.RegCallBack(E_PROTO.ALBUM_OFFICER, new MgrGVProtcol.CallBackProtocol(this.CB_ALBUM_OFFICER_S), null);
		MgrGVProtcol.RegCallBack(E_PROTO.ALBUM_PORT, new MgrGVProtcol.CallBackProtocol(this.CB_ALBUM_PORT_S), null);
		MgrGVProtcol.RegCallBack(E_PROTO.ALBUM_TRADE, new MgrGVProtcol.CallBackProtocol(this.CB_ALBUM_TRADE_S), null);
		MgrGVProtcol.RegCallBack(E_PROTO.ALBUM_DISCOVER, new MgrGVProtcol.CallBackProtocol(this.CB_ALBUM_DISCOVER_S), null);
		MgrGVProtcol.RegCallBack(E_PROTO.PLAY_BACK_SCENARIO_READY, new MgrGVProtcol.CallBackProtocol(this.CB_PLAY_BACK_SCENARIO_S), null);
		MgrGVProtcol.RegCallBack(E_PROTO.WORLD_MAP_READY, new MgrGVProtcol.CallBackProtocol(this.CB_WORLD_MAP_READY_S), null);
		MgrGVProtcol.RegCallBack(E_PROTO.ALBUM_OFFICER_COLLECTION, new MgrGVProtcol.CallBackProtocol(this.CB_ALBUM_OFFICER_COLLECTION_S), null);
		// A pending scenario-playback reservation opens that section directly and is cleared so
		// later creations start at the contents list.
		if (MgrGVApp.RESERVE_COM == E_COM_RESERVE.SCENARIO_PLAY_BACK)
		{
			this.m_eTransit = GVWndAlbumView.E_TRANSIT.SCENARIO_PLAY_BACK;
			MgrGVApp.ClearReserve();
		}
		else
		{
			this.m_eTransit = GVWndAlbumView.E_TRANSIT.CONTENTS;
		}
		// The first section is opened here directly; later switches go through ChangeTransit and
		// Rebuild.
		this.OpenTransit(this.m_eTransit);
		base.OnCreate();
	}

	public override void Rebuild()
	{
		base.Rebuild();
		// All eight section windows are torn down because any one of them may be the one currently
		// shown.
		MgrWnd.FindDestroyWithAnime(this.ID_WND_VIEW_CONTENT, InfoWnd.E_OPEN_ANIME.DELAY);
		MgrWnd.FindDestroyWithAnime(this.ID_WND_ALBUM_OFFICER, InfoWnd.E_OPEN_ANIME.DELAY);
		MgrWnd.FindDestroyWithAnime(this.ID_WND_ALBUM_PORT, InfoWnd.E_OPEN_ANIME.DELAY);
		MgrWnd.FindDestroyWithAnime(this.ID_WND_ALBUM_TRADE, InfoWnd.E_OPEN_ANIME.DELAY);
		MgrWnd.FindDestroyWithAnime(this.ID_WND_ALBUM_DISCOVER, InfoWnd.E_OPEN_ANIME.DELAY);
		MgrWnd.FindDestroyWithAnime(this.ID_WND_SCENARIO_PLAY_BACK, InfoWnd.E_OPEN_ANIME.DELAY);
		MgrWnd.FindDestroyWithAnime(this.ID_WND_WORLD_MAP, InfoWnd.E_OPEN_ANIME.DELAY);
		MgrWnd.FindDestroyWithAnime(this.ID_WND_ALBUM_OFFICER_COLLECTION, InfoWnd.E_OPEN_ANIME.DELAY);
		this.MakeFooter();
		base.MakeCommonFooter();
		this.OpenTransit(this.m_eTransit);
	}

	/// <summary>
	/// Not called by OnCreate, which uses GVWndViewBase.CalcWidth and CalcHeight instead.
	/// </summary>
	public static int CalcWidth()
	{
		return 960;
	}

	public static int CalcHeight()
	{
		return 600;
	}

	protected void MakeFooter()
	{
		int[] arID = new int[]
		{
			this.ID_BTN_VIEW_CONTENT
		};
		string[] arLabel = new string[]
		{
			MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_ALBUM_11)
		};
		base.CreateTab(arID, arLabel, 0);
	}

	protected void ChangeTransit(GVWndAlbumView.E_TRANSIT eTransit)
	{
		// While the base tab lock is active the switch is dropped; a reply arriving then has
		// already stored its data, but the view stays on the current section.
		if (this.IsTabLock())
		{
			return;
		}
		if (this.m_eTransit == eTransit)
		{
			return;
		}
		base.LockTab();
		// Direction follows enum order: from OFFICER (2) to PORT (3) gives RIGHT, from OFFICER
		// back to CONTENTS (0) gives LEFT; equal values were already rejected above.
		this.m_eNext = ((eTransit <= this.m_eTransit) ? GVWndViewBase.E_NEXT.LEFT : GVWndViewBase.E_NEXT.RIGHT);
		this.m_eTransit = eTransit;
		this.m_bInvalidate = true;
	}

	protected void OpenTransit(GVWndAlbumView.E_TRANSIT eTransit)
	{
		switch (eTransit)
		{
		case GVWndAlbumView.E_TRANSIT.CONTENTS:
			this.OpenViewContents();
			break;
		case GVWndAlbumView.E_TRANSIT.OFFICER:
			this.OpenOfficer();
			break;
		case GVWndAlbumView.E_TRANSIT.PORT:
			this.OpenPort();
			break;
		case GVWndAlbumView.E_TRANSIT.TRADE:
			this.OpenTrade();
			break;
		case GVWndAlbumView.E_TRANSIT.DISCOVER:
			this.OpenDiscover();
			break;
		case GVWndAlbumView.E_TRANSIT.SCENARIO_PLAY_BACK:
			this.OpenScenarioPlayBack();
			break;
		case GVWndAlbumView.E_TRANSIT.WORLD_MAP:
			this.OpenWorldMap();
			break;
		case GVWndAlbumView.E_TRANSIT.OFFICER_COLLECTION:
			this.OpenOfficerCollection();
			break;
		}
	}

	protected void OpenOfficer()
	{
		S_RECV_ALBUM_OFFICER_DATA albumOfficer = MgrGVRecv.GetAlbumOfficer();
		// Without a stored reply, an error is logged and no window is opened.
		if (albumOfficer == null)
		{
			Debug.LogError("No Recv Data.");
			return;
		}
		// Officer list, bonus and sea-map stack are loaded into player state before the window is
		// created with the reply as its parameter.
		MgrGVPlayer.ALBUM_LIST.InitOfficer(albumOfficer.GET_ALBUM_OFFICER());
		MgrGVPlayer.ALBUM_LIST.InitBonus(albumOfficer.GET_ALBUM_BONUS());
		MgrGVPlayer.CHART.SetSeaMapStack(albumOfficer.SEAMAP_STACK_STACK);
		MgrWnd.CreateWindow<GVWndAlbumOfficer>(new InfoWnd(this.ID_WND_ALBUM_OFFICER, 51, 114, GVWndAlbumOfficer.CalcWidth(), GVWndAlbumOfficer.CalcHeight(), this)
		{
			PARAM = albumOfficer,
			ANIME_TYPE = this.GetShowAnime()
		});
	}

	protected void OpenPort()
	{
		S_RECV_ALBUM_PORT_DATA albumPort = MgrGVRecv.GetAlbumPort();
		if (albumPort == null)
		{
			Debug.LogError("No Recv Data.");
			return;
		}
		MgrGVPlayer.ALBUM_LIST.InitBonus(albumPort.GET_ALBUM_BONUS());
		MgrWnd.CreateWindow<GVWndAlbumPort>(new InfoWnd(this.ID_WND_ALBUM_PORT, 51, 114, GVWndAlbumPort.CalcWidth(), GVWndAlbumPort.CalcHeight(), this)
		{
			PARAM = albumPort,
			ANIME_TYPE = this.GetShowAnime()
		});
	}

	/// <summary>
	/// Trade also takes the sea-map stack from the cached officer reply, when officer data has been
	/// received earlier.
	/// </summary>
	protected void OpenTrade()
	{
		S_RECV_ALBUM_OFFICER_DATA albumOfficer = MgrGVRecv.GetAlbumOfficer();
		S_RECV_ALBUM_TRADE_DATA albumTrade = MgrGVRecv.GetAlbumTrade();
		if (albumTrade == null)
		{
			Debug.LogError("No Recv Data.");
			return;
		}
		// Trade goods are initialised from the reply's TRADE_ID list; the trade reply itself
		// supplies no sea-map stack.
		MgrGVPlayer.ALBUM_LIST.InitTradeGoods(albumTrade.TRADE_ID);
		if (albumOfficer != null)
		{
			MgrGVPlayer.CHART.SetSeaMapStack(albumOfficer.SEAMAP_STACK_STACK);
		}
		MgrGVPlayer.ALBUM_LIST.InitBonus(albumTrade.GET_ALBUM_BONUS());
		MgrWnd.CreateWindow<GVWndAlbumTrade>(new InfoWnd(this.ID_WND_ALBUM_TRADE, 51, 114, GVWndAlbumTrade.CalcWidth(), GVWndAlbumTrade.CalcHeight(), this)
		{
			PARAM = albumTrade,
			ANIME_TYPE = this.GetShowAnime()
		});
	}

	protected void OpenDiscover()
	{
		S_RECV_ALBUM_DISCOVER_DATA albumDiscover = MgrGVRecv.GetAlbumDiscover();
		if (albumDiscover == null)
		{
			Debug.LogError("No Recv Data.");
			return;
		}
		MgrGVPlayer.ALBUM_LIST.InitDiscover(albumDiscover.GET_ALBUM_DISCOVER());
		MgrGVPlayer.ALBUM_LIST.InitBonus(albumDiscover.GET_ALBUM_BONUS());
		// Unlike the other sections, the window parameter is a new album-type discovery list
		// rather than the reply, and the height depends on that type.
		MgrWnd.CreateWindow<GVWndDiscoverList>(new InfoWnd(this.ID_WND_ALBUM_DISCOVER, 51, 114, GVWndDiscoverList.CalcWidth(), GVWndDiscoverList.CalcHeightFromType(GVWPDiscoveryList.E_TYPE.ALBUM), this)
		{
			PARAM = new GVWPDiscoveryList(GVWPDiscoveryList.E_TYPE.ALBUM),
			ANIME_TYPE = this.GetShowAnime()
		});
		GVWndFooter footer = MgrWnd.Find(16) as GVWndFooter;
		footer.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_ALBUM_04));
	}

	protected void OpenOfficerCollection()
	{
		S_RECV_ALBUM_OFFICER_COLLECTION_DATA albumCollectionData = MgrGVRecv.GetAlbumCollectionData();
		if (albumCollectionData == null)
		{
			Debug.LogError("No Recv Data.");
			return;
		}
		MgrGVPlayer.ALBUM_LIST.InitOfficer(albumCollectionData.GET_ALBUM_OFFICER());
		// The officer list is loaded first, then the collection IDs from the same reply.
		MgrGVPlayer.ALBUM_LIST.InitAllOfficerCollection(albumCollectionData.OFFICER_COLLECTION_ID);
		int width = GVWndOfficerCollectionList.CalcWidth();
		int height = GVWndOfficerCollectionList.CalcHeight();
		MgrWnd.CreateWindow<GVWndOfficerCollectionList>(new InfoWnd(this.ID_WND_ALBUM_OFFICER_COLLECTION, 51, 114, width, height, this)
		{
			ANIME_TYPE = this.GetShowAnime(),
			PARAM = GVWndOfficerCollectionList.E_TYPE.ZUKANN
		});
		GVWndFooter footer = MgrWnd.Find(16) as GVWndFooter;
		footer.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_COLLECTION_ALBUM_TIPS));
	}

	protected void OpenViewContents()
	{
		// The three arrays are parallel: index i of arID, arLabel and arEntity describes the same
		// contents entry, so they must stay the same length and order.
		int[] arID = new int[]
		{
			1,
			2,
			3,
			4,
			5,
			6,
			7
		};
		string[] arLabel = new string[]
		{
			MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_ALBUM_13),
			MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_SAILOR),
			MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_CITY),
			MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_TRADE),
			MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_TROVE),
			MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_WORLD_VIEW),
			MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_OTHERS_COLLECTION)
		};
		string[] arEntity = new string[]
		{
			MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_ALBUM_17),
			MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_ALBUM_14),
			MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_ALBUM_15),
			MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_ALBUM_16),
			MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_ALBUM_20),
			MgrGVFix.GetMes(E_SYS_MES.General_MSG_MENU_GUIDE_WORLDMAP),
			MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GENERAL_ALBUM_COLLECTION)
		};
		int width = GVWndViewContents.CalcWidth(GVWndViewBase.E_VIEW_TYPE.ALBUM);
		int height = GVWndViewContents.CalcHeight(GVWndViewBase.E_VIEW_TYPE.ALBUM);
		InfoWnd infoWnd = new InfoWnd(this.ID_WND_VIEW_CONTENT, 51, 114, width, height, this);
		// The literals 6, 48 and 18 match CONTENTS_SHOW_NUM, X_LIST and Y_LIST.
		GVWPViewContents param = new GVWPViewContents(6, GVWndViewBase.E_VIEW_TYPE.ALBUM, arID);
		param.SetWindowPos(48, 18);
		param.SetTitle(arLabel);
		param.SetExplain(arEntity);
		infoWnd.PARAM = param;
		infoWnd.ANIME_TYPE = this.GetShowAnime();
		MgrWnd.CreateWindow<GVWndViewContents>(infoWnd);
		GVWndFooter footer = MgrWnd.Find(16) as GVWndFooter;
		footer.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_ALBUM_18));
	}

	protected void OpenScenarioPlayBack()
	{
		// No received data is checked here; the playback reply was only stored by its callback.
		int width = GVWndScenarioPlayBack.CalcWidth();
		int height = GVWndScenarioPlayBack.CalcHeight();
		MgrWnd.CreateWindow<GVWndScenarioPlayBack>(new InfoWnd(this.ID_WND_SCENARIO_PLAY_BACK, 51, 114, width, height, this)
		{
			ANIME_TYPE = this.GetShowAnime()
		});
		GVWndFooter footer = MgrWnd.Find(16) as GVWndFooter;
		footer.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_ALBUM_19));
	}

	protected void OpenWorldMap()
	{
		// The world map reply was already applied to CHART and HOMEBASE in CB_WORLD_MAP_READY_S,
		// so nothing is read here.
		int width = GVWndWorldMap.CalcWidth();
		int height = GVWndWorldMap.CalcHeight();
		MgrWnd.CreateWindow<GVWndWorldMap>(new InfoWnd(this.ID_WND_WORLD_MAP, 51, 114, width, height, this)
		{
			ANIME_TYPE = this.GetShowAnime()
		});
		GVWndFooter footer = MgrWnd.Find(16) as GVWndFooter;
		footer.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.General_MSG_MENU_GUIDE_WORLDMAP));
	}

	protected bool FUNC_BTN_VIEW_CONTENT(int _type, object _param)
	{
		// Only command type 0 is handled; any other type is reported as unhandled with false.
		if (_type != 0)
		{
			return false;
		}
		if (this.m_eTransit == GVWndAlbumView.E_TRANSIT.CONTENTS)
		{
			return true;
		}
		// If a contents window still exists (for example during its close animation), no switch is
		// requested.
		GVWndViewContents viewContents = MgrWnd.Find<GVWndViewContents>(this.ID_WND_VIEW_CONTENT);
		if (viewContents != null)
		{
			return true;
		}
		this.ChangeTransit(GVWndAlbumView.E_TRANSIT.CONTENTS);
		return true;
	}

	protected bool FUNC_WND_VIEW_CONTENT(int _type, object _param)
	{
		// Only type 10 carrying a GVSPItemViewContents triggers a request; every path returns
		// false.
		if (_type == 10)
		{
			GVSPItemViewContents item = _param as GVSPItemViewContents;
			if (item != null)
			{
				GVWndAlbumView.E_TRANSIT transit = (GVWndAlbumView.E_TRANSIT)item.TRANSIT;
				// Choosing the contents entry itself sends nothing.
				if (transit == GVWndAlbumView.E_TRANSIT.CONTENTS)
				{
					return true;
				}
				E_PROTO proto = E_PROTO.INVALID;
				switch (transit)
				{
				case GVWndAlbumView.E_TRANSIT.OFFICER:
					// When the tutorial history check passes, the tutorial officer request is sent
					// instead, whose reply goes to CB_ALBUM_OFFICER_TUTO_S.
					if (TBL_TUTORIAL.IsHistoryTutorial())
					{
						proto = E_PROTO.ALBUM_OFFICER_TUTORIAL;
					}
					else
					{
						proto = E_PROTO.ALBUM_OFFICER;
					}
					break;
				case GVWndAlbumView.E_TRANSIT.PORT:
					proto = E_PROTO.ALBUM_PORT;
					break;
				case GVWndAlbumView.E_TRANSIT.TRADE:
					proto = E_PROTO.ALBUM_TRADE;
					break;
				case GVWndAlbumView.E_TRANSIT.DISCOVER:
					proto = E_PROTO.ALBUM_DISCOVER;
					break;
				case GVWndAlbumView.E_TRANSIT.SCENARIO_PLAY_BACK:
					proto = E_PROTO.PLAY_BACK_SCENARIO_READY;
					break;
				case GVWndAlbumView.E_TRANSIT.WORLD_MAP:
					proto = E_PROTO.WORLD_MAP_READY;
					break;
				case GVWndAlbumView.E_TRANSIT.OFFICER_COLLECTION:
					proto = E_PROTO.ALBUM_OFFICER_COLLECTION;
					break;
				default:
					Debug.LogError("Add case : " + transit);
					break;
				}
				// An unmapped transit leaves proto as INVALID after logging, so no request is
				// sent.
				if (proto != E_PROTO.INVALID)
				{
					// Every request goes out with an empty JSONPack; the section switch happens
					// only when the reply callback runs.
					MgrGVProtcol.Send(proto, new JSONPack());
				}
			}
		}
		return false;
	}

	protected bool CB_ALBUM_OFFICER_S(E_PROTO _proto, object _param)
	{
		// Data is stored before ChangeTransit because the Open method called on rebuild reads it
		// back from MgrGVRecv.
		MgrGVRecv.SetData(_proto, _param);
		this.ChangeTransit(GVWndAlbumView.E_TRANSIT.OFFICER);
		return true;
	}

	protected bool CB_ALBUM_OFFICER_TUTO_S(E_PROTO _proto, object _param)
	{
		string lastJson = MgrGVProtcol.Inst.LAST_JSON;
		// The passed parameter is ignored; the last raw JSON is deserialised as ordinary officer
		// data.
		S_RECV_ALBUM_OFFICER_DATA recvData = JsonMapper.ToObject<S_RECV_ALBUM_OFFICER_DATA>(lastJson);
		// Stored under ALBUM_OFFICER rather than the tutorial protocol, so OpenOfficer finds it
		// exactly as it would a normal officer reply.
		MgrGVRecv.SetData(E_PROTO.ALBUM_OFFICER, recvData);
		this.ChangeTransit(GVWndAlbumView.E_TRANSIT.OFFICER);
		return true;
	}

	protected bool CB_ALBUM_PORT_S(E_PROTO _proto, object _param)
	{
		MgrGVRecv.SetData(_proto, _param);
		this.ChangeTransit(GVWndAlbumView.E_TRANSIT.PORT);
		return true;
	}

	protected bool CB_ALBUM_TRADE_S(E_PROTO _proto, object _param)
	{
		MgrGVRecv.SetData(_proto, _param);
		this.ChangeTransit(GVWndAlbumView.E_TRANSIT.TRADE);
		return true;
	}

	protected bool CB_ALBUM_DISCOVER_S(E_PROTO _proto, object _param)
	{
		MgrGVRecv.SetData(_proto, _param);
		this.ChangeTransit(GVWndAlbumView.E_TRANSIT.DISCOVER);
		return true;
	}

	protected bool CB_PLAY_BACK_SCENARIO_S(E_PROTO _proto, object _param)
	{
		MgrGVRecv.SetData(_proto, _param);
		this.ChangeTransit(GVWndAlbumView.E_TRANSIT.SCENARIO_PLAY_BACK);
		return true;
	}

	protected bool CB_WORLD_MAP_READY_S(E_PROTO _proto, object _param)
	{
		// This reply is not kept in MgrGVRecv; its sea-map slots and home-base IDs are pushed
		// straight into player state.
		S_RECV_WORLD_MAP_READY_DATA recvData = _param as S_RECV_WORLD_MAP_READY_DATA;
		MgrGVPlayer.CHART.SetSeaMap(recvData.SEAMAP_SLOT);
		MgrGVPlayer.HOMEBASE.InitShowData(recvData.HOMEBASE_ID);
		this.ChangeTransit(GVWndAlbumView.E_TRANSIT.WORLD_MAP);
		return true;
	}

	protected bool CB_ALBUM_OFFICER_COLLECTION_S(E_PROTO _proto, object _param)
	{
		MgrGVRecv.SetData(_proto, _param);
		this.ChangeTransit(GVWndAlbumView.E_TRANSIT.OFFICER_COLLECTION);
		return true;
	}

	/// <summary>
	/// These constants hold the same values as the literals passed to InfoWnd and SetWindowPos
	/// above.
	/// </summary>
	private const int X_WINDOW = 51;

	private const int Y_WINDOW = 114;

	private const int X_LIST = 48;

	private const int Y_LIST = 18;

	private const int CONTENTS_SHOW_NUM = 6;

	/// <summary>
	/// The OFFICER initial value is never used for opening, because OnCreate always overwrites it
	/// first.
	/// </summary>
	private GVWndAlbumView.E_TRANSIT m_eTransit = GVWndAlbumView.E_TRANSIT.OFFICER;

	/// <summary>
	/// The declaration order sets the left or right direction computed in ChangeTransit, so
	/// reordering changes which way switches animate.
	/// </summary>
	public enum E_TRANSIT
	{
		CONTENTS,
		SCENARIO_PLAY_BACK,
		OFFICER,
		PORT,
		TRADE,
		DISCOVER,
		WORLD_MAP,
		OFFICER_COLLECTION
	}
}
