/*
 * Stores one rarity probability row in an array indexed directly by rarity, and
 * S_FIX_ARRAY_LOT_RARITY looks rows up by ID.
 */
using UnityEngine;

public class S_FIX_LOT_RARITY : S_FIX_BASE
{
    public const int MAX_RARITY = 15;

    /// <summary>
    /// Slot 0 is never filled and stays 0, so rarities run 1 to 14 and column i lands in slot i.
    /// </summary>
    protected int[] m_arProb = new int[MAX_RARITY];
    public S_FIX_LOT_RARITY(string _line, string _line_local)
	{
		if (_line != null)
		{
			string[] aryToken	= _line.Split(',');
			
			m_nID				= ParseINT(aryToken, 0);
            for ( int i = 1; i < MAX_RARITY; i++ )
            {
                m_arProb[i]		= ParseINT(aryToken, i);
            }
		}
	}

    /// <summary>
    /// Integer division truncates, so a stored 2599 gives 25. There is no range check, so nRarity
    /// must be 0..14.
    /// </summary>
    public int GetProb(int nRarity) { return m_arProb[nRarity] / 100; }
    public bool IsActiveRarity(int nRarity) 
    { 
        // Rarities outside 1..14 report inactive instead of indexing the array.
        if ( nRarity < 1 || nRarity >= MAX_RARITY )
        {
            return false;
        }
        if ( m_arProb[nRarity] != 0 )
        {
            return true;
        }
        return false;
    }
}

public class	S_FIX_ARRAY_LOT_RARITY : S_FIX_ARRAY_BASE
{
	public	S_FIX_ARRAY_LOT_RARITY()				: base() { }

	public S_FIX_LOT_RARITY FindByID(int _id)
	{
		if (m_htData.ContainsKey(_id) == false)
			return null;
		
		return m_htData[_id] as S_FIX_LOT_RARITY;
	}

	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_LOT_RARITY(_line, _line_local);
	}
}
