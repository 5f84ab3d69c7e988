/*
 * Shows a download progress window: a title label, a step counter drawn as "now/max", a progress
 * bar and a spinning icon. Callers push values through SetStep, SetProgress and SetLabel, and
 * those calls need OnCreate to have built the children first. SetStep only records the values and
 * raises a dirty flag. Update then redraws the counter once on the next frame. SetProgress writes
 * straight into the bar and starts the icon's rotation tween only when none is running.
 */
using UnityEngine;


public class GVWndPatchDLInfo : WndBase
{
	/// <summary>
	/// Dirty flag set by SetStep and cleared by Update after MakeStep runs, so many SetStep calls
	/// within one frame cost a single label rewrite.
	/// </summary>
	private bool m_bInvalidateStep = false;
	private int m_nStepNow = 0;
	private int m_nStepMax = 0;
	
	/// <summary>
	/// Child window IDs are taken from MgrWnd when the instance is built and are later used with
	/// MgrWnd.Find to reach the children.
	/// </summary>
	private int ID_LBL_TITLE = MgrWnd.GetNewWindowID();
    private int ID_LBL_DL_STEP = MgrWnd.GetNewWindowID();
    private int ID_SPR_PROGRESS = MgrWnd.GetNewWindowID();
    private int ID_BAR_PROGRESS = MgrWnd.GetNewWindowID();
	
	/*==================================================================================================================================================================================================================================================================================================================================================*/
    /*  NGUI標準
    /*==================================================================================================================================================================================================================================================================================================================================================*/
    public GVWndPatchDLInfo()
    {
    }
	
	public void Start()
	{
		base.Start();
	}
	
	public void Update()
	{
		base.Update();
		// The text is rebuilt only when SetStep saw a change in the current or maximum value.
		if(m_bInvalidateStep)
		{
			MakeStep();
			m_bInvalidateStep = false;
		}
	}
	
	public override void OnCreate()
	{ 
		InfoWndLbl Lbl = new InfoWndLbl(ID_LBL_TITLE, "Now Loading...", DefsCol.UI, 52, 24, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(Lbl);
		InfoWndBar Bar = new InfoWndBar(ID_BAR_PROGRESS, 48, 52, 328, 20, 0, 50, 100, this);
        MgrWnd.CreateBar(Bar);

        // The icon is created as a SLAVE child; SetProgress later rotates it through
        // ID_SPR_PROGRESS.
        MgrWnd.CreateSpr(new IWIconSpr(ID_SPR_PROGRESS, 70, -20, 40, this) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE });
		
		// Builds the step label at once with the current values, 0/0 for a new window, so it
		// exists before any SetStep.
		MakeStep();
		
		base.OnCreate();
	}
	
	////////////////////////////// Public Method
	/*==================================================================================================================================================================================================================================================================================================================================================*/
    /*  公開メソッド
    /*==================================================================================================================================================================================================================================================================================================================================================*/
	// ステップの設定.
	public void SetStep(int nNow, int nMax)
	{
		// Identical values are ignored, so calling this every frame with unchanged numbers
		// triggers no redraw.
		if(m_nStepNow != nNow || m_nStepMax != nMax )
		{
			m_nStepNow = nNow;
			m_nStepMax = nMax;
			m_bInvalidateStep = true;
		}
	}
	
	// プログレスバーの設定.
	public void SetProgress(int nProg)
	{
		// Both lookups are null-checked, so calls that arrive before the children exist are
		// skipped rather than failing.
		WndBar rBar = MgrWnd.Find(ID_BAR_PROGRESS) as WndBar;
		if( rBar != null )
		{
			rBar.SetValue(nProg);
		}
		WndBase rSpr = MgrWnd.Find(ID_SPR_PROGRESS);
		if( rSpr != null )
		{
			// The rotation starts only when no tween is active, so repeated progress updates don't
			// restart the spin: a full -360 degree turn on Z with duration argument 5.0.
			if(rSpr.IsActiveTween() == false)
			{
				rSpr.SetTweenRot(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector3(0f,0f,-360f), 5.0f);
			}
		}
	}
	
	public void SetLabel(string label)
	{
		// Replaces the "Now Loading..." title text; the label must already exist, since the result
		// is used without a check.
		WndLbl lbl = MgrWnd.Find(ID_LBL_TITLE) as WndLbl;
		lbl.SetText(label);
	}

	/// <summary>
	/// Fixed window size of 424 by 100 for callers that lay out this window.
	/// </summary>
	public static int CalcWidth()
	{
		return 424;
	}
	
	public static int CalcHeight()
	{
		//1行分
	    return 100;
	}
	
	/*==================================================================================================================================================================================================================================================================================================================================================*/
    /*  内部メソッド
    /*==================================================================================================================================================================================================================================================================================================================================================*/
    // ステップ現在値と最大値の表示の作成.
    protected void MakeStep()
    {
		// Builds the counter text; for example SetStep(3, 10) gives "3/10".
		string message	= string.Empty;
		message	+= m_nStepNow.ToString();
		message	+= "/";
		message	+= m_nStepMax.ToString();
		
		WndLbl rWnd = MgrWnd.Find(ID_LBL_DL_STEP) as WndLbl;
        
        // Updates the label when it exists, else creates it right-pivoted at x 366, so the counter
        // grows leftwards as digits are added.
        if(null != rWnd)
		{
			rWnd.SetText(message);
		}
		else
		{
			InfoWndLbl Lbl = new InfoWndLbl(ID_LBL_DL_STEP, message, DefsCol.UI, 366, 24, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
			MgrWnd.CreateLbl(Lbl);
		}
    }
}
