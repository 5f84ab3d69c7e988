/*
 * Typed table of S_FIX_PLAYER_VIP records. CreateData builds each one from a data line, and
 * FindByID reads them back from m_htData.
 */
#region USING
using UnityEngine;
#endregion

/// <summary>
/// S_FIX_ARRAY_PLAYER_VIP
/// </summary>
public class S_FIX_ARRAY_PLAYER_VIP : S_FIX_ARRAY_BASE
{
	#region Member Functions
	/// <summary>constructor.</summary>
	public S_FIX_ARRAY_PLAYER_VIP() { }
    
    /// <summary>
    /// 該当IDを検索.
    /// </summary>
    /// <param name="_id">データID</param>
    /// <returns>data<returns>
    public S_FIX_PLAYER_VIP FindByID(int _id)
	{
		// Returns null for an unknown ID before the indexer is used. An entry of another type also
		// gives null via as.
		if (!m_htData.ContainsKey(_id)) return null;

		return m_htData[_id] as S_FIX_PLAYER_VIP;
	}
	#endregion 

	#region OverrideFuncitons
	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
        return new S_FIX_PLAYER_VIP(_line, _line_local);
	}
	#endregion
}
