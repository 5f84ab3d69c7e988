/*
 * A value bar anchored to its parent's bottom-right corner: _x counts in from the right edge and
 * _y up from the bottom.
 */
using UnityEngine;

//=========================================================
// スプライトの右下寄せ
//=========================================================
public class InfoWndBarRB : InfoWndBar
{

  //-------------------------------------------------------
	public InfoWndBarRB( int _id, int _x, int _y, int _width, int _height, int _min, int _now, int _max, WndBase _parent )
        : base( _id, _x, _y, _width, _height, _min, _now, _max, _parent )
	{
    // Defaults are 960 by 600 without a parent; _x = 10, _y = 10 and a 100 by 50 bar give a left
    // edge of 850 and a top of 540.
    int nParentWidth = (_parent != null)? (int)_parent.GetSize().x : 960;
    int nParentHeight = (_parent != null)? (int)_parent.GetSize().y : 600;

    Rect r = new Rect(nParentWidth - _x - _width, nParentHeight - _y - _height, _width, _height);

    SetRect(r);
  }
}
