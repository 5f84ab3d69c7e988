/*
 * Creates sprites positioned from the parent's bottom edge. The base builds the sprite at the raw
 * coordinates, then the rectangle is replaced with one whose y counts up from the bottom.
 */
using UnityEngine;

// Sprite
public class InfoWndSpriteB : InfoWndSprite
{
	// 座標指定
	public InfoWndSpriteB ( UIAtlas _atlas , string _sp_name , int _x , int _y , int _width , int _height , WndBase _parent ) : base ( _atlas , _sp_name , _x , _y , _width , _height , _parent )
	{
		//					親の大きさ
		int			nParentH	= ( _parent != null ) ? ( int )_parent.GetSize().y : 600 ;
		// Without a parent the height 600 is used: _y 10 and _height 64 give y 526.
		Rect		kRect		= new Rect( _x , nParentH - _y - _height , _width , _height ) ;
		SetRect( kRect ) ;
	}
	public InfoWndSpriteB ( int _id , UIAtlas _atlas , string _sp_name , int _x , int _y , int _width , int _height , WndBase _parent ) : base ( _id , _atlas , _sp_name , _x , _y , _width , _height , _parent )
	{
		//					親の大きさ
		int			nParentH	= ( _parent != null ) ? ( int )_parent.GetSize().y : 600 ;
		Rect		kRect		= new Rect( _x , nParentH - _y - _height , _width , _height ) ;
		SetRect( kRect ) ;
	}
}
