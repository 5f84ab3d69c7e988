/*
 * Creates labelled buttons positioned from the parent's bottom edge. The base builds the button at
 * the raw coordinates. The rectangle is then replaced with one whose y counts up from the bottom,
 * and the label is set again.
 */
using UnityEngine;

// Label付のButton
public class InfoWndLblBtnB : InfoWndLblBtn
{
	// 座標指定
	public InfoWndLblBtnB ( int _id , string _str , Color _col , int _x , int _y , int _width , int _height , WndBase _parent ) : base ( _id , _str , _col , _x , _y , _width , _height , _parent )
	{
		//					親の大きさ
		int			nParentH	= ( _parent != null ) ? ( int )_parent.GetSize().y : 600 ;
		// y = parent height - _y - _height, using 600 when there is no parent. For example, _y 20
		// and _height 50 with no parent give 530.
		Rect		kRect		= new Rect( _x , nParentH - _y - _height , _width , _height ) ;
		SetRect( kRect ) ;
		SetLabel( _str , _col ) ;
	}
	public InfoWndLblBtnB ( int _id , string _str , Color _col , UIAtlas _atlas , string _sp_name , int _x , int _y , int _width , int _height , WndBase _parent , UIAtlas _atlas2 , string _sp_name2 ) : base ( _id , _str , _col , _atlas , _sp_name , _x , _y , _width , _height , _parent , _atlas2 , _sp_name2 )
	{
		//					親の大きさ
		int			nParentH	= ( _parent != null ) ? ( int )_parent.GetSize().y : 600 ;
		Rect		kRect		= new Rect( _x , nParentH - _y - _height , _width , _height ) ;
		SetRect( kRect ) ;
		SetLabel( _str , _col ) ;
	}
}
