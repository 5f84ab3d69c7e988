/// <summary>
/// プロフィールウィンドウパラメータ
/// </summary>
public class GVWPProfileOther {

	private S_RECV_OTHER_PROFILE_READY_DATA	m_rParam;

	/// <summary>
	/// フレンドから飛んできたか
	/// </summary>
	private E_COM			m_eFrom = E_COM.OTHER;

	/// <summary>
	/// Kinds of caller that can open the window; FRIEND through OTHER run from 0 to 3, while
	/// INVALID is set apart at -1.
	/// </summary>
	public enum E_COM {
		FRIEND = 0,
		SEARCH,
		BLOCK,
		OTHER,
		INVALID = -1,	// 呼び出し元なし
	}


	//! コンストラクタ
	public GVWPProfileOther(	S_RECV_OTHER_PROFILE_READY_DATA	_rParam,
								E_COM _eFrom = E_COM.OTHER		)
	{
		m_rParam		= _rParam;
		// When the caller passes no source, this is OTHER, the constructor's default.
		m_eFrom			= _eFrom;
	}

	public S_RECV_OTHER_PROFILE_READY_DATA PARAM {
		get{ return m_rParam; }
	}

	public E_COM FROM {
		get{ return m_eFrom; }
	}
}
