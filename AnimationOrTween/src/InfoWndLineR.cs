/*
 * Creates rectangle windows on the InfoWndR base, with a fresh or given ID. Each constructor sets
 * the ROOT scale type and a scale equal to the width and height, as InfoWndLine does.
 */
using UnityEngine;

// Line
public class InfoWndLineR : InfoWndR
{
	// 座標指定
	public InfoWndLineR ( int _x , int _y , int _width , int _height , WndBase _parent ) : base ( MgrWnd.GetNewWindowID() , _x , _y , _width , _height , _parent )
	{
		this.m_eScale	= InfoWnd.E_SCALE_TYPE.ROOT ;

		SetScale( _width , _height ) ;
	}
	public InfoWndLineR ( int _id , int _x , int _y , int _width , int _height , WndBase _parent ) : base ( _id , _x , _y , _width , _height , _parent )
	{
		this.m_eScale	= InfoWnd.E_SCALE_TYPE.ROOT ;

		SetScale( _width , _height ) ;
	}
}
