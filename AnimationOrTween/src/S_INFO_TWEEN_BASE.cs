/*
 * Runs a timed tween on a WndBase window. Each subclass Update calls PreUpdate to add the frame's
 * delta time, then Tween to apply the value for the current curve ratio, then AfterUpdate, which
 * calls Clear once elapsed time passes the span. CalcRatioInternal maps elapsed time to a 0..1
 * ratio using the E_TWEEN curve. Subclasses fill the shared start, current, max and end fields in
 * their constructors, and Clear runs the optional end callback.
 */
using UnityEngine;



//====================================================================================

//	class	S_INFO_TWEEN_BASE

//------------------------------------------------------------------------------------
public	abstract class S_INFO_TWEEN_BASE
{
	public	enum	E_TWEEN
	{
		LINEAR	= 0,			//	直線
		SIN,					//	始動 最大減速
		SIN_RETURN,				//	往復
		SIN_RETURN_LOOP,		//	往復を繰り返す
		INV_COS,				//	終動	最大減速
	};

	/// <summary>
	/// Callback run from Clear when a non-looping tween ends; it receives the target window and the
	/// stored float parameter.
	/// </summary>
	public	delegate	void		END_FUNCTON	( WndBase wndTarget, float fParam );


	public	const	float			STD_SPAN	= 0.3f;		//	外部参照用

	public	bool					ACTIVE
	{
		get{ return m_bActive; }
		set{ m_bActive = value; }
	}

	/// <summary>
	/// Subclass Update returns early while this is false, so elapsed time stops advancing and the
	/// tween pauses.
	/// </summary>
	protected	bool				m_bActive	= true;

	protected	WndBase				m_wndTarget	= null;
	protected	float				m_fSpan		= 0.0f;
	protected	E_TWEEN				m_eTween	= E_TWEEN.SIN;

	protected	Vector2				m_vMove		= Vector2.zero;	//	目的座標の指定
	protected	float				m_fStartX	= 0.0f;
	protected	float				m_fStartY	= 0.0f;
	protected	float				m_fStartZ	= 0.0f;
	protected	float				m_fCurrentX	= 0.0f;
	protected	float				m_fCurrentY	= 0.0f;
	protected	float				m_fCurrentZ	= 0.0f;
	protected	float				m_fMaxX		= 0.0f;
	protected	float				m_fMaxY		= 0.0f;
	protected	float				m_fMaxZ		= 0.0f;
	protected	float				m_fEndX		= 0.0f;
	protected	float				m_fEndY		= 0.0f;
	protected	float				m_fEndZ		= 0.0f;

	protected	float				m_fNowTime	= 0.0f;
	protected	float				m_fMaxTime	= 0.0f;

	protected	END_FUNCTON			m_FuncEnd	= null;
	protected	float				m_fParam	= 0.0f;

	//	終了時構成の関数

	public	static	void EndDestroy( WndBase wndTarget, float fParam )
	{
		wndTarget.Destroy();
	}
	public	static	void EndHide( WndBase wndTarget, float fParam )
	{
		wndTarget.Hide();
	}
	public	static	void EndDestroyWait( WndBase wndTarget, float fParam )
	{
		// Starts a linear move of zero distance lasting fParam seconds whose own end callback
		// destroys the window, which gives a destroy delayed by fParam.
		wndTarget.SetTweenTrans( E_TWEEN.LINEAR, Vector2.zero, fParam, EndDestroy, 0.0f );
	}

	public	abstract void Update();					//	Updateの代わりに
	protected	abstract void Tween();

	protected	virtual void Clear()					//	終了時の処理
	{
		if( m_FuncEnd != null )
		{
			m_FuncEnd.Invoke( m_wndTarget, m_fParam );
		}
	}

	protected	void PreUpdate()
	{
		float	fDeltaTime	= MgrSystem.DeltaTime();

		m_fNowTime	+= fDeltaTime;
	}
	protected	void AfterUpdate()
	{
		//	終了したか判定して死ぬ
		if ( IsFinish() )
		{
			Clear();
		}
	}

	protected	float	CalcRatio()						//	現在の時間*移動比率→現在座標
	{
		return	CalcRatioInternal( m_fNowTime );
	}

	/// <summary>
	/// The ratio at full span is 1 for LINEAR, SIN and INV_COS, but sin(180°) ≈ 0 for the return
	/// curves, so their end value falls back to the start value.
	/// </summary>
	protected	float	CalcEndRatio()					//	終了時(記録用)
	{
		return	CalcRatioInternal( m_fMaxTime );
	}

	/// <summary>
	/// Gives the fraction of the span at which each curve reaches its peak: 1 for one-way curves
	/// and 0.5 for the return curves, whose sine peaks halfway.
	/// </summary>
	protected	float	CalcMaxRatio()
	{
		switch( m_eTween )
		{
		case	E_TWEEN.LINEAR:				return	1.0f;
		case	E_TWEEN.SIN:				return	1.0f;
		case	E_TWEEN.SIN_RETURN:
		case	E_TWEEN.SIN_RETURN_LOOP:	return	0.5f;
		case	E_TWEEN.INV_COS:			return	1.0f;
		}
		Debug.LogError( "Add Case");
		return	0.0f;
	}
	/// <summary>
	/// The ratio is not clamped. Example for fTime at half the span: LINEAR gives 0.5, SIN gives
	/// sin(45°) ≈ 0.707, INV_COS gives 1 − cos(45°) ≈ 0.293, and SIN_RETURN gives sin(90°) = 1.
	/// </summary>
	protected	float	CalcRatioInternal( float fTime )
	{
		float	fMove	= 0.0f;

		switch( m_eTween )
		{
		//	直線
		case	E_TWEEN.LINEAR:
			fMove	= 1.0f * fTime / m_fMaxTime;
			break;
		//	sinカーブ
		case	E_TWEEN.SIN:
			{
				float fDegi	= (90.0f*Mathf.Deg2Rad) * fTime / m_fMaxTime;
				fMove	= Mathf.Sin( fDegi );
			}
			break;
		//	invCosカーブ
		case	E_TWEEN.INV_COS:
			{
				float fDegi	= (90.0f*Mathf.Deg2Rad) * fTime / m_fMaxTime;
				fMove	= 1.0f - Mathf.Cos( fDegi );
			}
			break;
		//	sin往復カーブ
		case	E_TWEEN.SIN_RETURN:
		case	E_TWEEN.SIN_RETURN_LOOP:
			{
				float fDegi	= (180.0f*Mathf.Deg2Rad) * fTime / m_fMaxTime;
				fMove	= Mathf.Sin( fDegi );
			}
			break;
		default:
			Debug.LogError( "Add Case");
			break;
		}

		return	fMove;
	}

	protected	bool	IsFinish()
	{
		// The test is strict, so a frame landing exactly on the span still interpolates, and
		// finishing is detected only once time passes it.
		return	m_fNowTime > m_fMaxTime;
	}
}
