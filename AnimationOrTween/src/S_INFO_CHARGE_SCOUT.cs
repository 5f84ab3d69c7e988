/*
 * Keeps the player's scout groups as two parallel arrays, group IDs and their points, both taken
 * from a server structure by Init. GetPoint finds a group's points by its position.
 */
using UnityEngine;

/// <summary>
/// プレイヤーが所属している偵察グループ情報.
/// </summary>
public class S_INFO_CHARGE_SCOUT
{
    //偵察グループID.
    private ushort[] m_arGroupID;

    //偵察グループ獲得値.
    private int[] m_arPoint;

    public S_INFO_CHARGE_SCOUT()
    {
    }

    public ushort[] GROUP_ID
    {
        get
        {
            return m_arGroupID;
        }
    }

    public int[] POINT
    {
        get
        {
            return m_arPoint;
        }
    }

    /// <summary>
    /// 初期化処理.
    /// </summary>
    public void Init(S_UT_CHARGE_SCOUT rInfo)
    {
        if (rInfo == null)
        {
            return;
        }

        m_arGroupID = rInfo.GROUP_ID;
        m_arPoint = rInfo.POINT;
    }

    /// <summary>
    /// Returns the point at the first index whose group ID equals the argument, or 0 if no ID
    /// matches. Init must have stored both arrays first.
    /// </summary>
    public int GetPoint(int nScoutGroupID)
    {
        int nPoint = 0;

        int nCount = 0;
        foreach (int nID in m_arGroupID)
        {
            if (nID == nScoutGroupID)
            {
                nPoint = m_arPoint[nCount];
                break;
            }

            ++nCount;
        }

        return nPoint;
    }
}
