/*
 * Tweens a window's RGB colour between two colours along the chosen curve and keeps the window's
 * current alpha every frame. Looping tweens re-register themselves in Clear.
 */
using UnityEngine;


public	class	S_INFO_TWEEN_COLOR	: S_INFO_TWEEN_BASE
{
	private	Color				m_rStart	= Color.clear;
	private	Color				m_rEnd		= Color.clear;

	public	S_INFO_TWEEN_COLOR( E_TWEEN eTween, Color rSt,Color rEd, float fSpan, WndBase wndTarget, END_FUNCTON rFunc, float fParam )
	{
		m_eTween	= eTween;
		m_rStart	= rSt;
		m_rEnd		= rEd;
		m_fSpan		= fSpan;
		m_wndTarget	= wndTarget;
		m_fNowTime	= 0.0f;
		m_fMaxTime	= fSpan;				//	終了時には再計算

		m_fEndX		= Mathf.Lerp( m_fStartX, m_fMaxX, CalcEndRatio() );

		m_FuncEnd	= rFunc;
		m_fParam	= fParam;
	}

	public override void Update() 
	{
		if( !ACTIVE )
		{
			return;
		}
		PreUpdate();

		Tween();

		AfterUpdate();
	}

	protected	override void Tween() 
	{
		if( IsFinish() )
		{
			// On the finishing frame, snap to the curve's final colour so the last frame is exact, keeping
			// the current alpha.
			Color	rFin	= Color.Lerp( m_rStart, m_rEnd, CalcEndRatio() );
					rFin.a	= m_wndTarget.GetAlpha();
			m_wndTarget.SetColor( rFin, true ); 
			return;
		}
		float	fMove	= CalcRatio();
		Color	rCol	= Color.Lerp( m_rStart, m_rEnd, fMove );
				// Alpha is read back from the window, so this tween never changes transparency.
				rCol.a	= m_wndTarget.GetAlpha();
		
		m_wndTarget.SetColor( rCol, true ); 
	}

	protected	override void Clear()
	{
		m_wndTarget.ClearTweenColor();
		switch( m_eTween )
		{
		// A loop restarts with the same colours and span but with no callback, so the base end
		// callback never runs for a looping colour tween.
		case	E_TWEEN.SIN_RETURN_LOOP:
			{
				// ここで指定したパラメータで再設定するんだよ
				m_wndTarget.SetTweenColor( m_eTween, m_rStart, m_rEnd, m_fSpan, null, 0.0f );
			}
			return;
		}

		base.Clear();
	}
}
