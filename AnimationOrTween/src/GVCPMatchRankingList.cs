//=====================================================
/*!
	@file
	@brief	ランキング参照リスト画面用パラメータ
	@date	2012/10/31
*/
//=====================================================

using System.Collections.Generic;

/// <summary>
/// Screen parameter for a ranking list: a display mode plus at most one of an untyped payload or a
/// list of selection indexes, chosen by constructor overload. PARAM and INDEX_LIST return null when
/// their constructor did not run.
/// </summary>
public class GVCPMatchRankingList {
	//--------------------------------------------
	// モード種類
	public enum E_MODE {
		/// <summary>
		/// RANKING_CLOSE is 0, the value an unset E_MODE takes.
		/// </summary>
		RANKING_CLOSE = 0,	// 近隣リスト
		RANKING_HIGH,		// 上位リスト
	}

	/// <summary>
	/// E_TYPE is nested here but not stored by any member of this class.
	/// </summary>
	public enum E_TYPE {
		PVP	= 0,	//	PVP
		LADDER,		//	制覇
	}

	//--------------------------------------------
	// メンバ変数

	protected E_MODE						m_eMode;			// ウィンドウ表示モード
	protected object						m_Param;
	protected List<int>						m_arSelIndexList;	// 選択を実行するインデックスのリスト

	//--------------------------------------------
	/*!
		@brief	コンストラクタ
	*/
	public GVCPMatchRankingList( E_MODE _mode )
	{
		m_eMode = _mode;
	}
	/*!
		@brief	コンストラクタ
	*/
	public GVCPMatchRankingList( E_MODE _mode , object _param )
	{
		// The payload form leaves INDEX_LIST null.
		m_eMode = _mode;
		m_Param = _param;
	}
	/*!
		@brief	コンストラクタ
	*/
	public GVCPMatchRankingList( E_MODE _mode, List<int> _list )
	{
		m_eMode			= _mode;
		// The list is stored as given, so later changes by the caller are visible through
		// INDEX_LIST, and PARAM stays null.
		m_arSelIndexList	= _list;
	}

	//--------------------------------------------
	// getter/setterまとめ
	public E_MODE			MODE		{get{return m_eMode;}}
	public object			PARAM		{get{return m_Param;}}
	public List<int>		INDEX_LIST	{get{return m_arSelIndexList;}}
}
