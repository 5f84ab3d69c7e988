/*
 * Parses one row linking a POINT_BASE_ID to a ship skill ID and a probability value, read from
 * columns 1, 2 and 3 after the ID. S_FIX_ARRAY_SHIP_SKILL_PROBABILITY_EX.GetData searches on the
 * POINT_BASE_ID.
 */
using UnityEngine;
using System;

public class S_FIX_SHIP_SKILL_PROBABILITY_EX : S_FIX_BASE
{
	private int m_nPointBaseID;		//!< 貢献点ＩＤ
	private int m_nShipSkillID;		//!< シップスキルID
	private int m_nProbability;		//!< シップスキル獲得確率

	//----------------------------------------------------
	// コンストラクタ
	//----------------------------------------------------
	public S_FIX_SHIP_SKILL_PROBABILITY_EX(string _line, string _line_local)
	{
		if(_line != null)
		{
			String[] work = _line.Split(","[0]);
			
			m_nID = ParseINT(work, 0);
			m_nPointBaseID = ParseINT(work, 1);
			m_nShipSkillID = ParseINT(work, 2);
			m_nProbability = ParseINT(work, 3);
		}
	}

	/// @brief 貢献点ＩＤ
	public int POINT_BASE_ID
	{
		get{ return m_nPointBaseID; }
	}
	/// @brief シップスキルID
	public int SHIP_SKILL_ID
	{
		get{ return m_nShipSkillID; }
	}
	/// @brief シップスキル獲得確率
	public int PROBABILITY
	{
		get{ return m_nProbability; }
	}
}
