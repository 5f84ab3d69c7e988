/*
 * Reads time-limited bonus rows and finds the one active for a target at a given server time. Each
 * S_FIX_JEWEL_BONUS parses target ID, bonus kind, bonus ID, amount, and a begin and end time from
 * a data line, and ignores the localized line. S_FIX_ARRAY_JEWEL_BONUS builds rows through
 * CreateData and searches them by ID or by target and time.
 */
using UnityEngine;
using System;

public class S_FIX_JEWEL_BONUS : S_FIX_BASE
{
	public S_FIX_JEWEL_BONUS( string _line, string _line_local )
	{	
		if ( _line != null )
		{
			string[] param = _line.Split( ',' );
			m_nID				= ParseINT( param , 0 );
			m_nTargetID			= ParseINT( param , 1 );
			m_nBonusKind		= ParseINT( param , 2 );
			m_nBonusID			= ParseINT( param , 3 );
			m_nBonusNum			= ParseINT( param , 4 );
			m_dtBegin			= ParseDATE( param , 5 );
			m_dtEnd				= ParseDATE( param , 6 );			
		}
	}

	//-----------------------------------------------------------------
	public int		 TARGET_ID					{ get { return m_nTargetID					; } }	//! カテゴリによって、変わる
	public int		 BONUS_KIND					{ get { return m_nBonusKind						; } }	//! カテゴリ[I_TYPE_BONUS_EQUIP]
	public int		 BONUS_ID					{ get { return m_nBonusID						; } }	//! 物の種類によってSystem番号が変わる
	public int		 BONUS_NUM					{ get { return m_nBonusNum						; } }	//! 変化値 ％表示
	public DateTime	 BEGIN					{ get { return m_dtBegin					; } }	//! 開始
	/// <summary>
	/// GetEndDate formats END with yyyy/MM/dd, where the slash becomes the current culture's date
	/// separator, so the output can differ by locale.
	/// </summary>
	public DateTime	 END						{ get { return m_dtEnd						; } }	//! 終了

	//-----------------------------------------------------------------
	public string GetEndDate() { return m_dtEnd.ToString( "yyyy/MM/dd" ); }

	//-----------------------------------------------------------------
	protected int m_nTargetID			;//! カテゴリによって、変わる
	protected int m_nBonusKind				;//! カテゴリ[I_TYPE_BONUS_EQUIP]
	protected int m_nBonusID				;//! 物の種類によってSystem番号が変わる
	protected int m_nBonusNum			;//! 変化値 ％表示
	/// <summary>
	/// Both bounds default to DateTime.MinValue, so a row built from a null data line matches only
	/// a server time equal to MinValue.
	/// </summary>
	protected DateTime m_dtBegin = DateTime.MinValue;		//! 開始
	protected DateTime m_dtEnd = DateTime.MinValue;		//! 終了
}

public class S_FIX_ARRAY_JEWEL_BONUS : S_FIX_ARRAY_BASE
{
	//-----------------------------------------------------------------
	public	S_FIX_ARRAY_JEWEL_BONUS( ){}

	//-----------------------------------------------------------------
	public S_FIX_JEWEL_BONUS FindByID( int _id )
	{
		if ( m_htData.ContainsKey( _id ) == true )
		{
			return m_htData[ _id ] as S_FIX_JEWEL_BONUS;
		}
		return null;
	}

	//-----------------------------------------------------------------
	public S_FIX_JEWEL_BONUS FindByTarget( int nTargetID, DateTime dtServer )
	{
		foreach( System.Collections.Generic.KeyValuePair<int, S_FIX_BASE > pair in m_htData )
		{
			S_FIX_JEWEL_BONUS jewelbonus = pair.Value as S_FIX_JEWEL_BONUS;
			if ( jewelbonus == null )
			{
				continue;
			}

			if ( jewelbonus.TARGET_ID != nTargetID )
			{
				continue;
			}

			// Both ends are inclusive, so a server time equal to BEGIN or END still matches. The
			// first matching row in enumeration order is returned, so overlapping windows for one
			// target make the pick depend on that order, and no match gives null.
			if ( ( dtServer >= jewelbonus.BEGIN ) && ( dtServer <= jewelbonus.END ) )
			{
				return jewelbonus;
			}
		}

		return null;
	}

	//-----------------------------------------------------------------
	protected override S_FIX_BASE CreateData( string _line, string _line_local )
	{		
		return new S_FIX_JEWEL_BONUS( _line, _line_local );
	}
}
