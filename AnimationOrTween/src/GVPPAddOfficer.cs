/*
 * Holds a card ID and a header mode, which defaults to SHOW_HEADER. Both are fixed at construction
 * and exposed read-only.
 */
using UnityEngine;

public class GVPPAddOfficer
{
    public enum E_MODE
    {
        SHOW_HEADER,
        HIDE_HEADER,
    }


    private int m_nCardID;
    private E_MODE m_eMode;

    public GVPPAddOfficer(int _nCardID, E_MODE _eMode = E_MODE.SHOW_HEADER)
    {
        m_nCardID = _nCardID;
        m_eMode = _eMode;
    }

    public int CARD_ID { get { return m_nCardID; } }
    public E_MODE MODE { get { return m_eMode; } }
}
