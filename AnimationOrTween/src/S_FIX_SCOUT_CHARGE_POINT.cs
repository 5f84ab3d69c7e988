/*
 * Parses scout charge point rows of rank, point value and group, and stores them by ID.
 * GetPointbyGroupID looks rows up by group, scanning all of them instead of using the ID key.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/**
* S_FIX_SCOUT_CHARGE_POINT 
*/
public class S_FIX_SCOUT_CHARGE_POINT : S_FIX_BASE
{
	private byte			m_nRank;
	private ushort			m_nPoint;
	private byte			m_nGroup;


	/**
	* constructor
	*/
	public S_FIX_SCOUT_CHARGE_POINT(string _line, string _line_local)
	{
		if (_line != null)
		{
			string[] tmpString = _line.Split(',');

			m_nID			= ParseINT(tmpString, 0);
			m_nRank			= ParseBYTE(tmpString, 1);
			m_nPoint		= ParseUSHORT(tmpString, 2);
			m_nGroup		= ParseBYTE(tmpString, 3);
		}
	}

	public byte RANK
	{
		get { return m_nRank; }
	}
	public ushort POINT
	{
		get { return m_nPoint; }
	}
	public ushort GROUP
	{
		get { return m_nGroup; }
	}
} 


public class S_FIX_ARRAY_SCOUT_CHARGE_POINT : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_SCOUT_CHARGE_POINT() { }

	public S_FIX_SCOUT_CHARGE_POINT FindByID(int _id)
	{
		if (m_htData.ContainsKey(_id) == false)
		{
			return null;
		}

		return m_htData[_id] as S_FIX_SCOUT_CHARGE_POINT;
	}

	/// <summary>
	/// Returns the point of the first row, in dictionary enumeration order, whose group matches, so
	/// when several rows share a group the earlier one wins. A result of 0 means either no match or
	/// a stored point of 0.
	/// </summary>
	public int GetPointbyGroupID(int nGroupID)
	{
		foreach (KeyValuePair<int, S_FIX_BASE> itPair in m_htData)
		{
			S_FIX_SCOUT_CHARGE_POINT fixGroup = itPair.Value as S_FIX_SCOUT_CHARGE_POINT;
			if (fixGroup.GROUP != nGroupID)
			{
				continue;
			}
			return fixGroup.POINT;
		}
		return 0;
	}

	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_SCOUT_CHARGE_POINT(_line, _line_local);
	}
}
