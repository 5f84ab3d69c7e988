/*
 * Holds one skill timing message. Only the ID is read from the data line, and the text comes from
 * column 1 of the localised line, staying empty when that line is null or empty.
 */
using UnityEngine;
using System;

public class S_FIX_SKILL_TIMING : S_FIX_BASE
{
	protected string m_strTimingMsg = string.Empty;
	
	//----------------------------------------------------
	// コンストラクタ
	//----------------------------------------------------
	public S_FIX_SKILL_TIMING(string _line, string _line_local)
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
			
			m_strTimingMsg = work[1];
		}
	}
	
	//----------------------------------------------------
	// ゲッタ
	//----------------------------------------------------
	public string TIMING_MSG{get{return m_strTimingMsg;}}
}
