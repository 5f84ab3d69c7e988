/*
 * Holds one notice entry as four strings. The constructor only sets the base ID, so every getter
 * returns an empty string until SetInfo stores the date, title, contents and a separate sort-date
 * value.
 */
using UnityEngine;

/// <summary>
/// お知らせ情報アイテム
/// </summary>
public class GVSPItemInfo : SelParamItemBase {
	//変数
	protected string m_strDate = string.Empty;
	protected string m_strTitle = string.Empty;
	protected string m_strContents = string.Empty;
	protected string m_strSortDate = string.Empty;

	//関数
	public GVSPItemInfo( int nID )
	: base( nID ){
	}

	public string DATE{
		get{ return m_strDate; }
	}

	public string TITLE{
		get{ return m_strTitle; }
	}

	public string CONTENTS{
		get{ return m_strContents; }
	}

	public string SORT_DATE{
		get{ return m_strSortDate; }
	}

	/// <summary>
	/// 情報保存
	/// </summary>
	public void SetInfo( string strDate, string strTitle, string strContents, string strSortDate ){
		// All four values are replaced together; there is no way to update just one of them.
		m_strDate = strDate;
		m_strTitle = strTitle;
		m_strContents = strContents;
		m_strSortDate = strSortDate;
	}
}
