/*
 * Holds one free explanation text. The data line contributes only the ID in column 0, and the
 * localised line supplies the text in column 1 after its own ID, which is passed to
 * CheckLocalizeIndex.
 */
using UnityEngine;
using System;

public class S_FIX_SKILL_EXPLAIN_FREE : S_FIX_BASE
{
	protected string m_strFreeExplain = string.Empty;
	
	//----------------------------------------------------
	// コンストラクタ
	//----------------------------------------------------
	public S_FIX_SKILL_EXPLAIN_FREE(string _line, string _line_local)
	{
		if(_line != null)
		{
			String[] work = _line.Split(","[0]);
			
			int nIndex = 0;
			m_nID = ParseINT(work, nIndex++);

		}
		
		if(_line_local != null && _line_local != string.Empty)
		{
			String[] work = _line_local.Split(","[0]);
			CheckLocalizeIndex(m_nID, int.Parse(work[0]));
			
			m_strFreeExplain = work[1];
		}
	}
	
	//----------------------------------------------------
	// ゲッタ
	//----------------------------------------------------
	public string FREE_EXPLAIN{get{return m_strFreeExplain;}}
}
