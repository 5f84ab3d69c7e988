/*
 * Holds ship part rows: the grid size for SelParamGridBase, a GVSPItemShipPart list kept by
 * reference, and a mode from GVChildGridShipPart.
 */
using System.Collections.Generic;
using UnityEngine;

public class GVSPGridShipPart : SelParamGridBase
{
	protected System.Collections.Generic.List<GVSPItemShipPart>	m_arParam;
	/// <summary>
	/// No constructor sets this, so it holds default(GVChildGridShipPart.E_MODE) until MODE is
	/// assigned.
	/// </summary>
	protected GVChildGridShipPart.E_MODE						m_eMode;
  //------------------------------------------------------------
  public GVSPGridShipPart(int _col, int _colmax, int _row, int _rowmax, System.Collections.Generic.List<GVSPItemShipPart> _list)
  :base(_col, _colmax, _row, _rowmax)
  {
	m_arParam = _list;
  }
  //------------------------------------------------------------
  public System.Collections.Generic.List<GVSPItemShipPart> PARAM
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
  public GVChildGridShipPart.E_MODE MODE
  {
	get
	{
	  return m_eMode;
	}
	set
	{
	  m_eMode = value;
	}
  }
  //------------------------------------------------------------
}
