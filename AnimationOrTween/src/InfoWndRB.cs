/*
 * Anchors a window to its parent's bottom-right corner, measuring _x in from the right and _y up
 * from the bottom. The first constructor passes no ID to the base, the second passes one, and the
 * third also forwards sprite atlases. Each replaces the base placement with the mirrored rect,
 * assuming 960 by 600 when there is no parent.
 */
using UnityEngine;

//=========================================================
// スプライトの右下寄せ
//=========================================================
public class InfoWndRB : InfoWnd
{

  //-------------------------------------------------------
	public InfoWndRB( int _x, int _y, int _width, int _height, WndBase _parent )
        : base( _x, _y, _width, _height, _parent )
	{
    int nParentWidth = (_parent != null)? (int)_parent.GetSize().x : 960;
    int nParentHeight = (_parent != null)? (int)_parent.GetSize().y : 600;

    // Example: parent 960 by 600, _x = 20, _y = 30 and a 200 by 100 window give left 740 and top
    // 470, leaving 20 to the right and 30 below.
    Rect r = new Rect(nParentWidth - _x - _width, nParentHeight - _y - _height, _width, _height);

    SetRect(r);
  }

  //-------------------------------------------------------
  public InfoWndRB(int _id, int _x, int _y, int _width, int _height, WndBase _parent)
       : base(_id, _x, _y, _width, _height, _parent)
  {
    int nParentWidth = (_parent != null) ? (int)_parent.GetSize().x : 960;
    int nParentHeight = (_parent != null) ? (int)_parent.GetSize().y : 600;

    // Same mirrored calculation as above, applied after the base constructor receives the explicit
    // ID.
    Rect r = new Rect(nParentWidth - _x - _width, nParentHeight - _y - _height, _width, _height);

    SetRect(r);
  }

  //-------------------------------------------------------
  public InfoWndRB(int _id, UIAtlas _atlas, string _sp_name, int _x, int _y, int _width, int _height, WndBase _parent, UIAtlas _atlas2 = null, string _sp_name2 = null)
       : base(_id, _atlas, _sp_name, _x, _y, _width, _height, _parent, _atlas2, _sp_name2)
  {
    int nParentWidth = (_parent != null) ? (int)_parent.GetSize().x : 960;
    int nParentHeight = (_parent != null) ? (int)_parent.GetSize().y : 600;

    Rect r = new Rect(nParentWidth - _x - _width, nParentHeight - _y - _height, _width, _height);

    SetRect(r);
  }
}
