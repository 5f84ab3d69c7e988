/*
 * Builds text labels anchored to the parent's bottom-right corner. _x is converted from the right
 * edge and _y from the bottom edge, using the measured text size and the parent size, or
 * MgrSystem.Inst.IMAGE_SIZE when there is no parent.
 */
using UnityEngine;

// Label
public class InfoWndLblRB : InfoWnd
{
	// 座標指定
	public InfoWndLblRB ( string _str , Color _col , int _x , int _y , int _size , WndBase _parent ) : base ( MgrWnd.GetNewWindowID() , _x , _y , 0 , 0 , _parent )
	{
		this.m_eScale	= InfoWnd.E_SCALE_TYPE.ROOT ;

		//					親の大きさ
		Vector2		vParentSize	= ( _parent != null ) ? _parent.GetSize() : MgrSystem.Inst.IMAGE_SIZE ;
		//					文字列	テキストサイズ
		Vector2		vTextSize	= MgrWnd.CalcTextSize( _str , _size ) ;
		// Parent 400 by 300, text 80 by 20, _x 10 and _y 5 give x 310 and y 275.
		SetRect( ( int )vParentSize.x - ( int )vTextSize.x - _x , ( int )vParentSize.y - ( int )vTextSize.y - _y , ( int )vTextSize.x , ( int )vTextSize.y ) ;
		SetScale( _size , _size ) ;
		SetLabel( _str , _col ) ;

		m_ePivot	= MgrWnd.E_INNER_PIVOT.LEFT ;
	}
	/// <summary>
	/// Same placement with a caller-supplied window ID.
	/// </summary>
	public InfoWndLblRB ( int _id , string _str , Color _col , int _x , int _y , int _size , WndBase _parent ) : base ( _id , _x , _y , 0 , 0 , _parent )
	{
		this.m_eScale	= InfoWnd.E_SCALE_TYPE.ROOT ;

		//					親の大きさ
		Vector2		vParentSize	= ( _parent != null ) ? _parent.GetSize() : MgrSystem.Inst.IMAGE_SIZE ;
		//					文字列	テキストサイズ
		Vector2		vTextSize	= MgrWnd.CalcTextSize( _str , _size ) ;
		SetRect( ( int )vParentSize.x - ( int )vTextSize.x - _x , ( int )vParentSize.y - ( int )vTextSize.y - _y , ( int )vTextSize.x , ( int )vTextSize.y ) ;
		SetScale( _size , _size ) ;
		SetLabel( _str , _col ) ;

		m_ePivot = MgrWnd.E_INNER_PIVOT.LEFT ;
	}
}
