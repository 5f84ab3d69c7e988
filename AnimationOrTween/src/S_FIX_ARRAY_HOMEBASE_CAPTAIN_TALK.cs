/*
 * Holds captain talk rows and picks one line of text for a message type, a character and an
 * optional officer.
 */
using UnityEngine;

// ==================================================================================================================
//! ホームベース艦長会話マスターデータベース
// ==================================================================================================================
public class S_FIX_ARRAY_HOMEBASE_CAPTAIN_TALK : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_HOMEBASE_CAPTAIN_TALK()
	{
	}

	//! ID検索
	public S_FIX_HOMEBASE_CAPTAIN_TALK FindByID(int _id)
	{
		if (this.m_htData.ContainsKey(_id))
			return this.m_htData[_id] as S_FIX_HOMEBASE_CAPTAIN_TALK;

		return null;
	}

	//! 指定キャラ、指定タイプのセリフを取得
	public string GetMsg(byte _nType, byte _nCharType, int _nOfficerID = 0)
	{
		string strMsg		= string.Empty;
		string strMsgOffier = string.Empty;

		foreach (S_FIX_BASE data in m_htData.Values)
		{
			S_FIX_HOMEBASE_CAPTAIN_TALK fixData = data as S_FIX_HOMEBASE_CAPTAIN_TALK;
			if (fixData == null)
				continue;

			if (fixData.MSG_TYPE != _nType)
				continue;

			// Rows with a nonzero officer ID only feed the officer text. They are never used as
			// the character fallback, even when their character matches.
			if (fixData.OFFICER_ID != 0)
			{
				if (fixData.OFFICER_ID == _nOfficerID)
					strMsgOffier = fixData.MSG;
			}
			else if (fixData.CHARACTER == _nCharType)
			{
				strMsg = fixData.MSG;
			}

			// The loop stops once both texts are found. Until then, later matches overwrite
			// earlier ones, so the last match in enumeration order wins.
			if (strMsg != string.Empty && strMsgOffier != string.Empty)
				break;
		}

		// Officer text takes priority. With the default officer ID of 0 it is never set, because
		// only rows with a nonzero officer ID reach that branch.
		if (strMsgOffier != string.Empty)
			return strMsgOffier;

		if (strMsg != string.Empty)
			return strMsg;

		return string.Empty;
	}

	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_HOMEBASE_CAPTAIN_TALK(_line, _line_local);
	}
}
