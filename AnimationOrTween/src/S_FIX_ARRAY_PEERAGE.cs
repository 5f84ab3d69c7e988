/*
 * Typed table of S_FIX_PEERAGE records. CreateData builds them, FindByID looks one up, and
 * FindPeerageByDeeds maps a deeds value to a rank ID.
 */
#region USING
using System.Collections.Generic;
using UnityEngine;
#endregion

/// <summary>
/// S_FIX_ARRAY_PEERAGE
/// </summary>
public class S_FIX_ARRAY_PEERAGE : S_FIX_ARRAY_BASE
{
	#region Member Functions
	/// <summary>constructor.</summary>
	public S_FIX_ARRAY_PEERAGE() { }
    
    /// <summary>
    /// 該当IDを検索.
    /// </summary>
    /// <param name="_id">データID</param>
    /// <returns>data<returns>
    public S_FIX_PEERAGE FindByID(int _id)
	{
		if (m_htData.ContainsKey(_id)) return m_htData[_id] as S_FIX_PEERAGE;
		return null;
	}

	/// <summary>
	/// 功績値を基に爵位IDを算出.
	/// </summary>
	/// <param name="_deeds">功績値</param>
	/// <returns>爵位ID</returns>
	public int FindPeerageByDeeds(int _deeds)
	{
		// Stays 0 if no entry qualifies. Every qualifying entry overwrites _ret, so the last one
		// in m_htData's enumeration order wins. With requirements 0, 100 and 500 enumerated in
		// that order, deeds 250 give the ID of the 100 entry.
		int _ret = 0;
		foreach(KeyValuePair<int ,S_FIX_BASE> pair in m_htData)
		{	// 必要功績を満たす爵位を探す.
			S_FIX_PEERAGE _data = (pair.Value as S_FIX_PEERAGE);
			if(_deeds >= _data.DEEDS_REQUIRED) _ret = _data.ID;
		}
		return _ret;
	}
	#endregion 

	#region OverrideFuncitons
	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
        return new S_FIX_PEERAGE(_line, _line_local);
	}
	#endregion
}
