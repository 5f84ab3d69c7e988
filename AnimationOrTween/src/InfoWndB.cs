/*
 * Places a window so that _y counts upward from the bottom of its parent instead of down from the
 * top. Both constructors let the base place the window, then replace its rect with the flipped
 * one; the sprite constructor also sets the sprite again afterwards.
 */
using UnityEngine;

//=========================================================
// スプライトの下寄せ
//=========================================================
public class InfoWndB : InfoWnd
{

  //-------------------------------------------------------
	public InfoWndB( int _id, int _x, int _y, int _width, int _height, WndBase _parent )
        : base( _id, _x, _y, _width, _height, _parent )
	{
    // A height of 600 is assumed without a parent. Example: parent 600 high, _y = 10, _height = 50
    // gives a top of 540, so the bottom edge sits 10 above the parent's bottom.
    int nParentHeight = (_parent != null)? (int)_parent.GetSize().y : 600;

    Rect r = new Rect(_x, nParentHeight - _y - _height, _width, _height);

    SetRect(r);
  }

  //-------------------------------------------------------
  // スプライトの下寄せ
  //-------------------------------------------------------
  public InfoWndB(int _id, UIAtlas _atlas, string _sp_name, int _x, int _y, int _width, int _height, WndBase _parent, UIAtlas _atlas2 = null, string _sp_name2 = null)
       : base(_id, _atlas, _sp_name, _x, _y, _width, _height, _parent, _atlas2, _sp_name2)
  {
    int nParentHeight = (_parent != null) ? (int)_parent.GetSize().y : 600;

    Rect r = new Rect(_x, nParentHeight - _y - _height, _width, _height);
    SetRect(r);
    // SetSprite runs after SetRect, applying the sprite once the final rect is in place.
    SetSprite(_atlas, _sp_name);
  }
}
