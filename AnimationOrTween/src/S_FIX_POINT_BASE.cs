/*
 * Holds one point record built from a comma-separated data line and an optional localized line.
 * The constructor reads the ID, six single-byte attributes, NUM_KINGDOM intimacy values and nine
 * point IDs in fixed order, then NAME and EXP from the localized line. The culture byte drives the
 * region checks, the intimacy array drives GetOneOfAllianceNation and GetIntimacy, and the sea map
 * byte is tested against two sea area enums.
 */
using UnityEngine;
using System;

public class S_FIX_POINT_BASE : S_FIX_BASE
{
	/// <summary>
	/// Length of the intimacy array; nation IDs 1 to NUM_KINGDOM map to indices 0 to NUM_KINGDOM-1.
	/// </summary>
	public const int NUM_KINGDOM = 5;

	protected byte m_nSeaMapID;
	protected byte m_nNationID;
	protected byte m_nCulture;
	protected byte m_nType;
	protected byte m_nLevel;
	protected byte m_nAlliancePort;
	/// <summary>
	/// Per-nation intimacy, stored at index nation ID minus one.
	/// </summary>
	protected byte[] m_arIntimacy;
	/// <summary>
	/// Nine point IDs read after the intimacy values; IsContainPoint searches them.
	/// </summary>
	protected ushort[] m_arPointID;

	protected string m_strName = string.Empty;
	protected string m_strExp = string.Empty;
	
	public S_FIX_POINT_BASE(string _line, string _line_local)
	{
		// Allocated before parsing so both arrays exist, filled with zeros, even when _line is
		// null.
		m_arIntimacy = new byte[NUM_KINGDOM];
		m_arPointID = new ushort[9];

		if (_line != null)
		{
			// nIndex advances once per read, so a column added to the data shifts every later
			// field; the line uses 1 + 6 + NUM_KINGDOM + 9 = 21 columns.
			string[] words = _line.Split(",".ToCharArray());			
			int nIndex = 0;
			m_nID = ParseINT(words, nIndex++);			
			m_nSeaMapID = ParseBYTE(words, nIndex++);
			m_nNationID = ParseBYTE(words, nIndex++);
			m_nCulture = ParseBYTE(words, nIndex++);
			m_nType = ParseBYTE(words, nIndex++);
			m_nLevel = ParseBYTE(words, nIndex++);
			m_nAlliancePort = ParseBYTE(words, nIndex++);

			for (int i = 0; i < NUM_KINGDOM; ++i)
			{
				m_arIntimacy[i] = ParseBYTE(words, nIndex++);
			}

			for (int i = 0; i < 9; ++i)
			{
				m_arPointID[i] = ParseUSHORT(words, nIndex++);
			}
		}

		// The localized line is optional; its first field is an ID passed with m_nID to
		// CheckLocalizeIndex, followed by NAME and EXP. int.Parse throws on a non-numeric ID, and
		// fewer than three fields throws IndexOutOfRangeException.
		if (_line_local != null && _line_local != string.Empty)
		{
			string[] words_local = _line_local.Split(",".ToCharArray());
			int nIndex = 0;
			CheckLocalizeIndex(m_nID, int.Parse(words_local[nIndex++]));
			m_strName = words_local[nIndex++];
			m_strExp = words_local[nIndex++];
		}
	}

	public byte SEAMAP_ID
	{
		get
		{
			return m_nSeaMapID;
		}
	}

	public byte NATION_ID
	{
		get
		{
			return m_nNationID;
		}
	}

	public byte CULTURE
	{
		get
		{
			return m_nCulture;
		}
	}

	public byte TYPE
	{
		get
		{
			return m_nType;
		}
	}

	public byte LEVEL
	{
		get
		{
			return m_nLevel;
		}
	}

	public byte ALLIANCE_PORT
	{
		get
		{
			return m_nAlliancePort;
		}
	}

	/// <summary>
	/// Returns the internal array itself, so a caller writing into it changes this record.
	/// </summary>
	public ushort[] POINT
	{
		get
		{
			return m_arPointID;
		}
	}

	public string NAME
	{
		get
		{
			return m_strName;
		}
	}

	public string EXP
	{
		get
		{
			return m_strExp;
		}
	}

	/// <summary>
	/// Each region check builds a fresh array of culture areas and tests whether the culture byte,
	/// cast to E_CULTURE_CULTURE_AREA, is in it; groups overlap, e.g. WEST_AFRICA passes both
	/// IsIslam and IsAfrica.
	/// </summary>
	public bool IsIslam()
	{
		E_CULTURE_CULTURE_AREA[] islams = new E_CULTURE_CULTURE_AREA[]{
			E_CULTURE_CULTURE_AREA.TURKY,
			E_CULTURE_CULTURE_AREA.MIDDLE_EAST,
			E_CULTURE_CULTURE_AREA.NORTH_AFRICA,
			E_CULTURE_CULTURE_AREA.WEST_AFRICA,
			E_CULTURE_CULTURE_AREA.EAST_AFRICA,
			E_CULTURE_CULTURE_AREA.SOUTHEAST_ASIA,
			E_CULTURE_CULTURE_AREA.MIDDLE_ASIA,
			E_CULTURE_CULTURE_AREA.MIDDLE_AFRICA
		};
		return (System.Array.IndexOf(islams, (E_CULTURE_CULTURE_AREA)m_nCulture) != -1);
	}

	public bool IsAfrica()
	{
		E_CULTURE_CULTURE_AREA[] Africa = new E_CULTURE_CULTURE_AREA[]{
			E_CULTURE_CULTURE_AREA.WEST_AFRICA,
			E_CULTURE_CULTURE_AREA.EAST_AFRICA,
			E_CULTURE_CULTURE_AREA.SOUTH_AFRICA,
			E_CULTURE_CULTURE_AREA.MIDDLE_AFRICA
		};
		return (System.Array.IndexOf(Africa, (E_CULTURE_CULTURE_AREA)m_nCulture) != -1);
	}

	public bool IsCarib()
	{
		E_CULTURE_CULTURE_AREA[] carib = new E_CULTURE_CULTURE_AREA[]{
			E_CULTURE_CULTURE_AREA.CARIBBEAN_SEA,
			E_CULTURE_CULTURE_AREA.MIDDLE_AMERICA,
			E_CULTURE_CULTURE_AREA.EAST_LATIN_AMERICA,
			E_CULTURE_CULTURE_AREA.WEST_LATIN_AMERICA
		};
		return (System.Array.IndexOf(carib, (E_CULTURE_CULTURE_AREA)m_nCulture) != -1);
	}

	/// <summary>
	/// SOUTH_INDIA alone qualifies here, and IsIndia accepts it too.
	/// </summary>
	public bool IsHinduism()
	{
		E_CULTURE_CULTURE_AREA[] hindu = new E_CULTURE_CULTURE_AREA[]{
			E_CULTURE_CULTURE_AREA.SOUTH_INDIA,
		};
		return (System.Array.IndexOf(hindu, (E_CULTURE_CULTURE_AREA)m_nCulture) != -1);
	}

	public bool IsIndia()
	{
		E_CULTURE_CULTURE_AREA[] IndiaIndian = new E_CULTURE_CULTURE_AREA[]{
			E_CULTURE_CULTURE_AREA.SOUTH_INDIA,
			E_CULTURE_CULTURE_AREA.NORTH_INDIA,
			E_CULTURE_CULTURE_AREA.INDIAN_OCEAN
		};
		return (System.Array.IndexOf(IndiaIndian, (E_CULTURE_CULTURE_AREA)m_nCulture) != -1);
	}

	/// <summary>
	/// SOUTHEAST_ASIA also passes IsIslam.
	/// </summary>
	public bool IsSEAsia()
	{
		E_CULTURE_CULTURE_AREA[] SoutheastAsia = new E_CULTURE_CULTURE_AREA[]{
			E_CULTURE_CULTURE_AREA.INDOCHINA,
			E_CULTURE_CULTURE_AREA.SOUTHEAST_ASIA
		};
		return (System.Array.IndexOf(SoutheastAsia, (E_CULTURE_CULTURE_AREA)m_nCulture) != -1);
	}

	public bool IsChina()
	{
		E_CULTURE_CULTURE_AREA[] China = new E_CULTURE_CULTURE_AREA[]{
			E_CULTURE_CULTURE_AREA.NORTH_CHINA,
			E_CULTURE_CULTURE_AREA.SOUTH_CHINA
		};
		return (System.Array.IndexOf(China, (E_CULTURE_CULTURE_AREA)m_nCulture) != -1);
	}

	public bool IsTaiwan()
	{
		E_CULTURE_CULTURE_AREA[] Taiwan = new E_CULTURE_CULTURE_AREA[]{
			E_CULTURE_CULTURE_AREA.TAIWAN
		};
		return (System.Array.IndexOf(Taiwan, (E_CULTURE_CULTURE_AREA)m_nCulture) != -1);
	}

	public bool IsKorea()
	{
		E_CULTURE_CULTURE_AREA[] Korea = new E_CULTURE_CULTURE_AREA[]{
			E_CULTURE_CULTURE_AREA.KOREA
		};
		return (System.Array.IndexOf(Korea, (E_CULTURE_CULTURE_AREA)m_nCulture) != -1);
	}

	public bool IsJapan()
	{
		E_CULTURE_CULTURE_AREA[] Japan = new E_CULTURE_CULTURE_AREA[]{
			E_CULTURE_CULTURE_AREA.JAPAN
		};
		return (System.Array.IndexOf(Japan, (E_CULTURE_CULTURE_AREA)m_nCulture) != -1);
	}

	/// <summary>
	/// Only points whose TYPE is 8 take part; any other type returns 0. Nations with intimacy of at
	/// least 20 are gathered as 1-based IDs and one is picked at random, so repeated calls can
	/// differ; 0 also means no nation qualified.
	/// </summary>
	public int GetOneOfAllianceNation()
	{
		if (m_nType != 8)
		{
			return 0;
		}

		System.Collections.Generic.List<int> nIntimacyList = new System.Collections.Generic.List<int>();

		for (int i = 0; i < m_arIntimacy.Length; i++)
		{
			if (m_arIntimacy[i] >= 20)	// 우호도 20 이상인 국가 리스트
			{
                // Turns the array index into a nation ID, e.g. index 2 becomes nation 3.
                nIntimacyList.Add(i + 1);
			}
		}

		if (nIntimacyList.Count == 0)
		{
			return 0;
		}

		// The int overload excludes its upper bound, so the index runs from 0 to Count-1.
		int nIndex = UnityEngine.Random.Range(0, nIntimacyList.Count);

		return nIntimacyList[nIndex];
	}

	/// <summary>
	/// Linear scan of the nine stored IDs; each ushort is widened to int for the comparison, so a
	/// negative argument never matches.
	/// </summary>
	public bool IsContainPoint(int nPointID)
	{
		for (int i = 0; i < 9; ++i)
		{
			if (m_arPointID[i] == nPointID)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Accepts nation IDs 1 to NUM_KINGDOM and reads index ID minus one, e.g. nation 1 reads index
	/// 0; anything outside that range logs an error and returns 0.
	/// </summary>
	public int GetIntimacy(int _nationID)
	{
		if (_nationID <= 0 || _nationID > NUM_KINGDOM)
		{
			Debug.LogError("out of range");
			return 0;
		}

		return (int)m_arIntimacy[_nationID - 1];
	}

	/// <summary>
	/// True when the sea map byte equals a value defined in E_WORLD_BASIC_SEA_AREA; IsInEventSeamap
	/// tests E_WORLD_EVENT_SEA_AREA the same way, so one ID can pass both if the enums share a
	/// value.
	/// </summary>
	public bool IsInBasicSeamap()
	{
		return Enum.IsDefined(typeof(E_WORLD_BASIC_SEA_AREA), (E_WORLD_BASIC_SEA_AREA)m_nSeaMapID);
	}

    public bool IsInEventSeamap()
    {
        return Enum.IsDefined(typeof(E_WORLD_EVENT_SEA_AREA), (E_WORLD_EVENT_SEA_AREA)m_nSeaMapID);
    }
}
