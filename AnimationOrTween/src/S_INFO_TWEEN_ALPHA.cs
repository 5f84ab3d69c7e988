/*
 * Fades a window's alpha over time. The constructor reads the target's current alpha as the start
 * and precomputes the end value. Each Update, while ACTIVE, runs PreUpdate, Tween and AfterUpdate.
 * Tween lerps from the start toward fAlpha by CalcRatio, and snaps to the end value once the tween
 * is finished.
 */
using UnityEngine;

// Tween
public class S_INFO_TWEEN_ALPHA : S_INFO_TWEEN_BASE
{
	// tweenの開始
	public S_INFO_TWEEN_ALPHA ( E_TWEEN eTween , float fAlpha , float fSpan , WndBase wndTarget , END_FUNCTON rFunc , float fParam )
	{
		m_eTween		= eTween ;
		m_vMove.x		= fAlpha ;
		m_fSpan			= fSpan ;
		
		m_wndTarget		= wndTarget ;

		m_fNowTime		= 0.0f ;
		m_fMaxTime		= fSpan ;

		// 最初
		m_fStartX		= wndTarget.GetAlpha() ;
		m_fCurrentX		= m_fStartX ;

		// 最後
		m_fMaxX			= fAlpha ;
		// The end alpha is wherever the lerp lands at CalcEndRatio, which is not necessarily
		// fAlpha itself.
		m_fEndX			= Mathf.Lerp( m_fStartX , m_fMaxX , CalcEndRatio() ) ;		// X

		m_FuncEnd		= rFunc ;
		m_fParam		= fParam ;
	}

	// 更新
	public override void Update()
	{
		// 動作中なら更新
		if ( ACTIVE == false )
		{
			return;
		}

		// Tween更新
		PreUpdate() ;
			Tween() ;
		AfterUpdate() ;
	}

	// Tween
	protected override void Tween ()
	{
		// 終わっているか
		if ( IsFinish() )
		{
			m_wndTarget.SetAlpha( m_fEndX ) ;
			return ;
		}

		float		fRate		= CalcRatio() ;
		float		fAlpha		= Mathf.Lerp( m_fStartX , m_fMaxX , fRate ) ;

		// アルファ更新
		m_wndTarget.SetAlpha( fAlpha ) ;
		
		// 保存
		m_fCurrentX	= fAlpha ;
	}

	// クリア
	protected override void Clear ()
	{
		// 内容を削除
		m_wndTarget.ClearTweenAlpha() ;


		// 往復
		switch ( m_eTween )
		{
			// SIN_RETURN_LOOP restarts by registering a new alpha tween with the same alpha and
			// span, but with no end callback and a parameter of zero.
			case E_TWEEN.SIN_RETURN_LOOP :
				m_wndTarget.SetTweenAlpha( m_eTween , m_vMove.x , m_fSpan , null , 0.0f ) ;
			break ;

			// その他はデフォルトへ
			default :
				base.Clear() ;
			break ;
		}
	}
}
