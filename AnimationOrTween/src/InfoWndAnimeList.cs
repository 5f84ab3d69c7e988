/*
 * Creates a list window with a newly allocated window ID whose total height is one row height _h
 * times the row count _num, e.g. 40 × 5 gives 200.
 */
using UnityEngine;

//=========================================================
// アニメーション付きのリスト
//=========================================================
public class InfoWndAnimeList : InfoWnd
{

  //-------------------------------------------------------
	public InfoWndAnimeList( int _x, int _y, int _w, int _h, int _num, WndBase _parent )
        : base( MgrWnd.GetNewWindowID(), _x, _y, _w, _h * _num, _parent )
	{
    m_eScale = E_SCALE_TYPE.ROOT;
  }
}
