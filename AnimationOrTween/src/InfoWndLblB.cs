/*
 * Builds text labels whose y is measured up from the bottom of the parent. Each constructor sizes
 * the rectangle from the measured text, as InfoWndLbl does. It then turns the bottom offset into a
 * top-based y using the parent height, or MgrSystem.Inst.IMAGE_SIZE when there is no parent.
 */
using UnityEngine;

// Label
public class InfoWndLblB : InfoWnd
{
	// 座標指定
	public InfoWndLblB ( string _str , Color _col , int _x , int _y , int _size , WndBase _parent ) : base ( MgrWnd.GetNewWindowID() , _x , _y , 0 , 0 , _parent )
	{
		this.m_eScale	= InfoWnd.E_SCALE_TYPE.ROOT ;

		//					親の大きさ
		Vector2		vParentSize	= ( _parent != null ) ? _parent.GetSize() : MgrSystem.Inst.IMAGE_SIZE ;
		//					文字列	テキストサイズ
		Vector2		vTextSize	= MgrWnd.CalcTextSize( _str , _size ) ;
		// y = parent height - text height - _y. For example, parent 400, text 20 and _y 10 give
		// 370, which puts the text's bottom edge 10 above the parent's bottom.
		SetRect( _x , ( int )vParentSize.y - ( int )vTextSize.y - _y , ( int )vTextSize.x , ( int )vTextSize.y ) ;
		SetScale( _size , _size ) ;
		SetLabel( _str , _col ) ;

		m_ePivot	= MgrWnd.E_INNER_PIVOT.LEFT ;
	}
	public InfoWndLblB ( int _id , string _str , Color _col , int _x , int _y , int _size , WndBase _parent ) : base ( _id , _x , _y , 0 , 0 , _parent )
	{
		this.m_eScale	= InfoWnd.E_SCALE_TYPE.ROOT ;

		//					親の大きさ
		Vector2		vParentSize	= ( _parent != null ) ? _parent.GetSize() : MgrSystem.Inst.IMAGE_SIZE ;
		//					文字列	テキストサイズ
		Vector2		vTextSize	= MgrWnd.CalcTextSize( _str , _size ) ;
		SetRect( _x , ( int )vParentSize.y - ( int )vTextSize.y - _y , ( int )vTextSize.x , ( int )vTextSize.y ) ;
		SetScale( _size , _size ) ;
		SetLabel( _str , _col ) ;

		m_ePivot = MgrWnd.E_INNER_PIVOT.LEFT ;
	}
}
