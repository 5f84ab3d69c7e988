using UnityEngine;
/// <summary>
/// G.V character bring popup.
/// </summary>
public class GVCPCharaBringPopup
{
	protected bool m_bCheckBox;
	protected bool m_bURScout;
	/// <summary>
	/// Defaults to true, but every constructor overwrites it.
	/// </summary>
	protected bool m_bOK = true;
	protected string m_strMsg = string.Empty;
	protected string m_strCheckBoxMsg = string.Empty;
		
	/// <summary>
	/// Initializes a new instance of the <see cref="GVCPCharaBringPopup"/> class.
	/// </summary>
	public GVCPCharaBringPopup( bool bOK, string msg )
	{	
		m_bOK = bOK;
		m_strMsg = msg;
	}
	
	/// <summary>
	/// The UR scout flag stays false with this overload.
	/// </summary>
	public GVCPCharaBringPopup( bool bOK, string msg, bool bCheckBox, string checkBoxMsg)
	{
		m_bOK = bOK;
		m_strMsg = msg;	
		m_bCheckBox = bCheckBox;
		m_strCheckBoxMsg = checkBoxMsg;
	}
	
	public GVCPCharaBringPopup( bool bOK, string msg, bool bCheckBox, string checkBoxMsg, bool bURScout)
	{
		m_bOK = bOK;
		m_strMsg = msg;	
		m_bURScout = bURScout;
		m_bCheckBox = bCheckBox;
		m_strCheckBoxMsg = checkBoxMsg;
	}
	
	/// <summary>
	/// ボタンに最低一つは「はい」が必要ならtrue
	/// </summary>
	/// <value>
	/// <c>true</c> if this instance has ok; otherwise, <c>false</c>.
	/// </value>
	public bool OK { get{ return m_bOK; } }
	
	/// <summary>
	/// 「次回から表示しない」チェックボックスを使用するならtrue
	/// </summary>
	/// <value>
	/// <c>true</c> if C.h ec.k_ BO x.
	/// </value>
	public bool CHECK_BOX { 	get{ return m_bCheckBox; } }
	
	/// <summary>
	/// urスカウトである場合true
	/// </summary>
	/// <value>
	/// <c>true</c> if U r_ S cout.
	/// </value>
	public bool UR_SCOUT { 	get{ return m_bURScout; } }
	
	/// <summary>
	/// Gets the M.S.
	/// </summary>
	/// <value>
	/// The M.S.
	/// </value>
	public string MSG { get{ return m_strMsg; } }
	
	/// <summary>
	/// Gets the chec k_ bo x_ M.s g.
	/// </summary>
	/// <value>
	/// The chec k_ bo x_ M.s g.
	/// </value>
	public string CHECK_BOX_MSG { 	get{ return m_strCheckBoxMsg; } }
}
