/*
 * Creates sprites anchored to the parent's bottom-right corner. After the base places the sprite
 * at the raw coordinates, x is converted from the right edge and y from the bottom edge.
 */
using UnityEngine;

// Sprite
public class InfoWndSpriteRB : InfoWndSprite
{
	// 座標指定
	public InfoWndSpriteRB ( UIAtlas _atlas , string _sp_name , int _x , int _y , int _width , int _height , WndBase _parent ) : base ( _atlas , _sp_name , _x , _y , _width , _height , _parent )
	{
		//					親の大きさ
		int			nParentW	= ( _parent != null ) ? ( int )_parent.GetSize().x : 960 ;
		int			nParentH	= ( _parent != null ) ? ( int )_parent.GetSize().y : 600 ;
		// With no parent, 960 and 600 are used: _x 10, _y 10 and a size of 64 by 32 give x 886 and
		// y 558.
		Rect		kRect		= new Rect( nParentW - _x - _width , nParentH - _y - _height , _width , _height ) ;
		SetRect( kRect ) ;
	}
	public InfoWndSpriteRB ( int _id , UIAtlas _atlas , string _sp_name , int _x , int _y , int _width , int _height , WndBase _parent ) : base ( _id , _atlas , _sp_name , _x , _y , _width , _height , _parent )
	{
		//					親の大きさ
		int			nParentW	= ( _parent != null ) ? ( int )_parent.GetSize().x : 960 ;
		int			nParentH	= ( _parent != null ) ? ( int )_parent.GetSize().y : 600 ;
		Rect		kRect		= new Rect( nParentW - _x - _width , nParentH - _y - _height , _width , _height ) ;
		SetRect( kRect ) ;
	}
}
