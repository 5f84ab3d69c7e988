/*
 * Read-only list entry for an album anecdote, pairing its anecdote ID with whether its reward has
 * been taken.
 */
using UnityEngine;

/*
	Itemアルバム逸話
*/
public class GVSPItemAnecdote : SelParamItemBase
{
	protected int m_nAnecdoteID = 0;
	protected bool m_bRewardGet = false;
	
	// コンストラクタ
	public GVSPItemAnecdote( int _nIndex, int _nAnecdoteID, bool _bRewardGet )
	:base( _nIndex )
	{
		m_nAnecdoteID = _nAnecdoteID;
		this.m_bRewardGet = _bRewardGet;
	}

	public int ANECDOTE_ID { get { return m_nAnecdoteID; } }
	public bool IS_REWARD_GET { get { return m_bRewardGet; } }
}
