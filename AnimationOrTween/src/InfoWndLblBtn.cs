/*
 * Creates labelled button windows. Each constructor passes the ID, position and size straight to
 * InfoWnd, in one overload together with two atlas and sprite-name pairs, then attaches the text
 * and colour with SetLabel.
 */
using UnityEngine;

// Label付のButton
public class InfoWndLblBtn : InfoWnd
{
	public	InfoWndLblBtn ( int _id , string _str , Color _col , int _x , int _y , int _width , int _height , WndBase _parent ) : base ( _id , _x , _y , _width , _height , _parent )
	{
		SetLabel( _str , _col ) ;
	}
	/// <summary>
	/// Without a position the button is placed at 0, 0.
	/// </summary>
	public	InfoWndLblBtn ( int _id , string _str , Color _col , int _width , int _height , WndBase _parent ) : base ( _id , 0 , 0 , _width , _height , _parent )
	{
		SetLabel( _str , _col ) ;
	}
	public	InfoWndLblBtn ( int _id , string _str , Color _col , UIAtlas _atlas , string _sp_name , int _x , int _y , int _width , int _height , WndBase _parent , UIAtlas _atlas2 , string _sp_name2 ) : base ( _id , _atlas , _sp_name , _x , _y , _width , _height , _parent , _atlas2 , _sp_name2 )
	{
		SetLabel( _str , _col ) ;
	}
}
