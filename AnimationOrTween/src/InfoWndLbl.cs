/*
 * Builds text labels as InfoWnd windows sized to their own text. Every constructor follows the
 * same steps. It takes a window ID, either passed in or from MgrWnd.GetNewWindowID, and sets the
 * scale type to ROOT. It measures the string with MgrWnd.CalcTextSize and makes the rectangle that
 * size at the given or default position. It then sets the scale from the font size, attaches the
 * text and colour, and sets the inner pivot. The overloads differ only in where the ID comes from,
 * whether a position is given, and whether the pivot is LEFT or chosen by the caller.
 */
using UnityEngine;

// Label
public class InfoWndLbl : InfoWnd
{
	public const int Y_OFFSET = 0;

	// 座標指定コンストラクタ
	public InfoWndLbl ( string _str , Color _col , int _x , int _y , int _size , WndBase _parent ) : base ( MgrWnd.GetNewWindowID() , _x , _y , 0 , 0 , _parent )
	{
		this.m_eScale	= InfoWnd.E_SCALE_TYPE.ROOT ;

		//					文字列	テキストサイズ
		Vector2		vTextSize	= MgrWnd.CalcTextSize( _str , _size ) ;
		// Width and height are the measured text size truncated to int, so a text 40.8 wide gets a
		// rectangle 40 wide. This replaces the zero size handed to the base constructor.
		SetRect( _x , _y , ( int )vTextSize.x , ( int )vTextSize.y ) ;
		// Both scale axes get the font size, not the measured width and height.
		SetScale( _size , _size ) ;
		SetLabel( _str , _col ) ;

		m_ePivot	= MgrWnd.E_INNER_PIVOT.LEFT ;
	}
	/// <summary>
	/// Same as the constructor above, but the caller supplies the window ID instead of taking a
	/// fresh one from MgrWnd.
	/// </summary>
	public InfoWndLbl ( int _id , string _str , Color _col , int _x , int _y , int _size , WndBase _parent ) : base ( _id , _x , _y , 0 , 0 , _parent )
	{
		this.m_eScale	= InfoWnd.E_SCALE_TYPE.ROOT ;

		//					文字列	テキストサイズ
		Vector2		vTextSize	= MgrWnd.CalcTextSize( _str , _size ) ;
		SetRect( _x , _y , ( int )vTextSize.x , ( int )vTextSize.y ) ;
		SetScale( _size , _size ) ;
		SetLabel( _str , _col ) ;

		m_ePivot	= MgrWnd.E_INNER_PIVOT.LEFT ;
	}

	// 座標指定しない
	// 左上
	public InfoWndLbl ( int _id , string _str , Color _col , int _size , WndBase _parent ) : base ( _id , 0 , -4 , 0 , 0 , _parent )
	{
		this.m_eScale	= InfoWnd.E_SCALE_TYPE.ROOT ;

		//					文字列	テキストサイズ
		Vector2		vTextSize	= MgrWnd.CalcTextSize( _str , _size ) ;
		// Without a position the label sits at x 0, y -4, the same values passed to the base
		// constructor.
		SetRect( 0 , -4 , ( int )vTextSize.x , ( int )vTextSize.y ) ;
		SetScale( _size , _size ) ;
		SetLabel( _str , _col ) ;

		m_ePivot	= MgrWnd.E_INNER_PIVOT.LEFT ;
	}
	// 中央上
	public InfoWndLbl ( int _id , string _str , Color _col , int _size , WndBase _parent , MgrWnd.E_INNER_PIVOT ePivot ) : base ( _id , 0 , -4 , 0 , 0 , _parent )
	{
		this.m_eScale	= InfoWnd.E_SCALE_TYPE.ROOT ;

		//					文字列	テキストサイズ
		Vector2		vTextSize	= MgrWnd.CalcTextSize( _str , _size ) ;
		SetRect( 0 , -4 , ( int )vTextSize.x , ( int )vTextSize.y ) ;
		SetScale( _size , _size ) ;
		SetLabel( _str , _col ) ;

		// Here the pivot comes from the caller instead of defaulting to LEFT.
		m_ePivot	= ePivot ;
	}

	// 座標指定しない
	// 左上
	public InfoWndLbl ( string _str , Color _col , int _size , WndBase _parent ) : base ( MgrWnd.GetNewWindowID() , 0 , -4 , 0 , 0 , _parent )
	{
		this.m_eScale	= InfoWnd.E_SCALE_TYPE.ROOT ;

		//					文字列	テキストサイズ
		Vector2		vTextSize	= MgrWnd.CalcTextSize( _str , _size ) ;
		SetRect( 0 , -4 , ( int )vTextSize.x , ( int )vTextSize.y ) ;
		SetScale( _size , _size ) ;
		SetLabel( _str , _col ) ;

		m_ePivot	= MgrWnd.E_INNER_PIVOT.LEFT ;
	}
	// 中央上
	public InfoWndLbl ( string _str , Color _col , int _size , WndBase _parent , MgrWnd.E_INNER_PIVOT ePivot ) : base ( MgrWnd.GetNewWindowID() , 0 , -4 , 0 , 0 , _parent )
	{
		this.m_eScale	= InfoWnd.E_SCALE_TYPE.ROOT ;

		//					文字列	テキストサイズ
		Vector2		vTextSize	= MgrWnd.CalcTextSize( _str , _size ) ;
		SetRect( 0 , -4 , ( int )vTextSize.x , ( int )vTextSize.y ) ;
		SetScale( _size , _size ) ;
		SetLabel( _str , _col ) ;

		m_ePivot	= ePivot ;
	}

	// 座標指定
	public InfoWndLbl ( string _str , Color _col , int _x , int _y , int _size , WndBase _parent , MgrWnd.E_INNER_PIVOT ePivot ) : base ( MgrWnd.GetNewWindowID() , _x , _y , 0 , 0 , _parent )
	{
		this.m_eScale	= InfoWnd.E_SCALE_TYPE.ROOT ;

		//					文字列	テキストサイズ
		Vector2		vTextSize	= MgrWnd.CalcTextSize( _str , _size ) ;
		SetRect( _x , _y , ( int )vTextSize.x , ( int )vTextSize.y ) ;
		SetScale( _size , _size ) ;
		SetLabel( _str , _col ) ;

		m_ePivot	= ePivot ;
	}
	public InfoWndLbl ( int _id , string _str , Color _col , int _x , int _y , int _size , WndBase _parent , MgrWnd.E_INNER_PIVOT ePivot ) : base ( _id , _x , _y , 0 , 0 , _parent )
	{
		this.m_eScale	= InfoWnd.E_SCALE_TYPE.ROOT ;

		//					文字列	テキストサイズ
		Vector2		vTextSize	= MgrWnd.CalcTextSize( _str , _size ) ;
		SetRect( _x , _y , ( int )vTextSize.x , ( int )vTextSize.y ) ;
		SetScale( _size , _size ) ;
		SetLabel( _str , _col ) ;

		m_ePivot	= ePivot ;
	}
}
