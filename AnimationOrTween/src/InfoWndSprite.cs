/*
 * Creates sprite windows from an atlas and a sprite name. Both constructors pass null for the
 * second atlas and sprite name, set the ROOT scale type, and set the scale to the requested width
 * and height.
 */
using UnityEngine;

// Sprite
public class InfoWndSprite : InfoWnd
{
	// 座標指定
	public InfoWndSprite ( UIAtlas _atlas , string _sp_name , int _x , int _y , int _width , int _height , WndBase _parent ) : base ( MgrWnd.GetNewWindowID() , _atlas , _sp_name , _x , _y , _width , _height , _parent , null , null )
	{
		this.m_eScale	= InfoWnd.E_SCALE_TYPE.ROOT ;

		SetScale( _width , _height ) ;
	}
	public InfoWndSprite ( int _id , UIAtlas _atlas , string _sp_name , int _x , int _y , int _width , int _height , WndBase _parent ) : base ( _id , _atlas , _sp_name , _x , _y , _width , _height , _parent , null , null )
	{
		this.m_eScale	= InfoWnd.E_SCALE_TYPE.ROOT ;

		SetScale( _width , _height ) ;
	}
}
