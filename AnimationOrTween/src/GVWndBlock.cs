// ブロック一覧ウィンドウ
public class GVWndBlock : WndBase 
{
	protected const int LIST_X = 26;
	protected const int LIST_Y = 29;

	/// <summary>
	/// MakeList destroys and recreates the child list under this ID, and RefreshList looks it up by
	/// the same ID.
	/// </summary>
	protected int ID_WND_LIST = MgrWnd.GetNewWindowID( );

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
		MakeList();		
		
		// ブロック画面切り替え
        GVWndFooter kFooter = MgrWnd.Find(16) as GVWndFooter;
        // Fetches the footer by window ID 16 and switches its guide message to the block-list
        // text.
        kFooter.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.General_MSG_BLOCK_04));

		base.OnCreate();
	}

	/// <summary>
	/// Refreshes the existing list in place; it does nothing if no window with ID_WND_LIST is
	/// found.
	/// </summary>
	public void RefreshList()
	{
		GVChildBlockList kList = MgrWnd.Find(ID_WND_LIST) as GVChildBlockList;
		if( null != kList )
		{
			kList.Refresh();
		}
	}

	public static int CalcWidth()
    {
        return 915;
	}

	public static int CalcHeight()
    {
        return 461;
	}

	protected void MakeList()
    {
		// Destroying first means a repeated MakeList call replaces the list rather than creating a
		// second one under the same ID.
		MgrWnd.FindDestroy(ID_WND_LIST);
        InfoWnd kInfo = new InfoWnd(ID_WND_LIST, LIST_X, LIST_Y, 
                                    GVChildBlockList.CalcWidth(), GVChildBlockList.CalcHeight(), this);
		MgrWnd.CreateWindow<GVChildBlockList>(kInfo);
	}
}
