using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// GV パラメータ [GVChildTreasureResult]
/// </summary>
public class GVCPTreasureResult
{
#region PRVATE
//変数宣言
private List<S_INFO_REWARD>				m_arList;
/// <summary>
/// Stored with the result status and carried as given; this dialog reads only LIST.
/// </summary>
private int								m_nBonusID;
private E_SEA_SEARCH_UNLOCK_RESULT_STATUS	m_eResultStatus;
#endregion // PRIVATE


	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVCPTreasureResult( List<S_INFO_REWARD> _arList, int _nBonusID, E_SEA_SEARCH_UNLOCK_RESULT_STATUS _eResult )
	{
		// The reward list is held by reference; MakeList reads it and assumes it is not null.
		m_arList		= _arList;
		m_nBonusID		= _nBonusID;
		m_eResultStatus	= _eResult;
	}

	/// <summary>
	/// 報酬一覧取得
	/// </summary>
	public List<S_INFO_REWARD>	LIST				{ get{ return m_arList; } }
	/// <summary>
	/// BonusID取得
	/// </summary>
	public int					BONUS_ID			{ get{ return m_nBonusID; } }
	/// <summary>
	/// 更新状態取得
	/// </summary>
	public E_SEA_SEARCH_UNLOCK_RESULT_STATUS RESULT_STATUS		{ get{ return m_eResultStatus; } }
}
