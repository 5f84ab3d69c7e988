/*
 * Keeps per-base discovery and alliance-port values sent by the server and answers them for a map
 * point. SetDiscover fills both tables keyed by base index. IsDiscover and GetAlliencePort map a
 * point ID to its base ID through fixed data, then read the tables.
 */
using System.Collections.Generic;

public class S_INFO_POINT
{
	Dictionary<ushort, byte>		m_htDiscover;
	Dictionary<ushort, byte>		m_htAliencePort;

	public S_INFO_POINT()
	{
		m_htDiscover = new Dictionary<ushort, byte>();
		m_htAliencePort = new Dictionary<ushort, byte>();
	}

	public void SetDiscover(S_UT_POINT rUtPoint)
	{
		m_htDiscover.Clear();
		// DISCOVER and ALLIANCE are read at the same index as each INDEX entry. A repeated index
		// keeps its first value.
		for(int i = 0; i < rUtPoint.INDEX.Length; ++i) {
			ushort nIndex = rUtPoint.INDEX[i];
			byte nDiscover = rUtPoint.DISCOVER[i];

			if(m_htDiscover.ContainsKey(nIndex)) {
				continue;
			}

			m_htDiscover.Add(nIndex, nDiscover);
		}

		m_htAliencePort.Clear();
		for(int i = 0; i < rUtPoint.INDEX.Length; ++i) {
			ushort nIndex = rUtPoint.INDEX[i];
			byte nAlPort = rUtPoint.ALLIANCE[i];

			if(m_htAliencePort.ContainsKey(nIndex)) {
				continue;
			}

			m_htAliencePort.Add(nIndex, nAlPort);
		}
	}

	public bool IsDiscover(ushort nPointID)
	{
		// An unknown point, or a base with no entry, counts as not discovered.
		S_FIX_POINT rFixPoint = MgrGVFix.FindDataPoint(nPointID);
		if(rFixPoint == null) {
			return false;
		}

		ushort nBaseID = (ushort)rFixPoint.POINT_BASE_ID;

		if(m_htDiscover.ContainsKey(nBaseID)) {
			return m_htDiscover[nBaseID] > 0;
		}

		return false;
	}

	/// <summary>
	/// Returns 0 when the point is unknown or its base has no entry.
	/// </summary>
	public byte GetAlliencePort(ushort nPointID)
	{
		S_FIX_POINT rFixPoint = MgrGVFix.FindDataPoint(nPointID);
		if(rFixPoint == null) {
			return 0;
		}

		ushort nBaseID = (ushort)rFixPoint.POINT_BASE_ID;

		if(m_htAliencePort.ContainsKey(nBaseID)) {
			return m_htAliencePort[nBaseID];
		}

		return 0;
	}
}
