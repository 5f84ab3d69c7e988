/*
 * Loads comment rows, each tied to a message type and optionally to one officer ID, and picks the
 * localized text to show for a given type and officer. The base GetMsg prefers an officer-specific
 * row over the type's generic row (officer 0) and passes the result through Util.ReplaceMsg. Each
 * overload taking N arguments calls the one taking N−1 and then fills placeholder {N−1}, so {0} is
 * substituted first and {8} last.
 */
using UnityEngine;

//==========================================================
public class S_FIX_URCOMMENT_MESSAGE : S_FIX_BASE
{
	/// <summary>
	/// Zero marks a generic row that applies to any officer of its message type.
	/// </summary>
	private ushort 									m_nOfficerID = 0;		// 古れでーのID
	private E_OFFICER_UR_COMMENT			m_nMsgType;					// メッセージの種別
	private string									m_strMsg = string.Empty;						// メッセージ内容

	//==========================================================
	// <T>古れでーコメントデータ保持クラスのインスタンス化を行う</T>
	//
	// @param	_line	行文字列
	//==========================================================
	public S_FIX_URCOMMENT_MESSAGE( string _line , string _line_local ) : base()
	{
		if( _line != null ){
			int n = 0;
			string[] line			= _line.Split( ',' );
			m_nID							= ParseINT( line, n++ );
			m_nOfficerID			= ParseUSHORT( line, n++ );
			// Column 2 is read as an unsigned short and cast directly to the enum.
			m_nMsgType				= (E_OFFICER_UR_COMMENT)ParseUSHORT( line, n++ );
		}
		// Column 0 of the localized line is checked against the row ID through CheckLocalizeIndex,
		// and column 1 becomes the message. With no localized line the message stays empty.
		if( _line_local != null && _line_local != string.Empty ){
			string[] line			= _line_local.Split( ',' );
			CheckLocalizeIndex( m_nID , int.Parse( line[ 0 ] ) );
			m_strMsg					= line[ 1 ];
		}
	}

	public ushort OFFICER_ID				{ get{ return m_nOfficerID; } }			//!< 古れでーのID
	public E_OFFICER_UR_COMMENT MSG_TYPE	{ get{ return m_nMsgType; } }		//!< メッセージの種別
	public string MSG						{ get{ return m_strMsg; } }						//!< メッセージ内容
}

//==========================================================
// <T>古れでーコメントデータの配列クラス</T>
//==========================================================
public class S_FIX_ARRAY_URCOMMENT_MESSAGE : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_URCOMMENT_MESSAGE() : base()
	{
	}

	//============================================================
	// <T>データ取得を行う。</P>
	//
  // @param _id ID
	// @return セリフデータ
	//============================================================
	public S_FIX_URCOMMENT_MESSAGE FindByID( int _id )
	{
		if( m_htData.ContainsKey(_id))
		{
			return m_htData[_id] as S_FIX_URCOMMENT_MESSAGE;
		}
		return null;
	}

	//============================================================
	// <T>古れでーセリフの取得</P>
	//
  // @param	_eType	コメントの種類
	// @return メッセージ
	//============================================================
	public string GetMsg( E_OFFICER_UR_COMMENT _eType , int _nOfficerID ){
		string rStrRet = string.Empty;
		string rStrDef = string.Empty;

		// Rows are visited in the table's own enumeration order, which decides which generic row
		// becomes the default when a type has several.
		foreach( var data in m_htData ){
			S_FIX_URCOMMENT_MESSAGE rData = data.Value as S_FIX_URCOMMENT_MESSAGE;
			if( rData == null ){
				continue;
			}

			// 種類が違う
			if( rData.MSG_TYPE != _eType ){
				continue;
			}

			/// OfficerID指定も入っている場合
			if( rData.OFFICER_ID != 0 ){
				if( rData.OFFICER_ID == _nOfficerID ){
					rStrRet = rData.MSG;
				}
			}
			else if( rStrDef == string.Empty ){
				rStrDef = rData.MSG;
			}
			

			// Stops at the first non-empty message for the officer; a matching row with an empty
			// text does not end the search, nor does a generic row.
			if( rStrRet != string.Empty ){
				break;
			}
		}

		// With no row for the officer, the type's generic row (officer 0) is used.
		if( rStrRet == string.Empty ){
			rStrRet = rStrDef;
		}

		// メッセージ置換
		rStrRet = Util.ReplaceMsg( rStrRet );

		return rStrRet;
	}
	public string GetMsg( E_OFFICER_UR_COMMENT _eType , object _s0 , int _nOfficerID ){

		string rStrRet = GetMsg( _eType , _nOfficerID );

		// _s0.ToString() throws NullReferenceException when the argument is null, and the same
		// holds for every later argument.
		rStrRet = this.ReplaceMes( rStrRet , "{0}" , _s0.ToString() );

		return rStrRet;
	}
	public string GetMsg( E_OFFICER_UR_COMMENT _eType , object _s0 , object _s1 , int _nOfficerID ){

		string rStrRet = GetMsg( _eType , _s0 , _nOfficerID );

		// Substitution runs in ascending order, so a substituted value that itself contains "{1}"
		// or a higher placeholder is rewritten again by the later steps.
		rStrRet = this.ReplaceMes( rStrRet , "{1}" , _s1.ToString() );
		return rStrRet;
	}
	public string GetMsg( E_OFFICER_UR_COMMENT _eType , object _s0 , object _s1 , object _s2 , int _nOfficerID ){

		string rStrRet = GetMsg( _eType , _s0 , _s1 , _nOfficerID );
		rStrRet = this.ReplaceMes( rStrRet , "{2}" , _s2.ToString() );
		return rStrRet;
	}
	public string GetMsg( E_OFFICER_UR_COMMENT _eType , object _s0 , object _s1 , object _s2 , object _s3 , int _nOfficerID ){

		string rStrRet = GetMsg( _eType , _s0 , _s1 , _s2 , _nOfficerID );
		rStrRet = this.ReplaceMes( rStrRet , "{3}" , _s3.ToString() );
		return rStrRet;
	}
	public string GetMsg( E_OFFICER_UR_COMMENT _eType , object _s0 , object _s1 , object _s2 , object _s3 , object _s4 , int _nOfficerID ){

		string rStrRet = GetMsg( _eType , _s0 , _s1 , _s2 , _s3 , _nOfficerID );
		rStrRet = this.ReplaceMes( rStrRet , "{4}" , _s4.ToString() );
		return rStrRet;
	}
	public string GetMsg( E_OFFICER_UR_COMMENT _eType , object _s0 , object _s1 , object _s2 , object _s3 , object _s4 , object _s5 , int _nOfficerID ){

		string rStrRet = GetMsg( _eType , _s0 , _s1 , _s2 , _s3 , _s4 , _nOfficerID );
		rStrRet = this.ReplaceMes( rStrRet , "{5}" , _s5.ToString() );
		return rStrRet;
	}
	public string GetMsg( E_OFFICER_UR_COMMENT _eType , object _s0 , object _s1 , object _s2 , object _s3 , object _s4 , object _s5 , object _s6 , int _nOfficerID ){

		string rStrRet = GetMsg( _eType , _s0 , _s1 , _s2 , _s3 , _s4 , _s5 , _nOfficerID );
		rStrRet = this.ReplaceMes( rStrRet , "{6}" , _s6.ToString() );
		return rStrRet;
	}
	public string GetMsg( E_OFFICER_UR_COMMENT _eType , object _s0 , object _s1 , object _s2 , object _s3 , object _s4 , object _s5 , object _s6 , object _s7 , int _nOfficerID ){

		string rStrRet = GetMsg( _eType , _s0 , _s1 , _s2 , _s3 , _s4 , _s5 , _s6 , _nOfficerID );
		rStrRet = this.ReplaceMes( rStrRet , "{7}" , _s7.ToString() );
		return rStrRet;
	}
	public string GetMsg( E_OFFICER_UR_COMMENT _eType , object _s0 , object _s1 , object _s2 , object _s3 , object _s4 , object _s5 , object _s6 , object _s7 , object _s8 , int _nOfficerID ){

		string rStrRet = GetMsg( _eType , _s0 , _s1 , _s2 , _s3 , _s4 , _s5 , _s6 , _s7 , _nOfficerID );
		rStrRet = this.ReplaceMes( rStrRet , "{8}" , _s8.ToString() );
		return rStrRet;
	}

	private string ReplaceMes( string _mes , string _bfr , string _aft ){

		string rStrRet = _mes;
		// Replace swaps every occurrence of the placeholder, and when the placeholder is absent
		// the input string is returned unchanged.
		if( _mes.Contains( _bfr ) ){
			rStrRet = _mes.Replace( _bfr , _aft );
		}
		return rStrRet;
	}

	protected override S_FIX_BASE CreateData(string _line,  string _line_local)
	{
		return new S_FIX_URCOMMENT_MESSAGE(_line, _line_local);
	}
}
