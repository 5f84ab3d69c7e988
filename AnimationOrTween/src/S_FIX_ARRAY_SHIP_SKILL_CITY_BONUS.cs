/*
 * Stores city-bonus records keyed by ID and maps a city kind plus a power kind to a table kind
 * byte.
 */
using UnityEngine;
using System.Collections.Generic;

public class S_FIX_ARRAY_SHIP_SKILL_CITY_BONUS : S_FIX_ARRAY_BASE
{
	/**
	 * コンストラクタ
	 */
	public S_FIX_ARRAY_SHIP_SKILL_CITY_BONUS()
	{
	}

	//! ＩＤを指定して、Dataインスタンスを返す
	public S_FIX_SHIP_SKILL_CITY_BONUS FindByID(int _id)
	{
		if(!m_htData.ContainsKey(_id))
			return null;
		
		return m_htData[_id] as S_FIX_SHIP_SKILL_CITY_BONUS;
	}
	
	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_SHIP_SKILL_CITY_BONUS(_line, _line_local);
	}

	//! 獲得テーブル種別の取得
	//! @param 都市種別 
	//! @param 戦力種別
	//! @retval テーブル種別
	public byte GetBonusType(E_CULTURE_CITY_KIND _eCityKind, E_OFFICER_POW_KIND _ePowKind)
	{
		// Returns from the first record, in dictionary order, whose CITY_TYPE matches. A power
		// kind other than AP, BP or CP leaves the switch without returning, so the scan moves on
		// to later records and can end in 0.
		foreach(KeyValuePair<int, S_FIX_BASE> pair in m_htData)
		{
			S_FIX_SHIP_SKILL_CITY_BONUS data = pair.Value as S_FIX_SHIP_SKILL_CITY_BONUS;
			
			if(data.CITY_TYPE != (byte)_eCityKind)
				continue;
			
			switch(_ePowKind)
			{
			case E_OFFICER_POW_KIND.AP:
				//聖域領の加算テーブル
				return data.TABLE_KIND_AP;
				
			case E_OFFICER_POW_KIND.BP:
				//旧王国領の加算テーブル
				return data.TABLE_KIND_BP;
				
			case E_OFFICER_POW_KIND.CP:
				//異民族領の加算テーブル
				return data.TABLE_KIND_CP;
			}
		}
		//見つからなかったので、0を返す。
		return 0;
	}
}
