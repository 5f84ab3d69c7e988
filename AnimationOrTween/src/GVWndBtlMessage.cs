/*
 * Shows queued battle messages one at a time in a bar that unfolds vertically, holds the text and
 * folds away. The static Queue and IsDequeue reach the window through its BTL_MESSAGE ID. Update
 * runs a three-state cycle. NONE waits for a message and an idle tween, then starts expanding;
 * EXPAND waits for that tween and creates the label for the next message. SHOW removes the label
 * after MAX_TIME seconds and collapses the bar, hiding it only when the queue is empty.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 戦場メッセージウィンドウ
/// </summary>
public class GVWndBtlMessage : WndBase
{
	/// <summary>
	/// A per-window ID reused for every message label, so destroying it removes the current text.
	/// </summary>
	int ID_LBL_MESSAGE = MgrWnd.GetNewWindowID();

	/// <summary>
	/// The reciprocal of the 0.0001 collapse height: 0.0001 × 10000 = 1.
	/// </summary>
	const float EXPAND_RATIO = 10000.0f;
	const float MAX_TIME = 2.0f;
	
	private	Queue<string>	m_qMessage;
	
	private	E_STATE	m_eState;
	private	float	m_fPastTime;
	//------------------------------------------------------
	public GVWndBtlMessage()
	{
	}
	//------------------------------------------------------
	public	void	Start()
	{
		base.Start();
	}
	//------------------------------------------------------
	public	void	Update()
	{
		base.Update();
		switch( m_eState ){
		case E_STATE.NONE:			UpdateNone();		break;
		case E_STATE.EXPAND:		UpdateExpand();		break;
		case E_STATE.SHOW:			UpdateShow();		break;
		}
	}
	//------------------------------------------------------
	public	override	void	OnCreate()
	{
		m_qMessage = new Queue<string>();

		// Starts collapsed and hidden until the first message arrives.
		SetTweenScale( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2( 1.0f, 0.0001f ), DELAY_STD_TIME, S_INFO_TWEEN_BASE.EndHide );
		
		base.OnCreate();
	}
	//------------------------------------------------------
	public	static	void	Queue( string strMes )
	{
		GVWndBtlMessage	wdn = (MgrWnd.Find( (int)E_USER_CTRL.BTL_MESSAGE ) as GVWndBtlMessage);
		// Messages sent while no message window exists are dropped.
		if( wdn != null ){
			wdn.QueueMessage( strMes );
		}
	}
	//------------------------------------------------------
	public	static	bool	IsDequeue()
	{
		var wdn = (MgrWnd.Find( (int)E_USER_CTRL.BTL_MESSAGE ) as GVWndBtlMessage);
		if( wdn != null ){
			return wdn.IsFinish();
		}
		// A missing window counts as finished, so callers waiting on it do not stall.
		return true;
	}
		
	//------------------------------------------------------
	public	void	QueueMessage( string strMes )
	{
		m_qMessage.Enqueue( strMes );
		// Runs the state machine at once, so an idle window can begin expanding without waiting
		// for the next frame.
		Update();
	}
	//------------------------------------------------------
	public	bool	IsFinish()
	{
		if( m_qMessage.Count != 0 )			return false;
		// Becomes true once the state returns to NONE, even while the closing tween may still be
		// running.
		if( m_eState != E_STATE.NONE )		return false;
		return true;
	}
	//------------------------------------------------------
	public	static	int	CalcWidth()  { return 500; }
	//------------------------------------------------------
	public	static	int	CalcHeight()  { return 32; }
	//---------------------------------------------------------------
	protected	void	UpdateNone()
	{
		if( m_qMessage.Count == 0 )		return;
		// Waiting here keeps a new expand from starting before the previous collapse has finished.
		if( IsActiveTween() )			return;

		m_fPastTime = 0.0f;
		m_eState = E_STATE.EXPAND;

		Show();
		SetTweenScale( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( 1.0f, EXPAND_RATIO ), 0.3f );
	}
	//------------------------------------------------------
	protected	void	UpdateExpand()
	{
	 	if( IsActiveTween() ) return;
		
		MakeMessage();
		m_eState = E_STATE.SHOW;
	}
	//------------------------------------------------------
	protected	void	UpdateShow()
	{
		m_fPastTime += MgrSystem.DeltaTime();
		if( m_fPastTime > MAX_TIME ){
			//--メッセージウィンドウは消す
	        MgrWnd.FindDestroy( ID_LBL_MESSAGE );
			m_eState = E_STATE.NONE;

			//--最後の一人なら本体ウィンドウも消す
			if( m_qMessage.Count == 0 ){
				SetTweenScale( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( 1.0f, 0.0001f ), 0.3f, S_INFO_TWEEN_BASE.EndHide );
			}
			else {
				// Messages remain, so the bar collapses without hiding, and UpdateNone re-expands
				// it once this tween ends.
				SetTweenScale( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( 1.0f, 0.0001f ), 0.3f );
			}
		}
	}
	//------------------------------------------------------
	protected	void	MakeMessage()
	{
		// 古いメッセージは捨てる
        MgrWnd.FindDestroy( ID_LBL_MESSAGE );
		
		// キューが空なら何もしない
		if( m_qMessage.Count == 0 )			return;
		
		// Only one message is taken per expand, so each message gets its own show cycle.
		string	strMsg = m_qMessage.Dequeue();
		
		InfoWndLblC	infoStatus = new InfoWndLblC( ID_LBL_MESSAGE, strMsg, DefsCol.SYS, 0, 2, MgrSystem.FS_W18, this );
		MgrWnd.CreateLbl( infoStatus );
	}
	//=================================================================================
    enum E_STATE
    {
    	NONE,			// 待機中
    	EXPAND,			// 表示開始
    	SHOW,			// 表示中
    }
}
