/*
 * Supplies the shared machinery for fixed data tables loaded from comma-separated text: a row
 * class with field parsers that fall back to zero, and a table class that turns each data line and
 * its localized line into a row through the overridable CreateData. SetData splits both texts into
 * non-empty lines, skips the first line of each, and files every built row either by numeric ID or
 * by identify string. Subclasses override CreateData and add typed lookups that cast the stored
 * base rows back.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

public class S_FIX_BASE
{
	public int		m_nID;
	public string	m_strIdentify = string.Empty;

	public S_FIX_BASE(){}
	public int ID{get{return m_nID;}}
	public string	ID_IDENTIFY	{ get { return m_strIdentify; } }

	//////////////////////////////////////////////////////////////////////////

	protected bool CheckParse(string[] _param, int _index)
	{
		// A missing column is logged and a blank column is silent; both make the Parse helpers
		// below return zero, so short rows load with defaults, while non-numeric text still throws
		// from the type's Parse.
		if (_param.Length <= _index) { Debug.LogError("Out of Range: " + _index); return false; }
		if (_param[_index] == string.Empty) return false;
		return true;
	}

	protected sbyte ParseSBYTE(string[] _param, int _index)
	{
		if (CheckParse(_param, _index))
		{
			return sbyte.Parse(_param[_index]);
		}
		return 0;
	}

	protected byte ParseBYTE(string[] _param, int _index)
	{
		if (CheckParse(_param, _index))
		{
			return byte.Parse(_param[_index]);
		}
		return 0;
	}

	protected short ParseSHORT(string[] _param, int _index)
	{
		if (CheckParse(_param, _index))
		{
			return short.Parse(_param[_index]);
		}
		return 0;
	}

	protected ushort ParseUSHORT(string[] _param, int _index)
	{
		if (CheckParse(_param, _index))
		{
			return ushort.Parse(_param[_index]);
		}
		return 0;
	}

	protected int ParseINT(string[] _param, int _index)
	{
		if (CheckParse(_param, _index))
		{
			return int.Parse(_param[_index]);
		}
		return 0;
	}

	protected Int64 ParseLONG(string[] _param, int _index)
	{
		if (CheckParse(_param, _index))
		{
			return Int64.Parse(_param[_index]);
		}
		return 0;
	}

	protected DateTime ParseDATE(string[] _param, int _index)
	{
		if (CheckParse(_param, _index)
		&&	!_param[_index].Equals("0")
		)
		{
			// A blank column or the text "0" yields the current time instead of a parsed date; any
			// other text goes to DateTime.Parse, which throws on text it cannot read.
			return DateTime.Parse(_param[_index]);
		}
		return DateTime.Now;
	}

	protected void CheckLocalizeIndex(int _id1, int _id2)
	{
		// Only logs the mismatch; the caller keeps going and pairs the rows anyway.
		if (_id1 != _id2)
		{
			Debug.LogError("The index has shifted. scp:" + ToString() + " id1=" + _id1 + " id2=" + _id2);
		}
	}

	// 列の区切り文字
	protected const char SPLIT_CHAR = ',';
}

public class S_FIX_ARRAY_BASE
{
	protected	Dictionary<int, S_FIX_BASE>		m_htData;
	protected	Dictionary<string, S_FIX_BASE>	m_htIdentifyData;

	public S_FIX_ARRAY_BASE()
	{
		m_htData = new Dictionary<int, S_FIX_BASE>();
	}

	public IEnumerator<S_FIX_BASE> GetEnumerator()
	{
		foreach(KeyValuePair<int, S_FIX_BASE> rPair in m_htData)
		{
			yield return rPair.Value;
		}
	}

	public int NUM
	{
		get{ return m_htData.Count; }
	}

	public S_FIX_BASE FindByID(int _id)
	{
		if (m_htData.ContainsKey(_id)) return m_htData[_id];
		return null;
	}
	
	public S_FIX_BASE FindByIdentify( string strIdentify )
	{
		if ( m_htIdentifyData.ContainsKey( strIdentify ) )
			return m_htIdentifyData[strIdentify];
		return	null;
	}

	public virtual void SetData(TextAsset[] _text, bool bIdentify)
	{
		List<string>	arData		= new List<string>();
		List<string>	arLocal		= new List<string>();

		try
		{
			StringReader	srData = new StringReader(_text[0].text);
			string[] arNewLine = {"\r\n", "\n", "\r"};
			// Empty lines are dropped, so rows are paired with localized lines by their position
			// among non-empty lines, not by their line number in the file.
			string[] sParam = _text[0].text.Split(arNewLine, StringSplitOptions.RemoveEmptyEntries);
			for(int i = 0; i < sParam.Length; ++ i)
				arData.Add(sParam[i]);
		}
		catch(System.Exception ex)
		{
			Debug.LogError("TYPE:" + ex.GetType().Name + ", MES:" + ex.Message);
			return;
		}

		try
		{
			if (_text[1] != null)
			{
				StringReader	srLocal = new StringReader(_text[1].text);
				string[] arNewLine = {"\r\n", "\n", "\r"};
				string[] sParam = _text[1].text.Split(arNewLine, StringSplitOptions.RemoveEmptyEntries);
				for(int i = 0; i < sParam.Length; ++ i)
					arLocal.Add(sParam[i]);
			}
		}
		catch(System.Exception ex)
		{
			Debug.LogError("TYPE:" + ex.GetType().Name + ", MES:" + ex.Message);
			return;
		}
		
		for(int index = 0; index < arData.Count; index ++)
		{
			if (index == 0) continue;
			// When the localized text has fewer lines, the row gets an empty local line and keeps
			// its default strings.
			S_FIX_BASE	rFixBase = CreateData(arData[index], arLocal.Count > index ? arLocal[index] : string.Empty);
			if (bIdentify)
			{
				m_htIdentifyData.Add(rFixBase.ID_IDENTIFY, rFixBase);
			}
			else
			{
				// Dictionary.Add throws on a duplicate key, so two rows sharing an ID stop the
				// load at the second one.
				m_htData.Add(rFixBase.ID, rFixBase);
			}
		}
	}

	public virtual void SetData(string[] arData, string[] arLocal, bool bIdentify = false )
	{
		if (arData == null) return;
		for(int i = 0; i < arData.Length; ++ i)
		{
			if (i == 0) continue;
			// Here a missing localized line is passed as null rather than empty; the row
			// constructors shown treat null and empty alike.
			S_FIX_BASE	rFixBase = CreateData(arData[i], arLocal.Length > i ? arLocal[i] : null);
			if ( bIdentify )
				m_htIdentifyData.Add(rFixBase.ID_IDENTIFY, rFixBase);
			else
				m_htData.Add(rFixBase.ID, rFixBase);
		}
	}

	protected virtual S_FIX_BASE CreateData(string _line, string _line_local)
	{
		Debug.LogError("You have to override this function.");
		return null;
	}
}
