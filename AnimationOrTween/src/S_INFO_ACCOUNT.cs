using System;

///	INFO:			Account information.
///	Template Version:	v4.2.5
/// <summary>
/// 注意不要寫錯建立日期
/// </summary>
public class S_INFO_ACCOUNT
{
	//	0.	Privates.
	//-------.---------.---------.---------.---------.---------.---------.
	private DateTime m_dtCreateDate = DateTime.MinValue;
	/// <summary>
	/// 建立日, 收到下行資料時呼叫來設定
	/// 因為只會在內部用來統計時間, 所以這邊直接用 DateTime 來處理
	/// </summary>
	public DateTime CREATE_DATE { get { return m_dtCreateDate; } }
	/// <summary>
	/// 從 utility 中的資料來初始化帳號資料
	/// </summary>
	public void Init(S_UT_ACCOUNT rInfo)
	{
		if (rInfo == null)
			return;

		// DateTime.Parse throws on a malformed or null string and uses the current culture, so the
		// same text can parse differently by device locale.
		m_dtCreateDate	= DateTime.Parse(rInfo.CREATE_DATE);
	}
	/// <summary>
	/// 設定建立日, 從字串資料中來抓
	/// </summary>
	public void SetCreateDate(string strDate)
	{
		// Same parsing rules as Init; a null string throws rather than leaving the old date in
		// place.
		m_dtCreateDate	= DateTime.Parse(strDate);
	}
}
