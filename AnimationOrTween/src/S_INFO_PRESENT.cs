/*
 * Holds one received present: its reward type, detail ID and count, sender, send date, explanation
 * ID, reason and deletion flag, all set once in the constructor. CompareDateAsc orders presents by
 * send date for sorting.
 */
using System;

public class S_INFO_PRESENT
{
	ulong						m_nID;
	int							m_nNum;
	E_REWARD_TYPE				m_eType;
	int							m_nDetailID;

	E_PRESENT_SENDER_KIND		m_eSenderKind;
	S_INFO_UID					m_rSenderUID = new S_INFO_UID();

	string						m_strSendDate = string.Empty;
	ushort						m_nExplainID;

	E_PRESENT_REASON			m_eReason;
	
	byte						m_nDeletionFlag;

	public S_INFO_PRESENT(ulong _nID, int _nNum, E_REWARD_TYPE _eType, int _nDetailID, 
        E_PRESENT_SENDER_KIND _eSenderKind, S_INFO_UID _rUID, string _strDate, ushort _nExplainID, E_PRESENT_REASON _eReason, byte _nDeletionFlag)
	{
		m_nID = _nID;
		m_nNum = _nNum;
		m_eType = _eType;
		m_nDetailID = _nDetailID;
		m_eSenderKind = _eSenderKind;
		m_rSenderUID = _rUID;
		m_strSendDate = _strDate;
		m_nExplainID = _nExplainID;
		m_eReason = _eReason;
		m_nDeletionFlag = _nDeletionFlag;
	}

	public ulong ID
	{
		get{ return m_nID; }
	}

	public int NUM
	{
		get{ return m_nNum; }
	}

	public E_REWARD_TYPE TYPE
	{
		get {return m_eType;}
	}

	public int DETAIL_ID
	{
		get {return m_nDetailID;}
	}

	public E_PRESENT_SENDER_KIND SENDER_KIND
	{
		get{ return m_eSenderKind; }
	}

	public S_INFO_UID SENDER
	{
		get{ return m_rSenderUID; }
	}

	public string DATE
	{
		get{ return m_strSendDate; }
	}

	public ushort EXPLAIN_ID
	{
		get{ return m_nExplainID; }
	}

	public E_PRESENT_REASON REASON
	{
		get {return m_eReason;}
	}

	public byte DELETE_FLAG
	{
		get{ return m_nDeletionFlag; }
	}

	/// <summary>
	/// Parses both date strings and returns their difference in whole seconds, so older dates sort
	/// first. Example: A at 10:00:30 and B at 10:00:00 give 30, which places A after B. A gap under
	/// one second truncates to 0, and an unparsable date on either side also returns 0, treating
	/// the pair as equal.
	/// </summary>
	public static int CompareDateAsc( S_INFO_PRESENT rA, S_INFO_PRESENT rB )
	{
		DateTime rDateA = DateTime.Now;
		DateTime rDateB = DateTime.Now;

		if(DateTime.TryParse(rA.DATE, out rDateA) == false) {
			return 0;
		}

		if(DateTime.TryParse(rB.DATE, out rDateB) == false) {
			return 0;
		}

		double nTotalA = TimeSpan.FromTicks(rDateA.Ticks).TotalSeconds;
		double nTotalB = TimeSpan.FromTicks(rDateB.Ticks).TotalSeconds;

		return (int)(nTotalA - nTotalB);
	}
}
