/*
 * Holds one effect record parsed from a comma-separated data line (ID, type, subtype). An optional
 * localized line supplies the description text.
 */
#region USING
using System;
using UnityEngine;
#endregion

/// <summary>
/// S_FIX_OFFICER_COLLECTION_EFFECT
/// </summary>
public class S_FIX_OFFICER_COLLECTION_EFFECT : S_FIX_BASE
{
	#region Member Variables
	/// <summary>効果の種類</summary>
	protected int m_nType;
	/// <summary>効果の副種類</summary>
	protected int m_nSubType;
	/// <summary>説明文</summary>
	protected string m_strExplain= string.Empty;
	#endregion

	#region Member Functions
	/// <summary>Constructor.</summary>
	public S_FIX_OFFICER_COLLECTION_EFFECT(string _line, string _line_local)
	{
		if(_line != null)
		{
			string[] _tokens = _line.Split(',');
			int _idx = 0;
			// Reads tokens 0 to 2 in order. If _line is null, ID, type and subtype all stay 0.
			m_nID = ParseINT(_tokens, _idx++);
			m_nType = ParseINT(_tokens, _idx++);
			m_nSubType = ParseINT(_tokens, _idx++);
		}

		// Must run after the main line, because CheckLocalizeIndex compares the ID in token 0 of
		// the localized line with m_nID.
		if(_line_local != null && _line_local != string.Empty)
		{	// ローカライズテキスト
			string[] _tokens = _line_local.Split(',');
			CheckLocalizeIndex(m_nID, int.Parse(_tokens[0]));
			// Only token 1 is kept, so description text after a further comma is dropped.
			m_strExplain = _tokens[1];
		}
	}
	#endregion

	#region Properties 
	/// <summary>
	/// 数値1に入る値の種類設定.
	/// </summary>
	public int EFFECT_TYPE{ get{ return m_nType;}}
	/// <summary>
	/// 数値2に入る値の種類設定.
	/// </summary>
	public int EFFECT_SUB_TYPE{ get{ return m_nSubType;}}
	/// <summary>
	/// 説明文.
	/// </summary>
	public string EXPLAIN {get{ return m_strExplain;} }
	#endregion
}
