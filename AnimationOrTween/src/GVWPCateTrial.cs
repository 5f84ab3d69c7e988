/*
 * Holds an event ID and three parallel arrays, where index i of each refers to the same trial.
 * GVWndCateTrial matches a fixed trial by ID and event ID and reads progress and reward flag at
 * that index. The arrays are kept by reference.
 */
using UnityEngine;

//=========================================================
/*!@class GVWPCateTrial
	@brief アイテム図鑑実績画面パラメータ*/
//=========================================================
public class GVWPCateTrial
{
	/*===============================================*/
	//	MEMBER
	int		m_nEventID;				//!< イベントID
	int[]	m_arTrialID;			//!< 実績ID
	int[]	m_arTrialProgress;		//!< 達成状況
	int[]	m_arTrialRewardFlag;	//!< 報酬獲得情報

	/*===============================================*/
	//	INTERFACE
	public GVWPCateTrial( int nEventID, int[] arTrialID, int[] arTrialProgress, int[] arTrialRewardFlag )
	{
		m_nEventID			= nEventID;
		m_arTrialID			= arTrialID;
		m_arTrialProgress	= arTrialProgress;
		m_arTrialRewardFlag	= arTrialRewardFlag;
	}

	public int		EVENT_ID			{ get { return( m_nEventID ); } }
	public int[]	TRIAL_ID			{ get { return( m_arTrialID ); } }
	public int[]	TRIAL_PROGRESS		{ get { return( m_arTrialProgress ); } }
	public int[]	TRIAL_REWARD_FLAG	{ get { return( m_arTrialRewardFlag ); } }
}
