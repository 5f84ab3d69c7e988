/*
 * Runs a three-step ship building screen: a blueprint list, the build step for the chosen
 * blueprint, and a result view. The current step lives in m_eTransit. The list and build handlers
 * only store the chosen blueprint or result UID, set the next step and raise m_bInvalidate, while
 * Rebuild destroys all three step windows and opens the one for the current step. When reopened,
 * each step window slides in from the right over CUTTING_TIME. The build cost map passed in as the
 * parameter goes to the list and is read again when the build step opens.
 */
using System.Collections.Generic;
using UnityEngine;


public class GVWndDockyardBuildShip : WndBase {
    
    public enum E_TRANSIT 
    {
        LIST,
        BUILD,
        RESULT,
    };

    /// <summary>
    /// Starts at LIST, the first value of the enum.
    /// </summary>
    private     E_TRANSIT m_eTransit;
    private     int ID_WND_BLUEPRINT_LIST = MgrWnd.GetNewWindowID();
    private     int ID_WND_BUILD_PROCESS  = MgrWnd.GetNewWindowID();
    private     int ID_WND_BUILD_RESULT   = MgrWnd.GetNewWindowID();
    private     int X_BUILT_RESULT = 60;
	private     const float CUTTING_TIME 		= 0.5f;
	/// <summary>
	/// Holds UID 0 until the build step reports a result.
	/// </summary>
	private		S_INFO_UID m_rResultUID = new S_INFO_UID(0);

    private     S_INFO_SHIP_BLUEPRINT m_rBluePrint;
    /// <summary>
    /// Cost per blueprint, keyed by the blueprint's FIX_ID; OpenBuild reads it with the indexer, so
    /// the chosen FIX_ID must be present or a KeyNotFoundException is thrown.
    /// </summary>
    private     Dictionary<int, int>  m_htBuildCost;

    /* ======================================================================= */
	/* */
	/* インターフェイス */
	/* */
	/* ======================================================================= */
	/* ======================================================================= */
	/// <summary>
	/// 初期化.
	/// </summary>
	public void Start()
	{
		base.Start();
	}

	/* ======================================================================= */
	/// <summary>
	/// 更新.
	/// </summary>
	public void Update()
	{
		base.Update();
	}

	
	/* ======================================================================= */
	/// <summary>
	/// ウィンドウ生成時のイベント.
	/// </summary>
	public override void OnCreate()
	{
        m_htBuildCost = this.GetParam <Dictionary<int, int> >();
        // Only the list and build windows get handlers; no handler is registered for the result
        // window's ID.
        RegCommand( ID_WND_BLUEPRINT_LIST, new CmdTable( FUNC_WND_BLUEPRINT_LIST ) );
        RegCommand( ID_WND_BUILD_PROCESS, new CmdTable( FUNC_WND_BUILD_SHIP ) );

		// The first list is placed at (0, 0) without the slide used when it is reopened.
		MgrWnd.CreateWindow< GVChildDockyardBlueprintList >(
			new InfoWnd( ID_WND_BLUEPRINT_LIST, 
						 0, 0, 
						 GVChildDockyardBlueprintList.CalcWidth(), 
						 GVChildDockyardBlueprintList.CalcHeight(), this ) 
				{ PARAM = m_htBuildCost }
		);

		base.OnCreate();
	}


	/* ======================================================================= */
	/// <summary>
	/// リビルド.
	/// </summary>
	public override void Rebuild()
	{
        // All three IDs are destroyed whatever the step, so at most one step window remains after
        // OpenTransit.
        MgrWnd.FindDestroy( ID_WND_BLUEPRINT_LIST );
        MgrWnd.FindDestroy( ID_WND_BUILD_PROCESS );      
		MgrWnd.FindDestroy( ID_WND_BUILD_RESULT );      

        OpenTransit( m_eTransit );

		base.Rebuild();
	}

	/* ======================================================================= */
	/// <summary>
	/// 横幅計算.
	/// </summary>
	public static int CalcWidth()
	{
		return 960;
	}

	/* ======================================================================= */
	/// <summary>
	/// 高さ計算.
	/// </summary>
	public static int CalcHeight()
	{
		return 600;
	}

    /* ======================================================================= */
	/// <summary>
	/// Transit
	/// </summary>
    protected void OpenTransit( E_TRANSIT eTransit )
    {
        switch(eTransit)
        {
        case E_TRANSIT.LIST:
            OpenBlueprintList();
            break;
        case E_TRANSIT.BUILD:
            OpenBuild();
            break;
		case E_TRANSIT.RESULT:
			OpenResult();
			break;
        }
    }

	/* ======================================================================= */
	/// <summary>
	/// List
	/// </summary>
    protected void OpenBlueprintList()
    {
        int nX = MgrSystem.IMAGE_WIDTH;
        WndBase wnd = MgrWnd.CreateWindow< GVChildDockyardBlueprintList >(
			new InfoWnd( ID_WND_BLUEPRINT_LIST, 
						 0, 0, 
						 GVChildDockyardBlueprintList.CalcWidth(), 
						 GVChildDockyardBlueprintList.CalcHeight(), this )
						{ PARAM = m_htBuildCost }
			);
        // Moved to x = IMAGE_WIDTH, then given a SIN tween of -IMAGE_WIDTH over CUTTING_TIME
        // (0.5).
        wnd.SetPos( new Vector2( nX, 0f ) );

        wnd.SetTweenTrans(
            S_INFO_TWEEN_BASE.E_TWEEN.SIN,
            new Vector2( -nX, 0f ),
            CUTTING_TIME
        );
    }

	/* ======================================================================= */
	/// <summary>
	/// Build
	/// </summary>
    protected void OpenBuild()
    {
        // Without a chosen blueprint the build step opens nothing.
        if ( m_rBluePrint == null )
        {
            return;
        }

        int nX = MgrSystem.IMAGE_WIDTH;
        WndBase wnd = MgrWnd.CreateWindow< GVChildDockyardBuildShip >(
			new InfoWnd( ID_WND_BUILD_PROCESS,
						 0, 0,
						 GVChildDockyardBuildShip.CalcWidth(),
						 GVChildDockyardBuildShip.CalcHeight(), this )
						{ PARAM = new ulong[] 
                            { 
                                m_rBluePrint.UID.ID, 
                                (ulong)m_htBuildCost[m_rBluePrint.FIX_ID] 
                            } 
						}
			);
        wnd.SetPos( new Vector2( nX, 0f ) );

        wnd.SetTweenTrans(
            S_INFO_TWEEN_BASE.E_TWEEN.SIN,
            new Vector2( -nX, 0f ),
            CUTTING_TIME
        );

    }

	/* ======================================================================= */
	/// <summary>
	/// Result
	/// </summary>
	protected void OpenResult()
	{

        int nX = MgrSystem.IMAGE_WIDTH;
        // Starts at X_BUILT_RESULT + IMAGE_WIDTH with no SetPos, so it begins 60 further right
        // than the other steps and gets the same -IMAGE_WIDTH tween.
        WndBase wnd = MgrWnd.CreateWindow< GVChildDockyardBuildResult >(
			new InfoWnd( ID_WND_BUILD_RESULT,
						 X_BUILT_RESULT + nX, 0,
						 GVChildDockyardBuildResult.CalcWidth(),
						 GVChildDockyardBuildResult.CalcHeight(), this )
						{ PARAM = m_rResultUID }
			);
        wnd.SetTweenTrans(
            S_INFO_TWEEN_BASE.E_TWEEN.SIN,
            new Vector2( -nX, 0f ),
            CUTTING_TIME
        );

	}

	/* ======================================================================= */
	/// <summary>
	/// 設計図リストのハンドラ
	/// </summary>
    protected bool FUNC_WND_BLUEPRINT_LIST( int _type, object _param )
    {
        switch( _type )
        {

        case (int)E_COMMAND_TYPE.COMMAND:
            // The list sends the picked blueprint; the direct cast throws if the parameter is
            // another type.
            m_rBluePrint = (S_INFO_SHIP_BLUEPRINT)_param;
            m_eTransit = E_TRANSIT.BUILD;
            this.m_bInvalidate = true;
            return true;
        }
        return false;
    }

	/* ======================================================================= */
	/// <summary>
	/// 建造ハンドラ
	/// </summary>
    protected bool FUNC_WND_BUILD_SHIP( int _type, object _param )
    {
        switch(_type)
        {
    
        case (int)E_COMMAND_TYPE.COMMAND:
            // The build step reports the new UID; because of the as cast, a parameter of another
            // type becomes null here.
            m_rResultUID = _param as S_INFO_UID;
			m_eTransit = E_TRANSIT.RESULT;
            this.m_bInvalidate = true;
            return true;

        // Answering no in the build step goes back to the blueprint list.
        case (int)E_COMMAND_TYPE.YESNO_NO:
			m_eTransit = E_TRANSIT.LIST;
            this.m_bInvalidate = true;
			return true;
		}
		return false;

    }
};
