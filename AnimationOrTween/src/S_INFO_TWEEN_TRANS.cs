/*
 * Moves a window's centre by an offset along the chosen curve. Each frame it passes MoveTo only
 * the change since the last frame, tracked in the current fields. IsBusy reports whether the span
 * is still running.
 */
using UnityEngine;


public	class	S_INFO_TWEEN_TRANS	: S_INFO_TWEEN_BASE
{
	public	S_INFO_TWEEN_TRANS( E_TWEEN eTween, Vector2 vMove, float fSpan, WndBase wndTarget, END_FUNCTON rFunc, float fParam )
	{
		m_eTween	= eTween;
		m_vMove		= vMove;
		m_fSpan		= fSpan;
		m_wndTarget	= wndTarget;
		m_fNowTime	= 0.0f;
		m_fMaxTime	= fSpan;			//	終了時には再計算

		m_fStartX	= wndTarget.GetCenter().x;
		m_fStartY	= wndTarget.GetCenter().y;

		m_fCurrentX	= m_fStartX;
		m_fCurrentY	= m_fStartY;

		// The target is centre plus offset; with a zero offset every per-frame difference is zero,
		// which EndDestroyWait relies on to simply wait.
		m_fMaxX		= wndTarget.GetCenter().x + vMove.x;
		m_fMaxY		= wndTarget.GetCenter().y + vMove.y;

		m_fEndX		= Mathf.Lerp( m_fStartX, m_fMaxX, CalcEndRatio() );
		m_fEndY		= Mathf.Lerp( m_fStartY, m_fMaxY, CalcEndRatio() );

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

	public bool IsBusy()
	{
		// Stays true until elapsed time passes the span, including the finishing frame itself.
		return	!IsFinish();
	}

	protected	override void Tween()
	{
		//	強制終了
		if( IsFinish() )
		{
			// The final step covers only the remaining distance to the curve's end point, so the
			// total movement adds up to the end value.
			float	endOffsetX	= m_fEndX - m_fCurrentX;
			float	endOffsetY	= m_fEndY - m_fCurrentY;
			m_wndTarget.MoveTo( new Vector2( endOffsetX,endOffsetY ) );
			return;
		}

		//	座標の差分
		float	fMove	= CalcRatio();

		float	x	= Mathf.Lerp( m_fStartX, m_fMaxX, fMove );
		float	y	= Mathf.Lerp( m_fStartY, m_fMaxY, fMove );

		float	offsetX	= x - m_fCurrentX;
		float	offsetY	= y - m_fCurrentY;
		m_wndTarget.MoveTo( new Vector2( offsetX,offsetY ) );

		m_fCurrentX	= x;
		m_fCurrentY	= y;
	}

	protected	override void Clear()
	{
		m_wndTarget.ClearTweenTrans();

		switch( m_eTween )
		{
		case	E_TWEEN.SIN_RETURN_LOOP:
			{
				// ここで指定したパラメータで再設定するんだよ
				m_wndTarget.SetTweenTrans( m_eTween, m_vMove, m_fSpan, null, 0.0f );
			}
			return;
		}

		base.Clear();
	}
}
