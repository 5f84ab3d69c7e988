/*
 * Right-aligns a window so _x is the gap between its right edge and its parent's right edge. The
 * three constructors differ only in whether the ID comes from MgrWnd.GetNewWindowID or is passed
 * in, and whether the base also receives sprite atlases; each then replaces the base placement
 * with the mirrored rect.
 */
using UnityEngine;

//=========================================================
// スプライトの右寄せ
//=========================================================
public class InfoWndR : InfoWnd
{

  //-------------------------------------------------------
	public InfoWndR( int _x, int _y, int _width, int _height, WndBase _parent )
        : base( MgrWnd.GetNewWindowID(), _x, _y, _width, _height, _parent )
	{
    // Example: parent 960 wide, _x = 0, _width = 200 puts the left edge at 760, flush with the
    // right side; 960 is assumed without a parent.
    int nParentWidth = (_parent != null)? (int)_parent.GetSize().x : 960;

    Rect r = new Rect(nParentWidth - _x - _width, _y, _width, _height);

    SetRect(r);
  }

  //-------------------------------------------------------
  public InfoWndR(int _id, int _x, int _y, int _width, int _height, WndBase _parent)
       : base(_id, _x, _y, _width, _height, _parent)
  {
    int nParentWidth = (_parent != null) ? (int)_parent.GetSize().x : 960;

    Rect r = new Rect(nParentWidth - _x - _width, _y, _width, _height);

    SetRect(r);
  }

  //-------------------------------------------------------
  public InfoWndR(int _id, UIAtlas _atlas, string _sp_name, int _x, int _y, int _width, int _height, WndBase _parent, UIAtlas _atlas2 = null, string _sp_name2 = null)
       : base(_id, _atlas, _sp_name, _x, _y, _width, _height, _parent, _atlas2, _sp_name2)
  {
    int nParentWidth = (_parent != null) ? (int)_parent.GetSize().x : 960;

    Rect r = new Rect(nParentWidth - _x - _width, _y, _width, _height);

    SetRect(r);
  }
}
