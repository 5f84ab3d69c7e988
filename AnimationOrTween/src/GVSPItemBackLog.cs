/*
 * Read-only backlog line: the ID goes to the base constructor, and the speaker name and message
 * text are kept for display.
 */
using UnityEngine;


/*
	Itemバックログ
*/
public class GVSPItemBackLog : SelParamItemBase
{
	protected string m_strName = string.Empty;
	protected string m_strMes = string.Empty;

	// コンストラクタ
	public GVSPItemBackLog( int nID, string strName, string strMes )
	:base(nID)
	{
		m_strName = strName;
		m_strMes = strMes;
	}

	public string NAME { get {return m_strName;} }
	public string MES { get {return m_strMes;} }
}
