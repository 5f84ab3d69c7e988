/*
 * Holds one talk line per row, keyed by numeric ID in the base dictionary. Each row takes its
 * culture and kind numbers from the data row and its talk text from the matching localized row.
 * The array class builds entries through CreateData during the base SetData load, and looks text
 * up by culture and kind.
 */
using UnityEngine;
using System.Collections.Generic;

public class S_FIX_BAR_TALK : S_FIX_BASE
{
	int			m_nCulture;
	int			m_nKind;
	string		m_strTalk = string.Empty;

	public S_FIX_BAR_TALK(string _line, string _line_local)
	{
		if (!string.IsNullOrEmpty(_line))
		{
			string[]	arLine = _line.Split(','); 
			
			m_nID = ParseINT(arLine, 0);
			m_nCulture = ParseINT(arLine, 1);
			m_nKind = ParseINT(arLine, 2);
		}
		
		if (!string.IsNullOrEmpty(_line_local))
		{
			string[]	arLineLocal = _line_local.Split(',');
			// The localized row's first column must repeat the data ID; a mismatch is only logged,
			// and the text is still taken from column 1.
			CheckLocalizeIndex(m_nID, int.Parse(arLineLocal[0]));
			
			m_strTalk = arLineLocal[1];
		}
	}

	public	int		CULTURE{get{return m_nCulture;}}
	public	int		KIND{get{return m_nKind;}}
	public	string	TALK{get{return m_strTalk;}}
}

public class S_FIX_ARRAY_BAR_TALK : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_BAR_TALK()
	{
	}
	
	//FindBy¤Þ¤È¤á//////////////////////////////////////////////////////////////////////////
	public S_FIX_BAR_TALK FindByID(int _id)
	{
		if (m_htData.ContainsKey(_id)) return m_htData[_id] as S_FIX_BAR_TALK;
		return null;
	}
	
	public string FindStrByCultureAndKind(int nCulture, int nKind)
	{
		foreach(KeyValuePair<int, S_FIX_BASE> rPair in m_htData)
		{
			S_FIX_BAR_TALK	rFixBarTalk = rPair.Value as S_FIX_BAR_TALK;
			if (rFixBarTalk == null)
				continue;
			// Linear scan that returns the first match in dictionary enumeration order, or an
			// empty string when no row has both numbers.
			if (rFixBarTalk.CULTURE == nCulture &&
				rFixBarTalk.KIND == nKind)
			{
				return rFixBarTalk.TALK;
			}
		}
		
		return string.Empty;
	}

	//////////////////////////////////////////////////////////////////////////

	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_BAR_TALK(_line, _line_local);
	}
}
