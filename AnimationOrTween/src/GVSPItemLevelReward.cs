/*
 * Holds one level-reward row: the player's level, four reward arrays, an index and a receive
 * state. The full constructor stores the arrays by reference, so the row shares them with the
 * caller, and later changes to those arrays show through the getters. The ID-only constructor
 * leaves the arrays null and the state DISABLE.
 */
using UnityEngine;

/// <summary>
/// レベル報酬情報アイテム
/// </summary>
public class GVSPItemLevelReward : SelParamItemBase {

	//定数
	public enum E_STATE
	{
		DISABLE,	//報酬あるけど受け取れない状態
		ENABLE,		//報酬を受け取れる状態
		RECVED,		//報酬を受け取り済みの状態
		NO_USE,		//報酬が無い状態
	};

	//変数
	int m_nPlayerLevel = 0;					//プレイヤーレベル
	int[] m_nRecvLevel;						//報酬対象のプレイヤーレベル
	int[] m_nRewardType;					//報酬の種類
	int[] m_nRewardID;						//報酬のID
	int[] m_nRewardNum;						//報酬の数
	int m_nIndex = 0;						//プレイヤーレベル判別用INDEX
	E_STATE m_eState = E_STATE.DISABLE;		//報酬受け取り状態

	//関数
	public GVSPItemLevelReward( int nID )
	: base( nID ){
	}

	/// <summary>
	/// Nothing here checks that the arrays are non-null or of equal length, so callers must match
	/// them up themselves.
	/// </summary>
	public GVSPItemLevelReward( int nID, int nPlayerLevel, int[] nRecvLevel, int[] nRewardType, int[] nRewardID, int[] nRewardNum, int nIndex, E_STATE eState )
	: base( nID ){
		m_nPlayerLevel = nPlayerLevel;
		m_nRecvLevel = nRecvLevel;
		m_nRewardType = nRewardType;
		m_nRewardID = nRewardID;
		m_nRewardNum = nRewardNum;
		m_nIndex = nIndex;
		m_eState = eState;
	}

	public int PLAYER_LEVEL{
		get{ return m_nPlayerLevel; }
	}
	
	public int[] RECV_LEVEL{
		get{ return m_nRecvLevel; }
	}	

	public int[] REWARD_TYPE{
		get{ return m_nRewardType; }
	}

	public int[] REWARD_ID{
		get{ return m_nRewardID; }
	}

	public int[] REWARD_NUM{
		get{ return m_nRewardNum; }
	}

	public int INDEX{
		get{ return m_nIndex; }
	}

	public E_STATE STATE{
		get{ return m_eState; }
	}
}
