/*
 * One home base point setting row: an ID, a point base ID and five level and attribute ID pairs.
 * GetAttributeText and GetAttributeData pick the attribute the given level has reached and look it
 * up through MgrGVFix. One returns its name, the other the row itself.
 */
using UnityEngine;

// ==================================================================================================================
//! ホームベースポイントマスター
// ==================================================================================================================
public class S_FIX_HOMEBASE_CITY_ATTRIBUTE_SETTING : S_FIX_BASE
{
	const byte PARAM_NUM = 5;

	//----------------------------------------

	int m_nPointBaseID = 0;						// ホームベースポイントのID

	byte[] m_arLv = new byte[PARAM_NUM];		// 属性付与条件のレベル
	byte[] m_arAttrID = new byte[PARAM_NUM];	// 属性ID

	//----------------------------------------

	//! コンストラクタ
	public S_FIX_HOMEBASE_CITY_ATTRIBUTE_SETTING(string _line, string _line_local)
	{
		if (_line != null)
		{
			int nIndex = 0;

			// 行データ分解配列
			string[] str = _line.Split(new char[] { ',' });

			m_nID = ParseINT(str, nIndex++);

			m_nPointBaseID = ParseINT(str, nIndex++);

			// Pairs alternate level then attribute, so pair i reads columns 2+2i and 3+2i.
			for (int i = 0; i < PARAM_NUM; ++i)
			{
				m_arLv[i] = ParseBYTE(str, nIndex++);
				m_arAttrID[i] = ParseBYTE(str, nIndex++);
			}
		}
	}

	//! ゲッター

	//! ホームベースポイントのID
	public int POINT_BASE_ID { get { return m_nPointBaseID; } }

	//! 必要レベル配列値
	public byte[] LV_ARRAY { get { return m_arLv; } }

	//! 属性ID配列値
	public byte[] ATTR_ID_ARRAY { get { return m_arAttrID; } }

	//! 現在のレベルの設施の属性を取得
	public string GetAttributeText(int nLv)
	{
		int nAttrID = 0;
		// Slots with level 0 are unused. Among the rest, the last slot in array order whose level
		// is at most nLv wins. For example, with levels 1, 5 and 10 and nLv 7, the second slot's
		// attribute is chosen.
		for (int i = 0; i < PARAM_NUM; ++i)
		{
			if (m_arLv[i] == 0)
				continue;	// 設定なし

			if (m_arLv[i] <= nLv)
			{
				nAttrID = m_arAttrID[i];
			}
		}

		// An attribute ID of 0 means no slot qualified, so nothing is looked up and an empty
		// string is returned.
		if (nAttrID == 0)
			return string.Empty;

		S_FIX_HOMEBASE_CITY_ATTRIBUTE data = MgrGVFix.FindDataHomebaseCityAttribute(nAttrID);
		if (data == null)
			return string.Empty;

		return data.NAME;
	}

	//! 現在のレベルの設施の属性を取得
	public S_FIX_HOMEBASE_CITY_ATTRIBUTE GetAttributeData(int nLv)
	{
		int nAttrID = 0;
		// This uses the same slot rule as GetAttributeText, so both pick the same attribute for a
		// given level.
		for (int i = 0; i < PARAM_NUM; ++i)
		{
			if (m_arLv[i] == 0)
				continue;   // 設定なし

			if (m_arLv[i] <= nLv)
			{
				nAttrID = m_arAttrID[i];
			}
		}

		// With no qualifying slot this returns null without calling MgrGVFix.
		if (nAttrID == 0)
			return null;

		return MgrGVFix.FindDataHomebaseCityAttribute(nAttrID);
	}
}
