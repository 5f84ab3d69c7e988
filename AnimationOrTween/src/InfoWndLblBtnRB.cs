/*
 * Creates labelled buttons anchored to the parent's bottom-right corner. After the base places the
 * button at the raw coordinates, x is converted from the right edge and y from the bottom edge,
 * and the label is set again.
 */
using UnityEngine;

// Label付のButton
public class InfoWndLblBtnRB : InfoWndLblBtn
{
	// 座標指定
	public InfoWndLblBtnRB ( int _id , string _str , Color _col , int _x , int _y , int _width , int _height , WndBase _parent ) : base ( _id , _str , _col , _x , _y , _width , _height , _parent )
	{
		//					親の大きさ
		int			nParentW	= ( _parent != null ) ? ( int )_parent.GetSize().x : 960 ;
		int			nParentH	= ( _parent != null ) ? ( int )_parent.GetSize().y : 600 ;
		// With no parent, 960 and 600 are used: _x 10, _y 20 and a size of 100 by 40 give x 850
		// and y 540.
		Rect		kRect		= new Rect( nParentW - _x - _width , nParentH - _y - _height , _width , _height ) ;
		SetRect( kRect ) ;
		SetLabel( _str , _col ) ;
	}
	public InfoWndLblBtnRB ( int _id , string _str , Color _col , UIAtlas _atlas , string _sp_name , int _x , int _y , int _width , int _height , WndBase _parent , UIAtlas _atlas2 , string _sp_name2 ) : base ( _id , _str , _col , _atlas , _sp_name , _x , _y , _width , _height , _parent , _atlas2 , _sp_name2 )
	{
		//					親の大きさ
		int			nParentW	= ( _parent != null ) ? ( int )_parent.GetSize().x : 960 ;
		int			nParentH	= ( _parent != null ) ? ( int )_parent.GetSize().y : 600 ;
		Rect		kRect		= new Rect( nParentW - _x - _width , nParentH - _y - _height , _width , _height ) ;
		SetRect( kRect ) ;
		SetLabel( _str , _col ) ;
	}
}
