/*
 * Defines one unlock-bonus row and a table of such rows keyed by ID. Each row is parsed from a
 * comma-separated data line plus an optional localized line. The table's CreateData hook builds
 * each row and FindByID returns one. GetFamousShipName scans for rows whose bonus detail equals a
 * treasure map ID and resolves that bonus's name ID through MgrGVFix.FindDataDiscovery.
 */
using UnityEngine;

//==========================================================
public class S_FIX_TREASURE_UNLOCK_BONUS : S_FIX_BASE
{
	public const int NUM_REWARD = 1;			//１次解除時の報酬数

	protected int				m_nNeedCnt;				// 必要歴史発見数
	protected string		m_strExplain = string.Empty;					// 解説欄

	protected int	m_nBonusKind1;	// ボーナス①種別
	protected int	m_nBonusNameID1;	// ボーナス①名前ID
	protected int	m_nBonusDetail1;	// ボーナス①詳細
	protected int	m_nBonusKind2;	// ボーナス②種別
	protected int	m_nBonusNameID2;	// ボーナス②名前ID
	protected int	m_nBonusDetail2;	// ボーナス②詳細


	//==========================================================
	// <T>指定数の解放データ保持クラスのインスタンス化を行う</T>
	//
	// @param	_line	行文字列
	//==========================================================
	public S_FIX_TREASURE_UNLOCK_BONUS( string _line,string _line_local ) : base()
	{
		if( _line != null )
		{
			// Columns are read in fixed order through the post-incremented n: 0 is the ID, 1 the
			// needed count, 2–4 the kind, name ID and detail of bonus 1, and 5–7 the same for
			// bonus 2.
			int n = 0;

			string[] line			= _line.Split( ',' );
			m_nID						= ParseINT( line , n ++ );
			m_nNeedCnt			= ParseINT( line , n ++ );

			m_nBonusKind1		= ParseINT( line , n ++ );
			m_nBonusNameID1	= ParseINT( line , n ++ );
			m_nBonusDetail1	= ParseINT( line , n ++ );
			m_nBonusKind2		= ParseINT( line , n ++ );
			m_nBonusNameID2	= ParseINT( line , n ++ );
			m_nBonusDetail2	= ParseINT( line , n ++ );
		}

		// Column 0 of the localized line is an index checked against the row ID, and column 1 is
		// the explanation. int.Parse throws if column 0 is not numeric, and text after a second
		// comma is not kept.
		if( _line_local != null && _line_local != string.Empty )
		{
			string[] line			= _line_local.Split( ',' );
			CheckLocalizeIndex( m_nID , int.Parse( line[ 0 ] ) );
			m_strExplain					= line[ 1 ];
		}
	}

	public int			NEED_CNT			{ get{ return m_nNeedCnt; } }			//!< 必要歴史発見数
	public string	EXPLAIN				{ get{ return m_strExplain; } }		//!< 解説欄

	public int	BONUS_KIND1{ get{ return m_nBonusKind1; } }		//!< ボーナス１ 種別
	public int	BONUS_NAME_ID1{ get{ return m_nBonusNameID1; } }		//!< ボーナス１ 名前ID
	public int	BONUS_DETAIL1{ get{ return m_nBonusDetail1; } }		//!< ボーナス１ 詳細
	public int	BONUS_KIND2{ get{ return m_nBonusKind2; } }		//!< ボーナス２ 種別
	public int	BONUS_NAME_ID2{ get{ return m_nBonusNameID2; } }		//!< ボーナス２ 名前ID
	public int	BONUS_DETAIL2{ get{ return m_nBonusDetail2; } }		//!< ボーナス２ 詳細
}

//============================================================
// <T>解除ボーナスのデータ配列配列クラス</T>
//============================================================
public class S_FIX_ARRAY_TREASURE_UNLOCK_BONUS : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_TREASURE_UNLOCK_BONUS() : base()
	{
	}

	//============================================================
	// <T>IDに紐づくデータを取得を行う。</P>
	//
  // @param _id ID
	// @return データ
	//============================================================
	public S_FIX_TREASURE_UNLOCK_BONUS FindByID( int _id )
	{
		if( m_htData.ContainsKey(_id))
		{
			return m_htData[_id] as S_FIX_TREASURE_UNLOCK_BONUS;
		}
		return null;
	}

	//============================================================
	/// <summary>
	/// お宝奪取のボーナス船の名前を取得する
	/// </summary>
	//============================================================
	public string GetFamousShipName( int nTreasureMapID )
	{
		string rStrRet = string.Empty;
		// The rows scanned come from MgrGVFix.GetArrayTreasureUnlockBonus, not from this
		// instance's own table.
		S_FIX_ARRAY_TREASURE_UNLOCK_BONUS rArrayUnlockBounds = MgrGVFix.GetArrayTreasureUnlockBonus();

		foreach( S_FIX_TREASURE_UNLOCK_BONUS unlockBonus in rArrayUnlockBounds )
		{
			if( unlockBonus == null ){
				continue;
			}
			// Bonus 1 is tried before bonus 2, and the first match whose name ID resolves to a
			// discovery ends the whole loop. A match whose discovery is not found lets the scan go
			// on. For example, map 30 stored as BONUS_DETAIL2 of a row yields the name of that
			// row's BONUS_NAME_ID2 discovery.
			if( unlockBonus.BONUS_DETAIL1 == nTreasureMapID ){
				var discovery = MgrGVFix.FindDataDiscovery( unlockBonus.BONUS_NAME_ID1 );
				if( discovery != null ){
					rStrRet = discovery.NAME;
					break;
				}
			}
			if( unlockBonus.BONUS_DETAIL2 == nTreasureMapID ){
				var discovery = MgrGVFix.FindDataDiscovery( unlockBonus.BONUS_NAME_ID2 );
				if( discovery != null ){
					rStrRet = discovery.NAME;
					break;
				}
			}
		}

		// Stays empty when no row refers to the map or when none of the matched name IDs resolves
		// to a discovery.
		return rStrRet;
	}

	protected override S_FIX_BASE CreateData(string _line,  string _line_local)
	{
		return new S_FIX_TREASURE_UNLOCK_BONUS(_line, _line_local);
	}
}
