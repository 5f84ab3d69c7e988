/*
 * Holds a level and a max vital value from the constructor; the nVital argument becomes MAX_VITAL.
 */
using UnityEngine;

public class GVPPLvUp
{
    private int m_nLevel;
    private int m_nMaxVital;

    public GVPPLvUp(int nLevel, int nVital)
    {
        m_nLevel = nLevel;
        m_nMaxVital = nVital;
    }

    public int LEVEL { get { return m_nLevel; } }
    public int MAX_VITAL { get { return m_nMaxVital; } }
}
