/*
 * Holds a bar's minimum, current and maximum values in fields declared by the base InfoWnd; the
 * second constructor fixes the position at 0,0.
 */
using UnityEngine;

//=========================================================
// スプライトバー
//=========================================================
public class InfoWndBar : InfoWnd
{

  //-------------------------------------------------------
	public InfoWndBar( int _id, int _x, int _y, int _width, int _height, int _min, int _now, int _max, WndBase _parent )
        : base( _id, _x, _y, _width, _height, _parent )
	{
    // Values are copied as given, with no ordering check between min, now and max.
    m_nMin = _min;
    m_nNow = _now;
    m_nMax = _max;
  }

  //-------------------------------------------------------
  public InfoWndBar(int _id, int _width, int _height, int _min, int _now, int _max, WndBase _parent)
       : base(_id, 0, 0, _width, _height, _parent)
  {
    m_nMin = _min;
    m_nNow = _now;
    m_nMax = _max;
  }
}
