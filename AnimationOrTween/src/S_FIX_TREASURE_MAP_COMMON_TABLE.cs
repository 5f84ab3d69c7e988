/*
 * Reads a common treasure map row of eleven fields after the ID, and resolves a quest to a map
 * name by following IDs across three tables. From the quest, REWARD_B selects a row here, and that
 * row's MAP_NAME_ID selects the entry in the common name table, each step going through MgrGVFix.
 * The row class and the array class carry the same name lookup, and neither version reads the
 * object it is called on.
 */
using UnityEngine;

#region S_FIX
public class S_FIX_TREASURE_MAP_COMMON_TABLE : S_FIX_BASE
{
    protected int m_nMapNameID;
    protected byte m_nRank;
    protected byte m_nDistinct;
    protected byte m_nReasonID;
    protected int m_nQuestID;
    protected byte m_nTreasureKindID;
    protected int m_nChartID;
    protected int m_nDiscoveryID;
    protected int m_nPointID;
    protected byte m_nTreasureSettingID;
    protected int m_nUniqueTreasureID;

    public S_FIX_TREASURE_MAP_COMMON_TABLE(string _line, string _line_local)
    {
        if (_line != null)
        {
            int cnt = 0;
            // Columns follow the field order: 0 ID, 1 map name ID, then rank, distinct, reason,
            // quest, treasure kind, chart, discovery, point, setting and unique treasure at 2 to
            // 11.
            string[] values = _line.Split(','); // コンマ区切りで分割

            // ID
            m_nID = ParseINT(values, cnt++);

            m_nMapNameID = ParseINT(values, cnt++);
            // Fields read with ParseBYTE are stored as bytes, so their range is 0 to 255.
            m_nRank = ParseBYTE(values, cnt++);
            m_nDistinct = ParseBYTE(values, cnt++);
            m_nReasonID = ParseBYTE(values, cnt++);
            m_nQuestID = ParseINT(values, cnt++);
            m_nTreasureKindID = ParseBYTE(values, cnt++);
            m_nChartID = ParseINT(values, cnt++);
            m_nDiscoveryID = ParseINT(values, cnt++);
            m_nPointID = ParseINT(values, cnt++);
            m_nTreasureSettingID = ParseBYTE(values, cnt++);
            m_nUniqueTreasureID = ParseINT(values, cnt++);
        }
    }

    public int MAP_NAME_ID { get { return m_nMapNameID; } }
    public byte RANK { get { return m_nRank; } }
    public byte DISTINCT { get { return m_nDistinct; } }
    public byte REASON_ID { get { return m_nReasonID; } }
    public int QUEST_ID { get { return m_nQuestID; } }
    public byte TREASURE_KIND_ID { get { return m_nTreasureKindID; } }
    public int CHART_ID { get { return m_nChartID; } }
    public int DISCOVERY_ID { get { return m_nDiscoveryID; } }
    public int POINT_ID { get { return m_nPointID; } }
    public byte TREASURE_SETTING_ID { get { return m_nTreasureSettingID; } }
    public int UNIQUE_TREASURE_ID { get { return m_nUniqueTreasureID; } }

	// クエストIDからMapの名前を取得
	public string GetTreasureMapNameFromQuestID(int nQuestID)
	{
		// An empty string is returned whenever the quest, the map row or the name row is not
		// found, so callers cannot tell which step failed.
		string sFixTreasureMapCommonName = string.Empty;
		
		S_FIX_QUEST rFixQuest = MgrGVFix.FindDataQuest( nQuestID );
		if( rFixQuest != null )
		{
			// The quest's REWARD_B is taken as a common treasure map ID; a quest whose REWARD_B is
			// 12 leads to map row 12, then to the name entry with that row's MAP_NAME_ID.
			int nCommonTreasureMapID = rFixQuest.REWARD_B;
			Debug.Log ("nCommonTreasureMapID:" + nCommonTreasureMapID);
			S_FIX_TREASURE_MAP_COMMON_TABLE rFixTergetTreasureMapCommonTable = MgrGVFix.FindDataTreasureMapCommonTable( nCommonTreasureMapID );
			if( rFixTergetTreasureMapCommonTable != null )
			{
				S_FIX_TREASURE_MAP_COMMON_NAME rFixTreasureMapCommonName = MgrGVFix.FindDataTreasureMapCommonName( rFixTergetTreasureMapCommonTable.MAP_NAME_ID );
				if( rFixTreasureMapCommonName != null )
				{
					Debug.Log ("rFixTreasureMapCommonName:" + rFixTreasureMapCommonName.NAME);
					
					sFixTreasureMapCommonName = rFixTreasureMapCommonName.NAME;
				}
			}
		}

		return sFixTreasureMapCommonName;
	}
}
#endregion

#region S_FIX_ARRAY
public class S_FIX_ARRAY_TREASURE_MAP_COMMON_TABLE : S_FIX_ARRAY_BASE
{
    public S_FIX_TREASURE_MAP_COMMON_TABLE FindByID(int _id)
    {
        if (m_htData.ContainsKey(_id))
        {
            return m_htData[_id] as S_FIX_TREASURE_MAP_COMMON_TABLE;
        }
        return null;
    }

    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
        return new S_FIX_TREASURE_MAP_COMMON_TABLE(_line, _line_local);
    }

	// クエストIDからMapの名前を取得
	public string GetTreasureMapNameFromQuestID(int nQuestID)
	{
		// Follows the same chain as the row class version: quest, then map row by REWARD_B, then
		// name by MAP_NAME_ID.
		string sFixTreasureMapCommonName = string.Empty;
		
		S_FIX_QUEST rFixQuest = MgrGVFix.FindDataQuest( nQuestID );
		if( rFixQuest != null )
		{
			int nCommonTreasureMapID = rFixQuest.REWARD_B;
			Debug.Log ("nCommonTreasureMapID:" + nCommonTreasureMapID);
			S_FIX_TREASURE_MAP_COMMON_TABLE rFixTergetTreasureMapCommonTable = MgrGVFix.FindDataTreasureMapCommonTable( nCommonTreasureMapID );
			if( rFixTergetTreasureMapCommonTable != null )
			{
				S_FIX_TREASURE_MAP_COMMON_NAME rFixTreasureMapCommonName = MgrGVFix.FindDataTreasureMapCommonName( rFixTergetTreasureMapCommonTable.MAP_NAME_ID );
				if( rFixTreasureMapCommonName != null )
				{
					Debug.Log ("rFixTreasureMapCommonName:" + rFixTreasureMapCommonName.NAME);
					
					sFixTreasureMapCommonName = rFixTreasureMapCommonName.NAME;
				}
			}
		}
		
		return sFixTreasureMapCommonName;
	}
}
#endregion
