/*
 * Scales a window by multiplying its current scale by a factor along the chosen curve. It sets the
 * absolute scale each frame, so no running offset is needed.
 */
using UnityEngine;



public	class	S_INFO_TWEEN_SCALE	: S_INFO_TWEEN_BASE
{
	public	S_INFO_TWEEN_SCALE( E_TWEEN eTween, Vector2 vScale, float fSpan, WndBase wndTarget, END_FUNCTON rFunc, float fParam )
	{
		m_eTween	= eTween;
		m_vMove		= vScale;
		m_fSpan		= fSpan;
		m_wndTarget	= wndTarget;
		m_fNowTime	= 0.0f;
		m_fMaxTime	= fSpan;				//	終了時には再計算

		m_fStartX	= wndTarget.GetScale().x;
		m_fStartY	= wndTarget.GetScale().y;

		m_fCurrentX	= m_fStartX;
		m_fCurrentY	= m_fStartY;

		// The target is multiplicative, e.g. scale 2 with vScale.x 1.5 gives 3; a factor of 1
		// leaves that axis unchanged.
		m_fMaxX		= wndTarget.GetScale().x * vScale.x;
		m_fMaxY		= wndTarget.GetScale().y * vScale.y;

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

	protected	override void Tween()
	{
		//	強制終了
		if( IsFinish() )
		{
			// The finishing frame sets the precomputed end scale directly: the full target for
			// one-way curves, and the start scale for return curves.
			float	xEnd	= m_fEndX;
			float	yEnd	= m_fEndY;
			m_wndTarget.SetScale( xEnd,yEnd );
			return;
		}

		//	座標に反映
		float	fMove	= CalcRatio();

		float	x	= Mathf.Lerp( m_fStartX, m_fMaxX, fMove );
		float	y	= Mathf.Lerp( m_fStartY, m_fMaxY, fMove );

		m_wndTarget.SetScale( x,y );

		m_fCurrentX	= x;
		m_fCurrentY	= y;
	}

	protected	override void Clear()
	{
		m_wndTarget.ClearTweenScale();

		switch( m_eTween )
		{
		case	E_TWEEN.SIN_RETURN_LOOP:
			{
				// ここで指定したパラメータで再設定するんだよ
				m_wndTarget.SetTweenScale( m_eTween, m_vMove, m_fSpan, null, 0.0f );
			}
			return;
		}

		base.Clear();
	}
}
