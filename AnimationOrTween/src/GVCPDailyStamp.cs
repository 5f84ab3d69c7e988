/*
 * Describes one daily stamp slot: its index, whether it is checked, and optional reward type and
 * ID arrays.
 */
using UnityEngine;

public class GVCPDailyStamp
{
	//パラメータ
	private int m_nIndex;
	private bool m_bIsCheck;
	private	int[]			m_arRewardType;
	private	int[]			m_arRewardID;
	
	/// <summary>
	/// Initializes a new instance of the <see cref="GVCPDailyStamp"/> class.
	/// </summary>
	public GVCPDailyStamp( int nIndex, bool bIsCheck, int[] arRewardType = null, int[] arRewardID = null  )
	{
		m_nIndex 		= nIndex;
		m_bIsCheck 		= bIsCheck;

		// Both arrays stay null when omitted, so readers of REWARD_TYPE and REWARD_ID must check
		// for null.
		m_arRewardType	= arRewardType;
		m_arRewardID	= arRewardID;
	}
	
	public int INDEX { 	get { return m_nIndex; } }
	public bool CHECK { 	get { return m_bIsCheck; } }
	public int[]	REWARD_TYPE	{ get { return m_arRewardType; } }
	public int[]	REWARD_ID	{ get { return m_arRewardID; } }
}
