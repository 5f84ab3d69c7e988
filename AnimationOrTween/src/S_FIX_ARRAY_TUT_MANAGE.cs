/*
 * Defines a tutorial-management row holding an ID and a step, and a table of these rows keyed by
 * ID with a typed lookup. The table's CreateData hook builds each row.
 */
using UnityEngine;

//==========================================================
public class S_FIX_TUT_MANAGE : S_FIX_BASE
{
	protected byte m_nStep;


	//==========================================================
	// <T>チュートリアル管理データ保持クラスのインスタンス化を行う</T>
	//
	// @param	_line	行文字列
	//==========================================================
	public S_FIX_TUT_MANAGE( string _line , string _line_local ) : base()
	{
		if( _line != null ){
			string[] line			= _line.Split( ',' );

			// Only columns 0 and 1 are read, and the localized line is ignored, so these rows
			// carry no text.
			m_nID = ParseINT( line , 0 );

			m_nStep = ParseBYTE( line , 1 );
		}
	}

	public byte	STEP				{ get{ return m_nStep; } }			//!< ステップ
}

//============================================================
// <T>チュートリアル管理のデータ配列クラス</T>
//============================================================
public class S_FIX_ARRAY_TUT_MANAGE : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_TUT_MANAGE() : base()
	{
	}

	//============================================================
	// <T>IDに紐づくデータを取得を行う。</P>
	//
  // @param _id ID
	// @return データ
	//============================================================
	public S_FIX_TUT_MANAGE FindByID( int _id )
	{
		if( m_htData.ContainsKey(_id))
		{
			// Null is returned both for an unknown ID and for a stored row of another type.
			return m_htData[_id] as S_FIX_TUT_MANAGE;
		}
		return null;
	}

	protected override S_FIX_BASE CreateData(string _line,  string _line_local)
	{
		return new S_FIX_TUT_MANAGE(_line, _line_local);
	}
}
