/*
 * Wraps one S_INFO_CARD passed at construction and returns it unchanged.
 */
using UnityEngine;

public class GVPPBreak
{
    private S_INFO_CARD m_rInfoCard;

    public GVPPBreak(S_INFO_CARD nTargetInfoCard)
    {
        m_rInfoCard = nTargetInfoCard;
    }

    public S_INFO_CARD INFO_CARD { get { return m_rInfoCard; } }
}
