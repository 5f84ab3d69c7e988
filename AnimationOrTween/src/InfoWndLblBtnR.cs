/*
 * Creates labelled buttons whose x is measured in from the parent's right edge. The base builds
 * the button at the raw coordinates, then the constructor replaces the rectangle and sets the
 * label again.
 */
using UnityEngine;

// Label付のButton
public class InfoWndLblBtnR : InfoWndLblBtn
{
	// 座標指定
	public InfoWndLblBtnR ( int _id , string _str , Color _col , int _x , int _y , int _width , int _height , WndBase _parent ) : base ( _id , _str , _col , _x , _y , _width , _height , _parent )
	{
		//					親の大きさ
		int			nParentW	= ( _parent != null ) ? ( int )_parent.GetSize().x : 960 ;
		// x = parent width - _x - _width, using 960 when there is no parent. For example, _x 10
		// and _width 100 with no parent give 850.
		Rect		kRect		= new Rect( nParentW - _x - _width , _y , _width , _height ) ;
		SetRect( kRect ) ;
		SetLabel( _str , _col ) ;
	}
	public InfoWndLblBtnR ( int _id , string _str , Color _col , UIAtlas _atlas , string _sp_name , int _x , int _y , int _width , int _height , WndBase _parent , UIAtlas _atlas2 , string _sp_name2 ) : base ( _id , _str , _col , _atlas , _sp_name , _x , _y , _width , _height , _parent , _atlas2 , _sp_name2 )
	{
		//					親の大きさ
		int			nParentW	= ( _parent != null ) ? ( int )_parent.GetSize().x : 960 ;
		Rect		kRect		= new Rect( nParentW - _x - _width , _y , _width , _height ) ;
		SetRect( kRect ) ;
		SetLabel( _str , _col ) ;
	}
}
