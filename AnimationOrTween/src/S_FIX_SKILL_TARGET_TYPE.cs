/*
 * Parses one skill target type row into kind, distance and scope bytes from columns 1 to 3 after
 * the ID. There is no localised text, so _line_local is ignored, and a null _line leaves every
 * field at 0.
 */
using UnityEngine;
using System;

public class S_FIX_SKILL_TARGET_TYPE : S_FIX_BASE
{
	protected byte m_nKind = 0;
	protected byte m_nDistance = 0;
	protected byte m_nScope = 0;

	//----------------------------------------------------
	// コンストラクタ
	//----------------------------------------------------
	public S_FIX_SKILL_TARGET_TYPE(string _line, string _line_local)
	{
		if(_line != null)
		{
			String[] work = _line.Split(","[0]);
			
			m_nID = ParseINT(work, 0);
			m_nKind = ParseBYTE(work, 1);
			m_nDistance = ParseBYTE(work, 2);
			m_nScope = ParseBYTE(work, 3);
		}
	}

	//----------------------------------------------------
	// ゲッタ
	//----------------------------------------------------
	public byte KIND{get{return m_nKind;}}
	public byte DISTANCE{get{return m_nDistance;}}
	public byte SCOPE{get{return m_nScope;}}
}
