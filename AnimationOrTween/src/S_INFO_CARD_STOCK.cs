/*
 * Pairs a character ID with a count. The ID is fixed at construction, while the count can be
 * rewritten through NUM.
 */
using UnityEngine;

public class S_INFO_CARD_STOCK
{
    //キャラID.
    private int m_nCharaID = 0;

    //枚数.
    private int m_nNum = 0;

    public S_INFO_CARD_STOCK(int nCharaID, int nNum)
    {
        m_nCharaID = nCharaID;
        m_nNum = nNum;
    }

    public int CHARA_ID
    {
        get
        {
            return m_nCharaID;
        }
    }

    public int NUM
    {
        get
        {
            return m_nNum;
        }
        set
        {
            m_nNum = value;
        }
    }

}
