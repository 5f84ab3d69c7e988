/*
 * Carries the settings a ranking list window reads when it is created: a display mode, an optional
 * type, a parameter object and a list of selected indices. Each constructor fills only the fields
 * it takes, so the rest keep their defaults, and the getters return the stored references as they
 * are.
 */
using System.Collections.Generic;
using UnityEngine;

//----------------------------------------------------------------------
/*! @brief 
	
	ランキング表示用
*/
//----------------------------------------------------------------------
public class GVCPLadderPVPRankingList
{
	protected GVCPMatchRankingList.E_MODE m_eMode;
	protected GVCPMatchRankingList.E_TYPE m_eType;
	protected object m_Param = null;

	/// <summary>
	/// Indices into the high-ranker result arrays; GVChildLadderPVPRankingList shows one row per
	/// entry, in this list's order.
	/// </summary>
	protected System.Collections.Generic.List<int> m_arSelIndexList;
	
	//コンストラクタ
	public GVCPLadderPVPRankingList(GVCPMatchRankingList.E_MODE _mode)
	{
		m_eMode = _mode;
	}
	public GVCPLadderPVPRankingList(GVCPMatchRankingList.E_MODE _mode, object _param)
	{
		m_eMode = _mode;
		m_Param = _param;
	}
	public GVCPLadderPVPRankingList(GVCPMatchRankingList.E_MODE _mode, List<int> _list)
	{
		m_eMode = _mode;
		m_arSelIndexList = _list;
	}
	public GVCPLadderPVPRankingList(GVCPMatchRankingList.E_MODE _mode, List<int> _list, GVCPMatchRankingList.E_TYPE _type)
	{
		m_eMode = _mode;
		m_arSelIndexList = _list;
		m_eType = _type;
	}

	//見る情報種類
	public GVCPMatchRankingList.E_MODE MODE
	{
		get{return(m_eMode);}
	}
	//フレンドかマッチかの種類
	public GVCPMatchRankingList.E_TYPE TYPE
	{
		get { return(m_eType); }
	}
	//アイコンパラメータ
	public object PARAM
	{
		get{return(m_Param);}
	}

	//選択インデックスリスト
	public System.Collections.Generic.List<int> INDEX_LIST
	{
		get{return(m_arSelIndexList);}
	}
}
