/// <summary>
/// プレゼント受取ウィンドウパラメータ
/// </summary>
public class GVWPPresentBox {

	private bool				m_bDelete		= false;
	/// <summary>
	/// The constructor always overwrites the MAX initialiser, and neither field has a setter.
	/// DELETE_FLAG is false unless the caller passes true.
	/// </summary>
	private GVWndPresentBox.E_MAKE_FROM m_eMakeFrom		= GVWndPresentBox.E_MAKE_FROM.MAX;

	/// <summary>
	/// 生成
	/// </summary>
	public GVWPPresentBox( GVWndPresentBox.E_MAKE_FROM _eFrom, bool _bDelete = false ) 
	{
		m_eMakeFrom			= _eFrom;
		m_bDelete			= _bDelete;
	}

	public GVWndPresentBox.E_MAKE_FROM MAKE_FROM {
		get{ return m_eMakeFrom; }
	}

	public bool DELETE_FLAG {
		get{ return m_bDelete;	}
	}
}
