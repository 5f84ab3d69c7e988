/*
 * Holds lottery group rows, each with a category, a priority and two byte IDs, and lets callers
 * pull the groups of one E_LOTTERY_CATEGORY, optionally ordered by priority. GetSortedCategoryList
 * filters and then sorts with the static comparers, and OrderBy applies the same comparers to a
 * copy of a list the caller already has.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class	S_FIX_LOT_MANAGE_GROUP : S_FIX_BASE
{
    private byte        m_nCategory			= 0;
    private byte        m_nPriority         = 0;
	private byte		m_nSingleID			= 0;
	private byte		m_nMultiID			= 0;

	/// <summary>
	/// The localized line is ignored; columns are 0 ID, 1 category, 2 priority, 3 single ID, 4
	/// multi ID.
	/// </summary>
	public S_FIX_LOT_MANAGE_GROUP(string _line, string _line_local)
	{
		if (_line != null)
		{
			string[] aryToken		= _line.Split(',');
			
			m_nID					= ParseINT(aryToken, 0);
            m_nCategory				= ParseBYTE(aryToken, 1);
			m_nPriority				= ParseBYTE(aryToken, 2);
			m_nSingleID				= ParseBYTE(aryToken, 3);
			m_nMultiID				= ParseBYTE(aryToken, 4);
		}
	}

	//-----------------------------------------
	// Get/Set
	//-----------------------------------------
    public byte CATEGORY { get { return m_nCategory; } }
    public byte PRIORITY { get { return m_nPriority; } }

    public byte SINGLE { get { return m_nSingleID; } }
    public byte MULTI { get { return m_nMultiID; } }
}

public class	S_FIX_ARRAY_LOT_MANAGE_GROUP : S_FIX_ARRAY_BASE
{
    public enum E_SORT
    {
        PRIORITY_ASC = 0,
        PRIORITY_DSC = 1,
    };
    public	S_FIX_ARRAY_LOT_MANAGE_GROUP()				: base() { }

	public S_FIX_LOT_MANAGE_GROUP FindByID(int _id)
	{
		if (m_htData.ContainsKey(_id) == false)
			return null;
		
		return m_htData[_id] as S_FIX_LOT_MANAGE_GROUP;
	}


    /// <summary>
    /// Keeps every row whose category equals the enum's integer value; the result is unsorted,
    /// follows m_htData's enumeration order, and is empty when nothing matches.
    /// </summary>
    public List<S_FIX_BASE> GetCategoryList(E_LOTTERY_CATEGORY _eCategory)
    {
        List<S_FIX_BASE> arList = new List<S_FIX_BASE>();

        foreach (KeyValuePair<int, S_FIX_BASE> rPair in m_htData)
        {
            S_FIX_LOT_MANAGE_GROUP rData = rPair.Value as S_FIX_LOT_MANAGE_GROUP;

            if ( rData.CATEGORY != (int)_eCategory ) continue;

            arList.Add(rData);
        }

        return arList;
    }

    public List<S_FIX_LOT_MANAGE_GROUP> GetSortedCategoryList(E_LOTTERY_CATEGORY _eCategory, E_SORT eSort = E_SORT.PRIORITY_DSC)
    {
        List<S_FIX_LOT_MANAGE_GROUP> arList = new List<S_FIX_LOT_MANAGE_GROUP>();

        foreach (KeyValuePair<int, S_FIX_BASE> rPair in m_htData)
        {
            S_FIX_LOT_MANAGE_GROUP rData = rPair.Value as S_FIX_LOT_MANAGE_GROUP;

            if ( rData.CATEGORY != (int)_eCategory ) continue;

            arList.Add(rData);
        }

        // An eSort value outside the two named cases leaves enumeration order. List.Sort is not
        // stable, so equal priorities may come back in any order.
        switch ( eSort )
        {
        case E_SORT.PRIORITY_ASC: arList.Sort(ComparePriorityAsc); break;
        case E_SORT.PRIORITY_DSC: arList.Sort(ComparePriorityDsc); break;
        }

        return arList;
    }
    public static int ComparePriorityAsc(S_FIX_LOT_MANAGE_GROUP rA, S_FIX_LOT_MANAGE_GROUP rB)
    {
        int nA  = (int)rA.PRIORITY;
        int nB  = (int)rB.PRIORITY;
        // Priorities are bytes, so the difference stays within -255..255 and cannot overflow;
        // priorities 3 and 7 give -4, placing 3 first.
        return ( nA - nB );
    }
    public static int ComparePriorityDsc(S_FIX_LOT_MANAGE_GROUP rA, S_FIX_LOT_MANAGE_GROUP rB)
    {
        int nA  = (int)rA.PRIORITY;
        int nB  = (int)rB.PRIORITY;
        // Swapped operands sort higher priority first: 3 and 7 give 4, so 7 comes before 3.
        return ( nB - nA );
    }
    public static List<S_FIX_LOT_MANAGE_GROUP> OrderBy(List<S_FIX_LOT_MANAGE_GROUP> arList, E_SORT eSort)
    {
        // Copies first so the caller's list keeps its order; only the returned list is sorted.
        List<S_FIX_LOT_MANAGE_GROUP> _arList = new List<S_FIX_LOT_MANAGE_GROUP>(arList);

        switch ( eSort )
        {
        case E_SORT.PRIORITY_ASC: _arList.Sort(ComparePriorityAsc); break;
        case E_SORT.PRIORITY_DSC: _arList.Sort(ComparePriorityDsc); break;
        }

        return _arList;
    }

    protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_LOT_MANAGE_GROUP(_line, _line_local);
	}
}
