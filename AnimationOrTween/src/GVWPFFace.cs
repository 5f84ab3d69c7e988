/*
 * Carries the values that a face display is built from. The image ID and rank are required, while
 * level, order, parts, layer and battle side have constructor defaults. Lock, skill point, home
 * base, key-man and break count are filled in afterwards through their Set methods, and the preset
 * flag through its property setter. Nothing is validated, and each value is stored as given.
 */
using UnityEngine;

public class GVWPFFace
{
	private	int	m_nImageID;
	private	int	m_nRank;
	private	int	m_nLV;
	private	int	m_nOrder;
	private	bool m_bOnParts = true;
	private	bool m_bLayer;
	private	E_BATTLE_SIDE m_eSide;
	private	bool m_bLock;
	/// <summary>
	/// This stays at -1 until SetShipSkillPoint is called, whereas the other values that are set
	/// later start at false or zero.
	/// </summary>
	private	int m_nShipSkillPoint = -1;
	private	bool m_bHomebase;
	private	int m_nPresetFlag;
	private	bool m_bURKeyMan;		// UR KeyMan flag.
	private	int m_nBreakCount;		// Ship Break Count
	
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVWPFFace( int nImageID, int nRank, int nLV = 0, int nOrder = 0, bool bOnParts = true, bool bLayer = false, E_BATTLE_SIDE eSide = E_BATTLE_SIDE.ALLY )
	{
		m_nImageID = nImageID;
		m_nRank = nRank;
		m_nLV = nLV;
		m_nOrder = nOrder;
		m_bOnParts = bOnParts;
		m_bLayer = bLayer;
		m_eSide	= eSide;
	}
	
	public int IMAGE_ID
	{
		get
		{
			return m_nImageID;
		}
	}
	
	public int RANK
	{
		get
		{
			return m_nRank;
		}
	}
	
	public int LV
	{
		get
		{
			return m_nLV;
		}
	}
	
	public int ORDER
	{
		get
		{
			return m_nOrder;
		}
	}
	
	public bool ON_PARTS
	{
		get
		{
			return m_bOnParts;
		}
	}
	
	public bool LAYER
	{
		get
		{
			return m_bLayer;
		}
	}
	
	public E_BATTLE_SIDE SIDE
	{
		get
		{
			return m_eSide;
		}
	}
	
	public bool IS_LOCK
	{
		get
		{
			return m_bLock;
		}
	}
	
	public int SHIP_SKILL_POINT
	{
		get
		{
			return m_nShipSkillPoint;
		}
	}

	public bool IS_HOMEBASE
	{
		get
		{
			return m_bHomebase;
		}
	}

	public int PRESET_FLAG
	{
		get { return m_nPresetFlag; }
		set { m_nPresetFlag = value;   }
	}

	public bool IS_UR_KEYMAN
	{
		get
		{
			return m_bURKeyMan;
		}
	}

	public int BREAK_COUNT
	{
		get
		{
			return m_nBreakCount;
		}
	}
	
	public void SetLock( bool _bLock )
	{
		m_bLock = _bLock;
	}
	
	public void SetShipSkillPoint( int _nPoint )
	{
		m_nShipSkillPoint = _nPoint;
	}
	
	public void SetHomebaseFlag( bool _bHomebase )
	{
		m_bHomebase = _bHomebase;
	}
	
	public void SetURKeyManFlag( bool _bURKeyMan )
	{
		m_bURKeyMan = _bURKeyMan;
	}
	
	public void SetBreakCount( int _nBreakCount )
	{
		m_nBreakCount = _nBreakCount;
	}
}
