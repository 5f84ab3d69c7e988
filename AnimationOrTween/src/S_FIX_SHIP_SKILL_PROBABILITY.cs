/*
 * Parses one row linking a table kind to a ship skill ID and a probability value, in columns 1 to
 * 3 after the ID; a null line leaves all fields at 0.
 */
using UnityEngine;
using System;

public class S_FIX_SHIP_SKILL_PROBABILITY : S_FIX_BASE
{
	private byte m_nTableID;		//!< テーブル種別
	private int m_nShipSkillID;		//!< シップスキルID
	private int m_nProbability;		//!< シップスキル獲得確率

	//----------------------------------------------------
	// コンストラクタ
	//----------------------------------------------------
	public S_FIX_SHIP_SKILL_PROBABILITY(string _line, string _line_local)
	{
		if(_line != null)
		{
			String[] work = _line.Split(","[0]);
			
			m_nID = ParseINT(work, 0);
			// The table kind is read as a byte, while the skill ID and the probability are full
			// ints.
			m_nTableID = ParseBYTE(work, 1);
			m_nShipSkillID = ParseINT(work, 2);
			m_nProbability = ParseINT(work, 3);
		}
	}

	/// @brief テーブル種別
	public byte TABLE_ID
	{
		get{ return m_nTableID; }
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
