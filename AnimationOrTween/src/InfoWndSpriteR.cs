/*
 * Creates sprites whose x is measured in from the parent's right edge. The base builds the sprite
 * at the raw coordinates, then the constructor replaces the rectangle and keeps y.
 */
using UnityEngine;

// Sprite
public class InfoWndSpriteR : InfoWndSprite
{
	// 座標指定
	public InfoWndSpriteR ( UIAtlas _atlas , string _sp_name , int _x , int _y , int _width , int _height , WndBase _parent ) : base ( _atlas , _sp_name , _x , _y , _width , _height , _parent )
	{
		//					親の大きさ
		int			nParentW	= ( _parent != null ) ? ( int )_parent.GetSize().x : 960 ;
		// Without a parent the width 960 is used: _x 20 and _width 100 give x 840.
		Rect		kRect		= new Rect( nParentW - _x - _width , _y , _width , _height ) ;
		SetRect( kRect ) ;
	}
	public InfoWndSpriteR ( int _id , UIAtlas _atlas , string _sp_name , int _x , int _y , int _width , int _height , WndBase _parent ) : base ( _id , _atlas , _sp_name , _x , _y , _width , _height , _parent )
	{
		//					親の大きさ
		int			nParentW	= ( _parent != null ) ? ( int )_parent.GetSize().x : 960 ;
		Rect		kRect		= new Rect( nParentW - _x - _width , _y , _width , _height ) ;
		SetRect( kRect ) ;
	}
}
