using UnityEngine;

/// <summary>
/// Anecdote detail.
/// </summary>
public class GVCPAnecdoteDetail
{
	//ID
	private			int				m_nAnecID;
	//報酬受け取りフラグ
	private			bool			m_bRewardGet;
	
	/// <summary>
	/// Initializes a new instance of the <see cref="GVCPAnecdoteDetail"/> class.
	/// </summary>
	/// <param name='nAnecID'>
	/// nAnecID.
	/// </param>
	public GVCPAnecdoteDetail( int nAnecID, bool bRewardGet )
	{
		m_nAnecID = nAnecID;
		m_bRewardGet = bRewardGet;
	}
	
	/// <summary>
	/// ノードIDを返す.
	/// </summary>
	/// <value>
	/// The anecdote identifier.
	/// </value>
	public int ANECDOTE_ID
	{
		get{ return m_nAnecID; }
	}
	
	/// <summary>
	/// 報酬受け取りフラグ.
	/// </summary>
	public bool REWARD_GET
	{
		get{ return m_bRewardGet; }
		set{ m_bRewardGet = value; }
	}
}
