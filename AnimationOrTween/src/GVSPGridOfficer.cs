/*
 * Holds GVSPItemOfficer rows along with the grid size for SelParamGridBase, a flag fixed at
 * construction, a scout ID and a delay switch. The two constructors differ only in whether the
 * scout ID is given; without it, the ID stays 0 until SCOUT_ID is set.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVSPGridOfficer : SelParamGridBase
{
	protected System.Collections.Generic.List<GVSPItemOfficer> m_arParam;
	protected int m_nScoutID = 0;
	/// <summary>
	/// Always replaced by the constructor's _flag, and FLAG has no setter.
	/// </summary>
	protected int m_nFlag = 1;
	/// <summary>
	/// Starts true; no constructor sets it, so only the DELAY setter changes it.
	/// </summary>
	protected bool m_bDelay = true;

	//------------------------------------------------------------
	public GVSPGridOfficer(int _col, int _colmax, int _row, int _rowmax, int _flag, System.Collections.Generic.List<GVSPItemOfficer> _list)
	:base(_col, _colmax, _row, _rowmax)
	{
		m_nFlag = _flag;
		m_arParam = _list;
	}
	//------------------------------------------------------------
	public GVSPGridOfficer(int _col, int _colmax, int _row, int _rowmax, int _flag, System.Collections.Generic.List<GVSPItemOfficer> _list, int _nScoutID)
	:base(_col, _colmax, _row, _rowmax)
	{
		m_nFlag = _flag;
		m_arParam = _list;
		m_nScoutID = _nScoutID;
	}
	//------------------------------------------------------------
	public int FLAG
	{
		get{return m_nFlag;}
	}
	//------------------------------------------------------------
	public System.Collections.Generic.List<GVSPItemOfficer> PARAM
	{
		get
		{
			return m_arParam;
		}
		set
		{
			m_arParam = value;
		}
	}
	//------------------------------------------------------------
	public bool DELAY
	{
		get
		{
			return m_bDelay;
		}
		set
		{
			m_bDelay = value;
		}
	}
	//------------------------------------------------------------
  public int SCOUT_ID
  {
    set {m_nScoutID = value;}
    get{return m_nScoutID;}
  }
	//------------------------------------------------------------
}
