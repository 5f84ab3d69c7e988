/*
 * A chart button that lays an invisible full-size button over itself to receive clicks and hover
 * events. Hovering adds a selection frame and leaving removes it, while Check draws a lasting
 * frame. A click posts command 0 with the button's PARAM to its owner.
 */
using UnityEngine;

/// <summary>
/// グラフ用のボタン
/// </summary>
public class GVWndChartBtn : WndBtn 
{
	private	int ID_LAYER		= MgrWnd.GetNewWindowID();
	private	int ID_SELFRAME		= MgrWnd.GetNewWindowID();
	//
	private	int ID_CHECK		= MgrWnd.GetNewWindowID();

	private bool m_bCheck = false;
	/// <summary>
	/// Start()
	/// </summary>
	private void Start()
	{
		base.Start();
	}

	/// <summary>
	/// Update()
	/// </summary>
	private void Update()
	{
		base.Update();
	}

	/// <summary>
	/// 作成されたときにアプリが呼び出します
	/// </summary>
	public override void OnCreate()
	{
		// Covers the whole button area with a null frame, so clicks reach FUNC_LAYER and hovering
		// calls OnMouseOn/OnMouseOff.
		InfoWnd infoBtn = new InfoWnd(ID_LAYER, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, 0, 0, m_infoInit.WIDTH, m_infoInit.HEIGHT, this, null, null);
		WndBase btn = MgrWnd.CreateBtn( infoBtn );
		RegCommand( ID_LAYER, new CmdTable( FUNC_LAYER) );
		btn.m_rFuncOver = OnMouseOn;
		btn.m_rFuncOverOut = OnMouseOff;

		base.OnCreate();
	}
	//-------------------------------------
	/// <summary>
	/// チェック枠の表示
	/// </summary>
	public void Check()
	{
		// Destroys any earlier frame first, so repeated calls leave a single check frame.
		MgrWnd.FindDestroy( ID_CHECK );
		InfoWnd infoBtn = new InfoWnd(ID_CHECK, MgrWnd.Inst.ATLAS, MgrWnd.PATH_SELECT, 0, 0, m_infoInit.WIDTH, m_infoInit.HEIGHT, this, null, null);
		MgrWnd.CreateWindow<WndColNull>( infoBtn );
	}
	//-------------------------------------
	/// <summary>
	/// ユニット上にマウスポインタが乗ったときのアクション
	/// </summary>
	protected void OnMouseOn()
	{
		if( m_bCheck ) return;

		InfoWnd infoBtn = new InfoWnd(ID_SELFRAME, MgrWnd.Inst.ATLAS, MgrWnd.PATH_SELECT, 0, 0, m_infoInit.WIDTH, m_infoInit.HEIGHT, this, null, null);
		MgrWnd.CreateWindow<WndColNull>( infoBtn );
	}

	/// <summary>
	/// ユニット上にマウスポインタがでたときのアクション
	/// </summary>
	protected void OnMouseOff()
	{
		// Removes only the hover frame; the frame drawn by Check stays.
		MgrWnd.FindDestroy( ID_SELFRAME );
	}
	#region Command
	protected bool FUNC_LAYER( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			PostCommand( ID, 0 , PARAM);
			return true;
		}
		return false;
	}
	#endregion
}
