/*
 * Holds one skill definition parsed from a numeric data line and a localised text line, and
 * derives display data from it. It gives a UI colour from the kind, formatted effect text, and up
 * to three free explanation texts looked up through MgrGVFix by message ID.
 */
using UnityEngine;
using System;

public class S_FIX_SKILL : S_FIX_BASE
{
	protected byte m_nMaxLv = 0;
	protected byte m_nRarity = 0;
	protected byte m_nLinage = 0;
	protected byte m_nKind = 0;
	protected byte m_nTiming = 0;
	protected ushort m_nDetail = 0;
	protected byte m_nMesID = 0;
	protected byte m_nTimingMesID = 0;
	protected byte[] m_arFreeExplainMesID = new byte[3];
	protected string m_strName = String.Empty;
	protected string m_strExp = String.Empty;
	protected string m_strEffectExp = String.Empty;

	//----------------------------------------------------
	// コンストラクタ
	//----------------------------------------------------
	public S_FIX_SKILL(string _line, string _line_local)
	{
		if(_line != null)
		{
			String[] work = _line.Split(","[0]);

			// Columns run in this order: ID, max level, rarity, linage, kind, timing, detail
			// (ushort), message ID, timing message ID, then three free explanation message IDs,
			// twelve columns in all.
			int nIndex = 0;
			m_nID = ParseINT(work, nIndex++);
			m_nMaxLv = ParseBYTE(work, nIndex++);
			m_nRarity = ParseBYTE(work, nIndex++);
			m_nLinage = ParseBYTE(work, nIndex++);
			m_nKind = ParseBYTE(work, nIndex++);
			m_nTiming = ParseBYTE(work, nIndex++);
			m_nDetail = ParseUSHORT(work, nIndex++);
			m_nMesID = ParseBYTE(work, nIndex++);
			m_nTimingMesID = ParseBYTE(work, nIndex++);
			for(int i = 0; i < 3; i++)
			{
				m_arFreeExplainMesID[i] = ParseBYTE(work, nIndex++);
			}
		}

		// The text columns are ID, name, explanation and effect explanation; a null or empty
		// localised line keeps all three as empty strings.
		if(_line_local != null && _line_local != string.Empty)
		{
			String[] work = _line_local.Split(","[0]);
			CheckLocalizeIndex(m_nID, int.Parse(work[0]));
			
			m_strName = work[1];
			m_strExp = work[2];
			m_strEffectExp = work[3];
		}
	}

	//----------------------------------------------------
	// ゲッタ
	//----------------------------------------------------
	public byte MAX_LV{get{return m_nMaxLv;}}
	public byte RARITY{get{return m_nRarity;}}
	public byte LINAGE{get{return m_nLinage;}}
	public byte KIND{get{return m_nKind;}}
	public byte TIMING{get{return m_nTiming;}}
	public ushort DETAIL_ID{get{return m_nDetail;}}
	public byte MES_ID{get{return m_nMesID;}}
	public byte TIMING_MES_ID{get{return m_nTimingMesID;}}
	/// <summary>
	/// Returns the stored array itself, so changes made through it alter this record.
	/// </summary>
	public byte[] FREE_EXPLAIN_MES_ID{get{return m_arFreeExplainMesID;}}
	public string NAME{get{return m_strName;}}
	public string EXP{get{return m_strExp;}}
	public string EFFECT_EXP{get{return m_strEffectExp;}}

	//----------------------------------------------------
	// 使い魔リスト表示判定
	//----------------------------------------------------
	public bool IsExSkill()
	{
		return (m_nMaxLv == 1);
	}

	//----------------------------------------------------
	// UIカラー
	//----------------------------------------------------
	public Color GetUIColor()
	{
		// m_nKind is compared against the enum values cast to int; kinds other than explore,
		// battle and trade fall through to white.
		switch(m_nKind)
		{
		case (int)E_SKILL_KIND.EXPLORE:
			return DefsCol.SKILL_ADV;
		case (int)E_SKILL_KIND.BATTLE:
			return DefsCol.SKILL_BTL;
		case (int)E_SKILL_KIND.TRADE:
			return DefsCol.SKILL_TRD;
		}
		//該当無しの場合はデフォルトカラー
		return Color.white;
	}

	//----------------------------------------------------
	// スキル種別判定
	//----------------------------------------------------
	public bool IsMatchKind(E_SKILL_KIND eKind)
	{
		return (eKind == (E_SKILL_KIND)m_nKind);
	}

	//----------------------------------------------------
	// スキル効果説明文取得
	//----------------------------------------------------
	public string GetEffectMsg(int nVal)
	{
		// EFFECT_EXP is a composite format string, so {0} in it is replaced by nVal; for example
		// "Attack +{0}%" with 15 gives "Attack +15%". A placeholder above {0} makes string.Format
		// throw FormatException.
		return string.Format(EFFECT_EXP, nVal);
	}

	//----------------------------------------------------
	// スキル固有内容の個別説明文取得
	//----------------------------------------------------
	public string GetExplainFreeMsg(int nIndex, string strParam)
	{
		// Only slots 0 to 2 exist. Other indexes and a failed lookup both return null, and
		// strParam fills {0} in the text that is found.
		if( nIndex < 0 || nIndex >= 3)
			return null;

		S_FIX_SKILL_EXPLAIN_FREE data = MgrGVFix.FindDataSkillExplainFree(FREE_EXPLAIN_MES_ID[nIndex]);

		if(data != null)
		{
			return string.Format(data.FREE_EXPLAIN, strParam);
		}

		return null;
	}
}
