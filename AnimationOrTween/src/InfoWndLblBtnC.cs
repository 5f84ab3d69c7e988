/*
 * Creates a labelled button centred in its parent, with _x and _y as offsets from the centre. The
 * parent size falls back to MgrSystem.Inst.IMAGE_SIZE.
 */
using UnityEngine;

// Label付のButton
public class InfoWndLblBtnC : InfoWndLblBtn
{
	// 座標指定
	public InfoWndLblBtnC ( int _id , string _str , Color _col , int _x , int _y , int _width , int _height , WndBase _parent ) : base ( _id , _str , _col , _x , _y , _width , _height , _parent )
	{
		//					親の大きさ
		Vector2		vParentSize	= ( _parent != null ) ? _parent.GetSize() : MgrSystem.Inst.IMAGE_SIZE ;
		// Each half is truncated on its own: parent width 300, width 101 and _x 0 give 150 - 50 =
		// 100.
		SetRect( _x + ( int )( vParentSize.x / 2f ) - ( int )( _width / 2f ) , _y + ( int )( vParentSize.y / 2f ) - ( int )( _height / 2f ) , _width , _height ) ;
		SetLabel( _str , _col ) ;
	}
}
