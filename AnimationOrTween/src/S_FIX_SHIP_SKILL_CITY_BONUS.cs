/*
 * Parses one city-bonus row into a city type and three table kinds, one per power kind;
 * S_FIX_ARRAY_SHIP_SKILL_CITY_BONUS.GetBonusType picks among them.
 */
using UnityEngine;
using System;

public class S_FIX_SHIP_SKILL_CITY_BONUS : S_FIX_BASE
{
	private byte m_nCityType;			//!< 都市種別
	private byte m_nTableKindAP;		//!< 聖域領加算テーブル種別
	private byte m_nTableKindBP;		//!< 旧王国領加算テーブル種別
	private byte m_nTableKindCP;		//!< 異民族領加算テーブル種別

	//----------------------------------------------------
	// コンストラクタ
	//----------------------------------------------------
	public S_FIX_SHIP_SKILL_CITY_BONUS(string _line, string _line_local)
	{
		if(_line != null)
		{
			// Columns are ID, city type, then the AP, BP and CP table kinds in that order; a null
			// line leaves every field at 0.
			String[] work = _line.Split(","[0]);
			
			m_nID = ParseINT(work, 0);
			m_nCityType = ParseBYTE(work, 1);
			m_nTableKindAP = ParseBYTE(work, 2);
			m_nTableKindBP = ParseBYTE(work, 3);
			m_nTableKindCP = ParseBYTE(work, 4);
		}
	}

	/// @brief 都市種別
	public byte CITY_TYPE
	{
		get{ return m_nCityType; }
	}
	/// @brief 聖域領加算テーブル種別
	public byte TABLE_KIND_AP
	{
		get{ return m_nTableKindAP; }
	}
	/// @brief 旧王国領加算テーブル種別
	public byte TABLE_KIND_BP
	{
		get{ return m_nTableKindBP; }
	}
	/// @brief 異民族領加算テーブル種別
	public byte TABLE_KIND_CP
	{
		get{ return m_nTableKindCP; }
	}
}
