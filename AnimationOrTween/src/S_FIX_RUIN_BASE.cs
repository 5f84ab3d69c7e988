/*
 * Parses a ruin base row: max level, a value, a CG ID, the point base it belongs to, discovery and
 * quest IDs, a needed item with its amount, and a localized name. The array class keeps the rows
 * by ID and offers two scans by point base ID. One collects every match into a list, and the other
 * stops at the first match.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class S_FIX_RUIN_BASE : S_FIX_BASE
{
    protected int					m_nValue;
    protected string                m_strName = string.Empty;
    protected int                   m_nCGID;
    protected int					m_nPointBaseID;
    protected int					m_nDiscoveryID;
    protected int					m_nQuestID;
    protected ushort				m_nNeedItemID;
    protected ushort				m_nNeedItemVal;
    protected byte					m_nMaxLevel;

    /**
     * constructor
     */
    public S_FIX_RUIN_BASE(string _line, string _line_local)
    {
        if (_line != null)
        {
            string[] tmpString = _line.Split(',');

            // The column order differs from the field order: max level is column 1, ahead of value
            // in column 2.
            m_nID = ParseINT(tmpString, 0);
            m_nMaxLevel = ParseBYTE(tmpString, 1);
            m_nValue = ParseINT(tmpString, 2);
            m_nCGID = ParseINT(tmpString, 3);
            m_nPointBaseID = ParseINT(tmpString, 4);
            m_nDiscoveryID = ParseINT(tmpString, 5);
            m_nQuestID = ParseINT(tmpString, 6);
            m_nNeedItemID = ParseUSHORT(tmpString, 7);
            m_nNeedItemVal = ParseUSHORT(tmpString, 8);
        }

        // A null or empty localized line keeps the name as the empty string. Otherwise
        // CheckLocalizeIndex checks the first field against this ID, and the second field becomes
        // the name.
        if (_line_local != null && _line_local != string.Empty)
        {
            string[] local = _line_local.Split(',');
            this.CheckLocalizeIndex(m_nID, int.Parse(local[0]));
            m_strName = local[1];
        }
    }

    public int VALUE
    {
        get { return m_nValue; }
    }
    public int CGID
    {
        get { return m_nCGID; }
    }
    public int POINT_BASE_ID
    {
        get { return m_nPointBaseID; }
    }
    public int DISCOVERY_ID
    {
        get { return m_nDiscoveryID; }
    }
    public int QUEST_ID
    {
        get { return m_nQuestID; }
    }
    public ushort NEED_ITEM_ID
    {
        get { return m_nNeedItemID; }
    }
    public ushort NEED_ITEM_VAL
    {
        get { return m_nNeedItemVal; }
    }
    public byte MAX_LEVEL
    {
        get { return m_nMaxLevel; }
    }
    public string NAME
    {
        get { return m_strName; }
    }

}

public class S_FIX_ARRAY_RUIN_BASE : S_FIX_ARRAY_BASE
{
    public S_FIX_ARRAY_RUIN_BASE() { }

    public S_FIX_RUIN_BASE FindByID(int _id)
    {
        if (m_htData.ContainsKey(_id) == true)
        {
            return m_htData[_id] as S_FIX_RUIN_BASE;
        }

        return null;
    }

    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
        return new S_FIX_RUIN_BASE(_line, _line_local);
    }

    /// <summary>
    /// Always returns a list, which is empty when no row matches; entries of another record type
    /// are skipped.
    /// </summary>
    public List<S_FIX_RUIN_BASE> GetRuinListFromPointBaseID(int _nPointBaseID)
    {
        List<S_FIX_RUIN_BASE> listRuinList = new List<S_FIX_RUIN_BASE>();
        foreach (KeyValuePair<int, S_FIX_BASE> itPair in m_htData)
        {
            S_FIX_RUIN_BASE rRuinBase = itPair.Value as S_FIX_RUIN_BASE;
            if (rRuinBase == null) continue;

            if (rRuinBase.POINT_BASE_ID == _nPointBaseID)
            {
                listRuinList.Add(rRuinBase);
            }
        }

        return listRuinList;
    }
    /// <summary>
    /// Returns the first match in dictionary enumeration order, or null if none matches. When
    /// several rows share a point base ID, GetRuinListFromPointBaseID returns them all.
    /// </summary>
    public S_FIX_RUIN_BASE FindRuinBaseFromPointBaseID( int nPointBaseID )
    {
        foreach( KeyValuePair<int, S_FIX_BASE> itPair in m_htData )
        {
            S_FIX_RUIN_BASE rRuinBase = itPair.Value as S_FIX_RUIN_BASE;
            if( rRuinBase == null )
                continue;

            if( rRuinBase.POINT_BASE_ID == nPointBaseID )
                return rRuinBase;
        }

        return null;
    }

}
