/*
 * Parses one row mapping a skill table ID (column 1) to a city-bonus table kind (column 2), both
 * as bytes; GetCityBonusType in the array class compares the table ID against an int argument.
 */
using UnityEngine;
using System;

public class S_FIX_SHIP_SKILL_TABLE_CITY_BONUS_TYPE : S_FIX_BASE
{
	private byte m_nTableID;		//!< テーブル種別
	private byte m_nCityBonusType;	//!< 都市ボーナス加算テーブル種別

	//----------------------------------------------------
	// コンストラクタ
	//----------------------------------------------------
	public S_FIX_SHIP_SKILL_TABLE_CITY_BONUS_TYPE(string _line, string _line_local)
	{
		if(_line != null)
		{
			String[] work = _line.Split(","[0]);
			
			m_nID = ParseINT(work, 0);
			m_nTableID = ParseBYTE(work, 1);
			m_nCityBonusType = ParseBYTE(work, 2);
		}
	}

	/// @brief テーブル種別
	public byte TABLE_ID
	{
		get{ return m_nTableID; }
	}
	/// @brief 都市ボーナス加算テーブル種別
	public byte CITY_BONUS_TYPE
	{
		get{ return m_nCityBonusType; }
	}
}
