/*
 * Mutable record for one chat message in a viewer. It is always built empty with index 0 and then
 * filled field by field through its setters, holding the target ID, the sender and target names,
 * the message text, an expiry string and two byte flags.
 */
using UnityEngine;


/*
	viewerチャットアイテム
*/
public class GVSPItemChatSystem : SelParamItemBase
{
	protected ulong			m_TargetID		= 0000;						// 個人識別
	protected string		m_strName		= string.Empty;				// 個人の名前
	protected string		m_strTargetName	= string.Empty;				// ターゲットの名前
	protected string		m_strMessage	= string.Empty;				// メッセージの内容
	protected string		m_strEndTime	= string.Empty;				// 有効期限
	/// <summary>
	/// Both flags are raw bytes starting at 0; no value is interpreted here.
	/// </summary>
	protected byte			m_byReadFlag	= 0;						// 既読フラグ
	protected byte			m_bySourceFlag	= 0;						// どちらから送ったか

	// コンストラクタ
	public GVSPItemChatSystem()							// 空データ 
	:base(0)
	{
	}

	// TARGET_ID
	public ulong TARGET_ID
	{
		get{ return( m_TargetID ); }
		set{ m_TargetID = value; }
	}

	// NAME
	public string NAME
	{
		get{ return( m_strName ); }
		set{ m_strName = value; }
	}

	// TARGET_NAME
	public string TARGET_NAME
	{
		get{ return( m_strTargetName ); }
		set{ m_strTargetName = value; }
	}

	// MESSAGE
	public string MESSAGE
	{
		get{ return( m_strMessage ); }
		set{ m_strMessage = value; }
	}

	// END_TIME
	public string END_TIME
	{
		get{ return( m_strEndTime ); }
		set{ m_strEndTime = value; }
	}

	// READ_FLAG
	public byte READ_FLAG
	{
		get{ return( m_byReadFlag ); }
		set{ m_byReadFlag = value; }
	}
	
	// SOURCE_FLAG
	public byte SOURCE_FLAG
	{
		get{ return( m_bySourceFlag ); }
		set{ m_bySourceFlag = value; }
	}
}
