/// <summary>
/// Stores battle point rows by ID, finds one by ID, and maps an event and difficulty pair to its
/// point ID.
/// </summary>
public class S_FIX_ARRAY_EVENT_BTL_POINT : S_FIX_ARRAY_BASE
{
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public S_FIX_ARRAY_EVENT_BTL_POINT() { }

	/// <summary>
	/// IDからデータを検索
	/// </summary>
	public S_FIX_EVENT_BTL_POINT FindByID( int _id ) {
		
		if (m_htData.ContainsKey(_id)) {
			return m_htData[_id] as S_FIX_EVENT_BTL_POINT;
		}

		return null;
	}
	
	/// <summary>
	/// データの作成
	/// </summary>
	protected override S_FIX_BASE CreateData(string _line, string _line_local) {
		return new S_FIX_EVENT_BTL_POINT(_line, _line_local);
	}

	/// <summary>
	/// 挿せポイントIDの取得
	/// </summary>
	public ushort GetPointID(int nEventID,byte nDifficulty)
	{
		// Returns POINT_ID from the first enumerated row where both fields match. If several rows
		// share the same pair, the later ones are never seen.
		foreach(var data in m_htData)
		{
			S_FIX_EVENT_BTL_POINT scData=data.Value as S_FIX_EVENT_BTL_POINT;
			if(scData.EVENT_ID != nEventID)
				continue;

			if(scData.DIFFICULTY != nDifficulty)
				continue;

			return scData.POINT_ID;
		}
		// Returned when no row matches, so a stored point ID of 0 looks the same as a miss.
		return 0;
	}
	
}
