/*
 * Builds one ship-skill record from a numeric data line (ID, effect kind, effect value as ushort,
 * needed skill points) and an optional localised line that carries its name and explanation.
 */
using UnityEngine;
using System;

public class S_FIX_SHIP_SKILL : S_FIX_BASE
{
	private byte m_nEffectKind = 0;          // エフェクト種別
	private ushort m_nEffectValue = 0;       // エフェクト値
	private byte m_nNeedSkillPoint = 0;      // 必要スキルポイント
	private string m_strSkillName = string.Empty;       // スキル名
	private string m_strSkillExplain = string.Empty;    // スキル説明

	//----------------------------------------------------
	// コンストラクタ
	//----------------------------------------------------
	public S_FIX_SHIP_SKILL(string _line, string _line_local)
	{
		if(_line != null)
		{
			String[] work = _line.Split(","[0]);

			m_nID = ParseINT(work, 0);
			m_nEffectKind = ParseBYTE(work, 1);
			m_nEffectValue = ParseUSHORT(work, 2);
			m_nNeedSkillPoint = ParseBYTE(work, 3);
		}

		// A null or empty localised line leaves name and explanation as empty strings. Otherwise
		// column 0 must parse as an int, or int.Parse throws, and it is passed together with this
		// record's ID to CheckLocalizeIndex.
		if(_line_local != null && _line_local != string.Empty)
		{
			String[] work = _line_local.Split(","[0]);
			CheckLocalizeIndex(m_nID, int.Parse(work[0]));

			m_strSkillName = work[1];
			m_strSkillExplain = work[2];
		}
	}
	
	//----------------------------------------------------
	// ゲッタ(各バラメータ取得
	//----------------------------------------------------
	public byte EFFECT_KIND { get { return m_nEffectKind; } }
	public ushort EFFECT_VALUE { get { return m_nEffectValue; } }
	public byte NEED_SKILL_POINT { get { return m_nNeedSkillPoint; } }
	public string SKILL_NAME { get { return m_strSkillName; } }
	public string SKILL_EXPALIN { get { return m_strSkillExplain; } }
}
