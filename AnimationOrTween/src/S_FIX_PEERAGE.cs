/*
 * Holds one rank record: food, skill and damage rates and the deeds required, parsed from a
 * comma-separated data line. An optional localized line supplies the name.
 * S_FIX_ARRAY_PEERAGE.FindPeerageByDeeds compares against DEEDS_REQUIRED.
 */
#region USING
using System;
using UnityEngine;
#endregion

/// <summary>
/// S_FIX_PEERAGE
/// </summary>
public class S_FIX_PEERAGE : S_FIX_BASE
{
	#region Member Variables
	/// <summary>食料倍率</summary>
	protected short		m_nFoodRate;
	/// <summary>スキル倍率</summary>
	protected short		m_nSkillRate;
	/// <summary>ダメージ倍率</summary>
	protected short		m_nDamageRate;
	/// <summary>必要功績</summary>
	protected short		m_nDeedsRequired;
	/// <summary>爵位名</summary>
	protected string	m_strName = string.Empty;
	#endregion

	#region Member Functions
	/// <summary>Constructor.</summary>
    public S_FIX_PEERAGE(string _line, string _line_local)
	{
		if(_line != null)
		{
			string[] _tokens = _line.Split(',');
			m_nID = ParseINT(_tokens, 0);
			// Tokens 1 to 4 are parsed as short, so these rates and the deeds requirement are
			// limited to the short range.
			m_nFoodRate = ParseSHORT(_tokens, 1);
			m_nSkillRate = ParseSHORT(_tokens, 2);
			m_nDamageRate = ParseSHORT(_tokens, 3);
			m_nDeedsRequired = ParseSHORT(_tokens, 4);
		}

		// Runs after the main line because CheckLocalizeIndex checks token 0 against m_nID. Only
		// token 1 becomes the name, so text after another comma is lost.
		if(_line_local != null && _line_local != string.Empty)
		{	// ローカライズテキスト
			string[] _tokens = _line_local.Split(',');
			CheckLocalizeIndex(m_nID, int.Parse(_tokens[0]));
			m_strName = _tokens[1];
		}
	}
	#endregion
	#region Properties 
	/// <summary>食料倍率</summary>
	public short FOOD{ get { return m_nFoodRate; } }
	/// <summary>スキル倍率</summary>
	public short SKILL{ get { return m_nSkillRate; } }
	/// <summary>ダメージ倍率</summary>
	public short DAMAGE{ get { return m_nDamageRate; } }
	/// <summary>必要功績</summary>
	public short DEEDS_REQUIRED{ get { return m_nDeedsRequired; } }
	/// <summary>爵位名</summary>
	public string NAME{ get{ return m_strName; } }
	#endregion
}
