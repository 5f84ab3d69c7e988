/*
 * Holds one lottery probability row of eight ushort columns after the ID, one per item group, and
 * answers whether a kind code or any part group has a nonzero value. S_FIX_ARRAY_LOT_PROBABILITY
 * stores these rows by ID.
 */
using UnityEngine;

public class S_FIX_LOT_PROBABILITY : S_FIX_BASE
{
    protected ushort	m_nBluePrint		= 0;						// 설계도
    protected ushort	m_nEmblem			= 0;						// 엠블렘
    protected ushort	m_nFigure			= 0;						// 선수상
    protected ushort	m_nArmor			= 0;						// 장갑
    protected ushort	m_nCannon			= 0;						// 포
    protected ushort	m_nOther			= 0;						// 기타
    protected ushort	m_nMaterial			= 0;						// 소재
    protected ushort	m_nReapair			= 0;						// 수리도구

	public S_FIX_LOT_PROBABILITY(string _line, string _line_local)
	{
		if (_line != null)
		{
			string[] aryToken		= _line.Split(',');
			
			m_nID					= ParseINT(aryToken, 0);
			m_nBluePrint			= ParseUSHORT(aryToken, 1);
			m_nEmblem				= ParseUSHORT(aryToken, 2);
			m_nFigure				= ParseUSHORT(aryToken, 3);
			m_nArmor				= ParseUSHORT(aryToken, 4);
			m_nCannon				= ParseUSHORT(aryToken, 5);
			m_nOther				= ParseUSHORT(aryToken, 6);
			m_nMaterial				= ParseUSHORT(aryToken, 7);
			m_nReapair				= ParseUSHORT(aryToken, 8);
		}
	}

	public int BLUE_PRINT		{ get { return m_nBluePrint; } }			
	public int EMBLEM			{ get { return m_nEmblem; } }			
	public int FIGURE			{ get { return m_nFigure; } }			
	public int ARMOR			{ get { return m_nArmor; } }			
	public int CANNON			{ get { return m_nCannon; } }			
	public int OTHER			{ get { return m_nOther; } }			
	public int MATERIAL			{ get { return m_nMaterial; } }			
	public int REPAIR			{ get { return m_nReapair; } }

    /// <summary>
    /// Kind codes map to columns: 1 figure, 2 emblem, 3 armor, 4, 8 and 9 the other column, 5 to 7
    /// the cannon column. Any other code, including 0, returns false, and the blueprint, material
    /// and repair columns are never read here.
    /// </summary>
    public bool IsActiveKind(int nKind)
    {
        switch ( nKind )
        {
        case 1: return m_nFigure > 0;
        case 2: return m_nEmblem > 0;
        case 3: return m_nArmor > 0;
        case 4: case 8: case 9: return m_nOther > 0;
        case 5: case 6: case 7: return m_nCannon > 0;
        }
        return false;
    }

    public bool IsExistParts()
    {
        // Blueprint is left out of the sum; each term is at most 65535, so seven fit in an int. A
        // row with only a blueprint value sums to 0 and returns false.
        int nPartsSum = this.EMBLEM + this.FIGURE + this.ARMOR + this.CANNON + this.OTHER + this.MATERIAL + this.REPAIR;
        return (nPartsSum > 0);
    }
}

public class	S_FIX_ARRAY_LOT_PROBABILITY : S_FIX_ARRAY_BASE
{
	public	S_FIX_ARRAY_LOT_PROBABILITY()				: base() { }

	public S_FIX_LOT_PROBABILITY FindByID(int _id)
	{
		if (m_htData.ContainsKey(_id) == false)
			return null;
		
		return m_htData[_id] as S_FIX_LOT_PROBABILITY;
	}

	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_LOT_PROBABILITY(_line, _line_local);
	}
}
