/*
 * One captain talk row. The raw line gives the ID, character, officer ID and message type, and the
 * localized line supplies the message text.
 */
using UnityEngine;

// ==================================================================================================================
//! ホームベース艦長会話マスターデータ
// ==================================================================================================================
public class S_FIX_HOMEBASE_CAPTAIN_TALK : S_FIX_BASE
{
	private byte m_nCharacter = 0;
	private ushort m_nOfficerID = 0;
	private byte m_nMsgType = 0;
	private string m_strMsg = string.Empty;

	//----------------------------------------

	//! コンストラクタ
	public S_FIX_HOMEBASE_CAPTAIN_TALK(string _line, string _line_local)
	{
		if (_line != null)
		{
			// 行データ分解配列
			int nIndex = 0;

			string[] str = _line.Split(new char[] { ',' });

			m_nID = ParseINT(str, nIndex++);

			m_nCharacter = ParseBYTE(str, nIndex++);
			m_nOfficerID = ParseUSHORT(str, nIndex++);

			m_nMsgType = ParseBYTE(str, nIndex++);
		}

		// Without a localized line MSG stays empty, which GetMsg treats as no text found.
		if (_line_local != null && _line_local != string.Empty)
		{
			string[] str = _line_local.Split(new char[] { ',' });

			CheckLocalizeIndex(m_nID, int.Parse(str[0]));

			// Only column 1 is kept as the message, so the text cannot contain a comma.
			this.m_strMsg = str[1];
		}
	}

	//! ゲッター

	//! 文言
	public string MSG { get { return this.m_strMsg; } }

	public byte CHARACTER { get { return this.m_nCharacter; } }
	public ushort OFFICER_ID { get { return this.m_nOfficerID; } }
	public byte MSG_TYPE { get { return this.m_nMsgType; } }
}
