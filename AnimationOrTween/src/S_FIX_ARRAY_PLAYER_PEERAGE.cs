/*
 * Typed table of S_FIX_PLAYER_PEERAGE records. CreateData builds each one from a data line and its
 * localized line, and FindByID reads them back from m_htData.
 */
#region USING
using UnityEngine;
#endregion

/// <summary>
/// S_FIX_ARRAY_PLAYER_PEERAGE
/// </summary>
public class S_FIX_ARRAY_PLAYER_PEERAGE : S_FIX_ARRAY_BASE
{
	#region Member Functions
	/// <summary>constructor.</summary>
	public S_FIX_ARRAY_PLAYER_PEERAGE() { }
    
    /// <summary>
    /// 該当IDを検索.
    /// </summary>
    /// <param name="_id">データID</param>
    /// <returns>data<returns>
    public S_FIX_PLAYER_PEERAGE FindByID(int _id)
	{
		// An unknown ID returns null. A stored entry of another type also returns null through the
		// as cast.
		if (m_htData.ContainsKey(_id)) return m_htData[_id] as S_FIX_PLAYER_PEERAGE;
		return null;
	}
	#endregion 

	#region OverrideFuncitons
	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
        return new S_FIX_PLAYER_PEERAGE(_line, _line_local);
	}
	#endregion
}
