/*
 * Holds GVSPItemShip rows and a flag fixed at construction, and overrides GetCount so the count
 * comes straight from its list.
 */
using UnityEngine;

public class GVSPGridShip : SelParamGridBase
{
	//ここにパラメータを入れる
	protected System.Collections.Generic.List<GVSPItemShip>	m_arParam;
	protected int											m_nFlag = 1;
  //------------------------------------------------------------
  public GVSPGridShip(int nCol, int nColMax, int nRow, int nRowMax, int nFlag, System.Collections.Generic.List<GVSPItemShip> _list)
  :base(nCol, nColMax, nRow, nRowMax)
  {
    m_nFlag = nFlag;
    m_arParam = _list;
  }
  //------------------------------------------------------------
  public int FLAG
  {
    get{return m_nFlag;}
  }
  //------------------------------------------------------------
  public System.Collections.Generic.List<GVSPItemShip> PARAM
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
	public override int GetCount()
	{
		// Reads PARAM at call time, so replacing the list changes the count, and a null list
		// throws NullReferenceException. For example, a list of 7 ships gives 7.
		return PARAM.Count;
	}
	//------------------------------------------------------------
}
