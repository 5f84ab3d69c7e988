/// <summary>
/// Keyed table of S_FIX_FOOD_CHOICE rows; FindByID returns null for an absent ID or a row of
/// another type.
/// </summary>
public class S_FIX_ARRAY_FOOD_CHOICE : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_FOOD_CHOICE()
	{
	}

	public S_FIX_FOOD_CHOICE FindByID(int _id)
	{
		if(m_htData.ContainsKey(_id))	return m_htData[_id]  as S_FIX_FOOD_CHOICE;
		
		return null;
	}

	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_FOOD_CHOICE(_line, _line_local);
	}
}
