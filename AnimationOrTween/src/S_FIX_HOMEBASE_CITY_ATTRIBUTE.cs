/*
 * One city attribute row. The raw line gives the ID, an effect ID, a condition ID and three effect
 * values, and the localized line supplies the name and explanation.
 */
using UnityEngine;

// ==================================================================================================================
//! 施設エフェクトマスター
// ==================================================================================================================
public class S_FIX_HOMEBASE_CITY_ATTRIBUTE : S_FIX_BASE
{
	const byte EFFECT_NUM = 3;

	//----------------------------------------

	byte m_nEffectID;					// エフェクトID(加算数値の要素)
	byte m_nConditionID;				// 設置条件ID(別テーブル参照)

	int[] m_arEffectValue = new int[EFFECT_NUM];			// 設置条件に加算する数値

	string m_strName = string.Empty;		// 名前
	string m_strExplain = string.Empty;		// 説明文

	//----------------------------------------

	//! コンストラクタ
	public S_FIX_HOMEBASE_CITY_ATTRIBUTE(string _line, string _line_local)
	{
		if (_line != null)
		{
			int nIndex = 0;

			// 行データ分解配列
			string[] str = _line.Split(new char[] { ',' });

			m_nID = ParseINT(str, nIndex++);

			m_nEffectID = ParseBYTE(str, nIndex++);
			m_nConditionID = ParseBYTE(str, nIndex++);
			
			// The three values fill columns 3 to 5, right after the two byte IDs.
			for (int i = 0; i < EFFECT_NUM; ++i)
			{
				m_arEffectValue[i] = ParseINT(str, nIndex++);
			}
		}
		// Name and explanation stay empty without a localized line. With one, its first column
		// must be an int and it needs at least three columns, or the indexing throws.
		if (_line_local != null && _line_local != string.Empty)
		{
			string[] str = _line_local.Split(new char[] { ',' });

			CheckLocalizeIndex(m_nID, int.Parse(str[0]));

			m_strName		= str[1];
			m_strExplain	= str[2];
		}
	}

	//! ゲッター

	public byte EFFECT_ID				{ get { return m_nEffectID; } }
	public byte CONDITION_ID			{ get { return m_nConditionID; } }

	public int[] EFFECT_VALUE_ARRAY		{ get { return m_arEffectValue; } }


	public string	NAME		{ get { return m_strName; } }
	public string	EXPLAIN		{ get { return m_strExplain; } }
}
