/*
 * Keeps treasure map entries built from S_UT_TREASURE_MAP, one per ID index, with lookup by map ID
 * and a static helper that orders any given list.
 */
using System.Collections.Generic;
using System.Linq;

public class S_LIST_TREASURE_MAP {
	public enum E_FILTER {
		ALL,
		SALVAGING,
		UNLOCK_READY,
	};

	public enum E_SORTING {
		ID,
		NEW,
		DIFFICULTY,
	};

	private List<S_INFO_TREASURE_MAP> m_arTreasureMap;

	public S_LIST_TREASURE_MAP() {
		this.m_arTreasureMap = new List<S_INFO_TREASURE_MAP>();
	}

	public List<S_INFO_TREASURE_MAP> TREASURE_MAP {
		get {
			return this.m_arTreasureMap;
		}
	}

	public void Init(S_UT_TREASURE_MAP rUTMap) {
		this.ClearAll();

		for (int n = 0; n < rUTMap.ID.Length; n++) {
			S_INFO_TREASURE_MAP pMap = new S_INFO_TREASURE_MAP();

			pMap.Init(rUTMap, n);

			this.AddTreasureMap(pMap);
		}
	}

	public void AddTreasureMap(S_INFO_TREASURE_MAP rMap) {
		this.m_arTreasureMap.Add(rMap);
	}

	public void ClearTreasureMap() {
		this.m_arTreasureMap.Clear();
	}

	public void ClearAll() {
		this.ClearTreasureMap();
	}

	/// <summary>
	/// Orders by ID first, then by _sorting; if the second ordering is stable, maps that tie under
	/// it keep their ID order.
	/// </summary>
	public static List<S_INFO_TREASURE_MAP> GetSortedList(List<S_INFO_TREASURE_MAP> _arList, E_FILTER _filter, E_SORTING _sorting) {
		List<S_INFO_TREASURE_MAP> arList = _arList;

		arList = S_INFO_TREASURE_MAP.OrderByID(arList);
		arList = S_INFO_TREASURE_MAP.OrderBy(arList, _sorting);

		return arList;
	}

	public S_INFO_TREASURE_MAP Find(int _nID) {
		// Returns the first map whose TREASURE_MAP_ID matches, or null when none does.
		return this.m_arTreasureMap.Find(k => k.TREASURE_MAP_ID == _nID);
	}
}
