/*
 * Describes one kingdom's relations toward the others: its ID, per-kingdom intimacy and
 * contribution arrays, target kingdom and policy, all set by Init. GetIntimacy and GetContribution
 * map a nation number to an array index that skips the kingdom's own slot. They return -1 and log
 * an error for the kingdom itself or for a number outside 1 to 5.
 */
using UnityEngine;

public class S_INFO_KINGDOM_RELATION {

	//================================================
	/// 変数
	//================================================
	private byte	m_nID;					// 王国ID
	private byte[]	m_arIntimacy;				// 親密度
	private ushort[] m_arContribution;				// 貢献度
	private byte    m_nTargetID;				// ターゲット王国ID
	private byte	m_nPolicy;					// 外交方針


	//================================================

	/// メソッド
	//================================================
	//--------------------------------------------------
	/// <summary>
	/// 王国ID
	/// </summary>
	//--------------------------------------------------
	public byte ID { get { return m_nID; } }

	//--------------------------------------------------
	/// <summary>
	/// ターゲット王国ID
	/// </summary>
	//--------------------------------------------------
	public byte TARGET_ID { get { return m_nTargetID; } }



	//--------------------------------------------------
	/// <summary>
	/// 政策
	/// </summary>
	//--------------------------------------------------
	public byte POLICY { get { return m_nPolicy; } }

	

	//================================================
	/// メソッド
	//================================================
	//--------------------------------------------------
	/// <summary>
	/// 基礎データセット
	/// </summary>
	//--------------------------------------------------
	public void Init(byte _id, byte[] _intimacy, ushort[] _contribution, byte _target, byte _policy)
	{
		m_nID = _id;
		// Contribution has the same one-entry-per-other-kingdom layout as intimacy.
		m_arIntimacy = _intimacy;
		m_arContribution = _contribution;
		m_nTargetID = _target;
		m_nPolicy = _policy;
	}

	/// <summary>
	/// For a kingdom ID in 1 to 5, the array holds the four other kingdoms in ascending order:
	/// nations above the own ID use index nation − 2, others use nation − 1. With ID 3, nation 1
	/// reads index 0, nation 2 index 1, nation 4 index 2 and nation 5 index 3. Each successful read
	/// is logged.
	/// </summary>
	public int GetIntimacy(E_WORLD_NATION _nation)
	{
		if ((int)_nation  == m_nID)
		{
			Debug.LogError("Index is the same as kingdom ID: " + m_nID);
			// The stored byte widens to int on return, so -1 can never be confused with a real
			// value.
			return -1;
		}
		if((int)_nation <= 0 || (int)_nation > 5)
		{ 
			Debug.LogError("Index is out of range: " + (int)_nation);
			return -1;
		}
		if((int)_nation > m_nID)
		{
			Debug.Log((E_WORLD_NATION)m_nID + " → " + _nation + " = " + m_arIntimacy[(int)_nation - 2]);
			return m_arIntimacy[(int)_nation - 2];
		}
		else
		{
			Debug.Log((E_WORLD_NATION)m_nID + " → " + _nation + " = " + m_arIntimacy[(int)_nation - 1]);
			return m_arIntimacy[(int)_nation - 1];
		}
	}
	/// <summary>
	/// Uses the same index mapping as GetIntimacy on the contribution array, but does not log
	/// successful reads.
	/// </summary>
	public int GetContribution(E_WORLD_NATION _nation)
	{
		if ((int)_nation == m_nID)
		{
			Debug.LogError("Index is same as kingdom ID: " + m_nID);
			return -1;
		}
		if ((int)_nation <= 0 || (int)_nation > 5)
		{
			Debug.LogError("Index is out of range: " + (int)_nation);
			return -1;
		}
		if ((int)_nation > m_nID)
		{
			return m_arContribution[(int)_nation - 2];
		}
		else
		{
			return m_arContribution[(int)_nation - 1];
		}

	}
}
