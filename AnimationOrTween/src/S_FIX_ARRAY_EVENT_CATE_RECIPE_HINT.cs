/// <summary>
/// Stores recipe hint rows by ID. FindByID returns null when the ID is absent, and CreateData makes
/// the base build S_FIX_EVENT_CATE_RECIPE_HINT rows.
/// </summary>
public class S_FIX_ARRAY_EVENT_CATE_RECIPE_HINT : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_EVENT_CATE_RECIPE_HINT() { }
	
	/// <summary>
	/// IDからデータを検索
	/// </summary>
	public S_FIX_EVENT_CATE_RECIPE_HINT FindByID( int _id ) {
		
		if (!m_htData.ContainsKey(_id)) {
			return null;
		}
		
		return m_htData[_id] as S_FIX_EVENT_CATE_RECIPE_HINT;
	}
	
	/// <summary>
	/// データの作成
	/// </summary>
	protected override S_FIX_BASE CreateData(string _line, string _line_local) {
		return new S_FIX_EVENT_CATE_RECIPE_HINT(_line, _line_local);
	}
}
