/*
 * Packs two coordinates into one int and unpacks them again. Each value is biased by 0x7fff so it
 * fits a 16-bit half, with X in the high half and Y in the low half.
 */
using System;
using UnityEngine;

// パラメータ
public class S_INFO_FLICK
{
	// コンストラクタ
	public S_INFO_FLICK ( int nX , int nY )
	{
		nX	= Mathf.Clamp( nX , Int16.MinValue , Int16.MaxValue ) ;
		nY	= Mathf.Clamp( nY , Int16.MinValue , Int16.MaxValue ) ;

		m_nX	= nX ;
		m_nY	= nY ;

		// X 10 and Y -5 give 32777 << 16 | 32762, and the int constructor recovers 10 and -5.
		m_nValue	= ( nX + OFFSET_X ) << 16 | ( nY + OFFSET_Y ) ;
	}
	public S_INFO_FLICK ( int nParam )
	{
		int			nX	= ( nParam >> 16 ) & 0xffff ;
		int			nY	= ( nParam ) & 0xffff ;

		m_nX	= nX - OFFSET_X ;
		m_nY	= nY - OFFSET_Y ;

		m_nValue	= nParam ;
	}

	// 変数
	public int PARAM { get { return m_nValue ; } }
	public int X { get { return m_nX ; } }
	public int Y { get { return m_nY ; } }

	// 定数
	private const int OFFSET_X = 0x7fff ;
	private const int OFFSET_Y = 0x7fff ;

	// 変数
	private int m_nX ;
	private int m_nY ;
	private int m_nValue ;
}
