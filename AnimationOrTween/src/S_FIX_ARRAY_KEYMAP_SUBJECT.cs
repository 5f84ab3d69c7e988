/*
 * Holds keymap subject rows, built one per table line through CreateData, and finds them either
 * directly by key or by scanning every stored row for a matching quest, officer or purpose value.
 * The scanning lookups stop at the first match in the enumeration order of m_htData, so when
 * several rows share a value, that order decides which one comes back.
 */
using UnityEngine;

public class S_FIX_ARRAY_KEYMAP_SUBJECT : S_FIX_ARRAY_BASE
{
	//==============================================================
	//	Function
	//==============================================================
	//--------------------------------------------------------------

	public S_FIX_KEYMAP_SUBJECT FindByID( int _id )
	{
		// Checking the key first makes a missing ID yield null instead of throwing.
		if( m_htData.ContainsKey( _id ) )
		{
			return m_htData[_id] as S_FIX_KEYMAP_SUBJECT;
		}
		return null;
	}

	//--------------------------------------------------------------

	public S_FIX_KEYMAP_SUBJECT FindByQuestID( int nQuestID )
	{
		foreach (S_FIX_KEYMAP_SUBJECT per in m_htData.Values)
		{
			if(per.QUEST_ID == nQuestID)
			{
				return per;
			}
		}
		return null;
	}

	//--------------------------------------------------------------

	protected override S_FIX_BASE CreateData( string _line, string _line_local )
	{
		return new S_FIX_KEYMAP_SUBJECT( _line, _line_local );
	}

	public S_FIX_KEYMAP_SUBJECT FindByOfficerGID(int nOfficerGID)
	{
		foreach (S_FIX_KEYMAP_SUBJECT per in m_htData.Values)
		{
			if (per.OFFICER_GID == nOfficerGID)
			{
				return per;
			}
		}
		return null;
	}

	//--------------------------------------------------------------

	public int FindByPurposeID( int nPurposeID )
	{
		// Unlike the other scans, this one returns the row's ID rather than the row, and 0 when no
		// row has the purpose.
		foreach (S_FIX_KEYMAP_SUBJECT per in m_htData.Values)
		{
			if(per.PURPOSE_ID == nPurposeID)
			{
				return per.ID;
			}
		}
		return 0;
	}
}
