/*
 * Builds text labels whose x is measured in from the parent's right edge, while y stays as given.
 * Each constructor measures the string and converts the right offset to a left-based x using the
 * parent width, or MgrSystem.Inst.IMAGE_SIZE when there is no parent. It then scales by font size
 * and attaches the text. The four overloads cover a fresh or given ID and a LEFT or caller-chosen
 * pivot.
 */
using UnityEngine;

// Label
public class InfoWndLblR : InfoWnd
{
	// 座標指定
	public InfoWndLblR ( string _str , Color _col , int _x , int _y , int _size , WndBase _parent ) : base ( MgrWnd.GetNewWindowID() , _x , _y , 0 , 0 , _parent )
	{
		this.m_eScale	= InfoWnd.E_SCALE_TYPE.ROOT ;

		//					親の大きさ
		Vector2		vParentSize	= ( _parent != null ) ? _parent.GetSize() : MgrSystem.Inst.IMAGE_SIZE ;
		//					文字列	テキストサイズ
		Vector2		vTextSize	= MgrWnd.CalcTextSize( _str , _size ) ;
		// x = parent width - text width - _x, so _x is the gap between the text's right edge and
		// the parent's right edge. For example, parent 400, text 80 and _x 10 give 310.
		SetRect( ( int )vParentSize.x - ( int )vTextSize.x - _x , _y , ( int )vTextSize.x , ( int )vTextSize.y ) ;
		SetScale( _size , _size ) ;
		SetLabel( _str , _col ) ;

		// The pivot stays LEFT even though the position is anchored to the right. Only the
		// overloads that take ePivot change it.
		m_ePivot = MgrWnd.E_INNER_PIVOT.LEFT ;
	}
	public InfoWndLblR ( int _id , string _str , Color _col , int _x , int _y , int _size , WndBase _parent ) : base ( _id , _x , _y , 0 , 0 , _parent )
	{
		this.m_eScale	= InfoWnd.E_SCALE_TYPE.ROOT ;

		//					親の大きさ
		Vector2		vParentSize	= ( _parent != null ) ? _parent.GetSize() : MgrSystem.Inst.IMAGE_SIZE ;
		//					文字列	テキストサイズ
		Vector2		vTextSize	= MgrWnd.CalcTextSize( _str , _size ) ;
		SetRect( ( int )vParentSize.x - ( int )vTextSize.x - _x , _y , ( int )vTextSize.x , ( int )vTextSize.y ) ;
		SetScale( _size , _size ) ;
		SetLabel( _str , _col ) ;

		m_ePivot = MgrWnd.E_INNER_PIVOT.LEFT ;
	}

	// 座標指定
	public InfoWndLblR ( string _str , Color _col , int _x , int _y , int _size , WndBase _parent , MgrWnd.E_INNER_PIVOT ePivot ) : base ( MgrWnd.GetNewWindowID() , _x , _y , 0 , 0 , _parent )
	{
		this.m_eScale	= InfoWnd.E_SCALE_TYPE.ROOT ;

		//					親の大きさ
		Vector2		vParentSize	= ( _parent != null ) ? _parent.GetSize() : MgrSystem.Inst.IMAGE_SIZE ;
		//					文字列	テキストサイズ
		Vector2		vTextSize	= MgrWnd.CalcTextSize( _str , _size ) ;
		SetRect( ( int )vParentSize.x - ( int )vTextSize.x - _x , _y , ( int )vTextSize.x , ( int )vTextSize.y ) ;
		SetScale( _size , _size ) ;
		SetLabel( _str , _col ) ;

		m_ePivot	= ePivot ;
	}
	/// <summary>
	/// Caller-supplied ID and caller-chosen pivot; placement uses the same right-edge formula.
	/// </summary>
	public InfoWndLblR ( int _id , string _str , Color _col , int _x , int _y , int _size , WndBase _parent , MgrWnd.E_INNER_PIVOT ePivot ) : base ( _id , _x , _y , 0 , 0 , _parent )
	{
		this.m_eScale	= InfoWnd.E_SCALE_TYPE.ROOT ;

		//					親の大きさ
		Vector2		vParentSize	= ( _parent != null ) ? _parent.GetSize() : MgrSystem.Inst.IMAGE_SIZE ;
		//					文字列	テキストサイズ
		Vector2		vTextSize	= MgrWnd.CalcTextSize( _str , _size ) ;
		SetRect( ( int )vParentSize.x - ( int )vTextSize.x - _x , _y , ( int )vTextSize.x , ( int )vTextSize.y ) ;
		SetScale( _size , _size ) ;
		SetLabel( _str , _col ) ;

		m_ePivot	= ePivot ;
	}
}
