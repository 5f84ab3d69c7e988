/*
 * Builds the homebase information panel, made of an adjutant child window, a homebase info child
 * in HOMEBASE mode, and labels for the player's name and homebase level. OnCreate creates these
 * parts before registering handlers that pass the adjutant command and the info child's UPDATE
 * command upward with PostCommand under this window's ID.
 */
using UnityEngine;


public class GVWndHomebaseInfo : WndBase 
{
	/// <summary>
	/// Positions of the child windows and labels inside this panel. LEVEL_X is the right edge of
	/// the level label because that label uses a RIGHT pivot.
	/// </summary>
	private const int X_ADJUTANT = 20;
	private const int Y_ADJUTANT = 12;
	private const int X_HOMEBASE = 21;
	private const int Y_HOMEBASE = 138;
	private const int NAME_X = 20;
	private const int NAME_Y = 15;
	private const int LEVEL_X = 420;
	private const int LEVEL_Y = 17;
	

    // ウィンドウ
	private int ID_WND_HOMEBASE_INFO = MgrWnd.GetNewWindowID();
    private int ID_WND_HOMEBASE_ADJUTANT = MgrWnd.GetNewWindowID();

	public GVWndHomebaseInfo() : base()
	{
	}

	// Use this for initialization
	void Start () 
	{
		base.Start ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		base.Update ();
	}

    public override void OnCreate()
    {
		MakeHomebaseAdjutant ();
		MakeHomebaseInfo ();
		MakePlayerInfo ();

        RegCommand(ID_WND_HOMEBASE_ADJUTANT, FUNC_HOMEBASE_ADJUTANT);
        RegCommand(ID_WND_HOMEBASE_INFO, FUNC_WND_HOMEBASE_INFO);
        base.OnCreate();
    }

	public static int CalcWidth()
	{
		return 468;
	}
	
	public static int CalcHeight()
	{
		return 324;
	}

	protected void MakeHomebaseAdjutant()
	{
		int nWidth = GVChildHomebaseAdjutant.CalcWidth ();
		int nHeight = GVChildHomebaseAdjutant.CalcHeight ();
		InfoWnd rInfo = new InfoWnd (ID_WND_HOMEBASE_ADJUTANT, X_ADJUTANT, Y_ADJUTANT, nWidth, nHeight, this);
		MgrWnd.CreateWindow<GVChildHomebaseAdjutant> (rInfo);
	}

	protected void MakeHomebaseInfo()
	{
		int nWidth = GVChildHomebaseInfo.CalcWidth ();
		int nHeight = GVChildHomebaseInfo.CalcHeight ();
		MgrWnd.CreateWindow<GVChildHomebaseInfo> (new InfoWnd (ID_WND_HOMEBASE_INFO, X_HOMEBASE, Y_HOMEBASE, nWidth, nHeight, this) {
			PARAM = new GVCPHomebaseInfo(GVCPHomebaseInfo.E_MODE.HOMEBASE)
		});
	}

	protected void MakePlayerInfo()
	{
		InfoWndLbl rName = new InfoWndLbl (MgrGVPlayer.STATUS.NAME, DefsCol.UI, NAME_X, NAME_Y, MgrSystem.FS_W20, this);
		MgrWnd.CreateLbl (rName);
		int nLv = MgrGVPlayer.HOMEBASE.LV;
		// Joins the homebase command label with the level-format message filled in with the level
		// number.
		string str = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_HOMEBASE)
			+ MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_RES_HEAD_006, nLv.ToString());
		InfoWndLbl rLevel = new InfoWndLbl (str, DefsCol.UI, LEVEL_X, LEVEL_Y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
		MgrWnd.CreateLbl (rLevel);
	}

    protected bool FUNC_HOMEBASE_ADJUTANT(int _type, object _param)
    {
        // コマンドタイプ
        if (_type ==  (int)GVWndHomebaseView.E_COM.ADJUTANT)
        {
            // The adjutant command is passed up to the parent with a parameter of 4.
            PostCommand(ID, (int)GVWndHomebaseView.E_COM.ADJUTANT, 4);
            return true;
        }
        return false;
    }

    protected bool FUNC_WND_HOMEBASE_INFO(int _type, object _param)
    {
        // コマンドタイプ
        if( _type == (int)GVChildHomebaseInfo.E_COM.UPDATE )
        {
            // Forwards the UPDATE type and its param unchanged.
            PostCommand(ID, _type, _param);
            return true;
        }
        return false;
    }

}
