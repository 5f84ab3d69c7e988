/// <summary>
/// Holds drop-item rows keyed by ID. FindByID returns the stored row, or null for an unknown ID,
/// and CreateData makes the base build S_FIX_EVENT_BOX_DROP_ITEM rows.
/// </summary>
public class S_FIX_ARRAY_EVENT_BOX_DROP_ITEM : S_FIX_ARRAY_BASE
{

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public S_FIX_ARRAY_EVENT_BOX_DROP_ITEM()
	{
	}

	/// <summary>
	/// IDからデータを検索
	/// </summary>
	public S_FIX_EVENT_BOX_DROP_ITEM FindByID( int _id ) {

		if (!m_htData.ContainsKey(_id)) {
			return null;
		}

		return m_htData[_id] as S_FIX_EVENT_BOX_DROP_ITEM;
	}



	/// ---------------------------------------------
	/// 基底クラスの物を操作

	/// <summary>
	/// データの作成
	/// </summary>
	protected override S_FIX_BASE CreateData(string _line, string _line_local) {
		return new S_FIX_EVENT_BOX_DROP_ITEM(_line, _line_local);
	}

}
