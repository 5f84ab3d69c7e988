/*
 * SelParamBase holds a camera rectangle that list and grid parameters inherit. SelParamGridBase
 * adds visible and maximum counts for columns and rows, all fixed at construction.
 */
using UnityEngine;

public class SelParamBase
{
	// メンバ変数
	protected Rect	m_rcCamera	= new Rect( );
	public Rect CAM_RECT{ get{return m_rcCamera;} }

	public void SetCamRect( int _x, int _y, int _w, int _h )
	{
		m_rcCamera	= new Rect( _x, _y, _w, _h );
	}
}

public class SelParamGridBase : SelParamBase
{
	// メンバ変数
	protected int m_nColShow;	// 1行の表示
	public int COL_SHOW{ get{return m_nColShow;} }
	protected int m_nColMax;	// 長さ
	public int COL_MAX{ get{return m_nColMax;} }
	protected int m_nRowShow;	// 行の表示
	public int ROW_SHOW{ get{return m_nRowShow;} }
	protected int m_nRowMax;	// 行の限界数
	public int ROW_MAX{ get{return m_nRowMax;} }

	// メンバ関数
	public SelParamGridBase( int _col, int _colmax, int _row, int _rowmax )
	{
		m_nColShow	= _col;
		m_nColMax	= _colmax;
		m_nRowShow	= _row;
		m_nRowMax	= _rowmax;
	}

	// 表示数を最大数返却用
	public virtual int GetCount( )
	{
		// Uses only the maximum counts, not the shown ones. For example, a column maximum of 4 and
		// a row maximum of 3 give 12.
		return ( m_nColMax * m_nRowMax );
	}
}
