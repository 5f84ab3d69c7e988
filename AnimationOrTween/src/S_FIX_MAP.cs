/*
 * Describes one map node: sea map ID and type, X and Z coordinates, port and joint IDs, and up to
 * eight targets each paired with a cost. S_FIX_ARRAY_MAP finds nodes by ID or by port, and the
 * port lookup also asks an S_INFO_CHART, so only nodes whose sea map that chart enables and whose
 * type matches the chart qualify.
 */
using UnityEngine;
using System.Collections.Generic;

public class S_FIX_MAP : S_FIX_BASE
{
    private const int MAX_TARGET = 8;

    protected int m_nSeaMapID           = 0;
    protected int m_nSeaMapType         = 0;
	protected int m_nX					= 0;
	protected int m_nZ					= 0;
	protected int m_nPortID				= 0;
	protected int m_nJointID			= 0;
	protected int m_nTargetNum			= 0;
	/// <summary>
	/// Both arrays hold MAX_TARGET slots regardless of TARGET_NUM; slots past TARGET_NUM stay 0.
	/// </summary>
	protected int[] m_nTargetID			= new int[MAX_TARGET];
    protected int[] m_nTargetCost       = new int[MAX_TARGET];
    
    //=====================================================
    //	생성자
    //=====================================================
    public S_FIX_MAP(string _line, string _line_local)
    {
		if (_line != null)
		{
			string[] aryToken		= _line.Split(',');

			m_nID					= ParseINT(aryToken, 0);
			m_nSeaMapID				= ParseINT(aryToken, 1);
			m_nSeaMapType			= ParseINT(aryToken, 2);
			m_nX					= ParseINT(aryToken, 3);
			m_nZ					= ParseINT(aryToken, 4);
			m_nPortID				= ParseINT(aryToken, 5);
			m_nJointID				= ParseINT(aryToken, 6);
			m_nTargetNum		    = ParseINT(aryToken, 7);

            // Targets are pairs from column 8 on: target i reads its ID at 8+2i and its cost at
            // 9+2i, so target 2 uses columns 12 and 13. TARGET_NUM must not exceed 8, the number
            // of slots.
            for ( int i = 0; i < m_nTargetNum; ++i )
            {
                m_nTargetID[i]  = ParseINT(aryToken, (8) + (i * 2));
                m_nTargetCost[i] = ParseINT(aryToken, (8) + (i * 2) + 1);
            }
		}
    }

    //=====================================================
    //	Get / Set Property
    //=====================================================
    public int SEAMAP_ID    { get { return m_nSeaMapID; } }
    public int SEAMAP_TYPE  { get { return m_nSeaMapType; } }
    public int X			{ get { return m_nX; } }			
	public int Z			{ get { return m_nZ; } }			
	public int PORT_ID		{ get { return m_nPortID; } }		
	public int JOINT_ID		{ get { return m_nJointID; } }		
	public int TARGET_NUM	{ get { return m_nTargetNum; } }	

	public int GetTargetID(int _index)
	{
		// Bounds are the array length, not TARGET_NUM, so an index from TARGET_NUM to 7 returns 0
		// without logging; indices outside 0..7 log an error and return 0.
		if (m_nTargetID.Length <= _index || 0 > _index)
		{
            Debug.LogError("Out of Range: " + _index);
			return 0;
        }

		return m_nTargetID[_index];
    }

    public int GetTargetCost(int _index)
    {
        if (m_nTargetCost.Length <= _index || 0 > _index)
        {
            Debug.LogError("Out of Range: " + _index);
            return 0;
        }

        return m_nTargetCost[_index];
    }
};


public class S_FIX_ARRAY_MAP : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_MAP()
		: base()
	{
	}

    public S_FIX_MAP FindByID(int _id)
    {
        if (m_htData.ContainsKey(_id))
            return m_htData[_id] as S_FIX_MAP;

        return null;
    }
    /// <summary>
    /// Returns the ID of the first node in m_htData's enumeration order that passes all three
    /// checks, or 0 when none does, so 0 means not found.
    /// </summary>
    public int FindIDByPortID(S_INFO_CHART _chart, int _port_id)
    {
        foreach(KeyValuePair<int, S_FIX_BASE> kvp in m_htData)
        {
            S_FIX_MAP rMapData = kvp.Value as S_FIX_MAP;
            if ( _port_id != rMapData.PORT_ID )
            {
                continue;
            }
            if ( !_chart.IsEnableSeamap(rMapData.SEAMAP_ID) )
            {
                continue;
            }
            if ( _chart.GetMapType((int)rMapData.SEAMAP_ID) != rMapData.SEAMAP_TYPE )
            {
                continue;
            }
            return rMapData.ID;
        }

        return 0;
    }
    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
        return new S_FIX_MAP(_line, _line_local);
    }
}
