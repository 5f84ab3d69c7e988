/*
 * List entry for a competition ranking window. One of three constructors sets how much of the row
 * is fixed up front: the flag only, the rank and flag, or also whether the top reward is shown.
 * SetRewardFlag and SetName fill the rest later, and any value not set keeps its default of 0,
 * false or empty.
 */
using UnityEngine;


/*
	Viewerランキング戦アイテム
*/
public class GVSPItemCompetitionRanking : SelParamItemBase
{
	//
	// 自身で保持するパラメータ
	//
	private	int				m_nFlag;							// 表示フラグ
	private int				m_nRank;							// ランキング
	private bool			m_bTopRewardDisp;					// 順位報酬表示フラグ
	
	//
	// 状態等を判断するためのパラメータ
	//
	protected bool			m_bRewardFlag		= false;		// 報酬受け取りフラグ
	protected bool			m_bMyself			= false;		// 自身かどうか
	protected ulong			m_nDegree			= 0;			// 戦力
	protected bool			m_bTopReward		= false;		// 順位報酬受け取りフラグ
	
	//
	// 描画に必要なパラメータ
	//
	protected string		m_strName			= string.Empty;	// 名前
	
	// コンストラクタ
	public GVSPItemCompetitionRanking( int nID, int nFlag )
	:base( nID )
	{
		// This form leaves RANK at 0 and DISP_TOP_REWARD false.
		m_nFlag		= nFlag;
	}
	public GVSPItemCompetitionRanking( int nID, int nRank, int nFlag )
	:base(nID)
	{
		m_nRank		= nRank;
		m_nFlag		= nFlag;
	}
	/// <summary>
	/// Only this form can set DISP_TOP_REWARD; it has no setter afterwards.
	/// </summary>
	public GVSPItemCompetitionRanking( int nID, int nRank, bool bDisp, int nFlag )
	:base(nID)
	{
		m_nRank				= nRank;
		m_nFlag				= nFlag;
		m_bTopRewardDisp	= bDisp;
	}

	// フラグ系
	public int FLAG						{ get{ return m_nFlag; } }				// フラグ取得
	public int RANK						{ get{ return m_nRank; } }				// ランキング取得
	public bool DISP_TOP_REWARD			{ get{ return m_bTopRewardDisp; } }		// 順位報酬表示フラグ
	public bool REWARD_FLAG				{ get{ return m_bRewardFlag; } }		// 受け取りフラグ取得

	// 状態系
	public bool MYSELF					{ get{ return m_bMyself; } }			// 自身かどうか
	public string NAME					{ get{ return m_strName; } }			// 名前
	public ulong DEGREE					{ get{ return m_nDegree; } }			// 戦力
	public bool TOP_REWARD_FLAG			{ get{ return m_bTopReward; } }			// 順位報酬受け取りフラグ

	// 受け取りフラグ設定 0:受け取り不可 1:受け取り可
	public void SetRewardFlag( bool bFlag ) { m_bRewardFlag = bFlag; }

	// リストに必要な情報登録
	public void SetName( string strName, ulong nDegree, bool bMyself )
	{
		// Name, strength and the own-row flag are always written together, so a row is marked as
		// the player's own only through this call.
		m_strName	= strName;
		m_nDegree	= nDegree;
		m_bMyself	= bMyself;
	}
}
