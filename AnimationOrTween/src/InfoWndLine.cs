/*
 * Creates plain rectangle windows. Each constructor passes the position and size to InfoWnd, sets
 * the scale type to ROOT and sets the scale to the same width and height.
 */
using UnityEngine;

// Line
public class InfoWndLine : InfoWnd
{
	// 座標指定
	public InfoWndLine ( int _x , int _y , int _width , int _height , WndBase _parent ) : base ( MgrWnd.GetNewWindowID() , _x , _y , _width , _height , _parent )
	{
		this.m_eScale	= InfoWnd.E_SCALE_TYPE.ROOT ;

		SetScale( _width , _height ) ;
	}
	/// <summary>
	/// Without a position the line is placed at 0, 0 with a fresh window ID.
	/// </summary>
	public InfoWndLine ( int _width , int _height , WndBase _parent ) : base ( MgrWnd.GetNewWindowID() , 0 , 0 , _width , _height , _parent )
	{
		this.m_eScale	= InfoWnd.E_SCALE_TYPE.ROOT ;

		SetScale( _width , _height ) ;
	}
	public InfoWndLine ( int _id , int _x , int _y , int _width , int _height , WndBase _parent ) : base ( _id , _x , _y , _width , _height , _parent )
	{
		this.m_eScale	= InfoWnd.E_SCALE_TYPE.ROOT ;

		SetScale( _width , _height ) ;
	}
	public InfoWndLine ( int _id , int _width , int _height , WndBase _parent ) : base ( _id , 0 , 0 , _width , _height , _parent )
	{
		this.m_eScale	= InfoWnd.E_SCALE_TYPE.ROOT ;

		SetScale( _width , _height ) ;
	}
}
