/*
 * Holds the player's kingdom ID with its intimacy, contribution and peerage arrays from an
 * S_UT_PL_KINGDOM record, plus a nation change cost set separately. Init stores the arrays the
 * source returns without copying them and leaves the change cost alone, so SetChangeCost may be
 * called before or after Init.
 */
using UnityEngine;

//============================================================================
/// <summary>
/// 王国情報基底クラス
/// </summary>
//============================================================================
public class S_INFO_KINGDOM
{
	protected byte		m_nID = 0;				// 国ID
	protected byte[]	m_arIntimacy = null;	// 親密度
	protected ushort[]	m_arContribution = null;// 貢献度
	protected byte[]	m_arPeerage = null;		// 爵位
	/// <summary>
	/// Stays 0 until SetChangeCost is called.
	/// </summary>
	protected int		m_nChangeNationCost = 0;// 国移転金額

	//--------------------------------------------------
	/// <summary>
	/// 国IDを取得
	/// </summary>
	//--------------------------------------------------
	public byte ID { get { return m_nID; } }

	//--------------------------------------------------
	/// <summary>
	/// 王国の親密度を取得
	/// </summary>
	//--------------------------------------------------
	public byte[] INTIMACY { get { return m_arIntimacy; } }

	//--------------------------------------------------
	/// <summary>
	/// 王国の貢献度を取得
	/// </summary>
	//--------------------------------------------------
	public ushort[] CONTRIBUTION { get { return m_arContribution; } }

	//--------------------------------------------------
	/// <summary>
	/// 王国の爵位を取得
	/// </summary>
	//--------------------------------------------------
	public byte[] PEERAGE { get { return m_arPeerage; } }

	//--------------------------------------------------
	/// <summary>
	/// 王国の移転金額を取得
	/// </summary>
	//--------------------------------------------------
	public int CHANGE_COST { get { return m_nChangeNationCost; } }

	//--------------------------------------------------
	/// <summary>
	/// インスタンス作成
	/// </summary>
	/// <param name="rKingdom">王国情報</param>
	//--------------------------------------------------
	public virtual void Init(S_UT_PL_KINGDOM rKingdom)
	{
		m_nID = rKingdom.ID;
		// The getters hand out these same stored arrays, so element writes made by a caller change
		// this object's data.
		m_arIntimacy = rKingdom.INTIMACY;
		m_arContribution = rKingdom.CONTRIBUTION;
		m_arPeerage = rKingdom.PEERAGE;
	}

	//----------------------------------------------------------------
	/// <summary>
	/// 移転金額をセット。同一国移転対策。
	/// </summary>
	/// <param name="_cost">移転金額</param>
	//----------------------------------------------------------------
	public void SetChangeCost(int _cost)
	{
		m_nChangeNationCost = _cost;
	}
}
