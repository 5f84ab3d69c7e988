/*
 * Holds one row of the quest-manage table. A comma-separated line is parsed into an ID, an auto
 * flag, three previous-quest numbers, a point base ID, a sea ID, a nation and a peerage, and each
 * value is exposed through a read-only property. The array class is a keyed table: the base class
 * calls CreateData for each line, and FindByID looks records up by ID afterwards.
 */
using System;

public class S_FIX_QUEST_MANAGE : S_FIX_BASE
{
    protected byte m_nAutoFlag;
    protected int m_nPrev1;
    protected int m_nPrev2;
    protected int m_nPrev3;
    protected ushort m_nPointBaseID;
    protected ushort m_nSeaID;
    protected byte m_nNation;
    protected byte m_nPeerage;

    /**
     * constructor
     */
    public S_FIX_QUEST_MANAGE(string _line, string _line_local)
    {
        // A null line leaves every field at its default of zero, and this record never reads the
        // localized line.
        if (_line != null)
        {
            string[] tmpString = _line.Split(',');

            m_nID = ParseINT(tmpString, 0);
            m_nAutoFlag = ParseBYTE(tmpString, 1);
            m_nPrev1 = ParseINT(tmpString, 2);
            m_nPrev2 = ParseINT(tmpString, 3);
            m_nPrev3 = ParseINT(tmpString, 4);
            m_nPointBaseID = ParseUSHORT(tmpString, 5);
            m_nSeaID = ParseUSHORT(tmpString, 6);
            m_nNation = ParseBYTE(tmpString, 7);
            m_nPeerage = ParseBYTE(tmpString, 8);
        }
    }

    public byte AUTO
    {
        get { return m_nAutoFlag; }
    }

    public int PREV1
    {
        get { return m_nPrev1; }
    }

    public int PREV2
    {
        get { return m_nPrev2; }
    }

    public int PREV3
    {
        get { return m_nPrev3; }
    }

    public ushort POINT_BASE_ID
    {
        get { return m_nPointBaseID; }
    }

    public ushort SEA_ID
    {
        get { return m_nSeaID; }
    }

    public byte NATION
    {
        get { return m_nNation; }
    }
    public byte PEERAGE
    {
        get { return m_nPeerage; }
    }
}


/**	
 * Quest Manage
 */
public class S_FIX_ARRAY_QUEST_MANAGE : S_FIX_ARRAY_BASE
{
    public S_FIX_ARRAY_QUEST_MANAGE() { }

    /// <summary>
    /// Returns null both when the ID is absent and when the stored record is of another type,
    /// because of the as cast.
    /// </summary>
    public S_FIX_QUEST_MANAGE FindByID(int _id)
    {
        if (m_htData.ContainsKey(_id) == true)
        {
            return m_htData[_id] as S_FIX_QUEST_MANAGE;
        }

        return null;
    }

    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
        return new S_FIX_QUEST_MANAGE(_line, _line_local);
    }
}
