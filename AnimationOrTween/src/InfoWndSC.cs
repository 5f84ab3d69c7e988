using UnityEngine;

//=========================================================
// スプライトの中座標基準
/// 座標は、親の中心を０に計算する
//=========================================================
public class InfoWndSC : InfoWnd
{

  //-------------------------------------------------------
	public InfoWndSC( int _id, int _x, int _y, int _width, int _height, WndBase _parent )
        : base( _id, _x, _y, _width, _height, _parent )
	{
    // Without a parent, this uses the same 960x600 centring as InfoWndC.
    if( _parent == null )
    {
      // 親なし
      int nParentWidth = 960;
      int nParentHeight = 600;

      Rect r = new Rect(_x + nParentWidth / 2 - _width / 2, _y + nParentHeight / 2 - _height / 2, _width, _height);
      SetRect(r);
    }
    else
    {
      // 親に対しての計算
      // 親の中心を０とする座標系に変換
      Vector2 vParentCenter = _parent.GetCenter();
      Vector2 vImageCenter = MgrSystem.Inst.IMAGE_SIZE / 2;
      // With a parent, _x and _y are offsets from a position that depends on the image centre and
      // the parent's centre and size.
      Vector2 vWindowPos = vImageCenter - (vParentCenter - _parent.GetSize() / 2);
      SetRect((int)vWindowPos.x + _x - _width / 2, (int)vWindowPos.y + _y - _height / 2, _width, _height);
    }
  }
}
