//=======================================
/*!
	@file
	@brief	YesNo用パラメータ
	@date	2011/03/28
*/
//=======================================

public class GVCPHangameJewelShopYesNo :WndParamYesNo
{

	//--------------------------------------------
	// メンバ変数
	protected string			m_strMessage1	= string.Empty;		// メッセージ
	/// <summary>
	/// Each line starts as string.Empty, but the constructors replace all five with their
	/// arguments.
	/// </summary>
	protected string			m_strMessage2	= string.Empty;		// メッセージ
	protected string			m_strMessage3	= string.Empty;		// メッセージ
	protected string			m_strMessage4	= string.Empty;		// メッセージ
	protected string			m_strMessage5	= string.Empty;		// メッセージ

	//--------------------------------------------
	/*!
		@brief	コンストラクタ
	*/
	public GVCPHangameJewelShopYesNo( WndParamYesNo.E_TYPE _type, UnityEngine.Color _col, object _param, string _strMessage1, string _strMessage2, string _strMessage3, string _strMessage4, string _strMessage5 ) : base( _type, null, _col, _param )
	{
		// Passes null as the base's second argument and keeps five message lines here, while type,
		// colour and param go to the base. A null argument leaves its line null, not empty.
		m_strMessage1	= _strMessage1;
		m_strMessage2	= _strMessage2;
		m_strMessage3	= _strMessage3;
		m_strMessage4	= _strMessage4;
		m_strMessage5	= _strMessage5;
	}
	public GVCPHangameJewelShopYesNo( WndParamYesNo.E_TYPE _type, UnityEngine.Color _col, string _strMessage1, string _strMessage2, string _strMessage3, string _strMessage4, string _strMessage5 ) : base( _type, null, _col )
	{
		// Same as above but without the extra param, so the three-argument base constructor is
		// used.
		m_strMessage1	= _strMessage1;
		m_strMessage2	= _strMessage2;
		m_strMessage3	= _strMessage3;
		m_strMessage4	= _strMessage4;
		m_strMessage5	= _strMessage5;
	}
	//--------------------------------------------
	public string	MES1{set{m_strMessage1 = value;}get{return m_strMessage1;}}
	/// <summary>
	/// The setters let message lines change after construction, in any order.
	/// </summary>
	public string	MES2{set{m_strMessage2 = value;}get{return m_strMessage2;}}
	public string	MES3{set{m_strMessage3 = value;}get{return m_strMessage3;}}
	public string	MES4{set{m_strMessage4 = value;}get{return m_strMessage4;}}
	public string	MES5{set{m_strMessage5 = value;}get{return m_strMessage5;}}
}
