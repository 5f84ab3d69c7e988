using UnityEngine;

/// <summary>
/// The full-screen fade MgrScene waits on before it changes scene. Out covers the screen (alpha
/// 1), In clears it (alpha 0); Update moves the alpha toward its target over the fade's time,
/// and IsDuring stays true until it gets there. A fade started while another runs replaces it
/// from the alpha given, and the callback given to Out is called once when its fade ends.
/// </summary>
public class InterfaceFade : MonoBehaviour
{
	public delegate void FinishCallBack();

	public const float	DEFAULT_TIME	= 0.25f;		// 標準のフェード時間（秒）

	protected float				m_fAlpha		= 0.0f;			// 現在の不透明度（0:透明 1:覆う）
	protected float				m_fFrom			= 0.0f;
	protected float				m_fTo			= 0.0f;
	protected float				m_fTime			= 0.0f;
	protected float				m_fDuration		= 0.0f;
	protected bool				m_bDuring		= false;
	protected FinishCallBack	m_rCallBack		= null;

	/// <summary>
	/// フェードアウト済み（画面を覆った状態）から始める
	/// </summary>
	public void InitOut()
	{
		m_fAlpha	= 1.0f;
		m_bDuring	= false;
		m_rCallBack	= null;
	}

	/// <summary>
	/// 画面を覆う（フェードアウト）
	/// </summary>
	public void Out( FinishCallBack _callback )
	{
		Out( m_fAlpha, 1.0f, DEFAULT_TIME, _callback );
	}

	/// <summary>
	/// 不透明度 _fFrom から _fTo へ _fTime 秒でフェードする
	/// </summary>
	public void Out( float _fFrom, float _fTo, float _fTime, FinishCallBack _callback = null )
	{
		StartFade( _fFrom, _fTo, _fTime, _callback );
	}

	/// <summary>
	/// 画面を戻す（フェードイン）
	/// </summary>
	public void In()
	{
		StartFade( m_fAlpha, 0.0f, DEFAULT_TIME, null );
	}

	/// <summary>
	/// フェード中か
	/// </summary>
	public bool IsDuring()
	{
		return m_bDuring;
	}

	/// <summary>
	/// 画面が少しでも覆われているか（フェード中を含む）
	/// </summary>
	public bool IsFade()
	{
		return m_bDuring || m_fAlpha > 0.0f;
	}

	protected void StartFade( float _fFrom, float _fTo, float _fTime, FinishCallBack _callback )
	{
		m_fFrom		= Mathf.Clamp01( _fFrom );
		m_fTo		= Mathf.Clamp01( _fTo );
		m_fAlpha	= m_fFrom;
		m_fTime		= 0.0f;
		m_fDuration	= _fTime;
		m_rCallBack	= _callback;
		m_bDuring	= true;
		// 時間が無ければその場で終える
		if( m_fDuration <= 0.0f ){
			Finish();
		}
	}

	protected void Finish()
	{
		m_fAlpha	= m_fTo;
		m_bDuring	= false;
		FinishCallBack callback = m_rCallBack;
		m_rCallBack	= null;
		if( callback != null ){
			callback();
		}
	}

	public void Update()
	{
		if( !m_bDuring ){
			return;
		}
		m_fTime += Time.deltaTime;
		if( m_fTime >= m_fDuration ){
			Finish();
			return;
		}
		m_fAlpha = Mathf.Lerp( m_fFrom, m_fTo, m_fTime / m_fDuration );
	}
}
