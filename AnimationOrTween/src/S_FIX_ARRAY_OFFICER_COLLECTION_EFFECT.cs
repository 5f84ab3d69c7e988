/*
 * Typed table of S_FIX_OFFICER_COLLECTION_EFFECT records. CreateData builds each one from a data
 * line and its localized line, and FindByID looks them up in the inherited m_htData by integer ID.
 */
#region USING
using UnityEngine;
#endregion

/// <summary>
/// S_FIX_ARRAY_OFFICER_COLLECTION_EFFECT
/// </summary>
public class S_FIX_ARRAY_OFFICER_COLLECTION_EFFECT : S_FIX_ARRAY_BASE
{
	#region Member Functions
	/// <summary>constructor.</summary>
	public S_FIX_ARRAY_OFFICER_COLLECTION_EFFECT() { }
    
    /// <summary>
    /// 該当IDを検索.
    /// </summary>
    /// <param name="_id">データID</param>
    /// <returns>data<returns>
    public S_FIX_OFFICER_COLLECTION_EFFECT FindByID(int _id)
	{
		// An unknown ID returns null. The as cast also yields null if the stored entry is another
		// type.
		if (m_htData.ContainsKey(_id)) return m_htData[_id] as S_FIX_OFFICER_COLLECTION_EFFECT;
		return null;
	}
	#endregion 

	#region OverrideFuncitons
	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
        return new S_FIX_OFFICER_COLLECTION_EFFECT(_line, _line_local);
	}
	#endregion
}
