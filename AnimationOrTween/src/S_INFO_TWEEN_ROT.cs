/*
 * Rotates a window by a delta along the chosen curve. It applies each frame's change through
 * RotateLocal as a relative offset and tracks the applied angle in the current fields.
 */
using UnityEngine;

public	class	S_INFO_TWEEN_ROT	: S_INFO_TWEEN_BASE
{
	public	S_INFO_TWEEN_ROT( E_TWEEN eTween, Vector3 vRot, float fSpan, WndBase wndTarget, END_FUNCTON rFunc, float fParam )
	{
		m_eTween	= eTween;
		// The cast to Vector2 drops Z, so a looping restart takes Z from the start and max values.
		m_vMove		= (Vector2)vRot;
		m_fSpan		= fSpan;
		m_wndTarget	= wndTarget;
		m_fNowTime	= 0.0f;
		m_fMaxTime	= fSpan;				//	終了時には再計算

		m_fStartX	= wndTarget.GetRot().x;
		m_fStartY	= wndTarget.GetRot().y;
		m_fStartZ	= wndTarget.GetRot().z;

		m_fCurrentX	= m_fStartX;
		m_fCurrentY	= m_fStartY;
		m_fCurrentZ	= m_fStartZ;

		// The target is start plus delta, e.g. start x 10 with vRot.x 90 gives 100; on the SIN
		// curve halfway through, x ≈ 10 + 90 × 0.707 ≈ 73.6.
		m_fMaxX		= wndTarget.GetRot().x + vRot.x;
		m_fMaxY		= wndTarget.GetRot().y + vRot.y;
		m_fMaxZ		= wndTarget.GetRot().z + vRot.z;

		m_fEndX		= Mathf.Lerp( m_fStartX, m_fMaxX, CalcEndRatio() );
		m_fEndY		= Mathf.Lerp( m_fStartY, m_fMaxY, CalcEndRatio() );
		m_fEndZ		= Mathf.Lerp( m_fStartZ, m_fMaxZ, CalcEndRatio() );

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
			// On finishing, this rotates by what remains to reach the curve's end angle; for
			// return curves that end is the start angle, so the window comes back.
			float	fEndOffsetX	= m_fEndX - m_fCurrentX;
			float	fEndOffsetY	= m_fEndY - m_fCurrentY;
			float	fEndOffsetZ	= m_fEndZ - m_fCurrentZ;
			m_wndTarget.RotateLocal( fEndOffsetX,fEndOffsetY,fEndOffsetZ );
			return;
		}

		//	座標に反映
		float	fMove	= CalcRatio();

		float	x	= Mathf.Lerp( m_fStartX, m_fMaxX, fMove );
		float	y	= Mathf.Lerp( m_fStartY, m_fMaxY, fMove );
		float	z	= Mathf.Lerp( m_fStartZ, m_fMaxZ, fMove );

		// RotateLocal takes an offset, so only the change since the last frame is applied, and the
		// current fields must be updated after it.
		float	fOffsetX	= x - m_fCurrentX;
		float	fOffsetY	= y - m_fCurrentY;
		float	fOffsetZ	= z - m_fCurrentZ;

		m_wndTarget.RotateLocal( fOffsetX,fOffsetY,fOffsetZ );

		m_fCurrentX	= x;
		m_fCurrentY	= y;
		m_fCurrentZ	= z;
	}

	protected	override void Clear()
	{
		m_wndTarget.ClearTweenRot();

		switch( m_eTween )
		{
		case	E_TWEEN.SIN_RETURN_LOOP:
			{
				// ここで指定したパラメータで再設定するんだよ
				m_wndTarget.SetTweenRot( m_eTween, new Vector3( m_vMove.x, m_vMove.y, m_fMaxZ - m_fStartZ ), m_fSpan, null, 0.0f );
			}
			return;
		}

		base.Clear();
	}
}
