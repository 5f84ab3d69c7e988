/// <summary>
/// One row of MAX_FOOD_TYPE food IDs, read from columns 1 onward after the ID in column 0.
/// </summary>
public class S_FIX_FOOD_CHOICE : S_FIX_BASE
{
	protected byte[] m_nFoodID = new byte[MAX_FOOD_TYPE];

	public S_FIX_FOOD_CHOICE(string _line, string _line_local)
	{
		if(_line != null)
		{
			string[] tempsLine = _line.Split(SPLIT_CHAR);
			m_nID = ParseINT(tempsLine, 0);

            for(int i = 0; i < MAX_FOOD_TYPE; ++i)
            {
				 m_nFoodID[i]	= ParseBYTE(tempsLine, 1 + i);
            }

		}
	}

	public static int MAX_FOOD_TYPE = 4;

	public byte GetFoodID(int nIndex)
	{
		// Out-of-range indexes return 0 instead of throwing; with MAX_FOOD_TYPE 4, the valid
		// indexes are 0 to 3.
		if(nIndex < 0 || nIndex >= MAX_FOOD_TYPE)
			return 0;

		return m_nFoodID[nIndex];
	}

}
