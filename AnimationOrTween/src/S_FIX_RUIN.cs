/*
 * Parses a ruin-level row with its stats, eight item reward pairs, two bonus pairs, a required AP
 * value and a localized name. The array class stores one record per ID and treats all rows that
 * share a ruin base ID as successive levels of that ruin. FindByRuinIDAndLV picks the Nth such
 * row, and GetLevel turns a row back into its level number by its ID distance from the first one.
 */
using System;
using System.Collections.Generic;

public class S_FIX_RUIN : S_FIX_BASE
{
	protected ushort			m_nRuinBaseID;
    protected string			m_strName	= string.Empty;
	protected byte				m_nDifficulty;
	protected byte				m_nTrapNum;
	protected byte				m_nEnemyNum;
	protected byte				m_nMapType;
	protected byte				m_nBasePoint;
	protected ushort			m_nRequireAP;
	public const byte			MAX_ITEM_NUM	= 8;
	protected ushort[]			m_nItemID		= new ushort[MAX_ITEM_NUM];
	protected ushort[]			m_nItemVal		= new ushort[MAX_ITEM_NUM];
	public const byte			MAX_BONUS_NUM	= 2;
	protected ushort[]			m_nBonusID		= new ushort[MAX_BONUS_NUM];
	protected ushort[]			m_nBonusVal		= new ushort[MAX_BONUS_NUM];

	/**
	 * constructor
	 */
    public S_FIX_RUIN(string _line, string _line_local)
    {
        if (_line != null)
        {
            string[] tmpString = _line.Split(',');

            m_nID			= ParseINT		(tmpString, 0);
			m_nRuinBaseID	= ParseUSHORT	(tmpString, 1);
            m_nDifficulty	= ParseBYTE		(tmpString, 2);
			m_nTrapNum		= ParseBYTE		(tmpString, 3);
			m_nEnemyNum		= ParseBYTE		(tmpString, 4);
			m_nMapType		= ParseBYTE		(tmpString, 5);
			m_nBasePoint	= ParseBYTE		(tmpString, 6);
			// Item pairs sit in columns 7 to 22: pair i takes its ID from column 7+2i and its
			// value from column 8+2i, so i = 7 reads columns 21 and 22.
			for ( int i = 0; i < MAX_ITEM_NUM; i++ )
			{
				m_nItemID[i]	= ParseUSHORT(tmpString, 7 + (i * 2));
				m_nItemVal[i]	= ParseUSHORT(tmpString, 8 + (i * 2));
			}
			// Bonus pairs continue in columns 23 to 26, and the required AP follows in column 27.
			for (int i = 0; i < MAX_BONUS_NUM; i++)
			{
				m_nBonusID[i]	= ParseUSHORT(tmpString, 23 + (i * 2));
				m_nBonusVal[i]	= ParseUSHORT(tmpString, 24 + (i * 2));
			}
			m_nRequireAP	= ParseUSHORT(tmpString, 27);
		}

		// The localized line is ID,name. Its ID goes to CheckLocalizeIndex together with this
		// row's ID, and int.Parse throws if that field is not a number. A name that contains a
		// comma keeps only the text before it.
		if(_line_local != null && _line_local != string.Empty)
		{
			string[] local = _line_local.Split(',');
			this.CheckLocalizeIndex(m_nID,int.Parse(local[0]));
			m_strName = local[1];
		}
	}

	public ushort RUIN_BASE_ID
	{
		get { return m_nRuinBaseID; }
	}
    public string NAME
    {
        get { return m_strName; }
    }
	public byte DIFFICULTY
	{
		get { return m_nDifficulty; }
	}
	public byte TRAP_NUM
	{
		get { return m_nTrapNum; }
	}
	public byte ENEMY_NUM
	{
		get { return m_nEnemyNum; }
	}
	public byte MAP_TYPE
	{
		get { return m_nMapType; }
	}
	public byte BASE_POINT
	{
		get { return m_nBasePoint; }
	}
	/// <summary>
	/// Bonus slot 0 feeds the FIVER properties and slot 1 feeds the OTHER properties.
	/// </summary>
	public ushort FIVER_BONUS
	{
		get { return m_nBonusID[0]; }
	}
	public ushort FIVER_BONUS_VAL
	{
		get { return m_nBonusVal[0]; }
	}
	public ushort OTHER_BONUS
	{
		get { return m_nBonusID[1]; }
	}
	public ushort OTHER_BONUS_VAL
	{
		get { return m_nBonusVal[1]; }
	}
	public ushort REQUIRE_AP
	{
		get { return m_nRequireAP; }
	}

	public ushort GetItemID(int _index)
    {
		if(m_nItemID.Length <= _index || 0 > _index)
        {
			UnityEngine.Debug.LogError("Out of Range: " + _index);
			return 0;
		}
		return m_nItemID[_index];
	}
	public ushort GetItemValue(int _index)
    {
		if(m_nItemID.Length <= _index || 0 > _index)
        {
			UnityEngine.Debug.LogError("Out of Range: " + _index);
			return 0;
		}
		return m_nItemVal[_index];
	}
}

public class S_FIX_ARRAY_RUIN : S_FIX_ARRAY_BASE
{
    public S_FIX_ARRAY_RUIN() { }

    public S_FIX_RUIN FindByID(int _id)
    {
        if (m_htData.ContainsKey(_id) == true)
        {
            return m_htData[_id] as S_FIX_RUIN;
        }

        return null;
    }

    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
        return new S_FIX_RUIN(_line, _line_local);
    }

	/// <summary>
	/// Levels are counted in the dictionary's enumeration order: the first row with a matching base
	/// ID is level 1, the next is level 2, and so on. A level below 1 or past the last match
	/// returns null.
	/// </summary>
	public S_FIX_RUIN FindByRuinIDAndLV(int _nRuinID, int _nLV)
	{
		int nLV = 1;
		foreach(KeyValuePair<int, S_FIX_BASE> itPair in m_htData)
		{
			S_FIX_RUIN rRuin = itPair.Value as S_FIX_RUIN;
			if( rRuin.RUIN_BASE_ID == _nRuinID )
			{
				if(nLV == _nLV)
				{
					return rRuin;
				}
				nLV++;
			}
		}
		return null;
	}

	public byte GetLevel(S_FIX_RUIN rRuin)
	{
		if (rRuin == null)
		{
			return 0;
		}

		S_FIX_RUIN rFirstRuin = FindByRuinIDAndLV(rRuin.RUIN_BASE_ID, 1);
		if (rFirstRuin == null)
		{
			return 0;
		}

		// For example, if level 1 has ID 5001 and rRuin has ID 5003, the result is 5003 - 5001 + 1
		// = 3.
		return (byte)(rRuin.ID - rFirstRuin.ID + 1);
	}
}
