/*
 * Creates sprites centred in their parent, with _x and _y as offsets from the centre. The base
 * places the sprite at the raw coordinates, then the rectangle is recomputed around the parent's
 * midpoint, using 960 by 600 when there is no parent.
 */
using UnityEngine;

// Sprite
public class InfoWndSpriteC : InfoWndSprite
{
	// 座標指定
	public InfoWndSpriteC ( UIAtlas _atlas , string _sp_name , int _x , int _y , int _width , int _height , WndBase _parent ) : base ( _atlas , _sp_name , _x , _y , _width , _height , _parent )
	{
		//					親の大きさ
		int			nParentW	= ( _parent != null ) ? ( int )_parent.GetSize().x : 960 ;
		int			nParentH	= ( _parent != null ) ? ( int )_parent.GetSize().y : 600 ;
		// Integer division halves each term: with no parent and a width of 101, x = _x + 480 - 50.
		Rect		kRect		= new Rect( _x + nParentW / 2 - _width / 2 , _y + nParentH / 2 - _height / 2 , _width , _height ) ;
		SetRect( kRect ) ;
	}
	public InfoWndSpriteC ( int _id , UIAtlas _atlas , string _sp_name , int _x , int _y , int _width , int _height , WndBase _parent ) : base ( _id , _atlas , _sp_name , _x , _y , _width , _height , _parent )
	{
		//					親の大きさ
		int			nParentW	= ( _parent != null ) ? ( int )_parent.GetSize().x : 960 ;
		int			nParentH	= ( _parent != null ) ? ( int )_parent.GetSize().y : 600 ;
		Rect		kRect		= new Rect( _x + nParentW / 2 - _width / 2 , _y + nParentH / 2 - _height / 2 , _width , _height ) ;
		SetRect( kRect ) ;
	}
}
