/// <summary>
/// 臨時港判定パラメータ
/// </summary>
public class GVWPVoyageJudge {
	/// <summary>
	/// Each button callback receives an int index. The constructor stores m_funcYes and m_funcNo as
	/// given, without any null check.
	/// </summary>
	public delegate void OnBtnFunc( int nIndex );
	public int			m_nIndex;
	public bool			m_bPort;
	/// <summary>
	/// The constructor always overwrites this empty initialiser.
	/// </summary>
	public string		m_strMsg = string.Empty;
	public OnBtnFunc	m_funcYes;
	public OnBtnFunc	m_funcNo;
	public GVWPVoyageJudge( int _nIndex, string _strMsg, bool _bPort, OnBtnFunc _yesFunc, OnBtnFunc _noFunc ) {
		m_nIndex	= _nIndex;
		m_strMsg	= _strMsg;
		m_bPort		= _bPort;
		m_funcYes	= _yesFunc;
		m_funcNo	= _noFunc;
	}

}
