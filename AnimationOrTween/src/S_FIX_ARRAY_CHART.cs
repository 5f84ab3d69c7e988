using System.Collections.Generic;

/// <summary>
/// 海図マスターの配列。A chart is found by its ID, or by its sea map and identify number (the
/// pair a point names).
/// </summary>
public class S_FIX_ARRAY_CHART : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_CHART()
	{
	}

	/// <summary>
	/// Returns null when the ID is absent or the row has another type.
	/// </summary>
	public S_FIX_CHART FindByID(int _id)
	{
		if(!m_htData.ContainsKey(_id))
		{
			return null;
		}

		return m_htData[_id] as S_FIX_CHART;
	}

	/// <summary>
	/// The chart of a sea map with the given identify number, or null when there is none.
	/// </summary>
	public S_FIX_CHART FindByID(int _nSeaMapID, int _nIdentify)
	{
		foreach(KeyValuePair<int, S_FIX_BASE> pair in m_htData)
		{
			S_FIX_CHART chart = pair.Value as S_FIX_CHART;
			if(chart != null && chart.SEAMAP_ID == _nSeaMapID && chart.IDENTIFY == _nIdentify)
			{
				return chart;
			}
		}
		return null;
	}

	/// <summary>
	/// The ID of the chart FindByID(sea map, identify) finds, or 0 when there is none.
	/// </summary>
	public int FindChartIDByID(int _nSeaMapID, int _nIdentify)
	{
		S_FIX_CHART chart = FindByID(_nSeaMapID, _nIdentify);
		return (chart != null) ? chart.ID : 0;
	}

	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_CHART(_line, _line_local);
	}
}
