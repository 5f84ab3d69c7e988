/*
 * Builds text labels centred in their parent, with _x and _y as offsets from the centre. Each
 * constructor measures the text and places a rectangle of that size around the parent's midpoint,
 * or the midpoint of MgrSystem.Inst.IMAGE_SIZE when there is no parent. It then scales by font
 * size and attaches the text. The overloads differ in where the ID comes from and in the pivot.
 */
using UnityEngine;

// Label
public class InfoWndLblC : InfoWnd
{
	// 座標指定
	public InfoWndLblC ( string _str , Color _col , int _x , int _y , int _size , WndBase _parent ) : base ( MgrWnd.GetNewWindowID() , _x , _y , 0 , 0 , _parent )
	{
		this.m_eScale	= InfoWnd.E_SCALE_TYPE.ROOT ;

		//					親の大きさ
		Vector2		vParentSize	= ( _parent != null ) ? _parent.GetSize() : MgrSystem.Inst.IMAGE_SIZE ;
		//					文字列	テキストサイズ
		Vector2		vTextSize	= MgrWnd.CalcTextSize( _str , _size ) ;
		// Each half is truncated separately: parent 300 by 200, text 51 by 21 and offsets of 0
		// give x 150 - 25 = 125 and y 100 - 10 = 90.
		SetRect( _x + ( int )( vParentSize.x / 2f ) - ( int )( vTextSize.x / 2f ) , _y + ( int )( vParentSize.y / 2f ) - ( int )( vTextSize.y / 2f ) , ( int )vTextSize.x , ( int )vTextSize.y ) ;
		SetScale( _size , _size ) ;
		SetLabel( _str , _col ) ;

		m_ePivot	= MgrWnd.E_INNER_PIVOT.LEFT ;
	}
	/// <summary>
	/// Same placement, but the inner pivot is the caller's instead of LEFT.
	/// </summary>
	public InfoWndLblC ( string _str , Color _col , int _x , int _y , int _size , WndBase _parent , MgrWnd.E_INNER_PIVOT ePivot ) : base ( MgrWnd.GetNewWindowID() , _x , _y , 0 , 0 , _parent )
	{
		this.m_eScale	= InfoWnd.E_SCALE_TYPE.ROOT ;

		//					親の大きさ
		Vector2		vParentSize	= ( _parent != null ) ? _parent.GetSize() : MgrSystem.Inst.IMAGE_SIZE ;
		//					文字列	テキストサイズ
		Vector2		vTextSize	= MgrWnd.CalcTextSize( _str , _size ) ;
		SetRect( _x + ( int )( vParentSize.x / 2f ) - ( int )( vTextSize.x / 2f ) , _y + ( int )( vParentSize.y / 2f ) - ( int )( vTextSize.y / 2f ) , ( int )vTextSize.x , ( int )vTextSize.y ) ;
		SetScale( _size , _size ) ;
		SetLabel( _str , _col ) ;

		m_ePivot	= ePivot ;
	}
	public InfoWndLblC ( int _id , string _str , Color _col , int _x , int _y , int _size , WndBase _parent ) : base ( _id , _x , _y , 0 , 0 , _parent )
	{
		this.m_eScale	= InfoWnd.E_SCALE_TYPE.ROOT ;

		//					親の大きさ
		Vector2		vParentSize	= ( _parent != null ) ? _parent.GetSize() : MgrSystem.Inst.IMAGE_SIZE ;
		//					文字列	テキストサイズ
		Vector2		vTextSize	= MgrWnd.CalcTextSize( _str , _size ) ;
		SetRect( _x + ( int )( vParentSize.x / 2f ) - ( int )( vTextSize.x / 2f ) , _y + ( int )( vParentSize.y / 2f ) - ( int )( vTextSize.y / 2f ) , ( int )vTextSize.x , ( int )vTextSize.y ) ;
		SetScale( _size , _size ) ;
		SetLabel( _str , _col ) ;

		m_ePivot = MgrWnd.E_INNER_PIVOT.LEFT ;
	}
}
