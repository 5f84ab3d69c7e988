/*
 * Describes one serial-code reward entry for a selection list. Each entry holds a subject name, a
 * serial code, a final date, a reward ID, a separate index, a three-way state and a clear count.
 * Only INDEX can change after construction; every other value is fixed by the full constructor or
 * stays at its default.
 */
using System;

public class GVSPItemSerialOutputList : SelParamItemBase
{
    private int m_nRewardID = 0;
    /// <summary>
    /// Kept apart from the ID handed to the base, so an entry can be renumbered through INDEX
    /// without touching its base key.
    /// </summary>
    private int m_nIndex = 0;
    private E_STATE m_eState = E_STATE.DISABLE;
    private string m_strSubjectName = string.Empty;
    private string m_strSerialCode = string.Empty;
    /// <summary>
    /// Defaults to DateTime.MaxValue, so an entry built with the ID-only constructor carries the
    /// latest possible date.
    /// </summary>
    private DateTime m_dtFinalDate = DateTime.MaxValue;
    private byte m_nClearNum = 0;

    public enum E_STATE
    {
        DISABLE,
        ENABLE,
        RECVED,
    }

    /// <summary>
    /// Leaves every field at its default: empty strings, zero IDs and clear count, DISABLE state
    /// and a MaxValue date.
    /// </summary>
    public GVSPItemSerialOutputList(int nID) : base(nID)
    {
    }

    public GVSPItemSerialOutputList(int nID, string strName, string strSerialCode, DateTime dtFinalDate, int nRewardID, int nIndex, E_STATE eState, byte nClearNum) : base(nID)
    {
        m_strSubjectName = strName;
        m_strSerialCode = strSerialCode;
        m_dtFinalDate = dtFinalDate;
        m_nRewardID = nRewardID;
        m_nIndex = nIndex;
        m_eState = eState;
        m_nClearNum = nClearNum;
    }

    public int REWARD_ID
    {
        get { return m_nRewardID; }
    }

    public string SUBJECT_NAME
    {
        get { return m_strSubjectName; }
    }

    public string SERIAL_CODE
    {
        get { return m_strSerialCode; }
    }

    public DateTime FINAL_DATE
    {
        get { return m_dtFinalDate; }
    }

    public int INDEX
    {
        get { return m_nIndex; }
        set { m_nIndex = value;}
    }

    public E_STATE STATE
    {
        get { return m_eState; }
    }

    public byte CLEARNUM
    {
        get { return m_nClearNum; }
    }
}
