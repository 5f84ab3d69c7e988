/*
 * Centres a window on its parent, with _x and _y as offsets from that centre; the sprite
 * constructor sets its sprite again after the final rect is set.
 */
using UnityEngine;

//=========================================================
// スプライトの中央寄せ
//=========================================================
public class InfoWndC : InfoWnd
{

  //-------------------------------------------------------
	public InfoWndC( int _id, int _x, int _y, int _width, int _height, WndBase _parent )
        : base( _id, _x, _y, _width, _height, _parent )
	{
    // A window without a parent is centred in an assumed 960 by 600 area.
    int nParentWidth = (_parent != null)? (int)_parent.GetSize().x : 960;
    int nParentHeight = (_parent != null)? (int)_parent.GetSize().y : 600;

    // Integer division truncates: a parent 960 wide and _width 101 give 480 - 50 = 430 plus _x,
    // half a pixel right of the true centre.
    Rect r = new Rect(_x + nParentWidth / 2 - _width / 2, _y + nParentHeight / 2 - _height / 2, _width, _height);

    SetRect(r);
  }

  //-------------------------------------------------------
  // スプライトの中央寄せ
  //-------------------------------------------------------
  public InfoWndC(int _id, UIAtlas _atlas, string _sp_name, int _x, int _y, int _width, int _height, WndBase _parent, UIAtlas _atlas2 = null, string _sp_name2 = null)
       : base(_id, _atlas, _sp_name, _x, _y, _width, _height, _parent, _atlas2, _sp_name2)
  {
    int nParentWidth = (_parent != null) ? (int)_parent.GetSize().x : 960;
    int nParentHeight = (_parent != null) ? (int)_parent.GetSize().y : 600;

    Rect r = new Rect(_x + nParentWidth / 2 - _width / 2, _y + nParentHeight / 2 - _height / 2, _width, _height);
    
    SetRect(r);

    SetSprite(_atlas, _sp_name);
  }
}
