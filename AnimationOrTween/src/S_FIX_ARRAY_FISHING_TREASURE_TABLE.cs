/// <summary>
/// Typed lookup over the base table's m_htData, building S_FIX_FISHING_TREASURE_TABLE records
/// through the CreateData hook.
/// </summary>
public class S_FIX_ARRAY_FISHING_TREASURE_TABLE : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_FISHING_TREASURE_TABLE()
	{
	}

	public S_FIX_FISHING_TREASURE_TABLE FindByID(int _id)
	{
		// Missing IDs return null instead of throwing.
		if(!m_htData.ContainsKey(_id))	return null;

		return m_htData[_id]  as S_FIX_FISHING_TREASURE_TABLE;
	}

	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_FISHING_TREASURE_TABLE(_line, _line_local);
	}
}
