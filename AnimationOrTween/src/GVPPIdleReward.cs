/*
 * Holds an int idle ID and a byte type, set once in the constructor and read back unchanged.
 */
using UnityEngine;

public class GVPPIdleReward
{
    private int m_nIdleID;
    private byte m_nType;

    public GVPPIdleReward(int nIdleID, byte nType)
    {
        m_nIdleID = nIdleID;
        m_nType = nType;
    }

    public int IDLE_ID { get { return m_nIdleID; } }
    public byte TYPE { get { return m_nType; } }
}
