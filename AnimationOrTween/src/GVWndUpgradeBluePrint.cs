/*
 * A 960x600 window that holds one GVChildUpgradeBluePrint child, which slides in from the right,
 * and forwards the child's commands. OnCreate registers the child's handler and opens the child.
 * Rebuild destroys the child and opens a new one.
 */
using UnityEngine;

public class GVWndUpgradeBluePrint : WndBase
{
	private const float CUTTING_TIME = 0.5f;

	private int ID_WND_BLUEPRINT = MgrWnd.GetNewWindowID();

	private const int X_BUILT_RESULT = 115;

	// Use this for initialization
	public void Start()
	{
		base.Start();
	}

	// Update is called once per frame
	public void Update()
	{
		base.Update();
	}

	public override void OnCreate()
	{
		RegCommand(ID_WND_BLUEPRINT, new CmdTable(FUNC_WND_BLUEPRINT));

		OpenBlueprintList();

		base.OnCreate();
	}

    public override void Rebuild()
    {
		//消してから作る
		MgrWnd.FindDestroy(ID_WND_BLUEPRINT);
		OpenBlueprintList();

		base.Rebuild();
    }

	public static int CalcWidth()
	{
		return 960;
	}

	public static int CalcHeight()
	{
		return 600;
	}
    #region login 2



    /// <summary>
    /// The child starts at x = 960, one full window width out, and is tweened with (-960, 0) on a
    /// SIN curve over CUTTING_TIME (0.5).
    /// </summary>
    protected void OpenBlueprintList()
    {
		int x = 960;//基地建造は、一面しか使用しない

		InfoWnd rWndBase = new InfoWnd(ID_WND_BLUEPRINT, 0, 0, GVChildUpgradeBluePrint.CalcWidth(), GVChildUpgradeBluePrint.CalcHeight(), this);
        WndBase rWnd = MgrWnd.CreateWindow<GVChildUpgradeBluePrint>(rWndBase);
		rWnd.SetPos(new Vector2(x, 0));
		rWnd.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(-x, 0), CUTTING_TIME);
    }
    #endregion

	/// <summary>
	/// Decide, jewel and close from the child are forwarded unchanged to this window's owner.
	/// </summary>
	protected bool FUNC_WND_BLUEPRINT(int _type, object _param)
	{
		// Any other type returns false and is not forwarded.
		if( _type == (int)E_COMMAND_TYPE.COMMAND 
		   || _type == (int)GVChildUpgradeBluePrint.E_COM.JEWEL
		   || _type == (int)GVChildUpgradeBluePrint.E_COM.CLOSE )
		{
			PostCommand(ID, _type, _param);
			return true;
		}
		return false;
	}

}
