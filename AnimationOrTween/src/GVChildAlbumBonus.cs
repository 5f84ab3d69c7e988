/*
 * Shows the album bonus conditions in a titled child window with a close button and a scrolling
 * list of six visible rows. The list is built from the player's bonus entries. Each entry is
 * matched to its fixed data and flagged as obtained or trophy for the album type passed in PARAM.
 * The close button posts command 23 to this window, and the list's command handler rebuilds the
 * list when it gets that type.
 */
using System;
using System.Collections.Generic;

public class GVChildAlbumBonus : ChildBase
{
	/// <summary>
	/// CLOSE is 23, the value FUNC_BTN_CLOSE posts and FUNC_CHILD_LIST reacts to.
	/// </summary>
	public enum E_COM : int
	{
		INVALID = 22,
		CLOSE
	}

	/// <summary>
	/// These IDs are taken per instance when the object is built, before OnCreate registers
	/// commands on them.
	/// </summary>
	private int ID_CHILD_LIST = MgrWnd.GetNewWindowID();

	private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();

	private const int DEF_SHOW_CNT = 6;

	private List<GVSPItemAlbumBonus> m_arList;

	public GVChildAlbumBonus()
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

	public override void OnCreate()
	{
		int nTitleX = 239;
		int nTitleY = 24;
		int fontSize = MgrSystem.FS_W20;
		InfoWndLbl initInfo = new InfoWndLbl(MgrWnd.GetNewWindowID(), MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_BONUS_ACQUISITION_CONDITIONS), DefsCol.UI, nTitleX, nTitleY, fontSize, this);
		MgrWnd.CreateLbl(initInfo);
		GVWndFooter gVWndFooter = MgrWnd.Find(16) as GVWndFooter;
		gVWndFooter.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_ALBUM_10));
		int width = 57;
		int height = 60;
		int nBtnId = 21;
		// Half of each size, negated with integer division, gives -28 and -30, which centres the
		// 57×60 button on the window's origin corner.
		int nCloseX = 0 - width / 2;
		int nCloseY = 0 - height / 2;
		IWBtnBtnR closeBtnInfo = new IWBtnBtnR(this.ID_BTN_CLOSE, nBtnId, nCloseX, nCloseY, width, height, this);
		MgrWnd.CreateBtn(closeBtnInfo);
		this.MakeItemList();
		base.RegCommand(this.ID_BTN_CLOSE, new WndBase.CmdTable(this.FUNC_BTN_CLOSE));
		base.RegCommand(this.ID_CHILD_LIST, new WndBase.CmdTable(this.FUNC_CHILD_LIST));
		base.OnCreate();
	}

	public static int CalcWidth()
	{
		return 670;
	}

	public static int CalcHeight()
	{
		return 500;
	}

	protected void MakeItemList()
	{
		// Any existing list window is destroyed first, so the list reflects the freshly read bonus
		// entries.
		MgrWnd.FindDestroy(this.ID_CHILD_LIST);
		this.m_arList = this.GetBonusList();
		int width = GVChildListAlbumBonus.CalcWidth();
		int height = GVChildListAlbumBonus.CalcHeight(6);
		GVSPListAlbumBonus param = new GVSPListAlbumBonus(6, this.m_arList.Count, this.m_arList);
		param.SetSliderBar(true);
		GVChildListAlbumBonus gVChildListAlbumBonus = MgrWnd.Find(this.ID_CHILD_LIST) as GVChildListAlbumBonus;
		if (gVChildListAlbumBonus == null)
		{
			int x = 24;
			int y = 56;
			MgrWnd.CreateWindow<GVChildListAlbumBonus>(new InfoWnd(this.ID_CHILD_LIST, x, y, width, height, this)
			{
				PARAM = param
			});
		}
		else
		{
			gVChildListAlbumBonus.Refresh(this.m_arList);
		}
	}

	protected List<GVSPItemAlbumBonus> GetBonusList()
	{
		List<GVSPItemAlbumBonus> list = new List<GVSPItemAlbumBonus>();
		E_ALBUM_TYPE eType = (E_ALBUM_TYPE)((int)this.m_infoInit.PARAM);
		int nIndex = 0;
		// Entries without fixed data are skipped and do not advance nIndex, so the kept items are
		// numbered without gaps. If the second of three entries has no fixed data, the others get
		// 0 and 1. FLAG 1 marks an entry as obtained, 2 as a trophy, and any other value as
		// neither.
		foreach (S_INFO_ALBUM_BONUS current in MgrGVPlayer.ALBUM_LIST.BONUS_LIST)
		{
			S_FIX_ALBUM_BONUS s_FIX_ALBUM_BONUS = MgrGVFix.FindDataAlbumBonus((int)current.ID);
			if (s_FIX_ALBUM_BONUS != null)
			{
				bool getTrue = false;
				bool trophy = false;
				if (current.FLAG == 1)
				{
					getTrue = true;
				}
				else if (current.FLAG == 2)
				{
					trophy = true;
				}
				GVSPItemAlbumBonus item = new GVSPItemAlbumBonus(nIndex, (int)current.ID, getTrue, trophy, eType);
				list.Add(item);
				nIndex++;
			}
		}
		return list;
	}

	protected bool FUNC_BTN_CLOSE(int _type, object _param)
	{
		if (_type == 0)
		{
			base.PostCommand(this.ID, 23, _param);
			return true;
		}
		return false;
	}

	protected bool FUNC_CHILD_LIST(int _type, object _param)
	{
		if (_type == 23)
		{
			this.MakeItemList();
			return true;
		}
		return false;
	}
}
