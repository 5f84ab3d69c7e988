/// <summary>
/// Carries a single first-time flag, set once in the constructor and exposed read-only through
/// IS_FIRST.
/// </summary>
public class GVCPKeyMapURSelect {
//--------------------------------------------
// メンバ変数

	private bool					m_bFirstFlag;

//--------------------------------------------
/*!
	@brief	コンストラクタ
*/
	public GVCPKeyMapURSelect( bool bFirst ) {
		m_bFirstFlag		= bFirst;
	}

//--------------------------------------------
// getter/setterまとめ
	public bool		IS_FIRST			{ get { return m_bFirstFlag; } }
}
