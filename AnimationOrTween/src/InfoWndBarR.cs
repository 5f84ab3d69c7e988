/*
 * A value bar whose _x is measured from its parent's right edge instead of the left.
 */
using UnityEngine;

//=========================================================
// スプライトバーの右寄せ
//=========================================================
public class InfoWndBarR : InfoWndBar
{

  //-------------------------------------------------------
	public InfoWndBarR( int _id, int _x, int _y, int _width, int _height, int _min, int _now, int _max, WndBase _parent )
        : base( _id, _x, _y, _width, _height, _min, _now, _max, _parent )
	{
    // Width defaults to 960 without a parent; with width 960, _x = 20 and _width = 100, the left
    // edge lands at 840.
    int nParentWidth = (_parent != null)? (int)_parent.GetSize().x : 960;

    Rect r = new Rect(nParentWidth - _x - _width, _y, _width, _height);

    SetRect(r);
  }
}
